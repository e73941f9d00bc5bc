using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Used to build .x file 3D file from head .o files
    /// </summary>
    public class Head3D
    {
        // 3D faceModel
        public Model3D m_Face3D;

        // 3D hairModel
        public Model3D m_Hair3D;

        // Constructor for unique model/texture
        public Head3D(string modelFileName, string faceTextureFileName,
                string hairTextureFileName, string xFileName)
        {
            // The face texture is set only when loading succeeds. The hair texture is skipped for
            // heads without hair.
            if (LoadSpecificModel(modelFileName) && m_Face3D != null)
            {
                m_Face3D.TextureFileName = faceTextureFileName;
                if (m_Hair3D != null)  // some heads don't have hair
                {
                    m_Hair3D.TextureFileName = hairTextureFileName;
                }
                SaveXFile(xFileName);
            }
        }

        // Constructor for generic model/texture : the xFile takes the face...
        public Head3D(string faceModelFileName, string hairModelFileName,
                string faceTextureFileName, string hairTextureFileName, string xFileName)
        {
            // Face and hair come from separate files. A missing file leaves that part null, and
            // SaveXFile still writes whatever was loaded.
            if (LoadGenericFaceModel(faceModelFileName))
            {
                if (m_Face3D != null)
                {
                    m_Face3D.TextureFileName = faceTextureFileName;
                }
            }

            if (LoadGenericHairModel(hairModelFileName))
            {
                if (m_Hair3D != null)
                {
                    m_Hair3D.TextureFileName = hairTextureFileName;
                }
            }
            
            SaveXFile(xFileName);
        }

        /// <summary>
        /// Seek and build face model from a .o file
        /// </summary>
        /// <param name="modelFileName">.o file name</param>
        /// <returns>true</returns>
        public bool LoadSpecificModel(string modelFileName)
        {
            if (File.Exists(modelFileName) == false)
            {
                return false;
            }

            bool bReturnValue = true;

            FileStream fs = new FileStream(modelFileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

            for (int i = 0; i < br.BaseStream.Length / 4L; i++)
            {
                if (br.ReadInt32() == 0x52415454)
                {
                    // The version maybe...
                    if (br.ReadInt32() != 0)
                    {
                        bReturnValue = false;
                        break;
                    }

                    // Another test...
                    int junk2 = br.ReadInt32();
                    if (junk2 != 1)
                    {
                        bReturnValue = false;
                        break;
                    }

                    // Offset to facial model
                    int filesize = br.ReadInt32();

                    // Offset to hair model
                    int offset = filesize + 64 + 196;
                    int hasHair = br.ReadInt32();
                    int hair_offset = 0;
                    // Only a flag of exactly 1 means a hair offset follows. Any other value leaves
                    // hair_offset at 0 and loads no hair.
                    if (hasHair == 1)
                    {
                        // The hair model starts at the read word plus 220 (64 + 156); a word of
                        // 2000 gives 2220.
                        hair_offset = br.ReadInt32() + 64 + 156;
                    }

                    //Head model base_
                    br.BaseStream.Position = (long)offset;
                    // Peeks the first word at the face offset; a zero moves the start back 40
                    // bytes. Model3D receives the offset explicitly, so this read leaving the
                    // stream moved does not matter.
                    if (br.ReadInt32() == 0)
                    {
                        offset -= 40;
                    }

                    m_Face3D = new Model3D(br, offset, true);
                    // Face and hair get the same (0, 100, 0) shift, so they stay aligned with each
                    // other in the .x file.
                    m_Face3D.OffsetVertex(0, 100, 0);

                    if (hair_offset != 0)
                    {
                        m_Hair3D = new Model3D(br, hair_offset, true);
                        m_Hair3D.OffsetVertex(0, 100, 0);
                    }

                    break;
                }
            }
            br.Close();
            fs.Close();
            return bReturnValue;
        }

        /// <summary>
        /// Seek and build face model from a .o file
        /// </summary>
        /// <param name="modelFileName">.o file name</param>
        /// <returns>true</returns>
        public bool LoadGenericFaceModel(string modelFileName)
        {
            if (File.Exists(modelFileName) == false)
            {
                return false;
            }

            bool bReturnValue = true;

            FileStream fs = new FileStream(modelFileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

        for (int i = 0; i < br.BaseStream.Length / 4L; i++)
        {
            if (br.ReadInt32() == 0x52415454)
            {
                // The version maybe...
                if (br.ReadInt32() != 0)
                {
                    bReturnValue = false;
                    break;
                }

                // Another test...
                int junk2 = br.ReadInt32();
                if (junk2 != 1)
                {
                    bReturnValue = false;
                    break;
                }

                // Offset to facial model
                int filesize = br.ReadInt32();

                int offset = filesize + 64 + 196;


                // The file name comparison is exact and case-sensitive. Only this one file gets
                // the 40-byte shift that the specific loader decides from the data.
                if (Path.GetFileName(modelFileName) == "m228__-8.o")
                {
                    offset -= 40;
                }

                m_Face3D = new Model3D(br, offset, true);
                m_Face3D.OffsetVertex(0, 100, 0);

                break;
            }
        }
            br.Close();
            fs.Close();
            return bReturnValue;
        }

        /// <summary>
        /// Seek and build hair model from a .o file
        /// </summary>
        /// <param name="modelFileName">.o file name</param>
        /// <returns>true</returns>
        public bool LoadGenericHairModel(string modelFileName)
        {
            if (File.Exists(modelFileName) == false)
            {
                return false;
            }

            bool bReturnValue = true;

            FileStream fs = new FileStream(modelFileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

            for (int i = 0; i < br.BaseStream.Length / 4L; i++)
            {
                if (br.ReadInt32() == 0x52415454)
                {
                    // The version maybe...
                    if (br.ReadInt32() != 0)
                    {
                        bReturnValue = false;
                        break;
                    }

                    // Another test...
                    int junk2 = br.ReadInt32();
                    if (junk2 != 1)
                    {
                        bReturnValue = false;
                        break;
                    }

                    // Offset to hair model
                    // Generic hair files give the hair offset directly in the fourth word, with no
                    // flag word before it.
                    int hair_offset = br.ReadInt32() + 64 + 156;

                    m_Hair3D = new Model3D(br, hair_offset, true);

                    m_Hair3D.OffsetVertex(0, 100, 0);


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
            // Same thread-wide culture switch as in Ball3D, needed for '.' decimals.
            Application.CurrentCulture = new CultureInfo("en-us");
            // .x file creation
            FileStream ofs = new FileStream(xFileName, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(ofs);
            sw.WriteLine("xof 0303txt 0032");

            // The face is written with index 0 and the hair with 1. Either may be missing, and the
            // file then holds only what was loaded, at least the header.
            if (m_Face3D != null)
            {
                m_Face3D.SaveXFile(sw, 0);
            }

            if (m_Hair3D != null)
            {
                m_Hair3D.SaveXFile(sw, 1);
            }

            sw.Close();
            ofs.Close();
        }
    }
}
