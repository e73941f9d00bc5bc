using System;
using System.Drawing;
using System.Windows.Forms;
using FifaControls08;

namespace CreationMaster08 {
    public partial class TeamForm {
        private System.ComponentModel.IContainer components;
        public PickUpControl pickUpControl;
        private TabControl tabEditTeam;
        private TabPage pageTeamGeneric, pageTeamKits, pageTeamGui, pageTeamBall, pageTeamAdboard, pageTeamFlags, pageTeamFormation, pageTeamRoster;
        // Generic page
        private NumericUpDown numericTeamId, numericInitialBudget, numericStarsDomesticPrestige, numericStarsInternationalPrestige;
        private Button buttonGetId;
        private TextBox textDatabaseTeamName, textFullTeamName, textStandardTeamName, textShortTeamName;
        private ComboBox comboStadiums, comboTrainingStadium, comboOpponent, comboTeamCountry, comboYouthPlayers, comboPrimaryPlayers, comboSecondaryPlayers, comboSpeechLanguage;
        private DomainUpDown domainHomeCrowd;
        private PictureBox pictureTeamPrimColor, pictureTeamSecColor;
        private TrackBar labeledTrackChemistry, labeledTrackOverall;
        private Viewer2D viewer2DGameLogo;
        // Kits page
        private RadioButton radioHomeKit, radioAwayKit, radioGoalkeeperKit, radioThirdKit;
        private CheckBox checkHomeKit, checkAwayKit, checkGkKit, checkThirdKit, checkNumberBack, checkNumberFront, checkLongSleeve, checkShow3D;
        private PictureBox pictureJerseyColor1, pictureJerseyColor2, pictureJerseyColor3, pictureNameColor, pictureShortNumberColor;
        private DomainUpDown domainNamePlacement, domainShortNumberPlacement;
        private NumericUpDown numericCollar, numericJerseyNumberColorId, numericShortsNumberColorId, numericShortsNumberHotSpotId;
        private Viewer2D viewer2DKitTexture, viewer2DMiniKit, viewer2DJerseyNumbers, viewer2DShortsNumbers;
        private Viewer3D viewer3D;
        // Gui, ball, adboard and flags pages
        private Viewer2D viewer2DGuiLogo, viewer2DGuiBanner, viewer2DBall, viewer2DAdboard;
        private NumericUpDown numericBall, numericAdboards;
        private Button buttonSaveAdboards, buttonSaveFlags;
        private CheckBox checkGenericBanner;
        private FlowLayoutPanel flowPanelFlags;
        // Formation page
        private CheckBox checkOffsideTrap;
        private ComboBox comboTeamFormation;
        private DomainUpDown domainAttack, domainAttackTactic1, domainAttackTactic2, domainDefenseTactics1, domainDefenseTactics2, domainMentality;
        private ListView listViewRoster;
        private Panel panelFormation;
        // Roster page
        private ListView listViewTeamPlayers, listViewPlayersAvailable;
        private Label labelRosterName, labelRosterNameFrom, labelTeamPlayerStars, labelAvailablePlayerStars;
        private PictureBox pictureRosterTeamPlayer, pictureAvailablePlayer;
        private ComboBox comboRosterNumber;
        private NumericUpDown numericRosterYear;
        private Button buttonRosterLetFree, buttonTransferPlayer, buttonTransferFrom, buttonCall;
        private PickUpControl pickUpAvailablePlayers;
        private ImageList imageStars;

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static T Place<T>(Control parent, T control, int x, int y, int width, int height) where T : Control {
            control.Bounds = new Rectangle(x, y, width, height);
            parent.Controls.Add(control);
            return control;
        }

        private static Label AddLabel(Control parent, string text, int x, int y) {
            Label label = Place(parent, new Label(), x, y + 3, 100, 16);
            // As wide as its text, so that it covers no control to its right.
            label.AutoSize = true;
            label.Text = text;
            return label;
        }

        private static NumericUpDown NewNumeric(int minimum, int maximum) {
            NumericUpDown numeric = new NumericUpDown();
            numeric.Minimum = minimum;
            numeric.Maximum = maximum;
            numeric.TextAlign = HorizontalAlignment.Center;
            return numeric;
        }

