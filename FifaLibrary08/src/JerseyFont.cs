namespace FifaLibrary08 {
    using System;
    using System.Drawing;

    /// <summary>
    /// A jersey number font texture, stored as t81__&lt;id&gt;.fsh.
    /// </summary>
    public class JerseyFont : IdObject {
        public JerseyFont(int jerseyFontId)
            : base(jerseyFontId) {
        }
        #region Static Methods

        // Clones a new JerseyFont
        public override IdObject Clone(int newId) {
            JerseyFont result = (JerseyFont)base.Clone(newId);
            if (result != null) {
                FifaEnvironment.CloneIntoZdata(JerseyFontFileName(this.Id), JerseyFontFileName(newId));
            }
            return result;
        }

        // ToString used i.e. in menus
        public override String ToString() {
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "JerseyFont n. " + idStr;
        }

        // Returns a string containing the name of the Jerseyfont file (i.e. t81__#.fsh)
        public static string JerseyFontFileName(int id) {
            return ("t81__" + id + ".fsh");
        }

        // Returns a bitmap containing the first image of this jerseyfont
        // Returns null if no jerseyfont is found
        public static Bitmap GetJerseyFont(int jerseyFontId) {
            return FifaEnvironment.GetBmpFromZdata(JerseyFontFileName(jerseyFontId), 0);
        }

        // Sets a (presumably modified) bitmap into the t81__#.fsh file of this JerseyFont
        public static bool SetJerseyFont(int jerseyFontId, Bitmap bitmap) {
            return FifaEnvironment.ImportBmpIntoZdata("t81__#.fsh", jerseyFontId, bitmap);
        }

        // Sets a (presumably modified) Fsh into the t81__#.fsh file of this JerseyFont
        public static bool SetJerseyFont(int jerseyFontId, Fsh fsh) {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, JerseyFontFileName(jerseyFontId));
        }

        #endregion Static Methods
    }

}
