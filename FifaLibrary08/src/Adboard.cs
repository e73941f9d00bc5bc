namespace FifaLibrary08 {
    using System;
    using System.Drawing;

    /// <summary>
    /// An adboard texture, stored as t52__&lt;id&gt;.fsh.
    /// </summary>
    public class Adboard : IdObject {
        public Adboard(int adboardId)
            : base(adboardId) {
        }
        #region Static Methods

        // Clones a new Adboard
        public override IdObject Clone(int newId) {
            Adboard result = (Adboard)base.Clone(newId);
            if (result != null) {
                FifaEnvironment.CloneIntoZdata(AdboardFileName(this.Id), AdboardFileName(newId));
            }
            return result;
        }

        // ToString used i.e. in menus
        public override String ToString() {
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "Adboard n. " + idStr;
        }

        // Returns a string containing the name of the Adboard file (i.e. t52__#.fsh)
        public static string AdboardFileName(int id) {
            return ("t52__" + id + ".fsh");
        }

        // Returns a bitmap containing the first image of this adboard
        // Returns null if no adboard is found
        public static Bitmap GetAdboard(int adboardId) {
            return FifaEnvironment.GetBmpFromZdata(AdboardFileName(adboardId), 0);
        }

        // Sets a (presumably modified) bitmap into the t52__#.fsh file of this Adboard
        public static bool SetAdboard(int adboardId, Bitmap bitmap) {
            return FifaEnvironment.ImportBmpIntoZdata("t52__#.fsh", adboardId, bitmap);
        }

        // Sets a (presumably modified) Fsh into the t52__#.fsh file of this Adboard
        public static bool SetAdboard(int adboardId, Fsh fsh) {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, AdboardFileName(adboardId));
        }

        #endregion Static Methods
    }

}
