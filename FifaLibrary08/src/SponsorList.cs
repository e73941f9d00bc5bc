/*
 * Loads sponsors from the career_sponsors table, writes them back, and hands out unused language
 * string ids for new sponsors. Load derives the allowed id range from the table's assetid bounds
 * plus one, which matches Sponsor's rule that the asset id is the id minus one. The upper bound is
 * capped at 100, and the list is then rebuilt from every record. Save resizes the table to the
 * list's count and writes each sponsor into consecutive records along with its language strings.
 */
using System;

namespace FifaLibrary08
{
    public class SponsorList : IdArrayList
    {
        public SponsorList(System.Type type)
            : base(type)
        {
        }

        public SponsorList(DbFile fifaDbFile)
            : base(typeof(Sponsor))
        {
            Load(fifaDbFile);
        }

        //---------------------------------------------------------------------

        public void Load(DbFile fifaDbFile)
        {
            // For example, assetid bounds of 0 and 120 give ids 1 to 121, and the cap then lowers
            // the maximum to 100.
            int minId = fifaDbFile.Table[TI.career_sponsors].TableDescriptor.MinValues[FI.career_sponsors_assetid] + 1;
            int maxId = fifaDbFile.Table[TI.career_sponsors].TableDescriptor.MaxValues[FI.career_sponsors_assetid] + 1;
            if (maxId > 100)
                maxId = 100;

            Load(fifaDbFile.Table[TI.career_sponsors], minId, maxId);
        }

        public void Load(Table t, int minId, int maxId)
        {
            MinId = minId;
            MaxId = maxId;
            // The list is cleared first so that reloading replaces its contents instead of
            // duplicating them.
            Clear();

            for (int i = 0; i < t.NRecords; i++)
            {
                Sponsor sponsor = new Sponsor(t.Records[i]);
                // Every record is added, including records whose id lies outside MinId and MaxId.
                Add(sponsor);
            }
        }

        //---------------------------------------------------------------------

        public void Save(DbFile fifaDbFile)
        {
            Table table = fifaDbFile.Table[TI.career_sponsors];

            // Sizing the table to Count drops records of removed sponsors. Enumeration order sets
            // which record each sponsor lands in.
            table.ResizeRecords(Count);
            int index = 0;

            foreach (Sponsor s in this)
            {
                Record r = table.Records[index];
                index++;

                s.SaveSponsor(r);
                s.SaveLanguage();
            }
        }

        //---------------------------------------------------------------------

        public int GetNewNameId()
        {
            // Scans 11000 to 11099 and returns the first id that no sponsor uses as its name id.
            // With 11000 and 11001 taken, the result is 11002. If all 100 ids are in use, it
            // returns -1.
            int res = -1;
            for (int i = 11000; i < 11100; ++i)
            {
                bool found = false;
                foreach (Sponsor s in this)
                {
                    if (s.m_nameid == i)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    res = i;
                    break;
                }
            }

            return res;
        }

        public int GetNewDescId()
        {
            // Same scan over 11100 to 11199, which does not overlap the name-id range, so a name
            // id and a description id cannot collide.
            int res = -1;
            for (int i = 11100; i < 11200; ++i)
            {
                bool found = false;
                foreach (Sponsor s in this)
                {
                    if (s.m_descid == i)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    res = i;
                    break;
                }
            }

            return res;
        }

        //---------------------------------------------------------------------

        public Sponsor FitSponsor(string name, int id)
        {
            // Matching is by Id alone; the first sponsor with that id wins, and null is returned
            // when none matches.
            foreach (Sponsor s in this)
            {
                if (s.Id == id)
                    return s;
            }
            return null;
        }
    }
}
