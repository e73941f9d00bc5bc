namespace FifaLibrary08 {
    using System.Collections;

    /// <summary>
    /// Shoe textures, one entry per t20__ id present in the archive.
    /// </summary>
    public class ShoesList : IdArrayList {
        public ShoesList()
            : base(typeof(Shoes)) {
        }

        public ShoesList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(Shoes)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor playersTableDescriptor = fifaDb.Table[TI.players].TableDescriptor;

            // The range comes from the players table, so it covers every shoe id a player record
            // can hold.
            this.MinId = playersTableDescriptor.MinValues[FI.players_shoecolor];
            this.MaxId = playersTableDescriptor.MaxValues[FI.players_shoecolor];

            // Not pre-allocating any value, because the id space might be large even for small lists

            this.Clear();

            for (int id = this.MinId; id <= this.MaxId; id++) {
                string filenameShoes = Shoes.ShoesFileName(id);
                if (fatFile.IsArchivedFilePresent(filenameShoes)) {
                    // The shoes file was found. Let's create it.
                    Shoes shoes = new Shoes(id);
                    this.Add(shoes);
                }
            }
        }


        // Searches for Missed Files in this list
        public ArrayList FindMissedFiles(PlayerList playerList) {
            ArrayList missedNumbers = new ArrayList();

            // Load adds an entry only for files it found, so an id with no entry had no file at
            // load time.
            for (int id = this.MinId; id <= this.MaxId; id++)
                if (this.SearchId(id) == null) {

                    // Is this id used by some player?
                    foreach (Player player in playerList)
                        if (player.m_shoecolor == id) {
                            missedNumbers.Add("Shoes #" + id + " used by player " + player.m_surname + "\r\n");
                            // The first player using the id is enough. Each missing id is listed
                            // once, with that player's surname.
                            break;
                        }
                }

            return missedNumbers;
        }
    }
}
