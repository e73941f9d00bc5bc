/*
 * Crowd textures are addressed by a three-digit id that packs crowd quantity, weather and color.
 * The CrowdId property and the static helpers convert between that id and its parts, build the
 * archive file name from the parts, and read or write the fsh in zdata through FifaEnvironment.
 */
namespace FifaLibrary08 {
    public class Crowd : IdObject {
        public enum ECrowdQuantity {
            Empty = 0,
            Medium = 1,
            Full = 2,
        }

        /// <summary>
        /// These fields are the decoded parts of CrowdId; weather and color must each stay within 0
        /// to 9 for the id to round-trip.
        /// </summary>
        public ECrowdQuantity m_CrowdQuantity;
        public int m_CrowdColor;
        public int m_Weather;

        public int CrowdId {
            get {
                // For example, Full, weather 1 and color 5 give 2*100 + 1*10 + 5 = 215.
                return (int)m_CrowdQuantity * 100 + m_Weather * 10 + m_CrowdColor;
            }
            set {
                // Peels off hundreds, then tens, then the rest: 215 gives Full, leaves 15, then
                // weather 1 and color 5.
                int remaining = value;
                m_CrowdQuantity = (ECrowdQuantity)(remaining / 100);
                remaining -= (int)m_CrowdQuantity * 100;
                m_Weather = remaining / 10;
                m_CrowdColor = remaining - m_Weather * 10;
            }
        }

        public Crowd(int crowdId)
            : base(crowdId) {
            // The base constructor stores the raw id, and assigning CrowdId then splits it into
            // the three fields.
            CrowdId = crowdId;
        }


        #region Static Methods

        private static string CrowdPrefix(ECrowdQuantity crowdQuantity) {
            string prefix = null;

            // A quantity outside these three cases leaves the prefix null.
            switch (crowdQuantity) {
                case ECrowdQuantity.Empty: prefix = "t201__"; break;
                case ECrowdQuantity.Medium: prefix = "t202__"; break;
                case ECrowdQuantity.Full: prefix = "t203__"; break;
            }

            return prefix;
        }


        public static string CrowdFileName(ECrowdQuantity crowdQuantity, int weather, int color) {
            // Full, weather 1 and color 5 give t203__1_5.fsh.
            return CrowdPrefix(crowdQuantity) + weather + "_" + color + ".fsh";
        }


        // Gets the fsh
        public static Fsh GetCrowd(ECrowdQuantity crowdQuantity, int weather, int color) {
            string archivedFilename = CrowdFileName(crowdQuantity, weather, color);

            return FifaEnvironment.GetFshFromZdata(archivedFilename);
        }

        // Gets the fsh
        public static Fsh GetCrowdExample(ECrowdQuantity crowdQuantity, int color) {
            // Passing weather = 0 as an example
            return GetCrowd(crowdQuantity, 0, color);
        }


        // Sets a (presumably modified) fsh into the fsh for a weather condition
        public static bool SetCrowd(ECrowdQuantity crowdQuantity, int weather, int color, Fsh fsh) {
            string archivedFilename = CrowdFileName(crowdQuantity, weather, color);

            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }


        // Sets a (presumably modified) fsh into the fsh
        public static bool SetMultipleCrowd(ECrowdQuantity crowdQuantity, int color, Fsh fsh) {
            bool allOk = true;
            // Writes the same fsh for weather 0 through 5. Because of &&, the first failed import
            // skips the rest and the result is false.
            for (int weather = 0; weather <= 5; weather++)
                allOk = allOk && SetCrowd(crowdQuantity, weather, color, fsh);
            return allOk;
        }


        public static bool SetCrowd(int crowdId, Fsh fsh) {
            int remaining = crowdId;
            // Uses the same decoding as the CrowdId setter, so 215 targets Full, weather 1, color
            // 5.
            ECrowdQuantity crowdQuantity = (ECrowdQuantity)(remaining / 100);
            remaining -= (int)crowdQuantity * 100;
            int weather = remaining / 10;
            remaining -= weather * 10;
            int color = remaining;

            return SetCrowd(crowdQuantity, weather, color, fsh);
        }


        public static int ComputeCrowdId(ECrowdQuantity crowdQuantity, int weather, int color) {
            return (int)crowdQuantity * 100 + weather * 10 + color;
        }



        #endregion Static Methods
    }
}
