/*
 * Reads and writes a block stored at a given file offset: eight raw bytes, a 32-bit count, then
 * that many 32-bit integers. Load and Save both seek to the offset and then put the stream
 * position back, so callers can use them in the middle of a sequential read or write.
 */
using System;
using System.IO;

namespace FifaLibrary08
{
    public class CryptArea
    {
        private int m_Counter = 0;
        private int[] m_Values;
        private byte[] m_CryptBytes = new byte[8];

        public Boolean Load( BinaryReader r, int offset)
        {
            long oStream = r.BaseStream.Position;
            r.BaseStream.Position = offset;

            m_CryptBytes = r.ReadBytes(8);
            m_Counter = r.ReadInt32();
            // Rejects a negative count, or a count whose 4-byte values would run past the end of
            // the stream; for example, a count of 10 needs at least 40 bytes left.
            if (m_Counter < 0 || (long)m_Counter * 4 > r.BaseStream.Length - r.BaseStream.Position)
                throw new EndOfStreamException();
            m_Values = new int[m_Counter];
            for (int i = 0; i < m_Counter; i++)
            {
                m_Values[i] = r.ReadInt32();
            }

            // Restore stream
            r.BaseStream.Position = oStream;

            return true;
        }

        public bool  Save( BinaryWriter w, int offset)
        {
            long ptrStream = w.BaseStream.Position;
            w.BaseStream.Position = offset;

            w.Write(m_CryptBytes);
            w.Write(m_Counter);
            // Writes exactly m_Counter values, so after Load the layout matches what was read.
            for (int i = 0; i < m_Counter; i++)
            {
                w.Write(m_Values[i]);
            }

            // Restore stream
             w.BaseStream.Position = ptrStream;
             return true;
        }
    }

    
}
