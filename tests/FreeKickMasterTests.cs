/*
 * Drives the free-kick editor form through its private menu and mouse handlers on the sample game
 * folder. The constructor shows the form and points its export folder at a fresh My Setplays
 * folder. Most tests first export the game's set plays there, and OpenExported copies them into a
 * Master folder under the launch directory before running Open. Results are checked through the
 * form's private fields and by reading .FKS files and the game archives back from disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;
using FreeKickMaster;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 005: each job from the form that Main runs, through its menu handlers.
	/// </summary>
	public class FreeKickMasterTests : IDisposable
	{
		private readonly GameFolder m_Game = new GameFolder();
		private readonly FreeKickForm m_Form;
		private readonly string m_Folder;

		public FreeKickMasterTests()
		{
			m_Form = new FreeKickForm();
			m_Form.Show();
			m_Folder = Path.Combine(m_Game.LaunchDir, "My Setplays");
			Directory.CreateDirectory(m_Folder);
			// The private field is set directly, so exports go to m_Folder without any folder
			// dialog.
			Ui.Set(m_Form, "m_ExportFolder", m_Folder);
		}

		public void Dispose()
		{
			m_Form.Dispose();
		}

		private void Export()
		{
			Ui.Answering(() => Ui.Click(m_Form, "menuExport_Click"), DialogResult.OK);
		}

		private void Load()
		{
			Ui.Answering(() => Ui.Click(m_Form, "menuOpen_Click"), DialogResult.OK);
		}

		private Setplay Current
		{
			// Read on each access, so it reflects whichever set play the form has current at that
			// moment.
			get { return Ui.Get<Setplay>(m_Form, "m_CurrentSetplay"); }
		}

		[Fact]
		public void ExportWritesTheGamesSetPlaysToTheFolder()
		{
			Export();
			// Exporting writes one .FKS file for each of the three set plays in the game.
			Assert.Equal(3, Directory.GetFiles(m_Folder, "*.FKS").Length);
			Assert.Equal(GameFolder.Fks(1, 110, -70), File.ReadAllBytes(Path.Combine(m_Folder, "SCHEME1.FKS")));
		}

		[Fact]
		public void LoadShowsTheFirstSetPlayOnThePitch()
		{
			OpenExported();
			ComboBox combo = Ui.Get<ComboBox>(m_Form, "comboSelectScheme");
			Assert.Equal(3, combo.Items.Count);
			Assert.Same(combo.Items[0], Current);
			PictureBox ball = Ui.Get<PictureBox>(m_Form, "pictureBall");
			// Expected positions are the file values of the sample set play passed through Util's
			// file-to-field conversions.
			Assert.Equal(Util.FileToFieldX(0x4000 + 100), ball.Location.X);
			PictureBox[] icons = Ui.Get<PictureBox[]>(m_Form, "m_PlayerIcons");
			Assert.NotNull(icons[0].Image);
			Assert.Equal(new System.Drawing.Point(Util.FileToFieldX(0x4200), Util.FileToFieldY(0x4300)), icons[0].Location);
			// The pitch panel holds one control per standing plus one more.
			Assert.Equal(Current.m_NStandings + 1, Ui.Get<Panel>(m_Form, "panelField").Controls.Count);
		}

		private void OpenExported()
		{
			Export();
			Directory.CreateDirectory(Path.Combine(m_Game.LaunchDir, "Master"));
			foreach (string f in Directory.GetFiles(m_Folder))
				File.Copy(f, Path.Combine(m_Game.LaunchDir, "Master", Path.GetFileName(f)), true);
			Load();
		}

		private void Drag(PictureBox picture, int dx, int dy)
		{
			// Presses at (8, 8) inside the picture, moves by dx, dy and releases there, the order
			// the form's mouse handlers receive in a real drag.
			Ui.Call(m_Form, "MouseDownService", picture, new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
			Ui.Call(m_Form, "MouseMoveService", picture, new MouseEventArgs(MouseButtons.Left, 0, 8 + dx, 8 + dy, 0));
			Ui.Call(m_Form, "MouseUpService", picture, new MouseEventArgs(MouseButtons.Left, 1, 8 + dx, 8 + dy, 0));
		}

		[Fact]
		public void DraggingAndTheAdvancedSpinnersEditTheSetPlay()
		{
			OpenExported();
			PictureBox icon = Ui.Get<PictureBox[]>(m_Form, "m_PlayerIcons")[0];
			Drag(icon, 30, -20);
			// After the drop, the stored coordinates must equal the icon's new location converted
			// back to file units.
			Assert.Equal(Util.FieldXToFile(icon.Location.X), Current.m_Standings[0].m_X);
			Assert.Equal(Util.FieldYToFile(icon.Location.Y), Current.m_Standings[0].m_Y);
			PictureBox ball = Ui.Get<PictureBox>(m_Form, "pictureBall");
			Drag(ball, -10, 15);
			Assert.Equal(Util.FieldXToFile(ball.Location.X), Current.m_BallX);

			CheckBox advanced = Ui.Get<CheckBox>(m_Form, "checkAdvanced");
			// Checking Advanced shows the spinners; a value in meters goes through MetersToFile
			// into the first movement of the first player of the first standing.
			advanced.Checked = true;
			Assert.True(Ui.Get<GroupBox>(m_Form, "groupAdvanced").Visible);
			Ui.Get<NumericUpDown>(m_Form, "numericMovementX").Value = 3.5m;
			Assert.Equal(Util.MetersToFile(3.5), Current.m_Standings[0].m_Players[0].m_Movements[0].m_X);
		}

		[Fact]
		public void SaveWritesTheSetPlaysAndTheyLoadBack()
		{
			OpenExported();
			Ui.Get<NumericUpDown>(m_Form, "numericMovementY").Value = -12.5m;
			Ui.Click(m_Form, "menuSave_Click");
			Setplay read = new Setplay(Current.m_FileName);
			Assert.Equal(Util.MetersToFile(-12.5), read.m_Standings[0].m_Players[0].m_Movements[0].m_Y);
			// Save must write the edit and keep the file 120 bytes long.
			Assert.Equal(120, new FileInfo(Current.m_FileName).Length);
		}

		[Fact]
		public void ImportPutsTheSetPlaysBackIntoTheGame()
		{
			Export();
			string edited = Path.Combine(m_Folder, "SCHEME2.FKS");
			Setplay setplay = new Setplay(edited);
			setplay.m_BallX = Util.MetersToFile(-20);
			setplay.Save();
			// OTHER.FKS is not a set play of the game; setplays.big keeps three entries, so it is
			// not added.
			File.WriteAllBytes(Path.Combine(m_Folder, "OTHER.FKS"), GameFolder.Fks(9, 0, 0));
			Ui.Answering(() => Ui.Click(m_Form, "menuImport_Click"), DialogResult.OK);

			FifaBigFile zdata = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_35.big"));
			FifaBigFile setplays = new FifaBigFile(zdata.Files[zdata.GetArchivedFileIndex("setplays.big")]);
			Assert.Equal(3, setplays.NFiles);
			Assert.Equal(File.ReadAllBytes(edited), setplays.GetArchivedFile("SCHEME2.FKS").GetData());
			FatFile fat = new FatFile(Path.Combine(m_Game.Data, "fifa.fat"));
			Assert.Equal(zdata.Files[0].UncompressedSize, fat.GetArchivedFile("setplays.big").UncompressedSize);
			// The bh file must be rewritten with the big file; the one-second allowance covers
			// timestamp resolution.
			Assert.True(File.GetLastWriteTimeUtc(Path.Combine(m_Game.Data, "zdata_35.bh")) >= File.GetLastWriteTimeUtc(Path.Combine(m_Game.Data, "zdata_35.big")).AddSeconds(-1));
		}

		[Fact]
		public void CloseAsksToSaveChanges()
		{
			OpenExported();
			string file = Current.m_FileName;
			byte[] before = File.ReadAllBytes(file);
			Ui.Get<NumericUpDown>(m_Form, "numericMovementX").Value = 7m;

			// Cancel on Close keeps the set plays open, No closes without saving, and Yes saves
			// the edit to the file.
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Cancel);
			Assert.True(Ui.Get<bool>(m_Form, "m_OpenFileFlag"));
			// Cancel on Open's save question opens no folder and keeps the edit.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuOpen_Click"), DialogResult.Cancel, DialogResult.OK));
			Assert.Equal(7m, Ui.Get<NumericUpDown>(m_Form, "numericMovementX").Value);
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.No);
			Assert.False(Ui.Get<bool>(m_Form, "m_OpenFileFlag"));
			Assert.Equal(before, File.ReadAllBytes(file));

			Load();
			Ui.Get<NumericUpDown>(m_Form, "numericMovementX").Value = 7m;
			Ui.Answering(() => Ui.Click(m_Form, "menuClose_Click"), DialogResult.Yes);
			Assert.Equal(Util.MetersToFile(7), new Setplay(file).m_Standings[0].m_Players[0].m_Movements[0].m_X);
		}

		[Fact]
		public void AboutShowsItsLabelsAndHelpOpensThePageBesideTheProgram()
		{
			string[] shown = Ui.Answering(() => Ui.Click(m_Form, "menuAbout_Click"), DialogResult.OK);
			Assert.Equal(new[] { "About" }, shown);
			Assert.Equal("Release 1.00", Ui.Get<AboutForm>(m_Form, "m_AboutForm").labelRelease.Text);

			string page = Ui.ShowHelp(() => Ui.Click(m_Form, "menuHelpFile_Click"));
			string folder = Path.GetDirectoryName(new Uri(typeof(FreeKickForm).Assembly.CodeBase).LocalPath);
			// The handler passes only the page name, and the page is found in the program's
			// folder.
			Assert.Equal("FreeKickMaster08.htm", page);
			Assert.Contains("Import", File.ReadAllText(Path.Combine(folder, page)));
		}
	}
}
