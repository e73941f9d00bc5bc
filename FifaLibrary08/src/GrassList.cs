/*
 * Builds the list of grass textures present in the archive by trying every combination of pitch
 * surround code, weather, condition and snow, and keeping those whose file exists.
 */
namespace FifaLibrary08 {
    public class GrassList : IdArrayList {
        public GrassList()
            : base(typeof(Grass)) {
        }

        public GrassList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(Grass)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor stadiumsTableDescriptor = fifaDb.Table[TI.stadiums].TableDescriptor;

            this.MinId = stadiumsTableDescriptor.MinValues[FI.stadiums_pitchsurroundcode];
            this.MaxId = stadiumsTableDescriptor.MaxValues[FI.stadiums_pitchsurroundcode];

            // Each surround code has 6 weather × 4 condition × 2 snow = 48 possible files, so this
            // reserves room for all of them.
            this.Capacity = (this.MaxId - this.MinId + 1) * 4 * 6 * 2;
            this.Clear();

            for (int pitchsurroundcode = this.MinId; pitchsurroundcode <= this.MaxId; pitchsurroundcode++)
                for (int weather = 0; weather <= 5; weather++)
                    for (int stadiumcondition = 0; stadiumcondition <= 3; stadiumcondition++)
                        for (int snow = 0; snow <= 1; snow++) {
                            // Uses the same packing as Grass.ComputeGrassId: code 2, weather 1,
                            // condition 3 and snow 0 give 2130. The file name inverts the
                            // condition, so this looks for t229__2_1_0_0.fsh.
                            int id = pitchsurroundcode * 1000 + weather * 100 + stadiumcondition * 10 + snow;
                            string filenameGrass = Grass.GrassFileName(pitchsurroundcode, weather, stadiumcondition, snow);

                            if (fatFile.IsArchivedFilePresent(filenameGrass)) {
                                // The grass file was found. Let's create it.
                                Grass grass = new Grass(id);
                                this.Add(grass);
                            }
                        }
        }
    }
}
