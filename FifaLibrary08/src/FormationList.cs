/*
 * Keeps the formations table as a list of Formation objects, loaded from a table and saved to it
 * row by row in list order. Ids are split into the generic block and the rest: Filter gives a team
 * the generic formations plus its own, and the CreateNew methods take the lowest free id in the
 * chosen range.
 */
using System;

namespace FifaLibrary08
{
    /// <summary>
    /// The formations table. Generic formations have ids 800 to 899, team-specific ones any other
    /// id.
    /// </summary>
    public class FormationList : IdArrayList
    {
        private const int c_MinGenericId = 800;
        private const int c_MaxGenericId = 899;

        public FormationList(Type type)
            : base(type)
        {
        }

        public FormationList(DbFile fifaDbFile)
            : base(typeof(Formation))
        {
            Load(fifaDbFile.Table[TI.formations]);
        }

        public virtual void Load(Table t)
        {
            // Clearing first makes a second load replace the list rather than add to it.
            Clear();
            for (int i = 0; i < t.NRecords; i++)
                Add(new Formation(t.Records[i]));
        }

        public void Save(DbFile fifaDbFile)
        {
            Save(fifaDbFile.Table[TI.formations]);
        }

        public virtual void Save(Table table)
        {
            // After resizing to the count, row i takes formation i.
            table.ResizeRecords(Count);
            for (int i = 0; i < Count; i++)
                ((Formation)this[i]).SaveFormation(table.Records[i]);
        }

        public void LinkRoles(RoleList roleList)
        {
            foreach (Formation f in this)
                f.LinkRoles(roleList);
        }

        /// <summary>
        /// The generic formations plus those of the team: linked to it or chosen by it.
        /// </summary>
        public override IdArrayList Filter(IdObject filter)
        {
            Team team = filter as Team;
            if (team == null)
                return base.Filter(filter);
            FormationList result = new FormationList(typeof(Formation));
            // The filtered list keeps this list's id range.
            result.MinId = MinId;
            result.MaxId = MaxId;
            foreach (Formation f in this)
                if (IsGeneric(f.Id) || f.m_Team == team || f.Id == team.m_formationid || f.Id == team.m_defaultformationid)
                    result.Add(f);
            return result;
        }

        private static bool IsGeneric(int id)
        {
            return id >= c_MinGenericId && id <= c_MaxGenericId;
        }

        public int GetGenericNewId()
        {
            // Lowest free generic id: with 800 and 801 taken it is 802, and -1 once all hundred
            // are used.
            for (int id = c_MinGenericId; id <= c_MaxGenericId; id++)
                if (SearchId(id) == null)
                    return id;
            return -1;
        }

        private int GetSpecificNewId()
        {
            // Walks MinId to MaxId skipping the generic block, so with MinId 1 and ids 1 and 2
            // taken, 3 is returned.
            for (int id = MinId; id <= MaxId; id++)
                if (!IsGeneric(id) && SearchId(id) == null)
                    return id;
            return -1;
        }

        private Formation CreateNewFormation(int id)
        {
            // A full range gives null and adds nothing.
            if (id < 0)
                return null;
            Formation formation = new Formation(id);
            InsertId(formation);
            return formation;
        }

        public Formation CreateNewGenericFormation()
        {
            return CreateNewFormation(GetGenericNewId());
        }

        public Formation CreateNewSpecificFormation()
        {
            return CreateNewFormation(GetSpecificNewId());
        }

        /// <summary>
        /// The formation with the same name, else the one with the same id, else null.
        /// </summary>
        public Formation FitFormation(string name, int id)
        {
            // Names compare exactly, case included, and the first name match wins over any id
            // match.
            foreach (Formation f in this)
                if (f.m_Name == name)
                    return f;
            return (Formation)SearchId(id);
        }
    }
}
