/*
 * Drives ArmBandForm the way a user would, by calling its private handlers and setting its
 * controls through the Ui helpers, against a game folder that the constructor fills with kit
 * textures, number fonts, a rebuilt fat index and the program's own folders. xUnit builds a new
 * instance for each test, so each test gets a fresh game folder and form. Most tests open the game
 * with Open, pick a team with Pick, and then check FifaEnvironment's static lists, the archived
 * textures and the form's private fields read by Get. Steps that must show no window go through
 * Quiet. Steps that show dialogs pass their answers to Ui.Answering or Ui.Handling, whose returned
 * arrays list the windows shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArmBandMaster08;
using FifaControls08;
using FifaLibrary08;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 001: each job from the form that Main runs, through its menu, picker, viewer and control
	/// handlers, on the sample game folder. The program's own data (Armbands, Patch, Original, the
	/// help page) is copied beside it as Main finds it; every kit of the sample teams gets a
	/// texture (team 2's without an armband) and the number fonts 1 and 2 are added.
	/// </summary>
	public class ArmBandMasterTests : IDisposable
	{
		private static readonly int[] Kits = { 11, 12, 20, 21, 22, 30, 31, 32, 1000, 1001, 1002, 50002, 50012 };
		/// <summary>
		/// Current-user key holding the library's options; one test writes SaveZdata here, and
		/// Dispose deletes the whole tree, with false so a missing key raises no exception.
		/// </summary>
		private const string OptionsKey = @"SOFTWARE\Fifa Master\FifaLibrary08";
		/// <summary>
		/// Built with FromArgb so it is an unnamed colour and compares equal to pixels read back by
		/// Texture.
		/// </summary>
		private static readonly Color Gold = Color.FromArgb(255, 215, 0);
		private readonly GameFolder m_Game = new GameFolder();
		/// <summary>
		/// Scratch folder, a sibling of the game root, for the generated fsh and png sources.
		/// </summary>
		private readonly string m_Work;
		/// <summary>
		/// Replaced by tests that need a fresh form after writing options or saving; Dispose
		/// disposes whichever form is current.
		/// </summary>
		private ArmBandForm m_Form;

		public ArmBandMasterTests()
		{
			// The form's assembly folder; CodeBase is a URI, so it goes through Uri.LocalPath
			// before Path.GetDirectoryName.
			string program = Path.GetDirectoryName(new Uri(typeof(ArmBandForm).Assembly.CodeBase).LocalPath);
			foreach (string folder in new[] { "Armbands", "Patch", "Original" })
			{
				Directory.CreateDirectory(Path.Combine(m_Game.LaunchDir, folder));
				foreach (string file in Directory.GetFiles(Path.Combine(program, folder)))
					File.Copy(file, Path.Combine(m_Game.LaunchDir, folder, Path.GetFileName(file)));
			}
			File.Copy(Path.Combine(program, "ArmBandMaster08.htm"), Path.Combine(m_Game.LaunchDir, "ArmBandMaster08.htm"));

			m_Work = Path.Combine(m_Game.Root, "..", "armband");
			Directory.CreateDirectory(m_Work);
			// The third argument is the image count: team 2's kits 20, 21 and 22 give k / 10 == 2
			// and get one image, the kit alone; every other id gets two, the second being the
			// armband, e.g. 30 / 10 = 3 and 1000 / 10 = 100.
			List<string> files = Kits.Select(k => GameFolder.FshFile(m_Work, "t75__0_0_" + k + ".fsh", k / 10 == 2 ? 1 : 2)).ToList();
			// t80__ holds the shorts fonts and t81__ the jersey fonts, as the number viewers show;
			// ids 1 and 2 let a test switch from one to the other.
			foreach (string font in new[] { "t80__", "t81__" })
				for (int id = 1; id <= 2; id++)
					files.Add(GameFolder.FshFile(m_Work, font + id + ".fsh", 1));
			GameFolder.NewArchive(Path.Combine(m_Game.Data, "zdata_45.big"), files.ToArray());
			// Regenerated only after the archive is written, so the index includes the new
			// archive.
			new FatFile(Path.Combine(m_Game.Data, "fifa.fat")).RegenerateAndSave();
			// Messages are switched on and off for the whole process; these tests answer them.
			new UserMessage().EnableMessages(true);
			// Built last, once the game data and the message setting are in place.
			m_Form = NewForm();
		}

		public void Dispose()
		{
			m_Form.Dispose();
			Registry.CurrentUser.DeleteSubKeyTree(OptionsKey, false);
		}

		private ArmBandForm NewForm()
		{
			// Set before the form is constructed, because the Armbands, Patch and Original folders
			// and the help page were copied into LaunchDir.
			Environment.CurrentDirectory = m_Game.LaunchDir;
			ArmBandForm form = new ArmBandForm();
			form.Show();
			return form;
		}

		private T Get<T>(string field)
		{
			// Reads a private field of the current form by name.
			return Ui.Get<T>(m_Form, field);
		}

		private Kit Current
		{
			// The kit the form's controls are editing; it changes with the picker and the kit
			// radio buttons.
			get { return Get<Kit>("m_CurrentKit"); }
		}

		/// <summary>Runs a step that must open no window.</summary>
		private static void Quiet(Action action)
		{
			// Ui.Answering returns the windows shown while the action ran; an empty result proves
			// no dialog appeared.
			Assert.Empty(Ui.Answering(action));
		}

		private void Open()
		{
			// Opens silently only while the Install Dir registry value is set; the first test
			// shows that without it a message appears instead.
			Quiet(() => Ui.Click(m_Form, "menuOpenFifa08_Click"));
		}

		private Team Pick(int teamId)
		{
			Team team = (Team)FifaEnvironment.Teams.SearchId(teamId);
			// Selecting the team fires the form's picker handler, which makes the team's home kit
			// current, e.g. Pick(2) makes kit 20 current.
			Quiet(() => m_Form.pickUpControl.combo.SelectedItem = team);
			return team;
		}

		/// <summary>The centre pixel (unnamed; Plain unnames a named colour).</summary>
		private static Color Pixel(Image image)
		{
			// Cast to Bitmap; every image read here comes from a viewer, an fsh or the zdata as a
			// bitmap.
			return ((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2);
		}

		/// <summary>Image i of the kit's texture in the game.</summary>
		private static Color Texture(int kitId, int image)
		{
			// Reads back from the archives, so it sees what the form has written into the game
			// rather than what a viewer shows.
			return Pixel(FifaEnvironment.GetBmpsFromZdata("t75__0_0_" + kitId + ".fsh")[image]);
		}

		private static Color Plain(Color c)
		{
			// Color equality compares the name as well, so Color.Red differs from FromArgb(255, 0,
			// 0); rebuilding from the ARGB values drops the name so it matches GetPixel results.
			return Color.FromArgb(c.A, c.R, c.G, c.B);
		}

		[Fact]
		public void OpenThreeWaysFillsThePickerWithTheTeamsAndTheGenericGoalkeeperTeams()
		{
			ComboBox combo = m_Form.pickUpControl.combo;
			ToolStripMenuItem patch = Get<ToolStripMenuItem>("menuPatch");
			Open();
			Assert.Equal(6, combo.Items.Count);
			Team generic = (Team)FifaEnvironment.Teams.SearchId(5001);
			Assert.Contains(generic, combo.Items.Cast<object>());
			Assert.Equal("GK Generic 5001", generic.ToString());
			// The generic goalkeeper team 5001 holds only kit 50012.
			Assert.Equal(new[] { 50012 }, generic.m_KitList.Cast<Kit>().Select(k => k.Id));
			Assert.True(patch.Enabled);
			// Close asks one question; answering No closes without saving and disables the patch
			// menu.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.No));
			Assert.False(patch.Enabled);

			string lang = Path.Combine(m_Game.Data, "cmn", "fe", "eng.db");
			// Ui.Choose answers the file dialog with eng.db; the game opens with that language
			// database and the same six teams.
			Assert.Single(Ui.Handling(() => Ui.Click(m_Form, "menuOpenLang_Click"), Ui.Choose(lang)));
			Assert.Equal(lang, FifaEnvironment.LangDbFileName);
			Assert.Equal(6, combo.Items.Count);
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.No);

			// Without the registry entry only "Select all" opens the game.
			Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA SPORTS\FIFA 08", true).DeleteValue("Install Dir");
			// With the value gone, the menu shows one message, answered OK, and leaves the game
			// closed.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuOpenFifa08_Click"), DialogResult.OK));
			Assert.False(patch.Enabled);
			// The first handler answers the folder browser with the game root, then fifa.db and
			// eng.db are chosen, three windows in all.
			string[] shown = Ui.Handling(() => Ui.Click(m_Form, "menuOpenAll_Click"),
				f => { Get<FolderBrowserDialog>("browserDialog").SelectedPath = m_Game.Root; f.DialogResult = DialogResult.OK; },
				Ui.Choose(Path.Combine(m_Game.Data, "cmn", "fifa.db")), Ui.Choose(lang));
			Assert.Equal(3, shown.Length);
			Assert.Equal(m_Game.Root, FifaEnvironment.RootDir);
			Assert.True(patch.Enabled);
			Assert.Equal(6, combo.Items.Count);
			// Puts the value back, with a trailing separator.
			Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA SPORTS\FIFA 08", true).SetValue("Install Dir", m_Game.Root + "\\");
		}

		[Fact]
		public void TickingAddsOrRemovesTheGoalkeeperAndThirdKitsOfTheTeamShown()
		{
			Open();
			Team team = Pick(2);
			Assert.Equal(20, Current.Id);
			Quiet(() => Get<RadioButton>("radioAwayKit").Checked = true);
			Kit away = Current;
			Assert.Equal(21, away.Id);

			// Unticking removes kit 22 from the team and the global list, keeps the away kit
			// current and disables the goalkeeper radio.
			Quiet(() => Get<CheckBox>("checkGkKit").Checked = false);
			Assert.Null(team.GetKit(2));
			Assert.Null(FifaEnvironment.Kits.SearchId(22));
			Assert.Same(away, FifaEnvironment.Kits.SearchId(21));
			Assert.Same(away, Current);
			Assert.False(Get<RadioButton>("radioGoalkeeperKit").Enabled);

			// Counts the rewards that are team 2's third kit; adding and removing the kit must add
			// and remove exactly one.
			Func<int> thirdKitRewards = () => FifaEnvironment.Rewards.Cast<RewardList.Reward>().Count(r => r.IsThirdKit(2));
			// The new third kit takes id 23 while the away kit stays current.
			Quiet(() => Get<CheckBox>("checkThirdKit").Checked = true);
			Kit third = team.GetKit(3);
			Assert.Same(third, FifaEnvironment.Kits.SearchId(23));
			Assert.Same(away, Current);
			Assert.Equal(1, thirdKitRewards());
			// The new kit has no texture yet: the game file is reported missing.
			Assert.Single(Ui.Answering(() => Get<RadioButton>("radioThirdKit").Checked = true, DialogResult.OK));
			Assert.Same(third, Current);

			Quiet(() => Get<CheckBox>("checkThirdKit").Checked = false);
			Assert.Null(FifaEnvironment.Kits.SearchId(23));
			Assert.Equal(0, thirdKitRewards());
			Assert.Same(away, FifaEnvironment.Kits.SearchId(21));

			// A team with no kits gets a home kit, and the boxes show that team's kits.
			Team east = (Team)FifaEnvironment.Teams.SearchId(3);
			// Copied with ToArray first, so the loop does not enumerate a list it is changing.
			foreach (Kit kit in east.m_KitList.Cast<Kit>().ToArray())
			{
				east.m_KitList.RemoveId(kit);
				FifaEnvironment.Kits.RemoveId(kit);
			}
			// One answer of OK is enough here; the window count is not checked.
			Ui.Answering(() => m_Form.pickUpControl.combo.SelectedItem = east, DialogResult.OK);
			Assert.True(Get<CheckBox>("checkHomeKit").Checked);
			Assert.False(Get<CheckBox>("checkAwayKit").Checked);
		}

		[Fact]
		public void KitTextureImportsExportsAndDeletesAndTheArmbandComesFromTheArmbandsFolder()
		{
			Open();
			Pick(1);
			Viewer2D kit = Get<Viewer2D>("viewer2DKitTexture"), armband = Get<Viewer2D>("viewer2DArmBand");
			// The armband viewer shows image 1 of kit 10's texture.
			Assert.Equal(GameFolder.Colour("t75__0_0_10.fsh", 1), Pixel(armband.Picture));

			// A PNG replaces only image 0; image 1, the armband, keeps its colour.
			Quiet(() => Ui.Call(kit, "ImportImage", GameFolder.Png(m_Work, "kit.png", Color.Red)));
			Assert.Equal(Plain(Color.Red), Texture(10, 0));
			Assert.Equal(GameFolder.Colour("t75__0_0_10.fsh", 1), Texture(10, 1));

			string fsh = Path.Combine(m_Work, "mine.fsh");
			// A two-image fsh: image 0 blue for the kit, image 1 lime for the armband, so
			// importing it replaces both.
			File.WriteAllBytes(fsh, GameFolder.Fsh(8, Color.Blue, Color.Lime));
			Quiet(() => Ui.Call(kit, "ImportFsh", fsh));
			Assert.Equal(Plain(Color.Blue), Texture(10, 0));
			Assert.Equal(Plain(Color.Lime), Pixel(armband.Picture));

			// Export shows one message and writes the fsh, armband included, into
			// FifaEnvironment.ExportFolder.
			Assert.Single(Ui.Answering(() => Ui.Call(kit, "ExportFsh"), DialogResult.OK));
			Assert.Equal(Plain(Color.Lime), Pixel(new Fsh(Path.Combine(FifaEnvironment.ExportFolder, "t75__0_0_10.fsh")).GetBitmap(1)));

			// Separators are normalised on both sides, since the two paths may mix / and \.
			Assert.Equal(Path.Combine(m_Game.LaunchDir, "Armbands").Replace('/', '\\'), armband.CurrentFolder.Replace('/', '\\'));
			// Default.png from the Armbands folder replaces image 1 with Gold and leaves image 0
			// blue.
			Quiet(() => Ui.Call(armband, "ImportImage", Path.Combine(m_Game.LaunchDir, "Armbands", "Default.png")));
			Assert.Equal(Plain(Color.Blue), Texture(10, 0));
			Assert.Equal(Gold, Texture(10, 1));

			Quiet(() => Ui.Call(kit, "Remove"));
			Assert.Null(kit.Picture);
			// Remove takes the texture out of the fat index as well as the viewer.
			Assert.Null(FifaEnvironment.FatFile.GetArchivedFile("t75__0_0_10.fsh"));
		}

		[Fact]
		public void MiniKitImportsExportsDeletesAndComesFromTheSnapshot()
		{
			Open();
			Pick(1);
			Viewer2D mini = Get<Viewer2D>("viewer2DMiniKit");
			Assert.Equal(GameFolder.Colour("j00010.fsh"), Pixel(mini.Picture));

			Quiet(() => Ui.Call(mini, "ImportImage", GameFolder.Png(m_Work, "mini.png", Color.Yellow, 64, 64)));
			Assert.Equal(Plain(Color.Yellow), Pixel(Current.GetMiniKit()));
			Assert.Single(Ui.Answering(() => Ui.Call(mini, "ExportFsh"), DialogResult.OK));
			Assert.Equal(Plain(Color.Yellow), Pixel(new Fsh(Path.Combine(FifaEnvironment.ExportFolder, "j00010.fsh")).GetBitmap(0)));

			// The snapshot replaces the imported 64 by 64 image with a 128 by 128 one whose pixel
			// (50, 50) has alpha 0; the viewer shows it at that size.
			Quiet(() => Ui.Click(m_Form, "buttonSnapshot_Click"));
			Bitmap snapshot = (Bitmap)Current.GetMiniKit();
			Assert.Equal(new Size(128, 128), snapshot.Size);
			Assert.Equal(0, snapshot.GetPixel(50, 50).A);
			Assert.Equal(snapshot.Size, mini.Picture.Size);

			Quiet(() => Ui.Call(mini, "Remove"));
			Assert.Null(mini.Picture);
			Assert.Null(Current.GetMiniKit());
		}

		[Fact]
		public void NumberFontsFollowTheKitsFontIdsAndAreReplaced()
		{
			Open();
			Pick(1);
			Viewer2D jersey = Get<Viewer2D>("viewer2DJerseyNumbers"), shorts = Get<Viewer2D>("viewer2DShortsNumbers");
			// Each viewer shows font 1, the font id of the current kit.
			Assert.Equal(GameFolder.Colour("t81__1.fsh"), Pixel(jersey.Picture));
			Assert.Equal(GameFolder.Colour("t80__1.fsh"), Pixel(shorts.Picture));

			// The spinner writes the kit's jersey font id and the viewer switches to t81__2; the
			// import that follows then writes into font 2.
			Quiet(() => Get<NumericUpDown>("numericJerseyNumberColorId").Value = 2);
			Assert.Equal(2, Current.m_jerseynumbercolorid);
			Assert.Equal(GameFolder.Colour("t81__2.fsh"), Pixel(jersey.Picture));
			Quiet(() => Ui.Call(jersey, "ImportImage", GameFolder.Png(m_Work, "numbers.png", Color.Orange)));
			Assert.Equal(Plain(Color.Orange), Pixel(JerseyFont.GetJerseyFont(2)));

			Quiet(() => Get<NumericUpDown>("numericShortsNumberColorId").Value = 2);
			Assert.Equal(GameFolder.Colour("t80__2.fsh"), Pixel(shorts.Picture));
			string fsh = Path.Combine(m_Work, "shorts.fsh");
			File.WriteAllBytes(fsh, GameFolder.Fsh(8, Color.Purple));
			Quiet(() => Ui.Call(shorts, "ImportFsh", fsh));
			Assert.Equal(Plain(Color.Purple), Pixel(ShortsFont.GetShortsFont(2)));
			// Font 1 is untouched by the import into font 2.
			Assert.Equal(GameFolder.Colour("t80__1.fsh"), Pixel(ShortsFont.GetShortsFont(1)));
		}

		[Fact]
		public void KitAttributesAreSetFromThePaletteAndTheSpinners()
		{
			Open();
			Pick(3);
			Kit kit = Current;
			// Choosing palette index 3 stores 4 in the kit, index plus one, while the box shows
			// FifaEnvironment.Colors[3].
			Ui.Handling(() => Ui.Click(m_Form, "pictureJerseyColor1_Click"), f => { Ui.Call(f, "Pick", 3); f.DialogResult = DialogResult.OK; });
			Assert.Equal(4, kit.m_jerseycolor1);
			Assert.Equal(FifaEnvironment.Colors[3].Color, Get<PictureBox>("pictureJerseyColor1").BackColor);
			int name = kit.m_namecolor;
			// Cancel leaves the name colour as it was, though index 6 was picked.
			Ui.Handling(() => Ui.Click(m_Form, "pictureNameColor_Click"), f => { Ui.Call(f, "Pick", 6); f.DialogResult = DialogResult.Cancel; });
			Assert.Equal(name, kit.m_namecolor);

			Quiet(() =>
			{
				Get<DomainUpDown>("domainNamePlacement").SelectedIndex = 2;
				Get<DomainUpDown>("domainShortNumberPlacement").SelectedIndex = 0;
				Get<NumericUpDown>("numericCollar").Value = 7;
				Get<NumericUpDown>("numericShortsNumberHotSpotId").Value = 4;
				Get<CheckBox>("checkNumberBack").Checked = false;
				Get<CheckBox>("checkNumberFront").Checked = false;
			});
			// Each spinner writes straight into its kit field: name placement 2, short number
			// placement 0, collar 7, hot spot 4.
			Assert.Equal(new[] { 2, 0, 7, 4 }, new[] { kit.m_nameplacement, kit.m_shortnumberplacement, kit.m_collargeometry, kit.m_shortsnumberhotspotid });
			Assert.False(kit.m_numberplacementback || kit.m_numberplacementfront);
			Label collar = Get<Label>("labelCollarPicture");
			// The collar label's image index follows the collar value.
			Assert.Equal(7, collar.ImageIndex);
			Assert.NotNull(collar.Image);
		}

		[Fact]
		public void ThePreviewGetsTheModelOfTheCollarSleevesAndArmbandWithTheKitsTextures()
		{
			Open();
			Pick(1);
			Viewer3D viewer = Get<Viewer3D>("viewer3D");
			string temp = FifaEnvironment.TempFolder.Replace('\\', '/');
			// Compared by file name only, after normalising separators, since the viewer loads the
			// model from the temp folder.
			Func<string> model = () => Path.GetFileName(viewer.CurrentFile.Replace('\\', '/'));
			Quiet(() => Get<CheckBox>("checkShow3D").Checked = true);
			// kit_0.x is the base model; L is added for long sleeves and A for an armband, as the
			// next steps show.
			Assert.Equal("kit_0.x", model());
			Assert.Equal(GameFolder.Colour("t75__0_0_10.fsh", 0), Pixel(new Bitmap(temp + "/texture.png")));
			Assert.Equal(GameFolder.Colour("t75__0_0_10.fsh", 1), Pixel(new Bitmap(temp + "/armband.png")));
			// Showing the preview writes the kit texture (image 0), the armband (image 1), the
			// model and shoes.png into the temp folder.
			Assert.True(File.Exists(temp + "/kit_0.x") && File.Exists(temp + "/shoes.png"));

			Quiet(() => Get<CheckBox>("checkLongSleeve").Checked = true);
			Assert.Equal("kit_0L.x", model());
			Quiet(() => Get<CheckBox>("checkArmband").Checked = true);
			Assert.Equal("kit_0LA.x", model());
			// A kit without an armband gets the model without one.
			Pick(2);
			// Team 2's kits have no armband image, so the A drops although the box stays ticked.
			Assert.Equal("kit_0L.x", model());

			Quiet(() => Get<CheckBox>("checkShow3D").Checked = false);
			// Unticking unloads the model.
			Assert.Null(viewer.CurrentFile);
		}

		private byte[] Archived(string name)
		{
			return FifaEnvironment.FatFile.GetArchivedFile(name).GetData();
		}

		[Fact]
		public void ThePatchPutsItsModelsIntoTheGameAndUninstallPutsTheOriginalsBack()
		{
			// The program saves into zdata whatever the library's options say.
			Registry.CurrentUser.CreateSubKey(OptionsKey).SetValue("SaveZdata", 0);
			// The form is rebuilt after the option is written, so the option is in place before a
			// form exists.
			m_Form.Dispose();
			m_Form = NewForm();
			Open();
			string[] models = { "m200__.o", "m232__.o", "m335__.o" };
			// The patch shows one message and archives the three models from the Patch folder.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuCreatePatch_Click"), DialogResult.OK));
			foreach (string m in models)
				Assert.Equal(File.ReadAllBytes(Path.Combine(m_Game.LaunchDir, "Patch", m)), Archived(m));
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuUninstallArmBand_Click"), DialogResult.OK));
			foreach (string m in models)
				Assert.Equal(File.ReadAllBytes(Path.Combine(m_Game.LaunchDir, "Original", m)), Archived(m));
			// Meaningful only because the Patch and Original copies of the first model differ.
			Assert.NotEqual(Archived(models[0]), File.ReadAllBytes(Path.Combine(m_Game.LaunchDir, "Patch", models[0])));
		}

		[Fact]
		public void TheBatchAddsTheArmbandToTheKitsOfTheFilteredTeamsKeepingOrReplacingArmbands()
		{
			Open();
			Pick(2);
			// Filter option 1 leaves three teams in the picker, the teams the batch works on.
			Ui.Get<ComboBox>(m_Form.pickUpControl, "m_FilterBy").SelectedIndex = 1;
			Assert.Equal(3, m_Form.pickUpControl.combo.Items.Count);

			// Two dialogs, answered OK then Yes; kits 20 to 22, which had no armband, get Gold as
			// a new image 1 with image 0 kept, and kit 30's armband stays.
			Assert.Equal(2, Ui.Answering(() => Ui.Click(m_Form, "menuAddArmband_Click"), DialogResult.OK, DialogResult.Yes).Length);
			foreach (int id in new[] { 20, 21, 22 })
			{
				Assert.Equal(GameFolder.Colour("t75__0_0_" + id + ".fsh"), Texture(id, 0));
				Assert.Equal(Gold, Texture(id, 1));
			}
			Assert.Equal(GameFolder.Colour("t75__0_0_30.fsh", 1), Texture(30, 1));

			// Answering No keeps existing armbands; the next run with Yes replaces kit 30's but
			// leaves kit 1000's as it was.
			Ui.Answering(() => Ui.Click(m_Form, "menuAddReplaceArmband_Click"), DialogResult.OK, DialogResult.No);
			Assert.Equal(GameFolder.Colour("t75__0_0_30.fsh", 1), Texture(30, 1));
			Ui.Answering(() => Ui.Click(m_Form, "menuAddReplaceArmband_Click"), DialogResult.OK, DialogResult.Yes);
			Assert.Equal(Gold, Texture(30, 1));
			Assert.Equal(GameFolder.Colour("t75__0_0_30.fsh"), Texture(30, 0));
			Assert.Equal(GameFolder.Colour("t75__0_0_1000.fsh", 1), Texture(1000, 1));
		}

		[Fact]
		public void SaveWritesKitsRewardsAndMiniKitsAndAFreshOpenReadsThemBack()
		{
			Open();
			Pick(2);
			Quiet(() => Get<CheckBox>("checkThirdKit").Checked = true);
			Quiet(() => Get<NumericUpDown>("numericCollar").Value = 6);
			Quiet(() => Ui.Call(Get<Viewer2D>("viewer2DMiniKit"), "ImportImage", GameFolder.Png(m_Work, "mini.png", Color.Teal, 128, 128)));
			// Save writes the third kit, its reward, the collar and the mini kit.
			Quiet(() => Ui.Click(m_Form, "menuSave_Click"));

			m_Form.Dispose();
			// A fresh form and Open read everything back from the game files.
			m_Form = NewForm();
			Open();
			Assert.NotNull(FifaEnvironment.Kits.SearchId(23));
			Assert.Equal(6, ((Kit)FifaEnvironment.Kits.SearchId(20)).m_collargeometry);
			Assert.Single(FifaEnvironment.Rewards.Cast<RewardList.Reward>().Where(r => r.IsThirdKit(2)));
			Assert.Equal(Plain(Color.Teal), Pixel(((Kit)FifaEnvironment.Kits.SearchId(20)).GetMiniKit()));
		}

		[Fact]
		public void CloseAndExitAskToSaveAndCancelKeepsTheGameOpen()
		{
			Open();
			Pick(1);
			Quiet(() => Get<NumericUpDown>("numericCollar").Value = 4);
			// Cancel at the save question keeps the game open; Yes saves, closes and re-enables
			// the open menu.
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Cancel);
			Assert.True(Get<bool>("m_OpenFileFlag"));
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Yes);
			Assert.False(Get<bool>("m_OpenFileFlag"));
			Assert.True(Get<ToolStripMenuItem>("menuOpenFifa08").Enabled);
			Open();
			// The collar value saved by the Yes answer is read back on reopening.
			Assert.Equal(4, ((Kit)FifaEnvironment.Kits.SearchId(10)).m_collargeometry);

			// (Exit goes on to Application.Exit, which would end the test run's next modal window.)
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuExit_Click"), DialogResult.Cancel));
			// Cancel at Exit's save question keeps the game open.
			Assert.True(Get<bool>("m_OpenFileFlag"));
		}

		[Fact]
		public void AboutShowsItsLabelsAndHelpOpensThePageBesideTheProgram()
		{
			// One window titled About; its release label is read from the form's m_AboutForm.
			Assert.Equal(new[] { "About" }, Ui.Answering(() => Ui.Click(m_Form, "menuAbout_Click"), DialogResult.OK));
			Assert.Equal("Release 1.0", Get<AboutForm>("m_AboutForm").labelRelease.Text);
			// Ui.ShowHelp returns the page the handler asked to show.
			string page = Ui.ShowHelp(() => Ui.Click(m_Form, "menuHelp_Click")).Replace('\\', '/');
			Assert.Equal(Path.Combine(m_Game.LaunchDir, "ArmBandMaster08.htm"), page);
			Assert.Contains("Install Arm Band Patch", File.ReadAllText(page));
		}
	}
}
