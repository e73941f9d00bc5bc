/*
 * Runs the jobs of the CreationMaster08 main window against a sample game folder. The constructor
 * adds a texture archive, regenerates fifa.fat, shows MainForm and opens the game. Each test then
 * chooses an editor tab through Editor, picks an object through its picker and sets controls on
 * it. It checks the results on the objects in FifaEnvironment, in the viewers and, in the save
 * test, after the game is closed and opened again. Steps that must raise no dialog go through
 * Quiet. The results are compared through Pixel and GameFolder.Colour.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CreationMaster08;
using FifaControls08;
using FifaLibrary08;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 002: each job from the main window that Main runs, through the editors it hosts and their
	/// pickers, viewers and handlers. Besides the sample game, zdata_46.big holds the textures
	/// these jobs show: the game logos of teams 2, 3 and 100, net 2, the clear-day grass and the
	/// crowds of stadium 1, adboards 1 and 2, number fonts 1 and 2, the away kit of team 1 and the
	/// generic kits.
	/// </summary>
	public class CreationMasterTests : IDisposable
	{
		private readonly GameFolder m_Game = new GameFolder();
		/// <summary>
		/// A folder beside the game root, created per test, that holds every image, FSH and model
		/// file the tests import.
		/// </summary>
		private readonly string m_Work;
		private readonly MainForm m_Form;

		public CreationMasterTests()
		{
			m_Work = Path.Combine(m_Game.Root, "..", "creation");
			Directory.CreateDirectory(m_Work);
			// The textures these jobs read: game logos, a net, a grass, crowds, adboards, number
			// fonts and kits. The names hold the ids that the tests later pick, such as kit 11 and
			// keeper kits 50002 and 50012.
			string[] names = { "t122__2.fsh", "t122__3.fsh", "t122__100.fsh", "t54__2.fsh", "t229__1_1_1_0.fsh", "t202__0_3.fsh", "t203__0_3.fsh",
				"t52__1.fsh", "t52__2.fsh", "t80__1.fsh", "t81__1.fsh", "t80__2.fsh", "t81__2.fsh", "t75__0_0_11.fsh", "t75__0_0_5.fsh",
				"t75__0_0_6.fsh", "t75__0_0_50002.fsh", "t75__0_0_50012.fsh" };
			// Each name becomes a one-image FSH file in m_Work, except t229__1_1_1_0.fsh, which
			// gets two images because the grass test reads and replaces image 1.
			GameFolder.NewArchive(Path.Combine(m_Game.Data, "zdata_46.big"), names.Select(n => GameFolder.FshFile(m_Work, n, n.StartsWith("t229") ? 2 : 1)).ToArray());
			// Files are found through fifa.fat, as the archive tests show for a changed zdata
			// file, so the fat is regenerated over the new archive before the game is opened.
			new FatFile(Path.Combine(m_Game.Data, "fifa.fat")).RegenerateAndSave();
			m_Form = new MainForm();
			m_Form.Show();
			// Opening the game here means each test starts with every editor loaded on the sample
			// data.
			Quiet(() => Ui.Click(m_Form, "menuOpen_Click"));
		}

		public void Dispose()
		{
			m_Form.Dispose();
		}

		/// <summary>
		/// Takes the centre pixel and rebuilds it from its four channels into a plain colour that
		/// is compared with GameFolder.Colour. Comparisons with named colours such as Color.Blue go
		/// through ToArgb, because Color equality also weighs a colour's known-colour state.
		/// </summary>
		private static Color Pixel(Image image)
		{
			Color c = ((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2);
			return Color.FromArgb(c.A, c.R, c.G, c.B);
		}

		/// <summary>Runs a step that must open no window.</summary>
		private static void Quiet(Action action)
		{
			Assert.Empty(Ui.Answering(action));
		}

		/// <summary>
		/// Selecting the page in tabEditors shows that editor; the editor form is the page's first
		/// control, as the cast expects.
		/// </summary>
		private T Editor<T>(string page) where T : Form
		{
			Quiet(() => Ui.Get<TabControl>(m_Form, "tabEditors").SelectedTab = Ui.Get<TabPage>(m_Form, page));
			return (T)Ui.Get<TabPage>(m_Form, page).Controls[0];
		}

		private static T Get<T>(object form, string field)
		{
			return Ui.Get<T>(form, field);
		}

		private static void Tab(Form editor, string tabs, string page)
		{
			Quiet(() => Get<TabControl>(editor, tabs).SelectedTab = Get<TabPage>(editor, page));
		}

		/// <summary>
		/// Selecting the stadium in the picker is what loads it into m_CurrentStadium, and the
		/// other tests read the stadium from there.
		/// </summary>
		private StadiumForm Stadium(int id)
		{
			StadiumForm form = Editor<StadiumForm>("pageStadiums");
			Quiet(() => form.pickUpControl.combo.SelectedItem = FifaEnvironment.Stadiums.SearchId(id));
			return form;
		}

		[Fact]
		public void StadiumsArePickedCreatedClonedDeletedAndRefreshed()
		{
			StadiumForm form = Stadium(2);
			PickUpControl picker = form.pickUpControl;
			// The sample has stadiums 1 and 2, so a created stadium takes id 3.
			Assert.Equal(new[] { 1, 2 }, picker.combo.Items.Cast<Stadium>().Select(s => s.Id));
			Assert.Equal("Southport Road", Get<TextBox>(form, "textDatabaseStadiumName").Text);
			// A new stadium has net 0, which the game lacks: it is reported.
			Assert.Single(Ui.Answering(() => Ui.Call(picker, "Create")));
			Stadium created = form.m_CurrentStadium;
			Assert.Equal(3, created.Id);
			Assert.Same(created, picker.combo.SelectedItem);
			// Stadium 1 is picked again so that Clone copies it: the copy takes the next free id,
			// 4, and its capacity of 40000.
			Stadium(1);
			Ui.Answering(() => Ui.Call(picker, "Clone"));
			Assert.Equal(4, form.m_CurrentStadium.Id);
			Assert.Equal(40000, form.m_CurrentStadium.m_capacity);
			// Deleting the clone does not fall back to stadium 1. The editor shows stadium 3,
			// created earlier, again.
			Ui.Answering(() => Ui.Call(picker, "Delete"));
			Assert.Null(FifaEnvironment.Stadiums.SearchId(4));
			Assert.Same(created, form.m_CurrentStadium);
			// RefreshList rebuilds the combo yet keeps stadium 3 current, and three stadiums are
			// listed: 1, 2 and 3.
			Ui.Answering(() => Ui.Call(picker, "RefreshList"));
			Assert.Same(created, form.m_CurrentStadium);
			Assert.Equal(3, picker.combo.Items.Count);
		}

		[Fact]
		public void StadiumGeneralDataIsEditedAndTheHomeTeamOpensInTheTeamEditor()
		{
			StadiumForm form = Stadium(1);
			Stadium stadium = form.m_CurrentStadium;
			// Each control writes straight to the stadium. The database name also renames the
			// picker's entry, the type index 1 is stored as 1, and the home team combo stores team
			// 2's id.
			Quiet(() =>
			{
				Get<TextBox>(form, "textDatabaseStadiumName").Text = "North Park";
				Get<TextBox>(form, "textLocalStadiumName").Text = "Northfield Arena";
				Get<NumericUpDown>(form, "numericCapacity").Value = 52000;
				Get<NumericUpDown>(form, "numericYearBuilt").Value = 1999;
				Get<CheckBox>(form, "checkTrack").Checked = true;
				Get<DomainUpDown>(form, "domainStadiumType").SelectedIndex = 1;
				Get<ComboBox>(form, "comboHomeTeam").SelectedItem = FifaEnvironment.Teams.SearchId(2);
			});
			Assert.Equal("North Park", stadium.m_name);
			Assert.Equal("North Park", form.pickUpControl.combo.Text);
			Assert.Equal("Northfield Arena", stadium.m_LocalName);
			Assert.Equal(new[] { 52000, 1999, 1, 2 }, new[] { stadium.m_capacity, stadium.m_yearbuit, stadium.m_stadiumtype, stadium.m_hometeamid });
			Assert.True(stadium.m_track);

			// A taken id is refused with a message; the next free one is taken.
			NumericUpDown id = Get<NumericUpDown>(form, "numericStadiumId");
			Assert.Single(Ui.Answering(() => id.Value = 2, DialogResult.OK));
			// Stadium 2 holds id 2, so the change is refused and the stadium keeps id 1. With 1
			// and 2 taken, buttonGetId then moves it to 3, where the list finds it.
			Assert.Equal(1, stadium.Id);
			Quiet(() => Ui.Click(form, "buttonGetId_Click"));
			Assert.Equal(3, stadium.Id);
			Assert.Same(stadium, FifaEnvironment.Stadiums.SearchId(3));

			// Double-clicking the home team picture switches MainForm to the team editor and shows
			// team 2, the home team set above.
			Quiet(() => Ui.Click(form, "pictureHomeTeam_DoubleClick"));
			Assert.Same(Ui.Get<TabPage>(m_Form, "pageTeams"), Get<TabControl>(m_Form, "tabEditors").SelectedTab);
			Assert.Equal(2, Get<Team>(Ui.Get<TeamForm>(m_Form, "m_TeamForm"), "m_CurrentTeam").Id);
		}

		[Fact]
		public void PitchGrassAndNetFollowTheStadiumAndAreImported()
		{
			StadiumForm form = Stadium(1);
			Stadium stadium = form.m_CurrentStadium;
			MultiViewer2D grass = Get<MultiViewer2D>(form, "multiViewer2DGrass");
			// No grass shows until a weather is chosen. Weather index 0 for stadium 1 loads
			// t229__1_1_1_0.fsh, whose image 1 is compared.
			Assert.Null(grass.Fsh);
			Quiet(() => Get<DomainUpDown>(form, "domainWeather").SelectedIndex = 0);
			Assert.Equal(GameFolder.Colour("t229__1_1_1_0.fsh", 1), Pixel(grass.Fsh.GetBitmap(1)));
			Quiet(() => Ui.Call(grass, "ShowImage", 1));
			Quiet(() => Ui.Call(grass, "ReplaceImage", GameFolder.Png(m_Work, "grass.png", Color.Olive)));
			// Save stores the replaced image 1 in the stadium's grass for (1, 0). Export writes
			// the archive name t229__1_1_1_0.fsh into the export folder.
			Assert.True((bool)Ui.Call(grass, "Save"));
			Assert.Equal(Color.Olive.ToArgb(), Pixel(stadium.GetGrassFsh(1, 0).GetBitmap(1)).ToArgb());
			Assert.True(File.Exists(Path.Combine(Export(() => Ui.Call(grass, "Export")), "t229__1_1_1_0.fsh")));
			// Another condition has no grass of its own.
			Ui.Answering(() => Get<DomainUpDown>(form, "domainPitchCondition").SelectedIndex = 0, DialogResult.OK);
			// Condition index 0 is stored as 0, and with no grass for it the viewer empties.
			Assert.Equal(0, stadium.m_stadiumcondition);
			Assert.Null(grass.Fsh);

			Viewer2D net = Get<Viewer2D>(form, "viewer2DNet");
			// Stadium 1 shows net 1. The import is stored as net 1, Remove returns false and the
			// net stays shown. Net 2 then loads t54__2.fsh from the constructor's archive.
			Assert.Equal(GameFolder.Colour("t54__1.fsh"), Pixel(net.Picture));
			Quiet(() => Assert.True((bool)Ui.Call(net, "ImportImage", GameFolder.Png(m_Work, "net.png", Color.Navy))));
			Assert.Equal(Color.Navy.ToArgb(), Pixel(Net.GetNet(1)).ToArgb());
			Assert.False((bool)Ui.Call(net, "Remove"));
			Assert.NotNull(net.Picture);
			Quiet(() => Get<NumericUpDown>(form, "numericNet").Value = 2);
			Assert.Equal(2, stadium.m_netcolor);
			Assert.Equal(GameFolder.Colour("t54__2.fsh"), Pixel(net.Picture));
		}

		/// <summary>Answers the folder dialog with the export folder it opens on.</summary>
		private static string Export(Action action)
		{
			// The folder dialog is answered with OK on the folder it opens on, so the exported
			// files land in FifaEnvironment.ExportFolder, which the helper returns.
			Assert.Single(Ui.Answering(action, DialogResult.OK));
			return FifaEnvironment.ExportFolder;
		}

		[Fact]
		public void ModelFilesTextureAndCovermapFollowTheEnvironment()
		{
			StadiumForm form = Stadium(1);
			Stadium stadium = form.m_CurrentStadium;
			Tab(form, "tabEditStadium", "pageStadiumModel");
			MultiViewer2D texture = Get<MultiViewer2D>(form, "multiViewer2DTexture");
			// The model page shows image 0 of texture t226__1_0.fsh. Saving the replaced image
			// stores it in the stadium's texture 0.
			Assert.Equal(GameFolder.Colour("t226__1_0.fsh"), Pixel(texture.Fsh.GetBitmap(0)));
			Quiet(() => Ui.Call(texture, "ReplaceImage", GameFolder.Png(m_Work, "texture.png", Color.Teal)));
			Assert.True((bool)Ui.Call(texture, "Save"));
			Assert.Equal(Color.Teal.ToArgb(), Pixel(stadium.GetTexture(0).GetBitmap(0)).ToArgb());

			ToolStripButton remove = Get<ToolStripButton>(form, "buttonRemove713");
			// Remove stays disabled while the stadium has no m713__1_0.o. Loading answers a Yes
			// question and a file choice, then stores the model's bytes unchanged under that name
			// in zdata.
			Assert.False(remove.Enabled);
			string model = Path.Combine(m_Work, "stadium.o");
			File.WriteAllBytes(model, GameFolder.Model(false));
			Assert.Equal(2, Ui.Handling(() => Ui.Click(form, "buttonLoad713_Click"), f => f.DialogResult = DialogResult.Yes, Ui.Choose(model)).Length);
			Assert.Equal(File.ReadAllBytes(model), FifaEnvironment.GetFileFromZdata("m713__1_0.o").GetData());
			Assert.True(remove.Enabled);
			string folder = Export(() => Ui.Click(form, "buttonModelExport713_Click"));
			Assert.Equal(File.ReadAllBytes(model), File.ReadAllBytes(Path.Combine(folder, "m713__1_0.o")));
			// Removing asks first; No keeps the file.
			Assert.Single(Ui.Answering(() => Ui.Click(form, "buttonRemove713_Click"), DialogResult.No));
			Assert.True(remove.Enabled);
			Assert.Single(Ui.Answering(() => Ui.Click(form, "buttonRemove713_Click"), DialogResult.Yes));
			Assert.False(remove.Enabled);
			Assert.Null(FifaEnvironment.GetFileFromZdata("m713__1_0.o"));

			// The clear-day model has the cover map of the sample; overcast has none.
			Viewer2D shadow = Get<Viewer2D>(form, "viewer2DShadow");
			// No weather radio has been chosen yet, so the cover map viewer starts empty.
			Assert.Null(shadow.Picture);
			Ui.Answering(() => Get<RadioButton>(form, "radioModelClearDay").Checked = true);
			Assert.Equal(GameFolder.Colour("covmap-1-1.fsh"), Pixel(shadow.Picture));
			Quiet(() => Assert.True((bool)Ui.Call(shadow, "ImportImage", GameFolder.Png(m_Work, "covmap.png", Color.Maroon))));
			// The clear-day import is stored as cover map 1, and Remove deletes covmap-1-1.fsh
			// from zdata.
			Assert.Equal(Color.Maroon.ToArgb(), Pixel(stadium.GetCovmap(1)).ToArgb());
			Quiet(() => Assert.True((bool)Ui.Call(shadow, "Remove")));
			Assert.Null(FifaEnvironment.GetFileFromZdata("covmap-1-1.fsh"));
			// Sunset reads its cover map from slot 0, and an imported one goes there.
			Ui.Answering(() => Get<RadioButton>(form, "radioModelSunset").Checked = true);
			Quiet(() => Assert.True((bool)Ui.Call(shadow, "ImportImage", GameFolder.Png(m_Work, "sunset.png", Color.Navy))));
			// GetCovmap(4) returns the navy import that went to slot 0.
			Quiet(() => Assert.Equal(Color.Navy.ToArgb(), Pixel(stadium.GetCovmap(4)).ToArgb()));
			// Clearing the clear-day check sets m_hasclearday to false and disables its radio, so
			// that weather can no longer be chosen.
			Quiet(() => Get<CheckBox>(form, "checkModelClearDay").Checked = false);
			Assert.False(stadium.m_hasclearday);
			Assert.False(Get<RadioButton>(form, "radioModelClearDay").Enabled);
		}

		[Fact]
		public void GuiPreviewAndBackgroundAreEditedPerEnvironment()
		{
			StadiumForm form = Stadium(1);
			Stadium stadium = form.m_CurrentStadium;
			Tab(form, "tabEditStadium", "pageStadiumGui");
			Viewer2D preview = Get<Viewer2D>(form, "viewer2DPreview"), background = Get<Viewer2D>(form, "viewer2DBackground");
			// The GUI page starts on preview s1_0.fsh and background lb1_0.fsh. Rainy day has no
			// preview, so the picture empties.
			Assert.Equal(GameFolder.Colour("s1_0.fsh"), Pixel(preview.Picture));
			Assert.Equal(GameFolder.Colour("lb1_0.fsh"), Pixel(background.Picture));
			Quiet(() => Get<RadioButton>(form, "radioStadiumGuiRainyDay").Checked = true);
			Assert.Null(preview.Picture);
			Quiet(() => Ui.Call(preview, "ImportImage", GameFolder.Png(m_Work, "preview.png", Color.Gold)));
			Quiet(() => Ui.Call(background, "ImportFsh", GameFolder.FshFile(m_Work, "background.fsh", 1)));
			// Rainy-day imports are stored in slot 2 of both the preview and the background. The
			// export names the file s1_2.fsh, after the stadium and that slot.
			Assert.Equal(Color.Gold.ToArgb(), Pixel(stadium.GetPreview(2)).ToArgb());
			Assert.Equal(GameFolder.Colour("background.fsh"), Pixel(stadium.GetBackground(2)));
			Assert.Equal(Color.Gold.ToArgb(), Pixel(preview.Picture).ToArgb());
			string folder = Export(() => Ui.Call(preview, "ExportFsh"));
			Assert.Equal(Color.Gold.ToArgb(), Pixel(new FifaLibrary08.Fsh(Path.Combine(folder, "s1_2.fsh")).GetBitmap(0)).ToArgb());
			Quiet(() => Ui.Call(preview, "Remove"));
			Assert.Null(preview.Picture);
			Assert.Null(stadium.GetPreview(2));
			// Overcast shows s1_0.fsh again, the file seen at the start, so removing the rainy-day
			// preview left it untouched.
			Quiet(() => Get<RadioButton>(form, "radioStadiumGuiOvercast").Checked = true);
			Assert.Equal(GameFolder.Colour("s1_0.fsh"), Pixel(preview.Picture));
		}

		[Fact]
		public void CrowdColourShowsItsCrowdsAndASavedCrowdServesEveryWeather()
		{
			StadiumForm form = Stadium(1);
			Tab(form, "tabEditStadium", "pageCrowd");
			MultiViewer2D half = Get<MultiViewer2D>(form, "multiViewer2DHalfCrowd"), full = Get<MultiViewer2D>(form, "multiViewer2DFullCrowd");
			// Stadium 1 has seat colour 3, so both viewers show crowds t202__0_3 and t203__0_3.
			Assert.Equal(GameFolder.Colour("t202__0_3.fsh"), Pixel(half.Fsh.GetBitmap(0)));
			Assert.Equal(GameFolder.Colour("t203__0_3.fsh"), Pixel(full.Fsh.GetBitmap(0)));
			Assert.Single(Ui.Answering(() => Get<NumericUpDown>(form, "numericCrowdColor").Value = 1));
			Assert.Equal(1, form.m_CurrentStadium.m_seatcolor);
			// With colour 1 the half-crowd viewer is empty and the full-crowd viewer shows
			// t203__0_1.fsh.
			Assert.Null(half.Fsh);
			Assert.Equal(GameFolder.Colour("t203__0_1.fsh"), Pixel(full.Fsh.GetBitmap(0)));
			Quiet(() => Ui.Call(full, "ReplaceImage", GameFolder.Png(m_Work, "crowd.png", Color.Purple)));
			Assert.True((bool)Ui.Call(full, "Save"));
			// A single saved full crowd is returned for each weather from 0 to 5 at colour 1.
			for (int weather = 0; weather <= 5; weather++)
				Assert.Equal(Color.Purple.ToArgb(), Pixel(Crowd.GetCrowd(Crowd.ECrowdQuantity.Full, weather, 1).GetBitmap(0)).ToArgb());
		}

		/// <summary>Answers the colour selector with palette entry index.</summary>
		private static void PickColour(Action click, int index)
		{
			// The editors store the chosen entry one above its index. Index 6 becomes jersey
			// colour 7, 21 becomes shorts number colour 22 and 9 becomes team primary colour 10.
			Assert.Single(Ui.Handling(click, f => { Ui.Call(f, "Pick", index); f.DialogResult = DialogResult.OK; }));
		}

		[Fact]
		public void GlovesArmbandAndTheGenericKitsAreEditedWithTheirPreviews()
		{
			GlovesForm form = Editor<GlovesForm>("pageAccessories");
			Viewer2D gloves = Get<Viewer2D>(form, "viewer2DGloves");
			Assert.Equal(GameFolder.Colour("t234__0.fsh"), Pixel(gloves.Picture));
			Quiet(() => Ui.Call(gloves, "ImportImage", GameFolder.Png(m_Work, "gloves.png", Color.Lime)));
			// The gloves import is stored as gloves 0. The 3D check loads gloves.x from the temp
			// folder.
			Assert.Equal(Color.Lime.ToArgb(), Pixel(Gloves.GetGloves(0)).ToArgb());
			Quiet(() => Get<CheckBox>(form, "checkShow3DGloves").Checked = true);
			Assert.Equal(FifaEnvironment.TempFolder + "\\gloves.x", Get<Viewer3D>(form, "viewer3DGloves").CurrentFile);
			MultiViewer2D armband = Get<MultiViewer2D>(form, "multiViewer2DArmBand");
			Assert.Equal(GameFolder.Colour("to1_s.fsh"), Pixel(armband.Fsh.GetBitmap(0)));
			Quiet(() => Ui.Call(armband, "ReplaceImage", GameFolder.Png(m_Work, "armband.png", Color.Orange)));
			Assert.True((bool)Ui.Call(armband, "Save"));
			// The armband is saved only through the viewer's Save, after which ArmBand returns the
			// orange image.
			Assert.Equal(Color.Orange.ToArgb(), Pixel(ArmBand.GetArmBand().GetBitmap(0)).ToArgb());

			Tab(form, "tabControlAccessories", "pageKits");
			// Before a kit is chosen a colour box opens nothing.
			Quiet(() => Ui.Click(form, "pictureJerseyColor1_Click"));
			Viewer2D texture = Get<Viewer2D>(form, "viewer2DKitTexture");
			// The training kit is kit 6, the referee kit shows texture t75__0_0_5.fsh and the
			// goalkeeper kit starts on 50002.
			Quiet(() => Get<RadioButton>(form, "radioTrainingKit").Checked = true);
			Assert.Equal(6, Get<Kit>(form, "m_CurrentKit").Id);
			Quiet(() => Get<RadioButton>(form, "radioRefereeKit").Checked = true);
			Assert.Equal(GameFolder.Colour("t75__0_0_5.fsh"), Pixel(texture.Picture));
			Quiet(() => Get<RadioButton>(form, "radioGoalkeeperKit").Checked = true);
			Assert.Equal(50002, Get<Kit>(form, "m_CurrentKit").Id);
			// The keeper kit number runs from 0 to 1, and value 1 selects kit 50012 and its
			// texture.
			Assert.Equal(1, Get<NumericUpDown>(form, "numericGoalkeeperKits").Maximum);
			Quiet(() => Get<NumericUpDown>(form, "numericGoalkeeperKits").Value = 1);
			Kit kit = Get<Kit>(form, "m_CurrentKit");
			Assert.Equal(50012, kit.Id);
			Assert.Equal(GameFolder.Colour("t75__0_0_50012.fsh"), Pixel(texture.Picture));
			PickColour(() => Ui.Click(form, "pictureJerseyColor2_Click"), 6);
			PickColour(() => Ui.Click(form, "pictureShortsNumberColor_Click"), 21);
			Quiet(() => Get<DomainUpDown>(form, "domainShortNumberPlacement").SelectedIndex = 2);
			// Jersey colour index 6 is stored as 7, shorts number colour index 21 as 22, and
			// number placement index 2 as 2.
			Assert.Equal(new[] { 7, 22, 2 }, new[] { kit.m_jerseycolor2, kit.m_shortsnumbercolorid, kit.m_shortnumberplacement });
			Quiet(() => Get<CheckBox>(form, "checkShow3D").Checked = true);
			Quiet(() => Ui.Call(texture, "ImportImage", GameFolder.Png(m_Work, "gkkit.png", Color.Khaki)));
			Assert.Equal(Color.Khaki.ToArgb(), Pixel(kit.GetKitTexture()).ToArgb());
			// The 3D file of a kit is kit_ followed by its collar geometry and .x, in the temp
			// folder.
			Assert.Equal(FifaEnvironment.TempFolder + "\\kit_" + kit.m_collargeometry + ".x", Get<Viewer3D>(form, "viewer3DKit").CurrentFile);
		}

		private TeamForm Team(int id)
		{
			// Selecting the team in the picker loads it into the private m_CurrentTeam, which
			// Current reads.
			TeamForm form = Editor<TeamForm>("pageTeams");
			Quiet(() => form.pickUpControl.combo.SelectedItem = FifaEnvironment.Teams.SearchId(id));
			return form;
		}

		private static Team Current(TeamForm form)
		{
			return Get<Team>(form, "m_CurrentTeam");
		}

		[Fact]
		public void TeamsArePickedCreatedWithOrWithoutASquadClonedAndDeleted()
		{
			TeamForm form = Team(1);
			PickUpControl picker = form.pickUpControl;
			// Four teams are listed, 1, 2, 3 and 100, so a new team takes id 4.
			Assert.Equal(4, picker.combo.Items.Count);
			// A Yes answer creates the team with a squad: formation 801, the country of the team
			// shown before and 18 players, each added to the player list.
			Assert.Single(Ui.Answering(() => Ui.Call(picker, "Create"), DialogResult.Yes));
			Team team = Current(form);
			Assert.Equal(4, team.Id);
			Assert.Same(team, picker.combo.SelectedItem);
			// The first generic formation of 801..899 and the settings of the team shown before.
			Assert.Equal(801, team.m_formationid);
			Assert.Equal(FifaEnvironment.Countries.SearchId(1), team.m_Country);
			Assert.NotNull(team.GetGameLogo());
			Assert.Equal(18, team.m_Roster.Count);
			Player keeper = ((TeamPlayer)team.m_Roster[0]).m_Player;
			Assert.Same(keeper, FifaEnvironment.Players.SearchId(keeper.Id));
			Assert.Equal(1, keeper.m_nationality);
			// Players 0..10 take the formation's places in order, the bench places (i * 3) % 11.
			Assert.Equal(new[] { 0, 3, 4, 6, 7, 16, 17, 18, 26, 30, 28, 0, 6, 17, 30, 3, 7, 18 }.OrderBy(r => r),
				team.m_Roster.Cast<TeamPlayer>().Select(tp => tp.m_Player.m_preferredposition1).OrderBy(r => r));
			// The 18 players are 11 starters on the formation's roles and 7 substitutes.
			Assert.Equal(11, team.m_Roster.Cast<TeamPlayer>().Count(tp => tp.m_position < (int)ERole.Substitute));
			Assert.Equal(7, team.m_Roster.Cast<TeamPlayer>().Count(tp => tp.m_position == (int)ERole.Substitute));

			// A No answer creates team 5 with an empty roster.
			Assert.Single(Ui.Answering(() => Ui.Call(picker, "Create"), DialogResult.No));
			Assert.Equal(5, Current(form).Id);
			Assert.Empty(Current(form).m_Roster);

			Team original = (Team)FifaEnvironment.Teams.SearchId(1);
			Quiet(() => picker.combo.SelectedItem = original);
			Ui.Answering(() => Ui.Call(picker, "Clone"));
			Team clone = Current(form);
			// The clone of team 1 takes id 6 and the same database name, but no players. Team 1
			// holds kits 10 to 12, and the clone's only kit is 60.
			Assert.Equal(6, clone.Id);
			Assert.Equal(original.m_teamname, clone.m_teamname);
			Assert.Empty(clone.m_Roster);
			Assert.Equal(new[] { 60 }, clone.m_KitList.Cast<Kit>().Select(k => k.Id));
			// Deleting the clone leaves team 1's kits 10, 11 and 12, with kit 10 still in
			// FifaEnvironment.Kits. RefreshList keeps the team then shown.
			Ui.Answering(() => Ui.Call(picker, "Delete"));
			Assert.Null(FifaEnvironment.Teams.SearchId(6));
			Assert.NotSame(clone, Current(form));
			Assert.Equal(new[] { 10, 11, 12 }, original.m_KitList.Cast<Kit>().Select(k => k.Id));
			Assert.Same(original.GetKit(0), FifaEnvironment.Kits.SearchId(10));
			Team shown = Current(form);
			Ui.Answering(() => Ui.Call(picker, "RefreshList"));
			Assert.Same(shown, Current(form));
		}

		[Fact]
		public void TeamGeneralDataIsEditedAndAFreeIdIsTaken()
		{
			TeamForm form = Team(2);
			Team team = Current(form);
			Quiet(() =>
			{
				Get<TextBox>(form, "textStandardTeamName").Text = "Southport";
				Get<TextBox>(form, "textFullTeamName").Text = "Southport Rovers AFC";
				Get<TextBox>(form, "textShortTeamName").Text = "SPR";
				Get<TextBox>(form, "textDatabaseTeamName").Text = "Southport R";
				Get<ComboBox>(form, "comboStadiums").SelectedItem = FifaEnvironment.Stadiums.SearchId(1);
				Get<ComboBox>(form, "comboOpponent").SelectedItem = FifaEnvironment.Teams.SearchId(3);
				Get<ComboBox>(form, "comboYouthPlayers").SelectedItem = FifaEnvironment.Countries.SearchId(2);
				Get<ComboBox>(form, "comboSpeechLanguage").SelectedIndex = 3;
				Get<DomainUpDown>(form, "domainHomeCrowd").SelectedIndex = 3;
				Get<NumericUpDown>(form, "numericInitialBudget").Value = 7500000;
				Get<NumericUpDown>(form, "numericStarsDomesticPrestige").Value = 12;
				Get<NumericUpDown>(form, "numericStarsInternationalPrestige").Value = 9;
				Get<TrackBar>(form, "labeledTrackChemistry").Value = 80;
				Get<TrackBar>(form, "labeledTrackOverall").Value = 77;
			});
			// Each control writes straight to the team. The standard name also renames the
			// picker's entry, and the combos store ids: stadium 1, opponent 3, youth country 2.
			Assert.Equal("Southport", form.pickUpControl.combo.Text);
			Assert.Equal(new[] { "Southport", "Southport Rovers AFC", "SPR", "Southport R" }, new[] { team.m_Name, team.m_FullName, team.m_ShortName, team.m_teamname });
			// Speech language index 3 and home crowd index 3 are both stored as 3.
			Assert.Equal(new[] { 1, 3, 2, 3, 3, 7500000, 12, 9, 80, 77 }, new[] { team.m_stadiumid, team.m_opponent, team.m_signsyouthplayersfrom, team.m_speechcountryid,
				team.m_homecrowdsize, team.m_initialtransferbudget, team.m_domesticprestige, team.m_internationalprestige, team.m_teamchemistry, team.m_overallrating });
			Assert.Same(FifaEnvironment.Stadiums.SearchId(1), team.m_Stadium);
			PickColour(() => Ui.Click(form, "pictureTeamPrimColor_Click"), 9);
			// Palette entry 9 is stored as colour 10. The picture box shows entry 9 of the private
			// c_TeamColorPalette, read here by reflection.
			Assert.Equal(10, team.m_teamprimarycolor);
			Assert.Equal(Get<PictureBox>(form, "pictureTeamPrimColor").BackColor, ((Color[])typeof(TeamForm).GetField("c_TeamColorPalette",
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[9]);

			NumericUpDown id = Get<NumericUpDown>(form, "numericTeamId");
			// Team 1 holds id 1, so the change is refused and the team keeps 2. buttonGetId then
			// moves it to 4, and id 2 is left empty.
			Assert.Single(Ui.Answering(() => id.Value = 1, DialogResult.OK));
			Assert.Equal(2, team.Id);
			Ui.Answering(() => Ui.Click(form, "buttonGetId_Click"));
			Assert.Equal(4, team.Id);
			Assert.Same(team, FifaEnvironment.Teams.SearchId(4));
			Assert.Null(FifaEnvironment.Teams.SearchId(2));
		}

		[Fact]
		public void TeamLogoBannerAndGameLogoAreImportedExportedAndDeleted()
		{
			TeamForm form = Team(1);
			Team team = Current(form);
			Viewer2D game = Get<Viewer2D>(form, "viewer2DGameLogo");
			// Team 1's game logo is t122__1.fsh. The export writes a file of that name, and after
			// Remove the team has no game logo.
			Assert.Equal(GameFolder.Colour("t122__1.fsh"), Pixel(game.Picture));
			Quiet(() => Ui.Call(game, "ImportImage", GameFolder.Png(m_Work, "game.png", Color.Tomato)));
			Assert.Equal(Color.Tomato.ToArgb(), Pixel(team.GetGameLogo()).ToArgb());
			string folder = Export(() => Ui.Call(game, "ExportFsh"));
			Assert.True(File.Exists(Path.Combine(folder, "t122__1.fsh")));
			Quiet(() => Ui.Call(game, "Remove"));
			Assert.Null(game.Picture);
			Assert.Single(Ui.Answering(() => Assert.Null(team.GetGameLogo())));

			Tab(form, "tabEditTeam", "pageTeamGui");
			Viewer2D logo = Get<Viewer2D>(form, "viewer2DGuiLogo"), banner = Get<Viewer2D>(form, "viewer2DGuiBanner");
			// The GUI page shows logo t1.fsh and banner bnr_1.fsh. An image import and an FSH
			// import are stored on the team, and the exported t1.fsh holds the imported colour.
			Assert.Equal(GameFolder.Colour("t1.fsh"), Pixel(logo.Picture));
			Assert.Equal(GameFolder.Colour("bnr_1.fsh"), Pixel(banner.Picture));
			Quiet(() => Ui.Call(logo, "ImportImage", GameFolder.Png(m_Work, "logo.png", Color.SeaGreen)));
			Quiet(() => Ui.Call(banner, "ImportFsh", GameFolder.FshFile(m_Work, "banner.fsh", 1)));
			Assert.Equal(Color.SeaGreen.ToArgb(), Pixel(team.GetGuiLogo()).ToArgb());
			Assert.Equal(GameFolder.Colour("banner.fsh"), Pixel(team.GetGuiBanner()));
			folder = Export(() => Ui.Call(logo, "ExportFsh"));
			Assert.Equal(Color.SeaGreen.ToArgb(), Pixel(new FifaLibrary08.Fsh(Path.Combine(folder, "t1.fsh")).GetBitmap(0)).ToArgb());
			Quiet(() => Ui.Call(banner, "Remove"));
			Assert.Null(team.GetGuiBanner());
		}

		[Fact]
		public void KitsAreSwitchedAddedRemovedAndEditedWithTheirFontsAndPreview()
		{
			TeamForm form = Team(1);
			Team team = Current(form);
			Tab(form, "tabEditTeam", "pageTeamKits");
			Viewer2D texture = Get<Viewer2D>(form, "viewer2DKitTexture");
			// The kit page opens on kit 10, the home kit, with its texture, mini kit j00010.fsh
			// and number fonts t81__1 and t80__1. The away radio moves to kit 11.
			Assert.Equal(10, Get<Kit>(form, "m_CurrentKit").Id);
			Assert.Equal(GameFolder.Colour("t75__0_0_10.fsh"), Pixel(texture.Picture));
			Assert.Equal(GameFolder.Colour("j00010.fsh"), Pixel(Get<Viewer2D>(form, "viewer2DMiniKit").Picture));
			Assert.Equal(GameFolder.Colour("t81__1.fsh"), Pixel(Get<Viewer2D>(form, "viewer2DJerseyNumbers").Picture));
			Assert.Equal(GameFolder.Colour("t80__1.fsh"), Pixel(Get<Viewer2D>(form, "viewer2DShortsNumbers").Picture));
			Ui.Answering(() => Get<RadioButton>(form, "radioAwayKit").Checked = true);
			Kit kit = Get<Kit>(form, "m_CurrentKit");
			Assert.Equal(11, kit.Id);
			// Showing a kit leaves its number flags as the data holds them.
			Assert.All(new[] { team.GetKit(0), kit }, k => Assert.True(k.m_numberplacementback && k.m_numberplacementfront));
			Assert.Equal(GameFolder.Colour("t75__0_0_11.fsh"), Pixel(texture.Picture));

			// The third kit comes and goes with its reward; home and away kits stay.
			Quiet(() => Get<CheckBox>(form, "checkThirdKit").Checked = true);
			Assert.Same(team.GetKit(3), FifaEnvironment.Kits.SearchId(13));
			Assert.True(Get<RadioButton>(form, "radioThirdKit").Enabled);
			Assert.Contains(FifaEnvironment.Rewards.Cast<RewardList.Reward>(), r => r.IsThirdKit(1));
			// Unchecking deletes kit 13 but leaves the away kit current. Unchecking the away kit
			// is undone, so the box stays checked and kit 11 stays.
			Quiet(() => Get<CheckBox>(form, "checkThirdKit").Checked = false);
			Assert.Null(FifaEnvironment.Kits.SearchId(13));
			Assert.Same(kit, Get<Kit>(form, "m_CurrentKit"));
			Quiet(() => Get<CheckBox>(form, "checkAwayKit").Checked = false);
			Assert.True(Get<CheckBox>(form, "checkAwayKit").Checked);
			Assert.Same(kit, FifaEnvironment.Kits.SearchId(11));

			PickColour(() => Ui.Click(form, "pictureJerseyColor1_Click"), 4);
			PickColour(() => Ui.Click(form, "pictureShortNumberColor_Click"), 7);
			Quiet(() =>
			{
				Get<DomainUpDown>(form, "domainNamePlacement").SelectedIndex = 2;
				Get<CheckBox>(form, "checkNumberFront").Checked = false;
				Get<NumericUpDown>(form, "numericShortsNumberHotSpotId").Value = 4;
				Get<NumericUpDown>(form, "numericJerseyNumberColorId").Value = 1;
			});
			// Colour index 4 is stored as 5, index 7 as 8 and name placement index 2 as 2. The
			// front number is cleared while the back number stays on.
			Assert.Equal(new[] { 5, 8, 2, 1, 0, 4, 1 }, new[] { kit.m_jerseycolor1, kit.m_shortnumbercolor, kit.m_nameplacement,
				kit.m_numberplacementback ? 1 : 0, kit.m_numberplacementfront ? 1 : 0, kit.m_shortsnumberhotspotid, kit.m_jerseynumbercolorid });
			Viewer2D numbers = Get<Viewer2D>(form, "viewer2DJerseyNumbers");
			Assert.Equal(GameFolder.Colour("t81__1.fsh"), Pixel(numbers.Picture));
			// The jersey numbers viewer shows font 1, and an import there replaces jersey font 1
			// itself.
			Quiet(() => Ui.Call(numbers, "ImportImage", GameFolder.Png(m_Work, "numbers.png", Color.Indigo)));
			Assert.Equal(Color.Indigo.ToArgb(), Pixel(JerseyFont.GetJerseyFont(1)).ToArgb());

			Quiet(() =>
			{
				Get<NumericUpDown>(form, "numericCollar").Value = 3;
				Get<CheckBox>(form, "checkLongSleeve").Checked = true;
				Get<CheckBox>(form, "checkShow3D").Checked = true;
			});
			Assert.Equal(3, kit.m_collargeometry);
			// Collar 3 with long sleeves loads kit_3L.x, the L following the collar number.
			Assert.Equal(FifaEnvironment.TempFolder + "\\kit_3L.x", Get<Viewer3D>(form, "viewer3D").CurrentFile);
			Quiet(() => Ui.Call(texture, "ImportImage", GameFolder.Png(m_Work, "away.png", Color.Chocolate)));
			Assert.Equal(Color.Chocolate.ToArgb(), Pixel(kit.GetKitTexture()).ToArgb());
			Quiet(() => Ui.Call(Get<Viewer2D>(form, "viewer2DMiniKit"), "ImportImage", GameFolder.Png(m_Work, "mini.png", Color.Sienna)));
			Assert.Equal(Color.Sienna.ToArgb(), Pixel(kit.GetMiniKit()).ToArgb());

			// No label covers a control beside it on any page of the team editor.
			foreach (TabPage page in Get<TabControl>(form, "tabEditTeam").TabPages)
				foreach (Label label in page.Controls.OfType<Label>())
					Assert.DoesNotContain(page.Controls.Cast<Control>(), c => c != label && c.Bounds.IntersectsWith(label.Bounds));
		}

		[Fact]
		public void BallAdboardsAndFlagsFollowTheTeam()
		{
			TeamForm form = Team(1);
			Team team = Current(form);
			Tab(form, "tabEditTeam", "pageTeamBall");
			Viewer2D ball = Get<Viewer2D>(form, "viewer2DBall");
			// Ball 1 shows t50__1.fsh, and ball type 2 shows nothing.
			Assert.Equal(GameFolder.Colour("t50__1.fsh"), Pixel(ball.Picture));
			Quiet(() => Get<NumericUpDown>(form, "numericBall").Value = 2);
			Assert.Equal(2, team.m_balltype);
			Assert.Null(ball.Picture);

			Tab(form, "tabEditTeam", "pageTeamAdboard");
			Viewer2D adboard = Get<Viewer2D>(form, "viewer2DAdboard");
			Button save = Get<Button>(form, "buttonSaveAdboards");
			Assert.Equal(GameFolder.Colour("t52__1.fsh"), Pixel(adboard.Picture));
			Assert.False(save.Enabled);
			// An adboard import enables Save but leaves adboard 1 unchanged until
			// buttonSaveAdboards stores it and disables Save again.
			Quiet(() => Ui.Call(adboard, "ImportImage", GameFolder.Png(m_Work, "adboard.png", Color.Salmon)));
			Assert.True(save.Enabled);
			Assert.Equal(GameFolder.Colour("t52__1.fsh"), Pixel(Adboard.GetAdboard(1)));
			Quiet(() => Ui.Click(form, "buttonSaveAdboards_Click"));
			Assert.Equal(Color.Salmon.ToArgb(), Pixel(Adboard.GetAdboard(1)).ToArgb());
			Assert.False(save.Enabled);
			// Adboard 2 is stored on the team and loads t52__2.fsh.
			Quiet(() => Get<NumericUpDown>(form, "numericAdboards").Value = 2);
			Assert.Equal(2, team.m_adboardid);
			Assert.Equal(GameFolder.Colour("t52__2.fsh"), Pixel(adboard.Picture));

			Tab(form, "tabEditTeam", "pageTeamFlags");
			FlowLayoutPanel flags = Get<FlowLayoutPanel>(form, "flowPanelFlags");
			// Team 1 has one flag, t13__1_0_0.fsh. Its import reaches team.GetFlags() after
			// buttonSaveFlags.
			Assert.Single(flags.Controls);
			Viewer2D flag = (Viewer2D)flags.Controls[0];
			Assert.Equal(GameFolder.Colour("t13__1_0_0.fsh"), Pixel(flag.Picture));
			Quiet(() => Ui.Call(flag, "ImportImage", GameFolder.Png(m_Work, "flag.png", Color.Firebrick)));
			Quiet(() => Ui.Click(form, "buttonSaveFlags_Click"));
			Assert.Equal(Color.Firebrick.ToArgb(), Pixel(team.GetFlags()[0]).ToArgb());
			// The generic-banner check writes its state straight to m_genericbanner.
			Quiet(() => Get<CheckBox>(form, "checkGenericBanner").Checked = !team.m_genericbanner);
			Assert.Equal(team.m_genericbanner, Get<CheckBox>(form, "checkGenericBanner").Checked);
		}

		[Fact]
		public void FormationAndTacticsAreShownAndEdited()
		{
			TeamForm form = Team(1);
			Team team = Current(form);
			Tab(form, "tabEditTeam", "pageTeamFormation");
			ComboBox formations = Get<ComboBox>(form, "comboTeamFormation");
			// Three formations are listed, 10, 800 and 801, and the team uses 10. The pitch panel
			// shows 11 places for the 3 roster players, each labelled with jersey number and name.
			Assert.Equal(new[] { 10, 800, 801 }, formations.Items.Cast<Formation>().Select(f => f.Id));
			Assert.Equal(10, ((Formation)formations.SelectedItem).Id);
			Assert.Equal(3, Get<ListView>(form, "listViewRoster").Items.Count);
			string[] pitch = Get<Panel>(form, "panelFormation").Controls.Cast<Control>().Select(c => c.Text).ToArray();
			Assert.Equal(11, pitch.Length);
			Assert.Contains("1 Keeper", pitch);
			Assert.Contains("2 Fullback", pitch);
			// The boxes start on the team's tactics: attack index 1, attack tactics 3 and 0,
			// defence tactics 0 and 4.
			Assert.Equal(new[] { 1, 3, 0, 0, 4 }, new[] { Get<DomainUpDown>(form, "domainAttack").SelectedIndex, Get<DomainUpDown>(form, "domainAttackTactic1").SelectedIndex,
				Get<DomainUpDown>(form, "domainAttackTactic2").SelectedIndex, Get<DomainUpDown>(form, "domainDefenseTactics1").SelectedIndex, Get<DomainUpDown>(form, "domainDefenseTactics2").SelectedIndex });
			Quiet(() =>
			{
				Get<DomainUpDown>(form, "domainMentality").SelectedIndex = 2;
				Get<DomainUpDown>(form, "domainDefenseTactics2").SelectedIndex = 1;
				Get<DomainUpDown>(form, "domainAttackTactic1").SelectedIndex = 0;
				Get<CheckBox>(form, "checkOffsideTrap").Checked = true;
			});
			// The indexes are not stored as they are. Mentality index 2 becomes 3, defence tactic
			// index 1 becomes 6 and attack tactic index 0 becomes 1.
			Assert.Equal(new[] { 3, 6, 1, 1, 0 }, new[] { team.m_teammentality, team.m_defensetactic2, team.m_attacktactic1, team.m_attack, team.m_attacktactic2 });
			Assert.True(team.m_offsidetrap);
			// Under formation 801, all 3 roster players sit on its roles and three places on the
			// pitch are labelled; the other places show "-".
			Quiet(() => formations.SelectedItem = FifaEnvironment.Formations.SearchId(801));
			Assert.Equal(801, team.m_formationid);
			Assert.Equal(3, team.m_Roster.Cast<TeamPlayer>().Count(tp => FifaEnvironment.Formations.SearchId(801) is Formation f && f.PlayingRoles.Any(r => r.Id == tp.m_position)));
			Assert.Equal(3, Get<Panel>(form, "panelFormation").Controls.Cast<Control>().Count(c => c.Text != "-"));
		}

		[Fact]
		public void RosterNumbersContractsTransfersSigningsCallUpsAndJumps()
		{
			TeamForm form = Team(1);
			Team team = Current(form), rovers = (Team)FifaEnvironment.Teams.SearchId(2);
			Tab(form, "tabEditTeam", "pageTeamRoster");
			ListView roster = Get<ListView>(form, "listViewTeamPlayers"), available = Get<ListView>(form, "listViewPlayersAvailable");
			// Jersey numbers are listed padded to two characters, and 8 players are available.
			Assert.Equal(new[] { " 1", " 2", " 8" }, roster.Items.Cast<ListViewItem>().Select(i => i.Text));
			Assert.Equal(8, available.Items.Count);
			Quiet(() => roster.Items[1].Selected = true);
			TeamPlayer fullback = Get<TeamPlayer>(form, "m_CurrentTeamPlayer");
			Assert.Equal(2, fullback.m_Player.Id);
			Assert.Equal("Fullback, Mark", Get<Label>(form, "labelRosterName").Text);
			Quiet(() =>
			{
				// The number and the contract year are written to the player and to columns 0 and
				// 3 of his row.
				Get<ComboBox>(form, "comboRosterNumber").SelectedItem = "23";
				Get<NumericUpDown>(form, "numericRosterYear").Value = 2014;
			});
			Assert.Equal(23, fullback.m_jerseynumber);
			Assert.Equal(2014, fullback.m_yearcontractvalidtil);
			Assert.Equal(new[] { "23", "2014" }, new[] { roster.Items[1].SubItems[0].Text, roster.Items[1].SubItems[3].Text });
			// A click beside the rows clears the selection; the boxes still edit the player shown.
			Quiet(() =>
			{
				roster.Items[1].Selected = false;
				Get<ComboBox>(form, "comboRosterNumber").SelectedItem = "24";
				Get<NumericUpDown>(form, "numericRosterYear").Value = 2015;
				roster.Items[1].Selected = true;
			});
			Assert.Equal(new[] { 24, 2015 }, new[] { fullback.m_jerseynumber, fullback.m_yearcontractvalidtil });

			// The available players of team 2 become the transfer target.
			PickUpControl filter = Get<PickUpControl>(form, "pickUpAvailablePlayers");
			Quiet(() =>
			{
				Get<ComboBox>(filter, "m_FilterBy").SelectedIndex = 1;
				Get<ComboBox>(filter, "m_FilterValue").SelectedItem = rovers;
			});
			// Filtering by team 2 lists its 2 players and enables Transfer. The selected player
			// moves to team 2, which then lists 3, and team 1 keeps 2.
			Assert.Equal(2, available.Items.Count);
			Assert.True(Get<Button>(form, "buttonTransferPlayer").Enabled);
			Quiet(() => Ui.Click(form, "buttonTransferPlayer_Click"));
			Assert.True(fullback.m_Player.IsPlayingFor(rovers));
			Assert.False(fullback.m_Player.IsPlayingFor(team));
			Assert.Equal(3, available.Items.Count);
			Assert.Equal(2, roster.Items.Count);

			Player striker = (Player)FifaEnvironment.Players.SearchId(4);
			Quiet(() => available.Items.Cast<ListViewItem>().First(i => i.Tag == striker).Selected = true);
			// The striker, player 4, leaves team 2 for team 1 and stays with team 100; letting him
			// go removes him from team 1 again.
			Quiet(() => Ui.Click(form, "buttonTransferFrom_Click"));
			Assert.True(striker.IsPlayingFor(team));
			Assert.False(striker.IsPlayingFor(rovers));
			Assert.True(striker.IsPlayingFor((Team)FifaEnvironment.Teams.SearchId(100)));
			Assert.Equal(3, roster.Items.Count);
			Quiet(() => roster.Items.Cast<ListViewItem>().First(i => ((TeamPlayer)i.Tag).m_Player == striker).Selected = true);
			Quiet(() => Ui.Click(form, "buttonRosterLetFree_Click"));
			Assert.False(striker.IsPlayingFor(team));
			Assert.Equal(2, roster.Items.Count);

			// A national team calls a player up without taking him from his club.
			Team national = (Team)FifaEnvironment.Teams.SearchId(100);
			Quiet(() => form.pickUpControl.combo.SelectedItem = national);
			Player winger = (Player)FifaEnvironment.Players.SearchId(5);
			Quiet(() => available.Items.Cast<ListViewItem>().First(i => i.Tag == winger).Selected = true);
			// The call-up leaves the winger with team 2, and double-clicking the available list
			// switches the editor to team 2.
			Quiet(() => Ui.Click(form, "buttonCall_Click"));
			Assert.True(winger.IsPlayingFor(national));
			Assert.True(winger.IsPlayingFor(rovers));

			Quiet(() => Ui.Click(form, "listViewPlayersAvailable_DoubleClick"));
			Assert.Same(rovers, Current(form));

			// Releasing the last player leaves nobody selected.
			Quiet(() => Get<NumericUpDown>(form, "numericRosterYear").Value = 2013);
			while (roster.Items.Count > 0)
				Quiet(() => Ui.Click(form, "buttonRosterLetFree_Click"));
			// Once team 2's roster is empty, m_CurrentTeamPlayer is null.
			Assert.Empty(rovers.m_Roster);
			Assert.Null(Get<TeamPlayer>(form, "m_CurrentTeamPlayer"));
		}

		private void Close(DialogResult answer)
		{
			// menuClose asks whether to save. The answer decides whether the game is saved, closed
			// or left open.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), answer));
		}

		[Fact]
		public void SavedEditsAreReadBackAfterCloseAndReopenAndCloseAsksFirst()
		{
			// Edits in three editors: stadium, team general, kit and GUI pages, and the training
			// kit colour, whose index 7 is stored as 8. menuSave writes them all before the next
			// change.
			Quiet(() => Get<TextBox>(Stadium(1), "textDatabaseStadiumName").Text = "Saved Park");
			TeamForm teams = Team(1);
			Quiet(() =>
			{
				Get<TextBox>(teams, "textStandardTeamName").Text = "Northfield Saved";
				Get<NumericUpDown>(teams, "numericInitialBudget").Value = 6000000;
			});
			Tab(teams, "tabEditTeam", "pageTeamKits");
			Quiet(() => Get<CheckBox>(teams, "checkNumberBack").Checked = false);
			Tab(teams, "tabEditTeam", "pageTeamGui");
			Quiet(() => Ui.Call(Get<Viewer2D>(teams, "viewer2DGuiLogo"), "ImportImage", GameFolder.Png(m_Work, "logo.png", Color.DarkCyan)));
			GlovesForm gloves = Editor<GlovesForm>("pageAccessories");
			Tab(gloves, "tabControlAccessories", "pageKits");
			Quiet(() => Get<RadioButton>(gloves, "radioTrainingKit").Checked = true);
			PickColour(() => Ui.Click(gloves, "pictureJerseyColor1_Click"), 7);
			Quiet(() => Ui.Click(m_Form, "menuSave_Click"));

			StadiumForm stadiums = Stadium(1);
			Quiet(() => Get<TextBox>(stadiums, "textDatabaseStadiumName").Text = "Unsaved Park");
			// Cancel leaves the game open with Close enabled. No closes without saving: the
			// editors hide and Open is enabled again.
			Close(DialogResult.Cancel);
			Assert.True(Get<ToolStripMenuItem>(m_Form, "menuClose").Enabled);
			Close(DialogResult.No);
			Assert.False(stadiums.Visible);
			Assert.True(Get<ToolStripMenuItem>(m_Form, "menuOpen").Enabled);

			Quiet(() => Ui.Click(m_Form, "menuOpen_Click"));
			Assert.True(stadiums.Visible);
			// After reopening, the stadium has the saved name and not the later unsaved one, and
			// the editor holds the reloaded stadium object.
			Assert.Equal("Saved Park", Stadium(1).m_CurrentStadium.m_name);
			Assert.Same(FifaEnvironment.Stadiums.SearchId(1), stadiums.m_CurrentStadium);
			Team team = Current(Team(1));
			Assert.Equal("Northfield Saved", team.m_Name);
			Assert.Equal(6000000, team.m_initialtransferbudget);
			Assert.Equal(Color.DarkCyan.ToArgb(), Pixel(team.GetGuiLogo()).ToArgb());
			// Kit 0 keeps the back number cleared and the front number on, as saved.
			Assert.Equal(new[] { false, true }, new[] { team.GetKit(0).m_numberplacementback, team.GetKit(0).m_numberplacementfront });
			Editor<GlovesForm>("pageAccessories");
			// Switching to the referee kit and back reloads kit 6 from the reopened data, with
			// jersey colour 8.
			Quiet(() => Get<RadioButton>(gloves, "radioRefereeKit").Checked = true);
			Quiet(() => Get<RadioButton>(gloves, "radioTrainingKit").Checked = true);
			Assert.Same(FifaEnvironment.Kits.SearchId(6), Get<Kit>(gloves, "m_CurrentKit"));
			Assert.Equal(8, Get<Kit>(gloves, "m_CurrentKit").m_jerseycolor1);

			// Yes saves on closing.
			Quiet(() => Get<TextBox>(Stadium(2), "textDatabaseStadiumName").Text = "Closing Road");
			Close(DialogResult.Yes);
			Quiet(() => Ui.Click(m_Form, "menuOpen_Click"));
			Assert.Equal("Closing Road", ((Stadium)FifaEnvironment.Stadiums.SearchId(2)).m_name);

			// Leaving the program asks the same question; Cancel stays.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuExit_Click"), DialogResult.Cancel));
			Assert.True(m_Form.Visible);
		}

		[Fact]
		public void AboutAndOptionsOpenTheirDialogsAndOpeningNeedsTheGameFolder()
		{
			// About opens one dialog whose product label reads Creation Master 08. Options opens
			// one dialog, answered with Cancel.
			Assert.Equal(new[] { "About" }, Ui.Answering(() => Ui.Click(m_Form, "menuAbout_Click"), DialogResult.OK));
			Assert.Equal("Creation Master 08", Get<AboutForm>(m_Form, "m_AboutForm").labelProduct.Text);
			Assert.Equal(new[] { "Options" }, Ui.Answering(() => Ui.Click(m_Form, "menuOptions_Click"), DialogResult.Cancel));

			Close(DialogResult.No);
			// With the install folder value deleted from the registry, Open is answered with one
			// OK. Save stays disabled and the team editor stays hidden.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA SPORTS\FIFA 08", true);
			key.DeleteValue("Install Dir");
			try
			{
				Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuOpen_Click"), DialogResult.OK));
				Assert.False(Get<ToolStripMenuItem>(m_Form, "menuSave").Enabled);
				Assert.False(Ui.Get<TeamForm>(m_Form, "m_TeamForm").Visible);
			}
			finally
			{
				// The value is restored as the game root with a trailing backslash, even when an
				// assertion fails.
				key.SetValue("Install Dir", m_Game.Root + "\\");
			}
		}

		[Fact]
		public void StaffPortraitsAreShownImportedExportedAndDeletedPerRoleAndId()
		{
			ManagerForm form = Editor<ManagerForm>("pageStaff");
			Viewer2D staff = Get<Viewer2D>(form, "viewer2DStaff");
			NumericUpDown id = Get<NumericUpDown>(form, "numericStaffId");
			Ui.Answering(() => Get<DomainUpDown>(form, "domainStaffType").SelectedIndex = 0);
			Ui.Answering(() => id.Value = 15);
			Quiet(() => Ui.Call(staff, "ImportImage", GameFolder.Png(m_Work, "manager.png", Color.Coral)));
			// A manager portrait with id 15 is stored at data/gui/assets/staff/m15.big.
			Assert.Equal(Color.Coral.ToArgb(), Pixel(FifaEnvironment.GetBmpFromGui("data/gui/assets/staff/m15.big")).ToArgb());
			// A coach has ids 0..9 only: id 15 falls back to 0.
			Ui.Answering(() => Get<DomainUpDown>(form, "domainStaffType").SelectedIndex = 1);
			Assert.Equal(0, id.Value);
			Assert.Equal(9, id.Maximum);
			// The coach's FSH import is shown by GetStaff, and its export is named sc0.fsh.
			// DeleteStaff then leaves the coach with no portrait.
			Quiet(() => Ui.Call(staff, "ImportFsh", GameFolder.FshFile(m_Work, "coach.fsh", 1)));
			Assert.Equal(GameFolder.Colour("coach.fsh"), Pixel(form.GetStaff()));
			string folder = Export(() => Ui.Call(staff, "ExportFsh"));
			Assert.True(File.Exists(Path.Combine(folder, "sc0.fsh")));
			Quiet(() => Ui.Call(staff, "ImportImage", GameFolder.Png(m_Work, "coach.png", Color.Crimson)));
			Assert.Equal(Color.Crimson.ToArgb(), Pixel(staff.Picture).ToArgb());
			Assert.True(form.DeleteStaff());
			Assert.Null(form.GetStaff());
			Ui.Answering(() => Get<DomainUpDown>(form, "domainStaffType").SelectedIndex = 0);
			Quiet(() => id.Value = 15);
			// Manager 15 still shows its coral portrait, so deleting coach 0 left it in place.
			Assert.Equal(Color.Coral.ToArgb(), Pixel(staff.Picture).ToArgb());
		}
	}
}
