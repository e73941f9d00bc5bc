namespace FifaLibrary08
{
    /// <summary>
    /// Formations in career mode: those of the database, replaced by the save's formations with
    /// the same id and joined by the save's others.
    /// </summary>
    public class CareerFormationList : FormationList
    {
        public CareerFormationList(CareerFile careerFile)
            : base(typeof(Formation))
        {
            Load(careerFile.FifaDbFile.Table[TI.formations]);
            FormationList careerFormations = new FormationList(typeof(Formation));
            careerFormations.Load(careerFile.CareerTables[CTI.formations]);
            foreach (Formation formation in careerFormations)
            {
                RemoveId(formation.Id);
                InsertId(formation);
            }
        }

        /// <summary>
        /// Every formation is written to both the database and the save.
        /// </summary>
        public void Save(DbFile fifaDbFile, CareerFile careerFile)
        {
            Save(fifaDbFile.Table[TI.formations]);
            Save(careerFile.CareerTables[CTI.formations]);
        }
    }
}
