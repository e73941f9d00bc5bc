/*
 * Loads, shows and edits free-kick setplays, and copies FKS setplay files between a folder and the
 * setplays archive nested in zdata_35.big under the game's install folder. Load reads every FKS
 * file in a chosen folder into Setplay objects listed in the combo box. Choosing one fills the
 * panels in a cascade: setplay, then ball, standing, player and movement; each level takes the
 * index shown in its numeric control and resets the range of the level below. ToField draws the
 * ball and one icon per standing, and dragging an icon writes its new position back into the
 * setplay. m_OpenFileFlag records whether a set is loaded and decides when the user is asked to
 * save.
 */
namespace FreeKickMaster
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using Microsoft.Win32;
	using System.ComponentModel;
	using FifaControls08;
	using FifaLibrary08;
	using System.IO;

	/// <summary>
	/// Main application Form.
	/// </summary>
	public partial class FreeKickForm : System.Windows.Forms.Form
	{
		#region Components
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitter;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Fields
		//Registry data
		private string m_InstallDir;
		/// <summary>
		/// Working directory at startup; it is the base of the default Master load folder and of
		/// the first export folder.
		/// </summary>
		private string m_LaunchDir;
		/// <summary>
		/// Shared by load, import and export: every confirmed folder dialog overwrites it, so the
		/// next dialog opens there, and OpenSetplays reads its FKS files from it.
		/// </summary>
		private string m_ExportFolder;
		/// <summary>
		/// True from a successful load until CloseSetplays; Open and Exit ask to save only while it
		/// is set.
		/// </summary>
		private bool m_OpenFileFlag;

		// some useful FIFA.BIG files
		private FifaBigFile m_ZdataFile;
		/// <summary>
		/// The setplays.big entry wrapped as an archive; LoadBigFiles also stores it in
		/// m_ZdataFile's file table, so edits made through it are part of the outer archive that
		/// UpdateFatBh then reads.
		/// </summary>
		private FifaBigFile m_SetplaysFile;

		private Panel panelSelectScheme;
		private Panel panelEditScheme;
		private ComboBox comboSelectScheme;
		/// <summary>
		/// Entries found by the last export, used for their names and the reported count.
		/// </summary>
		private FifaFile[] m_FksFiles;
		private AboutForm m_AboutForm = new AboutForm();
		private UserMessage m_UserMessages = new UserMessage();

		/// <summary>
		/// Order follows Directory.GetFiles, and the combo box items are added in this same order.
		/// </summary>
		private Setplay[] m_Setplays; //Array of free kick setplays one for each scheme
		private Setplay m_CurrentSetplay;
		private Standing m_CurrentStanding;
		private Player m_CurrentPlayer;
		private Movement m_CurrentMovement;
		/// <summary>
		/// Icon being dragged; null when no drag is in progress, which is what MouseMoveService
		/// tests.
		/// </summary>
		private PictureBox m_MovingPicture;
		/// <summary>
		/// -1 while the ball is dragged, otherwise the index of the dragged standing in
		/// m_PlayerIcons and m_Standings.
		/// </summary>
		private int m_MovingPictureIndex;
		/// <summary>
		/// Rebuilt by ToField with one icon per standing, so index j always refers to
		/// m_Standings[j] of the current setplay.
		/// </summary>
		private PictureBox[] m_PlayerIcons;
		private PictureBox m_BallIcon;
		private Label label1;
		private TextBox textAction;
		private Label label2;
		private TextBox textScheme;
		private Label label3;
		private TextBox textPosition;
		private Label label4;
		private TextBox textBallX;
		private TextBox textBallY;
		private TextBox textUnkBallX;
		private TextBox textUnkBallY;
		private Label label6;
		private TextBox textNStandings;
		private Label label7;
		private NumericUpDown numericCurrentStanding;
		private Label label8;
		private TextBox textStandingAction;
		private Label label9;
		private TextBox textAngleVersus;
		private TextBox textUnkAngle;
		private TextBox textAngle;
		private Label label10;
		private TextBox textUnkStandingX;
		private TextBox textStandingX;
		private Label label11;
		private TextBox textStandingY;
		private Label label12;
		private TextBox textUnkStandingY;
		private NumericUpDown numericCurrentPlayer;
		private Label label13;
		private TextBox textNPlayers;
		private Label label14;
		/// <summary>
		/// Cleared while MovementToPanel sets the movement controls from data, so their
		/// ValueChanged handlers do not write those values back into the movement.
		/// </summary>
		private bool m_MovementSema = true;
		private Panel panelRight;
		private Point m_PictureLocation = new Point(0, 0);
		private Panel panelField;
		private PictureBox pictureBall;
		private TextBox textTeam;
		private Label label15;
		private Label label16;
		private Label label17;
		private TextBox textControl;
		private TextBox textNMovements;
		private TextBox textPlayerUnk2;
		private TextBox textPlayerUnk1;
		private Label label18;
		private Label label19;
		private NumericUpDown numericCurrentMovement;
		private TextBox textMovementY;
		private Label label20;
		private TextBox textMovementX;
		private Label label21;
		private PictureBox pictureAttack;
		private PictureBox pictureDefence;
		private PictureBox pictureBoth;
		private FolderBrowserDialog folderBrowser;
		private Label label22;
		private GroupBox groupAdvanced;
		private CheckBox checkAdvanced;
		private Label label23;
		private TextBox textStandingYGoal;
		private Label label5;
		private Label label26;
		private NumericUpDown numericMovementX;
		private NumericUpDown numericMovementY;
		/// <summary>
		/// Gives ToField the same icon images the designer placed in pictureAttack, pictureDefence
		/// and pictureBoth.
		/// </summary>
		private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FreeKickForm));
		#endregion

		#region Constructor
        
		/// <summary>
		/// Initializes the Form.
		/// </summary>
		public FreeKickForm() {

			InitializeComponent();

			// Reads the install folder from the local machine registry; without the key a fixed
			// default path is used.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA SPORTS\FIFA 08");
			if(key!=null) {
				m_InstallDir = (string)key.GetValue("Install Dir");
			} else {
				m_InstallDir = @"C:\Programmi\EA SPORTS\FIFA 08";
			}
			// A trailing backslash is removed because later paths are built by appending
			// "\data\...".
			if(m_InstallDir.EndsWith("\\")) {
				m_InstallDir = m_InstallDir.Substring(0, m_InstallDir.Length-1);
			}
			m_LaunchDir = Environment.CurrentDirectory;
			m_ExportFolder = m_LaunchDir + @"\My Setplays";

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FreeKickForm());
		}
		#endregion

		#region Service Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads all the setplays data
		/// </summary>
		private bool OpenSetplays() {

			string[] fksFiles;

			// Every FKS file in the folder becomes one Setplay; with none, message 10029 is shown
			// and false tells the caller not to mark a set as loaded.
			fksFiles=Directory.GetFiles(m_ExportFolder, "*.FKS");
			if(fksFiles.Length==0) {
				m_UserMessages.ShowMessage(10029);
				return false;
			}
			m_Setplays = new Setplay[fksFiles.Length];
			for(int i=0; i<fksFiles.Length; i++) {
				string fksFile = fksFiles[i];
				m_Setplays[i] = new Setplay(fksFile);
			}
			return true;
		}

		/// <summary>
		/// Saves all the setplays to disk
		/// </summary>
		private void SaveSetplays() {
			// Each Setplay writes itself back; m_Setplays exists only after a successful load, and
			// the Save and Close items are enabled only then.
			for(int i=0; i<m_Setplays.Length; i++) {
				m_Setplays[i].Save();
			}
		}

		
		/// <summary>
		/// Updates and saves the fifa.fat and current bh00 file
		/// </summary>
		private void UpdateFatBh() {

			BhFile bhFile;
			FatFile fatFile;
			string installDir = m_InstallDir;
			string fatFileName;

			if(installDir.EndsWith("\\")) {
				installDir = installDir.Substring(0, installDir.Length-1);
			}
			fatFileName = installDir + @"\data\fifa.fat";
			// Without fifa.fat nothing is rewritten and the method returns silently, after the
			// setplays archive has already been saved.
			if(!File.Exists(fatFileName)) return;
			// The bh file is built from m_ZdataFile, which already contains the replaced setplays
			// archive, and is saved before fifa.fat is updated from the same archive.
			bhFile = new BhFile(m_ZdataFile, true);
			bhFile.Save();
			fatFile = new FatFile(fatFileName);
			fatFile.UpdateBig(m_ZdataFile);
			fatFile.Save();
		}
		#endregion

		#region Event handlers

		#region Setplays methods
		/// <summary>
		/// Load a bunch of free kick setplays
		/// </summary>
		private void menuOpen_Click(object sender, System.EventArgs e) {

			// With a set already open the user is asked to save first; Cancel aborts the load and
			// leaves the open set untouched.
			if(m_OpenFileFlag) {
				if(AskAndSave()) {
					CloseSetplays();
				} else {
					return;
				}
			}
			folderBrowser.Description="Select a folder from which to load setplays files";
			// The dialog always starts in the Master subfolder of the launch folder, whatever the
			// last folder was.
			folderBrowser.SelectedPath=m_LaunchDir + @"\Master";
			folderBrowser.ShowNewFolderButton=false;
			DialogResult result = folderBrowser.ShowDialog(this);
			if(result==DialogResult.OK) {
				m_ExportFolder = folderBrowser.SelectedPath;
			} else {
				folderBrowser.Dispose();
				return;
			}
			folderBrowser.Dispose();
			// The flag, menus and panels change only when at least one setplay was read; selecting
			// index 0 raises SelectedIndexChanged, which fills the panels and the field.
			if(OpenSetplays()) {
				m_OpenFileFlag = true;
				EnableMenus(true);
				EnablePanels(true);
				comboSelectScheme.Items.Clear();
				for(int i=0; i<m_Setplays.Length; i++) {
					comboSelectScheme.Items.Add(m_Setplays[i]);
				}
				comboSelectScheme.SelectedIndex=0;
			}
		}

		/// <summary>
		/// Enables setplay manipulation menus
		/// </summary>
		private void EnableMenus(bool enable) {

			saveToolStripMenuItem.Enabled=enable;
			closeToolStripMenuItem.Enabled=enable;

		}

		/// <summary>
		/// Enables info panels
		/// </summary>
		private void EnablePanels(bool enable) {

			panelSelectScheme.Visible=enable;
			panelEditScheme.Visible=enable;
			panelField.Enabled=enable;
			// Disabling also empties the field, so no icons of a closed set stay on screen;
			// ToField adds the ball back on the next selection.
			if(!enable) {
				panelField.Controls.Clear();
			}
		}

		/// <summary>
		/// Saves the file
		/// </summary>
		private void menuSave_Click(object sender, System.EventArgs e) {

			if(m_OpenFileFlag) {
				SaveSetplays();
			}
		}
		
		private void comboSelectScheme_SelectedIndexChanged(object sender, System.EventArgs e) {

			m_CurrentSetplay = (Setplay)comboSelectScheme.SelectedItem;
			SetplayToPanel();
		}

		/// <summary>
		/// Fills info panels with setplay data
		/// </summary>
		private void SetplayToPanel() {

			// Action ids 0 to 3 get names; any other id leaves the box empty.
			switch(m_CurrentSetplay.m_ActionId) {
				case 0:
					textAction.Text="Corner";
					break;
				case 1:
					textAction.Text="Direct Free Kick";
					break;
				case 2:
					textAction.Text="Indirect Free Kick";
					break;
				case 3:
					textAction.Text="Deep Free Kick";
					break;
				default:
					textAction.Text="";
					break;
			}
			textScheme.Text = m_CurrentSetplay.m_SchemeId.ToString();
			textPosition.Text = m_CurrentSetplay.m_PositionId.ToString();
			BallToPanel();
			textNStandings.Text = m_CurrentSetplay.m_NStandings.ToString();
			// Value is set to 0 before Maximum shrinks, so it never lies above the new maximum;
			// for 5 standings the range becomes 0 to 4.
			numericCurrentStanding.Minimum=0;
			numericCurrentStanding.Value=0;
			numericCurrentStanding.Maximum=m_CurrentSetplay.m_NStandings-1;
			// When the control was already at 0, setting it raised no ValueChanged, so this call
			// fills the standing panel in that case.
			StandingToPanel();
			ToField();
		}

		/// <summary>
		/// Fills panels with ball data
		/// </summary>
		private void BallToPanel() {

			// X is shown in metres; Y is shown as 54 minus the metres, matching the "m. from
			// goalline" column, so a ball at 20.0 m shows 34.0.
			textBallX.Text = Util.FileToMeters(m_CurrentSetplay.m_BallX).ToString("f1");
			textUnkBallX.Text = m_CurrentSetplay.m_UnkBallX.ToString();
			textBallY.Text = (54d-Util.FileToMeters(m_CurrentSetplay.m_BallY)).ToString("f1");
			textUnkBallY.Text = m_CurrentSetplay.m_UnkBallY.ToString();
		}

		/// <summary>
		/// Fills panels with standing data
		/// </summary>
		private void StandingToPanel() {

			int num = (int)numericCurrentStanding.Value;

			m_CurrentStanding = m_CurrentSetplay.m_Standings[num];
			// Action codes 6, 1, 2 and 7 get names, a wall also shows its player count, such as "4
			// Men Wall"; any other code is shown as its number.
			switch(m_CurrentStanding.m_Action) {
				case 6: //Usual standing
					textStandingAction.Text="Standing";
					break;
				case 1: //Usual wall action id
					textStandingAction.Text=m_CurrentStanding.m_NPlayers.ToString()
						+ " Men Wall";
					break;
				case 2: //Usual kicker action id
					textStandingAction.Text="Kicker";
					break;
				case 7: //Usual post-man action id
					textStandingAction.Text="Post-Man";
					break;
				default:
					textStandingAction.Text=m_CurrentStanding.m_Action.ToString();
					break;
			}							
			textAngleVersus.Text = m_CurrentStanding.m_AngleVersus.ToString();
			textAngle.Text = Util.FileToAngle(m_CurrentStanding.m_Angle).ToString("f0");
			textUnkAngle.Text = m_CurrentStanding.m_UnkAngle.ToString();
			textStandingX.Text = Util.FileToMeters(m_CurrentStanding.m_X).ToString("f1");
			textUnkStandingX.Text = m_CurrentStanding.m_UnkX.ToString();
			textStandingY.Text = Util.FileToMeters(m_CurrentStanding.m_Y).ToString("f1");
			// Only this goal-line value is visible; the plain metres value goes to the hidden
			// textStandingY.
			textStandingYGoal.Text = (54d-Util.FileToMeters(m_CurrentStanding.m_Y)).ToString("f1");
			textUnkStandingY.Text = m_CurrentStanding.m_UnkY.ToString();
			textNPlayers.Text = m_CurrentStanding.m_NPlayers.ToString();
			// Same range reset as for standings: a standing with 3 players allows 0 to 2.
			numericCurrentPlayer.Minimum=0;
			numericCurrentPlayer.Value=0;
			numericCurrentPlayer.Maximum=m_CurrentStanding.m_NPlayers-1;
			PlayerToPanel();
		}

		/// <summary>
		/// Fills panels with player data
		/// </summary>
		private void PlayerToPanel() {

			int num = (int)numericCurrentPlayer.Value;

			m_CurrentPlayer = m_CurrentStanding.m_Players[num];
			// Team 0 is shown as attacking and 1 as defending; ToField treats every nonzero team
			// as defence.
			switch(m_CurrentPlayer.m_Team) {
				case 0:
					textTeam.Text="Attacking";
					break;
				case 1:
					textTeam.Text="Defending";
					break;
				default:
					textTeam.Text="";
					break;
			}
			textNMovements.Text = m_CurrentPlayer.m_NMovements.ToString();
			textControl.Text = m_CurrentPlayer.m_Control.ToString();
			textPlayerUnk1.Text = m_CurrentPlayer.m_Unk1.ToString();
			textPlayerUnk2.Text = m_CurrentPlayer.m_Unk2.ToString();
			numericCurrentMovement.Minimum=0;
			numericCurrentMovement.Value=0;
			numericCurrentMovement.Maximum=m_CurrentPlayer.m_NMovements-1;
			MovementToPanel();
		}

		/// <summary>
		/// Fills panels with movement data
		/// </summary>
		private void MovementToPanel() {

			int num = (int)numericCurrentMovement.Value;

			m_CurrentMovement = m_CurrentPlayer.m_Movements[num];
			textMovementX.Text = Util.FileToMeters(m_CurrentMovement.m_X).ToString("f1");
			textMovementY.Text = Util.FileToMeters(m_CurrentMovement.m_Y).ToString("f1");
			// The semaphore stays down only while the two controls are set from data; their range
			// is -50.0 to 50.0 in steps of 0.1.
			m_MovementSema=false;
			numericMovementX.Value=(decimal)Util.FileToMeters(m_CurrentMovement.m_X);
			numericMovementY.Value=(decimal)Util.FileToMeters(m_CurrentMovement.m_Y);
			m_MovementSema=true;
		}

		private void ToField() {

			int fieldX;
			int fieldY;

			// Clearing removes all icons of the previous setplay; only the ball is added back
			// before new icons are built.
			panelField.Controls.Clear();
			panelField.Controls.Add(pictureBall);
			fieldX = Util.FileToFieldX(m_CurrentSetplay.m_BallX);
			fieldY = Util.FileToFieldY(m_CurrentSetplay.m_BallY);
			pictureBall.Location = new Point(fieldX, fieldY);
			pictureBall.Visible=true;
			pictureBall.Cursor = Cursors.Hand;
			m_PlayerIcons = new PictureBox[m_CurrentSetplay.m_NStandings];
			// For each standing, its players are scanned to learn which teams it holds, which
			// decides the icon image.
			for(int j=0; j<m_CurrentSetplay.m_NStandings; j++) {
				System.Byte attack=0;
				System.Byte defence=0;
				for(int h=0; h<m_CurrentSetplay.m_Standings[j].m_NPlayers; h++) {
					if(m_CurrentSetplay.m_Standings[j].m_Players[h].m_Team==0)
						attack=1;
					else
						defence=1;
				}
				m_PlayerIcons[j] = new PictureBox();
				m_PlayerIcons[j].Width=16;
				m_PlayerIcons[j].Height=16;
				panelField.Controls.Add(m_PlayerIcons[j]);
				// Both teams present gives the mixed icon; a standing with no players gets no
				// image.
				if((attack==1)&(defence==1)) {
					m_PlayerIcons[j].Image=(System.Drawing.Image)(resources.GetObject("pictureBoth.Image"));
				} else if(attack==1) {
					m_PlayerIcons[j].Image=(System.Drawing.Image)(resources.GetObject("pictureAttack.Image"));
				} else if(defence==1) {
					m_PlayerIcons[j].Image=(System.Drawing.Image)(resources.GetObject("pictureDefence.Image"));
				}
				fieldX = Util.FileToFieldX(m_CurrentSetplay.m_Standings[j].m_X);
				fieldY = Util.FileToFieldY(m_CurrentSetplay.m_Standings[j].m_Y);
				m_PlayerIcons[j].Location = new Point(fieldX, fieldY);
				m_PlayerIcons[j].Visible=true;
				m_PlayerIcons[j].Cursor = Cursors.Hand;
				// Standing icons share the ball's drag handlers, and MouseDownService tells them
				// apart by searching m_PlayerIcons.
				m_PlayerIcons[j].MouseUp+=new MouseEventHandler(MouseUpService);
				m_PlayerIcons[j].MouseMove+=new MouseEventHandler(MouseMoveService);
				m_PlayerIcons[j].MouseDown+=new MouseEventHandler(MouseDownService);
			}
		}

		/// <summary>
		/// Exports a bunch of free kick setups
		/// </summary>
		private void menuExport_Click(object sender, System.EventArgs e) {
			
			ExportFksFile();
		}

		/// <summary>
		/// Imports a bunch of free kick setups
		/// </summary>
		private void menuImport_Click(object sender, System.EventArgs e) {
			
			ImportFksFile();
		}

		/// <summary>
		/// Exports all the setplay files
		/// </summary>
		private void ExportFksFile() {

			// Unlike loading, this dialog starts at the last used folder and lets the user create
			// a new one.
			folderBrowser.Description="Select a folder where to export setplays files";
			folderBrowser.SelectedPath=m_ExportFolder;
			folderBrowser.ShowNewFolderButton=true;
			DialogResult result = folderBrowser.ShowDialog(this);
			if(result==DialogResult.OK) {
				m_ExportFolder = folderBrowser.SelectedPath;
			} else {
				folderBrowser.Dispose();
				return;
			}
			folderBrowser.Dispose();
			// The archives are reopened from disk on every export and import.
			if(!LoadBigFiles()) return;
			// Each FKS entry of the setplays archive is written to the chosen folder under its
			// archived name.
			m_FksFiles = m_SetplaysFile.GetArchivedFiles("*.FKS");
			if(m_FksFiles.Length==0) {
				m_UserMessages.ShowMessage(10029);
				return;
			}
			statusBar.Text="Exporting ...";
			for(int i=0; i<m_FksFiles.Length; i++) {
				string fileName = m_FksFiles[i].Name;
				m_SetplaysFile.ExportFile(fileName, m_ExportFolder);
			}
			statusBar.Text=m_FksFiles.Length.ToString() + " file(s) exported";
		}

		/// <summary>
		/// Imports all the setplay files
		/// </summary>
		private void ImportFksFile() {

			folderBrowser.Description="Select a folder from which to import setplays files";
			folderBrowser.SelectedPath=m_ExportFolder;
			folderBrowser.ShowNewFolderButton=false;
			DialogResult result = folderBrowser.ShowDialog(this);
			if(result==DialogResult.OK) {
				m_ExportFolder = folderBrowser.SelectedPath;
			} else {
				folderBrowser.Dispose();
				return;
			}
			folderBrowser.Dispose();
			if(!LoadBigFiles()) return;
			// Only files whose name matches an entry already in the archive replace that entry;
			// others are skipped and not counted, so 3 files with 2 matches report 2 imported.
			string[] importFiles=Directory.GetFiles(m_ExportFolder, "*.FKS");
			if(importFiles.Length==0) {
				m_UserMessages.ShowMessage(10029);
				return;
			}
			statusBar.Text="Importing ...";
			int importedFiles=0;
			for(int i=0; i<importFiles.Length; i++) {
				string filename = Path.GetFileName(importFiles[i]);
				int indexFile = m_SetplaysFile.GetArchivedFileIndex(filename);
				if(indexFile>=0) {
					m_SetplaysFile.ImportReplacingFile(importFiles[i], indexFile);
					importedFiles++;
				}
			}
			statusBar.Text=importedFiles.ToString()+" file(s) imported";
			// The setplays archive is saved before UpdateFatBh, which builds the bh and fat files
			// from the outer archive holding it.
			m_SetplaysFile.Save();
			UpdateFatBh();
		}

		/// <summary>
		/// Loads all the big files needed by the program
		/// </summary>
		private bool LoadBigFiles() {

			// zdata_35.big
			string bigFile = m_InstallDir + @"\data\zdata_35.big";
			// Message 10030 covers both a missing zdata_35.big and a missing setplays.big entry
			// inside it.
			if(!File.Exists(bigFile)) {
				m_UserMessages.ShowMessage(10030);
				return false;
			}
			m_ZdataFile = new FifaBigFile(bigFile);

			// setplays.big
			int index = m_ZdataFile.GetArchivedFileIndex("setplays.big");
			if(index==-1) {
				m_UserMessages.ShowMessage(10030);
				return false;
			}
			// The entry is wrapped as an archive and stored back in the same slot, so later
			// changes to the setplays archive are made on the object the outer archive holds.
			m_SetplaysFile = new FifaBigFile(m_ZdataFile.Files[index]);
			m_ZdataFile.Files[index] = m_SetplaysFile;
			if(m_SetplaysFile==null) {
				m_UserMessages.ShowMessage(10031);
				return false;
			}
			return true;
		}
		#endregion

        /// <summary>
        /// Changing the standing index reloads the standing, player and movement panels.
        /// </summary>
        private void numericCurrentStanding_ValueChanged(object sender, System.EventArgs e) {
			StandingToPanel();
		}

		private void numericCurrentPlayer_ValueChanged(object sender, System.EventArgs e) {
			PlayerToPanel();
		}

        private void numericCurrentMovement_ValueChanged(object sender, System.EventArgs e) {
			MovementToPanel();
		}
		private void MouseUpService(object sender, MouseEventArgs e) {

			int mx, my;

			// MouseUp follows a MouseDown on the same icon, so m_MovingPicture is set; its final
			// pixel position is converted back to file units.
			mx = m_MovingPicture.Location.X;
			my = m_MovingPicture.Location.Y;
			m_MovingPicture=null;
			// A standing index updates that standing and refreshes its panel; -1 updates the ball.
			if(m_MovingPictureIndex>=0) {
				m_CurrentSetplay.m_Standings[m_MovingPictureIndex].m_X=Util.FieldXToFile(mx);
				m_CurrentSetplay.m_Standings[m_MovingPictureIndex].m_Y=Util.FieldYToFile(my);
				StandingToPanel();
			} else {
				m_CurrentSetplay.m_BallX=Util.FieldXToFile(mx);
				m_CurrentSetplay.m_BallY=Util.FieldYToFile(my);
				BallToPanel();
			}
		}

		private void MouseMoveService(object sender, MouseEventArgs e) {

			// Moves happen only between MouseDown and MouseUp, while m_MovingPicture is set.
			if(m_MovingPicture!=null) {
				MovePicture(e, m_MovingPicture);
			}
		}

		private void MouseDownService(object sender, MouseEventArgs e) {
			
			// If the sender is a standing icon, setting numericCurrentStanding raises
			// ValueChanged, so the panels show the grabbed standing during the drag.
			m_MovingPicture=(PictureBox)sender;
			m_MovingPictureIndex = -1;
			for(int i=0; i<m_CurrentSetplay.m_NStandings; i++) {
				if(m_MovingPicture==m_PlayerIcons[i]) {
					m_MovingPictureIndex = i;
					numericCurrentStanding.Value=m_MovingPictureIndex;
					break;
				}
			}
		}

		private void MovePicture(MouseEventArgs e, PictureBox picture) {

			// Mouse coordinates are relative to the 16-pixel icon; subtracting 8 puts its centre
			// under the cursor: at (100,200) with the mouse at (20,4) it moves to (112,196).
			int x = e.X - 8;
			int y = e.Y - 8;

			// The offset is limited so the icon stays between 0 and 384 horizontally and 0 and 534
			// vertically.
			if(picture.Location.X + x < 0) {
				x = -picture.Location.X;
			}
			if(picture.Location.X + x > 384) {
				x=384-picture.Location.X;
			}
			if(picture.Location.Y + y < 0) {
				y = -picture.Location.Y;
			}
			if(picture.Location.Y + y > 534) {
				y=534-picture.Location.Y;
			}
			m_PictureLocation.X=picture.Location.X + x;
			m_PictureLocation.Y=picture.Location.Y + y;
			// The location is clamped to the same bounds again before it is assigned.
			if(m_PictureLocation.X<0) {
				m_PictureLocation.X=0;
			}
			if(m_PictureLocation.X>384) {
				m_PictureLocation.X=384;
			}
			if(m_PictureLocation.Y<0) {
				m_PictureLocation.Y=0;
			}
			if(m_PictureLocation.Y>534) {
				m_PictureLocation.Y=534;
			}
			picture.Location=m_PictureLocation;
		}

		/// <summary>
		/// Show brief help
		/// </summary>
		private void menuHelpFile_Click(object sender, System.EventArgs e) {

			Help.ShowHelp(this, "FreeKickMaster08.htm");
		}

		/// <summary>
		/// Shows the About box
		/// </summary>
		private void menuAbout_Click(object sender, System.EventArgs e) {

			// The shared AboutForm instance gets its labels set each time before it is shown
			// modally.
			m_AboutForm.labelProduct.Text="Free Kick Master 08";
			m_AboutForm.labelRelease.Text="Release 1.00";
			m_AboutForm.ShowDialog();
		}

		/// <summary>
		/// Asks for confirmation and quits
		/// </summary>
		private void menuExit_Click(object sender, System.EventArgs e) {

			// With a set open, Cancel in the save prompt keeps the application running.
			if(m_OpenFileFlag) {
				if(AskAndSave()) {
					Application.Exit();
				}
			} else {
				Application.Exit();
			}
		}

		/// <summary>
		/// Asks if the user wants to save info and saves in the case
		/// </summary>
		private bool AskAndSave() {
			
			DialogResult result;

			// Message 1 offers Yes, No and Cancel: Yes saves every setplay then returns true, No
			// returns true without saving, anything else returns false so the caller stops.
			result = m_UserMessages.ShowMessage(1);
			if(result==DialogResult.Yes) {
				SaveSetplays();
				return true;
			} else if(result==DialogResult.No) {
				return true;
			} else { //Cancel
				return false;
			}

		}

		/// <summary>
		/// Closes the setplay manipulation
		/// </summary>
		private void menuClose_Click(object sender, System.EventArgs e) {

			// The Close item is enabled only after a load, so a set is open whenever this asks to
			// save.
			if(AskAndSave()) {
				CloseSetplays();
			}
		}

		/// <summary>
		/// Closes the setplay manipulation
		/// </summary>
		private void CloseSetplays() {

			// The loaded setplays stay in memory; the flag is cleared, the panels and field
			// emptied and Save and Close disabled.
			m_OpenFileFlag = false;
			EnablePanels(false);
			EnableMenus(false);
		}
		#endregion

		private void checkAdvanced_CheckedChanged(object sender, System.EventArgs e) {
			// The group holds the ball, player and movement details and is hidden until the box is
			// checked.
			groupAdvanced.Visible = checkAdvanced.Checked;
		}

		private void numericMovementX_ValueChanged(object sender, System.EventArgs e) {
			// Runs only for user edits, converting metres to file units in the current movement;
			// the read-only movement text boxes are not refreshed.
			if(m_MovementSema) {
				m_MovementSema=false;
				m_CurrentMovement.m_X=Util.MetersToFile((double)numericMovementX.Value);
				m_MovementSema=true;
			}
		}

		private void numericMovementY_ValueChanged(object sender, System.EventArgs e) {
			if(m_MovementSema) {
				m_MovementSema=false;
				m_CurrentMovement.m_Y=Util.MetersToFile((double)numericMovementY.Value);
				m_MovementSema=true;
			}
		}
	}
}
