/*
 * Holds one teamkits row as a Kit and maps its id to the kit's texture and mini-kit file names.
 * The id packs the team and the kit type. KitList builds each Kit from a record's two key fields
 * and calls LoadFromTeamkit. SaveTeamkit writes the members back over a copy of the loaded int
 * columns. The texture and mini-kit methods only build file names from the id and hand them to
 * FifaEnvironment, which does the reading and writing.
 */
using System;
using System.Drawing;

namespace FifaLibrary08
{
    /// <summary>
    /// A teamkits record. The id packs the team and the kit type (see KitId); kit types are 0 home,
    /// 1 away, 2 goalkeeper, 3 third, 5 referee, 6 training. The texture t75__0_0_&lt;id&gt;.fsh
    /// holds the kit (image 0) and the armband (image 1); the mini kit is the gui archive
    /// data/gui/assets/kits/j&lt;id as 5 digits&gt;.big.
    /// </summary>
    public class Kit : IdObject
    {
        /// <summary>
        /// Same text that KitTextureFileName builds, with # where the kit id goes; the import
        /// methods receive it together with Id.
        /// </summary>
        private const string c_TextureTemplate = "t75__0_0_#.fsh";
        /// <summary>
        /// With c_MiniKitFolder, this is the name given to the gui import methods;
        /// MiniKitBaseFileName builds the matching path but pads the id to five digits.
        /// </summary>
        private const string c_MiniKitTemplate = "j#";
        private const string c_MiniKitFolder = "data/gui/assets/kits/";

        public int m_teamid;
        public int m_kittype;
        public int m_collargeometry;
        public int m_nameplacement;
        public int m_namecolor;
        public bool m_numberplacementback;
        public bool m_numberplacementfront;
        public int m_jerseycolor1;
        public int m_jerseycolor2;
        public int m_jerseycolor3;
        public int m_shortnumberplacement;
        public int m_shortnumbercolor;
        /// <summary>
        /// JerseyFontList reads this value as a jersey font id. FindMissedFiles matches it against
        /// ids that have no t81__ file, and the font list takes its id range from this column's
        /// limits.
        /// </summary>
        public int m_jerseynumbercolorid;
        public int m_shortsnumbercolorid;
        public int m_shortsnumberhotspotid;

        // All int columns of the loaded record, so the columns without a member are saved unchanged.
        private int[] m_IntFields;

        public Kit(int kitId)
            : base(kitId)
        {
            // The reverse of KitId: id 2411 gives team 241 and kit type 1. This holds only for kit
            // types 0 to 9, because KitId gives the type a single decimal digit.
            m_teamid = kitId / 10;
            m_kittype = kitId % 10;
            // Colour and font ids are 1-based.
            m_nameplacement = 1;
            m_namecolor = 1;
            m_numberplacementback = true;
            m_jerseycolor1 = 1;
            m_jerseycolor2 = 1;
            m_jerseycolor3 = 1;
            m_shortnumbercolor = 1;
            m_jerseynumbercolorid = 1;
            m_shortsnumbercolorid = 1;
            m_shortsnumberhotspotid = 1;
        }

        public Kit(int teamId, int kitType)
            : this(KitId(teamId, kitType))
        {
        }

        /// <summary>
        /// Team 241 with kit type 2 gives 2412. Lists are ordered by this id, so all kits of a team
        /// sit together, sorted by kit type.
        /// </summary>
        public static int KitId(int teamId, int kitType)
        {
            return teamId * 10 + kitType;
        }

        /// <summary>
        /// Reads the kit columns; the team and kit type stay those given to the constructor.
        /// </summary>
        public void LoadFromTeamkit(Record r)
        {
            // The copy lets SaveTeamkit write back the columns this class has no member for;
            // cloning keeps later changes to the record's array out of the kit.
            m_IntFields = (int[])r.IntField.Clone();
            // Column indexes are fixed positions in the teamkits record. SaveTeamkit writes the
            // same indexes, so a change here needs the same change there.
            m_collargeometry = r.GetAndCheckIntField(2);
            m_nameplacement = r.GetAndCheckIntField(3);
            m_namecolor = r.GetAndCheckIntField(4);
            // A flag reads as true for any nonzero value and is written back as exactly 1 or 0.
            m_numberplacementback = (r.GetAndCheckIntField(8) != 0);
            m_numberplacementfront = (r.GetAndCheckIntField(10) != 0);
            m_jerseycolor1 = r.GetAndCheckIntField(12);
            m_jerseycolor2 = r.GetAndCheckIntField(13);
            m_jerseycolor3 = r.GetAndCheckIntField(14);
            m_shortnumberplacement = r.GetAndCheckIntField(19);
            m_shortnumbercolor = r.GetAndCheckIntField(21);
            m_jerseynumbercolorid = r.GetAndCheckIntField(28);
            m_shortsnumbercolorid = r.GetAndCheckIntField(29);
            m_shortsnumberhotspotid = r.GetAndCheckIntField(30);
        }

