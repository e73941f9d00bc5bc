/*
 * Reads, edits and writes an archive of named files, held in memory as an array of FifaFile
 * entries that carry each file's stored bytes. Load parses the header into entries, the import,
 * replace and delete methods change that array, and Serialize lays the entries out again. Save
 * writes the result to disk or, for a nested archive, back into its parent. Changes stay in memory
 * until Save runs.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace FifaLibrary08
{
    /// <summary>
    /// An archive of files. Layout (the project's own, little-endian): "BIGF", int32 number of
    /// files, then per file int32 start position (from the archive start), int32 stored size, int32
    /// uncompressed size, byte compressed flag (1 = raw deflate) and the name (ASCII, NUL-ended);
    /// the files' bytes follow. A file of one 0x00 byte is an empty archive. An archive inside an
    /// archive is a FifaFile of its parent: its Save writes it into the parent and saves the parent.
    /// </summary>
    public class FifaBigFile : FifaFile
    {
        private const string c_Magic = "BIGF";
        private FifaFile[] m_Files = new FifaFile[0];

        public FifaFile[] Files
        {
            get { return m_Files; }
            set { m_Files = value; }
        }

        public int NFiles
        {
            get { return m_Files.Length; }
        }

        public FifaBigFile(string fileName)
        {
            m_PhysicalName = fileName;
            m_Name = Path.GetFileName(fileName);
            // A missing file leaves the archive empty; the first Save creates it on disk.
            if (File.Exists(fileName))
                Load(File.ReadAllBytes(fileName));
        }

        /// <summary>
        /// Wraps an entry of another archive, keeping its parent, name, position and stored bytes
        /// so Save can put it back, and parses its entries from the entry's data.
        /// </summary>
        public FifaBigFile(FifaFile archivedFile)
        {
            m_Archive = archivedFile.Archive;
            m_Name = archivedFile.Name;
            m_PhysicalName = archivedFile.PhysicalName;
            m_StartPosition = archivedFile.StartPosition;
            SetStoredData(archivedFile.GetStoredData(), archivedFile.IsCompressed, archivedFile.UncompressedSize);
            m_IsToCompress = archivedFile.IsToCompress;
            Load(GetData());
        }

        private void Load(byte[] content)
        {
            // Anything shorter than the magic and the count is an empty archive, which covers the
            // one-byte file.
            if (content.Length < 8)
            {
                m_Files = new FifaFile[0];
                return;
            }
            BinaryReader r = new BinaryReader(new MemoryStream(content));
            if (Encoding.ASCII.GetString(r.ReadBytes(4)) != c_Magic)
                throw new InvalidDataException(m_Name + " is not an archive");
            m_Files = new FifaFile[r.ReadInt32()];
            for (int i = 0; i < m_Files.Length; i++)
            {
                int start = r.ReadInt32();
                int storedSize = r.ReadInt32();
                int uncompressedSize = r.ReadInt32();
                bool isCompressed = r.ReadByte() == 1;
                StringBuilder name = new StringBuilder();
                // Names are read byte by byte up to their NUL, so the next entry's header starts
                // right after it.
                for (int c = r.ReadByte(); c != 0; c = r.ReadByte())
                    name.Append((char)c);
                byte[] data = new byte[storedSize];
                // Each entry gets its own copy of its stored bytes, cut out of the whole content
                // by its start and size.
                Array.Copy(content, start, data, 0, storedSize);
                m_Files[i] = new FifaFile(this, name.ToString(), data, isCompressed, uncompressedSize);
                m_Files[i].StartPosition = start;
            }
        }

        /// <summary>
        /// Two passes: the first fixes every entry's stored size and adds up the header size, the
        /// second writes headers whose offsets follow from those sizes, then the data in the same
        /// order.
        /// </summary>
        private byte[] Serialize()
        {
            int position = 8;
            foreach (FifaFile f in m_Files)
            {
                f.ApplyCompression();
                // Each header entry is 13 bytes for three int32 fields and the flag, plus the name
                // and its NUL. With entries "a" and "bc" the data starts at 8 + 15 + 16 = 39, so
                // "a" starts at 39 and "bc" at 39 plus the stored size of "a".
                position += 13 + f.Name.Length + 1;
            }
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(Encoding.ASCII.GetBytes(c_Magic));
            w.Write(m_Files.Length);
            foreach (FifaFile f in m_Files)
            {
                f.StartPosition = position;
                position += f.CompressedSize;
                w.Write(f.StartPosition);
                w.Write(f.CompressedSize);
                w.Write(f.UncompressedSize);
                w.Write((byte)(f.IsCompressed ? 1 : 0));
                w.Write(Encoding.ASCII.GetBytes(f.Name));
                w.Write((byte)0);
            }
            foreach (FifaFile f in m_Files)
                w.Write(f.GetStoredData());
            w.Flush();
            return stream.ToArray();
        }

        /// <summary>
        /// Returns false only when a nested archive's name can no longer be found in its parent.
        /// </summary>
        public bool Save()
        {
            byte[] content = Serialize();
            if (m_Archive == null)
            {
                File.WriteAllBytes(m_PhysicalName, content);
                return true;
            }
            // The serialized archive becomes its parent's entry content, and saving the parent
            // repeats this up the chain until an archive with no parent writes the file, so one
            // call rewrites every enclosing level.
            SetData(content, m_IsToCompress);
            ApplyCompression();
            // The parent's slot may still hold another object for this entry, such as the one this
            // archive was built from; it is found by name and replaced so the parent serializes
            // this content.
            int index = Array.IndexOf(m_Archive.Files, this);
            if (index < 0)
            {
                index = m_Archive.GetArchivedFileIndex(m_Name);
                if (index < 0)
                    return false;
                m_Archive.Files[index] = this;
            }
            return m_Archive.Save();
        }

        public FifaFile GetArchivedFile(int index)
        {
            return index >= 0 && index < m_Files.Length ? m_Files[index] : null;
        }

        public FifaFile GetArchivedFile(string name)
        {
            // Matches by wildcard and returns the first entry in array order, whereas
            // GetArchivedFileIndex needs the whole name, ignoring case.
            foreach (FifaFile f in m_Files)
                if (FifaUtil.CompareWildcardString(name, f.Name))
                    return f;
            return null;
        }

        public int GetArchivedFileIndex(string name)
        {
            for (int i = 0; i < m_Files.Length; i++)
                if (String.Compare(m_Files[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0)
                    return i;
            return -1;
        }

        public FifaFile[] GetArchivedFiles(string wildcard)
        {
            ArrayList found = new ArrayList();
            foreach (FifaFile f in m_Files)
                if (FifaUtil.CompareWildcardString(wildcard, f.Name))
                    found.Add(f);
            return (FifaFile[])found.ToArray(typeof(FifaFile));
        }

        public string[] GetArchivedFileNames(string wildcard)
        {
            FifaFile[] files = GetArchivedFiles(wildcard);
            string[] names = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
                names[i] = files[i].Name;
            return names;
        }

        public int ImportNewFile(string fileName, bool isToCompress)
        {
            return ImportNewFileAs(fileName, Path.GetFileName(fileName), isToCompress);
        }

        public int ImportNewFileAs(string fileName, string archivedName, bool isToCompress)
        {
            // The content is passed in as not compressed; the choice to compress is recorded
            // separately with SetToCompress.
            FifaFile f = new FifaFile(this, archivedName, File.ReadAllBytes(fileName), false, -1);
            f.SetToCompress(isToCompress);
            Array.Resize(ref m_Files, m_Files.Length + 1);
            m_Files[m_Files.Length - 1] = f;
            return m_Files.Length - 1;
        }

        /// <summary>
        /// The entry keeps its name and compression state and takes the file's content.
        /// </summary>
        public void ImportReplacingFile(string fileName, int index)
        {
            FifaFile old = m_Files[index];
            m_Files[index] = new FifaFile(this, old.Name, File.ReadAllBytes(fileName), false, -1);
            m_Files[index].SetToCompress(old.IsToCompress);
        }

        public void ImportFileAs(string fileName, string archivedName, bool isToCompress)
        {
            int index = GetArchivedFileIndex(archivedName);
            if (index < 0)
                index = ImportNewFileAs(fileName, archivedName, isToCompress);
            else
                ImportReplacingFile(fileName, index);
            // Applies isToCompress to a replaced entry too, overriding the state
            // ImportReplacingFile kept.
            m_Files[index].SetToCompress(isToCompress);
        }

        /// <summary>
        /// Stamps an archived .fsh with its name; other files are left as they are.
        /// </summary>
        public void HashReplacingFile(int index)
        {
            FifaFile f = m_Files[index];
            if (!f.Name.EndsWith(".fsh", StringComparison.OrdinalIgnoreCase))
                return;
            // The image is parsed, stamped with the entry's name and written back over the entry's
            // content at its new size, keeping the entry's compression choice.
            BinaryReader r = f.GetReader();
            Fsh fsh = new Fsh(r);
            f.ReleaseReader(r);
            fsh.Hash(f.Name);
            BinaryWriter w = f.GetWriter(fsh.FileSize, f.IsToCompress);
            fsh.Save(w);
            f.ReleaseWriter(w);
        }

        public bool Delete(int index)
        {
            if (index < 0 || index >= m_Files.Length)
                return false;
            // Entries after index move down by one, so indexes a caller holds for them become one
            // less.
            FifaFile[] files = new FifaFile[m_Files.Length - 1];
            Array.Copy(m_Files, 0, files, 0, index);
            Array.Copy(m_Files, index + 1, files, index, files.Length - index);
            m_Files = files;
            return true;
        }

        public bool Delete(string name)
        {
            int index = GetArchivedFileIndex(name);
            // A path is retried by its file-name part, so "dir\kit.fsh" also deletes an entry
            // named "kit.fsh".
            if (index < 0)
                index = GetArchivedFileIndex(Path.GetFileName(name));
            return Delete(index);
        }

        public bool ExportFile(string name, string exportDir)
        {
            int index = GetArchivedFileIndex(name);
            if (index < 0)
                return false;
            return m_Files[index].Export(exportDir + "\\" + m_Files[index].Name);
        }

        public void Sort()
        {
            // Case-insensitive order by name; Serialize writes headers and data in this new order.
            Array.Sort(m_Files, delegate (FifaFile a, FifaFile b) { return String.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
        }
    }
}
