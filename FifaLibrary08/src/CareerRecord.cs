/*
 * Reads and writes one fixed-size career-file record: key, float, string and int fields, in that
 * order. Strings either live in the career table's own string area, marked by a nonzero high byte
 * in their pointer, or are taken from a matching record in the database table found by key. Load
 * sets a recoverable state when such a pointer has no usable match. Recover and UpdateStrings copy
 * the matching record's strings back in.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FifaLibrary08 {
	public class CareerRecord : Record 
	{
      
        private Table m_DbTable;
        private CareerTable m_CareerTable;
    	private Record m_AliasRecord;
        /// <summary>
        /// High byte of the last string pointer read, kept in place (not shifted). Zero means the
        /// strings come from the matching database record.
        /// </summary>
        private int m_LocalStringId;

        public Table DbTable
        {
            get { return m_DbTable;}
            set { m_DbTable=value;}
        }
        public CareerTable CareerTable
        {
            get                  { return m_CareerTable; }
            set                 {m_CareerTable=value; }
		}
                  
        public int LocalStringId
        {
            get{return m_LocalStringId;}
        }

        public FifaLibrary08.RecoverableState RecoverableState
        {
            get { return m_RecoverableState; }
        }

        private FifaLibrary08.RecoverableState m_RecoverableState = new FifaLibrary08.RecoverableState(FifaLibrary08.RecoverableState.Values.Correct);
                  
        public CareerRecord(Table dbTable, CareerTable careerTable)
            : base(dbTable.TableDescriptor)
        {
            m_DbTable = dbTable;
            m_CareerTable = careerTable;
        }

        /// <summary>
        /// Key fields must be read first, because LoadStringFields searches the database table by
        /// them. Returns false when a string field has a zero high byte and no matching record
        /// exists.
        /// </summary>
        public bool Load(BinaryReader r)
        {
            long pos = r.BaseStream.Position;
            pos += TableDescriptor.RecordSize;
            LoadKeyFields(r);
			LoadFloatFields(r);
            LoadStringFields(r);
			bool b=LoadIntFields(r);
			// Seeks to start plus RecordSize, so the next record is read from its fixed slot
			// whatever the field readers consumed.
			r.BaseStream.Position=pos;
            return b;
        }
        
        public int Save(BinaryWriter w,int stringOffset)
        {
            long pos = w.BaseStream.Position;
            pos += m_DbTable.TableDescriptor.RecordSize;
            SaveKeyFields(w);
			SaveFloatFields(w);
            if (m_DbTable.TableDescriptor.NStringFields > 0 )
            {
                // With no local tag, the pointers read at load are written back unchanged.
                if (m_LocalStringId == 0)
                {
                    for (int i = 0; i < m_DbTable.TableDescriptor.NStringFields; i++)
                        w.Write(PtrToStringField[i]);
                }
                else
                {
                    // Strings are written from the last field to the first. Each pointer is the
                    // offset relative to StringBasePointer, with the tag added back. Example:
                    // offset 1200, base 1000, tag 0x01000000 gives 0x010000C8.
                    for (int i = m_DbTable.TableDescriptor.NStringFields - 1; i >= 0; i--)
                    {
                        PtrToStringField[i] = stringOffset - m_CareerTable.StringBasePointer + m_LocalStringId;
                        stringOffset = FifaUtil.WriteString(w, stringOffset, StringField[i]);
                    }
                    for (int i = 0; i < m_DbTable.TableDescriptor.NStringFields; i++)
                        w.Write(PtrToStringField[i]);
                }
            }
            SaveIntFields(w);
            w.BaseStream.Position = pos;
            // The advanced string offset is returned so the caller can place the next record's
            // strings.
            return stringOffset; 
        }

        private bool LoadStringFields(BinaryReader r)
        {
            bool b = true;
            if (TableDescriptor.NStringFields > 0)
            {
                // Matching record by key; null if none exists.
                m_AliasRecord = m_DbTable.SearchByKeys(this);
                for (int i = 0; i < TableDescriptor.NStringFields; i++)
                {
                    PtrToStringField[i] = r.ReadInt32();
                    m_LocalStringId = (int)(PtrToStringField[i] & 0xFF000000);
                    if (m_LocalStringId != 0)
                    {
                        // The low 24 bits are an offset from the table's string base.
                        int ptr = (PtrToStringField[i] & 0x00FFFFFF) + m_CareerTable.StringBasePointer;
                        StringField[i] = FifaUtil.ReadString(r, ptr);
                     }
                    else if (m_AliasRecord == null)
                    {
                        b = false;
                        m_RecoverableState.value = RecoverableState.Values.NotRecoverable;
                        StringField[i]=String.Empty;
                    }
                    else if (PtrToStringField[i] != m_AliasRecord.PtrToStringField[i])
                    {
                        m_RecoverableState.value = RecoverableState.Values.Recoverable;
                        StringField[i] = String.Empty;
                    }
                    else
                    {
                        m_RecoverableState.value = RecoverableState.Values.Correct;
                        StringField[i] = m_AliasRecord.StringField[i];
                    }
                }
            }
             return b;
        }

        /// <summary>
        /// Acts only when the state allows recovery. It copies both the pointers and the texts from
        /// the matching record and marks the record correct.
        /// </summary>
        public void Recover()
        {
            if (m_RecoverableState.CanRecover())
            {
                for (int i = 0; i < TableDescriptor.NStringFields; i++)
                {
                    PtrToStringField[i] = m_AliasRecord.PtrToStringField[i];
                    StringField[i] = m_AliasRecord.StringField[i];
                }
                m_RecoverableState.value = RecoverableState.Values.Correct;
            }
        }

        /// <summary>
        /// Copies unconditionally and leaves the state untouched. It needs a matching record set by
        /// LoadStringFields.
        /// </summary>
        public void UpdateStrings()
        {
            for (int i = 0; i < TableDescriptor.NStringFields; i++)
            {
                PtrToStringField[i] = m_AliasRecord.PtrToStringField[i];
                StringField[i] = m_AliasRecord.StringField[i];
            }
        }
	}
}
