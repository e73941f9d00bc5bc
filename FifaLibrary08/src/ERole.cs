/*
 * Numbers lineup roles from Goalkeeper at 0 through the defensive, midfield and attacking lines to
 * Left_Striker at 31, each line listed mostly right to left, with Substitute at 32. Tribune and
 * Bench both have the value 33, so they compare equal.
 */
namespace FifaLibrary08
{
    /// <summary>
    /// Roles of players in a lineup.
    /// </summary>
    public enum ERole
    {
        Goalkeeper = 0,
        Sweeper = 1,
        Right_Wing_Back = 2,
        Right_Back = 3,
        Right_Central_Back = 4,
        Central_Back = 5,
        Left_Central_Back = 6,
        Left_Back = 7,
        Left_Wing_Back = 8,
        Right_Defensive_Midfielder = 9,
        Right_Central_Defensive_Midfielder = 10,
        Central_Defensive_Midfielder = 11,
        Left_Central_Defensive_Midfielder = 12,
        Left_Defensive_Midfielder = 13,
        Right_Wing_Midfielder = 14,
        Right_Midfielder = 15,
        Right_Central_Midfielder = 16,
        Central_Midfielder = 17,
        Left_Central_Midfielder = 18,
        Left_Midfielder = 19,
        Left_Wing_Midfielder = 20,
        Right_Advanced_Midfielder = 21,
        Right_Central_Advanced_Midfielder = 22,
        Central_Advanced_Midfielder = 23,
        Left_Central_Advanced_Midfielder = 24,
        Left_Advanced_Midfielder = 25,
        Right_Forward = 26,
        Central_Forward = 27,
        Left_Forward = 28,
        Right_Striker = 29,
        Central_Striker = 30,
        Left_Striker = 31,
        Substitute = 32,
        Tribune = 33,
        Bench = 33
    };
}
