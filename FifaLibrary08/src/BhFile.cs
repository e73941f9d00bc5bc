using System.IO;
using System.Text;

namespace FifaLibrary08
{
    /// <summary>
    /// The index written beside a zdata archive (same name, extension .bh). Layout (the project's
    /// own): "BHF1", int32 number of files, then per file its name hash (int32) and a
    /// BhFileReference to its stored bytes in the archive.
    /// </summary>
    public class BhFile
    {
        private string m_FileName;
        private int[] m_Hash;
        private BhFileReference[] m_References;

        public BhFile(FifaBigFile bigFile, bool isUpdate)
        {
            m_FileName = Path.ChangeExtension(bigFile.PhysicalName, ".bh");
            m_Hash = new int[bigFile.NFiles];
            m_References = new BhFileReference[bigFile.NFiles];
            for (int i = 0; i < bigFile.NFiles; i++)
            {
                FifaFile f = bigFile.Files[i];
                m_Hash[i] = FifaUtil.ComputeHash(f.Name);
                m_References[i] = new BhFileReference(f.StartPosition, f.CompressedSize);
            }
        }

        public bool Save()
        {
            using (BinaryWriter w = new BinaryWriter(new FileStream(m_FileName, FileMode.Create, FileAccess.Write)))
            {
                w.Write(Encoding.ASCII.GetBytes("BHF1"));
                w.Write(m_Hash.Length);
                for (int i = 0; i < m_Hash.Length; i++)
                {
                    w.Write(m_Hash[i]);
                    m_References[i].Save(w);
                }
            }
            return true;
        }
    }
}
