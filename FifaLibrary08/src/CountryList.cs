/*
 * Builds the country list from the country table and gives each country its national team id from
 * international_ids, then writes both tables back. Load fills the list and the team links, the
 * Search methods find a country by country id or by team id, and Save resizes both tables before
 * writing each country in list order. A team id of 0 means the country has no national team and
 * gets no international_ids row.
 */
using System;

namespace FifaLibrary08
{
    /// <summary>
    /// The country table. Each country's national team id comes from international_ids (team id
    /// key, country id field), which Save writes back through Country.SaveInternational.
    /// </summary>
    public class CountryList : IdArrayList
    {
        public CountryList(DbFile fifaDbFile)
            : base(typeof(Country))
        {
            Load(fifaDbFile);
        }

        //---------------------------------------------------------------------

        public void Load(DbFile fifaDbFile)
        {
            // Country ids share the range of the leagues country column.
            TableDescriptor leagues = fifaDbFile.Table[TI.leagues].TableDescriptor;
            // Only ids inside the declared range of the leagues country column are accepted, so
            // every country id can also be stored there.
            MinId = leagues.MinValues[FI.leagues_countryid];
            MaxId = leagues.MaxValues[FI.leagues_countryid];
            Clear();

            Table t = fifaDbFile.Table[TI.country];
            for (int i = 0; i < t.NRecords; i++)
                Add(new Country(t.Records[i]));

            // Rows whose country id matches no loaded country are skipped; if two rows name the
            // same country, the later team id wins.
            t = fifaDbFile.Table[TI.international_ids];
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                Country country = SearchCountry(r.IntField[0]);
                if (country != null)
                    country.m_NationalTeamId = r.KeyField[0];
            }
        }

        //---------------------------------------------------------------------

        public Country SearchCountry(int countryId)
        {
            return (Country)SearchId(countryId);
        }

        /// <summary>
        /// The country whose national team has this id; null for 0 (no team).
        /// </summary>
        public Country SearchNationalTeamId(int teamId)
        {
            // Zero marks countries without a national team, so it must not match any of them.
            if (teamId == 0)
                return null;
            foreach (Country country in this)
            {
                if (country.m_NationalTeamId == teamId)
                    return country;
            }
            return null;
        }

        public Country FitCountry(string name, int id)
        {
            return (Country)TeamList.FitByName(this, name, id);
        }

        //---------------------------------------------------------------------

        public void Save(DbFile fifaDbFile)
        {
            Table countryTable = fifaDbFile.Table[TI.country];
            Table internationalTable = fifaDbFile.Table[TI.international_ids];

            // Counting first lets international_ids be resized to exactly the number of rows
            // written below.
            int nNational = 0;
            foreach (Country country in this)
            {
                if (country.m_NationalTeamId != 0)
                    nNational++;
            }
            countryTable.ResizeRecords(Count);
            internationalTable.ResizeRecords(nNational);

            int index = 0;
            int national = 0;
            foreach (Country country in this)
            {
                country.SaveCountry(countryTable.Records[index]);
                index++;
                country.SaveLangTable();
                // Countries with a team id fill consecutive international_ids rows in list order:
                // of three countries where only the first and third have teams, those two take
                // rows 0 and 1.
                if (country.m_NationalTeamId != 0)
                {
                    country.SaveInternational(internationalTable.Records[national]);
                    national++;
                }
            }
        }
    }
}
