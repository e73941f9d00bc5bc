/*
 * Parses and writes one table's descriptor: pointers to the table name and a crypt area, the
 * record size, per-type field counts, a min/max pair for each int field, and one name pointer per
 * column. Names and the crypt area are read at absolute offsets. The pointers are then stored
 * relative to a base shared by all instances, so Save can move the name area by adding a new base
 * back. Both methods restore the stream position after visiting those offsets, so descriptors are
 * read and written back to back.
 */
using System.IO;

namespace FifaLibrary08
{
    public class TableDescriptor
    {
        private int m_PtrToTableName;
        private int m_PtrToCryptArea;
        private CryptArea m_CryptArea;
        private int m_RecordSize;
        private int m_NKeyFields;
        private int m_NFloatFields;
        private int m_NStringFields;
        private int m_NIntFields;
        private int[] m_MinValues ;
        private int[] m_MaxValues;
        private int[] m_PtrToColumnName;
        private string m_TableName;
        private string[] m_ColumnName;
        private int m_NColumns;
        /// <summary>
        /// Static, so every descriptor in every loaded file shares one base. Setting it through any
        /// instance changes it for all.
        /// </summary>
        private static int m_BasePartII;

        public int PtrToTableName
        {
            get { return this.m_PtrToTableName; }
            set { this.m_PtrToTableName = value; }
        }

        public int PtrToCryptArea
        {
            get { return this.m_PtrToCryptArea; }
            set { this.m_PtrToCryptArea = value; }
        }

        public int RecordSize
        {
            get { return this.m_RecordSize; }
        }

        public int NKeyFields
        {
            get { return this.m_NKeyFields; }
        }

        public int NFloatFields
        {
            get { return this.m_NFloatFields; }
        }

        public int NStringFields
        {
            get { return this.m_NStringFields; }
        }

        public int NIntFields
        {
            get { return this.m_NIntFields; }
        }

        public int[] MinValues
        {
            get { return this.m_MinValues; }
        }
        public int[] MaxValues
        {
            get { return this.m_MaxValues; }
        }

        public int[] PtrToColumnName
        {
            set { this.m_PtrToColumnName = value; }
            get { return this.m_PtrToColumnName; }
        }

        public string TableName
        {
            get { return this.m_TableName; }
        }

        public string[] ColumnName
        {
            get { return this.m_ColumnName; }
        }

        public int NColumns
        {
            get { return this.m_NColumns; }
        }

        public int BasePartII
        {
            set { m_BasePartII = value; }
            get { return m_BasePartII; }
        } 
               
        /// <summary>
        /// BasePartII must already be set, because the subtractions below use it.
        /// </summary>
        public bool Load(BinaryReader r)
        {
            m_PtrToTableName = r.ReadInt32();
            m_PtrToCryptArea = r.ReadInt32();

            m_CryptArea = new CryptArea();
            // The crypt area is loaded at its absolute offset before the pointer is made relative.
            m_CryptArea.Load(r, m_PtrToCryptArea);
            m_PtrToCryptArea -= m_BasePartII;

            m_RecordSize = r.ReadInt32();
            m_NKeyFields = r.ReadInt32();
            m_NFloatFields = r.ReadInt32();
            m_NStringFields = r.ReadInt32();
            m_NIntFields = r.ReadInt32();

            if (m_NKeyFields < 0 || m_NFloatFields < 0 || m_NStringFields < 0 || m_NIntFields < 0)
                throw new EndOfStreamException();
            long nColumns = (long)m_NKeyFields + m_NFloatFields + m_NStringFields + m_NIntFields;
            // Needs 8 bytes per int field for each min/max pair and 4 bytes per column pointer.
            // For example, 3 int fields and 5 columns need 44 bytes.
            if ((long)m_NIntFields * 8 + nColumns * 4 > r.BaseStream.Length - r.BaseStream.Position)
                throw new EndOfStreamException();

            if (m_NIntFields > 0)
            {
                m_MinValues = new int[m_NIntFields];
                m_MaxValues = new int[m_NIntFields];
                for (int i = 0; i < m_NIntFields; i++)
                {
                    m_MinValues[i] = r.ReadInt32();
                    m_MaxValues[i] = r.ReadInt32();
                }
            }
            // Column names are indexed in the same order as DataTable columns: keys, floats,
            // strings, ints.
            m_NColumns = m_NKeyFields + m_NFloatFields + m_NStringFields + m_NIntFields;
            m_PtrToColumnName = new int[m_NColumns];
            m_ColumnName = new string[m_NColumns];

            for (int i = 0; i < m_NColumns; i++)
            {
                m_PtrToColumnName[i] = r.ReadInt32();
            }

            // save position stream
            long ptrStream = r.BaseStream.Position;

            // ReadString is given an absolute offset; the saved position is restored after all
            // names are read.
            m_TableName = FifaUtil.ReadString(r, m_PtrToTableName);
            m_PtrToTableName -= m_BasePartII;

            for (int i = 0; i < m_NColumns; i++)
            {
                m_ColumnName[i] = FifaUtil.ReadString(r, m_PtrToColumnName[i]);
                m_PtrToColumnName[i] -= m_BasePartII;
            }

            // restore position stream
            r.BaseStream.Position = ptrStream;

            return true;
        }


        /// <summary>
        /// Adds the current base back to each relative pointer. Example: relative 40 with base 1000
        /// writes 1040.
        /// </summary>
        public bool Save(BinaryWriter w)
        {
            // write absolute offsets
            w.Write(m_PtrToTableName + m_BasePartII);
            w.Write(m_PtrToCryptArea + m_BasePartII );

            w.Write(m_RecordSize);
            w.Write(m_NKeyFields);
            w.Write(m_NFloatFields);
            w.Write(m_NStringFields);
            w.Write(m_NIntFields);
            if (m_NIntFields > 0)
            {
                for (int i = 0; i < m_NIntFields; i++)
                {
                    w.Write( m_MinValues[i] );
                    w.Write( m_MaxValues[i] );
                }
            }
            // Recomputed from the field counts so the loop matches the arrays sized at load.
            m_NColumns = m_NKeyFields + m_NFloatFields + m_NStringFields + m_NIntFields;
            
            for (int i = 0; i < m_NColumns; i++)
            {
                w.Write( m_PtrToColumnName[i] +  m_BasePartII );
            }

            // save position stream
            long ptrStream = w.BaseStream.Position;

            // Writes the table name, crypt area and column names at their absolute offsets, then
            // returns to continue the descriptor sequence.
            FifaUtil.WriteString(w, m_PtrToTableName + m_BasePartII, m_TableName);
            m_CryptArea.Save(w, m_PtrToCryptArea + m_BasePartII);

            for (int i = 0; i < m_NColumns; i++)
            {
                FifaUtil.WriteString( w, m_PtrToColumnName[i] + m_BasePartII , m_ColumnName[i] );
            }

            // restore position stream
             w.BaseStream.Position = ptrStream;
             return true;
        }
    }

    
}
