/*
 * Holds the records of one table and converts them to and from ADO.NET DataTables. Load reads a
 * record count and a descriptor offset, then reads records whose layout comes from the
 * TableDescriptor. Save writes the same header and then the records sorted by key, passing a
 * running string offset from record to record. Key lookups use binary search with the same
 * comparer as the sort, so they are only reliable after records are sorted, for example by Save.
 */
using System;
using System.Data;
using System.IO;

namespace FifaLibrary08
{
    public class Table
    {
        private int m_NRecords;
        /// <summary>
        /// Read from the table header and written back unchanged.
        /// </summary>
        private int m_TableDescriptorOffset;
        protected Record[] m_Records;
        private TableDescriptor m_TableDescriptor;
        /// <summary>
        /// Defines key order; shared by the sort and both binary searches so they agree.
        /// </summary>
        private RecordComparer m_RecordComparer = new RecordComparer();

        public int NRecords
        {
            get { return this.m_NRecords; }
            set { this.m_NRecords = value; }
        }

        public int TableDescriptorOffset
        {
            get { return this.m_TableDescriptorOffset; }
        }

        public Record[] Records
        {
            get { return this.m_Records; }
            set { this.m_Records = value; }
        }

        public int Size
        {
            // An 8-byte header (count and descriptor offset) plus the records. Example: 3 records
            // of 12 bytes give 44.
            get {  return m_NRecords * m_TableDescriptor.RecordSize + 8 ;}
        }
        public TableDescriptor TableDescriptor
        {
            get { return this.m_TableDescriptor; }
            set { this.m_TableDescriptor = value; }
        }

        public Table(TableDescriptor tableDescriptor)
        {
            m_TableDescriptor = tableDescriptor;
        }

		public Table ()
		{
		}

        /// <summary>
        /// Leaves the stream at the end of the last record. With zero records, m_Records is not
        /// assigned and stays as it was.
        /// </summary>
        public Boolean Load(BinaryReader r, int offset)
        {
            Boolean OK = true;

            r.BaseStream.Position = offset;

            m_NRecords = r.ReadInt32();

            m_TableDescriptorOffset = r.ReadInt32();

            if (m_NRecords < 0 ||
                (long)m_NRecords * Math.Max(1, m_TableDescriptor.RecordSize) > r.BaseStream.Length - r.BaseStream.Position)
                throw new EndOfStreamException();
    
            if (m_NRecords > 0)
            {
                m_Records = new Record[m_NRecords];
                for (int i = 0; i < m_NRecords; i++)
                {
                    m_Records[i] = new Record(m_TableDescriptor);
                    OK &= m_Records[i].Load(r);
                }
            }

            return OK;
        }

        /// <summary>
        /// Returns the next free string offset after this table's strings, for the following table
        /// to use.
        /// </summary>
        public Int32 Save(BinaryWriter w, int dataOffset, int stringOffset)
        {
            w.BaseStream.Position = dataOffset;

            w.Write(m_NRecords);
            w.Write(m_TableDescriptorOffset);

            // Sorts the in-memory array too, so record indices can change after a save.
            SortByKeys();

            if (m_NRecords > 0)
            {
                for (int i = 0; i < m_NRecords; i++) 
                {
                    stringOffset = m_Records[i].Save(w, stringOffset);
                }
            }

            return stringOffset;
        }

        /// <summary>
        /// No sort is done when there are no key fields or fewer than two records.
        /// </summary>
        public void SortByKeys()
        {
            if (m_TableDescriptor.NKeyFields == 0)
                return;
            if (m_NRecords < 2)
                return;

            Array.Sort(m_Records, m_RecordComparer);
        }

        public Record SearchByKeys(Record r)
        {
            if (m_Records == null || r == null)
                return null;

            // BinarySearch returns a negative value when no match is found, which is mapped to
            // null.
            Int32 index = Array.BinarySearch(m_Records, r, m_RecordComparer);
            if (index >= 0)
                return m_Records[index];

            return null;
        }

        /// <summary>
        /// Builds a probe record with only the first key set and returns the first string field of
        /// the match. Requires key-sorted records.
        /// </summary>
        public String SearchStringByKey (Int32 key)
        {
            Record r = new Record(m_TableDescriptor);
            r.KeyField[0] = key;
            Int32 index = Array.BinarySearch(m_Records, r, m_RecordComparer);
            if (index >= 0)
                return m_Records[index].StringField[0];

            return null;
        }

        public void ExchangeRecords(int i, int j)
        {
            Record tmpRecord = m_Records[i];
            m_Records[i] = m_Records[j];
            m_Records[j] = tmpRecord;
        }

        /// <summary>
        /// Keeps existing records up to the new length, drops any beyond it, and fills added slots
        /// with empty records built from the descriptor.
        /// </summary>
        public virtual Record[] ResizeRecords(Int32 nRecords)
        {
            Array.Resize<Record>(ref m_Records, nRecords);
            if (nRecords > m_NRecords)
            {
                for (int i = m_NRecords; i < nRecords; i++)
                {
                    m_Records[i] = new Record(m_TableDescriptor);
                }
            }
            m_NRecords = nRecords;

            return m_Records;
        }

