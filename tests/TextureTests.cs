/*
 * Checks the library's texture routines against a game folder set up for each test: they read,
 * import, export, clone and delete FSH textures in zdata and the GUI archives, and turn head and
 * ball models into X files. Read-back images are checked in one of two ways: pixel by pixel
 * against a generated Pattern, or against an 8×8 sample whose corner colour GameFolder.Colour
 * gives for that file name. Per-object textures are wrapped by Of into Texture delegates, so one
 * theory runs the same get/set/delete steps for every kind. FifaEnvironment is static, and the
 * assembly attribute in Ui.cs turns off parallel test runs, so tests never share its state at the
 * same time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using FifaLibrary08;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Textures in zdata and in the GUI archives, per-object textures and 3D models, through
	/// FifaEnvironment and the objects' members as the programs call them; then the rules beneath.
	/// </summary>
	public class TextureTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own GameFolder; its
		/// Data and LaunchDir paths locate the fat file, the archives and the Templates folder that
		/// the tests inspect.
		/// </summary>
		private readonly GameFolder m_Game = new GameFolder();

		public TextureTests()
		{
			// Initialize runs first, and the fat index and GUI archives are then opened. Every
			// zdata and GUI call in the tests reads through this state.
			FifaEnvironment.Initialize();
			// User messages stay off for the length of the test; Dispose turns them back on.
			FifaEnvironment.UserMessages.EnableMessages(false);
			FifaEnvironment.OpenFat();
			FifaEnvironment.OpenGui();
		}

		public void Dispose()
		{
			// Only the message switch is restored here; the GameFolder is not touched.
			FifaEnvironment.UserMessages.EnableMessages(true);
		}

		/// <summary>
		/// A picture whose every pixel differs (alpha included).
		/// </summary>
		private static Bitmap Pattern(int width, int height, int seed)
		{
			// Alpha is 255 - y, so the height must stay at or below 256 or Color.FromArgb throws.
			// For example, pixel (1,0) with seed 1 gives A=255, R=38, G=1, B=7.
			Bitmap b = new Bitmap(width, height);
			for (int x = 0; x < width; x++)
				for (int y = 0; y < height; y++)
					b.SetPixel(x, y, Color.FromArgb(255 - y, (x * 37 + seed) & 0xFF, (y * 53 + seed) & 0xFF, (x * y + 7 * seed) & 0xFF));
			return b;
		}

		/// <summary>
		/// Comparing ToArgb values means an alpha difference fails the test just as a colour
		/// difference does.
		/// </summary>
		private static void AssertPixels(Bitmap expected, Bitmap actual)
		{
			Assert.NotNull(actual);
			Assert.Equal(expected.Size, actual.Size);
			for (int x = 0; x < expected.Width; x++)
				for (int y = 0; y < expected.Height; y++)
					Assert.Equal(expected.GetPixel(x, y).ToArgb(), actual.GetPixel(x, y).ToArgb());
		}

		/// <summary>
		/// Sample files are 8×8 and only their two opposite corners are checked, against the colour
		/// GameFolder.Colour assigns to that file name and image index.
		/// </summary>
		private static void AssertSample(string fshName, Bitmap actual, int image = 0)
		{
			Assert.NotNull(actual);
			Assert.Equal(new Size(8, 8), actual.Size);
			Assert.Equal(GameFolder.Colour(fshName, image).ToArgb(), actual.GetPixel(0, 0).ToArgb());
			Assert.Equal(GameFolder.Colour(fshName, image).ToArgb(), actual.GetPixel(7, 7).ToArgb());
		}

		private string Fat
		{
			get { return Path.Combine(m_Game.Data, "fifa.fat"); }
		}

		// ---- 1. show ------------------------------------------------------------------------

		[Fact]
		public void ShowsATextureFromZdataAndFromTheGuiArchives()
		{
			// Index 0 is the file's first image. The next line takes image 1 of a file holding
			// several images and checks it against that image's own colour.
			AssertSample("t20__1.fsh", FifaEnvironment.GetBmpFromZdata("t20__1.fsh", 0));
			AssertSample("t75__0_0_10.fsh", FifaEnvironment.GetBmpsFromZdata("t75__0_0_10.fsh")[1], 1);
			AssertSample("bnr_1.fsh", FifaEnvironment.GetBmpFromGui("data/gui/assets/banners/bnr_1.big"));
			AssertSample("lb1_0.fsh", FifaEnvironment.GetBmpFromGui("data/gui/loading/bg/lb1_0.big"));
			// The logo is read as an Fsh so the test can check that it holds exactly one image.
			Fsh logo = FifaEnvironment.GetFshFromGui("data/gui/assetCmn/logos/t1.big");
			Assert.Single(logo.FshImages);
			AssertSample("t1.fsh", logo.GetBitmap(0));
		}

		// ---- 2. import ----------------------------------------------------------------------

		[Fact]
		public void ImportsAnImageIntoZdataFromItsTemplate()
		{
			Bitmap picture = Pattern(16, 8, 1);
			// The file must be absent first, so the import has to build it from the template, with
			// # replaced by 7.
			Assert.Null(FifaEnvironment.GetFileFromZdata("t20__7.fsh"));
			Assert.True(FifaEnvironment.ImportBmpIntoZdata("t20__#.fsh", 7, picture));
			AssertPixels(picture, FifaEnvironment.GetBmpFromZdata("t20__7.fsh", 0));
			// The fat records the new file as stored in zdata_44.big.
			Assert.Equal("zdata_44.big", new FatFile(Fat).GetArchivingBigFile("t20__7.fsh").Name);
			// The file made from the template is not left behind in the Templates folder.
			Assert.False(File.Exists(Path.Combine(m_Game.LaunchDir, "Templates", "t20__7.fsh")));

			Fsh fsh = FifaEnvironment.GetFshFromZdata("t20__1.fsh");
			fsh.ReplaceBitmap(picture, 0);
			Assert.True(FifaEnvironment.ImportFshIntoZdataAs(fsh, "t20__1.fsh"));
			// The read-back bypasses FifaEnvironment and goes straight to the fat, so it sees what
			// was actually written.
			AssertPixels(picture, new Fsh(new FatFile(Fat).GetArchivedFile("t20__1.fsh").GetReader()).GetBitmap(0));
		}

		[Fact]
		public void ImportsAnImageIntoAGuiArchiveFromItsTemplate()
		{
			Bitmap picture = Pattern(32, 8, 2);
			// The template name, id 9 and target folder together give
			// data/gui/assets/banners/bnr_9.big.
			Assert.True(FifaEnvironment.ImportBmpIntoGui("bnr_#", 9, picture, "data/gui/assets/banners/"));
			Fsh fsh = FifaEnvironment.GetFshFromGui("data/gui/assetCmn/logos/t1.big");
			fsh.ReplaceBitmap(picture, 0);
			Assert.True(FifaEnvironment.ImportFshIntoGui("t#", 1, fsh, "data/gui/assetCmn/logos/"));
			// The changes are saved and the GUI archives reopened, so the reads below come from
			// what was saved.
			FifaEnvironment.SaveGui();

			FifaEnvironment.OpenGui();
			AssertPixels(picture, FifaEnvironment.GetBmpFromGui("data/gui/assets/banners/bnr_9.big"));
			AssertPixels(picture, FifaEnvironment.GetBmpFromGui("data/gui/assetCmn/logos/t1.big"));
			FifaBigFile assets = new FifaBigFile(Path.Combine(m_Game.Data, "gui", "assets.big"));
			// The nested bnr_9.big inside assets.big holds exactly one file, bnr_9.fsh.
			Assert.Equal(new[] { "bnr_9.fsh" }, new FifaBigFile(assets.GetArchivedFile("data/gui/assets/banners/bnr_9.big")).GetArchivedFileNames("*"));
		}

		// ---- 3. export, delete, clone -------------------------------------------------------

		[Fact]
		public void ExportsDeletesAndClonesTextures()
		{
			string folder = Path.Combine(m_Game.LaunchDir, "export");
			Directory.CreateDirectory(folder);
			Assert.True(FifaEnvironment.ExportFileFromZdata("t20__1.fsh", folder));
			AssertSample("t20__1.fsh", new Fsh(Path.Combine(folder, "t20__1.fsh")).GetBitmap(0));
			// The GUI path is given without .big, and the export writes bnr_1.fsh into the folder.
			Assert.True(FifaEnvironment.ExportFromGui("data/gui/assets/banners/bnr_1", folder));
			AssertSample("bnr_1.fsh", new Fsh(Path.Combine(folder, "bnr_1.fsh")).GetBitmap(0));

			Assert.True(FifaEnvironment.CloneIntoZdata("t20__1.fsh", "t20__8.fsh"));
			AssertSample("t20__1.fsh", FifaEnvironment.GetBmpFromZdata("t20__8.fsh", 0));
			// The clone takes its source without an extension, plus a template name and id 8, and
			// produces bnr_8.big.
			Assert.True(FifaEnvironment.CloneIntoGui("data/gui/assets/banners/bnr_1", "bnr_#", 8, "data/gui/assets/banners/"));
			AssertSample("bnr_1.fsh", FifaEnvironment.GetBmpFromGui("data/gui/assets/banners/bnr_8.big"));

			Assert.True(FifaEnvironment.DeleteFromZdata("t20__1.fsh"));
			// After a delete, the fat no longer lists the file and reads return null.
			Assert.False(new FatFile(Fat).IsArchivedFilePresent("t20__1.fsh"));
			Assert.Null(FifaEnvironment.GetBmpFromZdata("t20__1.fsh", 0));
			Assert.True(FifaEnvironment.DeleteFileFromGui("data/gui/assets/banners/bnr_1.big"));
			Assert.Null(FifaEnvironment.GetFshFromGui("data/gui/assets/banners/bnr_1.big"));
		}

		// ---- 4. per-object textures ---------------------------------------------------------

		private class Texture
		{
			public string Sample;
			public Func<Bitmap> Get;
			public Func<Bitmap, bool> Set;
			/// <summary>
			/// This stays null for kinds that have no delete call, and the theory then skips that
			/// step.
			/// </summary>
			public Func<bool> Delete;

			/// <summary>
			/// Get returns null once the texture has been deleted; Set returns whether the write
			/// succeeded.
			/// </summary>
			public Texture(string sample, Func<Bitmap> get, Func<Bitmap, bool> set, Func<bool> delete = null)
			{
				Sample = sample;
				Get = get;
				Set = set;
				Delete = delete;
			}

			// A texture the object only gets and sets as an Fsh
			public Texture(string sample, Func<Fsh> get, Func<Fsh, bool> set)
				: this(sample, () => get().GetBitmap(0), b => { Fsh f = get(); f.ReplaceBitmap(b, 0); return set(f); })
			{
			}
		}

		/// <summary>
		/// Objects are looked up by id 1 in the loaded lists, so LoadLists must run first. Any kind
		/// not matched below, such as "player photo", falls through to the default.
		/// </summary>
		private static Texture Of(string kind)
		{
			Team team = (Team)FifaEnvironment.Teams.SearchId(1);
			Kit kit = FifaEnvironment.Kits.GetKit(1, 0);
			Stadium stadium = (Stadium)FifaEnvironment.Stadiums.SearchId(1);
			Referee referee = (Referee)FifaEnvironment.Referees.SearchId(1);
			Player player = (Player)FifaEnvironment.Players.SearchId(1);
			switch (kind)
			{
				case "team logo": return new Texture("t122__1.fsh", team.GetGameLogo, team.SetGameLogo, team.DeleteGameLogo);
				case "team gui logo": return new Texture("t1.fsh", team.GetGuiLogo, team.SetGuiLogo, team.DeleteGuiLogo);
				case "team banner": return new Texture("bnr_1.fsh", team.GetGuiBanner, team.SetGuiBanner, team.DeleteGuiBanner);
				// Flags are read as an array and written as an array of one bitmap; they have no
				// delete call.
				case "team flags": return new Texture("t13__1_0_0.fsh", () => team.GetFlags()[0], b => team.SetFlags(new[] { b }));
				case "kit": return new Texture("t75__0_0_10.fsh", kit.GetKitTexture, kit.SetKitTexture, kit.DeleteKitTexture);
				case "mini kit": return new Texture("j00010.fsh", kit.GetMiniKit, kit.SetMiniKit, kit.DeleteMiniKit);
				case "ball":
					Ball ball = (Ball)FifaEnvironment.Balls.SearchId(1);
					return new Texture("t50__1.fsh", ball.GetBallTexture, ball.SetBallTexture, ball.DeleteBallTexture);
				case "shoes":
					Shoes shoes = (Shoes)FifaEnvironment.Shoes.SearchId(1);
					return new Texture("t20__1.fsh", shoes.GetShoes, shoes.SetShoes, shoes.DeleteShoes);
				// Gloves and the armband are static, reached by index or with no object at all.
				case "gloves": return new Texture("t234__0.fsh", () => Gloves.GetGloves(0), b => Gloves.SetGloves(0, b));
				case "armband": return new Texture("to1_s.fsh", () => ArmBand.GetArmBand().GetBitmap(0), ArmBand.SetArmBand);
				case "crowd":
					// The crowd, grass and stadium texture are handled as Fsh, so the second
					// constructor replaces image 0 inside them.
					return new Texture("t203__0_1.fsh", () => Crowd.GetCrowd(Crowd.ECrowdQuantity.Full, 0, 1), f => Crowd.SetCrowd(Crowd.ECrowdQuantity.Full, 0, 1, f));
				case "grass": return new Texture("t229__1_0_1_0.fsh", () => stadium.GetGrassFsh(0, 0), f => stadium.SetGrass(0, 0, f));
				case "net": return new Texture("t54__1.fsh", stadium.GetNet, stadium.SetNet, stadium.DeleteNet);
				case "stadium texture": return new Texture("t226__1_0.fsh", () => stadium.GetTexture(0), f => stadium.SetTexture(f, 0));
				// The covermap and preview take their index as an argument, so each call is
				// wrapped in a lambda.
				case "covermap": return new Texture("covmap-1-1.fsh", () => stadium.GetCovmap(1), b => stadium.SetCovmap(b, 1), () => stadium.DeleteCovmap(1));
				case "preview": return new Texture("s1_0.fsh", () => stadium.GetPreview(0), b => stadium.SetPreview(b, 0), () => stadium.DeletePreview(0));
				case "background": return new Texture("lb1_0.fsh", () => stadium.GetBackground(0), b => stadium.SetBackground(b, 0), () => stadium.DeleteBackground(0));
				case "referee face": return new Texture("t230__1.fsh", referee.GetFaceTexture, referee.SetFaceTexture, referee.DeleteFaceTexture);
				case "referee hair": return new Texture("t231__1.fsh", referee.GetHairTexture, referee.SetHairTexture, referee.DeleteHairTexture);
				case "player face": return new Texture("t21__1.fsh", player.GetFaceTexture, player.SetFaceTexture, player.DeleteFaceTexture);
				case "player hair": return new Texture("t22__1.fsh", player.GetHairTexture, player.SetHairTexture, player.DeleteHairTexture);
				default: return new Texture("j00001.fsh", player.GetPhoto, player.SetPhoto);
			}
		}

		[Theory]
		[InlineData("team logo"), InlineData("team gui logo"), InlineData("team banner"), InlineData("team flags"), InlineData("kit"),
			InlineData("mini kit"), InlineData("ball"), InlineData("shoes"), InlineData("gloves"), InlineData("armband"), InlineData("crowd"),
			InlineData("grass"), InlineData("net"), InlineData("stadium texture"), InlineData("covermap"), InlineData("preview"),
			InlineData("background"), InlineData("referee face"), InlineData("referee hair"), InlineData("player face"),
			InlineData("player hair"), InlineData("player photo")]
		public void AnObjectGetsSetsAndDeletesItsTexture(string kind)
		{
			// The databases and lists are opened here rather than in the constructor, because only
			// this theory needs them to find its objects.
			FifaEnvironment.OpenFifaDb();
			FifaEnvironment.OpenLangDb();
			FifaEnvironment.LoadLists();
			Texture texture = Of(kind);
			// The texture first matches the sample for its file, which shows that Get reads the
			// expected file.
			AssertSample(texture.Sample, texture.Get());
			// The seed is the kind's length, for example 3 for "kit", so kinds with names of
			// different lengths write different pictures.
			Bitmap picture = Pattern(16, 16, kind.Length);
			Assert.True(texture.Set(picture));
			AssertPixels(picture, texture.Get());
			if (texture.Delete != null)
			{
				// A successful delete must leave Get returning null.
				Assert.True(texture.Delete());
				Assert.Null(texture.Get());
			}
		}

		// ---- 5. 3D models -------------------------------------------------------------------

		[Fact]
		public void ABallModelInZdataBecomesAnXFile()
		{
			string x = FifaEnvironment.TempFolder + "\\BallNear.x";
			Bitmap texture = Pattern(4, 4, 3);
			// The texture is written next to the X file as BallNear.png, and the mesh refers to it
			// by name.
			Assert.True(new Ball(1).CreateNear3D(x, texture));
			string text = File.ReadAllText(x);
			// The header marks a text-format DirectX file.
			Assert.StartsWith("xof 0303txt 0032", text);
			Assert.Contains("Mesh Ball0 {", text);
			Assert.Contains(" 1.000000;2.000000;3.000000;,", text);
			// A face is written as a count of 3 followed by three vertex indexes.
			Assert.Contains(" 3;0,1,2;;", text);
			Assert.Contains("\"BallNear.png\";", text);
			AssertPixels(texture, new Bitmap(FifaEnvironment.TempFolder + "\\BallNear.png"));
			// The far model of ball 2 returns false.
			Assert.False(new Ball(2).CreateFar3D(FifaEnvironment.TempFolder + "\\BallFar.x", texture));
		}

		[Fact]
		public void AHeadModelInZdataBecomesAnXFileWithFaceAndHair()
		{
			string x = FifaEnvironment.TempFolder + "\\Player.x";
			Assert.True(new Player(1).CreateHead3D(x));
			string text = File.ReadAllText(x);
			// The head and hair meshes come out as Head0 and Head1, each one naming its own png.
			Assert.Contains("Mesh Head0 {", text);
			Assert.Contains(" 1.000000;102.000000;3.000000;,", text);
			Assert.Contains("Mesh Head1 {", text);
			Assert.Contains(" 11.000000;112.000000;13.000000;,", text);
			Assert.Contains("\"PlayerFace.png\";", text);
			Assert.Contains("\"PlayerHair.png\";", text);

			Referee referee = new Referee(1);
			// The head id field is set directly before the model is built.
			referee.m_refereeheadid = 1;
			Assert.True(referee.CreateHead3D(FifaEnvironment.TempFolder + "\\Referee.x"));
			Assert.Contains("\"RefereeFace.png\";", File.ReadAllText(FifaEnvironment.TempFolder + "\\Referee.x"));
		}

		// ---- rules --------------------------------------------------------------------------

		[Fact]
		public void AnFshKeepsSeveralImagesOfDifferentSizes()
		{
			Fsh fsh = new Fsh(Path.Combine(m_Game.LaunchDir, "Templates", "t75__0_0_#.fsh"));
			Bitmap[] images = { Pattern(5, 3, 1), Pattern(2, 7, 2) };
			// Three bitmaps go in, but the saved file holds two, so the third is not kept.
			fsh.ReplaceBitmaps(images.Concat(new[] { Pattern(1, 1, 3) }).ToArray());
			// The name hash is set before Save.
			fsh.Hash("t75__0_0_10.fsh");
			string path = Path.Combine(m_Game.LaunchDir, "kit.fsh");
			fsh.Save(path);
			// FileSize must equal the number of bytes written.
			Assert.Equal(fsh.FileSize, new FileInfo(path).Length);

			Fsh read = new Fsh(path);
			Assert.Equal(2, read.FshImages.Length);
			AssertPixels(images[0], read.GetBitmap(0));
			AssertPixels(images[1], read.GetBitmaps()[1]);
			Assert.Null(read.GetBitmap(2));
			Color pixel = images[0].GetPixel(1, 0);
			// Raw data stores 4 bytes per pixel in B, G, R, A order, so bytes 4 to 7 are pixel
			// (1,0). Here those are 7, 1, 38 and 255.
			Assert.Equal(new[] { pixel.B, pixel.G, pixel.R, pixel.A }, read.FshImages[0].GetRawData().Skip(4).Take(4));
		}

		[Fact]
		public void TransparentPixelsStayTransparentThroughAnImport()
		{
			Bitmap net = Pattern(4, 4, 5);
			net.SetPixel(3, 3, Color.FromArgb(0, 0, 0, 0));
			net.SetPixel(2, 3, Color.FromArgb(128, 40, 50, 60));
			// After keying and import, (0,0) also reads alpha 0. The fully transparent (3,3) keeps
			// alpha 0, the half-transparent (2,3) keeps 128, and (1,0) is unchanged.
			Bitmap keyed = FifaUtil.MakeAutoTransparent(net);
			Assert.True(FifaEnvironment.ImportBmpIntoZdata("t54__#.fsh", 3, keyed));
			Bitmap read = FifaEnvironment.GetBmpFromZdata("t54__3.fsh", 0);
			Assert.Equal(0, read.GetPixel(0, 0).A);
			Assert.Equal(0, read.GetPixel(3, 3).A);
			Assert.Equal(128, read.GetPixel(2, 3).A);
			Assert.Equal(net.GetPixel(1, 0).ToArgb(), read.GetPixel(1, 0).ToArgb());
		}

		[Fact]
		public void ATemplateMakesTheFileNamedForTheId()
		{
			Bitmap kit = Pattern(16, 16, 4);
			// Id 12 replaces # in the name.
			string path = FifaEnvironment.CreateFshFromTemplate("t75__0_0_#.fsh", 12, kit);
			Assert.EndsWith("t75__0_0_12.fsh", path);
			Fsh made = new Fsh(path);
			AssertPixels(kit, made.GetBitmap(0));
			// The template's second image keeps its own 256×64 size.
			Assert.Equal(new Size(256, 64), made.GetBitmap(1).Size);

			// The id is padded by prefix: j# gives five digits, g_# gives six, t# has no padding,
			// and an unknown x# gives null.
			Assert.EndsWith("j00042.big", FifaEnvironment.CreateBigFromTemplate("j#.big", 42, kit));
			string photo = FifaEnvironment.CreateBigFromTemplate("g_#.big", 42, kit);
			Assert.EndsWith("g_000042.big", photo);
			FifaBigFile big = new FifaBigFile(photo);
			Assert.Equal(new[] { "g_000042.fsh" }, big.GetArchivedFileNames("*"));
			AssertPixels(kit, new Fsh(big.Files[0].GetReader()).GetBitmap(0));
			Assert.EndsWith("t42.big", FifaEnvironment.CreateBigFromTemplate("t#.big", 42, kit));
			Assert.Null(FifaEnvironment.CreateBigFromTemplate("x#.big", 42, kit));
		}

		[Fact]
		public void AnImportRewritesTheBhAndTheFatOfItsArchive()
		{
			Assert.True(FifaEnvironment.ImportBmpIntoZdata("t54__#.fsh", 5, Pattern(8, 8, 6)));
			FifaBigFile zdata = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_44.big"));
			BinaryReader bh = new BinaryReader(File.OpenRead(Path.Combine(m_Game.Data, "zdata_44.bh")));
			// The BH file holds "BHF1", then the file count, then a hash, start and size for each
			// file. The start and size are read back through SwapEndian; the hash is not.
			Assert.Equal("BHF1", new string(bh.ReadChars(4)));
			Assert.Equal(zdata.NFiles, bh.ReadInt32());
			FatFile fat = new FatFile(Fat);
			foreach (FifaFile file in zdata.Files)
			{
				Assert.Equal(FifaUtil.ComputeHash(file.Name), bh.ReadInt32());
				Assert.Equal(file.StartPosition, FifaUtil.SwapEndian(bh.ReadInt32()));
				Assert.Equal(file.CompressedSize, FifaUtil.SwapEndian(bh.ReadInt32()));
				// The fat returns the same bytes as the big file for each entry.
				Assert.Equal(file.GetData(), fat.GetArchivedFile(file.Name).GetData());
			}
			bh.Close();
		}

		[Fact]
		public void ALooseFileWinsOverTheArchivedOne()
		{
			// A loose t20__1.fsh in Data, carrying the colour of t20__0, is read instead of the
			// archived file.
			File.WriteAllBytes(Path.Combine(m_Game.Data, "t20__1.fsh"), GameFolder.Fsh(8, GameFolder.Colour("t20__0.fsh")));
			AssertSample("t20__0.fsh", FifaEnvironment.GetBmpFromZdata("t20__1.fsh", 0));
			string banners = Path.Combine(m_Game.Data, "gui", "assets", "banners");
			Directory.CreateDirectory(banners);
			File.WriteAllBytes(Path.Combine(m_Game.LaunchDir, "bnr_1.fsh"), GameFolder.Fsh(8, GameFolder.Colour("bnr_0.fsh")));
			// In the same way, a loose bnr_1.big placed in the banners folder is read instead of
			// the archived one.
			GameFolder.NewArchive(Path.Combine(banners, "bnr_1.big"), Path.Combine(m_Game.LaunchDir, "bnr_1.fsh"));
			AssertSample("bnr_0.fsh", FifaEnvironment.GetBmpFromGui("data/gui/assets/banners/bnr_1.big"));
		}
	}
}
