namespace FifaLibrary08 {
    using System;

    /// <summary>
    /// A mowing pattern texture, stored as t55__&lt;code&gt;_&lt;pattern&gt;.fsh. Its id is
    /// code * 10 + pattern (pattern 0..3), as MowingPatternList builds it.
    /// </summary>
    public class MowingPattern : IdObject {
        public MowingPattern(int mowingPatternId)
            : base(mowingPatternId) {
        }

        // ToString used i.e. in menus
        public override String ToString() {
            return "MowingPattern n. " + this.Id.ToString("000");
        }

        // Returns a string containing the name of the MowingPattern file (i.e. t55__#_#.fsh)
        public static string MowingPatternFileName(int pitchsurroundcode, int mowingPattern) {
            return "t55__" + pitchsurroundcode + "_" + mowingPattern + ".fsh";
        }
    }
}
