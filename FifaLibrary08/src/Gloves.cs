namespace FifaLibrary08 {
    using System.Drawing;

    /// <summary>
    /// Glove textures by id, with no list class. The id goes directly into t234__&lt;id&gt;.fsh.
    /// </summary>
    public class Gloves {
        #region Static Methods 

        // Returns a string containing the name of the Gloves file (i.e. t234__#.fsh)
        public static string GlovesFileName(int id)
		{
			return "t234__" + id + ".fsh";
		}

        // Returns an image containing the bitmap of the Gloves
		// Returns null if no Gloves are found
        public static Bitmap GetGloves(int id)
		{
            string archivedFilename = GlovesFileName(id);
			// Index 0 returns only the first image.
			return FifaEnvironment.GetBmpFromZdata(archivedFilename, 0);
		}

        // Sets a (presumably modified) bitmap into the t234__#.fsh file of this gloves 
        public static bool SetGloves(int id, Bitmap bitmap)
        {
            // Uses the # pattern plus the id. The Fsh overload uses the full built name.
            return FifaEnvironment.ImportBmpIntoZdata("t234__#.fsh", id, bitmap);
        }

        // Sets a (presumably modified) fsh into the t234__#.fsh file of this gloves
        public static bool SetGloves(int id, Fsh fsh)
        {
            string archivedFilename = GlovesFileName(id);
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }
        #endregion Static Methods
    }
}
