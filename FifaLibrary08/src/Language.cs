using System;
using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// The strings of the language DB table "language" (key textid, one string), by text id.
    /// Text ids of the entities: kind * 20000000 + id * 10 + sub, with kind 1 team (sub =
    /// ETeamStringType), 2 tournament or league (sub = ETournamentStringType), 3 country,
    /// 4 stadium, 5 role (id = ERole), 6 playing style (sub 0 for the last four). Sponsor names
    /// and descriptions use the text ids stored in the sponsor record.
    /// A missing string reads as null; setting a missing string adds it, setting null removes it.
    /// </summary>
    public class Language
    {
        public enum ETeamStringType
        {
            tsFullName = 0,
            tsShortName = 1,
            tsTeamName = 2
        }

        public enum ETournamentStringType
        {
            tournsShortName = 0,
            tournsLongName = 1,
            tournsAreaName = 2,
            tournsCountryName = 3
        }

        private const int c_Team = 1;
        private const int c_Tournament = 2;
        private const int c_Country = 3;
        private const int c_Stadium = 4;
        private const int c_Role = 5;
        private const int c_PlayingStyle = 6;

        private Hashtable m_Strings = new Hashtable();

        public Language(Table table)
        {
            for (int i = 0; i < table.NRecords; i++)
                m_Strings[table.Records[i].KeyField[0]] = table.Records[i].StringField[0];
        }

        public void Save(Table table)
        {
            int[] ids = new int[m_Strings.Count];
            m_Strings.Keys.CopyTo(ids, 0);
            Array.Sort(ids);
            table.ResizeRecords(ids.Length);
            for (int i = 0; i < ids.Length; i++)
            {
                table.Records[i].KeyField[0] = ids[i];
                table.Records[i].StringField[0] = (string)m_Strings[ids[i]];
            }
        }

        private static int TextId(int kind, int id, int sub)
        {
            return kind * 20000000 + id * 10 + sub;
        }

        public string GetString(int textId)
        {
            return (string)m_Strings[textId];
        }

        private void SetString(int textId, string s)
        {
            if (s == null)
                m_Strings.Remove(textId);
            else
                m_Strings[textId] = s;
        }

        public string GetTeamString(int teamId, int type)
        {
            return GetString(TextId(c_Team, teamId, type));
        }

        public string GetTeamString(int teamId, ETeamStringType type)
        {
            return GetTeamString(teamId, (int)type);
        }

        public void SetTeamString(int teamId, int type, string s)
        {
            SetString(TextId(c_Team, teamId, type), s);
        }

        public void SetTeamString(int teamId, ETeamStringType type, string s)
        {
            SetTeamString(teamId, (int)type, s);
        }

        public void RemoveTeamStrings(int teamId)
        {
            for (int type = 0; type < 3; type++)
                SetTeamString(teamId, type, null);
        }

        public string GetTournamentString(int tournamentId, ETournamentStringType type)
        {
            return GetString(TextId(c_Tournament, tournamentId, (int)type));
        }

        public void SetTournamentString(int tournamentId, ETournamentStringType type, string s)
        {
            SetString(TextId(c_Tournament, tournamentId, (int)type), s);
        }

        public string GetCountryName(int countryId)
        {
            return GetString(TextId(c_Country, countryId, 0));
        }

        public void SetCountryName(int countryId, string s)
        {
            SetString(TextId(c_Country, countryId, 0), s);
        }

        public string GetStadiumName(int stadiumId)
        {
            return GetString(TextId(c_Stadium, stadiumId, 0));
        }

        public void SetStadiumName(int stadiumId, string s)
        {
            SetString(TextId(c_Stadium, stadiumId, 0), s);
        }

        public void RemoveStadiumName(int stadiumId)
        {
            SetStadiumName(stadiumId, null);
        }

        public string GetSponsorName(int nameId)
        {
            return GetString(nameId);
        }

        public void SetSponsorName(int nameId, string s)
        {
            SetString(nameId, s);
        }

        public void RemoveSponsorName(int nameId)
        {
            SetString(nameId, null);
        }

        public string GetSponsorDescription(int descId)
        {
            return GetString(descId);
        }

        public void SetSponsorDescription(int descId, string s)
        {
            SetString(descId, s);
        }

        public void RemoveSponsorDescription(int descId)
        {
            SetString(descId, null);
        }

        // Without a string the role reads as its ERole name and the style as its number, so
        // the lists that show them never get a null item.
        public string GetRoleLongString(int role)
        {
            string s = GetString(TextId(c_Role, role, 0));
            return s != null ? s : ((ERole)role).ToString().Replace('_', ' ');
        }

        public string GetPlayingStyleString(int style)
        {
            string s = GetString(TextId(c_PlayingStyle, style, 0));
            return s != null ? s : style.ToString();
        }
    }
}
