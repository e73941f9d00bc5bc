namespace FifaLibrary08 {
    using System;
    using System.Drawing;

    /// <summary>
    /// A shorts number font texture, stored as t80__&lt;id&gt;.fsh.
    /// </summary>
    public class ShortsFont : IdObject {
        public ShortsFont(int shortsFontId)
            : base(shortsFontId) {
        }
        #region Static Methods

        // Clones a new ShortsFont
        public override IdObject Clone(int newId) {
            ShortsFont result = (ShortsFont)base.Clone(newId);
            if (result != null) {
                // The archive file is copied only when the base clone succeeded, so a null result
                // leaves the archive untouched.
                FifaEnvironment.CloneIntoZdata(ShortsFontFileName(this.Id), ShortsFontFileName(newId));
            }
            return result;
        }


        // ToString used i.e. in menus
        public override String ToString() {
            // Padded to three characters so ids line up in menus.
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "ShortsFont n. " + idStr;
        }

        // Returns a string containing the name of the Shortsfont file (i.e. t80__#.fsh)
        public static string ShortsFontFileName(int id) {
            return ("t80__" + id + ".fsh");
        }

        // Returns a bitmap containing the first image of this shortsfont
        // Returns null if no shortsfont is found
        public static Bitmap GetShortsFont(int shortsFontId) {
            string archivedFilename = ShortsFontFileName(shortsFontId);
            // Index 0 selects the first image in the file.
            return FifaEnvironment.GetBmpFromZdata(archivedFilename, 0);
        }

        // Sets a (presumably modified) bitmap into the t80__#.fsh file of this ShortsFont 
        public static bool SetShortsFont(int shortsFontId, Bitmap bitmap) {
            // The bitmap overload passes the name pattern with # plus the id. The Fsh overload
            // below passes the full built name instead.
            return FifaEnvironment.ImportBmpIntoZdata("t80__#.fsh", shortsFontId, bitmap);
        }

        // Sets a (presumably modified) Fsh into the t80__#.fsh file of this ShortsFont
        public static bool SetShortsFont(int shortsFontId, Fsh fsh) {
            string archivedFilename = ShortsFontFileName(shortsFontId);
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }

        #endregion Static Methods
    }

}
