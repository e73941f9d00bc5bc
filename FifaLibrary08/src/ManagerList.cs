namespace FifaLibrary08
{
    /// <summary>
    /// The managers of the career save. The first career_expectations and career_sponsor_info
    /// records belong to the user's manager, Id 0; without such a record its fields stay 0 and are
    /// not saved.
    /// </summary>
    public class ManagerList : IdArrayList
    {
        public ManagerList(CareerFile careerFile)
            : base(typeof(Manager))
        {
            Load(careerFile);
        }

        public void Load(CareerFile careerFile)
        {
            Clear();
            CareerTable t = careerFile.CareerTables[CTI.team_manager];
            for (int i = 0; i < t.NRecords; i++)
                Add(new Manager(t.Records[i]));

            Manager user = (Manager)SearchId(0);
            if (user == null)
                return;
            t = careerFile.CareerTables[CTI.career_expectations];
            if (t.NRecords > 0)
                user.LoadExpectations(t.Records[0]);
            t = careerFile.CareerTables[CTI.career_sponsor_info];
            if (t.NRecords > 0)
                user.LoadSponsorInfo(t.Records[0]);
        }

        public void Link(TeamList teams, CountryList countries, TournamentList tournaments, SponsorList sponsors)
        {
            foreach (Manager m in this)
                m.Link(teams, countries, tournaments, sponsors);
        }

        /// <summary>
        /// Record i of team_manager gets the i-th manager; the list and the table are both in id
        /// order, so each record keeps its manager's other fields.
        /// </summary>
        public void Save(CareerFile careerFile)
        {
            CareerTable t = careerFile.CareerTables[CTI.team_manager];
            t.ResizeRecords(Count);
            for (int i = 0; i < Count; i++)
                ((Manager)this[i]).SaveManager(t.Records[i]);

            Manager user = (Manager)SearchId(0);
            if (user == null)
                return;
            t = careerFile.CareerTables[CTI.career_expectations];
            if (t.NRecords > 0)
                user.SaveExpectations(t.Records[0]);
            t = careerFile.CareerTables[CTI.career_sponsor_info];
            if (t.NRecords > 0)
                user.SaveSponsorInfo(t.Records[0]);
        }
    }
}
