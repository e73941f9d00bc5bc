/*
 * Opens the FIFA 08 files found through the registry and hosts four editor forms inside tab pages,
 * keeping the menus in step with whether files are open. Host records each editor's Preset. Open
 * loads the environment, queues the Preset of each editor already created, and runs the one for
 * the shown tab, while later tab switches run any Preset still queued. Closing the file or the
 * window goes through AskAndSave, and CloseFile empties each editor and the queue before closing
 * the environment. The static CM08 lets editors call JumpTo to switch to the team tab.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08
{
	/// <summary>
	/// The main window: opens the game folder and hosts the four editors, one per tab, each as a
	/// form without a frame. An editor runs its Preset from its own Load the first time its tab
	/// shows; after a later open the main window calls Preset when the tab shows again (the
	/// accessories editor presets only while visible).
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>The running main window, through which the editors jump to each other.</summary>
		public static MainForm CM08;

		private MenuStrip menuStrip;
		private ToolStripMenuItem menuFile;
		private ToolStripMenuItem menuOpen;
		private ToolStripMenuItem menuSave;
		private ToolStripMenuItem menuClose;
		private ToolStripMenuItem menuExit;
		private ToolStripMenuItem menuTools;
		private ToolStripMenuItem menuOptions;
		private ToolStripMenuItem menuHelp;
		private ToolStripMenuItem menuAbout;
		private TabControl tabEditors;
		private TabPage pageTeams;
		private TabPage pageStadiums;
		private TabPage pageAccessories;
		private TabPage pageStaff;

		private TeamForm m_TeamForm = new TeamForm();
		private StadiumForm m_StadiumForm = new StadiumForm();
		private GlovesForm m_GlovesForm = new GlovesForm();
		private ManagerForm m_ManagerForm = new ManagerForm();
		private AboutForm m_AboutForm = new AboutForm();
		/// <summary>
		/// True only after every open step has succeeded and until CloseFile; drives EnableMenus
		/// and whether closing the window prompts to save.
		/// </summary>
		private bool m_OpenFileFlag;
		/// <summary>Editor to its Preset, for the editors loaded before this open and not preset since.</summary>
		private Hashtable m_PendingPresets = new Hashtable();
		/// <summary>
		/// Maps each hosted editor to its Preset, filled by Host; its keys are also the editors
		/// Open makes visible.
		/// </summary>
		private Hashtable m_Presets = new Hashtable();

		public MainForm()
		{
			CM08 = this;
			InitializeComponent();
			FifaEnvironment.Initialize();
			Host(m_TeamForm, pageTeams, m_TeamForm.Preset);
			Host(m_StadiumForm, pageStadiums, m_StadiumForm.Preset);
			Host(m_GlovesForm, pageAccessories, m_GlovesForm.Preset);
			Host(m_ManagerForm, pageStaff, m_ManagerForm.Preset);
			EnableMenus();
		}

		private void InitializeComponent()
		{
			this.menuStrip = new MenuStrip();
			this.menuFile = new ToolStripMenuItem("File");
			this.menuOpen = new ToolStripMenuItem("Open - FIFA 08", null, new EventHandler(this.menuOpen_Click));
			this.menuSave = new ToolStripMenuItem("Save", null, new EventHandler(this.menuSave_Click));
			this.menuClose = new ToolStripMenuItem("Close", null, new EventHandler(this.menuClose_Click));
			this.menuExit = new ToolStripMenuItem("Exit", null, new EventHandler(this.menuExit_Click));
			this.menuTools = new ToolStripMenuItem("Tools");
			this.menuOptions = new ToolStripMenuItem("Options", null, new EventHandler(this.menuOptions_Click));
			this.menuHelp = new ToolStripMenuItem("Help");
			this.menuAbout = new ToolStripMenuItem("About", null, new EventHandler(this.menuAbout_Click));
			this.tabEditors = new TabControl();
			this.pageTeams = new TabPage("Teams");
			this.pageStadiums = new TabPage("Stadiums");
			this.pageAccessories = new TabPage("Accessories");
			this.pageStaff = new TabPage("Staff");
			this.menuStrip.SuspendLayout();
			this.tabEditors.SuspendLayout();
			this.SuspendLayout();
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] { this.menuOpen, this.menuSave, this.menuClose, this.menuExit });
			this.menuTools.DropDownItems.Add(this.menuOptions);
			this.menuHelp.DropDownItems.Add(this.menuAbout);
			this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuTools, this.menuHelp });
			this.tabEditors.Controls.AddRange(new Control[] { this.pageTeams, this.pageStadiums, this.pageAccessories, this.pageStaff });
			this.tabEditors.Dock = DockStyle.Fill;
			this.tabEditors.SelectedIndexChanged += new EventHandler(this.tabEditors_SelectedIndexChanged);
			this.ClientSize = new System.Drawing.Size(980, 700);
			this.Controls.Add(this.tabEditors);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Text = "Creation Master 08";
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip.ResumeLayout(false);
			this.tabEditors.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Host(Form editor, TabPage page, MethodInvoker preset)
		{
			// A form must stop being top-level before it can be added as a child control of the
			// tab page.
			editor.TopLevel = false;
			editor.Dock = DockStyle.Fill;
			page.Controls.Add(editor);
			m_Presets[editor] = preset;
		}

		/// <summary>
		/// Shows the team editor on the given team.
		/// </summary>
		public void JumpTo(Team team)
		{
			tabEditors.SelectedTab = pageTeams;
			m_TeamForm.pickUpControl.combo.SelectedItem = team;
		}

		/// <summary>
		/// Shows the team editor on the player's club (or, without one, his first team).
		/// </summary>
		public void JumpTo(Player player)
		{
			Team target = null;
			// Keeps the first team, replacing it only while it is a national team and a club comes
			// later; e.g. national, club A, club B gives club A, and an empty list leaves target
			// null so nothing happens.
			foreach (Team team in player.m_PlayingForTeams)
			{
				if (target == null || (target.IsNationalTeam() && !team.IsNationalTeam()))
					target = team;
			}
			if (target != null)
				JumpTo(target);
		}

		private void menuOpen_Click(object sender, EventArgs e)
		{
			if (RegistryInfo.GetInstallDir08() == null)
			{
				FifaEnvironment.UserMessages.ShowMessage(10004);
				return;
			}
			FifaEnvironment.RootDir = RegistryInfo.GetInstallDir08();
			FifaEnvironment.FifaDbFileName = RegistryInfo.GetDbFilename08();
			FifaEnvironment.LangDbFileName = RegistryInfo.GetLanguageFilename08();
			Open();
		}

		/// <summary>
		/// Fat, main database, language database, GUI archives, then the lists; any failure leaves
		/// the program closed.
		/// </summary>
		private void Open()
		{
			Cursor.Current = Cursors.WaitCursor;
			// The steps short-circuit, so a failure skips the later ones and leaves m_OpenFileFlag
			// false, keeping the menus in their closed state.
			if (!FifaEnvironment.OpenFat() || !FifaEnvironment.OpenFifaDb() || !FifaEnvironment.OpenLangDb() || !FifaEnvironment.OpenGui())
				return;
			FifaEnvironment.LoadLists();
			m_OpenFileFlag = true;
			EnableMenus();
			foreach (Form editor in m_Presets.Keys)
			{
				// Editors not yet created run Preset from their own Load when first shown, so only
				// created ones are queued here.
				if (editor.Created)
					m_PendingPresets[editor] = m_Presets[editor];
				editor.Visible = true;
			}
			PresetShownEditor();
			Cursor.Current = Cursors.Default;
		}

		private void PresetShownEditor()
		{
			// Host adds each editor as the only control on its page, so index 0 is that page's
			// editor.
			Form editor = (Form)tabEditors.SelectedTab.Controls[0];
			MethodInvoker preset = (MethodInvoker)m_PendingPresets[editor];
			// Removing before running makes each queued Preset run at most once per open; a tab
			// with nothing queued gets null and is skipped.
			m_PendingPresets.Remove(editor);
			if (preset != null)
				preset();
		}

		private void tabEditors_SelectedIndexChanged(object sender, EventArgs e)
		{
			PresetShownEditor();
		}

		private void EnableMenus()
		{
			menuOpen.Enabled = !m_OpenFileFlag;
			menuSave.Enabled = m_OpenFileFlag;
			menuClose.Enabled = m_OpenFileFlag;
		}

		private void SaveFiles()
		{
			Cursor.Current = Cursors.WaitCursor;
			FifaEnvironment.SaveLists();
			FifaEnvironment.SaveFifaDb();
			FifaEnvironment.SaveLangDb();
			FifaEnvironment.SaveGui();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Yes saves first; No (or a suppressed message) goes on without saving; Cancel stays.
		/// </summary>
		private bool AskAndSave()
		{
			DialogResult dr = FifaEnvironment.UserMessages.ShowMessage(1);
			if (dr == DialogResult.Yes)
				SaveFiles();
			return dr == DialogResult.Yes || dr == DialogResult.No || dr == DialogResult.OK;
		}

		private void CloseFile()
		{
			m_OpenFileFlag = false;
			// Without this, Presets queued by the last open would run on the next tab switch
			// against closed data.
			m_PendingPresets.Clear();
			m_TeamForm.Clean();
			m_StadiumForm.Clean();
			m_GlovesForm.Clean();
			m_ManagerForm.Clean();
			FifaEnvironment.Close();
			EnableMenus();
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			if (m_OpenFileFlag)
				SaveFiles();
		}

		private void menuClose_Click(object sender, EventArgs e)
		{
			if (AskAndSave())
				CloseFile();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The prompt appears only while files are open; Cancel sets e.Cancel and keeps the
			// window.
			if (m_OpenFileFlag && !AskAndSave())
				e.Cancel = true;
		}

		private void menuOptions_Click(object sender, EventArgs e)
		{
			FifaEnvironment.ShowOptions();
		}

		private void menuAbout_Click(object sender, EventArgs e)
		{
			m_AboutForm.labelProduct.Text = "Creation Master 08";
			m_AboutForm.labelRelease.Text = "Release 1.0";
			m_AboutForm.ShowDialog();
		}
	}
}
