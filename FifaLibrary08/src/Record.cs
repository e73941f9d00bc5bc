using System;
using System.Data;
using System.IO;

namespace FifaLibrary08
{
    /// <summary>
    /// One record of a table. Fields are stored in the order keys, floats, string pointers, ints,
    /// each 4 bytes wide; the record occupies exactly TableDescriptor.RecordSize bytes. String
    /// pointers are absolute offsets of NUL-terminated strings written after the tables.
    /// </summary>
    public class Record
    {
        private TableDescriptor m_TableDescriptor;
        public int[] KeyField;
        public float[] FloatField;
        public string[] StringField;
        public int[] PtrToStringField;
        public int[] IntField;

        public TableDescriptor TableDescriptor
        {
            get { return m_TableDescriptor; }
        }

        public Record(TableDescriptor tableDescriptor)
        {
            m_TableDescriptor = tableDescriptor;
            KeyField = new int[tableDescriptor.NKeyFields];
            FloatField = new float[tableDescriptor.NFloatFields];
            StringField = new string[tableDescriptor.NStringFields];
            PtrToStringField = new int[tableDescriptor.NStringFields];
            IntField = new int[tableDescriptor.NIntFields];
            for (int i = 0; i < StringField.Length; i++)
                StringField[i] = String.Empty;
        }

        public bool Load(BinaryReader r)
        {
            long end = r.BaseStream.Position + m_TableDescriptor.RecordSize;
            LoadKeyFields(r);
            LoadFloatFields(r);
            for (int i = 0; i < StringField.Length; i++)
            {
                PtrToStringField[i] = r.ReadInt32();
                StringField[i] = FifaUtil.ReadString(r, PtrToStringField[i]);
            }
            bool ok = LoadIntFields(r);
            r.BaseStream.Position = end;
            return ok;
        }

        public int Save(BinaryWriter w, int stringOffset)
        {
            long end = w.BaseStream.Position + m_TableDescriptor.RecordSize;
            SaveKeyFields(w);
            SaveFloatFields(w);
            for (int i = 0; i < StringField.Length; i++)
            {
                PtrToStringField[i] = stringOffset;
                stringOffset = FifaUtil.WriteString(w, stringOffset, StringField[i] == null ? String.Empty : StringField[i]);
                w.Write(PtrToStringField[i]);
            }
            SaveIntFields(w);
            w.BaseStream.Position = end;
            return stringOffset;
        }

        protected void LoadKeyFields(BinaryReader r)
        {
            for (int i = 0; i < KeyField.Length; i++)
                KeyField[i] = r.ReadInt32();
        }

        protected void LoadFloatFields(BinaryReader r)
        {
            for (int i = 0; i < FloatField.Length; i++)
                FloatField[i] = r.ReadSingle();
        }

        protected bool LoadIntFields(BinaryReader r)
        {
            bool ok = true;
            for (int i = 0; i < IntField.Length; i++)
            {
                IntField[i] = r.ReadInt32();
                if (IntField[i] < m_TableDescriptor.MinValues[i] || IntField[i] > m_TableDescriptor.MaxValues[i])
                    ok = false;
            }
            return ok;
        }

        protected void SaveKeyFields(BinaryWriter w)
        {
            for (int i = 0; i < KeyField.Length; i++)
                w.Write(KeyField[i]);
        }

        protected void SaveFloatFields(BinaryWriter w)
        {
            for (int i = 0; i < FloatField.Length; i++)
                w.Write(FloatField[i]);
        }

        protected void SaveIntFields(BinaryWriter w)
        {
            for (int i = 0; i < IntField.Length; i++)
                w.Write(IntField[i]);
        }

        /// <summary>
        /// Returns the int field clamped to the descriptor's range.
        /// </summary>
        public int GetAndCheckIntField(int i)
        {
            int value = IntField[i];
            if (value < m_TableDescriptor.MinValues[i])
                value = m_TableDescriptor.MinValues[i];
            if (value > m_TableDescriptor.MaxValues[i])
                value = m_TableDescriptor.MaxValues[i];
            return value;
        }

        public string GetAndCheckStringField(int i)
        {
            return StringField[i] == null ? String.Empty : StringField[i];
        }

        /// <summary>
        /// Values in the column order of Table.CreateEmptyDataTable: keys, floats, strings, ints.
        /// </summary>
        public object[] ConvertToDataRow()
        {
            object[] values = new object[m_TableDescriptor.NColumns];
            int c = 0;
            foreach (int k in KeyField) values[c++] = k;
            foreach (float f in FloatField) values[c++] = f;
            foreach (string s in StringField) values[c++] = s;
            foreach (int n in IntField) values[c++] = n;
            return values;
        }

        /// <summary>
        /// Fields are matched to the row's columns by name; a column the row lacks is left as it is.
        /// </summary>
        public void ConvertFromDataRow(DataRow row)
        {
            string[] names = m_TableDescriptor.ColumnName;
            int c = 0;
            for (int i = 0; i < KeyField.Length; i++, c++)
                if (row.Table.Columns.Contains(names[c])) KeyField[i] = Convert.ToInt32(row[names[c]]);
            for (int i = 0; i < FloatField.Length; i++, c++)
                if (row.Table.Columns.Contains(names[c])) FloatField[i] = Convert.ToSingle(row[names[c]]);
            for (int i = 0; i < StringField.Length; i++, c++)
                if (row.Table.Columns.Contains(names[c])) StringField[i] = Convert.ToString(row[names[c]]);
            for (int i = 0; i < IntField.Length; i++, c++)
                if (row.Table.Columns.Contains(names[c])) IntField[i] = Convert.ToInt32(row[names[c]]);
        }
    }
}
