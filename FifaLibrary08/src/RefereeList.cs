using System;
using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// The referees table and its refereecountrylinks (referee id, country id).
    /// </summary>
    public class RefereeList : IdArrayList
    {
        /// <summary>
        /// The kit list holding the referee kits (kit type 5). It is the main kit list itself, so
        /// referee kits replaced through it are saved with the teamkits table.
        /// </summary>
        public static KitList s_RefereeKits;

        public RefereeList(DbFile fifaDbFile)
            : base(typeof(Referee))
        {
            Load(fifaDbFile);
        }

        public void Load(DbFile fifaDbFile)
        {
            MinId = 1;
            Clear();
            Table t = fifaDbFile.Table[TI.referees];
            for (int i = 0; i < t.NRecords; i++)
                Add(new Referee(t.Records[i]));
        }

        public static void LinkRefereeKits(KitList kitList)
        {
            s_RefereeKits = kitList;
        }

        public void LinkCountry(CountryList countryList)
        {
            foreach (Referee referee in this)
                referee.LinkCountry(countryList);
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Rewrites the referees. The country links of the remaining referees are kept, those of
        /// removed referees dropped, and a referee without any link is linked to his nationality.
        /// </summary>
        public void Save(DbFile fifaDbFile)
        {
            Table refereeTable = fifaDbFile.Table[TI.referees];
            refereeTable.ResizeRecords(Count);
            int index = 0;
            foreach (Referee referee in this)
            {
                referee.SaveReferee(refereeTable.Records[index]);
                index++;
            }

            Table linkTable = fifaDbFile.Table[TI.refereecountrylinks];
            ArrayList links = new ArrayList();
            Hashtable linkedReferees = new Hashtable();
            for (int i = 0; i < linkTable.NRecords; i++)
            {
                Record r = linkTable.Records[i];
                if (SearchId(r.KeyField[0]) == null)
                    continue;
                links.Add(new int[] { r.KeyField[0], r.KeyField[1] });
                linkedReferees[r.KeyField[0]] = true;
            }
            foreach (Referee referee in this)
            {
                if (!linkedReferees.ContainsKey(referee.Id))
                    links.Add(new int[] { referee.Id, referee.m_nationality });
            }

            linkTable.ResizeRecords(links.Count);
            for (int i = 0; i < links.Count; i++)
            {
                int[] link = (int[])links[i];
                linkTable.Records[i].KeyField[0] = link[0];
                linkTable.Records[i].KeyField[1] = link[1];
            }
        }

        //---------------------------------------------------------------------

        public void DeleteReferee(Referee referee)
        {
            RemoveId(referee);
        }

        public Referee FitReferee(string name, int id)
        {
            return (Referee)TeamList.FitByName(this, name, id);
        }
    }
}
