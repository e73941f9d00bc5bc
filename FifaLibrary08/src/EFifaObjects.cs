/*
 * Identifies kinds of FIFA objects with one distinct bit each, from 0x0001 up to 0x400000, so
 * values can be combined with bitwise OR and tested with AND to select several kinds at once.
 */
namespace FifaLibrary08
{
    /// <summary>
    /// Types of FIFA objects.
    /// </summary>
	public enum EFifaObjects
    {
        FifaCountry = 0x0001,
        FifaLeague = 0x0002,
        FifaTeam = 0x0004,
        FifaPlayer = 0x0008,
        FifaStadium = 0x0010,
        FifaReferee = 0x0020,
        FifaTournament = 0x0040,
        FifaColor = 0x0080,
        FifaFormation = 0x0100,
        FifaSponsor = 0x0200,
        FifaRole = 0x0400,
        FifaBall = 0x0800,
        FifaAdboard = 0x1000,
        FifaShoes = 0x2000,
        FifaGrass = 0x4000,
        FifaNet = 0x8000,
        FifaJerseyFont = 0x10000,
        FifaShortsFont = 0x20000,
        FifaKit = 0x40000,
        FifaReward = 0x80000,
        FifaManager = 0x100000,
        FifaMarket = 0x200000,
        FifaFixtures = 0x400000,
    }
}