        public void SaveTeamkit(Record r)
        {
            // The key columns come from m_teamid and m_kittype, which the constructor derived from
            // the id.
            r.KeyField[0] = m_teamid;
            r.KeyField[1] = m_kittype;
            // A new kit has 0 in the columns without a member.
            Array.Clear(r.IntField, 0, r.IntField.Length);
            // Only as many columns as both arrays hold are copied. A record with more columns
            // keeps 0 in the extra ones, and a shorter record drops the surplus.
            if (m_IntFields != null)
                Array.Copy(m_IntFields, r.IntField, Math.Min(m_IntFields.Length, r.IntField.Length));
            // The members then overwrite their own columns, so edits made since loading win over
            // the copied values.
            r.IntField[2] = m_collargeometry;
            r.IntField[3] = m_nameplacement;
            r.IntField[4] = m_namecolor;
            r.IntField[8] = (m_numberplacementback ? 1 : 0);
            r.IntField[10] = (m_numberplacementfront ? 1 : 0);
            r.IntField[12] = m_jerseycolor1;
            r.IntField[13] = m_jerseycolor2;
            r.IntField[14] = m_jerseycolor3;
            r.IntField[19] = m_shortnumberplacement;
            r.IntField[21] = m_shortnumbercolor;
            r.IntField[28] = m_jerseynumbercolorid;
            r.IntField[29] = m_shortsnumbercolorid;
            r.IntField[30] = m_shortsnumberhotspotid;
        }

        //---TEXTURE-----------------------------------------------------------

        public static string KitTextureFileName(int teamId, int kitType)
        {
            // Team 241 with kit type 0 gives t75__0_0_2410.fsh.
            return "t75__0_0_" + KitId(teamId, kitType).ToString() + ".fsh";
        }

        public string KitTextureFileName()
        {
            return KitTextureFileName(m_teamid, m_kittype);
        }

        public Fsh GetFsh()
        {
            return FifaEnvironment.GetFshFromZdata(KitTextureFileName());
        }

        public Bitmap GetKitTexture()
        {
            return FifaEnvironment.GetBmpFromZdata(KitTextureFileName(), 0);
        }

        /// <summary>
        /// The images of the texture file (kit, then armband); empty when the file is missing.
        /// </summary>
        public Bitmap[] GetKitAndArmBand()
        {
            // A null result becomes an empty array, so GetArmBand can test the length without a
            // null check.
            Bitmap[] bitmaps = FifaEnvironment.GetBmpsFromZdata(KitTextureFileName());
            return (bitmaps != null) ? bitmaps : new Bitmap[0];
        }

        public Bitmap GetArmBand()
        {
            Bitmap[] bitmaps = GetKitAndArmBand();
            // Image 1 is the armband; a texture holding only the kit image gives null.
            return (bitmaps.Length > 1) ? bitmaps[1] : null;
        }

        public bool SetKitTexture(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, KitTextureFileName());
        }

        /// <summary>
        /// Replaces the kit image; the armband becomes the template's one.
        /// </summary>
        public bool SetKitTexture(Bitmap bitmap)
        {
            return FifaEnvironment.ImportBmpIntoZdata(c_TextureTemplate, Id, bitmap);
        }

        public bool SetKitAndArmBand(Bitmap[] bitmaps)
        {
            return FifaEnvironment.ImportBmpsIntoZdata(c_TextureTemplate, Id, bitmaps);
        }

        public bool DeleteKitTexture()
        {
            return FifaEnvironment.DeleteFromZdata(KitTextureFileName());
        }

        //---MINI KIT----------------------------------------------------------

        public static string MiniKitBaseFileName(int teamId, int kitType)
        {
            // D5 pads with zeros, so team 241 with kit type 1 gives data/gui/assets/kits/j02411;
            // the callers add .big.
            return c_MiniKitFolder + "j" + KitId(teamId, kitType).ToString("D5");
        }

        public string MiniKitBaseFileName()
        {
            return MiniKitBaseFileName(m_teamid, m_kittype);
        }

        public Bitmap GetMiniKit()
        {
            return FifaEnvironment.GetBmpFromGui(MiniKitBaseFileName() + ".big");
        }

        public bool SetMiniKit(Fsh fsh)
        {
            // The template and the folder go in as separate parts, while GetMiniKit and
            // DeleteMiniKit use the full name from MiniKitBaseFileName.
            return FifaEnvironment.ImportFshIntoGui(c_MiniKitTemplate, Id, fsh, c_MiniKitFolder);
        }

        public bool SetMiniKit(Bitmap bitmap)
        {
            return FifaEnvironment.ImportBmpIntoGui(c_MiniKitTemplate, Id, bitmap, c_MiniKitFolder);
        }

        public bool DeleteMiniKit()
        {
            return FifaEnvironment.DeleteFileFromGui(MiniKitBaseFileName() + ".big");
        }
    }
}
