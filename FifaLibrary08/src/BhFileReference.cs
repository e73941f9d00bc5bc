/*
 * Holds a start position and a size, and moves them to and from a binary stream as two 32-bit
 * integers, each passed through FifaUtil.SwapEndian when read and when written.
 */
using System.IO;
using System.Windows.Forms;

namespace FifaLibrary08
{
    public class BhFileReference
    {
        private int m_StartPosition;
        private int m_Size;

        public int StartPosition
        {
            get { return m_StartPosition; }
            set { m_StartPosition = value; }
        }

        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public BhFileReference(int startPosition, int size)
        {
            m_StartPosition = startPosition;
            m_Size = size;
        }

        public BhFileReference()
        {
        }

        /// <summary>
        /// Reads the start position before the size, the same order Save writes them, and always
        /// returns true.
        /// </summary>
        public bool Load(BinaryReader r)
        {
            m_StartPosition = FifaUtil.SwapEndian(r.ReadInt32());
            m_Size = FifaUtil.SwapEndian(r.ReadInt32());

            return true;
        }

        public bool Save(BinaryWriter w)
        {
            w.Write(FifaUtil.SwapEndian(m_StartPosition));
            w.Write(FifaUtil.SwapEndian(m_Size));

            return true;
        }
    }
}
