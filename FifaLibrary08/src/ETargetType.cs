namespace FifaLibrary08
{
    /// <summary>
    /// Types of targets for a career goal hardcoded in the Fifa exe file.
    /// These initial targets might be modified by the user and hence saved
    /// in the career records.
    /// </summary>
    public enum ETargetType 
    {
        /// <summary>
        /// Undefined is 0, which is the default value of an unset field of this type.
        /// </summary>
        Undefined = 0,
        Player = 1,
        Team = 2,
        League = 3,
        Stadium = 4
    };
}
