/*
 * Lists the events a chant can be tied to; values are implicit, counting from 0 for Generic to 18
 * for Introduction, so inserting or reordering members shifts every later value.
 */
namespace FifaLibrary08
{
    /// <summary>
    /// The event for which the Chant is sung.
    /// </summary>
    public enum EChantEvent
    {
        Generic,
        Unknown_1,
        Team_Celebration,
        Leading_1_Goal,
        Unknown_4,
        Unknown_5,
        Speaker,
        Motivational,
        Vs_Generic_Opponent,
        Vs_Specific_Opponent,
        Leading_3_Goals,
        Leading_2_Goals,
        Goal_Celebration,
        Player_Celebration,
        Background,
        Gloating_Opponent,
        Anthem,
        Music,
        Introduction
    };
}
