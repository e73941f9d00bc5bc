/*
 * Keeps one career open at a time and hosts its nine editor pages inside a panel. OpenCareer first
 * closes any career already open, then opens the game files and the save in a fixed order, loads
 * the lists and builds the pages, showing the first. m_Pages is the shared state that marks a
 * career as open: CloseCareer returns at once while it is null, and DropPages cleans, disposes and
 * clears it. Loading a patch rebuilds the pages and returns to the same index. Closing the window
 * goes through the same save prompt.
 */
using System;
using System.IO;
using System.Windows.Forms;

using FifaLibrary08;
using FifaControls08;

namespace ManagerMaster08
{
    /// <summary>
    /// The main window. File > Open opens the game folder named in the registry together with a
    /// career save and loads the career lists; the nine editors are then hosted as pages, one shown
    /// at a time, chosen on the left bar. Each page loads itself when first shown (its Load event
    /// runs Preset). Closing the save asks whether to save it, then cleans and drops the pages; the
    /// next save gets new ones.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The running instance, through which the editors jump to other objects.
        /// </summary>
        public static MainForm CM08;

        /// <summary>
        /// The patch loader while a patch is being loaded; PatchedObject reads its options.
        /// </summary>
        public static PatchLoaderForm m_PatchLoaderForm;

        /// <summary>
        /// Everything the pages edit, plus the objects a patch can bring.
        /// </summary>
        private const EFifaObjects c_CareerObjects = EFifaObjects.FifaManager | EFifaObjects.FifaPlayer |
            EFifaObjects.FifaTeam | EFifaObjects.FifaCountry | EFifaObjects.FifaLeague | EFifaObjects.FifaTournament |
            EFifaObjects.FifaSponsor | EFifaObjects.FifaReferee | EFifaObjects.FifaKit | EFifaObjects.FifaBall |
            EFifaObjects.FifaShoes | EFifaObjects.FifaFixtures | EFifaObjects.FifaFormation | EFifaObjects.FifaRole |
            EFifaObjects.FifaColor | EFifaObjects.FifaStadium | EFifaObjects.FifaAdboard | EFifaObjects.FifaGrass |
            EFifaObjects.FifaNet | EFifaObjects.FifaJerseyFont | EFifaObjects.FifaShortsFont;

        /// <summary>
        /// The order must match the array in CreatePages, because each button's Tag index is used
        /// directly on m_Pages; for example, index 6 is "Boots" and m_ShoesForm.
        /// </summary>
        private static readonly string[] c_PageNames = { "Manager", "Players", "Sponsors", "Standings", "Referees", "Balls", "Boots", "Gloves and kits", "TV" };

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuClose;
        private ToolStripMenuItem menuLoadPatch;
        private ToolStrip toolPages;
        private Panel panelPages;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusCareer;
        private ToolStripProgressBar progressBar;
        private AboutForm m_AboutForm = new AboutForm();

        private ManagerForm m_ManagerForm;
        private PlayerForm m_PlayerForm;
        private SponsorForm m_SponsorForm;
        private StandingsForm m_StandingsForm;
        private RefereeForm m_RefereeForm;
        private BallForm m_BallForm;
        private ShoesForm m_ShoesForm;
        private GlovesForm m_GlovesForm;
        private TvForm m_TvForm;
        /// <summary>
        /// Null whenever no career is open; CreatePages fills it and DropPages sets it back to
        /// null.
        /// </summary>
        private Form[] m_Pages;
        private Form m_CurrentPage;

