/*
 * Drives the editor pages that MainForm hosts against a fresh sample game folder and career save,
 * one xUnit test per job. The constructor writes the save, shows the form, turns messages off and
 * opens the career, and Dispose closes it again. The tests reach private handlers, fields and
 * methods through Ui by name, edit through the controls, and most then call Reopen: save, close
 * and open again, reading the results back from FifaEnvironment's reloaded lists. FifaEnvironment
 * is shared static state, so a career must be open before any page is shown, and objects must be
 * looked up again by id after each reopen.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;
using ICSharpCode.SharpZipLib.Zip;
using ManagerMaster08;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 006: each job through the editor pages that MainForm hosts, on the sample game
	/// folder and career save; most end by saving, closing and opening the save again. Messages
	/// are off (ShowMessage answers OK) but where a test answers them.
	/// </summary>
	public class ManagerMasterTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own temporary game
		/// folder and save, and no test sees another's edits.
		/// </summary>
		private readonly GameFolder m_Game = new GameFolder();
		/// <summary>
		/// The career save's path; Open reads it each time, including after Reopen.
		/// </summary>
		private readonly string m_Save;
		private readonly MainForm m_Form;

		/// <summary>
		/// The save must exist before OpenCareer, and messages are off before Open, so any message
		/// it shows is answered OK rather than left waiting.
		/// </summary>
		public ManagerMasterTests()
		{
			m_Save = GameFolder.WriteCareerSave(m_Game.Data);
			m_Form = new MainForm();
			m_Form.Show();
			FifaEnvironment.UserMessages.EnableMessages(false);
			Open();
		}

		/// <summary>
		/// ClosingAsksToSaveAndTheSavedEditsComeBack turns messages back on, so they are turned off
		/// again before CloseCareer, keeping the close from asking to save. They are then
		/// re-enabled for whatever runs next in the process.
		/// </summary>
		public void Dispose()
		{
			FifaEnvironment.UserMessages.EnableMessages(false);
			m_Form.CloseCareer();
			m_Form.Dispose();
			FifaEnvironment.UserMessages.EnableMessages(true);
		}

		/// <summary>
		/// OpenCareer runs inside Ui.Answering, and the test fails unless it returns true.
		/// </summary>
		private void Open()
		{
			bool opened = false;
			Ui.Answering(() => opened = m_Form.OpenCareer(m_Save));
			Assert.True(opened);
		}

		/// <summary>
		/// File > Save, File > Close, then the save is opened again.
		/// </summary>
		private void Reopen()
		{
			// Save has to come before Close, since with messages off Close does not ask to save.
			// After Open the lists are rebuilt, so earlier object references are stale.
			Ui.Click(m_Form, "menuSave_Click");
			Ui.Click(m_Form, "menuClose_Click");
			Open();
		}

		/// <summary>
		/// ShowPage switches MainForm to the page at this index, and the named private field then
		/// holds that page. Index and field must match: 0 managers, 1 players, 2 sponsors, 3
		/// standings, 4 referees, 5 balls, 6 boots, 7 gloves, 8 TV.
		/// </summary>
		private T Page<T>(int index, string field) where T : Form
		{
			Ui.Call(m_Form, "ShowPage", index);
			return Ui.Get<T>(m_Form, field);
		}

		private static T Get<T>(object form, string field)
		{
			return Ui.Get<T>(form, field);
		}

		private static PickUpControl Picker(Form page)
		{
			return Ui.Get<PickUpControl>(page, "pickUpControl");
		}

		/// <summary>
		/// First throws if no item has the id, so a missing object fails the test here. Setting
		/// SelectedItem is what makes the page load that object.
		/// </summary>
		private static void Select(PickUpControl picker, int id)
		{
			picker.combo.SelectedItem = picker.combo.Items.Cast<IdObject>().First(o => o.Id == id);
		}

		/// <summary>
		/// Imports an image file of one colour (but a white corner, which auto transparency keys
		/// out) through the page's viewer, as its import button does.
		/// </summary>
		private bool Import(Form page, string viewer, Color colour, int width = 8, int height = 8)
		{
			// ImportImage's bool result is returned so each caller can assert on it.
			return (bool)Ui.Call(Get<Viewer2D>(page, viewer), "ImportImage", Png(colour, width, height));
		}

		private string Png(Color colour, int width, int height)
		{
			// The file takes its name from the colour, so Color.Orange gives Orange.png in the
			// data folder; using one colour twice overwrites the earlier file.
			return GameFolder.Png(m_Game.Data, colour.Name + ".png", colour, width, height);
		}

		/// <summary>
		/// Exports through the viewer, the folder dialog answered with the export folder.
		/// </summary>
		private static void Export(object viewer, string file)
		{
			// The old file is deleted first, so the Exists check proves this export wrote it. A
			// Viewer2D exports through ExportFsh, and any other viewer, such as a MultiViewer2D,
			// through Export.
			string path = Path.Combine(FifaEnvironment.ExportFolder, file);
			File.Delete(path);
			Ui.Answering(() => Ui.Call(viewer, viewer is Viewer2D ? "ExportFsh" : "Export"), DialogResult.OK);
			Assert.True(File.Exists(path));
		}

		/// <summary>
		/// Picks the swatch of that colour in the colour selector and closes it with OK.
		/// </summary>
		private static Action<Form> Pick(Color colour)
		{
			// The swatch is matched by ARGB, not by Color equality, so a named colour still
			// matches a label's plain ARGB back colour.
			return dialog => Ui.Call(Ui.Find<Label>(dialog, l => l.BackColor.ToArgb() == colour.ToArgb()), "OnDoubleClick", EventArgs.Empty);
		}

		private static void AssertColour(Color expected, Image image)
		{
			// Pixel (1,1) lies just inside Png's one-pixel white frame, so it reads the filled
			// colour. In the single-colour .fsh images every pixel is the same.
			Assert.Equal(expected.ToArgb(), ((Bitmap)image).GetPixel(1, 1).ToArgb());
		}

		[Fact]
		public void ManagerIdentitySituationStaffTeamPortraitBoardAndSponsor()
		{
			// Page 0 opens on the first manager, whose first name comes from the sample save.
			ManagerForm page = Page<ManagerForm>(0, "m_ManagerForm");
			Assert.Equal("Bill", Get<TextBox>(page, "textFirstName").Text);
			Get<TextBox>(page, "textSurname").Text = "Chief";
			Get<NumericUpDown>(page, "numericMoney").Value = 750000;
			Get<NumericUpDown>(page, "numericStrikerCoach").Value = 4;
			Get<ComboBox>(page, "comboLeagueExpectations").SelectedIndex = 5;
			Get<ComboBox>(page, "comboSponsorName").SelectedItem = FifaEnvironment.Sponsors.SearchId(1);
			Get<NumericUpDown>(page, "numericPerGame").Value = 2500;
			Assert.True(Import(page, "viewer2DStaff", Color.Orange));
			Export(Get<Viewer2D>(page, "viewer2DStaff"), "m1.fsh");
			// Choosing picker id 1 hides the expectations group, and the team box edited next is
			// checked after the reopen on Managers[1], not Managers[0].
			Select(Picker(page), 1);
			Assert.False(Get<GroupBox>(page, "groupExpectations").Visible);
			Get<ComboBox>(page, "comboTeam").SelectedItem = FifaEnvironment.Teams.SearchId(3);

			Reopen();
			Manager boss = (Manager)FifaEnvironment.Managers[0];
			// Both combo and counter values are stored one lower: striker coach 4 gives
			// m_upgrade_str 3, and league expectations index 5 gives m_leagueexpectation 4.
			Assert.Equal(new object[] { "Bill Chief", 750000f, 3, 4, 1, 2500f }, new object[] { boss.ToString(), boss.m_money, boss.m_upgrade_str,
				boss.m_leagueexpectation, boss.m_sponsorid, boss.m_pergame });
			Assert.Equal(3, ((Manager)FifaEnvironment.Managers[1]).m_team_id);
			page = Page<ManagerForm>(0, "m_ManagerForm");
			AssertColour(Color.Orange, Get<Viewer2D>(page, "viewer2DStaff").Picture);
		}

		[Fact]
		public void PlayersArePickedCreatedClonedDeletedAndFiltered()
		{
			PlayerForm page = Page<PlayerForm>(1, "m_PlayerForm");
			PickUpControl picker = Picker(page);
			Select(picker, 3);
			Assert.Equal("Middleton", Get<TextBox>(page, "textSurname").Text);
			// Create puts the new player straight into FifaEnvironment.Players, so SearchId
			// returns the same object.
			Ui.Call(picker, "Create");
			CareerPlayer created = page.m_CurrentPlayer;
			Assert.Same(created, FifaEnvironment.Players.SearchId(created.Id));
			Get<TextBox>(page, "textSurname").Text = "Newcomer";
			// Clone copies the edited surname but gives the copy a new id.
			Ui.Call(picker, "Clone");
			Assert.Equal("Newcomer", page.m_CurrentPlayer.m_surname);
			Assert.NotEqual(created.Id, page.m_CurrentPlayer.Id);
			// This deletes the clone, not the created player, leaving nine players.
			Ui.Call(picker, "Delete");
			Assert.Equal(9, FifaEnvironment.Players.Count);
			Select(picker, 3);
			// Deleting player 3 also takes him out of team 1's roster, which drops to two.
			Ui.Call(picker, "Delete");
			Assert.Null(FifaEnvironment.Players.SearchId(3));
			Assert.Equal(2, ((Team)FifaEnvironment.Teams.SearchId(1)).m_Roster.Count);

			// Filter index 1 filters by team, and team 2's players are ids 4 and 5.
			Get<ComboBox>(picker, "m_FilterBy").SelectedIndex = 1;
			Get<ComboBox>(picker, "m_FilterValue").SelectedItem = FifaEnvironment.Teams.SearchId(2);
			Assert.Equal(new[] { 4, 5 }, picker.combo.Items.Cast<IdObject>().Select(o => o.Id));

			Reopen();
			Assert.Null(FifaEnvironment.Players.SearchId(3));
			Assert.Equal("Newcomer", ((Player)FifaEnvironment.Players.SearchId(created.Id)).m_surname);
			// Nine players less player 3 gives eight, and the created player survives the save.
			Assert.Equal(8, FifaEnvironment.Players.Count);
		}

		[Fact]
		public void PlayerIdentityLookProfileTraitsAndSkills()
		{
			PlayerForm page = Page<PlayerForm>(1, "m_PlayerForm");
			// A stored accessory colour of 0 is shown as the first colour.
			((Player)FifaEnvironment.Players.SearchId(4)).m_accessorycolor2 = 0;
			Select(Picker(page), 4);
			CareerPlayer steve = page.m_CurrentPlayer;
			Get<TextBox>(page, "textSurname").Text = "Strike";
			Get<TextBox>(page, "textJerseyName").Text = "STRIKE";
			Get<ComboBox>(page, "comboCountry").SelectedItem = FifaEnvironment.Countries.SearchId(2);
			Get<NumericUpDown>(page, "numericHeight").Value = 185;
			Get<DomainUpDown>(page, "domainSleeves").SelectedIndex = 1;
			Get<DomainUpDown>(page, "domainAccessory1").SelectedIndex = 2;
			// The accessory colour box is shown only once an accessory is chosen.
			Assert.True(Get<PictureBox>(page, "pictureColorAcc1").Visible);
			Ui.Handling(() => Ui.Click(page, "pictureColorAcc1_Click"), Pick(Color.Red));
			Get<NumericUpDown>(page, "numericRetirementAge").Value = 36;
			Get<DomainUpDown>(page, "domainInternationalReputation").SelectedIndex = 2;

			Get<TabControl>(page, "tabEditPlayer").SelectedIndex = 1;
			Get<CheckBox>(page, "checkLeadership").Checked = true;
			// Poor and then superstar randomisation must raise the average role attribute, and the
			// trackbars must follow the new values.
			Ui.Click(page, "buttonRandomPoor_Click");
			int poor = steve.GetAverageRoleAttribute();
			Ui.Click(page, "buttonRandomSuperstar_Click");
			Assert.True(steve.GetAverageRoleAttribute() > poor);
			Assert.Equal(steve.m_finishing, Get<TrackBar>(page, "trackFinishing").Value);
			Get<TrackBar>(page, "trackReflexes").Value = 80;
			Assert.Equal("Reflexes 80", Get<Label>(page, "labelReflexes").Text);
			Assert.Equal(steve.ComputeMeanAttributes(0), (int)Get<NumericUpDown>(page, "numericGoalkeeperSkills").Value);
			int heading = Get<TrackBar>(page, "trackHeading").Value;
			// Lowering the defensive group by 5 moves heading down by the same amount, clamped at
			// 1: heading 3 becomes 1, not -2.
			Get<NumericUpDown>(page, "numericDefensiveSkills").Value -= 5;
			Assert.Equal(Math.Max(1, heading - 5), steve.m_heading);
			// Tackling is not predicted, only kept to check that it survives the save.
			int tackling = steve.m_tackling;

			Reopen();
			steve = (CareerPlayer)FifaEnvironment.Players.SearchId(4);
			// Selector indices map to stored values: sleeves index 1 gives 1, accessory index 2
			// gives 2, international reputation index 2 gives 3, and red picks accessory colour 4.
			Assert.Equal(new object[] { "Strike", "STRIKE", 2, 185, 1, 2, 4, 36, 3, true, 80, tackling }, new object[] { steve.m_surname, steve.m_jerseyname,
				steve.m_nationality, steve.m_height, steve.m_sleevelength, steve.m_accessoryid1, steve.m_accessorycolor1, steve.m_retirementage,
				steve.m_internationalreputation, steve.m_leadership, steve.m_reflexes, steve.m_tackling });

			// An overall far below a group's mean holds that group at its lowest.
			page = Page<PlayerForm>(1, "m_PlayerForm");
			Select(Picker(page), 4);
			// A randomize value of 1 sits far below the goalkeeper mean, so that group's counter
			// shows 0.
			Get<NumericUpDown>(page, "numericRandomize").Value = 1;
			Assert.Equal(0, Get<NumericUpDown>(page, "numericGoalkeeperSkills").Value);
		}

		[Fact]
		public void PlayerFaceHeadPhotoCareerDataAndJumpToBoots()
		{
			PlayerForm page = Page<PlayerForm>(1, "m_PlayerForm");
			Select(Picker(page), 1);
			CareerPlayer keeper = page.m_CurrentPlayer;
			Get<TabControl>(page, "tabEditPlayer").SelectedIndex = 2;
			Get<NumericUpDown>(page, "numericHairType").Value = 2;
			// The hair colour box's index is one below the stored id: index 2 gives m_haircolorid
			// 3.
			Get<ComboBox>(page, "domainHairColor").SelectedIndex = 2;
			Assert.Equal(new[] { 2, 3 }, new[] { keeper.m_hairtypeid, keeper.m_haircolorid });
			Get<CheckBox>(page, "checkShowTextures").Checked = true;
			Assert.NotNull(Get<Viewer2D>(page, "viewer2DFaceTexture").Picture);
			Get<CheckBox>(page, "checkShow3D").Checked = true;
			// The 3D view is built into a Player.x file in the temp folder.
			Assert.Equal(FifaEnvironment.TempFolder + "\\Player.x", Get<Viewer3D>(page, "viewer3D").CurrentFile);
			Ui.Click(page, "toolPhoto_Click");
			Assert.Equal(new Size(128, 128), Get<Viewer2D>(page, "viewer2DPlayerGui").Picture.Size);
			// The export's folder dialog is answered OK, so the model lands in the export folder
			// under its own file name, and the import below reads that file back.
			Ui.Answering(() => Ui.Click(page, "buttonExport3DModel_Click"), DialogResult.OK);
			string model = Path.Combine(FifaEnvironment.ExportFolder, Path.GetFileName(keeper.SpecificHeadModelFileName()));
			Assert.True(File.Exists(model));
			Ui.Click(page, "buttonRemove3DModel_Click");
			Assert.False(keeper.HasSpecificHeadModel);
			Ui.Handling(() => Ui.Click(page, "buttonImport3DModel_Click"), Ui.Choose(model));
			Assert.True(keeper.HasSpecificHeadModel);

			Get<TabControl>(page, "tabEditPlayer").SelectedIndex = 3;
			Assert.Equal(7, (int)Get<NumericUpDown>(page, "numericGoalsLeague").Value);
			Get<NumericUpDown>(page, "numericGoalsLeague").Value = 9;
			Get<NumericUpDown>(page, "numericInjurydays").Value = 3;
			// Injury index 8 is stored as injury type 18; disqualified in league is stored as
			// m_redcards true.
			Get<ComboBox>(page, "comboInjury").SelectedIndex = 8;
			Get<CheckBox>(page, "checkDisqualifiedLeague").Checked = true;
			Get<NumericUpDown>(page, "numericWage").Value = 2500;
			Get<ComboBox>(page, "comboContractState").SelectedIndex = 2;

			Get<TabControl>(page, "tabEditPlayer").SelectedIndex = 0;
			// The double click hides the player page, shows the boots page and selects the
			// player's own boots.
			Ui.Click(page, "labelShoes_DoubleClick");
			ShoesForm boots = Ui.Get<ShoesForm>(m_Form, "m_ShoesForm");
			Assert.True(boots.Visible && !page.Visible);
			Assert.Same(keeper.m_Shoes, Picker(boots).combo.SelectedItem);

			Reopen();
			keeper = (CareerPlayer)FifaEnvironment.Players.SearchId(1);
			Assert.Equal(new object[] { 2, 3, 9, 3, 18, true, 2500f, 2, true }, new object[] { keeper.m_hairtypeid, keeper.m_haircolorid, keeper.m_goals,
				keeper.m_injurydaysout, keeper.m_injurytype, keeper.m_redcards, keeper.m_wage, keeper.m_contract_status, keeper.HasSpecificHeadModel });
			Assert.NotNull(keeper.GetPhoto());
		}

		[Fact]
		public void SponsorsAreCreatedRenamedGivenALogoAndDeleted()
		{
			SponsorForm page = Page<SponsorForm>(2, "m_SponsorForm");
			Ui.Call(Picker(page), "Create");
			Get<TextBox>(page, "textSponsorName").Text = "Cola";
			Get<TextBox>(page, "textSponsorDescription").Text = "Cola drinks";
			// The minimum prestige is held at or below the maximum: 18 against a maximum of 15 is
			// shown as 15.
			Get<NumericUpDown>(page, "numericSponsorTeamPrestigeMax").Value = 15;
			Get<NumericUpDown>(page, "numericSponsorTeamPrestigeMin").Value = 18;
			Assert.Equal(15, (int)Get<NumericUpDown>(page, "numericSponsorTeamPrestigeMin").Value);
			// The logo is 64x32, not square.
			Assert.True(Import(page, "viewer2DTexture", Color.Teal, 64, 32));
			Sponsor cola = (Sponsor)Picker(page).combo.SelectedItem;
			Select(Picker(page), 1);
			Ui.Call(Picker(page), "Delete");

			Reopen();
			Assert.Null(FifaEnvironment.Sponsors.SearchId(1));
			cola = (Sponsor)FifaEnvironment.Sponsors.SearchId(cola.Id);
			Assert.Equal(new object[] { "Cola", "Cola drinks", 15, 15 }, new object[] { cola.m_Name, cola.m_Description, cola.m_teamprestige_min, cola.m_teamprestige_max });
			AssertColour(Color.Teal, cola.GetLogo());
		}

		[Fact]
		public void StandingsAreShownAndASimulatedTableIsReordered()
		{
			StandingsForm page = Page<StandingsForm>(3, "m_StandingsForm");
			ListView list = Get<ListView>(page, "listClassifica");
			// Each row reads as position and team name, joined by commas.
			Func<string> order = () => string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));
			Assert.Equal("1 Northfield United,2 Southport Rovers,3 Eastbridge City", order());
			list.Items[0].Selected = true;
			// The selection handler is called directly. On the top row only Down is enabled.
			Ui.Click(page, "listClassifica_SelectedIndexChanged");
			Assert.True(Get<ToolStripButton>(page, "buttonDown").Enabled && !Get<ToolStripButton>(page, "buttonUp").Enabled);
			Ui.Click(page, "buttonDown_Click");
			Assert.Equal("1 Southport Rovers,2 Northfield United,3 Eastbridge City", order());

			Reopen();
			page = Page<StandingsForm>(3, "m_StandingsForm");
			list = Get<ListView>(page, "listClassifica");
			Assert.Equal("1 Southport Rovers,2 Northfield United,3 Eastbridge City", order());
		}

		[Fact]
		public void RefereesBallsAndBootsAreEditedWithTheirTexturesAndModels()
		{
			RefereeForm referees = Page<RefereeForm>(4, "m_RefereeForm");
			Ui.Call(Picker(referees), "Create");
			Referee referee = (Referee)Picker(referees).combo.SelectedItem;
			Get<TextBox>(referees, "textSurnameReferee").Text = "Flag";
			Get<ComboBox>(referees, "comboBoxCountryReferee").SelectedItem = FifaEnvironment.Countries.SearchId(2);
			Get<CheckBox>(referees, "checkIsInternational").Checked = true;
			// Create and then Clone bring the referees to three; deleting the clone leaves two.
			Ui.Call(Picker(referees), "Clone");
			Assert.Equal(3, FifaEnvironment.Referees.Count);
			Ui.Call(Picker(referees), "Delete");
			// A referee of no known country clears the country box.
			Select(Picker(referees), referee.Id);
			((Referee)FifaEnvironment.Referees.SearchId(1)).m_Country = null;
			Select(Picker(referees), 1);
			Assert.Null(Get<ComboBox>(referees, "comboBoxCountryReferee").SelectedItem);
			// The face texture goes to referee 1, who is still selected.
			Assert.True(Import(referees, "viewer2DFaceTexture", Color.Pink));
			Get<CheckBox>(referees, "checkShow3D").Checked = true;
			Assert.NotNull(Get<Viewer3D>(referees, "viewer3D").CurrentFile);

			BallForm balls = Page<BallForm>(5, "m_BallForm");
			Select(Picker(balls), 1);
			Get<CheckBox>(balls, "checkShow3DNear").Checked = true;
			Assert.Equal(FifaEnvironment.TempFolder + "\\BallNear.x", Get<Viewer3D>(balls, "viewer3DNear").CurrentFile);
			// The first clone is deleted; the second is kept and given a gold texture. The ball
			// made by Create is deleted again.
			Ui.Call(Picker(balls), "Clone");
			Ui.Call(Picker(balls), "Delete");
			Select(Picker(balls), 1);
			Ui.Call(Picker(balls), "Clone");
			Ball clone = (Ball)Picker(balls).combo.SelectedItem;
			Assert.True(Import(balls, "viewer2DTexture", Color.Gold));
			Ui.Call(Picker(balls), "Create");
			Ui.Call(Picker(balls), "Delete");

			ShoesForm boots = Page<ShoesForm>(6, "m_ShoesForm");
			Ui.Call(Picker(boots), "Create");
			Shoes shoes = (Shoes)Picker(boots).combo.SelectedItem;
			Assert.True(Import(boots, "viewer2DTexture", Color.Lime));
			Get<CheckBox>(boots, "checkShow3D").Checked = true;
			Assert.Equal(FifaEnvironment.TempFolder + "\\boots.x", Get<Viewer3D>(boots, "viewer3D").CurrentFile);

			Reopen();
			referee = (Referee)FifaEnvironment.Referees.SearchId(referee.Id);
			Assert.Equal(new object[] { "Flag", 2, true }, new object[] { referee.m_surname, referee.m_nationality, referee.m_isinternationalreferee });
			Assert.Equal(2, FifaEnvironment.Referees.Count);
			AssertColour(Color.Pink, ((Referee)FifaEnvironment.Referees.SearchId(1)).GetFaceTexture());
			AssertColour(Color.Gold, ((Ball)FifaEnvironment.Balls.SearchId(clone.Id)).GetBallTexture());
			AssertColour(Color.Lime, ((Shoes)FifaEnvironment.Shoes.SearchId(shoes.Id)).GetShoes());
		}

		[Fact]
		public void GlovesArmbandKitsAndTvGraphics()
		{
			GlovesForm page = Page<GlovesForm>(7, "m_GlovesForm");
			Assert.True(Import(page, "viewer2DGloves", Color.Navy));
			Get<CheckBox>(page, "checkShow3DGloves").Checked = true;
			Assert.Equal(FifaEnvironment.TempFolder + "\\gloves.x", Get<Viewer3D>(page, "viewer3DGloves").CurrentFile);
			MultiViewer2D armband = Get<MultiViewer2D>(page, "multiViewer2DArmBand");
			// The replacement image is made the armband's own size. Both ReplaceImage and Save
			// must succeed.
			Size size = armband.Fsh.GetBitmap(0).Size;
			Assert.True((bool)Ui.Call(armband, "ReplaceImage", Png(Color.Maroon, size.Width, size.Height)) && (bool)Ui.Call(armband, "Save"));
			Export(armband, Path.GetFileName(ArmBand.ArmBandFileName()));

			Get<TabControl>(page, "tabControlAccessories").SelectedIndex = 1;
			Get<RadioButton>(page, "radioTrainingKit").Checked = true;
			Kit training = Get<Kit>(page, "m_CurrentKit");
			Assert.Equal(6, training.m_kittype);
			// The palette is zero-based and kit colours are one-based, so swatch 4 is stored as
			// jersey colour 5.
			Ui.Handling(() => Ui.Click(page, "pictureJerseyColor1_Click"), Pick(FifaEnvironment.Colors.Palette()[4]));
			Assert.Equal(5, training.m_jerseycolor1);
			Assert.True(Import(page, "viewer2DKitTexture", Color.Olive));
			Get<CheckBox>(page, "checkShow3D").Checked = true;
			Assert.StartsWith(FifaEnvironment.TempFolder + "\\kit_", Get<Viewer3D>(page, "viewer3DKit").CurrentFile);
			Get<RadioButton>(page, "radioGoalkeeperKit").Checked = true;
			// Switching to the goalkeeper kit selects a kit whose team id is 5000.
			Assert.Equal(5000, Get<Kit>(page, "m_CurrentKit").m_teamid);

			TvForm tv = Page<TvForm>(8, "m_TvForm");
			Assert.True(Import(tv, "viewer2DIndicators", Color.Silver));
			// The Tan image is built in memory with GameFolder.Fsh and saved straight into the
			// stats viewer.
			Assert.True(Get<MultiViewer2D>(tv, "multiViewer2DStats").FshSave(null, new Fsh(new BinaryReader(new MemoryStream(GameFolder.Fsh(8, Color.Tan))))));

			Reopen();
			page = Page<GlovesForm>(7, "m_GlovesForm");
			AssertColour(Color.Navy, Get<Viewer2D>(page, "viewer2DGloves").Picture);
			AssertColour(Color.Maroon, Get<MultiViewer2D>(page, "multiViewer2DArmBand").Fsh.GetBitmap(0));
			training = (Kit)FifaEnvironment.Kits.SearchId(training.Id);
			Assert.Equal(5, training.m_jerseycolor1);
			AssertColour(Color.Olive, training.GetKitTexture());
			tv = Page<TvForm>(8, "m_TvForm");
			AssertColour(Color.Silver, Get<Viewer2D>(tv, "viewer2DIndicators").Picture);
			AssertColour(Color.Tan, Get<MultiViewer2D>(tv, "multiViewer2DStats").Fsh.GetBitmap(0));
		}

		/// <summary>
		/// A patch of a new country, a player of that country with his photo, and a player left
		/// unticked: the player comes in with the country's new id, the unticked one not at all.
		/// </summary>
		[Fact]
		public void APatchIsLoadedWithItsIdsCrossReferenced()
		{
			DbFile db = FifaEnvironment.FifaDb;
			DataSet fifa = new DataSet("FIFA08");
			// Players 4 and 5 are copied and moved to ids 120 and 121, to match the item list,
			// with nationality 9.
			DataTable players = db.Table[TI.players].ConvertToDataTable(new[] { 4, 5 });
			players.TableName = "players";
			foreach (DataRow row in players.Rows)
			{
				row["playerid"] = (int)row["playerid"] + 116;
				row["nationality"] = 9;
			}
			players.Rows[0]["firstname"] = "Nico";
			players.Rows[0]["surname"] = "Newman";
			fifa.Tables.Add(players);
			// Country 2's row is copied and given id 9, so the patch brings a country the save
			// does not have.
			DataTable country = db.Table[TI.country].ConvertToDataTable(new[] { 2 });
			country.TableName = "country";
			country.Rows[0]["countryid"] = 9;
			fifa.Tables.Add(country);
			DataSet lang = new DataSet();
			// Row 11000 supplies the language table's columns, and the added row gives the new
			// country's name.
			lang.Tables.Add(FifaEnvironment.LangDb.Table[0].ConvertToDataTable(new[] { 11000 }));
			lang.Tables[0].TableName = "language";
			lang.Tables[0].Rows.Add(60000090, "Eastland");
			DataSet items = new DataSet("Patch");
			DataTable list = items.Tables.Add("items");
			list.Columns.Add("type");
			list.Columns.Add("name");
			list.Columns.Add("id", typeof(int));
			list.Rows.Add("Country", "Eastland", 9);
			list.Rows.Add("Player", "Newman, Nico", 120);
			list.Rows.Add("Player", "Extra, Eddie", 121);

			string zip = Path.Combine(m_Game.Data, "patch.zip");
			using (ZipOutputStream z = new ZipOutputStream(File.Create(zip)))
			{
				// Each entry's content is built in a MemoryStream and then copied into the zip
				// after its entry header.
				Action<string, Action<Stream>> add = (name, write) =>
				{
					z.PutNextEntry(new ZipEntry(name));
					MemoryStream s = new MemoryStream();
					write(s);
					s.WriteTo(z);
				};
				add("fifa.xml", s => fifa.WriteXml(s, XmlWriteMode.WriteSchema));
				add("language.xml", s => lang.WriteXml(s, XmlWriteMode.WriteSchema));
				add("items.xml", s => items.WriteXml(s, XmlWriteMode.WriteSchema));
				// The photo entry is named after player 120, the player being patched in.
				add(Path.GetFileName(Player.SpecificPhotoBaseFileName(120)) + ".fsh", s => s.Write(GameFolder.Fsh(8, Color.Crimson), 0, GameFolder.Fsh(8, Color.Crimson).Length));
			}
			int count = FifaEnvironment.Players.Count;
			Ui.Handling(() => Ui.Click(m_Form, "menuLoadPatch_Click"), dialog =>
			{
				Assert.True((bool)Ui.Call(dialog, "OpenPatch", zip));
				ListView listItems = Ui.Get<ListView>(dialog, "listItems");
				// The new player's row is green, and the third row, the second player, is unticked
				// before Import.
				Assert.Equal(Color.Green, listItems.Items[1].ForeColor);
				listItems.Items[2].Checked = false;
				Ui.Click(dialog, "buttonImport_Click");
			});
			// Importing closes the loader and clears its static reference.
			Assert.Null(MainForm.m_PatchLoaderForm);
			// Only one player comes in, because the unticked one is skipped.
			Assert.Equal(count + 1, FifaEnvironment.Players.Count);
			Player nico = (Player)FifaEnvironment.Players[count];
			Country eastland = FifaEnvironment.Countries.FitCountry("Eastland", 9);
			Assert.Equal("Newman, Nico", nico.ToString());
			// The country gets the next free id, 3, and the player's nationality is rewritten from
			// 9 to 3.
			Assert.Equal(new[] { 3, 3 }, new[] { eastland.Id, nico.m_nationality });
			AssertColour(Color.Crimson, nico.GetPhoto());

			Reopen();
			Assert.Equal("Newman, Nico", FifaEnvironment.Players.SearchId(nico.Id).ToString());
			Assert.Equal("Eastland", FifaEnvironment.Countries.SearchId(3).ToString());
		}

		[Fact]
		public void ClosingAsksToSaveAndTheSavedEditsComeBack()
		{
			ManagerForm page = Page<ManagerForm>(0, "m_ManagerForm");
			// Messages are turned on here so that Close asks whether to save.
			FifaEnvironment.UserMessages.EnableMessages(true);
			Get<TextBox>(page, "textSurname").Text = "Chief";
			// Cancel leaves the career open; Yes saves it, which leaves a .bak beside the save,
			// and then closes.
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Cancel);
			Assert.NotNull(FifaEnvironment.CareerFile);
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Yes);
			Assert.Null(FifaEnvironment.CareerFile);
			Assert.True(File.Exists(m_Save + ".bak"));

			Open();
			Assert.Equal("Bill Chief", FifaEnvironment.Managers[0].ToString());
			// The international ids table must still hold one record after this save.
			Assert.Equal(1, FifaEnvironment.FifaDb.Table[TI.international_ids].NRecords);
			page = Page<ManagerForm>(0, "m_ManagerForm");
			Get<TextBox>(page, "textSurname").Text = "Lost";
			// Answering No discards the "Lost" surname, so the surname saved before comes back.
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.No);
			Open();
			Assert.Equal("Bill Chief", FifaEnvironment.Managers[0].ToString());
		}
	}
}
