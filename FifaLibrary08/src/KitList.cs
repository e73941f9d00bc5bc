/*
 * Loads every teamkits record into a Kit keyed by team and kit type, and writes the list back to
 * the table in list order. Lookups go through the IdArrayList search on the id that KitId
 * composes.
 */
using System;

namespace FifaLibrary08
{
    /// <summary>
    /// The teamkits table, one Kit per record, ordered by Kit.KitId (team, then kit type).
    /// </summary>
    public class KitList : IdArrayList
    {
        public KitList()
            : base(typeof(Kit))
        {
        }

        /// <summary>
        /// Lets a derived list name another element type, which IdArrayList uses when CreateNewId
        /// builds a new object.
        /// </summary>
        public KitList(Type type)
            : base(type)
        {
        }

        public KitList(DbFile fifaDbFile)
            : base(typeof(Kit))
        {
            Load(fifaDbFile.Table[TI.teamkits]);
        }

        //---------------------------------------------------------------------

        public void Load(Table t)
        {
            Clear();
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                // Kits are appended in table order rather than inserted by id; SearchId still
                // finds them when that order is not sorted, through its linear fallback.
                Kit kit = new Kit(r.KeyField[0], r.KeyField[1]);
                kit.LoadFromTeamkit(r);
                Add(kit);
            }
        }

        //---------------------------------------------------------------------

        public virtual void Save(DbFile fifaDbFile)
        {
            Save(fifaDbFile.Table[TI.teamkits]);
        }

        /// <summary>
        /// The table is resized to the list, so removed kits lose their record.
        /// </summary>
        public void Save(Table t)
        {
            // Record i gets the i-th kit, so after saving the table order is the list order.
            t.ResizeRecords(Count);
            int index = 0;
            foreach (Kit kit in this)
            {
                kit.SaveTeamkit(t.Records[index]);
                index++;
            }
        }

        //---------------------------------------------------------------------

        public Kit GetKit(int teamId, int kitType)
        {
            // Team 241 with kit type 1 looks up id 2411.
            return (Kit)SearchId(Kit.KitId(teamId, kitType));
        }

        public bool IsKitUsed(int teamId, int kitType)
        {
            return GetKit(teamId, kitType) != null;
        }
    }
}
