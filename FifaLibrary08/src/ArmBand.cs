namespace FifaLibrary08 {
    using System.Drawing;

    /// <summary>
    /// The armband is one fixed file, to1_s.fsh, so no id is involved.
    /// </summary>
    public class ArmBand {
        #region Static Methods 

        // Returns a string containing the name of the ArmBand file (to1_s.fsh)
        public static string ArmBandFileName() {
            return "to1_s.fsh";
        }

        // Returns the fsh of the ArmBand
        // Returns null if no ArmBand is found
        public static Fsh GetArmBand() {
            string archivedFilename = ArmBandFileName();
            return FifaEnvironment.GetFshFromZdata(archivedFilename);
        }

        // Sets a (presumably modified) bitmap into the to1_s.fsh file of the armband 
        public static bool SetArmBand(Bitmap bitmap){
            // 0 is passed where the other textures pass their id, since there is only one armband
            // file.
            return FifaEnvironment.ImportBmpIntoZdata("to1_s.fsh", 0, bitmap);
        }

        // Sets a (presumably modified) fsh into the to1_s.fsh file of the armband
        public static bool SetArmBand(Fsh fsh) {
            string archivedFilename = ArmBandFileName();
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }
        #endregion Static Methods
    }
}
