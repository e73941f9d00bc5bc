namespace FifaLibrary08 {
    using System.Collections;

    /// <summary>
    /// Adboards, one entry per t52__ file present in the archive.
    /// </summary>
    public class AdboardList : IdArrayList {
        public AdboardList()
            : base(typeof(Adboard)) {
        }

        public AdboardList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(Adboard)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor teamsTableDescriptor = fifaDb.Table[TI.teams].TableDescriptor;

            // The range of the teams adboardid field.
            this.MinId = teamsTableDescriptor.MinValues[FI.teams_adboard];
            this.MaxId = teamsTableDescriptor.MaxValues[FI.teams_adboard];

            this.Clear();

            for (int id = this.MinId; id <= this.MaxId; id++) {
                if (fatFile.IsArchivedFilePresent(Adboard.AdboardFileName(id))) {
                    this.Add(new Adboard(id));
                }
            }
        }

        // Searches for Missed Files in this list
        public ArrayList FindMissedFiles(TeamList teamList) {
            ArrayList missedNumbers = new ArrayList();

            for (int id = this.MinId; id <= this.MaxId; id++)
                if (this.SearchId(id) == null) {

                    // Is this id used by some team?
                    foreach (Team team in teamList)
                        if (team.m_adboardid == id) {
                            missedNumbers.Add("Adboard #" + id + " used by team " + team.m_Name + "\r\n");
                            break;
                        }
                }

            return missedNumbers;
        }
    }
}
