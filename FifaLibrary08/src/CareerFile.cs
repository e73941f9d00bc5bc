using System.IO;

namespace FifaLibrary08
{
    /// <summary>
    /// A career save: tables named like tables of the game database, whose descriptors they use.
    /// Layout (the project's own): int signature "CF08", int NTables, then per table its name
    /// (BinaryWriter string: 7-bit length + UTF-8) followed by the table as CareerTable writes it
    /// (int NRecords, int string area size, records, string area). String pointers with a nonzero
    /// top byte point into the table's string area; the others alias the database record with the
    /// same keys.
    /// When the file does not exist the save starts with one empty table per database table;
    /// Save writes it.
    /// </summary>
    public class CareerFile
    {
        private const int c_Signature = 0x38304643;

        private DbFile m_FifaDbFile;
        private CareerTable[] m_CareerTables;

        public DbFile FifaDbFile
        {
            get { return m_FifaDbFile; }
        }

        public CareerTable[] CareerTables
        {
            get { return m_CareerTables; }
        }

        /// <summary>
        /// The language database is not used by the save itself.
        /// </summary>
        public CareerFile(string fileName, DbFile fifaDb, DbFile langDb)
        {
            m_FifaDbFile = fifaDb;
            if (File.Exists(fileName))
            {
                Load(fileName);
            }
            else
            {
                m_CareerTables = new CareerTable[fifaDb.NTables];
                for (int i = 0; i < fifaDb.NTables; i++)
                    m_CareerTables[i] = new CareerTable(fifaDb.Table[i]);
            }
            CTI.InitCTIAsFIFA08(this);
        }

        /// <summary>
        /// Throws InvalidDataException when the file is not a career save or names a table the
        /// database lacks, EndOfStreamException when it is truncated.
        /// </summary>
        private void Load(string fileName)
        {
            using (BinaryReader r = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
            {
                int nTables = (r.ReadInt32() == c_Signature) ? r.ReadInt32() : -1;
                if (nTables < 0)
                    throw new InvalidDataException(fileName + " is not a career save");
                m_CareerTables = new CareerTable[nTables];
                for (int i = 0; i < nTables; i++)
                {
                    string name = r.ReadString();
                    int dbIndex = m_FifaDbFile.GetTableIndex(name);
                    if (dbIndex < 0)
                        throw new InvalidDataException("The database has no table " + name);
                    m_CareerTables[i] = new CareerTable(m_FifaDbFile.Table[dbIndex]);
                    m_CareerTables[i].Load(r);
                }
            }
        }

        public bool Save(string fileName)
        {
            using (BinaryWriter w = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write)))
            {
                w.Write(c_Signature);
                w.Write(m_CareerTables.Length);
                foreach (CareerTable table in m_CareerTables)
                {
                    w.Write(table.TableDescriptor.TableName);
                    table.Save(w);
                }
            }
            return true;
        }

        /// <summary>
        /// -1 when the save has no table of that name.
        /// </summary>
        public int GetTableIndex(string tableName)
        {
            for (int i = 0; i < m_CareerTables.Length; i++)
            {
                if (m_CareerTables[i].TableDescriptor.TableName == tableName)
                    return i;
            }
            return -1;
        }
    }
}
