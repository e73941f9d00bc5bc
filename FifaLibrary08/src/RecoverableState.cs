/*
 * Keeps a running recoverability verdict by folding states together through a fixed table. A
 * RecoverableState holds the result so far, and each CombineWith call merges another state into it
 * in place and returns the new value, so repeated calls over several checks give one verdict for
 * the whole set. CanRecover then reads that verdict.
 */
namespace FifaLibrary08
{
    public class RecoverableState
    {
        public enum Values
        {
            NotRecoverable,
            PartiallyRecoverable,
            Recoverable,
            AlreadyRecovered,
            Correct
        }
        /// <summary>
        /// Public and mutable; each CombineWith call overwrites it.
        /// </summary>
        public Values value;
        public RecoverableState(Values initialValue)
        {
            value = initialValue;
        }

        /// <summary>
        /// Changes this instance, while otherState is only read; a null otherState throws
        /// NullReferenceException.
        /// </summary>
        public Values CombineWith(RecoverableState otherState)
        {
            value = Combine(value, otherState.value);
            return value;
        }
        public Values CombineWith(Values otherStateValue)
        {
            value = Combine(value, otherStateValue);
            return value;
        }
        /// <summary>
        /// AlreadyRecovered and Correct give false, as does NotRecoverable.
        /// </summary>
        public bool CanRecover()
        {
            return(value == Values.Recoverable || value == Values.PartiallyRecoverable);
        }
        /// <summary>
        /// Correct is the identity on either side and PartiallyRecoverable absorbs every named
        /// value, and for the five named values swapping the arguments gives the same result, e.g.
        /// NotRecoverable with Recoverable and Recoverable with NotRecoverable both give
        /// PartiallyRecoverable.
        /// </summary>
        private static Values Combine(Values firstState, Values secondState)
        {
            switch (firstState)
            {
                case Values.Correct:
                    return secondState;
                case Values.Recoverable:
                    switch (secondState)
                    {
                        case Values.NotRecoverable:
                        case Values.PartiallyRecoverable:
                            return Values.PartiallyRecoverable;
                        case Values.Recoverable:
                        case Values.AlreadyRecovered:
                        case Values.Correct:
                            return Values.Recoverable;
                        // Only an integer cast to Values outside the five names reaches a default
                        // branch, which keeps firstState.
                        default:
                            return firstState;
                    }
                case Values.PartiallyRecoverable:
                    return Values.PartiallyRecoverable;
                case Values.NotRecoverable:
                    switch (secondState)
                    {
                        case Values.NotRecoverable:
                        case Values.Correct:
                            return Values.NotRecoverable;
                        case Values.PartiallyRecoverable:
                        case Values.Recoverable:
                            return Values.PartiallyRecoverable;
                        // AlreadyRecovered outranks NotRecoverable here and in the mirrored case
                        // below.
                        case Values.AlreadyRecovered:
                            return Values.AlreadyRecovered;
                        default:
                            return firstState;
                    }
                case Values.AlreadyRecovered:
                    switch (secondState)
                    {
                        case Values.NotRecoverable:
                        case Values.AlreadyRecovered:
                        case Values.Correct:
                            return Values.AlreadyRecovered;
                        case Values.Recoverable:
                            return Values.Recoverable;
                        case Values.PartiallyRecoverable:
                            return Values.PartiallyRecoverable;
                        default:
                            return firstState;
                    }
            }
            // Reached only when firstState is not one of the named values, which is then returned
            // unchanged.
            return firstState;
        }

    }
}
