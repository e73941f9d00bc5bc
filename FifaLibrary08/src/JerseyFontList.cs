namespace FifaLibrary08 {
    using System.Collections;

    /// <summary>
    /// Holds one JerseyFont per id whose t81__ file exists in the archive. Ids without a file get
    /// no entry.
    /// </summary>
    public class JerseyFontList : IdArrayList {
        public JerseyFontList()
            : base(typeof(JerseyFont)) {
        }

        public JerseyFontList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(JerseyFont)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor teamKitsTableDescriptor = fifaDb.Table[TI.teamkits].TableDescriptor;

            // The range of the teamkits jerseynumbercolorid field.
            this.MinId = teamKitsTableDescriptor.MinValues[FI.teamkits_jerseynumbercolorid];
            this.MaxId = teamKitsTableDescriptor.MaxValues[FI.teamkits_jerseynumbercolorid];

            this.Capacity = (this.MaxId - this.MinId) + 1;
            this.Clear();

            for (int id = this.MinId; id <= this.MaxId; id++) {
                if (fatFile.IsArchivedFilePresent(JerseyFont.JerseyFontFileName(id))) {
                    this.Add(new JerseyFont(id));
                }
            }
        }

        // Searches for Missed Files in this list
        public ArrayList FindMissedFiles(TeamList teamList) {
            ArrayList missedNumbers = new ArrayList();

            for (int id = this.MinId; id <= this.MaxId; id++)
                if (this.SearchId(id) == null) {

                    // Is this id used by some team as jersey numbers?
                    bool found = false;

                    foreach (Team team in teamList) {

                        foreach (Kit kit in team.m_KitList)
                            if (kit.m_jerseynumbercolorid == id) {
                                missedNumbers.Add("Jersey Font #" + id + " used by team " + team.m_Name + "\r\n");
                                found = true;
                                break;
                            }

                        if (found)
                            break;
                    }
                }
            return missedNumbers;
        }
    }
}
