/*
 * Holds one file's bytes in memory exactly as stored, plain or raw deflate, and turns them into
 * content on demand. Every constructor and content change funnels through SetStoredData, which
 * keeps the two sizes and the compression flag consistent with the stored array. Callers either
 * replace content through SetData or a GetWriter/ReleaseWriter pair, which always leave it
 * uncompressed. The actual deflating is deferred to ApplyCompression, which compares IsToCompress
 * with IsCompressed.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace FifaLibrary08
{
    /// <summary>
    /// A file stored in a FifaBigFile archive, or a loose file. The content is held in memory as it
    /// is stored: a compressed entry holds raw deflate data (System.IO.Compression.DeflateStream).
    /// IsToCompress is the state the entry takes when its archive is saved.
    /// </summary>
    public class FifaFile
    {
        protected string m_Name;
        protected string m_PhysicalName;
        protected FifaBigFile m_Archive;
        protected int m_StartPosition;
        /// <summary>
        /// Always the length of the stored array, even when it is not compressed; BhFile records it
        /// with StartPosition as the stored extent.
        /// </summary>
        protected int m_CompressedSize;
        protected int m_UncompressedSize;
        protected bool m_IsCompressed;
        protected bool m_IsToCompress;
        protected byte[] m_Data;

        public string Name
        {
            get { return m_Name; }
        }

        public string PhysicalName
        {
            get { return m_PhysicalName; }
        }

        public FifaBigFile Archive
        {
            get { return m_Archive; }
            set { m_Archive = value; }
        }

        public int StartPosition
        {
            get { return m_StartPosition; }
            set { m_StartPosition = value; }
        }

        public int CompressedSize
        {
            get { return m_CompressedSize; }
        }

        public int UncompressedSize
        {
            get { return m_UncompressedSize; }
        }

        public bool IsCompressed
        {
            get { return m_IsCompressed; }
        }

        public bool IsToCompress
        {
            get { return m_IsToCompress; }
        }

        protected FifaFile()
        {
        }

        /// <summary>
        /// A loose file on disk, whose content is stored compressed when isCompressed is true.
        /// </summary>
        public FifaFile(string fileName, bool isCompressed)
        {
            m_PhysicalName = fileName;
            m_Name = Path.GetFileName(fileName);
            // A compressed loose file passes -1, so SetStoredData inflates the bytes once to learn
            // the content size.
            SetStoredData(File.ReadAllBytes(fileName), isCompressed, isCompressed ? -1 : 0);
            m_IsToCompress = isCompressed;
        }

        /// <summary>
        /// An entry of an archive, with its stored bytes.
        /// </summary>
        public FifaFile(FifaBigFile archive, string name, byte[] storedData, bool isCompressed, int uncompressedSize)
        {
            m_Archive = archive;
            m_Name = name;
            m_PhysicalName = archive.PhysicalName;
            SetStoredData(storedData, isCompressed, uncompressedSize);
            m_IsToCompress = isCompressed;
        }

        protected void SetStoredData(byte[] data, bool isCompressed, int uncompressedSize)
        {
            m_Data = data;
            m_IsCompressed = isCompressed;
            m_CompressedSize = data.Length;
            // m_Data and m_IsCompressed must be set before this, since GetData reads both.
            // Example: an archive entry of 1200 stored bytes with uncompressedSize 5000 gives 1200
            // and 5000, while a plain 300-byte file gives 300 for both.
            m_UncompressedSize = isCompressed ? (uncompressedSize >= 0 ? uncompressedSize : GetData().Length) : data.Length;
        }

        public void Rename(string name)
        {
            m_Name = name;
        }

        public void SetToCompress(bool isToCompress)
        {
            m_IsToCompress = isToCompress;
        }

        /// <summary>
        /// The bytes as stored in the archive.
        /// </summary>
        public virtual byte[] GetStoredData()
        {
            // Virtual so a subclass can supply the stored bytes another way; GetData and
            // ApplyCompression go through it.
            return m_Data;
        }

        /// <summary>
        /// The uncompressed content.
        /// </summary>
        public byte[] GetData()
        {
            byte[] stored = GetStoredData();
            // With the base GetStoredData this returns m_Data itself, so changing the array
            // changes the file's content.
            if (!m_IsCompressed)
                return stored;
            using (MemoryStream output = new MemoryStream())
            using (DeflateStream inflater = new DeflateStream(new MemoryStream(stored), CompressionMode.Decompress))
            {
                inflater.CopyTo(output);
                return output.ToArray();
            }
        }

        public void SetData(byte[] data, bool isToCompress)
        {
            // New content is always held uncompressed, and only the flag records the wanted state;
            // ApplyCompression does the deflating later.
            SetStoredData(data, false, data.Length);
            m_IsToCompress = isToCompress;
        }

        /// <summary>
        /// Brings the stored bytes to the IsToCompress state.
        /// </summary>
        public void ApplyCompression()
        {
            if (m_IsToCompress == m_IsCompressed)
                return;
            byte[] data = GetData();
            if (!m_IsToCompress)
            {
                // Decompression just stores the inflated content.
                SetStoredData(data, false, data.Length);
                return;
            }
            using (MemoryStream output = new MemoryStream())
            {
                // leaveOpen keeps output usable after the deflater is disposed, and disposing it
                // writes the final block, so ToArray must come after this using.
                using (DeflateStream deflater = new DeflateStream(output, CompressionMode.Compress, true))
                    deflater.Write(data, 0, data.Length);
                SetStoredData(output.ToArray(), true, data.Length);
            }
        }

        public void Decompress()
        {
            byte[] data = GetData();
            // IsToCompress is left as it was, so a later ApplyCompression deflates again if it is
            // true.
            SetStoredData(data, false, data.Length);
        }

        public BinaryReader GetReader()
        {
            return new BinaryReader(new MemoryStream(GetData()));
        }

        public void ReleaseReader(BinaryReader r)
        {
            r.Close();
        }

        public BinaryWriter GetWriter(int size, bool compressed)
        {
            // The flag is set as soon as the writer is handed out, and size is only the stream's
            // starting capacity, not a limit.
            m_IsToCompress = compressed;
            return new BinaryWriter(new MemoryStream(size));
        }

        /// <summary>
        /// The written content replaces the file's; the archive's Save stores it.
        /// </summary>
        public void ReleaseWriter(BinaryWriter w)
        {
            w.Flush();
            // Flush comes first so buffered bytes reach the stream; ToArray copies only the bytes
            // written, not the unused capacity.
            SetData(((MemoryStream)w.BaseStream).ToArray(), m_IsToCompress);
            w.Close();
        }

        public bool Export(string fileName)
        {
            // A bare file name gives an empty folder and a root path gives null; in both cases no
            // folder is created.
            string folder = Path.GetDirectoryName(fileName);
            if (folder != null && folder.Length > 0)
                Directory.CreateDirectory(folder);
            File.WriteAllBytes(fileName, GetData());
            return true;
        }
    }
}
