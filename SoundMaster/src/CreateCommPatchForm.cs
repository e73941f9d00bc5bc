/*
 * Lets the user pick commentary headers from the main form, narrow the left list by target kind
 * and by a country, team, player or stadium, check entries and copy them to a patch list, then
 * write them to a zip patch. The three combo boxes form a chain: choosing in comboShow refills
 * comboFilter and selects its first item, which refills comboBy and selects its first item, and
 * each handler sets m_NeedFilter and calls Filter. The first Filter call to run clears the flag,
 * so the list is rebuilt once per user change. Create Patch exports each chosen header's files
 * from the two big files into a temp folder, copies them into the archive, and adds a speech.xml
 * index built from speechPatchDataSet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using FifaLibrary08;
using ICSharpCode.SharpZipLib.Zip;

namespace SoundMaster
{
    /// <summary>
    /// Window that picks commentary headers and packs their header and data files, with a
    /// speech.xml index, into one zip-compressed .smp patch.
    /// </summary>
    public class CreateCommPatchForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Headers shared with the main form; both the constructor and Filter build the left list
        /// from this collection.
        /// </summary>
        private CommentaryHeaders m_CommentaryHeaders;
        /// <summary>
        /// Big file that holds the .hdr files; buttonCreatePatch_Click exports each chosen header's
        /// HdrFileName from it.
        /// </summary>
        private FifaBigFile m_HdrBig;
        /// <summary>
        /// Big file that holds the .dat files, exported by DatFileName in the same way.
        /// </summary>
        private FifaBigFile m_DatBig;

        /// <summary>
        /// Target kind from comboShow; Undefined lets headers of every target kind through Filter.
        /// </summary>
        private ETargetType m_TargetType;
        /// <summary>
        /// Null while the filter kind is All. Otherwise it is the runtime type of the first entry
        /// of the chosen list, and Filter picks its branch from the type's Name.
        /// </summary>
        private Type m_FilterType;
        /// <summary>
        /// Item chosen in comboBy. Filter compares it with == against a target's country, team,
        /// player or stadium.
        /// </summary>
        private IdObject m_FilterBy;

        /// <summary>
        /// Set by every combo handler and cleared once Filter has rebuilt the list.
        /// </summary>
        private bool m_NeedFilter;

        /// <summary>
        /// Main form, used here only for its AddStreamToZip helper.
        /// </summary>
        SoundMasterForm m_SoundMasterForm;

        private Panel panelLeft;
        private ToolStrip toolStripLeft;
        private System.Windows.Forms.Splitter splitter1;
        private Panel panelRight;
        private ToolStrip toolStripRight;
        private ToolStripButton buttonAdd;
        private ToolStripButton buttonRemove;
        private ToolStripButton buttonCreatePatch;
        private ToolStripButton buttonExit;
        private System.ComponentModel.IContainer components;
        private ToolStripButton buttonSelectAll;
        private ToolStripButton buttonDeselectAll;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox comboShow;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox comboFilter;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox comboBy;
        private ListView listPatchSpeech;
        private ListBox listPatchObjects;
        private ToolStripSeparator toolStripSeparator1;
        private SpeechPatchDataSet speechPatchDataSet;

        /// <summary>
        /// Fills the left list with every commentary header, unfiltered, and starts with an empty
        /// patch list.
        /// </summary>
        public CreateCommPatchForm(SoundMasterForm smf)
        {
            // Must run first, because the lists filled below are created in InitializeComponent.
            InitializeComponent();
            
            m_CommentaryHeaders = smf.Commentary;
            m_SoundMasterForm = smf;
            m_HdrBig = smf.HdrBig;
            m_DatBig = smf.DatBig;
                       
            // Each item shows the header's ToString text and keeps the header in Tag, which
            // buttonAdd_Click copies to the patch list.
            listPatchSpeech.Items.Clear();
            for (int i = 0; i < m_CommentaryHeaders.Count; i++)
            {
                ListViewItem item = new ListViewItem(m_CommentaryHeaders[i].ToString());
                item.Tag = m_CommentaryHeaders[i];
                listPatchSpeech.Items.Add(item);
            }
            listPatchObjects.Items.Clear();
        }       

        private void comboShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is chosen, so there is nothing to change.
            if (comboShow.SelectedIndex < 0) return;
            m_NeedFilter = true;

            // Cases follow comboShow's item order: All, Players, Stadiums, Teams. Only Players
            // offers the Player filter, and only Stadiums offers the Stadium filter.
            switch (comboShow.SelectedIndex)
            {
                case 0:
                    m_TargetType = ETargetType.Undefined;
                    comboFilter.Items.Clear();
                    comboFilter.Items.Add("All");
                    comboFilter.Items.Add("Country");
                    comboFilter.Items.Add("Team");
                    comboFilter.SelectedIndex = 0;
                    break;
                case 1:
                    m_TargetType = ETargetType.Player;
                    comboFilter.Items.Clear();
                    comboFilter.Items.Add("All");
                    comboFilter.Items.Add("Country");
                    comboFilter.Items.Add("Team");
                    comboFilter.Items.Add("Player");
                    comboFilter.SelectedIndex = 0;
                    break;
                case 2:
                    m_TargetType = ETargetType.Stadium;
                    comboFilter.Items.Clear();
                    comboFilter.Items.Add("All");
                    comboFilter.Items.Add("Stadium");
                    comboFilter.SelectedIndex = 0;
                    break;
                case 3:
                    m_TargetType = ETargetType.Team;
                    comboFilter.Items.Clear();
                    comboFilter.Items.Add("All");
                    comboFilter.Items.Add("Country");
                    comboFilter.Items.Add("Team");
                    comboFilter.SelectedIndex = 0;
                    break;
            }
            // Usually returns at once, because the nested comboFilter handler has already filtered
            // and cleared m_NeedFilter.
            Filter();            
        }

        private void comboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while comboFilter has no selection, for example while
            // comboShow_SelectedIndexChanged is refilling it.
            if (comboFilter.SelectedIndex < 0) return;
            m_NeedFilter = true;

            if (comboFilter.SelectedItem.ToString() == "All")
            {
                // m_FilterBy keeps its previous value, but Filter ignores it while m_FilterType is
                // null.
                m_FilterType = null;
                comboBy.Enabled = false;
                comboBy.Items.Clear();
                comboBy.Text = string.Empty;
            }
            else if (comboFilter.SelectedItem.ToString() == "Country")
            {
                // Indexing the first element throws if the collection is empty, so each list
                // offered here needs at least one entry.
                m_FilterType = FifaEnvironment.Countries[0].GetType(); ;
                comboBy.Enabled = true;                
                comboBy.Items.Clear();
                comboBy.Items.AddRange(FifaEnvironment.Countries.ToArray());
                // comboBy is sorted, so index 0 is the first item alphabetically, not the first
                // item of the source collection. Selecting it raises comboBy_SelectedIndexChanged,
                // which sets m_FilterBy and runs the filter.
                comboBy.SelectedIndex = 0;
            }
            else if (comboFilter.SelectedItem.ToString() == "Team")
            {
                // As for Country: the Teams list must not be empty, and selecting index 0 below
                // triggers the filtered rebuild.
                m_FilterType = FifaEnvironment.Teams[0].GetType(); ;
                comboBy.Enabled = true;                
                comboBy.Items.Clear();
                comboBy.Items.AddRange(FifaEnvironment.Teams.ToArray());
                comboBy.SelectedIndex = 0;
            }
            else if (comboFilter.SelectedItem.ToString() == "Stadium")
            {
                m_FilterType = FifaEnvironment.Stadiums[0].GetType(); ;
                comboBy.Enabled = true;                
                comboBy.Items.Clear();
                comboBy.Items.AddRange(FifaEnvironment.Stadiums.ToArray());
                comboBy.SelectedIndex = 0;
            }
            else if (comboFilter.SelectedItem.ToString() == "Player")
            {
                m_FilterType = FifaEnvironment.Players[0].GetType();
                comboBy.Enabled = true;                
                comboBy.Items.Clear();
                comboBy.Items.AddRange(FifaEnvironment.Players.ToArray());
                comboBy.SelectedIndex = 0;
            }
            // For All, this call does the rebuild. For the other kinds, comboBy's handler has
            // already filtered, and this call returns.
            Filter();
        }

        private void comboBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no item is selected, and the cast then yields null.
            m_FilterBy = (IdObject)comboBy.SelectedItem;

            // Any change of the chosen item forces a rebuild, even if the filter kind is
            // unchanged.
            m_NeedFilter = true;
            Filter();
        }

        /// <summary>
        /// Rebuilds the left list from all headers using the target type, filter kind and filter
        /// value. Check marks are lost on each rebuild.
        /// </summary>
        private void Filter()
        {
            // Setting a combo's SelectedIndex raises the next combo's handler, which filters first
            // and clears this flag. The outer handlers then return here, so the list is rebuilt
            // once per user change instead of up to three times.
            if (!m_NeedFilter) return;
            // ListView.Clear also removes columns; the list uses View.List, so only the items
            // matter here.
            listPatchSpeech.Clear();
            // Works through the full header collection each time, not the list currently shown, so
            // narrowing a filter and widening it again brings entries back.
            foreach (CommentaryHeader obj in m_CommentaryHeaders)
            {

                // Entries with no target object are dropped by every filter except All.
                if (m_TargetType == ETargetType.Undefined || obj.TargetType == m_TargetType)
                {

                    // Example: Show=Players, Filter=Country, By=a country. A Team entry fails the
                    // target check above. A Player entry reaches the Country branch and is added
                    // only if player.m_Country == m_FilterBy.
                    if (m_FilterType != null)
                    {                        
                        // The filter kind is matched on the runtime class name, so the classes of
                        // the combo items must be named exactly Country, Team, Player or Stadium.
                        if ((m_FilterType.Name == "Country"))
                        {
                            // Country filter: player and team targets pass when their m_Country
                            // matches; stadium and undefined targets are dropped by the default
                            // case.
                            switch (obj.TargetType)
                            {
                                // Inside this switch, break only leaves the switch and falls
                                // through to add the entry to the list, while continue skips the
                                // entry.
                                case (ETargetType.Player):                                                                        
                                    Player player = (Player)obj.TargetObject;
                                    if (player == null) continue;
                                    if (player.m_Country == m_FilterBy)                                                                                                
                                       break;                                    
                                    continue;                                   
                                case (ETargetType.Team):
                                    Team team = (Team)obj.TargetObject;
                                    if (team == null) continue;
                                    if (team.m_Country == m_FilterBy)
                                        break;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        else if (m_FilterType.Name == "Team")
                        {
                            // Team filter: a player passes if IsPlayingFor reports the chosen
                            // team; a team passes only if it is the chosen team itself.
                            switch (obj.TargetType)
                            {                               
                                case (ETargetType.Player):
                                    Player player = (Player)obj.TargetObject;
                                    if (player == null) continue;
                                    if (player.IsPlayingFor((Team)m_FilterBy))
                                        break;                                                                      
                                    continue;
                                case (ETargetType.Team):
                                    Team team = (Team)obj.TargetObject;
                                    if (team == null) continue;
                                    if (team == m_FilterBy)
                                        break;
                                    continue;                                                                        
                                default:
                                    continue;
                            }
                        }
                        else if (m_FilterType.Name == "Player")
                        {
                            // Player filter: only player targets equal to the chosen player pass.
                            if (obj.TargetType != ETargetType.Player) continue;
                            Player player = (Player)obj.TargetObject;
                            if (player == null) continue;
                            if (player != m_FilterBy) continue;
                        }
                        else if (m_FilterType.Name == "Stadium")
                        {
                            // Stadium filter: only stadium targets equal to the chosen stadium
                            // pass.
                            if (obj.TargetType != ETargetType.Stadium) continue;
                            Stadium stadium = (Stadium)obj.TargetObject;
                            if ((stadium == null) || (stadium != m_FilterBy)) continue;
                        }
                    }
                    // Reached when no filter kind is set, or when a branch above fell through
                    // without a continue.
                    ListViewItem item = new ListViewItem(obj.ToString());
                    item.Tag = obj;
                    listPatchSpeech.Items.Add(item);
                }
            }
            // Cleared only after a full rebuild, which keeps any outer handler still on the stack
            // from repeating it.
            m_NeedFilter = false;
        }

        /// <summary>
        /// Acts only on the entries the current filter shows.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listPatchSpeech.Items)
                item.Checked = true;
        }

        private void buttonDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listPatchSpeech.Items)
                item.Checked = false;
        }

        /// <summary>
        /// Tag holds the CommentaryHeader itself, so Contains skips a header already in the patch
        /// list, even if it was checked under a different filter. Checked entries stay checked
        /// after adding.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listPatchSpeech.Items)            
                if ((item.Checked == true) && !listPatchObjects.Items.Contains(item.Tag))
                    listPatchObjects.Items.Add(item.Tag);            
        }

        /// <summary>
        /// Requires the MultiExtended selection mode set in InitializeComponent to remove several
        /// items at once.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Removes the first selected item each time, because every removal changes
            // SelectedItems; a foreach over that collection would fail.
            while (listPatchObjects.SelectedItems.Count > 0)
                listPatchObjects.Items.Remove(listPatchObjects.SelectedItems[0]);
        }

        /// <summary>
        /// Closes the form. The patch list is lost unless a patch was written first.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }

        /// <summary>
        /// Writes each chosen header's .hdr and .dat files, exported into a temp folder, and then
        /// speech.xml into the chosen .smp file. The temp folder is removed at the end.
        /// </summary>
        private void buttonCreatePatch_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms a file name.
            SaveFileDialog smpDialog = new SaveFileDialog();

            smpDialog.Filter = "Sound Patches (*.smp)|*.smp";
            smpDialog.Title = "Specify the patch file name";
            smpDialog.InitialDirectory = FifaEnvironment.ExportFolder;
            DialogResult result = smpDialog.ShowDialog();
            string patchFileName;
            if (result == DialogResult.OK)
                patchFileName = smpDialog.FileName;
            else
                return;
            // Repaints the form after the dialog closes, before the export work blocks the UI
            // thread.
            this.Refresh();
            // Fixed subfolder of the environment's temp folder; it is deleted and rebuilt on every
            // run.
            string tempFolder = FifaEnvironment.TempFolder + "\\patch";
            // Clearing the temp folder first keeps files exported by an earlier run out of this
            // patch.
            if (Directory.Exists(tempFolder)) Directory.Delete(tempFolder, true); // Recursive delete all files
            Directory.CreateDirectory(tempFolder);
            // File.Create overwrites an existing patch of the same name. An empty patch list still
            // yields an archive holding only speech.xml.
            ZipOutputStream outputZip = new ZipOutputStream(File.Create(patchFileName));
            // Level 9 is the strongest deflate compression SharpZipLib offers.
            outputZip.SetLevel(9);
            
            // The dataset's first table holds one row per header and becomes speech.xml.
            DataTable patchTable = speechPatchDataSet.Tables[0];
            // The dataset is kept between runs, so old rows must be cleared or every earlier
            // patch's entries would reappear in speech.xml.
            patchTable.Clear();
            // Headers go into the archive and the index in patch-list order.
            for (int i = 0; i < listPatchObjects.Items.Count; i++)
            {
                DataRow dr = patchTable.NewRow();                
                CommentaryHeader header = (CommentaryHeader)listPatchObjects.Items[i];
                // The values must follow the table's column order: display name, data file, then
                // header file.
                dr.ItemArray = new object[] { header.ToString(), header.DatFileName, header.HdrFileName };
                speechPatchDataSet.Tables[0].Rows.Add(dr);
                
                // Each export writes a file under its own name into tempFolder, which the reads
                // below rely on. Two headers sharing a file name would be exported and zipped
                // twice.
                m_HdrBig.ExportFile(header.HdrFileName, tempFolder);
                m_DatBig.ExportFile(header.DatFileName, tempFolder);
                
                FileStream fs;
                // Reads back the file exported above under the same name and adds it as a zip
                // entry of that name.
                fs = File.OpenRead(tempFolder + "\\" + header.HdrFileName);
                // Each header adds two entries, .hdr then .dat, so three headers give six file
                // entries plus speech.xml.
                m_SoundMasterForm.AddStreamToZip(outputZip, fs, header.HdrFileName);
                fs.Close();
                fs = File.OpenRead(tempFolder + "\\" + header.DatFileName);
                m_SoundMasterForm.AddStreamToZip(outputZip, fs, header.DatFileName);
                fs.Close();
            }
            // Written after the loop, so the index lists every header added above.
            MemoryStream speechXmlStream = new MemoryStream();
            speechPatchDataSet.WriteXml(speechXmlStream);
            // WriteXml leaves the position at the end, so the stream is rewound before it is
            // copied into the archive.
            speechXmlStream.Seek(0, SeekOrigin.Begin);
            // Added last, after all data entries.
            m_SoundMasterForm.AddStreamToZip(outputZip, speechXmlStream, "speech.xml");
            speechXmlStream.Close();
            // Finish writes the archive's central directory; the zip cannot be read without it.
            outputZip.Finish();
            outputZip.Close();
            // Removes the exported copies. If any step above throws, the method stops before this
            // line and the temp folder is left behind.
            Directory.Delete(tempFolder, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-built layout. comboBy is Sorted, which is why the first item it selects is the
        /// alphabetically first one. listPatchObjects allows multi-select, as buttonRemove_Click
        /// relies on. comboShow starts with the text All but no selected index, so its handler does
        /// not run until the user chooses.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCommPatchForm));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.listPatchSpeech = new System.Windows.Forms.ListView();
            this.toolStripLeft = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboShow = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.comboFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.comboBy = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.buttonDeselectAll = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelRight = new System.Windows.Forms.Panel();
            this.listPatchObjects = new System.Windows.Forms.ListBox();
            this.toolStripRight = new System.Windows.Forms.ToolStrip();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove = new System.Windows.Forms.ToolStripButton();
            this.buttonCreatePatch = new System.Windows.Forms.ToolStripButton();
            this.buttonExit = new System.Windows.Forms.ToolStripButton();
            this.speechPatchDataSet = new SoundMaster.SpeechPatchDataSet();
            this.panelLeft.SuspendLayout();
            this.toolStripLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.toolStripRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speechPatchDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.listPatchSpeech);
            this.panelLeft.Controls.Add(this.toolStripLeft);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(548, 502);
            this.panelLeft.TabIndex = 0;
            // 
            // listPatchSpeech
            // 
            this.listPatchSpeech.CheckBoxes = true;
            this.listPatchSpeech.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPatchSpeech.Location = new System.Drawing.Point(0, 25);
            this.listPatchSpeech.Name = "listPatchSpeech";
            this.listPatchSpeech.Size = new System.Drawing.Size(546, 475);
            this.listPatchSpeech.TabIndex = 6;
            this.listPatchSpeech.UseCompatibleStateImageBehavior = false;
            this.listPatchSpeech.View = System.Windows.Forms.View.List;
            // 
            // toolStripLeft
            // 
            this.toolStripLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.comboShow,
            this.toolStripLabel2,
            this.comboFilter,
            this.toolStripLabel3,
            this.comboBy,
            this.toolStripSeparator1,
            this.buttonSelectAll,
            this.buttonDeselectAll});
            this.toolStripLeft.Location = new System.Drawing.Point(0, 0);
            this.toolStripLeft.Name = "toolStripLeft";
            this.toolStripLeft.Size = new System.Drawing.Size(546, 25);
            this.toolStripLeft.TabIndex = 0;
            this.toolStripLeft.Text = "toolStripLeft";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel1.Text = "Show";
            // 
            // comboShow
            // 
            this.comboShow.Items.AddRange(new object[] {
            "All",
            "Players",
            "Stadiums",
            "Teams"});
            this.comboShow.Name = "comboShow";
            this.comboShow.Size = new System.Drawing.Size(121, 25);
            this.comboShow.Text = "All";
            this.comboShow.SelectedIndexChanged += new System.EventHandler(this.comboShow_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel2.Text = "Filter by";
            // 
            // comboFilter
            // 
            this.comboFilter.Items.AddRange(new object[] {
            "All",
            "Country",
            "Team"});
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size(121, 25);
            this.comboFilter.Text = "All";
            this.comboFilter.SelectedIndexChanged += new System.EventHandler(this.comboFilter_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(15, 22);
            this.toolStripLabel3.Text = "=";
            // 
            // comboBy
            // 
            this.comboBy.Enabled = false;
            this.comboBy.Name = "comboBy";
            this.comboBy.Size = new System.Drawing.Size(121, 25);
            this.comboBy.Sorted = true;
            this.comboBy.SelectedIndexChanged += new System.EventHandler(this.comboBy_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Image")));
            this.buttonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(23, 22);
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonDeselectAll
            // 
            this.buttonDeselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDeselectAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeselectAll.Image")));
            this.buttonDeselectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDeselectAll.Name = "buttonDeselectAll";
            this.buttonDeselectAll.Size = new System.Drawing.Size(23, 22);
            this.buttonDeselectAll.Text = "Deselect All";
            this.buttonDeselectAll.Click += new System.EventHandler(this.buttonDeselectAll_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(548, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 502);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.listPatchObjects);
            this.panelRight.Controls.Add(this.toolStripRight);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(551, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(232, 502);
            this.panelRight.TabIndex = 3;
            // 
            // listPatchObjects
            // 
            this.listPatchObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPatchObjects.FormattingEnabled = true;
            this.listPatchObjects.Location = new System.Drawing.Point(0, 25);
            this.listPatchObjects.Name = "listPatchObjects";
            this.listPatchObjects.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listPatchObjects.Size = new System.Drawing.Size(232, 472);
            this.listPatchObjects.TabIndex = 2;
            // 
            // toolStripRight
            // 
            this.toolStripRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAdd,
            this.buttonRemove,
            this.buttonCreatePatch,
            this.buttonExit});
            this.toolStripRight.Location = new System.Drawing.Point(0, 0);
            this.toolStripRight.Name = "toolStripRight";
            this.toolStripRight.Size = new System.Drawing.Size(232, 25);
            this.toolStripRight.TabIndex = 1;
            this.toolStripRight.Text = "toolStripLeft";
            // 
            // buttonAdd
            // 
            this.buttonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(23, 22);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
            this.buttonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonCreatePatch
            // 
            this.buttonCreatePatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCreatePatch.Image = ((System.Drawing.Image)(resources.GetObject("buttonCreatePatch.Image")));
            this.buttonCreatePatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCreatePatch.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.buttonCreatePatch.Name = "buttonCreatePatch";
            this.buttonCreatePatch.Size = new System.Drawing.Size(23, 22);
            this.buttonCreatePatch.Text = "Create Patch";
            this.buttonCreatePatch.Click += new System.EventHandler(this.buttonCreatePatch_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExit.Image = ((System.Drawing.Image)(resources.GetObject("buttonExit.Image")));
            this.buttonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(23, 22);
            this.buttonExit.Text = "Exit";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // speechPatchDataSet
            // 
            this.speechPatchDataSet.DataSetName = "SpeechPatchDataSet";
            this.speechPatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CreateCommPatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 502);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLeft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateCommPatchForm";
            this.Text = "Commentary Patch Creator";
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.toolStripLeft.ResumeLayout(false);
            this.toolStripLeft.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.toolStripRight.ResumeLayout(false);
            this.toolStripRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speechPatchDataSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
