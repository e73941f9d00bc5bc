using System;
using System.Drawing;

namespace FifaLibrary08 {
    /// <summary>
    /// A pitch grass texture. Its id packs four values in decimal digits: pitch code x1000, weather
    /// x100, condition x10, and snow.
    /// </summary>
    public class Grass : IdObject {
        public Grass(int grassId)
            : base(grassId) {
        }


        #region Static Methods

        // Clones a new Grass
        public override IdObject Clone(int newId) {
            Grass result = (Grass)base.Clone(newId);
            if (result != null) {
                // Both names are rebuilt by decoding the packed ids, so newId must follow the same
                // packing to name a real file.
                FifaEnvironment.CloneIntoZdata(GrassFileName(this.Id), GrassFileName(newId));
            }
            return result;
        }

        // ToString used i.e. in menus
        public override String ToString() {
            // Four digits keep leading zeros visible. For example, pitch code 0, weather 2,
            // condition 1, snow 0 shows as 0210.
            string idStr = this.Id.ToString("0000");

            return "Grass n. " + idStr;
        }

        // Returns a string containing the name of the Grass file (i.e. t229__#_#_#_#.fsh)
        public static string GrassFileName(int pitchsurroundcode, int weather, int stadiumcondition, int snow) {
            // For example, pitch 3, weather 2, condition 1, snow 0 gives t229__3_2_2_0.fsh,
            // because condition 1 becomes 2 in the name.
            int stadiumConditionConverted = 3 - stadiumcondition;

            // WARNING: In the t229__ files the condition have a different 
            // meaning respect to the rest of the game 
            // With 0 as normal and 3 very worn out

            return "t229__" + pitchsurroundcode + "_" + weather + "_" + stadiumConditionConverted + "_" + snow + ".fsh";
        }

        // Returns a string containing the name of the Grass file (i.e. t229__#_#_#_#.fsh)
        public static string GrassFileName(int grassId) {
            // Reverses ComputeGrassId: 3210 gives pitch code 3, weather 2, condition 1 and snow 0.
            // A part of 10 or more would spill into the next digit and decode wrongly.
            int pitchsurroundcode = grassId / 1000;
            grassId -= pitchsurroundcode * 1000;
            int weather = grassId / 100;
            grassId -= weather * 100;
            int stadiumcondition = grassId / 10;
            grassId -= stadiumcondition * 10;
            int snow = grassId;

            return GrassFileName(pitchsurroundcode, weather, stadiumcondition, snow);
        }

        // Returns an array of images containing the bitmaps of all images in this Grass file
        // Returns null if no grass is found
        public static Bitmap[] GetGrass(int pitchsurroundcode, int weather, int stadiumcondition, int snow) {
            string archivedFilename = GrassFileName(pitchsurroundcode, weather, stadiumcondition, snow);
            // Unlike most textures here, all images of the file are returned, not only the first.
            return FifaEnvironment.GetBmpsFromZdata(archivedFilename);
        }

        public static Fsh GetGrassFsh(int pitchsurroundcode, int weather, int stadiumcondition, int snow) {
            string archivedFilename = GrassFileName(pitchsurroundcode, weather, stadiumcondition, snow);
            return FifaEnvironment.GetFshFromZdata(archivedFilename);
        }


        // Sets a (presumably modified) fsh into the t229__ file of this grass 
        public static bool SetGrass(int pitchsurroundcode, int weather, int stadiumcondition, int snow, Fsh fsh) {
            string archivedFilename = GrassFileName(pitchsurroundcode, weather, stadiumcondition, snow);
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, archivedFilename);
        }

        // Sets a (presumably modified) fsh into the t229__ file of this grass 
        public static bool SetGrass(int grassId, Fsh fsh) {
            // Same decoding as GrassFileName(int). Both must change together with ComputeGrassId.
            int pitchsurroundcode = grassId / 1000;
            grassId -= pitchsurroundcode * 1000;
            int weather = grassId / 100;
            grassId -= weather * 100;
            int stadiumcondition = grassId / 10;
            grassId -= stadiumcondition * 10;
            int snow = grassId;
            return SetGrass(pitchsurroundcode, weather, stadiumcondition, snow, fsh);
        }

        public static int ComputeGrassId(int pitchsurroundcode, int weather, int stadiumcondition, int snow) {
            return pitchsurroundcode * 1000 + weather * 100 + stadiumcondition * 10 + snow;
        }

        #endregion Static Methods
    }


}
