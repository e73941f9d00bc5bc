namespace FifaLibrary08 {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    /// <summary>
    /// A ball: texture t50__&lt;id&gt;.fsh, near model m50__&lt;id&gt;.o and far model
    /// m51__&lt;id&gt;.o in zdata. The instance methods pass this.Id to the static ones.
    /// </summary>
    public class Ball : IdObject {
        public Ball(int ballId)
            : base(ballId) {
        }

        // Clones a new Ball, copying the files the ball has
        public override IdObject Clone(int newId) {
            Ball result = (Ball)base.Clone(newId);
            if (result != null) {
                string[] sourceNames = BallFileNames(this.Id);
                string[] newNames = BallFileNames(newId);
                for (int i = 0; i < sourceNames.Length; i++)
                    if (FifaEnvironment.GetFileFromZdata(sourceNames[i]) != null)
                        FifaEnvironment.CloneIntoZdata(sourceNames[i], newNames[i]);
            }
            return result;
        }

        // ToString used i.e. in menus
        public override String ToString() {
            string idStr = FifaUtil.PadBlanks(this.Id.ToString(), 3);
            return "Ball n. " + idStr;
        }

        #region Static Methods

        // Returns a string containing the name of the texture file (i.e. t50__#.fsh)
        public static string BallTextureFileName(int ballId) {
            return "t50__" + ballId + ".fsh";
        }

        public string BallTextureFileName() {
            return BallTextureFileName(this.Id);
        }

        // Returns a string containing the name of the near model file (i.e. m50__#.o)
        public static string BallNearModelFileName(int ballId) {
            return "m50__" + ballId + ".o";
        }

        public string BallNearModelFileName() {
            return BallNearModelFileName(this.Id);
        }

        // Returns a string containing the name of the far model file (i.e. m51__#.o)
        public static string BallFarModelFileName(int ballId) {
            return "m51__" + ballId + ".o";
        }

        public string BallFarModelFileName() {
            return BallFarModelFileName(this.Id);
        }

        private static string[] BallFileNames(int ballId) {
            return new string[] { BallTextureFileName(ballId), BallNearModelFileName(ballId), BallFarModelFileName(ballId) };
        }

        // Returns the first image of the texture, null if no texture is found
        public static Bitmap GetBallTexture(int ballId) {
            return FifaEnvironment.GetBmpFromZdata(BallTextureFileName(ballId), 0);
        }

        public Bitmap GetBallTexture() {
            return GetBallTexture(this.Id);
        }

        // Sets a (presumably modified) bitmap into the t50__#.fsh file of this ball
        public static bool SetBallTexture(int ballId, Bitmap bitmap) {
            return FifaEnvironment.ImportBmpIntoZdata("t50__#.fsh", ballId, bitmap);
        }

        public bool SetBallTexture(Bitmap bitmap) {
            return SetBallTexture(this.Id, bitmap);
        }

        // Sets a (presumably modified) Fsh into the t50__#.fsh file of this ball
        public static bool SetBallTexture(int ballId, Fsh fsh) {
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, BallTextureFileName(ballId));
        }

        public bool SetBallTexture(Fsh fsh) {
            return SetBallTexture(this.Id, fsh);
        }

        public static bool DeleteBallTexture(int ballId) {
            return FifaEnvironment.DeleteFromZdata(BallTextureFileName(ballId));
        }

        public bool DeleteBallTexture() {
            return DeleteBallTexture(this.Id);
        }

        // Imports a .o file as the near model of this ball
        public static bool SetBallNearModel(int ballId, string modelFileName) {
            return FifaEnvironment.ImportFileIntoZdataAs(modelFileName, BallNearModelFileName(ballId), false, true);
        }

        public bool SetBallNearModel(string modelFileName) {
            return SetBallNearModel(this.Id, modelFileName);
        }

        // Imports a .o file as the far model of this ball
        public static bool SetBallFarModel(int ballId, string modelFileName) {
            return FifaEnvironment.ImportFileIntoZdataAs(modelFileName, BallFarModelFileName(ballId), false, true);
        }

        public bool SetBallFarModel(string modelFileName) {
            return SetBallFarModel(this.Id, modelFileName);
        }

        // Deletes the texture and the models this ball has
        public bool DeleteBall() {
            bool result = true;
            foreach (string fileName in BallFileNames(this.Id))
                if (FifaEnvironment.GetFileFromZdata(fileName) != null)
                    result &= FifaEnvironment.DeleteFromZdata(fileName);
            return result;
        }

        #endregion Static Methods

        // Writes the near model as a .x file textured with the bitmap; false if there is no near model
        public bool CreateNear3D(string xFileName, Bitmap texture) {
            return Create3D(BallNearModelFileName(), xFileName, texture);
        }

        // Writes the far model as a .x file textured with the bitmap; false if there is no far model
        public bool CreateFar3D(string xFileName, Bitmap texture) {
            return Create3D(BallFarModelFileName(), xFileName, texture);
        }

        // The model is exported to the temp folder; the texture is saved as a .png beside the .x
        // file, which names it without folder.
        private static bool Create3D(string modelFileName, string xFileName, Bitmap texture) {
            if (FifaEnvironment.GetFileFromZdata(modelFileName) == null
                || !FifaEnvironment.ExportFileFromZdata(modelFileName, FifaEnvironment.TempFolder))
                return false;
            string textureFileName = null;
            if (texture != null) {
                string texturePath = Path.ChangeExtension(xFileName, ".png");
                texture.Save(texturePath, ImageFormat.Png);
                textureFileName = texturePath.Substring(texturePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            }
            Ball3D ball3D = new Ball3D(FifaEnvironment.TempFolder + "\\" + modelFileName, textureFileName, xFileName);
            return ball3D.Model3D != null;
        }
    }
}
