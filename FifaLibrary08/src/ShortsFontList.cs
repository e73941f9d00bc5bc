/*
 * Tracks which shorts number font files exist in the archive for ids in the teamkits
 * shortsnumbercolorid range. It also reports ids whose file is absent but which some team kit
 * still refers to.
 */
namespace FifaLibrary08 {
    using System.Collections;
    using System.Drawing;

    public class ShortsFontList : IdArrayList {
        public ShortsFontList()
            : base(typeof(ShortsFont)) {
        }

        public ShortsFontList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(ShortsFont)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor teamKitsTableDescriptor = fifaDb.Table[TI.teamkits].TableDescriptor;

            this.MinId = teamKitsTableDescriptor.MinValues[FI.teamkits_shortsnumbercolorid];
            this.MaxId = teamKitsTableDescriptor.MaxValues[FI.teamkits_shortsnumbercolorid];

            // Reserves one slot per id in the inclusive range, so min 1 and max 20 give 20.
            this.Capacity = (this.MaxId - this.MinId) + 1;
            this.Clear();

            for (int id = this.MinId; id <= this.MaxId; id++) {
                string filenameShortsFont = ShortsFont.ShortsFontFileName(id);

                if (fatFile.IsArchivedFilePresent(filenameShortsFont)) {
                    // The shortsFont file was found. Let's create it.
                    ShortsFont shortsFont = new ShortsFont(id);
                    this.Add(shortsFont);
                }
            }
        }

        // Searches for Missed Files in this list
        public ArrayList FindMissedFiles(TeamList teamList) {
            // Each entry is a text line ending in CRLF. The list stays empty when every referenced
            // id has its file.
            ArrayList missedNumbers = new ArrayList();

            for (int id = this.MinId; id <= this.MaxId; id++)
                if (this.SearchId(id) == null) {

                    // Is this id used by some team as shorts?
                    bool found = false;

                    foreach (Team team in teamList) {

                        // Only the first team found using a missing id is reported. The inner
                        // break leaves the kit loop, and the found flag then leaves the team loop,
                        // so each id yields at most one line.
                        foreach (Kit kit in team.m_KitList)
                            if (kit.m_shortsnumbercolorid == id) {
                                missedNumbers.Add("Shorts Font #" + id + " used by team " + team.m_Name + "\r\n");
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
