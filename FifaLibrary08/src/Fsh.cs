using System.Drawing;
using System.IO;
using System.Text;

namespace FifaLibrary08
{
    /// <summary>
    /// FSH texture container. The layout is the project's own (little-endian; offsets count from
    /// the first byte of the fsh):
    ///   char[4] "SHPI", int32 file size, int32 image count N,
    ///   int32 name length L, L ASCII bytes: the archive name stamped by Hash (L = 0 if never stamped),
    ///   N directory entries (ImageDir: 4-char tag, int32 offset of the image),
    ///   N images as FshImage describes them.
    /// Data that does not start with "SHPI" reads as an fsh with no images.
    /// </summary>
    public class Fsh
    {
        private const int c_Signature = 0x49504853;     // "SHPI"

        private string m_Name = "";
        private ImageDir[] m_ImageDirs = new ImageDir[0];
        private FshImage[] m_FshImages = new FshImage[0];

        public FshImage[] FshImages
        {
            get { return m_FshImages; }
        }

        // The number of bytes Save writes
        public int FileSize
        {
            get
            {
                int size = 16 + Encoding.ASCII.GetByteCount(m_Name) + 8 * m_FshImages.Length;
                foreach (FshImage image in m_FshImages)
                    size += image.Size;
                return size;
            }
        }

        public Fsh(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                Load(new BinaryReader(fs));
        }

        // Reads the fsh that starts at the reader's current position
        public Fsh(BinaryReader r)
        {
            Load(r);
        }

        private void Load(BinaryReader r)
        {
            long start = r.BaseStream.Position;
            if (r.BaseStream.Length - start < 16 || r.ReadInt32() != c_Signature)
                return;
            r.ReadInt32();
            int nImages = r.ReadInt32();
            m_Name = Encoding.ASCII.GetString(r.ReadBytes(r.ReadInt32()));
            m_ImageDirs = new ImageDir[nImages];
            for (int i = 0; i < nImages; i++)
                m_ImageDirs[i] = new ImageDir(r);
            m_FshImages = new FshImage[nImages];
            for (int i = 0; i < nImages; i++)
            {
                r.BaseStream.Position = start + m_ImageDirs[i].Offset;
                m_FshImages[i] = new FshImage(r);
            }
        }

        // Returns null when the fsh has no image with this index
        public Bitmap GetBitmap(int index)
        {
            if (index < 0 || index >= m_FshImages.Length)
                return null;
            return m_FshImages[index].Bitmap;
        }

        public Bitmap[] GetBitmaps()
        {
            Bitmap[] bitmaps = new Bitmap[m_FshImages.Length];
            for (int i = 0; i < bitmaps.Length; i++)
                bitmaps[i] = m_FshImages[i].Bitmap;
            return bitmaps;
        }

        // A null bitmap or an index without image leaves the fsh unchanged
        public void ReplaceBitmap(Bitmap bitmap, int index)
        {
            if (bitmap != null && index >= 0 && index < m_FshImages.Length)
                m_FshImages[index].ReplaceBitmap(bitmap);
        }

        // Bitmap i replaces image i; the number of images stays the one of the fsh
        public void ReplaceBitmaps(Bitmap[] bitmaps)
        {
            for (int i = 0; i < bitmaps.Length; i++)
                ReplaceBitmap(bitmaps[i], i);
        }

        // Stamps the name under which the fsh is archived
        public void Hash(string archivedName)
        {
            m_Name = archivedName;
        }

        public void Save(string fileName)
        {
            using (BinaryWriter w = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write)))
                Save(w);
        }

        public void Save(BinaryWriter w)
        {
            byte[] name = Encoding.ASCII.GetBytes(m_Name);
            w.Write(c_Signature);
            w.Write(FileSize);
            w.Write(m_FshImages.Length);
            w.Write(name.Length);
            w.Write(name);
            int offset = 16 + name.Length + 8 * m_FshImages.Length;
            for (int i = 0; i < m_FshImages.Length; i++)
            {
                m_ImageDirs[i].Offset = offset;
                m_ImageDirs[i].Save(w);
                offset += m_FshImages[i].Size;
            }
            foreach (FshImage image in m_FshImages)
                image.Save(w);
        }
    }
}
