/*
 * Holds one sponsor's database fields plus its localized name and description, and builds the
 * GUI-archive paths of its logo from the asset id. A sponsor is built either fresh from an id,
 * taking new name and description string ids from the global sponsor list, or from a record
 * through Load, which then pulls its text from the language table. SaveSponsor writes the integer
 * fields back to the same record slots that Load reads. SaveLanguage stores the text under the
 * name and description ids, so both calls are needed to persist an edit.
 */
using System.Drawing;

namespace FifaLibrary08
{
    public class Sponsor : IdObject
    {
        public int m_assetid;
        public int m_nameid;
        public int m_descid;
        public int m_country;
        public int m_teamprestige_min;
        public int m_teamprestige_max;
        public string m_Name;
        public string m_Description;

        public override string ToString()
        {
            return m_Name;
        }

        public string DatabaseString()
        {
            return ToString();
        }

        /// <summary>
        /// The asset id is the sponsor id minus one: id 12 gets asset 11 and a logo named spnsr11.
        /// If the global sponsor list does not exist yet, the name and description ids keep their
        /// default of 0.
        /// </summary>
        public Sponsor(int sponsorid)
        {
            Id = sponsorid;
            m_assetid = sponsorid - 1;

            if (FifaEnvironment.Sponsors != null)
            {
                m_nameid = FifaEnvironment.Sponsors.GetNewNameId();
                m_descid = FifaEnvironment.Sponsors.GetNewDescId();
            }

            // Placeholder text such as "Sponsor Name 12", replaced once a user edits the sponsor.
            m_Name = "Sponsor Name " + Id.ToString();
            m_Description = "Sponsor Description " + Id.ToString();
            m_country = 0;
            m_teamprestige_min = 0;
            // The default prestige range of 0 to 20 lets the sponsor match any team prestige in
            // that span.
            m_teamprestige_max = 20;
        }


        public Sponsor(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        /// <summary>
        /// Record int slots 0 to 5 map in this order; SaveSponsor writes the same slots, so the two
        /// must change together.
        /// </summary>
        public void Load(Record r)
        {
            m_assetid = r.GetAndCheckIntField(0);
            m_nameid = r.GetAndCheckIntField(1);
            m_descid = r.GetAndCheckIntField(2);
            m_country = r.GetAndCheckIntField(3);
            m_teamprestige_min = r.GetAndCheckIntField(4);
            m_teamprestige_max = r.GetAndCheckIntField(5);

            FillFromLanguage();
        }

        /// <summary>
        /// Without a language table both strings become null, and ToString then returns null as
        /// well.
        /// </summary>
        public void FillFromLanguage()
        {
            if (FifaEnvironment.Language != null)
            {
                m_Name = FifaEnvironment.Language.GetSponsorName(m_nameid);
                m_Description = FifaEnvironment.Language.GetSponsorDescription(m_descid);
            }
            else
            {
                m_Name = null;
                m_Description = null;
            }
        }

        //---LOGOS-------------------------------------------------------------

        public string LogoBaseFileName()
        {
            // Returns the path without an extension; GetLogo appends ".big" to it.
            return "data/gui/assets/sponsors/spnsr" + m_assetid.ToString();
        }

        public static string LogoBaseFileName(int assetid)
        {
            return "data/gui/assets/sponsors/spnsr" + assetid.ToString();
        }

        public System.Drawing.Bitmap GetLogo()
        {
            string file = LogoBaseFileName() + ".big";

            return FifaEnvironment.GetBmpFromGui(file);
        }

        public bool SetLogo(Bitmap bitmap)
        {
            // The '#' in the pattern is filled with the asset id passed next to it, giving the
            // same spnsr<asset> name that LogoBaseFileName builds.
            return FifaEnvironment.ImportBmpIntoGui("spnsr#", m_assetid, bitmap,
                "data/gui/assets/sponsors/");
        }

        public bool DeleteLogo()
        {
            // Builds the same path as LogoBaseFileName() plus ".big".
            string file = "data/gui/assets/sponsors/spnsr" + m_assetid.ToString() + ".big";
            return FifaEnvironment.DeleteFileFromGui(file);
        }

        //---------------------------------------------------------------------

        public void SaveSponsor(Record r)
        {
            // Slots are assigned out of order, but each one matches the index Load reads it from.
            r.KeyField[0] = Id;
            r.IntField[0] = m_assetid;
            r.IntField[3] = m_country;
            r.IntField[2] = m_descid;
            r.IntField[1] = m_nameid;
            r.IntField[5] = m_teamprestige_max;
            r.IntField[4] = m_teamprestige_min;
        }

        public void SaveLanguage()
        {
            // With no language table loaded, the text edits are not stored.
            if (FifaEnvironment.Language != null)
            {
                FifaEnvironment.Language.SetSponsorName(m_nameid, m_Name);
                FifaEnvironment.Language.SetSponsorDescription(m_descid, m_Description);
            }
        }
    }
}
