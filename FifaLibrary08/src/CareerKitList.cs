namespace FifaLibrary08
{
    /// <summary>
    /// Kits in career mode: those of the database, replaced by the save's kits with the same id
    /// and joined by the save's others. Saving writes every kit to both the database and the save.
    /// </summary>
    public class CareerKitList : KitList
    {
        private CareerFile m_CareerFile;

        public CareerKitList(CareerFile careerFile)
            : base(typeof(Kit))
        {
            m_CareerFile = careerFile;
            Load(careerFile.FifaDbFile.Table[TI.teamkits]);
            KitList careerKits = new KitList();
            careerKits.Load(careerFile.CareerTables[CTI.teamkits]);
            foreach (Kit kit in careerKits)
            {
                RemoveId(kit.Id);
                InsertId(kit);
            }
        }

        public override void Save(DbFile fifaDbFile)
        {
            base.Save(fifaDbFile);
            Save(m_CareerFile.CareerTables[CTI.teamkits]);
        }
    }
}
