using System;
using System.Drawing;

namespace FifaLibrary08
{
	/// <summary>
	/// A shoe texture identified only by its id. All file work goes through the static helpers, and
	/// the instance overloads just pass this.Id.
	/// </summary>
	public class Shoes : IdObject

	{
        public Shoes(int shoesId)
            : base(shoesId)
		{
		}


        #region Static Methods

        // Clones a new Shoes
        public override IdObject Clone(int newId)
        {
            Shoes result = (Shoes)base.Clone(newId);
            if (result != null)
            {
                // Copies t20__<old>.fsh to t20__<new>.fsh only after the base clone succeeded. A
                // null result means no file is copied.
                FifaEnvironment.CloneIntoZdata(ShoesFileName(this.Id),ShoesFileName(newId));
            }
            return result;
        }


        // ToString used i.e. in menus
        public override String ToString()
        {
            // Padded to three characters so menu entries align.
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "Shoes n. " + idStr;
        }

        // Returns a string containing the name of the Shoes file (i.e. t20__#.fsh)
        public static string ShoesFileName(int shoesid)
        {
            // For example, id 7 gives t20__7.fsh.
            return "t20__" + shoesid + ".fsh";
        }

        // Returns a string containing the name of the Shoes file (i.e. t20__#.fsh)
        public string ShoesFileName()
        {
            return ShoesFileName(this.Id);
        }



        // Returns a Bitmap containing the bitmap of the Shoes
        // Returns null if no Shoes is found
        public static Bitmap GetShoes(int shoesId)
        {
            string archivedFilename = ShoesFileName(shoesId);
            // Index 0 is the first image in the fsh.
            return FifaEnvironment.GetBmpFromZdata(archivedFilename, 0);
        }

        // Returns a Bitmap containing the bitmap of the Shoes
        // Returns null if no Shoes is found
        public Bitmap GetShoes()
        {
            return GetShoes(this.Id);
        }


        // Sets a (presumably modified) bitmap into the t20__#.fsh file of these Shoes 
        public static bool SetShoes(int shoesId, Bitmap bitmap)
        {
            // Passes the # pattern and the id rather than the built name. The Fsh overload passes
            // the built name instead.
            return FifaEnvironment.ImportBmpIntoZdata("t20__#.fsh", shoesId, bitmap);
        }

        // Sets a (presumably modified) bitmap into the t20__#.fsh file of these Shoes 
        public bool SetShoes(Bitmap bitmap)
        {
            return SetShoes(this.Id, bitmap);
        }


        // Sets a (presumably modified) Fsh into the t20__#.fsh file of these Shoes
        public static bool SetShoes(int shoesId, Fsh fsh)
        {
            string archivedFilename = ShoesFileName(shoesId);
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }

        // Sets a (presumably modified) Fsh into the t20__#.fsh file of these Shoes
        public bool SetShoes(Fsh fsh)
        {
            return SetShoes(this.Id, fsh);
        }


        // Deletes the t20__#.fsh file of these Shoes 
        public static bool DeleteShoes(int shoesId)
        {
            string archivedFilename = ShoesFileName(shoesId);
            // Removes only the archived file. This method does not touch any list holding the
            // object.
            return FifaEnvironment.DeleteFromZdata(archivedFilename);
        }

        // Deletes the t20__#.fsh file of these Shoes 
        public bool DeleteShoes()
        {
            return DeleteShoes(this.Id);
        }
        #endregion Static Methods
    }
}
