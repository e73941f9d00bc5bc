using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.IO;
using System.Windows.Forms;

using FifaLibrary08;
using FifaControls08;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Diagnostics;

namespace SoundMaster
{
    public partial class SoundMasterForm : Form
    {
        /// <summary>
        /// Designer-built layout: every list, detail panel and edit button starts hidden until a
        /// file type is opened.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundMasterForm));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftTop = new System.Windows.Forms.Panel();
            this.listSpeech = new System.Windows.Forms.ListBox();
            this.listChants = new System.Windows.Forms.ListView();
            this.headerName = new System.Windows.Forms.ColumnHeader();
            this.headerType = new System.Windows.Forms.ColumnHeader();
            this.headerId = new System.Windows.Forms.ColumnHeader();
            this.headerEvent = new System.Windows.Forms.ColumnHeader();
            this.listPatchSpeech = new System.Windows.Forms.ListView();
            this.listPatchChants = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.toolStripFilter = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.textId = new System.Windows.Forms.ToolStripTextBox();
            this.comboSearch = new System.Windows.Forms.ToolStripComboBox();
            this.buttonSearchAgain = new System.Windows.Forms.ToolStripButton();
            this.stripButtonCloneTarget = new System.Windows.Forms.ToolStripButton();
            this.stripButtonAssignTarget = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboShow = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.comboFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.comboBy = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLeft = new System.Windows.Forms.ToolStrip();
            this.stripButtonImportSpeech = new System.Windows.Forms.ToolStripButton();
            this.stripButtonExportSpeech = new System.Windows.Forms.ToolStripButton();
            this.stripButtonRemoveTarget = new System.Windows.Forms.ToolStripButton();
            this.stripButtonNewReference = new System.Windows.Forms.ToolStripButton();
            this.stripButtonRemoveReference = new System.Windows.Forms.ToolStripButton();
            this.stripButtonCloneReference = new System.Windows.Forms.ToolStripButton();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.panelChantDetails = new System.Windows.Forms.Panel();
            this.comboChantType = new System.Windows.Forms.ComboBox();
            this.comboEvent = new System.Windows.Forms.ComboBox();
            this.comboIdentifier = new System.Windows.Forms.ComboBox();
            this.comboChantNames = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelEvent = new System.Windows.Forms.Label();
            this.labelChantType = new System.Windows.Forms.Label();
            this.labelTeamId = new System.Windows.Forms.Label();
            this.panelSongDetails = new System.Windows.Forms.Panel();
            this.textSongInfo3 = new System.Windows.Forms.TextBox();
            this.textSongInfo2 = new System.Windows.Forms.TextBox();
            this.textSongInfo1 = new System.Windows.Forms.TextBox();
            this.labelSongInfo = new System.Windows.Forms.Label();
            this.splitterH2 = new System.Windows.Forms.Splitter();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelRight = new System.Windows.Forms.Panel();
            this.listSound = new System.Windows.Forms.ListBox();
            this.toolStripRight = new System.Windows.Forms.ToolStrip();
            this.stripButtonImportSound = new System.Windows.Forms.ToolStripButton();
            this.stripButtonExportSound = new System.Windows.Forms.ToolStripButton();
            this.stripButtonEditSample = new System.Windows.Forms.ToolStripButton();
            this.stripButtonCopySample = new System.Windows.Forms.ToolStripButton();
            this.stripButtonPasteSample = new System.Windows.Forms.ToolStripButton();
            this.stripButtonImportChantAsf = new System.Windows.Forms.ToolStripButton();
            this.stripButtonExportChantAsf = new System.Windows.Forms.ToolStripButton();
            this.stripButtonImportChantWav = new System.Windows.Forms.ToolStripButton();
            this.stripButtonExportChantWav = new System.Windows.Forms.ToolStripButton();
            this.stripButtonEditChant = new System.Windows.Forms.ToolStripButton();
            this.stripButtonRemoveChant = new System.Windows.Forms.ToolStripButton();
            this.stripButtonImportSong = new System.Windows.Forms.ToolStripButton();
            this.stripButtonExportSong = new System.Windows.Forms.ToolStripButton();
            this.stripButtonEditSong = new System.Windows.Forms.ToolStripButton();
            this.stripButtonPlaySound = new System.Windows.Forms.ToolStripButton();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.processSX = new System.Diagnostics.Process();
            this.processAudacity = new System.Diagnostics.Process();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenChants = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenCommentary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBraComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDanComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDutCommentary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEngComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFraComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGerComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGreComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHunComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItaComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKorComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMexComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNorComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPolComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPorComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRusComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpaComm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSweComm = new System.Windows.Forms.ToolStripMenuItem();
            this.othersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenSong = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChants = new System.Windows.Forms.ToolStripMenuItem();
            this.importChantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromASFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromWAVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportChantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asASFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asWAVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editChantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeChantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeReferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommentary = new System.Windows.Forms.ToolStripMenuItem();
            this.importSamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSpeechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSpeechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneTargetSpeechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTargetSpeechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySampleToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteSampleFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSongs = new System.Windows.Forms.ToolStripMenuItem();
            this.importSongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSongsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tempFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableAllMessagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChantsPatch = new System.Windows.Forms.ToolStripMenuItem();
            this.createChantsPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadChantsPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommentaryPatch = new System.Windows.Forms.ToolStripMenuItem();
            this.createCommentaryPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadCommentaryPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAudioFolder = new System.Windows.Forms.ToolStrip();
            this.labelRootFolder = new System.Windows.Forms.ToolStripLabel();
            this.textRootFolder = new System.Windows.Forms.ToolStripTextBox();
            this.buttonBrowse = new System.Windows.Forms.ToolStripButton();
            this.chantsPatchDataSet = new SoundMaster.ChantsPatchDataSet();
            this.speechPatchDataSet = new SoundMaster.SpeechPatchDataSet();
            this.panelLeft.SuspendLayout();
            this.panelLeftTop.SuspendLayout();
            this.toolStripFilter.SuspendLayout();
            this.toolStripLeft.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            this.panelChantDetails.SuspendLayout();
            this.panelSongDetails.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.toolStripRight.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStripAudioFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chantsPatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechPatchDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 674);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1016, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "Ready";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelLeftTop);
            this.panelLeft.Controls.Add(this.panelLeftBottom);
            this.panelLeft.Controls.Add(this.splitterH2);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 49);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(792, 625);
            this.panelLeft.TabIndex = 2;
            // 
            // panelLeftTop
            // 
            this.panelLeftTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelLeftTop.Controls.Add(this.listSpeech);
            this.panelLeftTop.Controls.Add(this.listChants);
            this.panelLeftTop.Controls.Add(this.listPatchSpeech);
            this.panelLeftTop.Controls.Add(this.listPatchChants);
            this.panelLeftTop.Controls.Add(this.toolStripFilter);
            this.panelLeftTop.Controls.Add(this.toolStripLeft);
            this.panelLeftTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftTop.Location = new System.Drawing.Point(0, 3);
            this.panelLeftTop.Name = "panelLeftTop";
            this.panelLeftTop.Size = new System.Drawing.Size(792, 511);
            this.panelLeftTop.TabIndex = 0;
            // 
            // listSpeech
            // 
            this.listSpeech.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSpeech.ForeColor = System.Drawing.Color.Black;
            this.listSpeech.Location = new System.Drawing.Point(0, 25);
            this.listSpeech.Name = "listSpeech";
            this.listSpeech.Size = new System.Drawing.Size(788, 472);
            this.listSpeech.TabIndex = 3;
            this.listSpeech.Visible = false;
            this.listSpeech.SelectedIndexChanged += new System.EventHandler(this.listSpeech_SelectedIndexChanged);
            // 
            // listChants
            // 
            this.listChants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerName,
            this.headerType,
            this.headerId,
            this.headerEvent});
            this.listChants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listChants.FullRowSelect = true;
            this.listChants.GridLines = true;
            this.listChants.HideSelection = false;
            this.listChants.Location = new System.Drawing.Point(0, 25);
            this.listChants.MultiSelect = false;
            this.listChants.Name = "listChants";
            this.listChants.Size = new System.Drawing.Size(788, 482);
            this.listChants.TabIndex = 2;
            this.listChants.UseCompatibleStateImageBehavior = false;
            this.listChants.View = System.Windows.Forms.View.Details;
            this.listChants.Visible = false;
            this.listChants.SelectedIndexChanged += new System.EventHandler(this.listChants_SelectedIndexChanged);
            this.listChants.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listChants_ColumnClick);
            // 
            // headerName
            // 
            this.headerName.Text = "Name";
            this.headerName.Width = 131;
            // 
            // headerType
            // 
            this.headerType.Text = "Type";
            this.headerType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerType.Width = 65;
            // 
            // headerId
            // 
            this.headerId.Text = "Used by";
            this.headerId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerId.Width = 93;
            // 
            // headerEvent
            // 
            this.headerEvent.Text = "Event";
            this.headerEvent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headerEvent.Width = 98;
            // 
            // listPatchSpeech
            // 
            this.listPatchSpeech.CheckBoxes = true;
            this.listPatchSpeech.Location = new System.Drawing.Point(70, 175);
            this.listPatchSpeech.Name = "listPatchSpeech";
            this.listPatchSpeech.Size = new System.Drawing.Size(317, 97);
            this.listPatchSpeech.TabIndex = 5;
            this.listPatchSpeech.UseCompatibleStateImageBehavior = false;
            this.listPatchSpeech.View = System.Windows.Forms.View.List;
            this.listPatchSpeech.Visible = false;
            // 
            // listPatchChants
            // 
            this.listPatchChants.CheckBoxes = true;
            this.listPatchChants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listPatchChants.FullRowSelect = true;
            this.listPatchChants.GridLines = true;
            this.listPatchChants.HideSelection = false;
            this.listPatchChants.Location = new System.Drawing.Point(24, 96);
            this.listPatchChants.MultiSelect = false;
            this.listPatchChants.Name = "listPatchChants";
            this.listPatchChants.Size = new System.Drawing.Size(428, 61);
            this.listPatchChants.TabIndex = 4;
            this.listPatchChants.UseCompatibleStateImageBehavior = false;
            this.listPatchChants.View = System.Windows.Forms.View.Details;
            this.listPatchChants.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 131;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 65;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Used by";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 93;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Event";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 98;
            // 
            // toolStripFilter
            // 
            this.toolStripFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.textId,
            this.comboSearch,
            this.buttonSearchAgain,
            this.stripButtonCloneTarget,
            this.stripButtonAssignTarget,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.comboShow,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.comboFilter,
            this.toolStripLabel3,
            this.comboBy});
            this.toolStripFilter.Location = new System.Drawing.Point(0, 25);
            this.toolStripFilter.Name = "toolStripFilter";
            this.toolStripFilter.Size = new System.Drawing.Size(788, 25);
            this.toolStripFilter.TabIndex = 7;
            this.toolStripFilter.Text = "toolStripFIlter";
            this.toolStripFilter.Visible = false;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel4.Text = "Target";
            // 
            // textId
            // 
            this.textId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textId.Enabled = false;
            this.textId.Name = "textId";
            this.textId.Size = new System.Drawing.Size(50, 25);
            this.textId.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboSearch
            // 
            this.comboSearch.Name = "comboSearch";
            this.comboSearch.Size = new System.Drawing.Size(160, 25);
            this.comboSearch.Sorted = true;
            this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
            // 
            // buttonSearchAgain
            // 
            this.buttonSearchAgain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSearchAgain.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearchAgain.Image")));
            this.buttonSearchAgain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSearchAgain.Name = "buttonSearchAgain";
            this.buttonSearchAgain.Size = new System.Drawing.Size(23, 22);
            this.buttonSearchAgain.Text = "Search Target Again";
            this.buttonSearchAgain.Click += new System.EventHandler(this.stripButtonSearchAgain_Click);
            // 
            // stripButtonCloneTarget
            // 
            this.stripButtonCloneTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonCloneTarget.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonCloneTarget.Image")));
            this.stripButtonCloneTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonCloneTarget.Name = "stripButtonCloneTarget";
            this.stripButtonCloneTarget.Size = new System.Drawing.Size(23, 22);
            this.stripButtonCloneTarget.Text = "Clone Target Speech";
            this.stripButtonCloneTarget.Click += new System.EventHandler(this.stripButtonCloneTarget_Click);
            // 
            // stripButtonAssignTarget
            // 
            this.stripButtonAssignTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonAssignTarget.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonAssignTarget.Image")));
            this.stripButtonAssignTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonAssignTarget.Name = "stripButtonAssignTarget";
            this.stripButtonAssignTarget.Size = new System.Drawing.Size(23, 22);
            this.stripButtonAssignTarget.Text = "Reassign Target Speech";
            this.stripButtonAssignTarget.Click += new System.EventHandler(this.stripButtonAssignTarget_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            this.comboShow.Size = new System.Drawing.Size(90, 25);
            this.comboShow.Text = "All";
            this.comboShow.SelectedIndexChanged += new System.EventHandler(this.comboShow_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            this.comboFilter.Size = new System.Drawing.Size(90, 25);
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
            this.comboBy.Size = new System.Drawing.Size(160, 25);
            this.comboBy.Sorted = true;
            this.comboBy.SelectedIndexChanged += new System.EventHandler(this.comboBy_SelectedIndexChanged);
            // 
            // toolStripLeft
            // 
            this.toolStripLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripButtonImportSpeech,
            this.stripButtonExportSpeech,
            this.stripButtonRemoveTarget,
            this.stripButtonNewReference,
            this.stripButtonRemoveReference,
            this.stripButtonCloneReference});
            this.toolStripLeft.Location = new System.Drawing.Point(0, 0);
            this.toolStripLeft.Name = "toolStripLeft";
            this.toolStripLeft.Size = new System.Drawing.Size(788, 25);
            this.toolStripLeft.TabIndex = 6;
            this.toolStripLeft.Text = "toolStrip1";
            // 
            // stripButtonImportSpeech
            // 
            this.stripButtonImportSpeech.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonImportSpeech.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonImportSpeech.Image")));
            this.stripButtonImportSpeech.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonImportSpeech.Name = "stripButtonImportSpeech";
            this.stripButtonImportSpeech.Size = new System.Drawing.Size(23, 22);
            this.stripButtonImportSpeech.Text = "Import Speech";
            this.stripButtonImportSpeech.Visible = false;
            this.stripButtonImportSpeech.Click += new System.EventHandler(this.stripButtonImportSpeech_Click);
            // 
            // stripButtonExportSpeech
            // 
            this.stripButtonExportSpeech.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonExportSpeech.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonExportSpeech.Image")));
            this.stripButtonExportSpeech.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonExportSpeech.Name = "stripButtonExportSpeech";
            this.stripButtonExportSpeech.Size = new System.Drawing.Size(23, 22);
            this.stripButtonExportSpeech.Text = "Export Speech";
            this.stripButtonExportSpeech.Visible = false;
            this.stripButtonExportSpeech.Click += new System.EventHandler(this.stripButtonExportSpeech_Click);
            // 
            // stripButtonRemoveTarget
            // 
            this.stripButtonRemoveTarget.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonRemoveTarget.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonRemoveTarget.Image")));
            this.stripButtonRemoveTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonRemoveTarget.Name = "stripButtonRemoveTarget";
            this.stripButtonRemoveTarget.Size = new System.Drawing.Size(23, 22);
            this.stripButtonRemoveTarget.Text = "Remove Target Speech";
            this.stripButtonRemoveTarget.Visible = false;
            this.stripButtonRemoveTarget.Click += new System.EventHandler(this.stripButtonRemoveTarget_Click);
            // 
            // stripButtonNewReference
            // 
            this.stripButtonNewReference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonNewReference.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonNewReference.Image")));
            this.stripButtonNewReference.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonNewReference.Name = "stripButtonNewReference";
            this.stripButtonNewReference.Size = new System.Drawing.Size(23, 22);
            this.stripButtonNewReference.Text = "New Reference";
            this.stripButtonNewReference.Visible = false;
            this.stripButtonNewReference.Click += new System.EventHandler(this.stripButtonNewReference_Click);
            // 
            // stripButtonRemoveReference
            // 
            this.stripButtonRemoveReference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonRemoveReference.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonRemoveReference.Image")));
            this.stripButtonRemoveReference.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonRemoveReference.Name = "stripButtonRemoveReference";
            this.stripButtonRemoveReference.Size = new System.Drawing.Size(23, 22);
            this.stripButtonRemoveReference.Text = "Remove Reference";
            this.stripButtonRemoveReference.Visible = false;
            this.stripButtonRemoveReference.Click += new System.EventHandler(this.stripButtonRemoveReference_Click);
            // 
            // stripButtonCloneReference
            // 
            this.stripButtonCloneReference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonCloneReference.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonCloneReference.Image")));
            this.stripButtonCloneReference.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonCloneReference.Name = "stripButtonCloneReference";
            this.stripButtonCloneReference.Size = new System.Drawing.Size(23, 22);
            this.stripButtonCloneReference.Text = "Clone Reference";
            this.stripButtonCloneReference.Visible = false;
            this.stripButtonCloneReference.Click += new System.EventHandler(this.stripButtonCloneReference_Click);
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.panelChantDetails);
            this.panelLeftBottom.Controls.Add(this.panelSongDetails);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 514);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(792, 111);
            this.panelLeftBottom.TabIndex = 10;
            // 
            // panelChantDetails
            // 
            this.panelChantDetails.AutoScroll = true;
            this.panelChantDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelChantDetails.Controls.Add(this.comboChantType);
            this.panelChantDetails.Controls.Add(this.comboEvent);
            this.panelChantDetails.Controls.Add(this.comboIdentifier);
            this.panelChantDetails.Controls.Add(this.comboChantNames);
            this.panelChantDetails.Controls.Add(this.label1);
            this.panelChantDetails.Controls.Add(this.labelEvent);
            this.panelChantDetails.Controls.Add(this.labelChantType);
            this.panelChantDetails.Controls.Add(this.labelTeamId);
            this.panelChantDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChantDetails.Location = new System.Drawing.Point(0, 0);
            this.panelChantDetails.Name = "panelChantDetails";
            this.panelChantDetails.Size = new System.Drawing.Size(792, 111);
            this.panelChantDetails.TabIndex = 2;
            this.panelChantDetails.Visible = false;
            // 
            // comboChantType
            // 
            this.comboChantType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChantType.Items.AddRange(new object[] {
            "Team chant",
            "Region chant",
            "Player chant",
            "League chant"});
            this.comboChantType.Location = new System.Drawing.Point(88, 32);
            this.comboChantType.Name = "comboChantType";
            this.comboChantType.Size = new System.Drawing.Size(176, 21);
            this.comboChantType.TabIndex = 1;
            this.comboChantType.SelectedIndexChanged += new System.EventHandler(this.comboChantType_SelectedIndexChanged);
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEvent.Location = new System.Drawing.Point(88, 80);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(176, 21);
            this.comboEvent.Sorted = true;
            this.comboEvent.TabIndex = 3;
            this.comboEvent.SelectedIndexChanged += new System.EventHandler(this.comboEvent_SelectedIndexChanged);
            // 
            // comboIdentifier
            // 
            this.comboIdentifier.Location = new System.Drawing.Point(88, 56);
            this.comboIdentifier.Name = "comboIdentifier";
            this.comboIdentifier.Size = new System.Drawing.Size(176, 21);
            this.comboIdentifier.Sorted = true;
            this.comboIdentifier.TabIndex = 2;
            this.comboIdentifier.SelectedIndexChanged += new System.EventHandler(this.comboIdentifier_SelectedIndexChanged);
            // 
            // comboChantNames
            // 
            this.comboChantNames.Location = new System.Drawing.Point(88, 8);
            this.comboChantNames.Name = "comboChantNames";
            this.comboChantNames.Size = new System.Drawing.Size(176, 21);
            this.comboChantNames.Sorted = true;
            this.comboChantNames.TabIndex = 0;
            this.comboChantNames.Text = "comboBox1";
            this.comboChantNames.SelectedIndexChanged += new System.EventHandler(this.comboChantNames_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Chant Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEvent
            // 
            this.labelEvent.Location = new System.Drawing.Point(8, 80);
            this.labelEvent.Name = "labelEvent";
            this.labelEvent.Size = new System.Drawing.Size(72, 23);
            this.labelEvent.TabIndex = 7;
            this.labelEvent.Text = "Event";
            this.labelEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChantType
            // 
            this.labelChantType.Location = new System.Drawing.Point(8, 32);
            this.labelChantType.Name = "labelChantType";
            this.labelChantType.Size = new System.Drawing.Size(72, 23);
            this.labelChantType.TabIndex = 5;
            this.labelChantType.Text = "Chant Type";
            this.labelChantType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTeamId
            // 
            this.labelTeamId.Location = new System.Drawing.Point(8, 56);
            this.labelTeamId.Name = "labelTeamId";
            this.labelTeamId.Size = new System.Drawing.Size(72, 23);
            this.labelTeamId.TabIndex = 6;
            this.labelTeamId.Text = "Used by";
            this.labelTeamId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSongDetails
            // 
            this.panelSongDetails.AutoScroll = true;
            this.panelSongDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSongDetails.Controls.Add(this.textSongInfo3);
            this.panelSongDetails.Controls.Add(this.textSongInfo2);
            this.panelSongDetails.Controls.Add(this.textSongInfo1);
            this.panelSongDetails.Controls.Add(this.labelSongInfo);
            this.panelSongDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSongDetails.Location = new System.Drawing.Point(0, 0);
            this.panelSongDetails.Name = "panelSongDetails";
            this.panelSongDetails.Size = new System.Drawing.Size(792, 111);
            this.panelSongDetails.TabIndex = 9;
            this.panelSongDetails.Visible = false;
            // 
            // textSongInfo3
            // 
            this.textSongInfo3.Location = new System.Drawing.Point(24, 80);
            this.textSongInfo3.Name = "textSongInfo3";
            this.textSongInfo3.Size = new System.Drawing.Size(376, 20);
            this.textSongInfo3.TabIndex = 11;
            this.textSongInfo3.TextChanged += new System.EventHandler(this.textSongInfo3_TextChanged);
            // 
            // textSongInfo2
            // 
            this.textSongInfo2.Location = new System.Drawing.Point(24, 56);
            this.textSongInfo2.Name = "textSongInfo2";
            this.textSongInfo2.Size = new System.Drawing.Size(376, 20);
            this.textSongInfo2.TabIndex = 10;
            this.textSongInfo2.TextChanged += new System.EventHandler(this.textSongInfo2_TextChanged);
            // 
            // textSongInfo1
            // 
            this.textSongInfo1.Location = new System.Drawing.Point(24, 32);
            this.textSongInfo1.Name = "textSongInfo1";
            this.textSongInfo1.Size = new System.Drawing.Size(376, 20);
            this.textSongInfo1.TabIndex = 9;
            this.textSongInfo1.TextChanged += new System.EventHandler(this.textSongInfo1_TextChanged);
            // 
            // labelSongInfo
            // 
            this.labelSongInfo.Location = new System.Drawing.Point(168, 8);
            this.labelSongInfo.Name = "labelSongInfo";
            this.labelSongInfo.Size = new System.Drawing.Size(72, 16);
            this.labelSongInfo.TabIndex = 8;
            this.labelSongInfo.Text = "Song Info";
            this.labelSongInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitterH2
            // 
            this.splitterH2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterH2.Location = new System.Drawing.Point(0, 0);
            this.splitterH2.Name = "splitterH2";
            this.splitterH2.Size = new System.Drawing.Size(792, 3);
            this.splitterH2.TabIndex = 1;
            this.splitterH2.TabStop = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(792, 49);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 625);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.AutoScroll = true;
            this.panelRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelRight.Controls.Add(this.listSound);
            this.panelRight.Controls.Add(this.toolStripRight);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(795, 49);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(221, 625);
            this.panelRight.TabIndex = 4;
            // 
            // listSound
            // 
            this.listSound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSound.Location = new System.Drawing.Point(0, 25);
            this.listSound.Name = "listSound";
            this.listSound.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listSound.Size = new System.Drawing.Size(217, 589);
            this.listSound.Sorted = true;
            this.listSound.TabIndex = 2;
            this.listSound.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listSound_MouseDoubleClick);
            this.listSound.SelectedIndexChanged += new System.EventHandler(this.listSound_SelectedIndexChanged);
            // 
            // toolStripRight
            // 
            this.toolStripRight.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripButtonImportSound,
            this.stripButtonExportSound,
            this.stripButtonEditSample,
            this.stripButtonCopySample,
            this.stripButtonPasteSample,
            this.stripButtonImportChantAsf,
            this.stripButtonExportChantAsf,
            this.stripButtonImportChantWav,
            this.stripButtonExportChantWav,
            this.stripButtonEditChant,
            this.stripButtonRemoveChant,
            this.stripButtonImportSong,
            this.stripButtonExportSong,
            this.stripButtonEditSong,
            this.stripButtonPlaySound});
            this.toolStripRight.Location = new System.Drawing.Point(0, 0);
            this.toolStripRight.Name = "toolStripRight";
            this.toolStripRight.Size = new System.Drawing.Size(217, 25);
            this.toolStripRight.TabIndex = 3;
            this.toolStripRight.Text = "toolStrip1";
            // 
            // stripButtonImportSound
            // 
            this.stripButtonImportSound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonImportSound.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonImportSound.Image")));
            this.stripButtonImportSound.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonImportSound.Name = "stripButtonImportSound";
            this.stripButtonImportSound.Size = new System.Drawing.Size(23, 22);
            this.stripButtonImportSound.Text = "Import Sample";
            this.stripButtonImportSound.Visible = false;
            this.stripButtonImportSound.Click += new System.EventHandler(this.stripButtonImportSound_Click);
            // 
            // stripButtonExportSound
            // 
            this.stripButtonExportSound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonExportSound.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonExportSound.Image")));
            this.stripButtonExportSound.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonExportSound.Name = "stripButtonExportSound";
            this.stripButtonExportSound.Size = new System.Drawing.Size(23, 22);
            this.stripButtonExportSound.Text = "Export Sample";
            this.stripButtonExportSound.Visible = false;
            this.stripButtonExportSound.Click += new System.EventHandler(this.stripButtonExportSound_Click);
            // 
            // stripButtonEditSample
            // 
            this.stripButtonEditSample.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonEditSample.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonEditSample.Image")));
            this.stripButtonEditSample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonEditSample.Name = "stripButtonEditSample";
            this.stripButtonEditSample.Size = new System.Drawing.Size(23, 22);
            this.stripButtonEditSample.Text = "Edit Sample";
            this.stripButtonEditSample.Visible = false;
            this.stripButtonEditSample.Click += new System.EventHandler(this.stripButtonEditSample_Click);
            // 
            // stripButtonCopySample
            // 
            this.stripButtonCopySample.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonCopySample.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonCopySample.Image")));
            this.stripButtonCopySample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonCopySample.Name = "stripButtonCopySample";
            this.stripButtonCopySample.Size = new System.Drawing.Size(23, 22);
            this.stripButtonCopySample.Text = "Copy Sample";
            this.stripButtonCopySample.Visible = false;
            this.stripButtonCopySample.Click += new System.EventHandler(this.stripButtonCopySample_Click);
            // 
            // stripButtonPasteSample
            // 
            this.stripButtonPasteSample.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonPasteSample.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonPasteSample.Image")));
            this.stripButtonPasteSample.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonPasteSample.Name = "stripButtonPasteSample";
            this.stripButtonPasteSample.Size = new System.Drawing.Size(23, 22);
            this.stripButtonPasteSample.Text = "Paste Sample";
            this.stripButtonPasteSample.Visible = false;
            this.stripButtonPasteSample.Click += new System.EventHandler(this.stripButtonPasteSample_Click);
            // 
            // stripButtonImportChantAsf
            // 
            this.stripButtonImportChantAsf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonImportChantAsf.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonImportChantAsf.Image")));
            this.stripButtonImportChantAsf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonImportChantAsf.Name = "stripButtonImportChantAsf";
            this.stripButtonImportChantAsf.Size = new System.Drawing.Size(23, 22);
            this.stripButtonImportChantAsf.Text = "Import Chant from ASF";
            this.stripButtonImportChantAsf.Visible = false;
            this.stripButtonImportChantAsf.Click += new System.EventHandler(this.stripButtonImportChantAsf_Click);
            // 
            // stripButtonExportChantAsf
            // 
            this.stripButtonExportChantAsf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonExportChantAsf.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonExportChantAsf.Image")));
            this.stripButtonExportChantAsf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonExportChantAsf.Name = "stripButtonExportChantAsf";
            this.stripButtonExportChantAsf.Size = new System.Drawing.Size(23, 22);
            this.stripButtonExportChantAsf.Text = "Export Chant as ASF";
            this.stripButtonExportChantAsf.Visible = false;
            this.stripButtonExportChantAsf.Click += new System.EventHandler(this.stripButtonExportChantAsf_Click);
            // 
            // stripButtonImportChantWav
            // 
            this.stripButtonImportChantWav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonImportChantWav.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonImportChantWav.Image")));
            this.stripButtonImportChantWav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonImportChantWav.Name = "stripButtonImportChantWav";
            this.stripButtonImportChantWav.Size = new System.Drawing.Size(23, 22);
            this.stripButtonImportChantWav.Text = "Import Chant from WAV";
            this.stripButtonImportChantWav.Visible = false;
            this.stripButtonImportChantWav.Click += new System.EventHandler(this.stripButtonImportChantWav_Click);
            // 
            // stripButtonExportChantWav
            // 
            this.stripButtonExportChantWav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonExportChantWav.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonExportChantWav.Image")));
            this.stripButtonExportChantWav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonExportChantWav.Name = "stripButtonExportChantWav";
            this.stripButtonExportChantWav.Size = new System.Drawing.Size(23, 22);
            this.stripButtonExportChantWav.Text = "Export Chant as WAV";
            this.stripButtonExportChantWav.Visible = false;
            this.stripButtonExportChantWav.Click += new System.EventHandler(this.stripButtonExportChantWav_Click);
            // 
            // stripButtonEditChant
            // 
            this.stripButtonEditChant.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonEditChant.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonEditChant.Image")));
            this.stripButtonEditChant.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonEditChant.Name = "stripButtonEditChant";
            this.stripButtonEditChant.Size = new System.Drawing.Size(23, 22);
            this.stripButtonEditChant.Text = "Edit Chant";
            this.stripButtonEditChant.Visible = false;
            this.stripButtonEditChant.Click += new System.EventHandler(this.stripButtonEditChant_Click);
            // 
            // stripButtonRemoveChant
            // 
            this.stripButtonRemoveChant.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonRemoveChant.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonRemoveChant.Image")));
            this.stripButtonRemoveChant.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonRemoveChant.Name = "stripButtonRemoveChant";
            this.stripButtonRemoveChant.Size = new System.Drawing.Size(23, 22);
            this.stripButtonRemoveChant.Text = "Remove Chant";
            this.stripButtonRemoveChant.Visible = false;
            this.stripButtonRemoveChant.Click += new System.EventHandler(this.stripButtonRemoveChant_Click);
            // 
            // stripButtonImportSong
            // 
            this.stripButtonImportSong.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonImportSong.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonImportSong.Image")));
            this.stripButtonImportSong.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonImportSong.Name = "stripButtonImportSong";
            this.stripButtonImportSong.Size = new System.Drawing.Size(23, 22);
            this.stripButtonImportSong.Text = "Import Song";
            this.stripButtonImportSong.Visible = false;
            this.stripButtonImportSong.Click += new System.EventHandler(this.stripButtonImportSong_Click);
            // 
            // stripButtonExportSong
            // 
            this.stripButtonExportSong.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonExportSong.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonExportSong.Image")));
            this.stripButtonExportSong.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonExportSong.Name = "stripButtonExportSong";
            this.stripButtonExportSong.Size = new System.Drawing.Size(23, 22);
            this.stripButtonExportSong.Text = "Export Song";
            this.stripButtonExportSong.Visible = false;
            this.stripButtonExportSong.Click += new System.EventHandler(this.stripButtonExportSong_Click);
            // 
            // stripButtonEditSong
            // 
            this.stripButtonEditSong.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonEditSong.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonEditSong.Image")));
            this.stripButtonEditSong.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonEditSong.Name = "stripButtonEditSong";
            this.stripButtonEditSong.Size = new System.Drawing.Size(23, 22);
            this.stripButtonEditSong.Text = "Edit Song";
            this.stripButtonEditSong.Visible = false;
            this.stripButtonEditSong.Click += new System.EventHandler(this.stripButtonEditSong_Click);
            // 
            // stripButtonPlaySound
            // 
            this.stripButtonPlaySound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stripButtonPlaySound.Image = ((System.Drawing.Image)(resources.GetObject("stripButtonPlaySound.Image")));
            this.stripButtonPlaySound.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stripButtonPlaySound.Name = "stripButtonPlaySound";
            this.stripButtonPlaySound.Size = new System.Drawing.Size(23, 22);
            this.stripButtonPlaySound.Text = "Play";
            this.stripButtonPlaySound.Visible = false;
            this.stripButtonPlaySound.Click += new System.EventHandler(this.stripButtonPlaySound_Click);
            // 
            // processSX
            // 
            this.processSX.StartInfo.Domain = "";
            this.processSX.StartInfo.LoadUserProfile = false;
            this.processSX.StartInfo.Password = null;
            this.processSX.StartInfo.StandardErrorEncoding = null;
            this.processSX.StartInfo.StandardOutputEncoding = null;
            this.processSX.StartInfo.UserName = "";
            this.processSX.SynchronizingObject = this;
            // 
            // processAudacity
            // 
            this.processAudacity.EnableRaisingEvents = true;
            this.processAudacity.StartInfo.Domain = "";
            this.processAudacity.StartInfo.LoadUserProfile = false;
            this.processAudacity.StartInfo.Password = null;
            this.processAudacity.StartInfo.StandardErrorEncoding = null;
            this.processAudacity.StartInfo.StandardOutputEncoding = null;
            this.processAudacity.StartInfo.UserName = "";
            this.processAudacity.SynchronizingObject = this;
            this.processAudacity.Exited += new System.EventHandler(this.processAudacity_Exited);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuChants,
            this.menuCommentary,
            this.menuSongs,
            this.menuOptions,
            this.menuHelp,
            this.menuChantsPatch,
            this.menuCommentaryPatch});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip.TabIndex = 5;
            this.menuStrip.Text = "menuStrip";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSave,
            this.menuClose,
            this.menuExit});
            this.menuFile.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(35, 20);
            this.menuFile.Text = "File";
            // 
            // menuOpen
            // 
            this.menuOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenChants,
            this.menuOpenCommentary,
            this.menuOpenSong});
            this.menuOpen.Image = ((System.Drawing.Image)(resources.GetObject("menuOpen.Image")));
            this.menuOpen.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(111, 22);
            this.menuOpen.Text = "Open";
            // 
            // menuOpenChants
            // 
            this.menuOpenChants.Image = ((System.Drawing.Image)(resources.GetObject("menuOpenChants.Image")));
            this.menuOpenChants.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuOpenChants.Name = "menuOpenChants";
            this.menuOpenChants.Size = new System.Drawing.Size(146, 22);
            this.menuOpenChants.Text = "Chants";
            this.menuOpenChants.Click += new System.EventHandler(this.menuChants_Click);
            // 
            // menuOpenCommentary
            // 
            this.menuOpenCommentary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBraComm,
            this.menuDanComm,
            this.menuDutCommentary,
            this.menuEngComm,
            this.menuFraComm,
            this.menuGerComm,
            this.menuGreComm,
            this.menuHunComm,
            this.menuItaComm,
            this.menuKorComm,
            this.menuMexComm,
            this.menuNorComm,
            this.menuPolComm,
            this.menuPorComm,
            this.menuRusComm,
            this.menuSpaComm,
            this.menuSweComm,
            this.othersToolStripMenuItem});
            this.menuOpenCommentary.Image = ((System.Drawing.Image)(resources.GetObject("menuOpenCommentary.Image")));
            this.menuOpenCommentary.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuOpenCommentary.Name = "menuOpenCommentary";
            this.menuOpenCommentary.Size = new System.Drawing.Size(146, 22);
            this.menuOpenCommentary.Text = "Commentary";
            // 
            // menuBraComm
            // 
            this.menuBraComm.Image = ((System.Drawing.Image)(resources.GetObject("menuBraComm.Image")));
            this.menuBraComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuBraComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuBraComm.Name = "menuBraComm";
            this.menuBraComm.Size = new System.Drawing.Size(140, 22);
            this.menuBraComm.Text = "Brazilian";
            this.menuBraComm.Click += new System.EventHandler(this.menuBraComm_Click);
            // 
            // menuDanComm
            // 
            this.menuDanComm.Image = ((System.Drawing.Image)(resources.GetObject("menuDanComm.Image")));
            this.menuDanComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuDanComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuDanComm.Name = "menuDanComm";
            this.menuDanComm.Size = new System.Drawing.Size(140, 22);
            this.menuDanComm.Text = "Danish";
            this.menuDanComm.Click += new System.EventHandler(this.menuDanComm_Click);
            // 
            // menuDutCommentary
            // 
            this.menuDutCommentary.Image = ((System.Drawing.Image)(resources.GetObject("menuDutCommentary.Image")));
            this.menuDutCommentary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuDutCommentary.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuDutCommentary.Name = "menuDutCommentary";
            this.menuDutCommentary.Size = new System.Drawing.Size(140, 22);
            this.menuDutCommentary.Text = "Dutch";
            this.menuDutCommentary.Click += new System.EventHandler(this.menuDutCommentary_Click);
            // 
            // menuEngComm
            // 
            this.menuEngComm.Image = ((System.Drawing.Image)(resources.GetObject("menuEngComm.Image")));
            this.menuEngComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuEngComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuEngComm.Name = "menuEngComm";
            this.menuEngComm.Size = new System.Drawing.Size(140, 22);
            this.menuEngComm.Text = "English";
            this.menuEngComm.Click += new System.EventHandler(this.menuEngComm_Click);
            // 
            // menuFraComm
            // 
            this.menuFraComm.Image = ((System.Drawing.Image)(resources.GetObject("menuFraComm.Image")));
            this.menuFraComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuFraComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuFraComm.Name = "menuFraComm";
            this.menuFraComm.Size = new System.Drawing.Size(140, 22);
            this.menuFraComm.Text = "French";
            this.menuFraComm.Click += new System.EventHandler(this.menuFraComm_Click);
            // 
            // menuGerComm
            // 
            this.menuGerComm.Image = ((System.Drawing.Image)(resources.GetObject("menuGerComm.Image")));
            this.menuGerComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuGerComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuGerComm.Name = "menuGerComm";
            this.menuGerComm.Size = new System.Drawing.Size(140, 22);
            this.menuGerComm.Text = "German";
            this.menuGerComm.Click += new System.EventHandler(this.menuGerComm_Click);
            // 
            // menuGreComm
            // 
            this.menuGreComm.Image = ((System.Drawing.Image)(resources.GetObject("menuGreComm.Image")));
            this.menuGreComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuGreComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuGreComm.Name = "menuGreComm";
            this.menuGreComm.Size = new System.Drawing.Size(140, 22);
            this.menuGreComm.Text = "Greek";
            this.menuGreComm.Click += new System.EventHandler(this.menuGreComm_Click);
            // 
            // menuHunComm
            // 
            this.menuHunComm.Image = ((System.Drawing.Image)(resources.GetObject("menuHunComm.Image")));
            this.menuHunComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuHunComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuHunComm.Name = "menuHunComm";
            this.menuHunComm.Size = new System.Drawing.Size(140, 22);
            this.menuHunComm.Text = "Hungarian";
            this.menuHunComm.Click += new System.EventHandler(this.menuHunComm_Click);
            // 
            // menuItaComm
            // 
            this.menuItaComm.Image = ((System.Drawing.Image)(resources.GetObject("menuItaComm.Image")));
            this.menuItaComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuItaComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuItaComm.Name = "menuItaComm";
            this.menuItaComm.Size = new System.Drawing.Size(140, 22);
            this.menuItaComm.Text = "Italian";
            this.menuItaComm.Click += new System.EventHandler(this.menuItaComm_Click);
            // 
            // menuKorComm
            // 
            this.menuKorComm.Image = ((System.Drawing.Image)(resources.GetObject("menuKorComm.Image")));
            this.menuKorComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuKorComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuKorComm.Name = "menuKorComm";
            this.menuKorComm.Size = new System.Drawing.Size(140, 22);
            this.menuKorComm.Text = "Korean";
            this.menuKorComm.Click += new System.EventHandler(this.menuKorComm_Click);
            // 
            // menuMexComm
            // 
            this.menuMexComm.Image = ((System.Drawing.Image)(resources.GetObject("menuMexComm.Image")));
            this.menuMexComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuMexComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuMexComm.Name = "menuMexComm";
            this.menuMexComm.Size = new System.Drawing.Size(140, 22);
            this.menuMexComm.Text = "Mexican";
            this.menuMexComm.Click += new System.EventHandler(this.menuMexComm_Click);
            // 
            // menuNorComm
            // 
            this.menuNorComm.Image = ((System.Drawing.Image)(resources.GetObject("menuNorComm.Image")));
            this.menuNorComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuNorComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuNorComm.Name = "menuNorComm";
            this.menuNorComm.Size = new System.Drawing.Size(140, 22);
            this.menuNorComm.Text = "Norwegian";
            this.menuNorComm.Click += new System.EventHandler(this.menuNorComm_Click);
            // 
            // menuPolComm
            // 
            this.menuPolComm.Image = ((System.Drawing.Image)(resources.GetObject("menuPolComm.Image")));
            this.menuPolComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuPolComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuPolComm.Name = "menuPolComm";
            this.menuPolComm.Size = new System.Drawing.Size(140, 22);
            this.menuPolComm.Text = "Polish";
            this.menuPolComm.Click += new System.EventHandler(this.menuPolComm_Click);
            // 
            // menuPorComm
            // 
            this.menuPorComm.Image = ((System.Drawing.Image)(resources.GetObject("menuPorComm.Image")));
            this.menuPorComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuPorComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuPorComm.Name = "menuPorComm";
            this.menuPorComm.Size = new System.Drawing.Size(140, 22);
            this.menuPorComm.Text = "Portoguese";
            this.menuPorComm.Click += new System.EventHandler(this.menuPorComm_Click);
            // 
            // menuRusComm
            // 
            this.menuRusComm.Image = ((System.Drawing.Image)(resources.GetObject("menuRusComm.Image")));
            this.menuRusComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuRusComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuRusComm.Name = "menuRusComm";
            this.menuRusComm.Size = new System.Drawing.Size(140, 22);
            this.menuRusComm.Text = "Russian";
            this.menuRusComm.Click += new System.EventHandler(this.menuRusComm_Click);
            // 
            // menuSpaComm
            // 
            this.menuSpaComm.Image = ((System.Drawing.Image)(resources.GetObject("menuSpaComm.Image")));
            this.menuSpaComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSpaComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuSpaComm.Name = "menuSpaComm";
            this.menuSpaComm.Size = new System.Drawing.Size(140, 22);
            this.menuSpaComm.Text = "Spanish";
            this.menuSpaComm.Click += new System.EventHandler(this.menuSpaComm_Click);
            // 
            // menuSweComm
            // 
            this.menuSweComm.Image = ((System.Drawing.Image)(resources.GetObject("menuSweComm.Image")));
            this.menuSweComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuSweComm.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuSweComm.Name = "menuSweComm";
            this.menuSweComm.Size = new System.Drawing.Size(140, 22);
            this.menuSweComm.Text = "Swedish";
            this.menuSweComm.Click += new System.EventHandler(this.menuSweComm_Click);
            // 
            // othersToolStripMenuItem
            // 
            this.othersToolStripMenuItem.Name = "othersToolStripMenuItem";
            this.othersToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.othersToolStripMenuItem.Text = "Others...";
            this.othersToolStripMenuItem.Click += new System.EventHandler(this.othersToolStripMenuItem_Click);
            // 
            // menuOpenSong
            // 
            this.menuOpenSong.Image = ((System.Drawing.Image)(resources.GetObject("menuOpenSong.Image")));
            this.menuOpenSong.ImageTransparentColor = System.Drawing.Color.White;
            this.menuOpenSong.Name = "menuOpenSong";
            this.menuOpenSong.Size = new System.Drawing.Size(146, 22);
            this.menuOpenSong.Text = "Songs";
            this.menuOpenSong.Click += new System.EventHandler(this.menuSong_Click);
            // 
            // menuSave
            // 
            this.menuSave.Enabled = false;
            this.menuSave.Image = ((System.Drawing.Image)(resources.GetObject("menuSave.Image")));
            this.menuSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(111, 22);
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuClose
            // 
            this.menuClose.Enabled = false;
            this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject("menuClose.Image")));
            this.menuClose.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuClose.Name = "menuClose";
            this.menuClose.Size = new System.Drawing.Size(111, 22);
            this.menuClose.Text = "Close";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuExit
            // 
            this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("menuExit.Image")));
            this.menuExit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(111, 22);
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuChants
            // 
            this.menuChants.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importChantsToolStripMenuItem,
            this.exportChantsToolStripMenuItem,
            this.editChantToolStripMenuItem,
            this.removeChantToolStripMenuItem,
            this.newReferenceToolStripMenuItem,
            this.cloneReferenceToolStripMenuItem,
            this.removeReferenceToolStripMenuItem});
            this.menuChants.Name = "menuChants";
            this.menuChants.Size = new System.Drawing.Size(53, 20);
            this.menuChants.Text = "Chants";
            this.menuChants.Visible = false;
            // 
            // importChantsToolStripMenuItem
            // 
            this.importChantsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromASFToolStripMenuItem,
            this.fromWAVToolStripMenuItem});
            this.importChantsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importChantsToolStripMenuItem.Image")));
            this.importChantsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.importChantsToolStripMenuItem.Name = "importChantsToolStripMenuItem";
            this.importChantsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.importChantsToolStripMenuItem.Text = "Import Chants";
            // 
            // fromASFToolStripMenuItem
            // 
            this.fromASFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fromASFToolStripMenuItem.Image")));
            this.fromASFToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fromASFToolStripMenuItem.Name = "fromASFToolStripMenuItem";
            this.fromASFToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.fromASFToolStripMenuItem.Text = "from ASF";
            this.fromASFToolStripMenuItem.Click += new System.EventHandler(this.menuImportChantsAsf_Click);
            // 
            // fromWAVToolStripMenuItem
            // 
            this.fromWAVToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fromWAVToolStripMenuItem.Image")));
            this.fromWAVToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.fromWAVToolStripMenuItem.Name = "fromWAVToolStripMenuItem";
            this.fromWAVToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.fromWAVToolStripMenuItem.Text = "from WAV";
            this.fromWAVToolStripMenuItem.Click += new System.EventHandler(this.menuImportChantsWav_Click);
            // 
            // exportChantsToolStripMenuItem
            // 
            this.exportChantsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asASFToolStripMenuItem,
            this.asWAVToolStripMenuItem});
            this.exportChantsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportChantsToolStripMenuItem.Image")));
            this.exportChantsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.exportChantsToolStripMenuItem.Name = "exportChantsToolStripMenuItem";
            this.exportChantsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.exportChantsToolStripMenuItem.Text = "Export Chants";
            // 
            // asASFToolStripMenuItem
            // 
            this.asASFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("asASFToolStripMenuItem.Image")));
            this.asASFToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.asASFToolStripMenuItem.Name = "asASFToolStripMenuItem";
            this.asASFToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.asASFToolStripMenuItem.Text = "as ASF";
            this.asASFToolStripMenuItem.Click += new System.EventHandler(this.menuExportChantsAsf_Click);
            // 
            // asWAVToolStripMenuItem
            // 
            this.asWAVToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("asWAVToolStripMenuItem.Image")));
            this.asWAVToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.asWAVToolStripMenuItem.Name = "asWAVToolStripMenuItem";
            this.asWAVToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.asWAVToolStripMenuItem.Text = "as WAV";
            this.asWAVToolStripMenuItem.Click += new System.EventHandler(this.menuExportChantsWav_Click);
            // 
            // editChantToolStripMenuItem
            // 
            this.editChantToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editChantToolStripMenuItem.Image")));
            this.editChantToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.editChantToolStripMenuItem.Name = "editChantToolStripMenuItem";
            this.editChantToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.editChantToolStripMenuItem.Text = "Edit Chant";
            this.editChantToolStripMenuItem.Click += new System.EventHandler(this.menuChantsEdit_Click);
            // 
            // removeChantToolStripMenuItem
            // 
            this.removeChantToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeChantToolStripMenuItem.Image")));
            this.removeChantToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.removeChantToolStripMenuItem.Name = "removeChantToolStripMenuItem";
            this.removeChantToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.removeChantToolStripMenuItem.Text = "Remove Chant";
            this.removeChantToolStripMenuItem.Click += new System.EventHandler(this.menuChantsRemove_Click);
            // 
            // newReferenceToolStripMenuItem
            // 
            this.newReferenceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newReferenceToolStripMenuItem.Image")));
            this.newReferenceToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.newReferenceToolStripMenuItem.Name = "newReferenceToolStripMenuItem";
            this.newReferenceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.newReferenceToolStripMenuItem.Text = "New Reference";
            this.newReferenceToolStripMenuItem.Click += new System.EventHandler(this.menuNewReference_Click);
            // 
            // cloneReferenceToolStripMenuItem
            // 
            this.cloneReferenceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cloneReferenceToolStripMenuItem.Image")));
            this.cloneReferenceToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.cloneReferenceToolStripMenuItem.Name = "cloneReferenceToolStripMenuItem";
            this.cloneReferenceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.cloneReferenceToolStripMenuItem.Text = "Clone Reference";
            this.cloneReferenceToolStripMenuItem.Click += new System.EventHandler(this.menuCloneReference_Click);
            // 
            // removeReferenceToolStripMenuItem
            // 
            this.removeReferenceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeReferenceToolStripMenuItem.Image")));
            this.removeReferenceToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.removeReferenceToolStripMenuItem.Name = "removeReferenceToolStripMenuItem";
            this.removeReferenceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.removeReferenceToolStripMenuItem.Text = "Remove Reference";
            this.removeReferenceToolStripMenuItem.Click += new System.EventHandler(this.menuRemoveReference_Click);
            // 
            // menuCommentary
            // 
            this.menuCommentary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importSamplesToolStripMenuItem,
            this.exportSamplesToolStripMenuItem,
            this.editSamplesToolStripMenuItem,
            this.importSpeechToolStripMenuItem,
            this.exportSpeechToolStripMenuItem,
            this.cloneTargetSpeechToolStripMenuItem,
            this.removeTargetSpeechToolStripMenuItem,
            this.copySampleToClipboardToolStripMenuItem,
            this.pasteSampleFromClipboardToolStripMenuItem});
            this.menuCommentary.Name = "menuCommentary";
            this.menuCommentary.Size = new System.Drawing.Size(80, 20);
            this.menuCommentary.Text = "Commentary";
            this.menuCommentary.Visible = false;
            // 
            // importSamplesToolStripMenuItem
            // 
            this.importSamplesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importSamplesToolStripMenuItem.Image")));
            this.importSamplesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.importSamplesToolStripMenuItem.Name = "importSamplesToolStripMenuItem";
            this.importSamplesToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.importSamplesToolStripMenuItem.Text = "Import Samples";
            this.importSamplesToolStripMenuItem.Click += new System.EventHandler(this.menuImportSound_Click);
            // 
            // exportSamplesToolStripMenuItem
            // 
            this.exportSamplesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSamplesToolStripMenuItem.Image")));
            this.exportSamplesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.exportSamplesToolStripMenuItem.Name = "exportSamplesToolStripMenuItem";
            this.exportSamplesToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.exportSamplesToolStripMenuItem.Text = "Export Samples";
            this.exportSamplesToolStripMenuItem.Click += new System.EventHandler(this.menuExportSound_Click);
            // 
            // editSamplesToolStripMenuItem
            // 
            this.editSamplesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editSamplesToolStripMenuItem.Image")));
            this.editSamplesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.editSamplesToolStripMenuItem.Name = "editSamplesToolStripMenuItem";
            this.editSamplesToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.editSamplesToolStripMenuItem.Text = "Edit Samples";
            this.editSamplesToolStripMenuItem.Click += new System.EventHandler(this.menuEditSound_Click);
            // 
            // importSpeechToolStripMenuItem
            // 
            this.importSpeechToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importSpeechToolStripMenuItem.Image")));
            this.importSpeechToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.importSpeechToolStripMenuItem.Name = "importSpeechToolStripMenuItem";
            this.importSpeechToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.importSpeechToolStripMenuItem.Text = "Import Speech";
            this.importSpeechToolStripMenuItem.Click += new System.EventHandler(this.menuImportSpeech_Click);
            // 
            // exportSpeechToolStripMenuItem
            // 
            this.exportSpeechToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSpeechToolStripMenuItem.Image")));
            this.exportSpeechToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.exportSpeechToolStripMenuItem.Name = "exportSpeechToolStripMenuItem";
            this.exportSpeechToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.exportSpeechToolStripMenuItem.Text = "Export Speech";
            this.exportSpeechToolStripMenuItem.Click += new System.EventHandler(this.menuExportSpeech_Click);
            // 
            // cloneTargetSpeechToolStripMenuItem
            // 
            this.cloneTargetSpeechToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cloneTargetSpeechToolStripMenuItem.Image")));
            this.cloneTargetSpeechToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.cloneTargetSpeechToolStripMenuItem.Name = "cloneTargetSpeechToolStripMenuItem";
            this.cloneTargetSpeechToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.cloneTargetSpeechToolStripMenuItem.Text = "Clone Target Speech";
            this.cloneTargetSpeechToolStripMenuItem.Click += new System.EventHandler(this.menuClonePlayer_Click);
            // 
            // removeTargetSpeechToolStripMenuItem
            // 
            this.removeTargetSpeechToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeTargetSpeechToolStripMenuItem.Image")));
            this.removeTargetSpeechToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.removeTargetSpeechToolStripMenuItem.Name = "removeTargetSpeechToolStripMenuItem";
            this.removeTargetSpeechToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.removeTargetSpeechToolStripMenuItem.Text = "Remove Target Speech";
            this.removeTargetSpeechToolStripMenuItem.Click += new System.EventHandler(this.menuRemovePlayer_Click);
            // 
            // copySampleToClipboardToolStripMenuItem
            // 
            this.copySampleToClipboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copySampleToClipboardToolStripMenuItem.Image")));
            this.copySampleToClipboardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copySampleToClipboardToolStripMenuItem.Name = "copySampleToClipboardToolStripMenuItem";
            this.copySampleToClipboardToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.copySampleToClipboardToolStripMenuItem.Text = "Copy Sample to Clipboard";
            this.copySampleToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copySampleToClipboardToolStripMenuItem_Click);
            // 
            // pasteSampleFromClipboardToolStripMenuItem
            // 
            this.pasteSampleFromClipboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteSampleFromClipboardToolStripMenuItem.Image")));
            this.pasteSampleFromClipboardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteSampleFromClipboardToolStripMenuItem.Name = "pasteSampleFromClipboardToolStripMenuItem";
            this.pasteSampleFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.pasteSampleFromClipboardToolStripMenuItem.Text = "Paste Sample from Clipboard";
            this.pasteSampleFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pasteSampleFromClipboardToolStripMenuItem_Click);
            // 
            // menuSongs
            // 
            this.menuSongs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importSongToolStripMenuItem,
            this.exportSongsToolStripMenuItem,
            this.editSongToolStripMenuItem});
            this.menuSongs.Name = "menuSongs";
            this.menuSongs.Size = new System.Drawing.Size(48, 20);
            this.menuSongs.Text = "Songs";
            this.menuSongs.Visible = false;
            // 
            // importSongToolStripMenuItem
            // 
            this.importSongToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importSongToolStripMenuItem.Image")));
            this.importSongToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.importSongToolStripMenuItem.Name = "importSongToolStripMenuItem";
            this.importSongToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.importSongToolStripMenuItem.Text = "Import Song";
            this.importSongToolStripMenuItem.Click += new System.EventHandler(this.menuImportSong_Click);
            // 
            // exportSongsToolStripMenuItem
            // 
            this.exportSongsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSongsToolStripMenuItem.Image")));
            this.exportSongsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.exportSongsToolStripMenuItem.Name = "exportSongsToolStripMenuItem";
            this.exportSongsToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.exportSongsToolStripMenuItem.Text = "Export Song";
            this.exportSongsToolStripMenuItem.Click += new System.EventHandler(this.menuExportSong_Click);
            // 
            // editSongToolStripMenuItem
            // 
            this.editSongToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editSongToolStripMenuItem.Image")));
            this.editSongToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.editSongToolStripMenuItem.Name = "editSongToolStripMenuItem";
            this.editSongToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.editSongToolStripMenuItem.Text = "Edit Song";
            this.editSongToolStripMenuItem.Click += new System.EventHandler(this.menuEditSong_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempFolderToolStripMenuItem,
            this.enableAllMessagesToolStripMenuItem});
            this.menuOptions.Name = "menuOptions";
            this.menuOptions.Size = new System.Drawing.Size(44, 20);
            this.menuOptions.Text = "Tools";
            // 
            // tempFolderToolStripMenuItem
            // 
            this.tempFolderToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tempFolderToolStripMenuItem.Image")));
            this.tempFolderToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tempFolderToolStripMenuItem.Name = "tempFolderToolStripMenuItem";
            this.tempFolderToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.tempFolderToolStripMenuItem.Text = "Options";
            this.tempFolderToolStripMenuItem.Click += new System.EventHandler(this.menuTempFolder_Click);
            // 
            // enableAllMessagesToolStripMenuItem
            // 
            this.enableAllMessagesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("enableAllMessagesToolStripMenuItem.Image")));
            this.enableAllMessagesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.enableAllMessagesToolStripMenuItem.Name = "enableAllMessagesToolStripMenuItem";
            this.enableAllMessagesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.enableAllMessagesToolStripMenuItem.Text = "Enable All Messages";
            this.enableAllMessagesToolStripMenuItem.Click += new System.EventHandler(this.menuEnableAllMessages_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(40, 20);
            this.menuHelp.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem1.Image")));
            this.helpToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.menuHelpFile_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // menuChantsPatch
            // 
            this.menuChantsPatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createChantsPatchToolStripMenuItem,
            this.loadChantsPatchToolStripMenuItem});
            this.menuChantsPatch.Name = "menuChantsPatch";
            this.menuChantsPatch.Size = new System.Drawing.Size(46, 20);
            this.menuChantsPatch.Text = "Patch";
            this.menuChantsPatch.Visible = false;
            // 
            // createChantsPatchToolStripMenuItem
            // 
            this.createChantsPatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createChantsPatchToolStripMenuItem.Image")));
            this.createChantsPatchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.createChantsPatchToolStripMenuItem.Name = "createChantsPatchToolStripMenuItem";
            this.createChantsPatchToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.createChantsPatchToolStripMenuItem.Text = "Create Chants Patch";
            this.createChantsPatchToolStripMenuItem.Click += new System.EventHandler(this.menuCreateChantsPatch_Click);
            // 
            // loadChantsPatchToolStripMenuItem
            // 
            this.loadChantsPatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadChantsPatchToolStripMenuItem.Image")));
            this.loadChantsPatchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.loadChantsPatchToolStripMenuItem.Name = "loadChantsPatchToolStripMenuItem";
            this.loadChantsPatchToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.loadChantsPatchToolStripMenuItem.Text = "Load Chants Patch";
            this.loadChantsPatchToolStripMenuItem.Click += new System.EventHandler(this.menuLoadChantsPatch_Click);
            // 
            // menuCommentaryPatch
            // 
            this.menuCommentaryPatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createCommentaryPatchToolStripMenuItem,
            this.loadCommentaryPatchToolStripMenuItem});
            this.menuCommentaryPatch.Name = "menuCommentaryPatch";
            this.menuCommentaryPatch.Size = new System.Drawing.Size(46, 20);
            this.menuCommentaryPatch.Text = "Patch";
            this.menuCommentaryPatch.Visible = false;
            // 
            // createCommentaryPatchToolStripMenuItem
            // 
            this.createCommentaryPatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createCommentaryPatchToolStripMenuItem.Image")));
            this.createCommentaryPatchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.createCommentaryPatchToolStripMenuItem.Name = "createCommentaryPatchToolStripMenuItem";
            this.createCommentaryPatchToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.createCommentaryPatchToolStripMenuItem.Text = "Create Commentary Patch";
            this.createCommentaryPatchToolStripMenuItem.Click += new System.EventHandler(this.menuCreateCommentaryPatch_Click);
            // 
            // loadCommentaryPatchToolStripMenuItem
            // 
            this.loadCommentaryPatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadCommentaryPatchToolStripMenuItem.Image")));
            this.loadCommentaryPatchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.loadCommentaryPatchToolStripMenuItem.Name = "loadCommentaryPatchToolStripMenuItem";
            this.loadCommentaryPatchToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.loadCommentaryPatchToolStripMenuItem.Text = "Load Commentary Patch";
            this.loadCommentaryPatchToolStripMenuItem.Click += new System.EventHandler(this.menuLoadCommentaryPatch_Click);
            // 
            // toolStripAudioFolder
            // 
            this.toolStripAudioFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripAudioFolder.BackgroundImage")));
            this.toolStripAudioFolder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAudioFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelRootFolder,
            this.textRootFolder,
            this.buttonBrowse});
            this.toolStripAudioFolder.Location = new System.Drawing.Point(0, 24);
            this.toolStripAudioFolder.Name = "toolStripAudioFolder";
            this.toolStripAudioFolder.Size = new System.Drawing.Size(1016, 25);
            this.toolStripAudioFolder.TabIndex = 3;
            this.toolStripAudioFolder.Text = " Audio Folder";
            // 
            // labelRootFolder
            // 
            this.labelRootFolder.Name = "labelRootFolder";
            this.labelRootFolder.Size = new System.Drawing.Size(93, 22);
            this.labelRootFolder.Text = " Fifa Root Folder  ";
            // 
            // textRootFolder
            // 
            this.textRootFolder.BackColor = System.Drawing.Color.White;
            this.textRootFolder.Name = "textRootFolder";
            this.textRootFolder.Size = new System.Drawing.Size(520, 25);
            this.textRootFolder.TextChanged += new System.EventHandler(this.textRootFolder_TextChanged);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Image")));
            this.buttonBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(46, 22);
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // chantsPatchDataSet
            // 
            this.chantsPatchDataSet.DataSetName = "ChantsPatchDataSet";
            this.chantsPatchDataSet.Locale = new System.Globalization.CultureInfo("en-GB");
            this.chantsPatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // speechPatchDataSet
            // 
            this.speechPatchDataSet.DataSetName = "SpeechPatchDataSet";
            this.speechPatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SoundMasterForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1016, 696);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolStripAudioFolder);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Menu = this.mainMenu;
            this.Name = "SoundMasterForm";
            this.Text = "Sound Master 08";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SoundMasterForm_FormClosing);
            this.panelLeft.ResumeLayout(false);
            this.panelLeftTop.ResumeLayout(false);
            this.panelLeftTop.PerformLayout();
            this.toolStripFilter.ResumeLayout(false);
            this.toolStripFilter.PerformLayout();
            this.toolStripLeft.ResumeLayout(false);
            this.toolStripLeft.PerformLayout();
            this.panelLeftBottom.ResumeLayout(false);
            this.panelChantDetails.ResumeLayout(false);
            this.panelSongDetails.ResumeLayout(false);
            this.panelSongDetails.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.toolStripRight.ResumeLayout(false);
            this.toolStripRight.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripAudioFolder.ResumeLayout(false);
            this.toolStripAudioFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chantsPatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechPatchDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
