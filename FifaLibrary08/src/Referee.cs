using System;
using System.Drawing;

namespace FifaLibrary08
{
    /// <summary>
    /// A referees record. The head files are named by m_refereeheadid: model m230__&lt;id&gt;.o,
    /// face texture t230__&lt;id&gt;.fsh, hair texture t231__&lt;id&gt;.fsh.
    /// </summary>
    public class Referee : IdObject
    {
        public string m_firstname;
        public string m_surname;
        public int m_refereeheadid;
        public bool m_isinternationalreferee;
        public int m_nationality;
        public int m_facetypeid;
        public int m_haircolorid;
        public int m_hairtypeid;
        public int m_facialhairstyleid;
        public int m_lowmedhairtypeid;
        public Country m_Country;

        public Referee(int refereeId)
            : base(refereeId)
        {
            m_firstname = "Referee";
            m_surname = refereeId.ToString();
            if (FifaEnvironment.Countries != null && FifaEnvironment.Countries.Count > 0)
            {
                m_Country = (Country)FifaEnvironment.Countries[0];
                m_nationality = m_Country.Id;
            }
        }

        public Referee(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        /// <summary>
        /// Reads the record; the id is not taken from it.
        /// </summary>
        public void Load(Record r)
        {
            m_firstname = r.GetAndCheckStringField(0);
            m_surname = r.GetAndCheckStringField(1);
            m_refereeheadid = r.GetAndCheckIntField(0);
            m_isinternationalreferee = (r.GetAndCheckIntField(1) != 0);
            m_nationality = r.GetAndCheckIntField(2);
            m_facetypeid = r.GetAndCheckIntField(3);
            m_haircolorid = r.GetAndCheckIntField(4);
            m_hairtypeid = r.GetAndCheckIntField(5);
            m_facialhairstyleid = r.GetAndCheckIntField(6);
            m_lowmedhairtypeid = r.GetAndCheckIntField(7);
        }

        public void SaveReferee(Record r)
        {
            r.KeyField[0] = Id;
            r.StringField[0] = m_firstname;
            r.StringField[1] = m_surname;
            r.IntField[0] = m_refereeheadid;
            r.IntField[1] = (m_isinternationalreferee ? 1 : 0);
            r.IntField[2] = m_nationality;
            r.IntField[3] = m_facetypeid;
            r.IntField[4] = m_haircolorid;
            r.IntField[5] = m_hairtypeid;
            r.IntField[6] = m_facialhairstyleid;
            r.IntField[7] = m_lowmedhairtypeid;
        }

        public override string ToString()
        {
            return m_firstname + " " + m_surname;
        }

        public void LinkCountry(CountryList countryList)
        {
            if (countryList == null)
                return;
            m_Country = countryList.SearchCountry(m_nationality);
        }

        //---HEAD FILES--------------------------------------------------------

        public static string FaceTextureFileName(int headId)
        {
            return "t230__" + headId.ToString() + ".fsh";
        }

        public string FaceTextureFileName()
        {
            return FaceTextureFileName(m_refereeheadid);
        }

        public static string HairTextureFileName(int headId)
        {
            return "t231__" + headId.ToString() + ".fsh";
        }

        public string HairTextureFileName()
        {
            return HairTextureFileName(m_refereeheadid);
        }

        public static string HeadModelFileName(int headId)
        {
            return "m230__" + headId.ToString() + ".o";
        }

        public string HeadModelFileName()
        {
            return HeadModelFileName(m_refereeheadid);
        }

        public Bitmap GetFaceTexture()
        {
            return FifaEnvironment.GetBmpFromZdata(FaceTextureFileName(), 0);
        }

        public bool SetFaceTexture(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, FaceTextureFileName());
        }

        public bool SetFaceTexture(Bitmap bitmap)
        {
            return FifaEnvironment.ImportBmpIntoZdata("t230__#.fsh", m_refereeheadid, bitmap);
        }

        public bool DeleteFaceTexture()
        {
            return FifaEnvironment.DeleteFromZdata(FaceTextureFileName());
        }

        public Bitmap GetHairTexture()
        {
            return FifaEnvironment.GetBmpFromZdata(HairTextureFileName(), 0);
        }

        public bool SetHairTexture(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, HairTextureFileName());
        }

        public bool SetHairTexture(Bitmap bitmap)
        {
            return FifaEnvironment.ImportBmpIntoZdata("t231__#.fsh", m_refereeheadid, bitmap);
        }

        public bool DeleteHairTexture()
        {
            return FifaEnvironment.DeleteFromZdata(HairTextureFileName());
        }

        public bool SetHeadModel(string fileName)
        {
            return FifaEnvironment.ImportFileIntoZdataAs(fileName, HeadModelFileName(), false, true);
        }

        /// <summary>
        /// Writes the head as a .x mesh, with the textures saved beside it as RefereeFace.png and
        /// RefereeHair.png. False when the head model is missing or unreadable.
        /// </summary>
        public bool CreateHead3D(string xFileName)
        {
            string modelFileName = HeadModelFileName();
            if (FifaEnvironment.GetFileFromZdata(modelFileName) == null)
                return false;
            if (!FifaEnvironment.ExportFileFromZdata(modelFileName, FifaEnvironment.TempFolder))
                return false;

            string folder = xFileName.Substring(0, xFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            Bitmap face = GetFaceTexture();
            if (face != null)
                face.Save(folder + "RefereeFace.png", System.Drawing.Imaging.ImageFormat.Png);
            Bitmap hair = GetHairTexture();
            if (hair != null)
                hair.Save(folder + "RefereeHair.png", System.Drawing.Imaging.ImageFormat.Png);

            string modelPath = FifaEnvironment.TempFolder + "\\" + modelFileName;
            Head3D head = new Head3D(modelPath, "RefereeFace.png", "RefereeHair.png", xFileName);
            System.IO.File.Delete(modelPath);
            return head.m_Face3D != null;
        }
    }
}
