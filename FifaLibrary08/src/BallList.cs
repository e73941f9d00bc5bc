namespace FifaLibrary08 {
    using System.Collections;

    /// <summary>
    /// Balls, one entry per t50__ texture present in the archive.
    /// </summary>
    public class BallList : IdArrayList {
        public BallList()
            : base(typeof(Ball)) {
        }

        public BallList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(Ball)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor teamsTableDescriptor = fifaDb.Table[TI.teams].TableDescriptor;

            // The range of the teams balltype field.
            this.MinId = teamsTableDescriptor.MinValues[FI.teams_balltype];
            this.MaxId = teamsTableDescriptor.MaxValues[FI.teams_balltype];

            this.Clear();

            for (int id = this.MinId; id <= this.MaxId; id++) {
                if (fatFile.IsArchivedFilePresent(Ball.BallTextureFileName(id))) {
                    this.Add(new Ball(id));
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
                        if (team.m_balltype == id) {
                            missedNumbers.Add("Ball #" + id + " used by team " + team.m_Name + "\r\n");
                            break;
                        }
                }

            return missedNumbers;
        }
    }
}
