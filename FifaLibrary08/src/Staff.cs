/*
 * Staff pictures are kept in per-person .big files under data/gui/assets/staff/. A staff id packs
 * a role and an index as role*100 + index, and the constructor splits it. The private helpers turn
 * role and index into the base name and the .big path, and the public methods read, import or
 * delete that picture through FifaEnvironment.
 */
using System.Drawing;


namespace FifaLibrary08 {
    public class Staff : IdObject {
        public enum EStaffType {
            Manager = 0,
            StrikerCoach = 1,
            MidfielderCoach = 2,
            DefenceCoach = 3,
            GoalkeeperCoach = 4,
            Negotiator = 5,
            Scout = 6,
            FitnessCoach = 7,
            StadiumManager = 8,
        }

        /// <summary>
        /// These fields are the decoded parts of StaffId; the index must stay within 0 to 99 for
        /// the id to round-trip.
        /// </summary>
        public EStaffType m_StaffType;
        public int m_StaffIndex;

        public int StaffId {
            get {
                // DefenceCoach (3) with index 5 gives 305.
                return (int)m_StaffType * 100 + m_StaffIndex;
            }
            set {
                // 305 splits into role 3 (DefenceCoach) and index 5.
                m_StaffType = (EStaffType)(value / 100);
                m_StaffIndex = value - (int)m_StaffType * 100;
            }
        }

        public Staff(int staffId)
            : base(staffId) {
            StaffId = staffId;
        }


        #region Static Methods

        private string GetStaffPrefix() {
            string prefix = null;

            // A role outside the listed cases leaves the prefix null.
            switch (this.m_StaffType) {
                case EStaffType.Manager: prefix = "m"; break;
                case EStaffType.StrikerCoach: prefix = "sc"; break;
                case EStaffType.MidfielderCoach: prefix = "mc"; break;
                case EStaffType.DefenceCoach: prefix = "dc"; break;
                case EStaffType.GoalkeeperCoach: prefix = "gc"; break;
                case EStaffType.Negotiator: prefix = "fd"; break;
                case EStaffType.Scout: prefix = "ss"; break;
                case EStaffType.FitnessCoach: prefix = "fc"; break;
                case EStaffType.StadiumManager: prefix = "ms"; break;

            }
            return prefix;
        }

        private string GetStaffBaseName() {
            // DefenceCoach with index 5 gives dc5, so GetStaffBigFileName yields
            // data/gui/assets/staff/dc5.big.
            return GetStaffPrefix() + this.m_StaffIndex;
        }

        private string GetStaffBigFileName() {
            string result = GetStaffBaseName();
            result = @"data/gui/assets/staff/" + result + ".big";

            return result;
        }



        // Returns a Bitmap containing the bitmap of the Staff person
        // Returns null if no picture is found
        public Bitmap GetStaffPicture() {
            string staffName = this.GetStaffBaseName();
            if (staffName == null)
                return null;
            string archivedFilename = @"data/gui/assets/staff/" + staffName + ".big";

            return FifaEnvironment.GetBmpFromGui(archivedFilename);
        }

		// Sets a (presumably modified) bitmap into the .big file of this staff person
        public bool SetStaffPicture(Bitmap bitmap) {
            // Unlike the read and delete paths, the imports do not pass the full path. They pass
            // the prefix followed by #, the index and the folder as separate arguments.
            return FifaEnvironment.ImportBmpIntoGui(this.GetStaffPrefix() + "#", this.m_StaffIndex, bitmap,"data/gui/assets/staff/");
		}

		// Sets a (presumably modified) fsh into the .big file of this staff person
        public bool SetStaffPicture(Fsh fsh){
            return FifaEnvironment.ImportFshIntoGui(this.GetStaffPrefix() + "#", this.m_StaffIndex, fsh, "data/gui/assets/staff/");
        }


		// Delete the .big file of a staff person 
        public bool DeleteStaffPicture() {
            // Deletes by the full path from GetStaffBigFileName, for example
            // data/gui/assets/staff/dc5.big.
            string archivedFilename = this.GetStaffBigFileName();
            return FifaEnvironment.DeleteFileFromGui(archivedFilename);
        }




        #endregion Static Methods
    }
}
