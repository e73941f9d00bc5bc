/*
 * Edits the kit records of a database opened through FifaEnvironment and writes an armband image
 * into each kit's texture file. The File menu opens the fat, main database, language database and
 * gui files in a fixed order. After that, Preset fills the team picker, and picking a team runs
 * LoadTeam and then LoadKitPage, which copy the chosen kit into the controls. From then on, each
 * control handler writes its value straight back into m_CurrentKit. The texture handlers and
 * AddArmbandToAllKits share the two-slot m_CurrentKitAndArmbandTextures cache. ShowKit3D builds a
 * preview from PNG and model files written to the temp folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using FifaLibrary08;
using FifaControls08;

namespace ArmBandMaster08
{
	public class ArmBandForm : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpenFifa08;
		private System.Windows.Forms.ToolStripMenuItem menuOpenLang;
		private System.Windows.Forms.ToolStripMenuItem menuOpenAll;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.ToolStripMenuItem menuClose;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuOpenDebug;
		private System.Windows.Forms.ToolStripMenuItem menuTools;
		private System.Windows.Forms.ToolStripMenuItem menuEnableAllMessages;
		private System.Windows.Forms.ToolStripMenuItem menuOptions;
		private System.Windows.Forms.ToolStripMenuItem menuRegenerate;
		private System.Windows.Forms.ToolStripMenuItem menuExpandDatabase;
		private System.Windows.Forms.ToolStripMenuItem menuPatch;
		private System.Windows.Forms.ToolStripMenuItem menuCreatePatch;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuAbout;
		private System.Windows.Forms.ToolStripMenuItem menuUninstallArmBand;
		public FifaControls08.PickUpControl pickUpControl;
		private System.Windows.Forms.FlowLayoutPanel flowPanelKit;
		private System.Windows.Forms.GroupBox groupKitTexture;
		private System.Windows.Forms.PictureBox pictureNameColor;
		private FifaControls08.Viewer2D viewer2DMiniKit;
		private System.Windows.Forms.DomainUpDown domainNamePlacement;
		private FifaControls08.Viewer2D viewer2DKitTexture;
		private System.Windows.Forms.CheckBox checkThirdKit;
		private System.Windows.Forms.CheckBox checkHomeKit;
		private System.Windows.Forms.CheckBox checkGkKit;
		private System.Windows.Forms.PictureBox pictureJerseyColor3;
		private System.Windows.Forms.CheckBox checkAwayKit;
		private System.Windows.Forms.PictureBox pictureJerseyColor2;
		private System.Windows.Forms.RadioButton radioHomeKit;
		private System.Windows.Forms.PictureBox pictureJerseyColor1;
		private System.Windows.Forms.RadioButton radioAwayKit;
		private System.Windows.Forms.Label labelJerseyColors;
		private System.Windows.Forms.RadioButton radioGoalkeeperKit;
		private System.Windows.Forms.RadioButton radioThirdKit;
		private System.Windows.Forms.Label labelNameColor;
		private System.Windows.Forms.GroupBox groupJerseyNumber;
		private FifaControls08.Viewer2D viewer2DJerseyNumbers;
		public System.Windows.Forms.NumericUpDown numericJerseyNumberColorId;
		private System.Windows.Forms.CheckBox checkNumberBack;
		private System.Windows.Forms.CheckBox checkNumberFront;
		private System.Windows.Forms.GroupBox groupShortsNumbers;
		private FifaControls08.Viewer2D viewer2DShortsNumbers;
		private System.Windows.Forms.DomainUpDown domainShortNumberPlacement;
		public System.Windows.Forms.NumericUpDown numericShortsNumberColorId;
		private System.Windows.Forms.Label labelShortsNumberHotSpotId;
		private System.Windows.Forms.NumericUpDown numericShortsNumberHotSpotId;
		private System.Windows.Forms.GroupBox groupCollar;
		private System.Windows.Forms.Label labelCollarPicture;
		private System.Windows.Forms.NumericUpDown numericCollar;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.ToolStripStatusLabel statusBar;
		private FifaControls08.Viewer2D viewer2DArmBand;
		private System.Windows.Forms.ImageList imageCollars;
		private System.Windows.Forms.OpenFileDialog openFifaDialog;
		private System.Windows.Forms.FolderBrowserDialog browserDialog;
		private System.Windows.Forms.OpenFileDialog openLangDialog;
		private System.Windows.Forms.GroupBox groupKit3D;
		private System.Windows.Forms.CheckBox checkArmband;
		private System.Windows.Forms.CheckBox checkLongSleeve;
		private System.Windows.Forms.ToolStrip toolStripKit3D;
		private System.Windows.Forms.ToolStripButton buttonSnapshot;
		private System.Windows.Forms.CheckBox checkShow3D;
		private FifaControls08.Viewer3D viewer3D;

		/// <summary>
		/// Set only at the end of Open, once every open step has succeeded, and cleared by
		/// CloseFile and AskAndExit. EnableMenus, menuSave_Click and AskAndExit use it to decide
		/// whether a database is open.
		/// </summary>
		private bool m_OpenFileFlag;
		private Team m_CurrentTeam;
		/// <summary>
		/// AddArmbandToAllKits clears it before its loop and checks it after each team;
		/// buttonStop_Click is the only place that sets it.
		/// </summary>
		private bool m_StopFlag;
		/// <summary>
		/// Starts false, so radio events fired before the first LoadTeam are ignored. LoadTeam and
		/// the radio handlers clear it while they change the current kit, so a radio button set in
		/// code does not start another switch.
		/// </summary>
		private bool m_ChangeKitFlag;
		/// <summary>
		/// Null until the first team is loaded. Almost every control handler below writes into it,
		/// and LoadKitPage clears the three texture viewers when it is null.
		/// </summary>
		private Kit m_CurrentKit;
		/// <summary>
		/// The current team's own m_KitList object, not a copy. Inserting into it or removing from
		/// it therefore changes the team directly.
		/// </summary>
		private KitList m_CurrentKitList;

		/// <summary>
		/// Standard form disposal: the components container owns the imageCollars list, so
		/// disposing it releases that list with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menus, the kit panel and the status strip. The kit panel and the team picker
		/// start hidden, and Save, Close and the Patch menu start disabled until Open succeeds. The
		/// two armband menu items exist only as locals, because nothing else refers to them after
		/// their click handlers are attached. The collar spinner range 0 to 8 matches the nine
		/// images loaded into imageCollars.
		/// </summary>
		private void InitializeComponent()
		{
						this.components = new System.ComponentModel.Container();
						System.Windows.Forms.ToolStripMenuItem menuAddArmband;
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArmBandForm));
						System.Windows.Forms.ToolStripMenuItem menuAddReplaceArmband;
						this.menuStrip = new System.Windows.Forms.MenuStrip();
						this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
						this.menuOpenFifa08 = new System.Windows.Forms.ToolStripMenuItem();
						this.menuOpenLang = new System.Windows.Forms.ToolStripMenuItem();
						this.menuOpenAll = new System.Windows.Forms.ToolStripMenuItem();
						this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
						this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
						this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
						this.menuOpenDebug = new System.Windows.Forms.ToolStripMenuItem();
						this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
						this.menuEnableAllMessages = new System.Windows.Forms.ToolStripMenuItem();
						this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
						this.menuRegenerate = new System.Windows.Forms.ToolStripMenuItem();
						this.menuExpandDatabase = new System.Windows.Forms.ToolStripMenuItem();
						this.menuPatch = new System.Windows.Forms.ToolStripMenuItem();
						this.menuCreatePatch = new System.Windows.Forms.ToolStripMenuItem();
						this.menuUninstallArmBand = new System.Windows.Forms.ToolStripMenuItem();
						this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
						this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
						this.flowPanelKit = new System.Windows.Forms.FlowLayoutPanel();
						this.groupKitTexture = new System.Windows.Forms.GroupBox();
						this.pictureNameColor = new System.Windows.Forms.PictureBox();
						this.viewer2DArmBand = new FifaControls08.Viewer2D();
						this.viewer2DMiniKit = new FifaControls08.Viewer2D();
						this.viewer2DKitTexture = new FifaControls08.Viewer2D();
						this.domainNamePlacement = new System.Windows.Forms.DomainUpDown();
						this.checkThirdKit = new System.Windows.Forms.CheckBox();
						this.checkHomeKit = new System.Windows.Forms.CheckBox();
						this.checkGkKit = new System.Windows.Forms.CheckBox();
						this.pictureJerseyColor3 = new System.Windows.Forms.PictureBox();
						this.checkAwayKit = new System.Windows.Forms.CheckBox();
						this.pictureJerseyColor2 = new System.Windows.Forms.PictureBox();
						this.radioHomeKit = new System.Windows.Forms.RadioButton();
						this.pictureJerseyColor1 = new System.Windows.Forms.PictureBox();
						this.radioAwayKit = new System.Windows.Forms.RadioButton();
						this.labelJerseyColors = new System.Windows.Forms.Label();
						this.radioGoalkeeperKit = new System.Windows.Forms.RadioButton();
						this.radioThirdKit = new System.Windows.Forms.RadioButton();
						this.labelNameColor = new System.Windows.Forms.Label();
						this.groupJerseyNumber = new System.Windows.Forms.GroupBox();
						this.viewer2DJerseyNumbers = new FifaControls08.Viewer2D();
						this.numericJerseyNumberColorId = new System.Windows.Forms.NumericUpDown();
						this.checkNumberBack = new System.Windows.Forms.CheckBox();
						this.checkNumberFront = new System.Windows.Forms.CheckBox();
						this.groupShortsNumbers = new System.Windows.Forms.GroupBox();
						this.viewer2DShortsNumbers = new FifaControls08.Viewer2D();
						this.domainShortNumberPlacement = new System.Windows.Forms.DomainUpDown();
						this.numericShortsNumberColorId = new System.Windows.Forms.NumericUpDown();
						this.labelShortsNumberHotSpotId = new System.Windows.Forms.Label();
						this.numericShortsNumberHotSpotId = new System.Windows.Forms.NumericUpDown();
						this.groupCollar = new System.Windows.Forms.GroupBox();
						this.labelCollarPicture = new System.Windows.Forms.Label();
						this.imageCollars = new System.Windows.Forms.ImageList(this.components);
						this.numericCollar = new System.Windows.Forms.NumericUpDown();
						this.groupKit3D = new System.Windows.Forms.GroupBox();
						this.checkArmband = new System.Windows.Forms.CheckBox();
						this.checkLongSleeve = new System.Windows.Forms.CheckBox();
						this.toolStripKit3D = new System.Windows.Forms.ToolStrip();
						this.buttonSnapshot = new System.Windows.Forms.ToolStripButton();
						this.checkShow3D = new System.Windows.Forms.CheckBox();
						this.viewer3D = new FifaControls08.Viewer3D();
						this.statusStrip = new System.Windows.Forms.StatusStrip();
						this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
						this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
						this.openFifaDialog = new System.Windows.Forms.OpenFileDialog();
						this.browserDialog = new System.Windows.Forms.FolderBrowserDialog();
						this.openLangDialog = new System.Windows.Forms.OpenFileDialog();
						this.pickUpControl = new FifaControls08.PickUpControl();
						menuAddArmband = new System.Windows.Forms.ToolStripMenuItem();
						menuAddReplaceArmband = new System.Windows.Forms.ToolStripMenuItem();
						this.menuStrip.SuspendLayout();
						this.flowPanelKit.SuspendLayout();
						this.groupKitTexture.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.pictureNameColor)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor3)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor2)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor1)).BeginInit();
						this.groupJerseyNumber.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.numericJerseyNumberColorId)).BeginInit();
						this.groupShortsNumbers.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.numericShortsNumberColorId)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.numericShortsNumberHotSpotId)).BeginInit();
						this.groupCollar.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.numericCollar)).BeginInit();
						this.groupKit3D.SuspendLayout();
						this.toolStripKit3D.SuspendLayout();
						this.statusStrip.SuspendLayout();
						this.SuspendLayout();
						// 
						// menuAddArmband
						// 
						menuAddArmband.Image = ((System.Drawing.Image)(resources.GetObject("menuAddArmband.Image")));
						menuAddArmband.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						menuAddArmband.Name = "menuAddArmband";
						menuAddArmband.Size = new System.Drawing.Size(221, 22);
						menuAddArmband.Text = "Add Armband If Not Present";
						menuAddArmband.ToolTipText = "Add the armband to the filtered kits, if not already present";
						menuAddArmband.Click += new System.EventHandler(this.menuAddArmband_Click);
						// 
						// menuAddReplaceArmband
						// 
						menuAddReplaceArmband.Image = ((System.Drawing.Image)(resources.GetObject("menuAddReplaceArmband.Image")));
						menuAddReplaceArmband.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						menuAddReplaceArmband.Name = "menuAddReplaceArmband";
						menuAddReplaceArmband.Size = new System.Drawing.Size(221, 22);
						menuAddReplaceArmband.Text = "Add/Replace Armband";
						menuAddReplaceArmband.ToolTipText = "Add or replace the armaband to all the filtered kits";
						menuAddReplaceArmband.Click += new System.EventHandler(this.menuAddReplaceArmband_Click);
						// 
						// menuStrip
						// 
						this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTools,
            this.menuPatch,
            this.helpToolStripMenuItem});
						this.menuStrip.Location = new System.Drawing.Point(0, 0);
						this.menuStrip.Name = "menuStrip";
						this.menuStrip.Size = new System.Drawing.Size(787, 24);
						this.menuStrip.TabIndex = 1;
						this.menuStrip.Text = "menuStrip1";
						// 
						// menuFile
						// 
						this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenFifa08,
            this.menuOpenLang,
            this.menuOpenAll,
            this.menuSave,
            this.menuClose,
            this.menuExit,
            this.menuOpenDebug});
						this.menuFile.Name = "menuFile";
						this.menuFile.Size = new System.Drawing.Size(35, 20);
						this.menuFile.Text = "File";
						// 
						// menuOpenFifa08
						// 
						this.menuOpenFifa08.Image = ((System.Drawing.Image)(resources.GetObject("menuOpenFifa08.Image")));
						this.menuOpenFifa08.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuOpenFifa08.Name = "menuOpenFifa08";
						this.menuOpenFifa08.Size = new System.Drawing.Size(183, 22);
						this.menuOpenFifa08.Text = "Open - FIFA 08";
						this.menuOpenFifa08.Click += new System.EventHandler(this.menuOpenFifa08_Click);
						// 
						// menuOpenLang
						// 
						this.menuOpenLang.Name = "menuOpenLang";
						this.menuOpenLang.Size = new System.Drawing.Size(183, 22);
						this.menuOpenLang.Text = "Open - Select lan.db";
						this.menuOpenLang.Click += new System.EventHandler(this.menuOpenLang_Click);
						// 
						// menuOpenAll
						// 
						this.menuOpenAll.Name = "menuOpenAll";
						this.menuOpenAll.Size = new System.Drawing.Size(183, 22);
						this.menuOpenAll.Text = "Open - Select all";
						this.menuOpenAll.Click += new System.EventHandler(this.menuOpenAll_Click);
						// 
						// menuSave
						// 
						this.menuSave.Enabled = false;
						this.menuSave.Image = ((System.Drawing.Image)(resources.GetObject("menuSave.Image")));
						this.menuSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuSave.Name = "menuSave";
						this.menuSave.Size = new System.Drawing.Size(183, 22);
						this.menuSave.Text = "Save";
						this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
						// 
						// menuClose
						// 
						this.menuClose.Enabled = false;
						this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject("menuClose.Image")));
						this.menuClose.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuClose.Name = "menuClose";
						this.menuClose.Size = new System.Drawing.Size(183, 22);
						this.menuClose.Text = "Close";
						this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
						// 
						// menuExit
						// 
						this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("menuExit.Image")));
						this.menuExit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuExit.Name = "menuExit";
						this.menuExit.Size = new System.Drawing.Size(183, 22);
						this.menuExit.Text = "Exit";
						this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
						// 
						// menuOpenDebug
						// 
						this.menuOpenDebug.Name = "menuOpenDebug";
						this.menuOpenDebug.Size = new System.Drawing.Size(183, 22);
						this.menuOpenDebug.Text = "Open - Demo";
						this.menuOpenDebug.Visible = false;
						// 
						// menuTools
						// 
						this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEnableAllMessages,
            this.menuOptions,
            this.menuRegenerate,
            this.menuExpandDatabase});
						this.menuTools.Name = "menuTools";
						this.menuTools.Size = new System.Drawing.Size(44, 20);
						this.menuTools.Text = "Tools";
						// 
						// menuEnableAllMessages
						// 
						this.menuEnableAllMessages.Image = ((System.Drawing.Image)(resources.GetObject("menuEnableAllMessages.Image")));
						this.menuEnableAllMessages.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuEnableAllMessages.Name = "menuEnableAllMessages";
						this.menuEnableAllMessages.Size = new System.Drawing.Size(201, 22);
						this.menuEnableAllMessages.Text = "Enable All Messages";
						// 
						// menuOptions
						// 
						this.menuOptions.Image = ((System.Drawing.Image)(resources.GetObject("menuOptions.Image")));
						this.menuOptions.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuOptions.Name = "menuOptions";
						this.menuOptions.Size = new System.Drawing.Size(201, 22);
						this.menuOptions.Text = "Options";
						this.menuOptions.Visible = false;
						// 
						// menuRegenerate
						// 
						this.menuRegenerate.Image = ((System.Drawing.Image)(resources.GetObject("menuRegenerate.Image")));
						this.menuRegenerate.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuRegenerate.Name = "menuRegenerate";
						this.menuRegenerate.Size = new System.Drawing.Size(201, 22);
						this.menuRegenerate.Text = "Regenerate FAT and BH";
						this.menuRegenerate.Visible = false;
						// 
						// menuExpandDatabase
						// 
						this.menuExpandDatabase.Image = ((System.Drawing.Image)(resources.GetObject("menuExpandDatabase.Image")));
						this.menuExpandDatabase.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuExpandDatabase.Name = "menuExpandDatabase";
						this.menuExpandDatabase.Size = new System.Drawing.Size(201, 22);
						this.menuExpandDatabase.Text = "Expand Database";
						this.menuExpandDatabase.Visible = false;
						// 
						// menuPatch
						// 
						this.menuPatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCreatePatch,
            this.menuUninstallArmBand,
            menuAddArmband,
            menuAddReplaceArmband});
						this.menuPatch.Enabled = false;
						this.menuPatch.Name = "menuPatch";
						this.menuPatch.Size = new System.Drawing.Size(46, 20);
						this.menuPatch.Text = "Patch";
						// 
						// menuCreatePatch
						// 
						this.menuCreatePatch.Image = ((System.Drawing.Image)(resources.GetObject("menuCreatePatch.Image")));
						this.menuCreatePatch.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuCreatePatch.Name = "menuCreatePatch";
						this.menuCreatePatch.Size = new System.Drawing.Size(221, 22);
						this.menuCreatePatch.Text = "Install Arm Band Patch";
						this.menuCreatePatch.Click += new System.EventHandler(this.menuCreatePatch_Click);
						// 
						// menuUninstallArmBand
						// 
						this.menuUninstallArmBand.Image = ((System.Drawing.Image)(resources.GetObject("menuUninstallArmBand.Image")));
						this.menuUninstallArmBand.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuUninstallArmBand.Name = "menuUninstallArmBand";
						this.menuUninstallArmBand.Size = new System.Drawing.Size(221, 22);
						this.menuUninstallArmBand.Text = "Uninstall Arm Band Patch";
						this.menuUninstallArmBand.Click += new System.EventHandler(this.menuUninstallArmBand_Click);
						// 
						// helpToolStripMenuItem
						// 
						this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelp,
            this.menuAbout});
						this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
						this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
						this.helpToolStripMenuItem.Text = "Help";
						// 
						// menuHelp
						// 
						this.menuHelp.Image = ((System.Drawing.Image)(resources.GetObject("menuHelp.Image")));
						this.menuHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuHelp.Name = "menuHelp";
						this.menuHelp.Size = new System.Drawing.Size(114, 22);
						this.menuHelp.Text = "Help";
						this.menuHelp.Click += new System.EventHandler(this.menuHelp_Click);
						// 
						// menuAbout
						// 
						this.menuAbout.Image = ((System.Drawing.Image)(resources.GetObject("menuAbout.Image")));
						this.menuAbout.ImageTransparentColor = System.Drawing.Color.Fuchsia;
						this.menuAbout.Name = "menuAbout";
						this.menuAbout.Size = new System.Drawing.Size(114, 22);
						this.menuAbout.Text = "About";
						this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
						// 
						// flowPanelKit
						// 
						this.flowPanelKit.AutoScroll = true;
						this.flowPanelKit.BackColor = System.Drawing.SystemColors.Control;
						this.flowPanelKit.Controls.Add(this.groupKitTexture);
						this.flowPanelKit.Controls.Add(this.groupJerseyNumber);
						this.flowPanelKit.Controls.Add(this.groupShortsNumbers);
						this.flowPanelKit.Controls.Add(this.groupCollar);
						this.flowPanelKit.Controls.Add(this.groupKit3D);
						this.flowPanelKit.Dock = System.Windows.Forms.DockStyle.Fill;
						this.flowPanelKit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
						this.flowPanelKit.Location = new System.Drawing.Point(0, 49);
						this.flowPanelKit.Name = "flowPanelKit";
						this.flowPanelKit.Size = new System.Drawing.Size(787, 579);
						this.flowPanelKit.TabIndex = 193;
						this.flowPanelKit.Visible = false;
						// 
						// groupKitTexture
						// 
						this.groupKitTexture.Controls.Add(this.pictureNameColor);
						this.groupKitTexture.Controls.Add(this.viewer2DArmBand);
						this.groupKitTexture.Controls.Add(this.viewer2DMiniKit);
						this.groupKitTexture.Controls.Add(this.viewer2DKitTexture);
						this.groupKitTexture.Controls.Add(this.domainNamePlacement);
						this.groupKitTexture.Controls.Add(this.checkThirdKit);
						this.groupKitTexture.Controls.Add(this.checkHomeKit);
						this.groupKitTexture.Controls.Add(this.checkGkKit);
						this.groupKitTexture.Controls.Add(this.pictureJerseyColor3);
						this.groupKitTexture.Controls.Add(this.checkAwayKit);
						this.groupKitTexture.Controls.Add(this.pictureJerseyColor2);
						this.groupKitTexture.Controls.Add(this.radioHomeKit);
						this.groupKitTexture.Controls.Add(this.pictureJerseyColor1);
						this.groupKitTexture.Controls.Add(this.radioAwayKit);
						this.groupKitTexture.Controls.Add(this.labelJerseyColors);
						this.groupKitTexture.Controls.Add(this.radioGoalkeeperKit);
						this.groupKitTexture.Controls.Add(this.radioThirdKit);
						this.groupKitTexture.Controls.Add(this.labelNameColor);
						this.groupKitTexture.Location = new System.Drawing.Point(3, 3);
						this.groupKitTexture.Name = "groupKitTexture";
						this.groupKitTexture.Size = new System.Drawing.Size(366, 402);
						this.groupKitTexture.TabIndex = 0;
						this.groupKitTexture.TabStop = false;
						this.groupKitTexture.Text = "Kits";
						// 
						// pictureNameColor
						// 
						this.pictureNameColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.pictureNameColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.pictureNameColor.Location = new System.Drawing.Point(63, 191);
						this.pictureNameColor.Name = "pictureNameColor";
						this.pictureNameColor.Size = new System.Drawing.Size(16, 16);
						this.pictureNameColor.TabIndex = 122;
						this.pictureNameColor.TabStop = false;
						this.pictureNameColor.Click += new System.EventHandler(this.pictureNameColor_Click);
						// 
						// viewer2DArmBand
						// 
						this.viewer2DArmBand.AutoTransparency = false;
						this.viewer2DArmBand.BackColor = System.Drawing.Color.Transparent;
						this.viewer2DArmBand.ButtonStripVisible = true;
						this.viewer2DArmBand.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
						this.viewer2DArmBand.ImageSize = new System.Drawing.Size(256, 64);
						this.viewer2DArmBand.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
						this.viewer2DArmBand.Location = new System.Drawing.Point(106, 300);
						this.viewer2DArmBand.Name = "viewer2DArmBand";
						this.viewer2DArmBand.Picture = null;
						this.viewer2DArmBand.Size = new System.Drawing.Size(256, 89);
						this.viewer2DArmBand.TabIndex = 197;
						// 
						// viewer2DMiniKit
						// 
						this.viewer2DMiniKit.AutoTransparency = true;
						this.viewer2DMiniKit.BackColor = System.Drawing.Color.Transparent;
						this.viewer2DMiniKit.ButtonStripVisible = true;
						this.viewer2DMiniKit.ImageLayout = System.Windows.Forms.ImageLayout.None;
						this.viewer2DMiniKit.ImageSize = new System.Drawing.Size(128, 128);
						this.viewer2DMiniKit.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
						this.viewer2DMiniKit.Location = new System.Drawing.Point(2, 264);
						this.viewer2DMiniKit.Name = "viewer2DMiniKit";
						this.viewer2DMiniKit.Picture = null;
						this.viewer2DMiniKit.Size = new System.Drawing.Size(100, 125);
						this.viewer2DMiniKit.TabIndex = 197;
						// 
						// viewer2DKitTexture
						// 
						this.viewer2DKitTexture.AutoTransparency = false;
						this.viewer2DKitTexture.BackColor = System.Drawing.Color.Transparent;
						this.viewer2DKitTexture.ButtonStripVisible = true;
						this.viewer2DKitTexture.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
						this.viewer2DKitTexture.ImageSize = new System.Drawing.Size(512, 512);
						this.viewer2DKitTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.X4;
						this.viewer2DKitTexture.Location = new System.Drawing.Point(106, 16);
						this.viewer2DKitTexture.Name = "viewer2DKitTexture";
						this.viewer2DKitTexture.Picture = null;
						this.viewer2DKitTexture.Size = new System.Drawing.Size(256, 281);
						this.viewer2DKitTexture.TabIndex = 196;
						// 
						// domainNamePlacement
						// 
						this.domainNamePlacement.Items.Add("None");
						this.domainNamePlacement.Items.Add("Top");
						this.domainNamePlacement.Items.Add("Bottom");
						this.domainNamePlacement.Location = new System.Drawing.Point(5, 209);
						this.domainNamePlacement.Name = "domainNamePlacement";
						this.domainNamePlacement.Size = new System.Drawing.Size(97, 20);
						this.domainNamePlacement.TabIndex = 10;
						this.domainNamePlacement.Text = "Top";
						this.domainNamePlacement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.domainNamePlacement.SelectedItemChanged += new System.EventHandler(this.domainNamePlacement_SelectedItemChanged);
						// 
						// checkThirdKit
						// 
						this.checkThirdKit.AutoSize = true;
						this.checkThirdKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkThirdKit.Location = new System.Drawing.Point(87, 70);
						this.checkThirdKit.Name = "checkThirdKit";
						this.checkThirdKit.Size = new System.Drawing.Size(15, 14);
						this.checkThirdKit.TabIndex = 195;
						this.checkThirdKit.UseVisualStyleBackColor = true;
						this.checkThirdKit.CheckedChanged += new System.EventHandler(this.checkThirdKit_CheckedChanged);
						// 
						// checkHomeKit
						// 
						this.checkHomeKit.AutoSize = true;
						this.checkHomeKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkHomeKit.Location = new System.Drawing.Point(87, 16);
						this.checkHomeKit.Name = "checkHomeKit";
						this.checkHomeKit.Size = new System.Drawing.Size(15, 14);
						this.checkHomeKit.TabIndex = 188;
						this.checkHomeKit.UseVisualStyleBackColor = true;
						this.checkHomeKit.CheckedChanged += new System.EventHandler(this.checkHomeKit_CheckedChanged);
						// 
						// checkGkKit
						// 
						this.checkGkKit.AutoSize = true;
						this.checkGkKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkGkKit.Location = new System.Drawing.Point(87, 52);
						this.checkGkKit.Name = "checkGkKit";
						this.checkGkKit.Size = new System.Drawing.Size(15, 14);
						this.checkGkKit.TabIndex = 194;
						this.checkGkKit.UseVisualStyleBackColor = true;
						this.checkGkKit.CheckedChanged += new System.EventHandler(this.checkGkKit_CheckedChanged);
						// 
						// pictureJerseyColor3
						// 
						this.pictureJerseyColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.pictureJerseyColor3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.pictureJerseyColor3.Location = new System.Drawing.Point(75, 135);
						this.pictureJerseyColor3.Name = "pictureJerseyColor3";
						this.pictureJerseyColor3.Size = new System.Drawing.Size(16, 16);
						this.pictureJerseyColor3.TabIndex = 140;
						this.pictureJerseyColor3.TabStop = false;
						this.pictureJerseyColor3.Click += new System.EventHandler(this.pictureJerseyColor3_Click);
						// 
						// checkAwayKit
						// 
						this.checkAwayKit.AutoSize = true;
						this.checkAwayKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkAwayKit.Location = new System.Drawing.Point(87, 34);
						this.checkAwayKit.Name = "checkAwayKit";
						this.checkAwayKit.Size = new System.Drawing.Size(15, 14);
						this.checkAwayKit.TabIndex = 193;
						this.checkAwayKit.UseVisualStyleBackColor = true;
						this.checkAwayKit.CheckedChanged += new System.EventHandler(this.checkAwayKit_CheckedChanged);
						// 
						// pictureJerseyColor2
						// 
						this.pictureJerseyColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.pictureJerseyColor2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.pictureJerseyColor2.Location = new System.Drawing.Point(43, 135);
						this.pictureJerseyColor2.Name = "pictureJerseyColor2";
						this.pictureJerseyColor2.Size = new System.Drawing.Size(16, 16);
						this.pictureJerseyColor2.TabIndex = 139;
						this.pictureJerseyColor2.TabStop = false;
						this.pictureJerseyColor2.Click += new System.EventHandler(this.pictureJerseyColor2_Click);
						// 
						// radioHomeKit
						// 
						this.radioHomeKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.radioHomeKit.Location = new System.Drawing.Point(6, 14);
						this.radioHomeKit.Name = "radioHomeKit";
						this.radioHomeKit.Size = new System.Drawing.Size(88, 16);
						this.radioHomeKit.TabIndex = 0;
						this.radioHomeKit.Text = "Home";
						this.radioHomeKit.CheckedChanged += new System.EventHandler(this.radioHomeKit_CheckedChanged);
						// 
						// pictureJerseyColor1
						// 
						this.pictureJerseyColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.pictureJerseyColor1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.pictureJerseyColor1.Location = new System.Drawing.Point(10, 135);
						this.pictureJerseyColor1.Name = "pictureJerseyColor1";
						this.pictureJerseyColor1.Size = new System.Drawing.Size(16, 16);
						this.pictureJerseyColor1.TabIndex = 138;
						this.pictureJerseyColor1.TabStop = false;
						this.pictureJerseyColor1.Click += new System.EventHandler(this.pictureJerseyColor1_Click);
						// 
						// radioAwayKit
						// 
						this.radioAwayKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.radioAwayKit.Location = new System.Drawing.Point(6, 32);
						this.radioAwayKit.Name = "radioAwayKit";
						this.radioAwayKit.Size = new System.Drawing.Size(88, 16);
						this.radioAwayKit.TabIndex = 1;
						this.radioAwayKit.Text = "Away";
						this.radioAwayKit.CheckedChanged += new System.EventHandler(this.radioAwayKit_CheckedChanged);
						// 
						// labelJerseyColors
						// 
						this.labelJerseyColors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.labelJerseyColors.Location = new System.Drawing.Point(0, 120);
						this.labelJerseyColors.Name = "labelJerseyColors";
						this.labelJerseyColors.Size = new System.Drawing.Size(100, 32);
						this.labelJerseyColors.TabIndex = 17;
						this.labelJerseyColors.Text = "Jersey Colors";
						this.labelJerseyColors.TextAlign = System.Drawing.ContentAlignment.TopCenter;
						// 
						// radioGoalkeeperKit
						// 
						this.radioGoalkeeperKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.radioGoalkeeperKit.Location = new System.Drawing.Point(6, 50);
						this.radioGoalkeeperKit.Name = "radioGoalkeeperKit";
						this.radioGoalkeeperKit.Size = new System.Drawing.Size(88, 16);
						this.radioGoalkeeperKit.TabIndex = 2;
						this.radioGoalkeeperKit.Text = "Goalie";
						this.radioGoalkeeperKit.CheckedChanged += new System.EventHandler(this.radioGoalkeeperKit_CheckedChanged);
						// 
						// radioThirdKit
						// 
						this.radioThirdKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.radioThirdKit.Location = new System.Drawing.Point(6, 68);
						this.radioThirdKit.Name = "radioThirdKit";
						this.radioThirdKit.Size = new System.Drawing.Size(88, 16);
						this.radioThirdKit.TabIndex = 3;
						this.radioThirdKit.Text = "Third";
						this.radioThirdKit.CheckedChanged += new System.EventHandler(this.radioThirdKit_CheckedChanged);
						// 
						// labelNameColor
						// 
						this.labelNameColor.BackColor = System.Drawing.SystemColors.Control;
						this.labelNameColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.labelNameColor.Location = new System.Drawing.Point(3, 191);
						this.labelNameColor.Name = "labelNameColor";
						this.labelNameColor.Size = new System.Drawing.Size(100, 38);
						this.labelNameColor.TabIndex = 11;
						this.labelNameColor.Text = "Name";
						// 
						// groupJerseyNumber
						// 
						this.groupJerseyNumber.Controls.Add(this.viewer2DJerseyNumbers);
						this.groupJerseyNumber.Controls.Add(this.numericJerseyNumberColorId);
						this.groupJerseyNumber.Controls.Add(this.checkNumberBack);
						this.groupJerseyNumber.Controls.Add(this.checkNumberFront);
						this.groupJerseyNumber.Location = new System.Drawing.Point(3, 411);
						this.groupJerseyNumber.Name = "groupJerseyNumber";
						this.groupJerseyNumber.Size = new System.Drawing.Size(366, 79);
						this.groupJerseyNumber.TabIndex = 1;
						this.groupJerseyNumber.TabStop = false;
						this.groupJerseyNumber.Text = "Jersey Numbers";
						// 
						// viewer2DJerseyNumbers
						// 
						this.viewer2DJerseyNumbers.AutoTransparency = true;
						this.viewer2DJerseyNumbers.BackColor = System.Drawing.Color.Transparent;
						this.viewer2DJerseyNumbers.ButtonStripVisible = true;
						this.viewer2DJerseyNumbers.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
						this.viewer2DJerseyNumbers.ImageSize = new System.Drawing.Size(512, 64);
						this.viewer2DJerseyNumbers.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
						this.viewer2DJerseyNumbers.Location = new System.Drawing.Point(106, 16);
						this.viewer2DJerseyNumbers.Name = "viewer2DJerseyNumbers";
						this.viewer2DJerseyNumbers.Picture = null;
						this.viewer2DJerseyNumbers.Size = new System.Drawing.Size(256, 59);
						this.viewer2DJerseyNumbers.TabIndex = 7;
						// 
						// numericJerseyNumberColorId
						// 
						this.numericJerseyNumberColorId.Location = new System.Drawing.Point(6, 16);
						this.numericJerseyNumberColorId.Maximum = new decimal(new int[] {
            898,
            0,
            0,
            0});
						this.numericJerseyNumberColorId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
						this.numericJerseyNumberColorId.Name = "numericJerseyNumberColorId";
						this.numericJerseyNumberColorId.Size = new System.Drawing.Size(97, 20);
						this.numericJerseyNumberColorId.TabIndex = 6;
						this.numericJerseyNumberColorId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.numericJerseyNumberColorId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
						this.numericJerseyNumberColorId.ValueChanged += new System.EventHandler(this.numericJerseyNumberColorId_ValueChanged);
						// 
						// checkNumberBack
						// 
						this.checkNumberBack.BackColor = System.Drawing.SystemColors.Control;
						this.checkNumberBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkNumberBack.Location = new System.Drawing.Point(3, 37);
						this.checkNumberBack.Name = "checkNumberBack";
						this.checkNumberBack.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
						this.checkNumberBack.Size = new System.Drawing.Size(97, 20);
						this.checkNumberBack.TabIndex = 13;
						this.checkNumberBack.Text = "Number Back";
						this.checkNumberBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
						this.checkNumberBack.UseVisualStyleBackColor = false;
						this.checkNumberBack.CheckedChanged += new System.EventHandler(this.checkNumberBack_CheckedChanged);
						// 
						// checkNumberFront
						// 
						this.checkNumberFront.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkNumberFront.Location = new System.Drawing.Point(3, 57);
						this.checkNumberFront.Name = "checkNumberFront";
						this.checkNumberFront.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
						this.checkNumberFront.Size = new System.Drawing.Size(97, 20);
						this.checkNumberFront.TabIndex = 14;
						this.checkNumberFront.Text = "Number Front";
						this.checkNumberFront.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
						this.checkNumberFront.CheckedChanged += new System.EventHandler(this.checkNumberFront_CheckedChanged);
						// 
						// groupShortsNumbers
						// 
						this.groupShortsNumbers.Controls.Add(this.viewer2DShortsNumbers);
						this.groupShortsNumbers.Controls.Add(this.domainShortNumberPlacement);
						this.groupShortsNumbers.Controls.Add(this.numericShortsNumberColorId);
						this.groupShortsNumbers.Controls.Add(this.labelShortsNumberHotSpotId);
						this.groupShortsNumbers.Controls.Add(this.numericShortsNumberHotSpotId);
						this.groupShortsNumbers.Location = new System.Drawing.Point(3, 496);
						this.groupShortsNumbers.Name = "groupShortsNumbers";
						this.groupShortsNumbers.Size = new System.Drawing.Size(366, 61);
						this.groupShortsNumbers.TabIndex = 2;
						this.groupShortsNumbers.TabStop = false;
						this.groupShortsNumbers.Text = "Shorts Numbers";
						// 
						// viewer2DShortsNumbers
						// 
						this.viewer2DShortsNumbers.AutoTransparency = true;
						this.viewer2DShortsNumbers.BackColor = System.Drawing.Color.Transparent;
						this.viewer2DShortsNumbers.ButtonStripVisible = true;
						this.viewer2DShortsNumbers.ImageLayout = System.Windows.Forms.ImageLayout.None;
						this.viewer2DShortsNumbers.ImageSize = new System.Drawing.Size(128, 16);
						this.viewer2DShortsNumbers.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.None;
						this.viewer2DShortsNumbers.Location = new System.Drawing.Point(139, 15);
						this.viewer2DShortsNumbers.Name = "viewer2DShortsNumbers";
						this.viewer2DShortsNumbers.Picture = null;
						this.viewer2DShortsNumbers.Size = new System.Drawing.Size(128, 43);
						this.viewer2DShortsNumbers.TabIndex = 8;
						// 
						// domainShortNumberPlacement
						// 
						this.domainShortNumberPlacement.Items.Add("None");
						this.domainShortNumberPlacement.Items.Add("Left");
						this.domainShortNumberPlacement.Items.Add("Right");
						this.domainShortNumberPlacement.Location = new System.Drawing.Point(6, 37);
						this.domainShortNumberPlacement.Name = "domainShortNumberPlacement";
						this.domainShortNumberPlacement.Size = new System.Drawing.Size(97, 20);
						this.domainShortNumberPlacement.TabIndex = 7;
						this.domainShortNumberPlacement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.domainShortNumberPlacement.SelectedItemChanged += new System.EventHandler(this.domainShortNumberPlacement_SelectedItemChanged);
						// 
						// numericShortsNumberColorId
						// 
						this.numericShortsNumberColorId.Location = new System.Drawing.Point(6, 15);
						this.numericShortsNumberColorId.Maximum = new decimal(new int[] {
            898,
            0,
            0,
            0});
						this.numericShortsNumberColorId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
						this.numericShortsNumberColorId.Name = "numericShortsNumberColorId";
						this.numericShortsNumberColorId.Size = new System.Drawing.Size(97, 20);
						this.numericShortsNumberColorId.TabIndex = 8;
						this.numericShortsNumberColorId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.numericShortsNumberColorId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
						this.numericShortsNumberColorId.ValueChanged += new System.EventHandler(this.numericShortsNumberColorId_ValueChanged);
						// 
						// labelShortsNumberHotSpotId
						// 
						this.labelShortsNumberHotSpotId.BackColor = System.Drawing.SystemColors.Control;
						this.labelShortsNumberHotSpotId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.labelShortsNumberHotSpotId.Location = new System.Drawing.Point(288, 15);
						this.labelShortsNumberHotSpotId.Name = "labelShortsNumberHotSpotId";
						this.labelShortsNumberHotSpotId.Size = new System.Drawing.Size(72, 20);
						this.labelShortsNumberHotSpotId.TabIndex = 163;
						this.labelShortsNumberHotSpotId.Text = "Hot Spot Id";
						this.labelShortsNumberHotSpotId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
						// 
						// numericShortsNumberHotSpotId
						// 
						this.numericShortsNumberHotSpotId.Location = new System.Drawing.Point(288, 37);
						this.numericShortsNumberHotSpotId.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
						this.numericShortsNumberHotSpotId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
						this.numericShortsNumberHotSpotId.Name = "numericShortsNumberHotSpotId";
						this.numericShortsNumberHotSpotId.Size = new System.Drawing.Size(72, 20);
						this.numericShortsNumberHotSpotId.TabIndex = 11;
						this.numericShortsNumberHotSpotId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.numericShortsNumberHotSpotId.ThousandsSeparator = true;
						this.numericShortsNumberHotSpotId.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
						this.numericShortsNumberHotSpotId.ValueChanged += new System.EventHandler(this.numericShortsNumberHotSpotId_ValueChanged);
						// 
						// groupCollar
						// 
						this.groupCollar.Controls.Add(this.labelCollarPicture);
						this.groupCollar.Controls.Add(this.numericCollar);
						this.groupCollar.Location = new System.Drawing.Point(375, 3);
						this.groupCollar.Name = "groupCollar";
						this.groupCollar.Size = new System.Drawing.Size(406, 64);
						this.groupCollar.TabIndex = 3;
						this.groupCollar.TabStop = false;
						this.groupCollar.Text = "Collar";
						// 
						// labelCollarPicture
						// 
						this.labelCollarPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						this.labelCollarPicture.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
						this.labelCollarPicture.ImageIndex = 0;
						this.labelCollarPicture.ImageList = this.imageCollars;
						this.labelCollarPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.labelCollarPicture.Location = new System.Drawing.Point(127, 9);
						this.labelCollarPicture.Name = "labelCollarPicture";
						this.labelCollarPicture.Size = new System.Drawing.Size(256, 52);
						this.labelCollarPicture.TabIndex = 190;
						// 
						// imageCollars
						// 
						this.imageCollars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCollars.ImageStream")));
						this.imageCollars.TransparentColor = System.Drawing.Color.Transparent;
						this.imageCollars.Images.SetKeyName(0, "collarGeom_0.PNG");
						this.imageCollars.Images.SetKeyName(1, "collarGeom_1.PNG");
						this.imageCollars.Images.SetKeyName(2, "collarGeom_2.PNG");
						this.imageCollars.Images.SetKeyName(3, "collarGeom_3.PNG");
						this.imageCollars.Images.SetKeyName(4, "collarGeom_4.PNG");
						this.imageCollars.Images.SetKeyName(5, "collarGeom_5.PNG");
						this.imageCollars.Images.SetKeyName(6, "collarGeom_6.PNG");
						this.imageCollars.Images.SetKeyName(7, "collarGeom_7.PNG");
						this.imageCollars.Images.SetKeyName(8, "collarGeom_8.PNG");
						// 
						// numericCollar
						// 
						this.numericCollar.Location = new System.Drawing.Point(6, 14);
						this.numericCollar.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
						this.numericCollar.Name = "numericCollar";
						this.numericCollar.Size = new System.Drawing.Size(96, 20);
						this.numericCollar.TabIndex = 12;
						this.numericCollar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						this.numericCollar.ThousandsSeparator = true;
						this.numericCollar.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
						this.numericCollar.ValueChanged += new System.EventHandler(this.numericCollar_ValueChanged);
						// 
						// groupKit3D
						// 
						this.groupKit3D.Controls.Add(this.checkArmband);
						this.groupKit3D.Controls.Add(this.checkLongSleeve);
						this.groupKit3D.Controls.Add(this.toolStripKit3D);
						this.groupKit3D.Controls.Add(this.checkShow3D);
						this.groupKit3D.Controls.Add(this.viewer3D);
						this.groupKit3D.Location = new System.Drawing.Point(375, 73);
						this.groupKit3D.Name = "groupKit3D";
						this.groupKit3D.Size = new System.Drawing.Size(406, 480);
						this.groupKit3D.TabIndex = 21;
						this.groupKit3D.TabStop = false;
						this.groupKit3D.Text = "3D View";
						// 
						// checkArmband
						// 
						this.checkArmband.AutoSize = true;
						this.checkArmband.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkArmband.Location = new System.Drawing.Point(258, 19);
						this.checkArmband.Name = "checkArmband";
						this.checkArmband.Size = new System.Drawing.Size(68, 17);
						this.checkArmband.TabIndex = 90;
						this.checkArmband.Text = "Armband";
						this.checkArmband.UseVisualStyleBackColor = true;
						this.checkArmband.CheckedChanged += new System.EventHandler(this.checkArmband_CheckedChanged);
						// 
						// checkLongSleeve
						// 
						this.checkLongSleeve.AutoSize = true;
						this.checkLongSleeve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkLongSleeve.Location = new System.Drawing.Point(143, 19);
						this.checkLongSleeve.Name = "checkLongSleeve";
						this.checkLongSleeve.Size = new System.Drawing.Size(91, 17);
						this.checkLongSleeve.TabIndex = 89;
						this.checkLongSleeve.Text = "Long Sleeves";
						this.checkLongSleeve.UseVisualStyleBackColor = true;
						this.checkLongSleeve.CheckedChanged += new System.EventHandler(this.checkLongSleeve_CheckedChanged);
						// 
						// toolStripKit3D
						// 
						this.toolStripKit3D.Dock = System.Windows.Forms.DockStyle.Bottom;
						this.toolStripKit3D.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
						this.toolStripKit3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonSnapshot});
						this.toolStripKit3D.Location = new System.Drawing.Point(3, 452);
						this.toolStripKit3D.Name = "toolStripKit3D";
						this.toolStripKit3D.Size = new System.Drawing.Size(400, 25);
						this.toolStripKit3D.TabIndex = 88;
						this.toolStripKit3D.Text = "toolStrip1";
						// 
						// buttonSnapshot
						// 
						this.buttonSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
						this.buttonSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("buttonSnapshot.Image")));
						this.buttonSnapshot.ImageTransparentColor = System.Drawing.Color.Magenta;
						this.buttonSnapshot.Name = "buttonSnapshot";
						this.buttonSnapshot.Size = new System.Drawing.Size(23, 22);
						this.buttonSnapshot.Text = "Take a picture";
						this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
						// 
						// checkShow3D
						// 
						this.checkShow3D.AutoSize = true;
						this.checkShow3D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
						this.checkShow3D.Location = new System.Drawing.Point(49, 19);
						this.checkShow3D.Name = "checkShow3D";
						this.checkShow3D.Size = new System.Drawing.Size(53, 17);
						this.checkShow3D.TabIndex = 87;
						this.checkShow3D.Text = "Show";
						this.checkShow3D.UseVisualStyleBackColor = true;
						this.checkShow3D.CheckedChanged += new System.EventHandler(this.checkShow3D_CheckedChanged);
						// 
						// viewer3D
						// 
						this.viewer3D.BackColor = System.Drawing.Color.Gray;
						this.viewer3D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
						this.viewer3D.LightDirectionZ = 1F;
						this.viewer3D.LightX = -200F;
						this.viewer3D.LightY = 100F;
						this.viewer3D.LightZ = -100F;
						this.viewer3D.Location = new System.Drawing.Point(3, 49);
						this.viewer3D.Name = "viewer3D";
						this.viewer3D.Size = new System.Drawing.Size(400, 400);
						this.viewer3D.TabIndex = 19;
						this.viewer3D.ViewX = 0F;
						this.viewer3D.ViewY = 55F;
						this.viewer3D.ViewZ = -120F;
						// 
						// statusStrip
						// 
						this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusBar});
						this.statusStrip.Location = new System.Drawing.Point(0, 606);
						this.statusStrip.Name = "statusStrip";
						this.statusStrip.Size = new System.Drawing.Size(787, 22);
						this.statusStrip.TabIndex = 194;
						this.statusStrip.Text = "statusStrip1";
						// 
						// progressBar
						// 
						this.progressBar.Name = "progressBar";
						this.progressBar.Size = new System.Drawing.Size(100, 16);
						this.progressBar.Visible = false;
						// 
						// statusBar
						// 
						this.statusBar.Name = "statusBar";
						this.statusBar.Size = new System.Drawing.Size(38, 17);
						this.statusBar.Text = "Ready";
						// 
						// pickUpControl
						// 
						this.pickUpControl.BackColor = System.Drawing.SystemColors.Control;
						this.pickUpControl.CloneButtonEnabled = false;
						this.pickUpControl.CreateButtonEnabled = false;
						this.pickUpControl.CurrentIndex = 0;
						this.pickUpControl.Dock = System.Windows.Forms.DockStyle.Top;
						this.pickUpControl.FilterByList = new string[] {
        "All",
        "by League",
        "by Country"};
						this.pickUpControl.FilterEnabled = true;
						this.pickUpControl.FilterValues = null;
						this.pickUpControl.Location = new System.Drawing.Point(0, 24);
						this.pickUpControl.MainSelectionEnabled = true;
						this.pickUpControl.Name = "pickUpControl";
						this.pickUpControl.ObjectList = null;
						this.pickUpControl.RefreshButtonEnabled = true;
						this.pickUpControl.RemoveButtonEnabled = false;
						this.pickUpControl.SearchEnabled = true;
						this.pickUpControl.Size = new System.Drawing.Size(787, 25);
						this.pickUpControl.TabIndex = 4;
						this.pickUpControl.Visible = false;
						this.pickUpControl.WizardButtonEnabled = false;
						this.pickUpControl.YoungPlayersEnabled = false;
						// 
						// ArmBandForm
						// 
						this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.ClientSize = new System.Drawing.Size(787, 628);
						this.Controls.Add(this.statusStrip);
						this.Controls.Add(this.flowPanelKit);
						this.Controls.Add(this.pickUpControl);
						this.Controls.Add(this.menuStrip);
						this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
						this.Name = "ArmBandForm";
						this.Text = "Arm Band Master 08";
						this.menuStrip.ResumeLayout(false);
						this.menuStrip.PerformLayout();
						this.flowPanelKit.ResumeLayout(false);
						this.groupKitTexture.ResumeLayout(false);
						this.groupKitTexture.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.pictureNameColor)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor3)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor2)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor1)).EndInit();
						this.groupJerseyNumber.ResumeLayout(false);
						((System.ComponentModel.ISupportInitialize)(this.numericJerseyNumberColorId)).EndInit();
						this.groupShortsNumbers.ResumeLayout(false);
						((System.ComponentModel.ISupportInitialize)(this.numericShortsNumberColorId)).EndInit();
						((System.ComponentModel.ISupportInitialize)(this.numericShortsNumberHotSpotId)).EndInit();
						this.groupCollar.ResumeLayout(false);
						((System.ComponentModel.ISupportInitialize)(this.numericCollar)).EndInit();
						this.groupKit3D.ResumeLayout(false);
						this.groupKit3D.PerformLayout();
						this.toolStripKit3D.ResumeLayout(false);
						this.toolStripKit3D.PerformLayout();
						this.statusStrip.ResumeLayout(false);
						this.statusStrip.PerformLayout();
						this.ResumeLayout(false);
						this.PerformLayout();

		}

		/// <summary>
		/// Slot 0 holds the kit texture and slot 1 the armband of the kit on screen. The import
		/// handlers, LoadKitPage and AddArmbandToAllKits all read and write these two slots, so
		/// they must stay in step with the two viewers.
		/// </summary>
		private System.Drawing.Bitmap[] m_CurrentKitAndArmbandTextures = new System.Drawing.Bitmap[2];
		/// <summary>
		/// One About dialog is created with the form and shown modally again on each About click.
		/// </summary>
		private AboutForm m_AboutForm = new AboutForm();

		/// <summary>
		/// InitializeComponent must run first, because every later step sets properties on the
		/// controls it creates.
		/// </summary>
		public ArmBandForm()
		{
			InitializeComponent();

			// Must run before UserOptions and LaunchDir are read below, since those values come
			// from FifaEnvironment.
			FifaEnvironment.Initialize();

			// Edits made here are written into zdata automatically. Uninstalling the patch sets
			// this flag again before it imports.
			FifaEnvironment.UserOptions.m_SaveZdata = true;

			// initialize pickUpControl with callback function
			pickUpControl.SelectObject = new PickUpControl.PickUpCallback(SelectTeam);
			// The picker calls SelectTeam when the user picks a team and RefreshTeam when its
			// refresh button is used.
			pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshTeam);

			// armband viewer
			viewer2DArmBand.buttonImportFsh.Visible = false;
			// The armband is image 1 of the kit texture fsh, so fsh import and export go through
			// the kit viewer. This viewer only swaps the armband image.
			viewer2DArmBand.buttonExportFsh.Visible = false;
			viewer2DArmBand.buttonRemove.Visible = false;
			viewer2DArmBand.buttonImportImage.Visible = true;
			viewer2DArmBand.buttonExportImage.Visible = true;
			// This is the same folder AddArmbandToAllKits reads Default.png from when no armband
			// is loaded.
			viewer2DArmBand.CurrentFolder = FifaEnvironment.LaunchDir + @"\Armbands";
			// Importing a picture through this viewer goes to ImportImageArmband, which writes the
			// armband together with the cached kit texture.
			viewer2DArmBand.ImageImport = new Viewer2D.ImageImportHandler(ImportImageArmband);

			// kit viewer
			viewer2DKitTexture.buttonImportFsh.Visible = true;
			viewer2DKitTexture.buttonExportFsh.Visible = true;
			viewer2DKitTexture.buttonRemove.Visible = false;
			viewer2DKitTexture.buttonImportImage.Visible = true;
			viewer2DKitTexture.buttonExportImage.Visible = true;
			// The kit viewer has all four callbacks, so fsh import and export, image import and
			// delete all act on m_CurrentKit.
			viewer2DKitTexture.FshImport = new Viewer2D.FshImportHandler(ImportFshKitTexture);
			viewer2DKitTexture.FshExport = new Viewer2D.FshExportHandler(ExportFshKitTexture);
			viewer2DKitTexture.ImageImport = new Viewer2D.ImageImportHandler(ImportImageKitTexture);
			viewer2DKitTexture.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteKitTexture);
			viewer2DKitTexture.ButtonStripVisible = true;

			// minikit viewer
			viewer2DMiniKit.FshImport = new Viewer2D.FshImportHandler(ImportFshMiniKit);
			viewer2DMiniKit.FshExport = new Viewer2D.FshExportHandler(ExportFshMiniKit);
			viewer2DMiniKit.ImageImport = new Viewer2D.ImageImportHandler(ImportImageMiniKit);
			viewer2DMiniKit.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteMiniKit);
			viewer2DMiniKit.ButtonStripVisible = true;

			// jersey numbers
			viewer2DJerseyNumbers.FshImport = new Viewer2D.FshImportHandler(ImportFshJerseyNumbers);
			viewer2DJerseyNumbers.FshExport = new Viewer2D.FshExportHandler(ExportFshJerseyNumbers);
			viewer2DJerseyNumbers.ImageImport = new Viewer2D.ImageImportHandler(ImportImageJerseyNumbers);
			viewer2DJerseyNumbers.ButtonStripVisible = true;
			viewer2DJerseyNumbers.buttonRemove.Visible = false;

			// shorts numbers
			viewer2DShortsNumbers.FshImport = new Viewer2D.FshImportHandler(ImportFshShortsNumbers);
			viewer2DShortsNumbers.FshExport = new Viewer2D.FshExportHandler(ExportFshShortsNumbers);
			viewer2DShortsNumbers.ImageImport = new Viewer2D.ImageImportHandler(ImportImageShortsNumbers);
			viewer2DShortsNumbers.ButtonStripVisible = true;
			viewer2DShortsNumbers.buttonRemove.Visible = false;

			// The array is already filled with nulls when the field is created; these two lines
			// only name what each slot holds.
			m_CurrentKitAndArmbandTextures[0] = null;	// Kit texture;
			m_CurrentKitAndArmbandTextures[1] = null;	// Armband texture
		}

		/// <summary>
		/// Call this only after the databases and lists are open. It reads table descriptors and
		/// the team, league and country lists.
		/// </summary>
		public void Preset()
		{
			// filter
			pickUpControl.FilterValues = new IdArrayList[]
				{null, FifaEnvironment.Leagues, FifaEnvironment.Countries};

			// The upper bounds come from the loaded teamkits table descriptor. They replace the
			// designer maxima (898 and 8), so the spinners follow the opened database.
			numericShortsNumberColorId.Maximum = FifaEnvironment.FifaDb.Table[TI.teamkits].TableDescriptor.MaxValues[FI.teamkits_shortsnumbercolorid];
			// The maximum is read once per Preset, so a spinner value above a smaller new maximum
			// is limited by the control when the value is set.
			numericJerseyNumberColorId.Maximum = FifaEnvironment.FifaDb.Table[TI.teamkits].TableDescriptor.MaxValues[FI.teamkits_jerseynumbercolorid];
			numericCollar.Maximum = FifaEnvironment.FifaDb.Table[TI.teamkits].TableDescriptor.MaxValues[FI.teamkits_collargeometry];

			// The list is set after the filters and maxima, so anything the picker shows comes
			// from the loaded database.
			pickUpControl.ObjectList = FifaEnvironment.Teams;
			// The kit panel and picker are shown only here and hidden only in Clean.
			flowPanelKit.Visible = true;
			pickUpControl.Visible = true;
		}

		/// <summary>
		/// The object from the picker is expected to be a Team; it is loaded and then returned, so
		/// the picker keeps that same team as its selection.
		/// </summary>
		private Team SelectTeam(object sender, object obj)
		{
			Team team;

			team = (Team) obj;
			LoadTeam(team);

			return team;
		}

		/// <summary>
		/// Public, so the picker delegate can be given it; it does not reload the kit page.
		/// </summary>
		public Team RefreshTeam(object sender, object obj)
		{
			// Rebuilds the filters and team list, then returns the current team so the picker
			// keeps its selection.
			Preset();

			return m_CurrentTeam;
		}

		/// <summary>
		/// All three file names come from the registry, so no dialog is shown before Open.
		/// </summary>
		private void menuOpenFifa08_Click(object sender, EventArgs e)
		{
			// Without a registered install folder the game paths cannot be built, so nothing is
			// opened.
			if(RegistryInfo.GetInstallDir08() == null)
			{
				FifaEnvironment.UserMessages.ShowMessage(10004);
				return;
			}

			FifaEnvironment.RootDir  = RegistryInfo.GetInstallDir08();
			FifaEnvironment.FifaDbFileName = RegistryInfo.GetDbFilename08();
			FifaEnvironment.LangDbFileName = RegistryInfo.GetLanguageFilename08();
			Open();
		}

		/// <summary>
		/// The root folder comes from the registry and only the language database is chosen by the
		/// user; FifaDbFileName is left as FifaEnvironment already holds it.
		/// </summary>
		private void menuOpenLang_Click(object sender, EventArgs e)
		{
			if(RegistryInfo.GetInstallDir08() == null)
			{
				FifaEnvironment.UserMessages.ShowMessage(10004);
				return;
			}

			FifaEnvironment.RootDir  = RegistryInfo.GetInstallDir08();

			if(! AskUserOpenLangDatabase())
				return;

			Open();
		}

		/// <summary>
		/// Open runs only when the user confirms all three dialogs.
		/// </summary>
		private void menuOpenAll_Click(object sender, EventArgs e)
		{
			if(!AskUserOpen())
				return;

			Open();
		}

		/// <summary>
		/// The steps must run in this order: fat, main db, language db, gui, then lists. Each
		/// failure returns before m_OpenFileFlag is set, so the menus stay in their closed state.
		/// Refresh repaints the status text before each blocking step.
		/// </summary>
		private void Open()
		{
			statusBar.Text = "Opening fat file";
			this.Refresh();
			if(!FifaEnvironment.OpenFat())
				return;

			statusBar.Text = "Opening database";
			this.Refresh();
			if(!FifaEnvironment.OpenFifaDb())
				return;

			// No status text is set for this step, so "Opening database" stays on screen while the
			// language database loads.
			if(!FifaEnvironment.OpenLangDb())
				return;
		
			statusBar.Text = "Opening gui files";
			this.Refresh();
			if(!FifaEnvironment.OpenGui())
				return;

			// Only these object kinds are loaded. SaveFiles writes back just the kits and rewards
			// among them.
			EFifaObjects efiFilter = EFifaObjects.FifaKit;
			efiFilter |= EFifaObjects.FifaShortsFont;
			efiFilter |= EFifaObjects.FifaJerseyFont;
			efiFilter |= EFifaObjects.FifaColor;
			efiFilter |= EFifaObjects.FifaTeam;
			efiFilter |= EFifaObjects.FifaPlayer;
			efiFilter |= EFifaObjects.FifaCountry;
			efiFilter |= EFifaObjects.FifaLeague;
			efiFilter |= EFifaObjects.FifaReward;

			statusBar.Text = "Loading";
			this.Refresh();
			FifaEnvironment.LoadLists(efiFilter);

			// Each goalkeeper kit (type 2) with a team id from 5000 to 5020 gets its own team
			// holding only that kit, so the picker can show it. For example, id 5003 becomes "GK
			// Generic 5003".
			foreach(Kit kit in FifaEnvironment.Kits)
			{
				// create generic GK team
				if(kit.m_kittype == 2 && kit.m_teamid >= 5000 && kit.m_teamid <=5020)
				{
					// The generic team takes the kit's team id, so the kit's own team id still
					// matches the team and LoadTeam finds the kit by type 2.
					Team team = new Team(kit.m_teamid);
					team.m_Name = "GK Generic " + kit.m_teamid;
					team.m_KitList = new KitList();
					team.m_KitList.InsertId(kit);
					FifaEnvironment.Teams.InsertId(team);
				}
			}

			statusBar.Text = "Ready";
			this.Refresh();

			// The flag is set only after the lists load, so EnableMenus below switches the menus
			// to the open state.
			m_OpenFileFlag = true;

			EnablePanels(true);
			EnableMenus();
			// Preset comes last because it reads the table descriptor and the Teams, Leagues and
			// Countries lists loaded above.
			Preset();
		}

		/// <summary>
		/// The three dialogs run in order and any cancel returns false. Choices already confirmed
		/// stay stored in FifaEnvironment, so the root folder is kept even when a later dialog is
		/// cancelled.
		/// </summary>
		private bool AskUserOpen()
		{
			if(!AskUserOpenRootFolder())
				return false;

			if(!AskUserOpenMainDatabase())
				return false;

			if(!AskUserOpenLangDatabase())
				return false;

			return true;
		}
		
		private bool AskUserOpenLangDatabase()
		{
			openLangDialog.CheckFileExists = true;
			// The start folder is built from RootDir, so the root must be set before this dialog
			// opens.
			openLangDialog.InitialDirectory = FifaEnvironment.RootDir + @"\data\cmn\fe\";
			openLangDialog.Filter = "db files (*.db)|*.db";
			openLangDialog.FilterIndex = 1;
			openLangDialog.Title = "Open Language Database";
			
			if(openLangDialog.ShowDialog() != DialogResult.OK)
				return false;

			FifaEnvironment.LangDbFileName = openLangDialog.FileName;

			return true;
		}
		
		/// <summary>
		/// Returns true only on OK, and only then replaces RootDir with the chosen path.
		/// </summary>
		private bool AskUserOpenRootFolder()
		{
			DialogResult result;

			browserDialog.Description = "Select the root folder of FIFA 08";
			browserDialog.RootFolder  = Environment.SpecialFolder.MyComputer;
			browserDialog.ShowNewFolderButton = false;
			// The dialog opens on the current RootDir, so a second open starts from the last
			// folder used.
			browserDialog.SelectedPath = FifaEnvironment.RootDir;
			result = browserDialog.ShowDialog();

			if(result != DialogResult.OK)
				return false;

			FifaEnvironment.RootDir = browserDialog.SelectedPath;

			return true;
		}

		private bool AskUserOpenMainDatabase()
		{
			openFifaDialog.CheckFileExists = true;
			openFifaDialog.InitialDirectory = FifaEnvironment.RootDir + @"\data\cmn\";
			openFifaDialog.Filter = "db files (*.db)|*.db";
			openFifaDialog.FilterIndex = 1;
			openFifaDialog.Title = "Open Main Database";
			// The file name is suggested so the user can usually confirm it at once.
			openFifaDialog.FileName = "fifa.db";
			
			if(openFifaDialog.ShowDialog() != DialogResult.OK)
				return false;

			FifaEnvironment.FifaDbFileName = openFifaDialog.FileName;

			return true;
		}

		private void EnablePanels(bool enable)
		{
		}

		/// <summary>
		/// Switches between two states: once a database is open, the three Open items are disabled
		/// and Save, Close, Regenerate, Expand and Patch are enabled; when none is open it is the
		/// other way round. Exit is enabled in both states.
		/// </summary>
		private void EnableMenus()
		{
			if(m_OpenFileFlag)
			{
				menuOpenFifa08.Enabled = false;
				menuOpenAll.Enabled = false;
				menuOpenLang.Enabled = false;

				menuSave.Enabled = true;
				menuClose.Enabled = true;
				menuRegenerate.Enabled = true;
				menuExpandDatabase.Enabled = true;
				menuPatch.Enabled = true;
			}
			else
			{
				menuOpenFifa08.Enabled = true;
				menuOpenAll.Enabled = true;
				menuOpenLang.Enabled = true;

				menuSave.Enabled = false;
				menuClose.Enabled = false;
				menuRegenerate.Enabled = false;
				menuExpandDatabase.Enabled = false;
				menuPatch.Enabled = false;
			}

			menuExit.Enabled = true;
		}

		/// <summary>
		/// Image 0 of the fsh is the kit and image 1 the armband. Both are cached before the kit is
		/// updated so the two viewers show what was imported.
		/// </summary>
		private bool ImportFshKitTexture(object sender, Fsh fsh)
		{
			m_CurrentKitAndArmbandTextures[0] = fsh.GetBitmap(0);
			m_CurrentKitAndArmbandTextures[1] = fsh.GetBitmap(1);

			// The kit's own result is returned after both viewers have been updated from the
			// cache, whether or not the set succeeded.
			bool result = m_CurrentKit.SetKitTexture(fsh);
			viewer2DKitTexture.Picture = m_CurrentKitAndArmbandTextures[0];
			viewer2DArmBand.Picture = m_CurrentKitAndArmbandTextures[1];
			
			return result;
		}

		/// <summary>
		/// With no armband cached, the kit texture is set alone and the armband is read back from
		/// the kit. Otherwise both are written together so the current armband is kept.
		/// </summary>
		private bool ImportImageKitTexture(object sender, Bitmap bitmap)
		{
			m_CurrentKitAndArmbandTextures[0] = bitmap;
			bool flag = false;

			if(m_CurrentKitAndArmbandTextures[1] == null)
			{
				flag = m_CurrentKit.SetKitTexture(bitmap);
				m_CurrentKitAndArmbandTextures[1] = m_CurrentKit.GetArmBand();
				viewer2DArmBand.Picture = m_CurrentKitAndArmbandTextures[1];
			}
			else
				flag = m_CurrentKit.SetKitAndArmBand(m_CurrentKitAndArmbandTextures);

			// The 3D preview is rebuilt only when the kit accepted the new texture.
			if(flag)
				ShowKit3D();

			return flag;
		}

		/// <summary>
		/// The file is exported from zdata under the name the kit reports for its texture, which is
		/// also the name AddArmbandToAllKits imports under.
		/// </summary>
		private bool ExportFshKitTexture(object sender)
		{
			string fileName = m_CurrentKit.KitTextureFileName();
			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		/// <summary>
		/// Only the kit's texture is deleted here; the cache and the viewers keep their pictures.
		/// </summary>
		private bool DeleteKitTexture(object sender)
		{
			return m_CurrentKit.DeleteKitTexture();
		}

		/// <summary>
		/// The armband is written together with the cached kit texture, since both live in one
		/// file.
		/// </summary>
		private bool ImportImageArmband(object sender, Bitmap bitmap)
		{
			m_CurrentKitAndArmbandTextures[1] = bitmap;
			bool flag = m_CurrentKit.SetKitAndArmBand(m_CurrentKitAndArmbandTextures);

			if(flag)
				ShowKit3D();

			return flag;
		}

		/// <summary>
		/// m_ChangeKitFlag is cleared while a radio button is set here, so the radio handlers do
		/// not switch or create kits while the team is loading. The kit type shown so far is
		/// preferred; if the new team lacks it, its first kit is used.
		/// </summary>
		public void LoadTeam(Team team)
		{
			if(m_CurrentTeam != team)
			{
				m_ChangeKitFlag = false;

				// determine best kit and load it
				int kittype = 0;

				// When no radio button is checked, the home kit type 0 is preferred.
				if(radioHomeKit.Checked)
					kittype = 0;
				else if(radioAwayKit.Checked)
					kittype = 1;
				else if(radioGoalkeeperKit.Checked)
					kittype = 2;
				else if(radioThirdKit.Checked)
					kittype = 3;

				m_CurrentKitList = team.m_KitList;
				if(team.m_KitList.Count > 0)
				{
					// The team's list is searched for the preferred type first. Only when that
					// type is missing does the first kit in the list become current.
					if(m_CurrentKitList.IsKitUsed(team.Id, kittype))
						m_CurrentKit = m_CurrentKitList.GetKit(team.Id, kittype);
					else
						m_CurrentKit = (Kit) m_CurrentKitList[0];

					// Checking the radio button only marks the button; with the flag off, its
					// handler returns at once. A kit type outside 0 to 3 leaves the radio buttons
					// as they were.
					switch(m_CurrentKit.m_kittype)
					{
						case 0:
							radioHomeKit.Checked = true;
							break;
						case 1:
							radioAwayKit.Checked = true;
							break;
						case 2:
							radioGoalkeeperKit.Checked = true;
							break;
						case 3:
							radioThirdKit.Checked = true;
							break;
						default:
							break;
					}
				}
				else	// create first kit
				{
					// A team with no kits gets a home kit, registered both in the team's list and
					// in the global kit list.
					m_CurrentKit = new Kit(team.Id, 0);
					team.m_KitList.InsertId(m_CurrentKit);
					FifaEnvironment.Kits.InsertId(m_CurrentKit);
					radioHomeKit.Checked = true;
				}

				// Turned back on only after the radio button is set, so the next user click on a
				// radio button switches kits again.
				m_ChangeKitFlag = true;
			}

			// The kit page is reloaded even when the same team is picked again.
			m_CurrentTeam = team;
			LoadKitPage();
		}

		/// <summary>
		/// Copies m_CurrentKit into every control of the kit panel and refills the texture cache
		/// from the kit, so a cached armband from a previous kit is not kept.
		/// </summary>
		public void LoadKitPage()
		{
			// Repaints the form before the slower image loads below.
			this.Refresh();
			Kit kit = m_CurrentKit;

			if(m_CurrentKit == null)
			{
				viewer2DArmBand.Picture = null;
				viewer2DKitTexture.Picture = null;
				viewer2DMiniKit.Picture = null;
				
				return;
			}
			// Each checkbox is set to the value IsKitUsed already reports. Their CheckedChanged
			// handlers therefore see no difference and neither create nor remove a kit.
			checkHomeKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 0);
			checkAwayKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 1);
			checkGkKit.Checked   = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 2);
			checkThirdKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 3);

			// A radio button can be used only for a kit type the team already has.
			radioHomeKit.Enabled = checkHomeKit.Checked;
			radioAwayKit.Enabled = checkAwayKit.Checked;
			radioGoalkeeperKit.Enabled = checkGkKit.Checked;
			radioThirdKit.Enabled = checkThirdKit.Checked;

			// Setting these controls fires their ValueChanged handlers, which write the same
			// values back into m_CurrentKit.
			numericCollar.Value				= kit.m_collargeometry;
			numericJerseyNumberColorId.Value	= kit.m_jerseynumbercolorid;
			numericShortsNumberColorId.Value	= kit.m_shortsnumbercolorid;
			numericShortsNumberHotSpotId.Value = kit.m_shortsnumberhotspotid;
			
			checkNumberBack.Checked		= kit.m_numberplacementback;
			checkNumberFront.Checked	= kit.m_numberplacementfront;

			// Indexes follow the domain items: 0 None, 1 Top, 2 Bottom for names, and 0 None, 1
			// Left, 2 Right for shorts numbers.
			domainNamePlacement.SelectedIndex = kit.m_nameplacement;
			domainShortNumberPlacement.SelectedIndex = kit.m_shortnumberplacement;

			// Colour ids in a kit are 1-based and the colour list is 0-based. For example, id 1
			// shows Colors[0].
			pictureJerseyColor1.BackColor = FifaEnvironment.Colors[kit.m_jerseycolor1 - 1].Color;
			pictureJerseyColor2.BackColor = FifaEnvironment.Colors[kit.m_jerseycolor2 - 1].Color;
			pictureJerseyColor3.BackColor = FifaEnvironment.Colors[kit.m_jerseycolor3 - 1].Color;
			pictureNameColor.BackColor	= FifaEnvironment.Colors[kit.m_namecolor - 1].Color;

			// The wait cursor covers the texture reads and the 3D rebuild, and is reset at the end
			// of the method.
			Cursor.Current = Cursors.WaitCursor;

			viewer2DMiniKit.Picture = m_CurrentKit.GetMiniKit();

			// Both pictures are read from the kit's texture in one call, and the cache is then
			// refilled from the result.
			Bitmap[] bitmaps = m_CurrentKit.GetKitAndArmBand();

			// The kit may return fewer than two images. A missing slot is cleared so an armband
			// from the previous kit is not carried over.
			if(bitmaps.Length >= 1)
				m_CurrentKitAndArmbandTextures[0] = bitmaps[0];
			else
				m_CurrentKitAndArmbandTextures[0] = null;

			if(bitmaps.Length >= 2)
				m_CurrentKitAndArmbandTextures[1] = bitmaps[1];
			else
				m_CurrentKitAndArmbandTextures[1] = null;

			// Local copies are taken so the viewers below get exactly what was cached.
			Bitmap bitmap1 = m_CurrentKitAndArmbandTextures[1];
			Bitmap bitmap0 = m_CurrentKitAndArmbandTextures[0];

			viewer2DKitTexture.Picture = bitmap0;

			// The viewer takes the armband size plus 25 pixels for its button strip. A 256×64
			// armband gives 256×89, the designer size.
			if(bitmap1 != null)
			{
				viewer2DArmBand.Width = bitmap1.Width;
				viewer2DArmBand.Height = bitmap1.Height + 25;
			}
			else
			{
				viewer2DArmBand.Width = 256;
				viewer2DArmBand.Height = 64 + 25;
			}

			viewer2DArmBand.Picture = bitmap1;

			// The preview is rebuilt from the viewers just filled, so it always matches the kit
			// shown.
			ShowKit3D();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Imports three patched object files from the Patch folder. Uninstall imports the same
		/// three names from the Original folder, so both lists must match.
		/// </summary>
		private void menuCreatePatch_Click(object sender, EventArgs e)
		{
			statusBar.Text = "Importing patched .o files";
			this.Refresh();
		
			string fileName = FifaEnvironment.LaunchDir + @"\Patch\m200__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);
			fileName = FifaEnvironment.LaunchDir + @"\Patch\m232__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);
			fileName = FifaEnvironment.LaunchDir + @"\Patch\m335__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);

			// Shown after the third import, whatever the imports returned.
			FifaEnvironment.UserMessages.ShowMessage(20000, "Arm Band Patch Installed. Now you can start to add specific armbands to your kits.");
		}

		/// <summary>
		/// Builds one two-image template fsh, puts the armband into image 1, then for each kit puts
		/// that kit's own texture into image 0 and imports the result under the kit's texture name.
		/// </summary>
		private void AddArmbandToAllKits(bool preserveExistingArmbands)
		{
			// create template
			string fileName = FifaEnvironment.LaunchDir + @"\Templates\t75__0_0_#.fsh";
			// The template is opened once and holds two images: image 0 is filled per kit and
			// image 1 holds the armband.
			Fsh fshTemplate = new Fsh(fileName);
			// The armband on screen is used. If there is none, Default.png from the Armbands
			// folder is used.
			Bitmap currentArmbandBitmap = m_CurrentKitAndArmbandTextures[1];

			if(currentArmbandBitmap == null)
			{
				// read the default armband
				fileName = FifaEnvironment.LaunchDir + @"\Armbands\Default.png";
				// The stream is closed when the using block ends, so the image read from it is
				// copied into a new Bitmap first. A GDI+ image built from a stream needs that
				// stream for as long as it lives.
				using(System.IO.Stream stream = System.IO.File.OpenRead(fileName))
					currentArmbandBitmap = new Bitmap(Image.FromStream(stream));
				FifaEnvironment.UserMessages.ShowMessage(20000, "A current armband is not available. The default armband will be used.");
			}
			else
				FifaEnvironment.UserMessages.ShowMessage(20000, "The current armband will be used.");

			// The armband goes into image 1 only once, before the loop, so every kit gets the same
			// armband.
			fshTemplate.ReplaceBitmap(currentArmbandBitmap, 1);

			// create a list of all the team to consider
			TeamList teamList = new TeamList();

			// Only the teams currently listed in the picker are processed, so the active filter
			// limits the run.
			teamList.AddRange(pickUpControl.combo.Items);

			// show warning message
			DialogResult results = FifaEnvironment.UserMessages.ShowMessage(26, "You are reqesting to insert the armband for " + teamList.Count +" teams. This operation may require some time depending on the speed of your computer. Do you want to start it anyway ?");

			// Only No or Cancel stops the run. Any other answer goes ahead.
			if(results == DialogResult.No || results == DialogResult.Cancel)
				return;

			// Reset here, so a stop request from an earlier run does not end this one.
			m_StopFlag = false;

			// Teams are handled in the order the picker listed them.
			foreach(Team team in teamList)
			{
				statusBar.Text = "Importing armband for " + team;
				this.Refresh();
			
				// The same template object is reused for every kit. Image 0 is overwritten each
				// time, while the armband in image 1 stays.
				foreach(Kit kit in team.m_KitList)
				{
					// The kit's own texture name is used for the file written into Templates, for
					// the hash and for the zdata name, so the import replaces that kit's texture.
					string kitTextureFileName = kit.KitTextureFileName();
					string templateFileName = FifaEnvironment.LaunchDir + @"\Templates\" + kitTextureFileName;
					// The kit's current texture file is read to get image 0 and the number of
					// images it holds.
					Fsh fshkit = kit.GetFsh();
					// Image 0 of the template takes the kit's own size, so kits of different sizes
					// keep their resolution.
					int width = fshkit.FshImages[0].Bitmap.Width;
					int height = fshkit.FshImages[0].Bitmap.Height;
					// With preserveExistingArmbands true, a kit with one image gets the armband
					// and a kit with two is left alone. With it false, every kit is rewritten.
					int numImages = fshkit.FshImages.Length;

					// A kit that already has exactly two images is taken to hold an armband and is
					// skipped when existing armbands are preserved.
					if(numImages != 2 || !preserveExistingArmbands)
					{
						// Only the raw pixel data of image 0 is copied, with the kit's own width
						// and height.
						byte[] rawdata = fshkit.FshImages[0].GetRawData();
						fshTemplate.FshImages[0].ReplaceRawData(rawdata, width, height);
						// The hash uses the target name, and the file is saved under that name in
						// Templates before it is imported into zdata.
						fshTemplate.Hash(kitTextureFileName);
						fshTemplate.Save(templateFileName);

						// The saved file in Templates is imported into zdata under the kit's
						// texture name; the file stays in Templates afterwards.
						FifaEnvironment.ImportFileIntoZdataAs(templateFileName, kitTextureFileName, true, true);
					}
				}

				// The stop flag is checked only between teams. A team already started always
				// finishes all of its kits.
				if(m_StopFlag == true)
					break;
			}

			// "Ready" is shown whether the loop ran to the end or stopped early.
			statusBar.Text = "Ready";
		}

		/// <summary>
		/// Preserving mode: kits whose texture already holds two images are skipped.
		/// </summary>
		private void menuAddArmband_Click(object sender, EventArgs e)
		{
			AddArmbandToAllKits(true);
		}

		/// <summary>
		/// Replacing mode: every kit of the listed teams gets the current armband.
		/// </summary>
		private void menuAddReplaceArmband_Click(object sender, EventArgs e)
		{
			AddArmbandToAllKits(false);
		}

		/// <summary>
		/// Reverses menuCreatePatch_Click by importing the three files of the same names from the
		/// Original folder.
		/// </summary>
		private void menuUninstallArmBand_Click(object sender, EventArgs e)
		{
			FifaEnvironment.UserOptions.m_SaveZdata = true;

			statusBar.Text = "Importing original .o files";
			this.Refresh();

			string fileName = FifaEnvironment.LaunchDir + @"\Original\m200__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);
			fileName = FifaEnvironment.LaunchDir + @"\Original\m232__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);
			fileName = FifaEnvironment.LaunchDir + @"\Original\m335__.o";
			FifaEnvironment.ImportFileIntoZdata(fileName, false, true);

			FifaEnvironment.UserMessages.ShowMessage(20000, "Arm Band Patch Removed.");
		}

		/// <summary>
		/// Nothing happens when the help file is missing from the launch folder.
		/// </summary>
		private void menuHelp_Click(object sender, EventArgs e)
		{
			string fileName = FifaEnvironment.LaunchDir + @"\ArmBandMaster08.htm";

			if(System.IO.File.Exists(fileName))
				Help.ShowHelp(this, fileName);
		}

		/// <summary>
		/// The product and release labels are set each time just before the dialog is shown.
		/// </summary>
		private void menuAbout_Click(object sender, EventArgs e)
		{
			m_AboutForm.labelProduct.Text = "ArmBand Master 08";
			m_AboutForm.labelRelease.Text = "Release 1.0";
			m_AboutForm.ShowDialog();
		}

		/// <summary>
		/// Switches to the team's home kit, creating one if the team has none. The new kit goes
		/// only into the team's list. LoadKitPage then ticks the home checkbox, and because the kit
		/// is already in the list, that checkbox's handler adds nothing.
		/// </summary>
		private void radioHomeKit_CheckedChanged(object sender, EventArgs e)
		{
			// While LoadTeam or another radio handler is switching kits, the flag is false and
			// this event is ignored.
			if(m_ChangeKitFlag == false)
				return;

			// The event also fires on the button being unchecked, and that call is ignored.
			if(!radioHomeKit.Checked)
				return;

			// Kept false while the kit is switched and the page reloads, so a radio event during
			// LoadKitPage does nothing.
			m_ChangeKitFlag = false;

			// check for home kit, creating if necessary
			m_CurrentKit = m_CurrentTeam.GetKit(0);

			if(m_CurrentKit == null)	// create
			{
				m_CurrentKit = new Kit(m_CurrentTeam.Id, 0);
				m_CurrentTeam.m_KitList.InsertId(m_CurrentKit);
			}

			LoadKitPage();
			m_ChangeKitFlag = true;
		}

		/// <summary>
		/// Same steps as the home handler, for kit type 1.
		/// </summary>
		private void radioAwayKit_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ChangeKitFlag == false)
				return;

			if(!radioAwayKit.Checked)
				return;

			m_ChangeKitFlag = false;
			
			// check for away kit, creating if necessary
			m_CurrentKit = m_CurrentTeam.GetKit(1);

			if(m_CurrentKit == null)	// create
			{
				m_CurrentKit = new Kit(m_CurrentTeam.Id, 1);
				m_CurrentTeam.m_KitList.InsertId(m_CurrentKit);
			}

			LoadKitPage();
			m_ChangeKitFlag = true;
		}

		/// <summary>
		/// Same steps as the home handler, for kit type 2.
		/// </summary>
		private void radioGoalkeeperKit_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ChangeKitFlag == false)
				return;

			if(!radioGoalkeeperKit.Checked)
				return;

			m_ChangeKitFlag = false;

			// check for goalkeeper kit, creating if necessary
			m_CurrentKit = m_CurrentTeam.GetKit(2);

			if(m_CurrentKit == null)	// create
			{
				m_CurrentKit = new Kit(m_CurrentTeam.Id, 2);
				m_CurrentTeam.m_KitList.InsertId(m_CurrentKit);
			}

			LoadKitPage();
			m_ChangeKitFlag = true;
		}

		/// <summary>
		/// Same steps as the home handler, for kit type 3.
		/// </summary>
		private void radioThirdKit_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ChangeKitFlag == false)
				return;

			if(!radioThirdKit.Checked)
				return;

			m_ChangeKitFlag = false;

			// check for third kit, creating if necessary
			m_CurrentKit = m_CurrentTeam.GetKit(3);

			if(m_CurrentKit == null)	// create
			{
				m_CurrentKit = new Kit(m_CurrentTeam.Id, 3);
				m_CurrentTeam.m_KitList.InsertId(m_CurrentKit);
			}

			LoadKitPage();
			m_ChangeKitFlag = true;
		}

		/// <summary>
		/// Also fires when LoadKitPage sets the box. A new home kit goes into both the team's list
		/// and the global kit list. Unticking only disables the radio button and removes nothing.
		/// </summary>
		private void checkHomeKit_CheckedChanged(object sender, EventArgs e)
		{
			// The list is checked before any change, so ticking a kit that already exists creates
			// nothing new.
			bool alreadyChecked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 0);
			// The radio button follows the box, so a home kit can be chosen only while the box is
			// ticked.
			radioHomeKit.Enabled = checkHomeKit.Checked;

			if(checkHomeKit.Checked && !alreadyChecked)
			{
				Kit kit = new Kit(m_CurrentTeam.Id, 0);
				m_CurrentKitList.InsertId(kit);
				FifaEnvironment.Kits.InsertId(kit);
				return;
			}
		}

		/// <summary>
		/// Same as the home box, for kit type 1: ticking adds an away kit if none exists, and
		/// unticking only disables the radio button.
		/// </summary>
		private void checkAwayKit_CheckedChanged(object sender, EventArgs e)
		{
			bool alreadyChecked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 1);
			radioAwayKit.Enabled = checkAwayKit.Checked;

			if(checkAwayKit.Checked && !alreadyChecked)
			{
				Kit kit = new Kit(m_CurrentTeam.Id, 1);
				m_CurrentKitList.InsertId(kit);
				FifaEnvironment.Kits.InsertId(kit);
				return;
			}
		}

		/// <summary>
		/// Ticking adds a goalkeeper kit to both lists if none exists. Unticking removes the
		/// existing one from both lists.
		/// </summary>
		private void checkGkKit_CheckedChanged(object sender, EventArgs e)
		{
			bool alreadyChecked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 2);
			radioGoalkeeperKit.Enabled = checkGkKit.Checked;

			if(checkGkKit.Checked && !alreadyChecked)
			{
				Kit kit = new Kit(m_CurrentTeam.Id, 2);
				m_CurrentKitList.InsertId(kit);
				FifaEnvironment.Kits.InsertId(kit);
				return;
			}

			// Only the goalkeeper and third kits can be removed by unticking.
			if(!checkGkKit.Checked && alreadyChecked)
			{
				// The kit object is fetched first, because both lists remove it by the same
				// object.
				Kit kit = m_CurrentKitList.GetKit(m_CurrentTeam.Id, 2);
				m_CurrentKitList.RemoveId(kit);
				FifaEnvironment.Kits.RemoveId(kit);
			}
		}

		/// <summary>
		/// Like the goalkeeper box, for kit type 3, with the rewards data also updated on each add
		/// and remove.
		/// </summary>
		private void checkThirdKit_CheckedChanged(object sender, EventArgs e)
		{
			bool alreadyChecked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, 3);
			radioThirdKit.Enabled = checkThirdKit.Checked;

			if(checkThirdKit.Checked && !alreadyChecked)
			{
				Kit kit = new Kit(m_CurrentTeam.Id, 3);
				m_CurrentKitList.InsertId(kit);
				FifaEnvironment.Kits.InsertId(kit);

				// A third kit is also added to or removed from the rewards data.
				FifaEnvironment.Rewards.Add3rdKit(m_CurrentTeam.Id);

				return;
			}

			if(!checkThirdKit.Checked && alreadyChecked)
			{
				Kit kit = m_CurrentKitList.GetKit(m_CurrentTeam.Id, 3);
				m_CurrentKitList.RemoveId(kit);
				FifaEnvironment.Kits.RemoveId(kit);

				FifaEnvironment.Rewards.Remove3rdKit(m_CurrentTeam.Id);
			}
		}

		/// <summary>
		/// Opens the colour selector on the kit's first jersey colour and stores the choice only
		/// when the dialog returns OK.
		/// </summary>
		private void pictureJerseyColor1_Click(object sender, EventArgs e)
		{
			Color[] ca = FifaEnvironment.Colors.Palette();
			// The selector works with 0-based palette indexes and the kit stores them 1-based. For
			// example, choosing index 4 stores 5.
			ColorSelector colorSelector = new ColorSelector(ca, m_CurrentKit.m_jerseycolor1 - 1);

			DialogResult dialogResult = colorSelector.ShowDialog();
			if(dialogResult == DialogResult.OK)
			{
				m_CurrentKit.m_jerseycolor1 = colorSelector.SelectedIndex + 1;
				pictureJerseyColor1.BackColor = colorSelector.SelectedColor;
			}

			// The dialog is created on each click and disposed here, whatever the result.
			colorSelector.Dispose(); // Release GDI resources	
		}

		/// <summary>
		/// Same steps as the first jersey colour, for the second.
		/// </summary>
		private void pictureJerseyColor2_Click(object sender, EventArgs e)
		{
			Color[] ca = FifaEnvironment.Colors.Palette();
			ColorSelector colorSelector = new ColorSelector(ca, m_CurrentKit.m_jerseycolor2 - 1);

			DialogResult dialogResult = colorSelector.ShowDialog();
			if(dialogResult == DialogResult.OK)
			{
				m_CurrentKit.m_jerseycolor2 = colorSelector.SelectedIndex + 1;
				pictureJerseyColor2.BackColor = colorSelector.SelectedColor;
			}

			colorSelector.Dispose(); // Release GDI resources
		}

		/// <summary>
		/// Same steps as the first jersey colour, for the third.
		/// </summary>
		private void pictureJerseyColor3_Click(object sender, EventArgs e)
		{
			Color[] ca = FifaEnvironment.Colors.Palette();
			ColorSelector colorSelector = new ColorSelector(ca, m_CurrentKit.m_jerseycolor3 - 1);

			DialogResult dialogResult = colorSelector.ShowDialog();
			if(dialogResult == DialogResult.OK)
			{
				m_CurrentKit.m_jerseycolor3 = colorSelector.SelectedIndex + 1;
				pictureJerseyColor3.BackColor = colorSelector.SelectedColor;
			}

			colorSelector.Dispose(); // Release GDI resources
		}

		/// <summary>
		/// Same steps as the jersey colours, for the name colour.
		/// </summary>
		private void pictureNameColor_Click(object sender, EventArgs e)
		{
			Color[] ca = FifaEnvironment.Colors.Palette();
			ColorSelector colorSelector = new ColorSelector(ca, m_CurrentKit.m_namecolor - 1);

			DialogResult dialogResult = colorSelector.ShowDialog();
			if(dialogResult == DialogResult.OK)
			{
				m_CurrentKit.m_namecolor = colorSelector.SelectedIndex + 1;
				pictureNameColor.BackColor = colorSelector.SelectedColor;
			}

			colorSelector.Dispose(); // Release GDI resources
		}

		/// <summary>
		/// The item index is stored as it is: 0 None, 1 Top, 2 Bottom.
		/// </summary>
		private void domainNamePlacement_SelectedItemChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_nameplacement = domainNamePlacement.SelectedIndex;
		}

		/// <summary>
		/// The mini kit goes through the kit object; the viewer shows the result itself.
		/// </summary>
		private bool ImportFshMiniKit(object sender, Fsh fsh)
		{
			return m_CurrentKit.SetMiniKit(fsh);
		}

		private bool ImportImageMiniKit(object sender, Bitmap bitmap)
		{
			return m_CurrentKit.SetMiniKit(bitmap);
		}

		/// <summary>
		/// Mini kits are exported from the gui files, not from zdata, under the kit's mini kit base
		/// name.
		/// </summary>
		private bool ExportFshMiniKit(object sender)
		{
			string fileName = m_CurrentKit.MiniKitBaseFileName();		
			return FifaEnvironment.AskAndExportFromGui(fileName);
		}

		private bool DeleteMiniKit(object sender)
		{
			return m_CurrentKit.DeleteMiniKit();
		}

		private bool ImportFshJerseyNumbers(object sender, Fsh fsh)
		{
			// Fonts are shared by colour id, so every kit with the same id shows the imported
			// font.
			return JerseyFont.SetJerseyFont(m_CurrentKit.m_jerseynumbercolorid, fsh);
		}

		/// <summary>
		/// Same as the fsh import, from a plain bitmap.
		/// </summary>
		private bool ImportImageJerseyNumbers(object sender, Bitmap bitmap)
		{
			return JerseyFont.SetJerseyFont(m_CurrentKit.m_jerseynumbercolorid, bitmap);
		}

		/// <summary>
		/// The file name is built from the colour id, so the export takes the font shared by every
		/// kit with that id.
		/// </summary>
		private bool ExportFshJerseyNumbers(object sender)
		{
			string fileName = JerseyFont.JerseyFontFileName(m_CurrentKit.m_jerseynumbercolorid);
			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		/// <summary>
		/// Shorts fonts are also shared by colour id, so every kit with this id sees the import.
		/// </summary>
		private bool ImportFshShortsNumbers(object sender, Fsh fsh)
		{
			return ShortsFont.SetShortsFont(m_CurrentKit.m_shortsnumbercolorid, fsh);
		}

		private bool ImportImageShortsNumbers(object sender, Bitmap bitmap)
		{
			return ShortsFont.SetShortsFont(m_CurrentKit.m_shortsnumbercolorid, bitmap);
		}

		private bool ExportFshShortsNumbers(object sender)
		{
			string fileName = ShortsFont.ShortsFontFileName(m_CurrentKit.m_shortsnumbercolorid);
			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		/// <summary>
		/// Writes the id into the kit and shows the font for that id, so the preview follows the
		/// spinner.
		/// </summary>
		private void numericJerseyNumberColorId_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_jerseynumbercolorid = (int)numericJerseyNumberColorId.Value;
			viewer2DJerseyNumbers.Picture = JerseyFont.GetJerseyFont(m_CurrentKit.m_jerseynumbercolorid);
		}

		/// <summary>
		/// The tick state is stored in the kit unchanged.
		/// </summary>
		private void checkNumberBack_CheckedChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_numberplacementback = checkNumberBack.Checked;
		}

		private void checkNumberFront_CheckedChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_numberplacementfront = checkNumberFront.Checked;
		}

		/// <summary>
		/// Same as the jersey number spinner, for shorts numbers.
		/// </summary>
		private void numericShortsNumberColorId_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_shortsnumbercolorid = (int)numericShortsNumberColorId.Value;
			viewer2DShortsNumbers.Picture = ShortsFont.GetShortsFont(m_CurrentKit.m_shortsnumbercolorid);
		}

		/// <summary>
		/// The item index is stored as it is: 0 None, 1 Left, 2 Right.
		/// </summary>
		private void domainShortNumberPlacement_SelectedItemChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_shortnumberplacement = domainShortNumberPlacement.SelectedIndex;
		}

		/// <summary>
		/// The value is stored in the kit, and the label shows the matching collar image.
		/// </summary>
		private void numericCollar_ValueChanged(object sender, EventArgs e)
		{
			m_CurrentKit.m_collargeometry = (int)numericCollar.Value;
			// The collar geometry value is used directly as the image index in imageCollars.
			labelCollarPicture.ImageIndex = m_CurrentKit.m_collargeometry;
		}

		private void numericShortsNumberHotSpotId_ValueChanged(object sender, EventArgs e)
		{
			// m_CurrentKit can be null when this fires, so the hot spot is written only once a kit
			// is loaded.
			if(m_CurrentKit != null)
				m_CurrentKit.m_shortsnumberhotspotid = (int) numericShortsNumberHotSpotId.Value;
		}

		/// <summary>
		/// Does nothing when no database is open. The wait cursor is shown before the save and
		/// reset after it.
		/// </summary>
		private void menuSave_Click(object sender, EventArgs e)
		{
			if(m_OpenFileFlag)
			{
				Cursor.Current = Cursors.WaitCursor;
				this.Refresh();

				// save lists
				SaveFiles();

				statusBar.Text = "Ready - Save completed!";
				Cursor.Current = Cursors.Default;
			}
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			AskAndExit();
		}

		/// <summary>
		/// With a database open, the application exits only when AskAndSave agrees; otherwise it
		/// exits at once.
		/// </summary>
		private void AskAndExit()
		{
			if(m_OpenFileFlag)
			{
				if(AskAndSave())
				{
					// Cleared before exiting, so nothing that runs later treats the database as
					// still open.
					m_OpenFileFlag = false;
					Application.Exit();
				}
			}
			else
				Application.Exit();
		}

		/// <summary>
		/// Yes saves first. No or OK go on without saving. Any other answer returns false, which
		/// stops both closing and exiting.
		/// </summary>
		private bool AskAndSave()
		{
			DialogResult dr;

			dr = FifaEnvironment.UserMessages.ShowMessage(1);

			if(dr == DialogResult.Yes)
			{
				SaveFiles();
				return true;
			}
			else if(dr == DialogResult.No || dr == DialogResult.OK)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The kit and reward lists are written into the database tables before the main database
		/// file is saved; the gui archives hold the imported mini kits.
		/// </summary>
		private void SaveFiles()
		{
			statusBar.Text = "Saving lists";
			this.Refresh();
			FifaEnvironment.SaveLists(EFifaObjects.FifaKit | EFifaObjects.FifaReward);

			statusBar.Text = "Saving main database";
			this.Refresh();
			FifaEnvironment.SaveFifaDb();
			// The gui files are saved last, while the status bar still reads "Saving main
			// database".
			FifaEnvironment.SaveGui();
		}

		/// <summary>
		/// The database is closed only when AskAndSave agrees; otherwise it stays open.
		/// </summary>
		private void menuClose_Click(object sender, EventArgs e)
		{
			if(AskAndSave())
				CloseFile();
		}

		/// <summary>
		/// The flag is cleared before EnableMenus, so the menus switch to the closed state. The
		/// panels are hidden before FifaEnvironment closes.
		/// </summary>
		private void CloseFile()
		{
			m_OpenFileFlag = false;
			Clean();
			FifaEnvironment.Close();
			EnableMenus();
			EnablePanels(false);
		}

		/// <summary>
		/// Hides the kit panel and the picker, which Preset shows again after the next Open.
		/// </summary>
		private void Clean()
		{
			flowPanelKit.Visible = false;
			pickUpControl.Visible = false;

		}

		/// <summary>
		/// Sets the flag that AddArmbandToAllKits checks after each team.
		/// </summary>
		private void buttonStop_Click(object sender, EventArgs e)
		{
			m_StopFlag = true;
		}

		/// <summary>
		/// Turning the box on builds the preview; turning it off clears the viewer.
		/// </summary>
		private void checkShow3D_CheckedChanged(object sender, EventArgs e)
		{
			ShowKit3D();
		}

		/// <summary>
		/// The viewer is cleared when the preview is off or there is no kit texture.
		/// </summary>
		public void ShowKit3D()
		{
			if(!checkShow3D.Checked)
			{
				viewer3D.ShowEmpty();
				return;
			}

			if(viewer2DKitTexture.Picture == null)
			{
				viewer3D.ShowEmpty();
				return;
			}

			// The texture is saved to the temp folder each time, so the model always shows the
			// current kit picture.
			Cursor.Current = Cursors.WaitCursor;

			// save textures (through streams: GDI+ takes a file name as it is, backslashes and all)
			using(System.IO.Stream stream = System.IO.File.Create(FifaEnvironment.TempFolder + @"\texture.png"))
				viewer2DKitTexture.Picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

			// The armband box is shown only when there is an armband picture, and armband.png is
			// written only then.
			if(viewer2DArmBand.Picture != null)
			{
				checkArmband.Visible = true;
				using(System.IO.Stream stream = System.IO.File.Create(FifaEnvironment.TempFolder + @"\armband.png"))
					viewer2DArmBand.Picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			}
			else
				checkArmband.Visible = false;

			// The model name is built from the collar, then "L" for long sleeves and "A" for the
			// armband. For example, collar 5 with both options gives "kit_5LA.x".
			string fn = "kit_" + m_CurrentKit.m_collargeometry;

			if(checkLongSleeve.Checked)
				fn += "L";

			if(checkArmband.Checked && viewer2DArmBand.Picture != null)
				fn += "A";
			
			fn += ".x";

			// The model is read from Templates and copied under the same name into the temp
			// folder.
			string fileName = FifaEnvironment.LaunchDir + @"\Templates\" + fn;
			string destFile = FifaEnvironment.TempFolder + @"\" + fn;

			// Each model and the shoes texture are copied from Templates only once per temp
			// folder. Later calls reuse the copies.
			if(!System.IO.File.Exists(destFile))
				System.IO.File.Copy(fileName, destFile, true);

			string shoes = FifaEnvironment.TempFolder + @"\shoes.png";

			if(!System.IO.File.Exists(shoes))
			{			
				string fileShoes = FifaEnvironment.LaunchDir + @"\Templates\shoes.png";
				System.IO.File.Copy(fileShoes, FifaEnvironment.TempFolder + @"\shoes.png", true);
			}

			// The model is loaded from the temp folder, where the textures saved above also are.
			viewer3D.Show3D(destFile);

			Cursor.Current = Cursors.Default;
		}

		private void checkLongSleeve_CheckedChanged(object sender, EventArgs e)
		{
			ShowKit3D();
		}

		private void checkArmband_CheckedChanged(object sender, EventArgs e)
		{
			// The armband box is hidden when there is no armband picture, so no redraw is done
			// then.
			if(checkArmband.Visible == true)
				ShowKit3D();
		}

		/// <summary>
		/// Turns the current 3D view into the mini kit. A 240×240 area starting at (80, 35) is
		/// scaled into the top left 100×100 of a new 128×128 bitmap. The rest of that bitmap keeps
		/// the fully transparent pixels a new 32-bit ARGB bitmap starts with.
		/// </summary>
		private void buttonSnapshot_Click(object sender, EventArgs e)
		{
			Bitmap image = viewer3D.Photo();

			// clip out picture
			Rectangle rectNew = new Rectangle(80, 35, 240, 240);
			Rectangle rectDest = new Rectangle(0, 0, 100, 100);

			// The background is made transparent before the crop so the mini-kit has no backdrop.
			image = FifaUtil.MakeAutoTransparent(image);

			Bitmap destBmp = new Bitmap(128, 128, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

			FifaUtil.RemapRectangle(image, rectNew, destBmp, rectDest);

			// The kit stores the new picture first and the viewer shows it after.
			m_CurrentKit.SetMiniKit(destBmp);
			viewer2DMiniKit.Picture = destBmp;
		}
	}
}
