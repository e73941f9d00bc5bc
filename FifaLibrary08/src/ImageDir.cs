/*
 * Holds one directory entry of a binary image container: a four-character name followed by a
 * 32-bit offset. Save writes them in the same order the constructor reads them.
 */
using System;
using System.IO;

namespace FifaLibrary08
{
    public class ImageDir
    {
        private string m_Name;
        private Int32 m_Offset;

        public string Name
        {
            get { return m_Name; }
        }

        public Int32 Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public ImageDir(BinaryReader r)
        {
            m_Name = new string(r.ReadChars(4));
            m_Offset = r.ReadInt32();
        }

        public void Save(BinaryWriter w)
        {
            char[] c = m_Name.ToCharArray();
            // Each character is cast to a single byte, so the name needs at least four characters,
            // and any past four are not written.
            w.Write((byte)c[0]);
            w.Write((byte)c[1]);
            w.Write((byte)c[2]);
            w.Write((byte)c[3]);
            w.Write(m_Offset);
        }


    }
}
