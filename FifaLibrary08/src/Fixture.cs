/*
 * Represents one scheduled match taken from a database record whose key packs a date and an index
 * into a single game number. Load unpacks the record. LinkTeams then resolves each side to a Team,
 * either directly by id or through a group slot in a tournament. SaveFixture writes the fields
 * back. Static state holds the current game number, which IsPast and IsFuture compare each fixture
 * against.
 */
using System;

namespace FifaLibrary08
{
    public class Fixture : IdObject
    {
        /// <summary>
        /// Packed key: the low 10 bits are the game index and the 22 bits above them are a date
        /// value for FifaUtil.ConvertToDate. The constructor also uses it as the IdObject id.
        /// </summary>
        public int m_game_number;
        public int m_GameIndex;
        public DateTime m_GameDate;

        /// <summary>
        /// Shared by every fixture and set through TodayGameNumber, so the date and index stay
        /// derived from the number.
        /// </summary>
        private static int s_TodayGameNumber;
        private static DateTime s_TodayGameDate; 
        private static int s_TodayGameIndex; 
        public static DateTime s_LastGameDate;
        public static DateTime s_FirstGameDate;

        public int m_rtsg;                        // Group Stage
        public Rtsg m_Rtsg;

        public int m_home_id;                // Home Team (if team exists in the database)
        public Team m_HomeTeam;

        public int m_away_id;                // Away Team (if team exists in the database)
        public Team m_AwayTeam;

        public int m_home;                    // Reference of the home team in the group
        public int m_away;                    // Reference of the away team in the group
        public int m_time;

        public int m_home_score;
        public int m_away_score;
        public int m_home_penalty;    
        public int m_away_penalty;
        public int m_num_games_left_in_group;

        public static int TodayGameNumber
        {
            get { return s_TodayGameNumber; }
            set
            {
                if (value == 0)
                {
                    // No game number: create one from the first game date
                    s_TodayGameNumber = CreateGameNumber(0, s_FirstGameDate );
                }
                else
                {
                    s_TodayGameNumber = value;
                }

                // Both parts are recomputed from the final number, so a given nonzero value and a
                // generated one are handled alike.
                s_TodayGameDate = ExtractDateFromGameNumber(s_TodayGameNumber);
                s_TodayGameIndex = ExtractIndexFromGameNumber(s_TodayGameNumber);
            }
        }

        public static DateTime TodayGameDate
        {
            get { return s_TodayGameDate; }
        }

        // Constructor
        public Fixture(Record r)
            :
            base(r.KeyField[0])
        {
            Load(r);
        }

        public void Load(Record r)
        {
            m_game_number = r.KeyField[0];
            // A zero key leaves the index and date at their current values. For example, 102405
            // gives index 102405 & 1023 = 5 and date value 102405 >> 10 = 100.
            if (m_game_number != 0)
            {
                m_GameIndex = m_game_number & 1023;
                int datum = ((m_game_number >> 10) & 4194303);
                m_GameDate = FifaUtil.ConvertToDate(datum);
            }

            m_rtsg = r.IntField[0];
            m_Rtsg = new Rtsg(m_rtsg);
            m_home_id = r.IntField[1];
            m_away_id = r.IntField[2];
            m_home = r.IntField[3];
            m_away = r.IntField[4];
            m_time = r.IntField[5];
            m_home_score = r.IntField[6];
            m_away_score = r.IntField[7];
            m_home_penalty = r.IntField[8];
            m_away_penalty = r.IntField[9];
            m_num_games_left_in_group = r.IntField[10];
        }

        // Link the fixture to the corresponding teams
        public void LinkTeams(TeamList teamList, TournamentList tournamentList)
        {
            // Home team
            if (m_home_id > 0)
            {
                m_HomeTeam = (Team)teamList.SearchId(m_home_id);
            }
            else
            {
                // With no direct id, the side's slot number is added to this fixture's Rtsg id to
                // find the squad placed in that slot. If no squad is found, the home team is left
                // as it was.
                Rtsg rtsg = new Rtsg(m_Rtsg.RtsgId + m_home);
                Squad s = tournamentList.SearchSquad(rtsg);
                if (s != null)
                {
                    m_HomeTeam = (Team)teamList.SearchId(s.m_TeamId);
                }
            }
            // Away team
            if (m_away_id > 0)
            {
                m_AwayTeam = (Team)teamList.SearchId(m_away_id);
            }
            else 
            {
                Rtsg rtsg = new Rtsg(m_Rtsg.RtsgId + m_away);
                Squad s = tournamentList.SearchSquad(rtsg);
                if (s != null)
                {
                    m_AwayTeam = (Team)teamList.SearchId(s.m_TeamId);
                }
            }
        }

        /// <summary>
        /// Compares whole packed numbers, so for non-negative values the date field decides and the
        /// index only breaks ties.
        /// </summary>
        public bool IsPast()
        {
            return m_game_number < s_TodayGameNumber;
        }

        public bool IsFuture()
        {
            return m_game_number > s_TodayGameNumber;
        }

        /// <summary>
        /// Home is checked before away, and at most one side changes per call. A positive direct id
        /// is rewritten, while a side known only by its group slot keeps that slot. oldTeam is
        /// dereferenced whenever a linked team exists, so it must not be null.
        /// </summary>
        public bool ReplaceTeam(int tournamentId, Team oldTeam, Team newTeam)
        {
            if (tournamentId == m_Rtsg.TournamentId)
            {
                if (m_HomeTeam != null && m_HomeTeam.Id == oldTeam.Id)
                {
                    m_HomeTeam = newTeam;
                    if (m_home_id > 0) m_home_id = newTeam.Id;
                    return true;
                }
                else if (m_AwayTeam != null && m_AwayTeam.Id == oldTeam.Id)
                {
                    m_AwayTeam = newTeam;
                    if (m_away_id > 0) m_away_id = newTeam.Id;
                    return true;
                }
            }
            return false;
        }

        public void ChangeGameNumber(int newGameIndex, DateTime newDate)
        {
            m_GameIndex = newGameIndex;
            m_GameDate = newDate;
            m_game_number = CreateGameNumber(newGameIndex, newDate);
            // Keeps the IdObject id equal to the new game number.
            Id = m_game_number; 
        }

        public void SaveFixture(Record r)
        {
            r.KeyField[0] = m_game_number;
            // Saves the id from m_Rtsg rather than m_rtsg, and the field order mirrors Load.
            r.IntField[0] = m_Rtsg.RtsgId;
            r.IntField[1] = m_home_id;
            r.IntField[2] = m_away_id;
            r.IntField[3] = m_home;
            r.IntField[4] = m_away;
            r.IntField[5] = m_time;
            r.IntField[6] = m_home_score;
            r.IntField[7] = m_away_score;
            r.IntField[8] = m_home_penalty;
            r.IntField[9] = m_away_penalty;
            r.IntField[10] = m_num_games_left_in_group;
        }

        // ----------------------
        // Static methods
        // ----------------------

        public static DateTime ExtractDateFromGameNumber(int gameNumber)
        {
            int datum = ((gameNumber >> 10) & 4194303);
            return FifaUtil.ConvertToDate(datum);
        }

        public static int ExtractIndexFromGameNumber(int gameNumber)
        {
            return gameNumber & 1023;
        }

        public static int CreateGameNumber(int gameIndex, DateTime date)
        {
            int k = FifaUtil.ConvertFromDate(date);
            // Indexes above 1023 wrap through the mask. For example, index 5 on date value 100
            // gives 100 << 10 | 5 = 102405.
            return (k << 10) | (gameIndex & 1023);
        }
    }
}