        public MainForm()
        {
            CM08 = this;
            InitializeComponent();
            FifaEnvironment.Initialize();
            // Starts with the career commands disabled because m_Pages is still null, and a page
            // button would index it.
            EnableCareerCommands(false);
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            ToolStripMenuItem menuFile = new ToolStripMenuItem("&File");
            menuSave = new ToolStripMenuItem("&Save", null, menuSave_Click, Keys.Control | Keys.S);
            menuClose = new ToolStripMenuItem("&Close", null, menuClose_Click);
            menuFile.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Open career save...", null, menuOpen_Click, Keys.Control | Keys.O),
                menuSave, menuClose, new ToolStripSeparator(), new ToolStripMenuItem("E&xit", null, menuExit_Click) });
            ToolStripMenuItem menuTools = new ToolStripMenuItem("&Tools");
            menuLoadPatch = new ToolStripMenuItem("&Load patch...", null, menuLoadPatch_Click);
            menuTools.DropDownItems.AddRange(new ToolStripItem[] { menuLoadPatch, new ToolStripMenuItem("&Options...", null, menuOptions_Click) });
            ToolStripMenuItem menuHelp = new ToolStripMenuItem("&Help");
            menuHelp.DropDownItems.Add(new ToolStripMenuItem("&About", null, menuAbout_Click));
            menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuTools, menuHelp });

            toolPages = new ToolStrip();
            toolPages.Dock = DockStyle.Left;
            toolPages.GripStyle = ToolStripGripStyle.Hidden;
            toolPages.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            for (int i = 0; i < c_PageNames.Length; i++)
            {
                ToolStripButton button = new ToolStripButton(c_PageNames[i], null, toolPage_Click);
                button.Tag = i;
                toolPages.Items.Add(button);
            }

            panelPages = new Panel();
            panelPages.Dock = DockStyle.Fill;

            statusStrip = new StatusStrip();
            statusCareer = new ToolStripStatusLabel();
            statusCareer.Spring = true;
            statusCareer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            progressBar = new ToolStripProgressBar();
            statusStrip.Items.AddRange(new ToolStripItem[] { statusCareer, progressBar });

            Controls.Add(panelPages);
            Controls.Add(toolPages);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ClientSize = new System.Drawing.Size(1000, 700);
            Text = "Manager Master 08";
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }

        private void EnableCareerCommands(bool enable)
        {
            menuSave.Enabled = enable;
            menuClose.Enabled = enable;
            menuLoadPatch.Enabled = enable;
            toolPages.Enabled = enable;
            // The status bar shows the save's file name only while a career is open.
            statusCareer.Text = enable ? FifaEnvironment.CareerFileName : "";
        }

        /// <summary>
        /// Opens the game files and the save, loads the career lists and shows the manager page.
        /// The save open before is closed first (false when the user cancels that, or when a file
        /// cannot be read).
        /// </summary>
        public bool OpenCareer(string fileName)
        {
            // If the user cancels the save prompt for the current career, it stays open and
            // nothing new is opened.
            if (!CloseCareer())
                return false;
            Cursor.Current = Cursors.WaitCursor;
            // The && skips the game database when the FAT fails to open; unlike the language
            // database below, no message is shown here for either.
            bool opened = FifaEnvironment.OpenFat() && FifaEnvironment.OpenFifaDb();
            if (opened && !FifaEnvironment.OpenLangDb())
            {
                FifaEnvironment.UserMessages.ShowMessage(1016, FifaEnvironment.LangDbFileName, true);
                opened = false;
            }
            if (opened)
            {
                FifaEnvironment.OpenGui();
                // OpenCareerFile takes no argument, so the name has to be stored before the call.
                FifaEnvironment.CareerFileName = fileName;
                try
                {
                    opened = FifaEnvironment.OpenCareerFile();
                }
                catch (Exception e) when (e is InvalidDataException || e is EndOfStreamException)
                {
                    opened = false;
                }
                if (!opened)
                    FifaEnvironment.UserMessages.ShowMessage(1016, fileName, true);
            }
            if (!opened)
            {
                // Every failure path closes whatever was already opened, so a later attempt starts
                // from nothing.
                FifaEnvironment.Close();
                Cursor.Current = Cursors.Default;
                return false;
            }
            // Attached before the lists are loaded; SaveCareer resets it to 0 afterwards.
            FifaEnvironment.FifaDb.ProgressBar = progressBar;
            FifaEnvironment.LoadCareerLists(c_CareerObjects);
            // The pages are built only after the lists are loaded, because they edit those lists.
            CreatePages();
            ShowPage(0);
            EnableCareerCommands(true);
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Asks whether to save the open career (Cancel keeps it open and returns false), then
        /// drops the pages and closes the files.
        /// </summary>
        public bool CloseCareer()
        {
            // With no pages there is nothing to save, so the close succeeds without prompting.
            // Exiting with no career open takes this path.
            if (m_Pages == null)
                return true;
            // Yes saves before closing, No discards the changes, and Cancel aborts the close.
            DialogResult answer = FifaEnvironment.UserMessages.ShowMessage(1);
            if (answer == DialogResult.Cancel)
                return false;
            if (answer == DialogResult.Yes)
                SaveCareer();
            DropPages();
            FifaEnvironment.Close();
            EnableCareerCommands(false);
            return true;
        }

        public void SaveCareer()
        {
            Cursor.Current = Cursors.WaitCursor;
            FifaEnvironment.SaveCareerLists();
            FifaEnvironment.SaveCareer();
            FifaEnvironment.SaveFifaDb();
            FifaEnvironment.SaveLangDb();
            FifaEnvironment.SaveGui();
            progressBar.Value = 0;
            Cursor.Current = Cursors.Default;
        }

        private void CreatePages()
        {
            m_ManagerForm = new ManagerForm();
            m_PlayerForm = new PlayerForm();
            m_SponsorForm = new SponsorForm();
            m_StandingsForm = new StandingsForm();
            m_RefereeForm = new RefereeForm();
            m_BallForm = new BallForm();
            m_ShoesForm = new ShoesForm();
            m_GlovesForm = new GlovesForm();
            m_TvForm = new TvForm();
            m_Pages = new Form[] { m_ManagerForm, m_PlayerForm, m_SponsorForm, m_StandingsForm, m_RefereeForm, m_BallForm, m_ShoesForm, m_GlovesForm, m_TvForm };
            foreach (Form page in m_Pages)
            {
                // A Form has to stop being top-level before it can be added as a child control of
                // the panel.
                page.TopLevel = false;
                page.Dock = DockStyle.Fill;
                // Every page starts hidden; only ShowPage makes one visible.
                page.Visible = false;
                panelPages.Controls.Add(page);
            }
        }

        private void DropPages()
        {
            // Each page is cleaned before any of them is disposed.
            m_ManagerForm.Clean();
            m_PlayerForm.Clean();
            m_SponsorForm.Clean();
            m_StandingsForm.Clean();
            m_RefereeForm.Clean();
            m_BallForm.Clean();
            m_ShoesForm.Clean();
            m_GlovesForm.Clean();
            m_TvForm.Clean();
            foreach (Form page in m_Pages)
                page.Dispose();
            // Clearing both fields marks the career as closed for CloseCareer and ShowPage.
            m_Pages = null;
            m_CurrentPage = null;
        }

        private void ShowPage(int index)
        {
            // The button states are updated on every call, even when the page is already showing,
            // so the checked button always matches index.
            for (int i = 0; i < toolPages.Items.Count; i++)
                ((ToolStripButton)toolPages.Items[i]).Checked = i == index;
            Form page = m_Pages[index];
            // Reselecting the current page returns here, so Show is not called on it again.
            if (page == m_CurrentPage)
                return;
            if (m_CurrentPage != null)
                m_CurrentPage.Visible = false;
            m_CurrentPage = page;
            page.Show();
        }

        /// <summary>
        /// Shows the page that edits obj and selects obj there. Of the objects the editors pass,
        /// only boots have a page in this program; countries and teams are edited elsewhere.
        /// </summary>
        public void JumpTo(IdObject obj)
        {
            if (obj is Shoes)
            {
                // The index is looked up in the array rather than fixed, so it stays correct if
                // the page order changes.
                ShowPage(Array.IndexOf(m_Pages, m_ShoesForm));
                m_ShoesForm.pickUpControl.combo.SelectedItem = obj;
            }
        }

        private void toolPage_Click(object sender, EventArgs e)
        {
            // Tag holds the int page index set when the buttons were built.
            ShowPage((int)((ToolStripItem)sender).Tag);
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Open a career save";
            dialog.Filter = "All files (*.*)|*.*";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dialog.ShowDialog(this) == DialogResult.OK)
                OpenCareer(dialog.FileName);
            dialog.Dispose();
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            SaveCareer();
        }

        private void menuClose_Click(object sender, EventArgs e)
        {
            CloseCareer();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After an import the lists under every page have changed, so the pages start again on
        /// them, on the same page.
        /// </summary>
        private void menuLoadPatch_Click(object sender, EventArgs e)
        {
            // The loader is kept in the static field only while its dialog is open, so that
            // PatchedObject can read its options during an import. It is cleared afterwards.
            m_PatchLoaderForm = new PatchLoaderForm();
            if (m_PatchLoaderForm.ShowDialog(this) == DialogResult.OK)
            {
                // The index is read before DropPages clears m_CurrentPage; the rebuilt pages are
                // shown at that same position.
                int index = Array.IndexOf(m_Pages, m_CurrentPage);
                DropPages();
                CreatePages();
                ShowPage(index);
            }
            m_PatchLoaderForm.Dispose();
            m_PatchLoaderForm = null;
        }

        private void menuOptions_Click(object sender, EventArgs e)
        {
            FifaEnvironment.ShowOptions();
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            m_AboutForm.labelProduct.Text = "Manager Master 08";
            m_AboutForm.labelRelease.Text = "Release 1.00";
            m_AboutForm.ShowDialog(this);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save prompt cancels the window close, so the career and its pages
            // stay as they were.
            if (!CloseCareer())
                e.Cancel = true;
        }
    }
}
