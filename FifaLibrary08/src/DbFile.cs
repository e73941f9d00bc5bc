/*
 * Loads and saves a binary database file made of a four-integer header, a file-level CryptArea, a
 * table-offset array, one TableDescriptor per table read back to back, and each table's data block
 * at its offset. Load reads these parts in that order and builds a Table around each descriptor.
 * Save first recomputes the table offsets from the current record counts, then writes the header,
 * offsets, descriptors, crypt area and table data. String data is placed after the tables and the
 * descriptor-name area, and a running string offset is threaded through every Table.Save. Load
 * must run before Save, the conversions or Expand, because those all index the arrays Load
 * creates.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace FifaLibrary08
{
    public class DbFile
    {
        /// <summary>
        /// Optional; when null, no progress is reported. Each loop sets Maximum to the table count
        /// and resets Value to 0 when it finishes.
        /// </summary>
        private ToolStripProgressBar m_ProgressBar;
        private string m_FileName;
        /// <summary>
        /// The first two header integers are read on load and written back unchanged on save.
        /// </summary>
        private int m_Fixed0 = 0;
        private int m_Fixed1;
        private int m_NTables;
        /// <summary>
        /// Absolute offset of the file-level crypt area; it is kept as read, so Save writes the
        /// area back at the same place.
        /// </summary>
        private int m_PtrToFileCryptArea;
        /// <summary>
        /// Absolute start offset of each table's data block, indexed like m_Table; Save rebuilds it
        /// from table sizes.
        /// </summary>
        private int[] m_PtrToTable;
        private Table[] m_Table;
        private TableDescriptor[] m_TableDescriptor;
        private CryptArea m_FileCryptArea;
        private int m_BaseString;

        public ToolStripProgressBar ProgressBar
        {
            set { this.m_ProgressBar = value; }
        }

        public string FileName
        {
            get { return this.m_FileName;}
        }

        public int NTables
        {
            get { return this.m_NTables; }
        }

        public Table[] Table
        {
            get { return this.m_Table; }
            set { this.m_Table = value; }
        }

        public TableDescriptor[] TableDescriptor
        {
            get { return this.m_TableDescriptor; }
        }
        /// <summary>
        /// Absolute offset where the descriptor-name area starts; descriptor pointers are stored
        /// relative to it.
        /// </summary>
        private int m_BasePartII;

        /// <summary>
        /// When the file does not exist, only the name is kept and all arrays stay null until Load
        /// is called.
        /// </summary>
        public DbFile(string fileName)
        {
            m_FileName = fileName;
            if (!File.Exists(fileName))
                return;

            Load(fileName);
        }

        public DbFile(string fileName, ToolStripProgressBar toolStripProgressBar)
        {
            m_ProgressBar = toolStripProgressBar;
            m_FileName = fileName;
            if (!File.Exists(fileName))
                return;

            Load(fileName);
        }

        /// <summary>
        /// Returns the AND of every table's Load result, so one failed table makes the whole result
        /// false. Malformed counts raise EndOfStreamException instead.
        /// </summary>
        public Boolean Load(String fileName)
        {
            Boolean OK = true;

            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);

            m_Fixed0 = binaryReader.ReadInt32();
            m_Fixed1 = binaryReader.ReadInt32();
            m_NTables = binaryReader.ReadInt32();
            m_PtrToFileCryptArea = binaryReader.ReadInt32();
            m_FileCryptArea = new CryptArea();
            // CryptArea.Load restores the position, so reading continues right after the 16-byte
            // header.
            m_FileCryptArea.Load(binaryReader,m_PtrToFileCryptArea);

            // Each table offset is 4 bytes, so the count must be non-negative and fit in the
            // remaining stream.
            if (m_NTables < 0 ||
                (long)m_NTables * 4 > binaryReader.BaseStream.Length - binaryReader.BaseStream.Position)
            {
                binaryReader.Close();
                fileStream.Close();
                throw new EndOfStreamException();
            }

            m_PtrToTable = new int[m_NTables];
            for (int i = 0; i < m_NTables; i++)
            {
                m_PtrToTable[i] = binaryReader.ReadInt32();
            }
            
            // temporary position stream
            long ptrStream = binaryReader.BaseStream.Position;
            // Peeks at the first descriptor's table-name pointer without consuming it; that
            // absolute offset becomes the base from which every descriptor pointer is made
            // relative.
            m_BasePartII = binaryReader.ReadInt32();
            binaryReader.BaseStream.Position = ptrStream;

            m_TableDescriptor = new TableDescriptor[m_NTables];
            for (int i = 0; i < m_NTables; i++)
            {
                m_TableDescriptor[i] = new TableDescriptor();
                // BasePartII is static in TableDescriptor, so this sets one value shared by all
                // descriptors. It must be set before Load, which subtracts it from each pointer.
                m_TableDescriptor[i].BasePartII = m_BasePartII;
                m_TableDescriptor[i].Load(binaryReader);
            }

            m_Table = new Table[m_NTables];

            if (m_ProgressBar != null)
                m_ProgressBar.Maximum = m_NTables;
            
            for (int i = 0; i < m_NTables; i++)
            {
                if (m_ProgressBar != null)
                    m_ProgressBar.Value = i;

                // Each table is built around its descriptor because the record size and field
                // layout come from it.
                m_Table[i] = new Table(m_TableDescriptor[i]);
                // record boolean variable in case of failure in reading table number i
                OK &= m_Table[i].Load(binaryReader, m_PtrToTable[i]);
            }
        if (m_ProgressBar != null)
                m_ProgressBar.Value = 0;

            // Fifa08 fix: the m_TableDescriptor.PtrToColumnName pointers are *relative* and therefore
            // must be differently computed each time.
            m_BaseString = ComputeBaseString();

            binaryReader.Close();
            fileStream.Close();


            return OK;
        }

        public bool Save(string fileName)
        {
            // Creates or truncates the target file. Offsets are written by seeking, so the write
            // order below need not follow file order.
            FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);

            if (m_ProgressBar != null)
                m_ProgressBar.Maximum = m_NTables;

            binaryWriter.Write(m_Fixed0);
            binaryWriter.Write(m_Fixed1);
            binaryWriter.Write(m_NTables);
            binaryWriter.Write(m_PtrToFileCryptArea);

            // This call adjusts the values of the PtrToTable array using the record size 
            // of each table, which can change from previous value if records were added or deleted
            SetPtrToTable();
            
            // Writing the table population pointers
            for (int i = 0; i < m_NTables; i++)
            {
                binaryWriter.Write(m_PtrToTable[i]);
            }

            // Computing the PartII base
            m_BasePartII = ComputeBasePartII();
           
            // Adjusting the base in TableDescriptor[0]
            m_TableDescriptor[0].BasePartII = m_BasePartII;

            // Writing out the table descriptors
            for (int i = 0; i < m_NTables; i++)
            {
                // Each descriptor writes its fixed part in sequence here, and writes its names and
                // crypt area at their absolute offsets before restoring the position.
                m_TableDescriptor[i].Save(binaryWriter);
            }
                       
            // Written at the offset read on load, after the descriptors, because the stream
            // position is moved there and then restored.
            m_FileCryptArea.Save(binaryWriter, m_PtrToFileCryptArea);

            // Strings start after the descriptor-name area. Each Table.Save returns the next free
            // string offset, so the strings of all tables are packed one after another in table
            // order.
            int baseString = ComputeBaseString();
            int ptrString = baseString;
            for (int i = 0; i < m_NTables; i++)
            {
                if (m_ProgressBar != null)
                    m_ProgressBar.Value = i;

                ptrString = m_Table[i].Save(binaryWriter, m_PtrToTable[i], ptrString);
            }

            if (m_ProgressBar != null)
                m_ProgressBar.Value = 0;

            binaryWriter.Close();
            fileStream.Close();
            return true;
        }

        /// <summary>
        /// Equals ComputeBasePartII plus SizeTableDescriptorPartII. Example: first table at 100
        /// with sizes 10 and 20 gives 100+10=110, rounded to 112, then +20=132, and finally adds
        /// the name-area size.
        /// </summary>
        private int ComputeBaseString()
        {
            // Computing the base of strings used in the save method.
            // This member returns an offset in bytes, given by the position of the
            // first table plus the sizes of all tables (each rounded up to 4 bytes)
            // plus the size of the table descriptors PartII.
            int baseString = m_PtrToTable[0];
            for (int i = 0; i < m_NTables; i++)
            {
                baseString += m_Table[i].Size;
                baseString = FifaUtil.RoundUp4(baseString);
            }
            baseString += SizeTableDescriptorPartII();
            return baseString;
        }

        /// <summary>
        /// Returns the rounded end of the last table, so the descriptor-name area follows the table
        /// data directly. With the numbers above it returns 132.
        /// </summary>
        private int ComputeBasePartII()
        {
            int basePartII = m_PtrToTable[0];
            for (int i = 0; i < m_NTables; i++)
            {
                basePartII += m_Table[i].Size;
                basePartII = FifaUtil.RoundUp4(basePartII);
            }
            return basePartII;
        }

        /// <summary>
        /// The first table keeps its offset and each later table starts at the previous one's end
        /// rounded up to 4. Example: ptr[0]=100 with sizes 10 and 20 gives offsets 100 and 112 and
        /// returns 132.
        /// </summary>
        private int SetPtrToTable()
        {
            // This function is necessary to set new values of the PtrToTable pointers computing
            // the sizes of the tables. This only makes sense after having modified the table records.
            int tablePtr = m_PtrToTable[0];

            for (int i = 0; i < m_NTables; i++)
            {
                m_PtrToTable[i] = tablePtr;
                tablePtr += m_Table[i].Size;
                tablePtr = FifaUtil.RoundUp4(tablePtr);

            }

            return tablePtr;
        }

        /// <summary>
        /// Assumes at least one table and one column in the last descriptor, and that its last
        /// column name lies highest in the area. Offsets here are relative because Load subtracted
        /// the base.
        /// </summary>
        private Int32 SizeTableDescriptorPartII()
        {
            // The size of the PartII (PtrToColumnName areas) is given by the offset of the
            // last column name of the last TableDescriptor plus the size of that string.
            Int32 n = m_TableDescriptor[m_NTables - 1].NColumns;
            return 
                 m_TableDescriptor[m_NTables-1].PtrToColumnName[n - 1]
                + FifaUtil.StringSize(m_TableDescriptor[m_NTables-1].ColumnName[n - 1]);
        }

        /// <summary>
        /// Returns null when there are no tables. DataTables are added in table order, so dataset
        /// index i corresponds to Table[i].
        /// </summary>
        public DataSet ConvertToDataSet()
        {
            if (m_NTables == 0)
                return null;

            DataSet dataSet = new DataSet();

            for (int i = 0; i < m_NTables; i++ )
            {
                dataSet.Tables.Add(this.Table[i].ConvertToDataTable());
            }

            return dataSet;
        }

        /// <summary>
        /// Matches by position, not by name, so the dataset must hold at least NTables tables in
        /// the same order that ConvertToDataSet produced.
        /// </summary>
        public void ConvertFromDataSet(DataSet dataSet)
        {
            if (m_ProgressBar != null)
                m_ProgressBar.Maximum = m_NTables;
            
            for (int i = 0; i < m_NTables; i++)
            {
                if (m_ProgressBar != null)
                    m_ProgressBar.Value = i;

                this.Table[i].ConvertFromDataTable(dataSet.Tables[i]);
            }
        
        if (m_ProgressBar != null)
                m_ProgressBar.Value = 0;
        }

        /// <summary>
        /// Linear search by exact name. Returns the first matching index, or -1 when no table
        /// matches.
        /// </summary>
        public Int32 GetTableIndex(String tableName)
        {
            for (int i = 0; i < NTables; i++)
            {
                if (this.Table[i].TableDescriptor.TableName == tableName)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Widens chosen integer-field bounds in several tables, with tables picked by TI index and
        /// fields by int-field index (not column index). Min values are always overwritten and do
        /// not affect the result. Returns true only if each checked max already held its target,
        /// and false if any max had to be changed. Changes stay in memory until Save writes the
        /// descriptors.
        /// </summary>
        public bool Expand()
        {
            bool hasNewValues = true;

            Table table = this.Table[(int)TI.teams];
            table.TableDescriptor.MinValues[1] = 1;
            if (table.TableDescriptor.MaxValues[1] != 0x200)
            {
                table.TableDescriptor.MaxValues[1] = 0x200;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[2] = 1;
            if (table.TableDescriptor.MaxValues[2] != 0x200)
            {
                table.TableDescriptor.MaxValues[2] = 0x200;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[11] = 0;
            if (table.TableDescriptor.MaxValues[11] != 0xff)
            {
                table.TableDescriptor.MaxValues[11] = 0xff;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[12] = 0;
            if (table.TableDescriptor.MaxValues[12] != 0xff)
            {
                table.TableDescriptor.MaxValues[12] = 0xff;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[13] = 0;
            if (table.TableDescriptor.MaxValues[13] != 0xff)
            {
                table.TableDescriptor.MaxValues[13] = 0xff;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[3] = 1;
            if (table.TableDescriptor.MaxValues[3] != 0x200)
            {
                table.TableDescriptor.MaxValues[3] = 0x200;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[20] = 0;
            if (table.TableDescriptor.MaxValues[20] != 0x7ff)
            {
                table.TableDescriptor.MaxValues[20] = 0x7ff;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[0] = 0;
            if (table.TableDescriptor.MaxValues[0] != 0x3FFFF)
            {
                table.TableDescriptor.MaxValues[0] = 0x3FFFF;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[7] = 0;
            if (table.TableDescriptor.MaxValues[7] != 0x3FFFF)
            {
                table.TableDescriptor.MaxValues[7] = 0x3FFFF;
                hasNewValues = false;
            }

            // From here on, the same pattern is repeated for each further table: set the min, then
            // compare and set the max, clearing the flag whenever a max changes.
            table = this.Table[(int)TI.international_ids];
            table.TableDescriptor.MinValues[0] = 0;
            if (table.TableDescriptor.MaxValues[0] != 0xff)
            {
                table.TableDescriptor.MaxValues[0] = 0xff;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.teamwrite];
            table.TableDescriptor.MinValues[2] = 0;
            if (table.TableDescriptor.MaxValues[2] != 0x7FF)
            {
                table.TableDescriptor.MaxValues[2] = 0x7FF;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[9] = 1;
            if (table.TableDescriptor.MaxValues[9] != 0x80000)
            {
                table.TableDescriptor.MaxValues[9] = 0x80000;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[12] = 1;
            if (table.TableDescriptor.MaxValues[12] != 0x80000)
            {
                table.TableDescriptor.MaxValues[12] = 0x80000;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[11] = 1;
            if (table.TableDescriptor.MaxValues[11] != 0x80000)
            {
                table.TableDescriptor.MaxValues[11] = 0x80000;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[10] = 1;
            if (table.TableDescriptor.MaxValues[10] != 0x80000)
            {
                table.TableDescriptor.MaxValues[10] = 0x80000;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[13] = 1;
            if (table.TableDescriptor.MaxValues[13] != 0x80000)
            {
                table.TableDescriptor.MaxValues[13] = 0x80000;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.teamkits];
            table.TableDescriptor.MinValues[28] = 1;
            if (table.TableDescriptor.MaxValues[28] != 0x400)
            {
                table.TableDescriptor.MaxValues[28] = 0x400;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[29] = 1;
            if (table.TableDescriptor.MaxValues[29] != 0x400)
            {
                table.TableDescriptor.MaxValues[29] = 0x400;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[0] = 0;
            if (table.TableDescriptor.MaxValues[0] != 0x3FFFF)
            {
                table.TableDescriptor.MaxValues[0] = 0x3FFFF;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.stadiums];
            table.TableDescriptor.MinValues[6] = 0;
            if (table.TableDescriptor.MaxValues[6] != 0xf)
            {
                table.TableDescriptor.MaxValues[6] = 0xf;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[7] = 0;
            if (table.TableDescriptor.MaxValues[7] != 0xf)
            {
                table.TableDescriptor.MaxValues[7] = 0xf;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[8] = 0;
            if (table.TableDescriptor.MaxValues[8] != 0x7)
            {
                table.TableDescriptor.MaxValues[8] = 0x7;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.players];
            table.TableDescriptor.MinValues[14] = 0;
            if (table.TableDescriptor.MaxValues[14] != 0x1ff)
            {
                table.TableDescriptor.MaxValues[14] = 0x1ff;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[6] = 1;
            if (table.TableDescriptor.MaxValues[6] != 0x100)
            {
                table.TableDescriptor.MaxValues[6] = 0x100;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[7] = 1;
            if (table.TableDescriptor.MaxValues[7] != 0x100)
            {
                table.TableDescriptor.MaxValues[7] = 0x100;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[9] = 1;
            if (table.TableDescriptor.MaxValues[9] != 0x40)
            {
                table.TableDescriptor.MaxValues[9] = 0x40;
                hasNewValues = false;
            }

            table.TableDescriptor.MinValues[82] = 1;
            if (table.TableDescriptor.MaxValues[82] != 0x80000)
            {
                table.TableDescriptor.MaxValues[82] = 0x80000;
                hasNewValues = false;
            }
            table.TableDescriptor.MinValues[83] = 0;
            if (table.TableDescriptor.MaxValues[83] != 0xff)
            {
                table.TableDescriptor.MaxValues[83] = 0xff;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.career_sponsors];
            table.TableDescriptor.MinValues[0] = 0;
            if (table.TableDescriptor.MaxValues[0] != 0x63)
            {
                table.TableDescriptor.MaxValues[0] = 0x63;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.referees];
            table.TableDescriptor.MinValues[2] = 1;
            if (table.TableDescriptor.MaxValues[2] != 0xff)
            {
                table.TableDescriptor.MaxValues[2] = 0xff;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.finalstadiums];
            table.TableDescriptor.MinValues[0] = 1;
            if (table.TableDescriptor.MaxValues[0] != 0x200)
            {
                table.TableDescriptor.MaxValues[0] = 0x200;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.career_internationals];
            table.TableDescriptor.MinValues[1] = 0;
            if (table.TableDescriptor.MaxValues[2] != 0xff)
            {
                table.TableDescriptor.MaxValues[2] = 0xff;
                hasNewValues = false;
            }

            table = this.Table[(int)TI.leagues];
            table.TableDescriptor.MinValues[1] = 0;
            if (table.TableDescriptor.MaxValues[1] != 0xff)
            {
                table.TableDescriptor.MaxValues[1] = 0xff;
                hasNewValues = false;
            }

            // A false result means the bounds were just changed and the file must be saved for
            // them to take effect.
            return hasNewValues;
        }
    }
}
