using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FifaLibrary08;
using ICSharpCode.SharpZipLib.Zip;

namespace ManagerMaster08
{
    /// <summary>
    /// Loads a patch into the open career. A patch (the project's own layout) is a zip holding, flat
    /// at its root: items.xml, a DataSet whose table "items" has one row per patch item (columns
    /// type, name, id: the PatchedObject type tag, its name, its id in the patch); fifa.xml, the
    /// game data DataSet (DataSetName "FIFA08", or "FIFA07" for the previous edition) with the
    /// tables PatchedObject reads; language.xml, a DataSet with the table "language"; and the asset
    /// files, named as the library names them for the patch ids.
    /// Opening a patch extracts it into m_TempFolder and gives each item its target: an object that
    /// fits it, else a new one (green new, gray when none could be made, red overwrite; "Use new"
    /// and "Use existing" switch the selected items). The boxes choose which parts of each type are
    /// imported; Import runs the ticked items, and new objects that end up unused are released.
    /// </summary>
    public class PatchLoaderForm : Form
    {
        public CheckBox checkStadiumDatabase, checkStadiumPreview, checkStadiumBackground, checkStadiumModel, checkStadiumOthers;
        public CheckBox checkPlayerDatabase, checkPlayerHead, checkPlayerMiniface;
        public CheckBox checkTeamDatabase, checkTeamLinkedPlayers, checkTeamKits, checkTeamMinikits, checkTeamFlags, checkTeamGameLogo, checkTeamGuiLogo, checkTeamGuiBanner;
        public CheckBox checkLeagueDatabase, checkLeagueLinkedTeams, checkLeagueLogo, checkLeagueBanner;
        public CheckBox checkCountryDatabase, checkCountryBanners, checkCountryMap;
        public CheckBox checkRefereeDatabase, checkRefereeHead;
        public CheckBox checkSponsorLogo;
        public CheckBox checkTournamentDatabase, checkTournamentTrophy;

        /// <summary>
        /// The folder the patch is extracted into.
        /// </summary>
        public string m_TempFolder;

        private ListView listItems;
        private FlowLayoutPanel flowOptions;
        private DataSet m_Fifa;
        private DataSet m_Lang;
        private bool m_Imported;

        public PatchLoaderForm()
        {
            m_TempFolder = FifaEnvironment.TempFolder + "\\patch";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            listItems = new ListView();
            listItems.CheckBoxes = true;
            listItems.Dock = DockStyle.Fill;
            listItems.FullRowSelect = true;
            listItems.View = View.Details;
            listItems.Columns.Add("Type", 80);
            listItems.Columns.Add("Name", 180);
            listItems.Columns.Add("Patch id", 70);
            listItems.Columns.Add("Imported as", 220);

            flowOptions = new FlowLayoutPanel();
            flowOptions.Dock = DockStyle.Right;
            flowOptions.Width = 300;
            flowOptions.AutoScroll = true;
            GroupBox g = AddGroup("Stadiums");
            checkStadiumDatabase = AddCheck(g, "Database");
            checkStadiumPreview = AddCheck(g, "Previews");
            checkStadiumBackground = AddCheck(g, "Backgrounds");
            checkStadiumModel = AddCheck(g, "Textures and models");
            checkStadiumOthers = AddCheck(g, "Other files");
            g = AddGroup("Players");
            checkPlayerDatabase = AddCheck(g, "Database");
            checkPlayerHead = AddCheck(g, "Head model and textures");
            checkPlayerMiniface = AddCheck(g, "Photo");
            g = AddGroup("Teams");
            checkTeamDatabase = AddCheck(g, "Database");
            checkTeamLinkedPlayers = AddCheck(g, "Players of the team");
            checkTeamKits = AddCheck(g, "Kits");
            checkTeamMinikits = AddCheck(g, "Mini kits");
            checkTeamFlags = AddCheck(g, "Flags");
            checkTeamGameLogo = AddCheck(g, "Game logo");
            checkTeamGuiLogo = AddCheck(g, "Menu logo");
            checkTeamGuiBanner = AddCheck(g, "Menu banner");
            g = AddGroup("Leagues");
            checkLeagueDatabase = AddCheck(g, "Database");
            checkLeagueLinkedTeams = AddCheck(g, "Teams of the league");
            checkLeagueLogo = AddCheck(g, "Logo");
            checkLeagueBanner = AddCheck(g, "Banner");
            g = AddGroup("Countries");
            checkCountryDatabase = AddCheck(g, "Database");
            checkCountryBanners = AddCheck(g, "Banners");
            checkCountryMap = AddCheck(g, "Map");
            g = AddGroup("Referees");
            checkRefereeDatabase = AddCheck(g, "Database and kits");
            checkRefereeHead = AddCheck(g, "Head model and textures");
            g = AddGroup("Sponsors");
            checkSponsorLogo = AddCheck(g, "Logo");
            g = AddGroup("Tournaments");
            checkTournamentDatabase = AddCheck(g, "Database");
            checkTournamentTrophy = AddCheck(g, "Trophy");

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("Open patch", null, buttonOpenPatch_Click);
            toolStrip.Items.Add("Use new", null, buttonUseNew_Click);
            toolStrip.Items.Add("Use existing", null, buttonUseExisting_Click);
            toolStrip.Items.Add("Select all", null, buttonSelectAll_Click);
            toolStrip.Items.Add("Deselect all", null, buttonDeselectAll_Click);
            toolStrip.Items.Add("Import", null, buttonImport_Click);
            toolStrip.Items.Add("Cancel", null, buttonCancel_Click);

            Controls.Add(listItems);
            Controls.Add(flowOptions);
            Controls.Add(toolStrip);
            ClientSize = new Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "Load patch";
        }

