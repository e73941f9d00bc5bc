/*
 * Loads the final-stadium table into two parallel arrays, with one slot per record, and looks up a
 * stadium id by tournament asset id. ReadFromTables takes the table from the main database and
 * hands it to FillFromFinalstadiums. GetFinalStadium then scans those arrays.
 */
namespace FifaLibrary08
{
    public class FinalStadiums
    {
        public int [] m_TournamentAsset;
        public int [] m_StadiumId;

        public void ReadFromTables(DbFile fifaDbFile, DbFile langDbFile)
        {
            Table finalstadiumsTable = fifaDbFile.Table[TI.finalstadiums];
			FillFromFinalstadiums(finalstadiumsTable);
		}

        public void FillFromFinalstadiums(Table finalstadiumTable)
        {
            // A missing table or record list leaves both arrays as they were, null on a first
            // load, so GetFinalStadium then returns 0.
            if (finalstadiumTable == null)
				return;

            if (finalstadiumTable.Records == null)
				return;
			int numRecords = finalstadiumTable.Records.Length;
			m_TournamentAsset = new int [numRecords];
			m_StadiumId = new int [numRecords];
			for(int i=0; i < numRecords; ++i)
			{
				Record record = finalstadiumTable.Records[i];
				// Slot i in both arrays comes from the same record, which keeps the key and
				// stadium paired.
				m_TournamentAsset[i] =  record.KeyField [0];
				m_StadiumId[i] = record.GetAndCheckIntField (0);
			}
		}

        public int GetFinalStadium(int tournamentAsset)
        {
            if (m_TournamentAsset == null)
                return 0;
            int numRecords = m_TournamentAsset.Length;
            for (int i = 0; i < numRecords; ++i)
            {
                // The first match wins, so with duplicate asset ids the later stadiums are never
                // returned.
                if(m_TournamentAsset[i] == tournamentAsset)
                    return m_StadiumId[i];

            }
            return 0;   
        }

    }

}
