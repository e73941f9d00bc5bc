using System.Collections.Generic;

namespace FifaLibrary08
{
    /// <summary>
    /// Free agent team.
    /// </summary>
    public class FreeAgent : IdObject
    {
        public FreeAgent()
        {
        }

        public override string ToString()
        {
            return "Free Agents";
        }
    }

    /// <summary>
    /// List of free agent teams.
    /// </summary>
    public class FreeAgentList : IdArrayList
    {
        public FreeAgentList()
            : base(typeof(FreeAgent))
        {
            // Clear drops anything the base constructor put in, so the list always starts with
            // exactly one free agent team.
            Clear();
            Add(new FreeAgent());
        }
    }
}