        private static DomainUpDown NewDomain(params string[] items) {
            DomainUpDown domain = new DomainUpDown();
            domain.Items.AddRange(items);
            domain.ReadOnly = true;
            return domain;
        }

        private static ComboBox NewCombo() {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            return combo;
        }

        private static ListView NewListView(params string[] columns) {
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            foreach(string column in columns) {
                list.Columns.Add(column, column.Length < 4 ? 45 : 95);
            }
            return list;
        }

        private static Viewer2D NewViewer(Size imageSize, ImageLayout layout) {
            Viewer2D viewer = new Viewer2D();
            viewer.BackColor = Color.Transparent;
            viewer.ImageLayout = layout;
            viewer.ImageSize = imageSize;
            viewer.Picture = null;
            return viewer;
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeamForm));
            this.SuspendLayout();
            //
            // pickUpControl
            //
            this.pickUpControl = new PickUpControl();
            this.pickUpControl.Dock = DockStyle.Top;
            this.pickUpControl.Height = 25;
            this.pickUpControl.SearchEnabled = true;
            this.pickUpControl.CreateButtonEnabled = true;
            this.pickUpControl.CloneButtonEnabled = true;
            this.pickUpControl.RemoveButtonEnabled = true;
            this.pickUpControl.RefreshButtonEnabled = true;
            //
            // tabEditTeam
            //
            this.tabEditTeam = new TabControl();
            this.tabEditTeam.Dock = DockStyle.Fill;
            this.pageTeamGeneric = new TabPage("General");
            this.pageTeamKits = new TabPage("Kits");
            this.pageTeamGui = new TabPage("GUI");
            this.pageTeamBall = new TabPage("Ball");
            this.pageTeamAdboard = new TabPage("Adboards");
            this.pageTeamFlags = new TabPage("Flags");
            this.pageTeamFormation = new TabPage("Formation");
            this.pageTeamRoster = new TabPage("Roster");
            this.tabEditTeam.Controls.AddRange(new Control[] { this.pageTeamGeneric, this.pageTeamKits, this.pageTeamGui, this.pageTeamBall, this.pageTeamAdboard, this.pageTeamFlags, this.pageTeamFormation, this.pageTeamRoster });
            foreach(TabPage page in this.tabEditTeam.TabPages) {
                page.AutoScroll = true;
            }
            this.tabEditTeam.SelectedIndexChanged += new EventHandler(this.tabEditTeam_SelectedIndexChanged);
            //
            // pageTeamGeneric
            //
            TabPage p = this.pageTeamGeneric;
            AddLabel(p, "Team Id", 8, 8);
            this.numericTeamId = Place(p, NewNumeric(0, 1000000), 110, 8, 90, 20);
            // 1, the lowest team id, so that Preset's limits leave the value alone.
            this.numericTeamId.Value = 1;
            this.numericTeamId.ValueChanged += new EventHandler(this.numericTeamId_ValueChanged);
            this.buttonGetId = Place(p, new Button(), 205, 7, 60, 23);
            this.buttonGetId.Text = "Get Id";
            this.buttonGetId.Click += new EventHandler(this.buttonGetId_Click);
            AddLabel(p, "Database name", 8, 36);
            this.textDatabaseTeamName = Place(p, new TextBox(), 110, 36, 200, 20);
            this.textDatabaseTeamName.TextChanged += new EventHandler(this.textDatabaseTeamName_TextChanged);
            AddLabel(p, "Full name", 8, 62);
            this.textFullTeamName = Place(p, new TextBox(), 110, 62, 200, 20);
            this.textFullTeamName.TextChanged += new EventHandler(this.textFullTeamName_TextChanged);
            AddLabel(p, "Name", 8, 88);
            this.textStandardTeamName = Place(p, new TextBox(), 110, 88, 200, 20);
            this.textStandardTeamName.TextChanged += new EventHandler(this.textStandardTeamName_TextChanged);
            AddLabel(p, "Short name", 8, 114);
            this.textShortTeamName = Place(p, new TextBox(), 110, 114, 200, 20);
            this.textShortTeamName.TextChanged += new EventHandler(this.textShortTeamName_TextChanged);
            AddLabel(p, "Stadium", 8, 146);
            this.comboStadiums = Place(p, NewCombo(), 110, 146, 200, 21);
            AddLabel(p, "Training stadium", 8, 172);
            this.comboTrainingStadium = Place(p, NewCombo(), 110, 172, 200, 21);
            AddLabel(p, "Opponent", 8, 198);
            this.comboOpponent = Place(p, NewCombo(), 110, 198, 200, 21);
            AddLabel(p, "Country", 8, 224);
            this.comboTeamCountry = Place(p, NewCombo(), 110, 224, 200, 21);
            AddLabel(p, "Youth from", 8, 250);
            this.comboYouthPlayers = Place(p, NewCombo(), 110, 250, 200, 21);
            AddLabel(p, "Players from", 8, 276);
            this.comboPrimaryPlayers = Place(p, NewCombo(), 110, 276, 200, 21);
            AddLabel(p, "and from", 8, 302);
            this.comboSecondaryPlayers = Place(p, NewCombo(), 110, 302, 200, 21);
            foreach(ComboBox combo in new ComboBox[] { this.comboStadiums, this.comboTrainingStadium, this.comboOpponent, this.comboTeamCountry, this.comboYouthPlayers, this.comboPrimaryPlayers, this.comboSecondaryPlayers }) {
                combo.SelectedIndexChanged += new EventHandler(this.comboGeneric_SelectedIndexChanged);
            }
            AddLabel(p, "Commentary", 8, 328);
            this.comboSpeechLanguage = Place(p, NewCombo(), 110, 328, 200, 21);
            this.comboSpeechLanguage.Items.AddRange(new object[] { "English", "French", "German", "Italian", "Spanish", "Dutch", "Portuguese", "Swedish", "Czech", "Hungarian", "Polish", "Russian" });
            this.comboSpeechLanguage.SelectedIndexChanged += new EventHandler(this.comboSpeechLanguage_SelectedIndexChanged);
            AddLabel(p, "Home crowd", 8, 354);
            this.domainHomeCrowd = Place(p, NewDomain("Small", "Medium", "Large", "Very large"), 110, 354, 100, 20);
            this.domainHomeCrowd.SelectedItemChanged += new EventHandler(this.domainHomeCrowd_SelectedItemChanged);
            AddLabel(p, "Transfer budget", 8, 380);
            this.numericInitialBudget = Place(p, NewNumeric(0, 1000000000), 110, 380, 100, 20);
            this.numericInitialBudget.ThousandsSeparator = true;
            this.numericInitialBudget.ValueChanged += new EventHandler(this.numericInitialBudget_ValueChanged);
            AddLabel(p, "Domestic prestige", 340, 8);
            this.numericStarsDomesticPrestige = Place(p, NewNumeric(0, 20), 445, 8, 60, 20);
            AddLabel(p, "Int. prestige", 340, 34);
            this.numericStarsInternationalPrestige = Place(p, NewNumeric(0, 20), 445, 34, 60, 20);
            AddLabel(p, "Team colours", 340, 62);
            this.pictureTeamPrimColor = Place(p, new PictureBox(), 445, 62, 16, 16);
            this.pictureTeamPrimColor.Click += new EventHandler(this.pictureTeamPrimColor_Click);
            this.pictureTeamSecColor = Place(p, new PictureBox(), 467, 62, 16, 16);
            this.pictureTeamSecColor.Click += new EventHandler(this.pictureTeamSecColor_Click);
            AddLabel(p, "Chemistry", 340, 92);
            this.labeledTrackChemistry = Place(p, new TrackBar(), 445, 88, 200, 45);
            AddLabel(p, "Overall", 340, 140);
            this.labeledTrackOverall = Place(p, new TrackBar(), 445, 136, 200, 45);
            foreach(TrackBar track in new TrackBar[] { this.labeledTrackChemistry, this.labeledTrackOverall }) {
                track.Maximum = 100;
                track.TickFrequency = 10;
            }
            AddLabel(p, "Game logo", 690, 8);
            this.viewer2DGameLogo = Place(p, NewViewer(new Size(128, 128), ImageLayout.Zoom), 690, 28, 128, 153);
            //
            // pageTeamKits: the kit page of ArmBandMaster, with the shorts-number colour
            //
            p = this.pageTeamKits;
            this.radioHomeKit = Place(p, new RadioButton(), 8, 8, 80, 18);
            this.radioAwayKit = Place(p, new RadioButton(), 8, 28, 80, 18);
            this.radioGoalkeeperKit = Place(p, new RadioButton(), 8, 48, 80, 18);
            this.radioThirdKit = Place(p, new RadioButton(), 8, 68, 80, 18);
            this.checkHomeKit = Place(p, new CheckBox(), 92, 10, 15, 14);
            this.checkAwayKit = Place(p, new CheckBox(), 92, 30, 15, 14);
            this.checkGkKit = Place(p, new CheckBox(), 92, 50, 15, 14);
            this.checkThirdKit = Place(p, new CheckBox(), 92, 70, 15, 14);
            string[] kitNames = { "Home", "Away", "Goalie", "Third" };
            for(int i = 0; i < 4; i++) {
                this.KitRadios[i].Text = kitNames[i];
                this.KitRadios[i].CheckedChanged += new EventHandler(this.radioKit_CheckedChanged);
                this.KitChecks[i].CheckedChanged += new EventHandler(this.checkKit_CheckedChanged);
            }
            AddLabel(p, "Jersey colours", 8, 92);
            this.pictureJerseyColor1 = Place(p, new PictureBox(), 10, 114, 16, 16);
            this.pictureJerseyColor1.Click += new EventHandler(this.pictureJerseyColor1_Click);
            this.pictureJerseyColor2 = Place(p, new PictureBox(), 32, 114, 16, 16);
            this.pictureJerseyColor2.Click += new EventHandler(this.pictureJerseyColor2_Click);
            this.pictureJerseyColor3 = Place(p, new PictureBox(), 54, 114, 16, 16);
            this.pictureJerseyColor3.Click += new EventHandler(this.pictureJerseyColor3_Click);
            AddLabel(p, "Name", 8, 136);
            this.pictureNameColor = Place(p, new PictureBox(), 92, 139, 16, 16);
            this.pictureNameColor.Click += new EventHandler(this.pictureNameColor_Click);
            this.domainNamePlacement = Place(p, NewDomain("None", "Top", "Bottom"), 8, 160, 100, 20);
            this.domainNamePlacement.SelectedItemChanged += new EventHandler(this.domainNamePlacement_SelectedItemChanged);
            AddLabel(p, "Short numbers", 8, 184);
            this.pictureShortNumberColor = Place(p, new PictureBox(), 92, 187, 16, 16);
            this.pictureShortNumberColor.Click += new EventHandler(this.pictureShortNumberColor_Click);
            foreach(PictureBox picture in new PictureBox[] { this.pictureJerseyColor1, this.pictureJerseyColor2, this.pictureJerseyColor3, this.pictureNameColor, this.pictureShortNumberColor }) {
                picture.BorderStyle = BorderStyle.FixedSingle;
            }
            AddLabel(p, "Collar", 8, 208);
            this.numericCollar = Place(p, NewNumeric(0, 8), 8, 228, 100, 20);
            this.numericCollar.ValueChanged += new EventHandler(this.numericCollar_ValueChanged);
            this.checkLongSleeve = Place(p, new CheckBox(), 8, 256, 100, 18);
            this.checkLongSleeve.Text = "Long sleeves";
            this.checkLongSleeve.CheckedChanged += new EventHandler(this.checkShow3D_CheckedChanged);
            this.checkShow3D = Place(p, new CheckBox(), 8, 276, 100, 18);
            this.checkShow3D.Text = "Show 3D";
            this.checkShow3D.CheckedChanged += new EventHandler(this.checkShow3D_CheckedChanged);
            this.viewer2DMiniKit = Place(p, NewViewer(new Size(128, 128), ImageLayout.Zoom), 8, 300, 100, 125);
            this.viewer2DMiniKit.AutoTransparency = true;
            this.viewer2DKitTexture = Place(p, NewViewer(new Size(512, 512), ImageLayout.Zoom), 120, 8, 256, 281);
            // The number ids start at 0, below any font id, so that the first kit shown fires
            // the handlers that show its fonts.
            AddLabel(p, "Jersey numbers", 385, 8);
            this.numericJerseyNumberColorId = Place(p, NewNumeric(0, 898), 385, 28, 80, 20);
            this.numericJerseyNumberColorId.ValueChanged += new EventHandler(this.numericJerseyNumberColorId_ValueChanged);
            this.checkNumberBack = Place(p, new CheckBox(), 475, 28, 55, 18);
            this.checkNumberBack.Text = "Back";
            this.checkNumberBack.CheckedChanged += new EventHandler(this.checkNumberBack_CheckedChanged);
            this.checkNumberFront = Place(p, new CheckBox(), 535, 28, 60, 18);
            this.checkNumberFront.Text = "Front";
            this.checkNumberFront.CheckedChanged += new EventHandler(this.checkNumberFront_CheckedChanged);
            this.viewer2DJerseyNumbers = Place(p, NewViewer(new Size(512, 64), ImageLayout.Zoom), 385, 52, 256, 59);
            this.viewer2DJerseyNumbers.AutoTransparency = true;
            AddLabel(p, "Shorts numbers", 385, 118);
            this.numericShortsNumberColorId = Place(p, NewNumeric(0, 898), 385, 138, 80, 20);
            this.numericShortsNumberColorId.ValueChanged += new EventHandler(this.numericShortsNumberColorId_ValueChanged);
            this.domainShortNumberPlacement = Place(p, NewDomain("None", "Left", "Right"), 475, 138, 80, 20);
            this.domainShortNumberPlacement.SelectedItemChanged += new EventHandler(this.domainShortNumberPlacement_SelectedItemChanged);
            AddLabel(p, "Hot spot", 565, 118);
            this.numericShortsNumberHotSpotId = Place(p, NewNumeric(0, 30), 565, 138, 60, 20);
            this.numericShortsNumberHotSpotId.ValueChanged += new EventHandler(this.numericShortsNumberHotSpotId_ValueChanged);
            this.viewer2DShortsNumbers = Place(p, NewViewer(new Size(256, 64), ImageLayout.Zoom), 385, 162, 256, 59);
            this.viewer2DShortsNumbers.AutoTransparency = true;
            this.viewer3D = Place(p, new Viewer3D(), 650, 8, 300, 300);
            this.viewer3D.BackColor = Color.Gray;
            this.viewer3D.BorderStyle = BorderStyle.Fixed3D;
            this.viewer3D.LightDirectionZ = 1F;
            this.viewer3D.LightX = -200F;
            this.viewer3D.LightY = 100F;
            this.viewer3D.LightZ = -100F;
            this.viewer3D.ViewY = 55F;
            this.viewer3D.ViewZ = -120F;
            //
            // pageTeamGui
            //
            AddLabel(this.pageTeamGui, "Logo", 8, 8);
            this.viewer2DGuiLogo = Place(this.pageTeamGui, NewViewer(new Size(256, 256), ImageLayout.Zoom), 8, 28, 256, 281);
            this.viewer2DGuiLogo.AutoTransparency = true;
            AddLabel(this.pageTeamGui, "Banner", 280, 8);
            this.viewer2DGuiBanner = Place(this.pageTeamGui, NewViewer(new Size(256, 128), ImageLayout.Zoom), 280, 28, 256, 153);
            //
            // pageTeamBall
            //
            AddLabel(this.pageTeamBall, "Ball", 8, 8);
            this.numericBall = Place(this.pageTeamBall, NewNumeric(0, 1000), 110, 8, 80, 20);
            this.numericBall.ValueChanged += new EventHandler(this.numericBall_ValueChanged);
            this.viewer2DBall = Place(this.pageTeamBall, NewViewer(new Size(256, 256), ImageLayout.Zoom), 8, 36, 256, 256);
            this.viewer2DBall.ButtonStripVisible = false;
            //
            // pageTeamAdboard
            //
            AddLabel(this.pageTeamAdboard, "Adboard", 8, 8);
            this.numericAdboards = Place(this.pageTeamAdboard, NewNumeric(0, 1000), 110, 8, 80, 20);
            this.numericAdboards.ValueChanged += new EventHandler(this.numericAdboards_ValueChanged);
            this.buttonSaveAdboards = Place(this.pageTeamAdboard, new Button(), 200, 7, 75, 23);
            this.buttonSaveAdboards.Text = "Save";
            this.buttonSaveAdboards.Click += new EventHandler(this.buttonSaveAdboards_Click);
            this.viewer2DAdboard = Place(this.pageTeamAdboard, NewViewer(new Size(512, 128), ImageLayout.Zoom), 8, 36, 512, 153);
            //
            // pageTeamFlags: one viewer per flag of the team's file, made in GetAndShowFlags
            //
            this.checkGenericBanner = Place(this.pageTeamFlags, new CheckBox(), 8, 8, 150, 18);
            this.checkGenericBanner.Text = "Generic bench banner";
            this.checkGenericBanner.CheckedChanged += new EventHandler(this.checkGenericBanner_CheckedChanged);
            this.buttonSaveFlags = Place(this.pageTeamFlags, new Button(), 170, 5, 75, 23);
            this.buttonSaveFlags.Text = "Save";
            this.buttonSaveFlags.Click += new EventHandler(this.buttonSaveFlags_Click);
            this.flowPanelFlags = Place(this.pageTeamFlags, new FlowLayoutPanel(), 8, 36, 900, 480);
            this.flowPanelFlags.AutoScroll = true;
            //
            // pageTeamFormation
            //
            p = this.pageTeamFormation;
            this.checkOffsideTrap = Place(p, new CheckBox(), 8, 8, 120, 18);
            this.checkOffsideTrap.Text = "Offside trap";
            this.checkOffsideTrap.CheckedChanged += new EventHandler(this.checkOffsideTrap_CheckedChanged);
            AddLabel(p, "Formation", 8, 32);
            this.comboTeamFormation = Place(p, NewCombo(), 110, 32, 170, 21);
            this.comboTeamFormation.SelectedIndexChanged += new EventHandler(this.comboTeamFormation_SelectedIndexChanged);
            // The items show the stored values: attack, attack tactic 2 as stored, attack tactic 1
            // and mentality from 1, defence tactics from 5.
            AddLabel(p, "Attack", 8, 60);
            this.domainAttack = Place(p, NewDomain("0", "1", "2", "3", "4"), 110, 60, 80, 20);
            AddLabel(p, "Attack tactic 1", 8, 86);
            this.domainAttackTactic1 = Place(p, NewDomain("1", "2", "3", "4", "5", "6", "7", "8"), 110, 86, 80, 20);
            AddLabel(p, "Attack tactic 2", 8, 112);
            this.domainAttackTactic2 = Place(p, NewDomain("0", "1", "2", "3", "4", "5", "6", "7", "8"), 110, 112, 80, 20);
            AddLabel(p, "Defence tactic 1", 8, 138);
            this.domainDefenseTactics1 = Place(p, NewDomain("5", "6", "7", "8", "9", "10", "11", "12"), 110, 138, 80, 20);
            AddLabel(p, "Defence tactic 2", 8, 164);
            this.domainDefenseTactics2 = Place(p, NewDomain("5", "6", "7", "8", "9", "10", "11", "12"), 110, 164, 80, 20);
            AddLabel(p, "Mentality", 8, 190);
            this.domainMentality = Place(p, NewDomain("1", "2", "3", "4", "5"), 110, 190, 80, 20);
            foreach(DomainUpDown domain in new DomainUpDown[] { this.domainAttack, this.domainAttackTactic1, this.domainAttackTactic2, this.domainDefenseTactics1, this.domainDefenseTactics2, this.domainMentality }) {
                domain.SelectedItemChanged += new EventHandler(this.domainTactics_SelectedItemChanged);
            }
            this.listViewRoster = Place(p, NewListView("Surname", "First name", "Role", "Rat"), 8, 220, 300, 300);
            this.listViewRoster.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            this.panelFormation = Place(p, new Panel(), 320, 8, 420, 512);
            this.panelFormation.BackColor = Color.ForestGreen;
            //
            // pageTeamRoster
            //
            p = this.pageTeamRoster;
            this.imageStars = new ImageList(this.components);
            this.imageStars.ImageStream = ((ImageListStreamer)(resources.GetObject("imageStars.ImageStream")));
            this.listViewTeamPlayers = Place(p, NewListView("Nr", "Surname", "First name", "Contract", "Role", "Rat"), 8, 8, 430, 330);
            this.listViewTeamPlayers.SelectedIndexChanged += new EventHandler(this.listViewTeamPlayers_SelectedIndexChanged);
            this.listViewTeamPlayers.DoubleClick += new EventHandler(this.listViewTeamPlayers_DoubleClick);
            this.listViewTeamPlayers.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            this.labelRosterName = Place(p, new Label(), 8, 344, 300, 18);
            this.pictureRosterTeamPlayer = Place(p, new PictureBox(), 8, 366, 64, 64);
            this.labelTeamPlayerStars = Place(p, new Label(), 80, 366, 60, 16);
            AddLabel(p, "Number", 80, 388);
            this.comboRosterNumber = Place(p, NewCombo(), 140, 388, 55, 21);
            this.comboRosterNumber.SelectedIndexChanged += new EventHandler(this.comboRosterNumber_SelectedIndexChanged);
            AddLabel(p, "Contract", 205, 388);
            this.numericRosterYear = Place(p, NewNumeric(2000, 2030), 265, 388, 65, 20);
            this.numericRosterYear.Value = 2010;
            this.numericRosterYear.ValueChanged += new EventHandler(this.numericRosterYear_ValueChanged);
            this.buttonRosterLetFree = Place(p, new Button(), 80, 416, 80, 23);
            this.buttonRosterLetFree.Text = "Release";
            this.buttonRosterLetFree.Click += new EventHandler(this.buttonRosterLetFree_Click);
            this.buttonTransferPlayer = Place(p, new Button(), 165, 416, 80, 23);
            this.buttonTransferPlayer.Text = "Transfer to";
            this.buttonTransferPlayer.Click += new EventHandler(this.buttonTransferPlayer_Click);
            this.pickUpAvailablePlayers = Place(p, new PickUpControl(), 450, 8, 500, 25);
            this.pickUpAvailablePlayers.MainSelectionEnabled = false;
            this.pickUpAvailablePlayers.FilterEnabled = true;
            this.pickUpAvailablePlayers.YoungPlayersEnabled = true;
            this.pickUpAvailablePlayers.SearchEnabled = false;
            this.pickUpAvailablePlayers.CreateButtonEnabled = false;
            this.pickUpAvailablePlayers.CloneButtonEnabled = false;
            this.pickUpAvailablePlayers.RemoveButtonEnabled = false;
            this.pickUpAvailablePlayers.RefreshButtonEnabled = false;
            this.pickUpAvailablePlayers.FilterByList = new string[] { "All", "by Team", "by Country", "by League" };
            this.listViewPlayersAvailable = Place(p, NewListView("Surname", "First name", "Role", "Rat"), 450, 38, 430, 300);
            this.listViewPlayersAvailable.SelectedIndexChanged += new EventHandler(this.listViewPlayersAvailable_SelectedIndexChanged);
            this.listViewPlayersAvailable.DoubleClick += new EventHandler(this.listViewPlayersAvailable_DoubleClick);
            this.listViewPlayersAvailable.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            this.labelRosterNameFrom = Place(p, new Label(), 450, 344, 300, 18);
            this.pictureAvailablePlayer = Place(p, new PictureBox(), 450, 366, 64, 64);
            this.labelAvailablePlayerStars = Place(p, new Label(), 522, 366, 60, 16);
            this.labelTeamPlayerStars.ImageList = this.imageStars;
            this.labelAvailablePlayerStars.ImageList = this.imageStars;
            this.buttonTransferFrom = Place(p, new Button(), 522, 416, 80, 23);
            this.buttonTransferFrom.Text = "Sign";
            this.buttonTransferFrom.Click += new EventHandler(this.buttonTransferFrom_Click);
            this.buttonCall = Place(p, new Button(), 607, 416, 80, 23);
            this.buttonCall.Text = "Call up";
            this.buttonCall.Click += new EventHandler(this.buttonCall_Click);
            //
            // TeamForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(965, 600);
            this.Controls.Add(this.tabEditTeam);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TeamForm";
            this.Text = "Team";
            this.Load += new EventHandler(this.TeamForm_Load);
            this.ResumeLayout(false);
        }
    }
}
