using System;
using System.Drawing;
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Wraps one country database row, its localized name and its national team. The national team
    /// is held both as an object and as an id; the banner file names and SaveInternational use only
    /// the id.
    /// </summary>
    public class Country : IdObject
    {
        // Country details
        public string m_countryname;
        public int m_continentid;
        public string m_LanguageName;

        // International details
        public Team m_NationalTeam;
        public int m_NationalTeamId;

        // Constructor with default values
        public Country(int countryid)
            : base(countryid)
        {
            // Default name built from the id, so a country with id 5 shows as "Country 5". The
            // language name starts as the same text, so ToString never falls back to an empty
            // string.
            m_countryname = "Country " + countryid.ToString();
            m_LanguageName = m_countryname;
            m_continentid = 0;
            m_NationalTeamId = 0;
            m_NationalTeam = null;
        }

        // Constructor with a FifaLibrary.Record as parameter
        public Country(Record r)
            : base(r.KeyField[0])
        {
            // The base constructor has already set Id from the first key field, and Load needs
            // that Id to look up the localized name.
            Load(r);
        }

        /// <summary>
        /// Loads a country from a Record (usually from database)
        /// </summary>
        /// <param name="r"></param>
        public void Load(Record r)
        {
            m_countryname = r.StringField[0];
            m_continentid = r.GetAndCheckIntField(0);

            // Retrieve language name, with could be different !
            if (FifaEnvironment.Language != null)
            {
                // Without a language table the name becomes empty, not null. The null fallback
                // below then does not apply, and ToString shows the database name instead.
                m_LanguageName = FifaEnvironment.Language.GetCountryName(Id);
            }
            else
            {
                m_LanguageName = String.Empty;
            }

            // Missing name (not found) is replaced by databaseName
            if (m_LanguageName == null)
            {
                m_LanguageName = m_countryname;
            }

            // As Scotland is a NT for FIFA 08, and don't turn in, nation team is hard coded here
            if (Id == 34)
            {
                // Only id 34 gets a fixed national team id. For every other country this field is
                // left unchanged, so a country built from a record keeps 0 until SetNationalTeam
                // is called.
                m_NationalTeamId = 3145;
            }
        }

        /// <summary>
        /// Set the country national team and/or int/club id
        /// </summary>
        /// <param name="team"></param>
        /// <param name="nationalTeamId"></param>
        public void SetNationalTeam(Team team, int nationalTeamId)
        {
            m_NationalTeam = team;
            // The id chooses the banner files and the international record, so changing it points
            // those at other files.
            m_NationalTeamId = nationalTeamId;
        }

        /// <summary>
        /// In case a country doesn't have a national team (old value in database),
        /// we may try to find it from its national team id.
        /// </summary>
        public void SearchNationalTeam()
        {
            // An id of 0 leaves the current team object as it is rather than clearing it.
            if (m_NationalTeamId != 0)
            {
                m_NationalTeam = (Team)FifaEnvironment.Teams.SearchId(m_NationalTeamId);
            }
        }

        /// <summary>
        /// Fill a record with current values
        /// </summary>
        /// <param name="r"></param>
        public void SaveCountry(Record r)
        {
            r.KeyField[0] = Id;
            r.StringField[0] = m_countryname;
            r.IntField[0] = m_continentid;
        }

        /// <summary>
        /// Fill a record with current values
        /// </summary>
        /// <param name="r"></param>
        public void SaveInternational(Record r)
        {
            // The international record is keyed by the national team id and holds the country id
            // as its int field, the reverse of the country record.
            r.KeyField[0] = m_NationalTeamId;
            r.IntField[0] = Id;
        }

        public void SaveLangTable()
        {
            // When no language table is loaded, the localized name is not stored anywhere.
            if (FifaEnvironment.Language != null)
            {
                FifaEnvironment.Language.SetCountryName(Id, m_LanguageName);
            }
        }

        // Override of to_string(), return a displayable name
        public override string ToString()
        {
            // An empty localized name counts as missing, so a country loaded without a language
            // table shows its database name.
            if (m_LanguageName != null && m_LanguageName != String.Empty)
            {
                return m_LanguageName;
            }
            else if (m_countryname != null)
            {
                return m_countryname;
            }
            else
            {
                return string.Empty;
            }
        }

        public string DatabaseString()
        {
            return m_countryname;
        }

        /// <summary>
        /// Returns the base name (full path without extension) of the map for the country, from its id
        /// </summary>
        /// <returns>the map base filename</returns>
        public string MapBaseFileName()
        {
            return MapBaseFileName(Id);
        }
        public static string MapBaseFileName(int countryid)
        {
            // For id 12 this gives "data/gui/elements/r12"; GetMap and DeleteMap append ".big".
            return "data/gui/elements/r" + countryid;
        }

        /// <summary>
        /// Returns a bitmap containing the map of the country
        /// </summary>
        /// <returns>a Bitmap</returns>
        public Bitmap GetMap()
        {
            string bigName = MapBaseFileName() + ".big";
            return FifaEnvironment.GetBmpFromGui(bigName);
        }

        /// <summary>
        /// Set a map for the current country from a Bitmap (not wanted, may save time!)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetMap(Bitmap bitmap)
        {
            // The "r" prefix and folder match MapBaseFileName; keep them in step, or GetMap and
            // DeleteMap will look elsewhere.
            return FifaEnvironment.ImportBmpIntoGui("r#", Id, bitmap, "data/gui/elements/");
        }

        /// <summary>
        /// Set a map for the current country from a Fsh (recommended)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetMap(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoGui("r#", Id, fsh, "data/gui/elements/");

        }

        /// <summary>
        /// Deletes the current map stored as the .big file
        /// </summary>
        /// <returns>True is successful</returns>
        public bool DeleteMap()
        {
            string bigname = MapBaseFileName() + ".big";
            return FifaEnvironment.DeleteFileFromGui(bigname);
        }

        /// <summary>
        /// Returns the base name (full path without extension) of the Nation banner (24 bits) for the country, from its national id
        /// </summary>
        /// <returns>the nation banner base filename</returns>
        public static string BannerBaseFileName(int nationalTeamId)
        {
            // A national team id of 0 means no national team and gives null, so callers must check
            // before appending ".big".
            if (nationalTeamId != 0)
            {
                return "data/gui/assets/banners/b" + nationalTeamId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the base name (full path without extension) of the Nation banner (24 bits) for the country
        /// </summary>
        /// <returns>the nation banner base filename</returns>
        public string BannerBaseFileName()
        {
            if (m_NationalTeamId != 0)
            {
                return "data/gui/assets/banners/b" + m_NationalTeamId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a bitmap containing the Nation banner (24 bits) of the country
        /// </summary>
        /// <returns>a Bitmap</returns>
        public Bitmap GetBanner()
        {
            // Tests the id directly; BannerBaseFileName would return null for the same case.
            if (m_NationalTeamId != 0)
            {
                string bigName = BannerBaseFileName() + ".big";
                return FifaEnvironment.GetBmpFromGui(bigName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Set a Nation banner (24 bits) for the current country from a Bitmap (not wanted, may save time!)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetBanner(Bitmap bitmap)
        {
            return FifaEnvironment.ImportBmpIntoGui("b#", m_NationalTeamId, bitmap, "data/gui/assets/banners/");
        }

        /// <summary>
        /// Set a Nation banner (24 bits) for the current country from a Fsh (recommended)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetBanner(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoGui("b#", m_NationalTeamId, fsh, "data/gui/assets/banners/");
        }

        /// <summary>
        /// Deletes the current Nation banner stored as the .big file
        /// </summary>
        /// <returns>True is successful</returns>
        public bool DeleteBanner()
        {
            // Without a national team there is no file name, and nothing in the archive is
            // touched.
            string bigname = BannerBaseFileName();
            if (bigname != null)
            {
                bigname += ".big";
                return FifaEnvironment.DeleteFileFromGui(bigname);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the base name (full path without extension) of the Nation background banner (32 bits) for the country, from its national id
        /// </summary>
        /// <returns>the nation background banner base filename</returns>
        public static string BgBannerBaseFileName(int nationalTeamId)
        {
            if (nationalTeamId != 0)
            {
                // For id 1000 this gives "data/gui/assets/banners/bg1000". It differs from the
                // banner name only by the "bg" prefix, so both live in the same folder.
                return "data/gui/assets/banners/bg" + nationalTeamId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the base name (full path without extension) of the Nation background banner (32 bits) for the country
        /// </summary>
        /// <returns>the nation background banner base filename</returns>
        public string BgBannerBaseFileName()
        {
            if (m_NationalTeamId != 0)
            {
                return "data/gui/assets/banners/bg" + m_NationalTeamId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a bitmap containing the Nation background banner (32 bits) of the country
        /// </summary>
        /// <returns>a Bitmap</returns>
        public Bitmap GetBgBanner()
        {
            if (m_NationalTeamId != 0)
            {
                // Builds the same path as BgBannerBaseFileName inline; the two must stay in step.
                string fileName = "bg" + m_NationalTeamId;
                string bigName = "data/gui/assets/banners/" + fileName + ".big";
                return FifaEnvironment.GetBmpFromGui(bigName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Set a Nation background banner (32 bits) for the current country from a Bitmap (not wanted, may save time!)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetBgBanner(Bitmap bitmap)
        {
            // The "bg" prefix and folder must match BgBannerBaseFileName, or GetBgBanner and
            // DeleteBgBanner will look elsewhere.
            return FifaEnvironment.ImportBmpIntoGui("bg#", m_NationalTeamId, bitmap, "data/gui/assets/banners/");
        }

        /// <summary>
        /// Set a Nation background banner (32 bits) for the current country from a Fsh (recommended)
        /// </summary>
        /// <returns>True is successful</returns>
        public bool SetBgBanner(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoGui("bg#", m_NationalTeamId, fsh, "data/gui/assets/banners/");
        }

        /// <summary>
        /// Deletes the current Nation background banner stored as the .big file
        /// </summary>
        /// <returns>True is successful</returns>
        public bool DeleteBgBanner()
        {
            string bigname = BgBannerBaseFileName();
            if (bigname != null)
            {
                bigname += ".big";
                return FifaEnvironment.DeleteFileFromGui(bigname);
            }
            else
            {
                return false;
            }
        }
    }
}
