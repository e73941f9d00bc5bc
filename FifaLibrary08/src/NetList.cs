namespace FifaLibrary08 {
    using System.Collections;

    /// <summary>
    /// Goal net textures, one per stadium net id whose file is present.
    /// </summary>
    public class NetList : IdArrayList {
        public NetList()
            : base(typeof(Net)) {
        }

        public NetList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(Net)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor stadiumsTableDescriptor = fifaDb.Table[TI.stadiums].TableDescriptor;

            // The id range comes from the recorded min and max of this stadiums field.
            this.MinId = stadiumsTableDescriptor.MinValues[FI.stadiums_netcolor];
            this.MaxId = stadiumsTableDescriptor.MaxValues[FI.stadiums_netcolor];

            // Not pre-allocating any value, because the id space might be large even for small lists

            this.Clear();

            // Every id in the range is probed, so load time grows with the size of the range, not
            // with the number of files.
            for (int id = this.MinId; id <= this.MaxId; id++) {
                string filenameNet = Net.NetFileName(id);

                if (fatFile.IsArchivedFilePresent(filenameNet)) {
                    // The stadium_net file was found. Let's create it.
                    Net net = new Net(id);
                    this.Add(net);
                }
            }
        }

        // Searches for Missed Files in this list
        public ArrayList FindMissedFiles(StadiumList stadiumList) {
            ArrayList missedNumbers = new ArrayList();

            for (int id = this.MinId; id <= this.MaxId; id++)
                if (this.SearchId(id) == null) {

                    // Is this id used by some stadium?
                    foreach (Stadium stadium in stadiumList)
                        if (stadium.m_netcolor == id) {
                            missedNumbers.Add("Net #" + id + " used by stadium " + stadium.m_name + "\r\n");
                            // Only the first stadium using the id is named, so each missing id
                            // appears once.
                            break;
                        }
                }

            return missedNumbers;
        }
    }
}
