/*
 * Holds a leagues row together with the four language strings stored under the league's id, and
 * names the league's gui logo and banner files. Load copies the record and, when
 * FifaEnvironment.Language is set, the names. SaveLeague writes only the record and SaveLangTable
 * only the names, so saving an edit of both needs both calls. The logo and banner imports pass a
 * template and a folder to FifaEnvironment.
 */
using System;

namespace FifaLibrary08
{
    /// <summary>
    /// A leagues record (name, level, country, prestige) with the teams that play in it
    /// (leagueteamlinks). The displayed names are the language tournament strings of the league id.
    /// Gui files: logo data/gui/assetCmn/leaguelogos/l&lt;id&gt;.big, banner
    /// data/gui/assets/banners/lbnr_&lt;id&gt;.big.
    /// </summary>
    public class League : IdObject
    {
        public string m_leaguename;
        public int m_level;
        public int m_countryid;
        public int m_leagueprestige;
        public Country m_Country;
        public TeamList m_PlayingTeams = new TeamList();
        public Tournament m_Tournament;

        public string m_ShortName;
        public string m_LongName;
        public string m_AreaName;
        public string m_CountryName;

        public League(int leagueId)
            : base(leagueId)
        {
            // A new league gets placeholder names from its id, such as "League 13" for id 13, so
            // ToString has something to show before names are set.
            m_leaguename = "League " + leagueId.ToString();
            m_level = 1;
            m_ShortName = m_leaguename;
            m_LongName = m_leaguename;
            m_AreaName = String.Empty;
            m_CountryName = String.Empty;
        }

        /// <summary>
        /// Unlike the id constructor, this sets no name defaults. Without a Language the four names
        /// stay null, and ToString falls back to m_leaguename.
        /// </summary>
        public League(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        /// <summary>
        /// Reads the record; the id is not taken from it.
        /// </summary>
        public void Load(Record r)
        {
            m_leaguename = r.StringField[0];
            m_level = r.GetAndCheckIntField(0);
            m_countryid = r.GetAndCheckIntField(1);
            m_leagueprestige = r.GetAndCheckIntField(2);

            // The strings of league 13 are text ids 40000130 to 40000133 (2 * 20000000 + 13 * 10 +
            // sub). A missing string reads as null, so a name can be null even when a Language
            // exists.
            Language language = FifaEnvironment.Language;
            if (language != null)
            {
                m_ShortName = language.GetTournamentString(Id, Language.ETournamentStringType.tournsShortName);
                m_LongName = language.GetTournamentString(Id, Language.ETournamentStringType.tournsLongName);
                m_AreaName = language.GetTournamentString(Id, Language.ETournamentStringType.tournsAreaName);
                m_CountryName = language.GetTournamentString(Id, Language.ETournamentStringType.tournsCountryName);
            }
        }

        public override string ToString()
        {
            // An empty long name counts as missing, just as null does.
            if (m_LongName != null && m_LongName != String.Empty)
                return m_LongName;
            if (m_leaguename != null)
                return m_leaguename;
            return String.Empty;
        }

        public void LinkCountry(CountryList countryList)
        {
            // A null list leaves m_Country as it was.
            if (countryList == null)
                return;
            m_Country = countryList.SearchCountry(m_countryid);
        }

        //---------------------------------------------------------------------

        public void SaveLeague(Record r)
        {
            // Id is written as the key, the reverse of Load, which keeps the id given to the
            // constructor.
            r.KeyField[0] = Id;
            r.StringField[0] = m_leaguename;
            r.IntField[0] = m_level;
            r.IntField[1] = m_countryid;
            r.IntField[2] = m_leagueprestige;
        }

        public void SaveLangTable()
        {
            Language language = FifaEnvironment.Language;
            if (language == null)
                return;
            // A null name removes its string from the language table, while an empty string is
            // stored as it is.
            language.SetTournamentString(Id, Language.ETournamentStringType.tournsShortName, m_ShortName);
            language.SetTournamentString(Id, Language.ETournamentStringType.tournsLongName, m_LongName);
            language.SetTournamentString(Id, Language.ETournamentStringType.tournsAreaName, m_AreaName);
            language.SetTournamentString(Id, Language.ETournamentStringType.tournsCountryName, m_CountryName);
        }

        //---LOGO AND BANNER---------------------------------------------------

        public static string LogoBaseFileName(int leagueId)
        {
            // The callers add .big; for league 13 the logo is
            // data/gui/assetCmn/leaguelogos/l13.big.
            return "data/gui/assetCmn/leaguelogos/l" + leagueId.ToString();
        }

        public static string BannerBaseFileName(int leagueId)
        {
            return "data/gui/assets/banners/lbnr_" + leagueId.ToString();
        }

        public bool SetLogo(Fsh fsh)
        {
            // The template l# and this folder give the same prefix as LogoBaseFileName, with #
            // where the id goes; SetBanner does the same with lbnr_# and the banner folder.
            return FifaEnvironment.ImportFshIntoGui("l#", Id, fsh, "data/gui/assetCmn/leaguelogos/");
        }

        public bool SetBanner(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoGui("lbnr_#", Id, fsh, "data/gui/assets/banners/");
        }
    }
}