        public DataTable ConvertToDataTable()
        {
            DataTable dataTable = CreateEmptyDataTable();

            for (int i = 0; i < m_NRecords; i++)
            {
                dataTable.Rows.Add(Records[i].ConvertToDataRow());
            }

            return dataTable;
        }

        /// <summary>
        /// Sorts the caller's array in place. Scanning resumes from the last matched key, so
        /// results are complete only when records are in ascending first-key order. Example: keys
        /// {9,2,5} become {2,5,9}; for records with keys 2, 3 and 5, key 2 matches, 3 stops at 5,
        /// and 5 matches.
        /// </summary>
        public DataTable ConvertToDataTable(int[] keys)
        {
            DataTable dataTable = CreateEmptyDataTable();
            
            Array.Sort(keys);

            int ikey = 0;

            for (int i = 0; i < m_NRecords; i++)
            {
                for (int j = ikey; j < keys.Length; j++)
                {
                    if (keys[j] == Records[i].KeyField[0])
                    {
                        dataTable.Rows.Add(Records[i].ConvertToDataRow());
                        ikey = j;
                        break;
                    }
                    else if (keys[j] > Records[i].KeyField[0])
                        break;
                }
            }

            return dataTable;
        }

        /// <summary>
        /// This method returns all records having the requested rtsg associated to the
        /// supplied keys. The rtsg is taken from bits 20-31 of the first key field.
        /// </summary>
        /// <remarks>This is a specific method created for the team-player table
        /// </remarks>
        public DataTable ConvertToDataTableUsingRtsg(int[] keys)
        {
            DataTable dataTable = CreateEmptyDataTable();
            
            Array.Sort(keys);

            for (int i = 0; i < m_NRecords; i++)
            {
                for (int j = 0; j < keys.Length; j++)
                {
                    // Shifts right by 20 and keeps 12 bits, for bits 20-31. Example: 0x12345678
                    // gives 0x123.
                    Int32 tournamentId  = (this.Records[i].KeyField[0]>>(8 * 2 + 4)) & 0xfff;
                    if (keys[j] == tournamentId)
                    {
                        dataTable.Rows.Add(this.Records[i].ConvertToDataRow());
                        break;
                    }
               }
            }

            return dataTable;
        }

        /// <summary>
        /// Compares each record against every key; break keeps a record from being added twice.
        /// Sorting changes only the caller's array.
        /// </summary>
        public DataTable ConvertToDataTableUsingIntField(int[] keys, int intFieldIndex)
        {
            DataTable dataTable = CreateEmptyDataTable();

            Array.Sort(keys);

            for (int i = 0; i < m_NRecords; i++)
            {
                for (int j = 0; j < keys.Length; j++)
                {
                    if (keys[j] == this.Records[i].IntField[intFieldIndex])
                    {
                        dataTable.Rows.Add(this.Records[i].ConvertToDataRow());
                        break;
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Adds columns in this order: keys, floats, strings, ints, taking names from ColumnName in
        /// sequence. The types are int, float and string, obtained from sample values.
        /// </summary>
        public DataTable CreateEmptyDataTable()
        {
            // GENERATE COLUMNS =================================================================
            DataTable dataTable = new DataTable(m_TableDescriptor.TableName);

            // Generate columns for the keys
            int nKeys = m_TableDescriptor.NKeyFields;
            int nStrings = m_TableDescriptor.NStringFields;
            int nFloats = m_TableDescriptor.NFloatFields;
            int nInts = m_TableDescriptor.NIntFields;
            
            int iColumn = 0;
            int x =0;
            Type type = x.GetType();
            for (int i = 0; i < nKeys; i++)
            {
                // Columns for keys are type int
                dataTable.Columns.Add(this.TableDescriptor.ColumnName[iColumn++], type);
            }

            float f = 1.0F;
            type = f.GetType();
            for (int i = 0; i < nFloats; i++)
            {
                dataTable.Columns.Add(this.TableDescriptor.ColumnName[iColumn++], type);
            }

            string s = "string";
            type = s.GetType();
            for (int i = 0; i < nStrings; i++)
            {
                dataTable.Columns.Add(this.TableDescriptor.ColumnName[iColumn++], type);
            }

            type = x.GetType();
            for (int i = 0; i < nInts ; i++)
            {
                dataTable.Columns.Add(this.TableDescriptor.ColumnName[iColumn++], type);
            }

            return dataTable;
        }

        /// <summary>
        /// Rows are copied by position into records. An existing array is resized, which keeps the
        /// surviving records and overwrites their contents.
        /// </summary>
        public void ConvertFromDataTable(DataTable dataTable)
        {
            // Allocating space for the records only if needed, otherwise resizing
            if (this.Records != null)
            {
                this.ResizeRecords(dataTable.Rows.Count);
            }
            else
            {
                m_NRecords = dataTable.Rows.Count;
                this.Records = new Record[m_NRecords];
                for (int i = 0; i < m_NRecords; i++)
                {
                    Records[i] = new Record(m_TableDescriptor);
                }
            }

            for (int i = 0; i < m_NRecords; i++)
            {
                Records[i].ConvertFromDataRow(dataTable.Rows[i]);
            }
        }
    }
}
