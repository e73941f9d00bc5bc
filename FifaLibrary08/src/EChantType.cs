namespace FifaLibrary08
{
    /// <summary>
    /// Who sings the chant.
    /// </summary>
    public enum EChantType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 has no name. The later members follow as 2, 3 and 4.
        /// </summary>
        Team = 1,
        Region,
        Player,
        League
    };
}