        private GroupBox AddGroup(string text)
        {
            GroupBox group = new GroupBox();
            group.Text = text;
            group.Width = 270;
            group.Height = 20;
            flowOptions.Controls.Add(group);
            return group;
        }

        private CheckBox AddCheck(GroupBox group, string text)
        {
            CheckBox check = new CheckBox();
            check.Text = text;
            check.Checked = true;
            check.AutoSize = true;
            check.Location = new Point(8, group.Height);
            group.Controls.Add(check);
            group.Height += 22;
            return check;
        }

        private PatchedObject Item(ListViewItem listItem)
        {
            return (PatchedObject)listItem.Tag;
        }

        /// <summary>
        /// The id in this database of the patch's object of that type and id: the object the item
        /// imports into, when the item is ticked or overwrites an existing object. Any other id is
        /// returned unchanged.
        /// </summary>
        public int CrossReference(string type, int patchId)
        {
            foreach (ListViewItem listItem in listItems.Items)
            {
                PatchedObject item = Item(listItem);
                if (item.Type == type && item.Id == patchId && (listItem.Checked || !item.IsNew))
                    return item.ImportId;
            }
            return patchId;
        }

        public bool IsItemChecked(string type, string name)
        {
            foreach (ListViewItem listItem in listItems.Items)
                if (listItem.Checked && Item(listItem).Type == type && Item(listItem).Name == name)
                    return true;
            return false;
        }

        private void buttonOpenPatch_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Patches (*.zip)|*.zip";
            dialog.Title = "Select the patch";
            dialog.InitialDirectory = FifaEnvironment.ExportFolder;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                OpenPatch(dialog.FileName);
            dialog.Dispose();
        }

        /// <summary>
        /// Every item is given its target before any is listed, so that the ids of one can be
        /// resolved while importing another.
        /// </summary>
        public bool OpenPatch(string fileName)
        {
            ReleaseNewObjects();
            listItems.Items.Clear();
            DeleteTempFolder();
            DataSet items = new DataSet();
            m_Fifa = new DataSet();
            m_Lang = new DataSet();
            try
            {
                new FastZip().ExtractZip(fileName, m_TempFolder, null);
                items.ReadXml(m_TempFolder + "\\items.xml");
                m_Fifa.ReadXml(m_TempFolder + "\\fifa.xml");
                m_Lang.ReadXml(m_TempFolder + "\\language.xml");
            }
            catch (Exception ex) when (ex is IOException || ex is ZipException || ex is System.Xml.XmlException)
            {
                FifaEnvironment.UserMessages.ShowMessage(1016, fileName, true);
                return false;
            }
            DataTable table = items.Tables["items"];
            if (table == null)
            {
                FifaEnvironment.UserMessages.ShowMessage(1016, fileName, true);
                return false;
            }
            ArrayList patched = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                PatchedObject item = new PatchedObject((string)row["type"], (string)row["name"], Convert.ToInt32(row["id"]));
                item.AssignObject();
                patched.Add(item);
            }
            foreach (PatchedObject item in patched)
            {
                ListViewItem listItem = new ListViewItem(new string[] { item.Type, item.Name, item.Id.ToString(), "" });
                listItem.Tag = item;
                listItem.Checked = true;
                listItems.Items.Add(listItem);
                ShowTarget(listItem);
            }
            return true;
        }

        private void ShowTarget(ListViewItem listItem)
        {
            PatchedObject item = Item(listItem);
            object target = item.GetUsedObject();
            listItem.SubItems[3].Text = target == null ? "-" : target.ToString() + " (" + item.ImportId + ")";
            listItem.ForeColor = item.GetColor();
        }

        private void buttonUseNew_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listItem in listItems.SelectedItems)
            {
                Item(listItem).UseNewObject();
                ShowTarget(listItem);
            }
        }

        private void buttonUseExisting_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listItem in listItems.SelectedItems)
            {
                Item(listItem).UseReplacedObject();
                ShowTarget(listItem);
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listItem in listItems.Items)
                listItem.Checked = true;
        }

        private void buttonDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listItem in listItems.Items)
                listItem.Checked = false;
        }

        /// <summary>
        /// PatchedObject.Initialize leaves the referee kit flag alone, so it is set here: the first
        /// referee imported brings the patch's referee kits.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (listItems.Items.Count == 0)
                return;
            Cursor.Current = Cursors.WaitCursor;
            PatchedObject.Initialize();
            PatchedObject.s_RefereeKitNotLoaded = true;
            foreach (ListViewItem listItem in listItems.Items)
                if (listItem.Checked)
                    Item(listItem).Import(m_Fifa, m_Lang);
            foreach (ListViewItem listItem in listItems.Items)
            {
                if (listItem.Checked)
                    Item(listItem).RemoveNewObjectIfUnused();
                else
                    Item(listItem).RemoveNewObject();
            }
            m_Imported = true;
            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ReleaseNewObjects()
        {
            if (!m_Imported)
                foreach (ListViewItem listItem in listItems.Items)
                    Item(listItem).RemoveNewObject();
        }

        private void DeleteTempFolder()
        {
            if (Directory.Exists(m_TempFolder))
                Directory.Delete(m_TempFolder, true);
        }

        /// <summary>
        /// Closing without importing releases the objects made for the patch's items.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ReleaseNewObjects();
            DeleteTempFolder();
            base.OnFormClosed(e);
        }
    }
}
