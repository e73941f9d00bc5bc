using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Used to build .x file 3D file from ball .o files
    /// </summary>
    public class Ball3D
    {
        // 3D model
        private Model3D m_Model3D;

        // Access to 3D model
        public Model3D Model3D
        {
            get
            {
                return m_Model3D;
            }
        }

        // Constructor for unique model/texture
        public Ball3D(string modelFileName, string textureFileName,
                string xFileName)
        {
            if (LoadModel(modelFileName))
            {
                m_Model3D.TextureFileName = textureFileName;
                SaveXFile(xFileName);
            }
        }

        /// <summary>
        /// Seek and build ball model from a .o file
        /// </summary>
        /// <param name="modelFileName">.o file name</param>
        /// <returns>true</returns>
        public bool LoadModel(string modelFileName)
        {
            // A missing file gives false, so the constructor writes no .x file.
            if (File.Exists(modelFileName) == false)
            {
                return false;
            }

            bool bReturnValue = true;

            FileStream fs = new FileStream(modelFileName, FileMode.Open,
                    FileAccess.Read);

            BinaryReader br = new BinaryReader(fs);

            // Scans the file one 4-byte word at a time, so the marker is only found on a 4-byte
            // boundary. If it is never found, this still returns true with no model, and SaveXFile
            // then writes nothing.
            for (int i = 0; i < br.BaseStream.Length / 4L; i++)
            {
                if (br.ReadInt32() == 0x52415454)
                {
                    int version_maybe = br.ReadInt32();
                    if (version_maybe != 0)
                    {
                        bReturnValue = false;
                        break;
                    }

                    int junk2 = br.ReadInt32();
                    if (junk2 != 1)
                    {
                        bReturnValue = false;
                        break;
                    }

                    int filesize = br.ReadInt32();

                    long base_ = 64 + 132;

                    // The model starts at the fourth header word plus 196 (64 + 132); a word of
                    // 1000 gives 1196.
                    long start = filesize + base_;

                    m_Model3D = new Model3D(br, (int)start, false);

                    bReturnValue = (m_Model3D != null);
                    break;
                }
            }

            br.Close();
            fs.Close();
            return bReturnValue;
        }

        /// <summary>
        /// Save the 3D model getting from the .o file in a .x file
        /// </summary>
        /// <param name="xFileName">the destination .x file name</param>
        public void SaveXFile(string xFileName)
        {
            if (m_Model3D == null)
            {
                return;
            }

            // The .x text format needs '.' as the decimal separator. This switches the culture of
            // the whole current thread and does not restore it.
            Application.CurrentCulture = new CultureInfo("en-us");
            FileStream ofs = new FileStream(xFileName, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(ofs);
            // Standard DirectX .x header: text format, version 3.3, 32-bit floats.
            sw.WriteLine("xof 0303txt 0032");

            m_Model3D.SaveXFile(sw, 0);

            sw.Close();
            ofs.Close();
        }
    }
}
