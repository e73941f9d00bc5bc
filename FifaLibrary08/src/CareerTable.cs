using System;
using System.IO;

namespace FifaLibrary08
{
    /// <summary>
    /// A table of the career save. It uses the descriptor of the database table of the same name,
    /// which its records also search for strings they share with the database. In the save a table
    /// is: int NRecords, int string area size, the records, then the string area, which starts at
    /// StringBasePointer (an absolute offset in the save).
    /// </summary>
    public class CareerTable : Table
    {
        /// <summary>
        /// Top byte of a string pointer that points into the save's own string area.
        /// </summary>
        private const int c_LocalString = 0x01000000;

        private Table m_DbTable;
        private int m_StringBasePointer;

        public int StringBasePointer
        {
            get { return m_StringBasePointer; }
            set { m_StringBasePointer = value; }
        }

        /// <summary>
        /// The same array as Records; null when the table has no rows.
        /// </summary>
        public CareerRecord[] CareerRecords
        {
            get { return (CareerRecord[])m_Records; }
        }

        public CareerTable(Table dbTable)
            : base(dbTable.TableDescriptor)
        {
            m_DbTable = dbTable;
        }

        public void Load(BinaryReader r)
        {
            NRecords = r.ReadInt32();
            int stringAreaSize = r.ReadInt32();
            long recordsSize = (long)NRecords * TableDescriptor.RecordSize;
            if (NRecords < 0 || stringAreaSize < 0 ||
                recordsSize + stringAreaSize > r.BaseStream.Length - r.BaseStream.Position)
                throw new EndOfStreamException();
            m_StringBasePointer = (int)(r.BaseStream.Position + recordsSize);

            CareerRecord[] records = null;
            if (NRecords > 0)
            {
                records = new CareerRecord[NRecords];
                for (int i = 0; i < NRecords; i++)
                {
                    records[i] = new CareerRecord(m_DbTable, this);
                    records[i].Load(r);
                }
            }
            m_Records = records;
            r.BaseStream.Position = m_StringBasePointer + stringAreaSize;
        }

        /// <summary>
        /// Records are sorted by keys first, as Table.Save does. A record that was not loaded with
        /// strings of its own (a new row, or one sharing the database strings) gets its strings
        /// written into the save, so they survive whatever the database becomes.
        /// </summary>
        public void Save(BinaryWriter w)
        {
            SortByKeys();
            w.Write(NRecords);
            long sizePosition = w.BaseStream.Position;
            w.Write(0);
            m_StringBasePointer = (int)w.BaseStream.Position + NRecords * TableDescriptor.RecordSize;
            int stringOffset = m_StringBasePointer;
            for (int i = 0; i < NRecords; i++)
            {
                CareerRecord record = CareerRecords[i];
                if (record.LocalStringId == 0)
                {
                    for (int j = 0; j < TableDescriptor.NStringFields; j++)
                    {
                        record.PtrToStringField[j] = (stringOffset - m_StringBasePointer) | c_LocalString;
                        stringOffset = FifaUtil.WriteString(w, stringOffset, record.GetAndCheckStringField(j));
                    }
                }
                stringOffset = record.Save(w, stringOffset);
            }
            w.BaseStream.Position = sizePosition;
            w.Write(stringOffset - m_StringBasePointer);
            w.BaseStream.Position = stringOffset;
        }

        public override Record[] ResizeRecords(int nRecords)
        {
            CareerRecord[] records = CareerRecords;
            Array.Resize(ref records, nRecords);
            for (int i = NRecords; i < nRecords; i++)
                records[i] = new CareerRecord(m_DbTable, this);
            m_Records = nRecords > 0 ? records : null;
            NRecords = nRecords;
            return m_Records;
        }
    }
}
