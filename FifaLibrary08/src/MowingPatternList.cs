/*
 * Builds the list of mowing pattern textures found in the archive. It tries four patterns for each
 * value in the stadiums mowpattern column's range and keeps only those whose file exists.
 */
namespace FifaLibrary08 {
    public class MowingPatternList : IdArrayList {
        public MowingPatternList()
            : base(typeof(MowingPattern)) {
        }

        public MowingPatternList(DbFile fifaDb, FatFile fatFile)
            : base(typeof(MowingPattern)) {
            Load(fifaDb, fatFile);
        }

        public void Load(DbFile fifaDb, FatFile fatFile) {
            TableDescriptor stadiumsTableDescriptor = fifaDb.Table[TI.stadiums].TableDescriptor;

            this.MinId = stadiumsTableDescriptor.MinValues[FI.stadiums_mowpattern];
            this.MaxId = stadiumsTableDescriptor.MaxValues[FI.stadiums_mowpattern];

            // There are four patterns per value, so the range size times 4 is the most entries
            // Load can add.
            this.Capacity = (this.MaxId - this.MinId + 1) * 4;
            this.Clear();

            for (int pitchsurroundcode = this.MinId; pitchsurroundcode <= this.MaxId; pitchsurroundcode++)
                for (int pattern = 0; pattern <= 3; pattern++) {
                    // Packs the value and the pattern into one id: value 3 with pattern 2 gives
                    // 32. This needs a pattern below 10, which the loop guarantees.
                    int id = pitchsurroundcode * 10 + pattern;
                    string filenameMowingPattern = MowingPattern.MowingPatternFileName(pitchsurroundcode, pattern);

                    if (fatFile.IsArchivedFilePresent(filenameMowingPattern)) {
                        // The mowing pattern file was found. Let's create it.
                        MowingPattern mowingPattern = new MowingPattern(id);
                        this.Add(mowingPattern);
                    }
                }
        }
    }
}
