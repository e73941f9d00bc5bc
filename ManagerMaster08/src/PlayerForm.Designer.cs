using System;
using System.Drawing;
using System.Windows.Forms;
using FifaControls08;

namespace ManagerMaster08
{
    public partial class PlayerForm : Form
    {
        /// <summary>
        /// Builds the four pages of the player editor. Handlers are attached after each control's
        /// items and range are set, so building fires none of them. The value lists hold the
        /// stored codes as text (index = code, or code - 1 where the code starts at 1). Each
        /// skill label's caption is one word followed by the value, which the slider handlers
        /// rewrite after the space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.imageListTabIcons = new ImageList(this.components);
            this.imageListTeamLogos = new ImageList(this.components);
            this.imageListTeamLogos.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListTeamLogos.ImageSize = new Size(32, 32);

            this.pickUpControl = new PickUpControl();
            this.pickUpControl.BackColor = SystemColors.Control;
            this.pickUpControl.CloneButtonEnabled = true;
            this.pickUpControl.CreateButtonEnabled = true;
            this.pickUpControl.RemoveButtonEnabled = true;
            this.pickUpControl.RefreshButtonEnabled = true;
            this.pickUpControl.SearchEnabled = true;
            this.pickUpControl.FilterEnabled = true;
            this.pickUpControl.FilterByList = new string[] { "All", "by Team", "by Country", "Free agents", "by League" };
            this.pickUpControl.Dock = DockStyle.Top;
            this.pickUpControl.Name = "pickUpControl";
            this.pickUpControl.Size = new Size(900, 25);

            this.tabEditPlayer = new TabControl();
            this.tabEditPlayer.Dock = DockStyle.Fill;
            this.tabEditPlayer.ImageList = this.imageListTabIcons;
            this.tabEditPlayer.Name = "tabEditPlayer";
            this.pageInfo = NewPage("Player", out this.flowPanel);
            this.pageSkills = NewPage("Skills", out this.flowPanelSkills);
            this.pageFace = NewPage("Face", out this.flowPanelFace);
            this.pageStats = NewPage("Career", out this.flowPanelStats);

            // Info page
            GroupBox g = this.groupPlayerIdentity = NewGroup(this.flowPanel, "Identity", 420, 205);
            this.viewer2DPhoto = NewViewer(g, 8, 16, 128);
            this.labelPlayerId = NewLabel(g, "Id", 145, 20);
            this.numericPlayerId = NewNumeric(g, 225, 18, 80, 0, this.numericPlayerId_ValueChanged);
            this.buttonGetId = NewButton(g, "New id", 310, 17, 100, this.buttonGetId_Click);
            this.labelFirstName = NewLabel(g, "First name", 145, 46);
            this.textFirstName = NewText(g, 225, 44, this.textFirstName_TextChanged);
            this.labelSurname = NewLabel(g, "Surname", 145, 72);
            this.textSurname = NewText(g, 225, 70, this.textSurname_TextChanged);
            this.labelJerseyName = NewLabel(g, "Jersey name", 145, 98);
            this.textJerseyName = NewText(g, 225, 96, this.textJerseyName_TextChanged);
            this.labelBirthdate = NewLabel(g, "Birth date", 145, 124);
            this.dateBirthDate = new DateTimePicker();
            this.dateBirthDate.Format = DateTimePickerFormat.Short;
            this.dateBirthDate.SetBounds(225, 122, 185, 20);
            this.dateBirthDate.ValueChanged += new EventHandler(this.dateBirthDate_ValueChanged);
            g.Controls.Add(this.dateBirthDate);
            this.labelCountry = NewLabel(g, "Country", 145, 150);
            this.labelCountry.DoubleClick += new EventHandler(this.labelCountry_DoubleClick);
            this.comboCountry = NewCombo(g, 225, 148, 185, null, this.comboCountry_SelectedIndexChanged);
            this.buttonRandomizeIdentity = NewButton(g, "Randomize", 8, 174, 128, this.buttonRandomizeIdentity_Click);

            g = this.groupBoxBody = NewGroup(this.flowPanel, "Body and role", 250, 205);
            this.labelHeight = NewLabel(g, "Height", 8, 20);
            this.numericHeight = NewNumeric(g, 110, 18, 60, 255, this.numericHeight_ValueChanged);
            this.labelWeight = NewLabel(g, "Weight", 8, 46);
            this.numericWeight = NewNumeric(g, 110, 44, 60, 255, this.numericWeight_ValueChanged);
            this.labelBody = NewLabel(g, "Body", 8, 72);
            this.domainBody = NewDomain(g, 110, 70, 60, Codes(0, 9), this.domainBody_SelectedItemChanged);
            this.labelLegs = NewLabel(g, "Legs", 8, 98);
            this.domainLegs = NewDomain(g, 110, 96, 60, Codes(0, 5), this.domainLegs_SelectedItemChanged);
            this.labelPreferredFoot = NewLabel(g, "Foot", 8, 124);
            this.domainPreferredFoot = NewDomain(g, 110, 122, 60, Codes(0, 2), this.domainPreferredFoot_SelectedItemChanged);
            this.labelWeakFoot = NewLabel(g, "Weak foot", 8, 150);
            this.domainWeakFootAbility = NewDomain(g, 110, 148, 60, Codes(0, 5), this.domainWeakFootAbility_SelectedItemChanged);
            this.domainPreferredPosition = NewDomain(g, 8, 176, 232, null, this.domainPreferredPosition_SelectedItemChanged);

            g = this.groupBoxLook = NewGroup(this.flowPanel, "Look", 420, 235);
            this.labelSleeves = NewLabel(g, "Sleeves", 8, 20);
            this.domainSleeves = NewDomain(g, 80, 18, 60, Codes(0, 3), this.domainSleeves_SelectedItemChanged);
            this.labelSocks = NewLabel(g, "Socks", 200, 20);
            this.domainSocks = NewDomain(g, 250, 18, 60, Codes(0, 3), this.domainSocks_SelectedItemChanged);
            this.labelAccessories = NewLabel(g, "Accessories", 8, 46);
            this.domainAccessory1 = NewDomain(g, 80, 44, 60, Codes(0, 20), this.domainAccessory1_SelectedItemChanged);
            this.domainAccessory2 = NewDomain(g, 80, 70, 60, Codes(0, 20), this.domainAccessory2_SelectedItemChanged);
            this.domainAccessory3 = NewDomain(g, 80, 96, 60, Codes(0, 20), this.domainAccessory3_SelectedItemChanged);
            this.domainAccessory4 = NewDomain(g, 80, 122, 60, Codes(0, 20), this.domainAccessory4_SelectedItemChanged);
            this.domainAccessory5 = NewDomain(g, 80, 148, 60, Codes(0, 20), this.domainAccessory5_SelectedItemChanged);
            this.pictureColorAcc1 = NewSwatch(g, 146, 44, this.pictureColorAcc1_Click);
            this.pictureColorAcc2 = NewSwatch(g, 146, 70, this.pictureColorAcc2_Click);
            this.pictureColorAcc3 = NewSwatch(g, 146, 96, this.pictureColorAcc3_Click);
            this.pictureColorAcc4 = NewSwatch(g, 146, 122, this.pictureColorAcc4_Click);
            this.pictureColorAcc5 = NewSwatch(g, 146, 148, this.pictureColorAcc5_Click);
            this.labelShoes = NewLabel(g, "Boots", 200, 46);
            this.labelShoes.DoubleClick += new EventHandler(this.labelShoes_DoubleClick);
            this.numericShoes = NewNumeric(g, 250, 44, 60, 0, this.numericShoes_ValueChanged);
            this.viewer2DShoes = NewViewer(g, 200, 72, 128);
            this.viewer2DShoes.ButtonStripVisible = false;

            g = this.groupPlayForTeam = NewGroup(this.flowPanel, "Teams", 250, 235);
            this.listViewPlayingTeams = new ListView();
            this.listViewPlayingTeams.SetBounds(8, 18, 234, 90);
            this.listViewPlayingTeams.View = View.List;
            this.listViewPlayingTeams.SmallImageList = this.imageListTeamLogos;
            this.listViewPlayingTeams.MultiSelect = false;
            this.listViewPlayingTeams.DoubleClick += new EventHandler(this.listViewPlayingTeams_DoubleClick);
            g.Controls.Add(this.listViewPlayingTeams);
            this.labelWouldSignFor = NewLabel(g, "Would sign for", 8, 114);
            this.comboSignFor = NewCombo(g, 8, 130, 234, null, this.comboSignFor_SelectedIndexChanged);
            this.labelWouldNotSignFor = NewLabel(g, "Would not sign for", 8, 156);
            this.comboNotSignFor = NewCombo(g, 8, 172, 234, null, this.comboNotSignFor_SelectedIndexChanged);
            // No code drives these three: they stay disabled.
            this.comboClubTeam = NewCombo(g, 8, 202, 120, null, null);
            this.buttonCallNationalTeam = NewButton(g, "Call", 132, 201, 52, null);
            this.buttonRemoveNationalTeam = NewButton(g, "Remove", 188, 201, 54, null);
            this.comboClubTeam.Enabled = this.buttonCallNationalTeam.Enabled = this.buttonRemoveNationalTeam.Enabled = false;

            g = this.groupCareerDevelopment = NewGroup(this.flowPanel, "Career profile", 420, 180);
            this.labelPlayingStyle = NewLabel(g, "Playing style", 8, 20);
            this.domainPlayingStyle = NewDomain(g, 130, 18, 280, null, this.domainPlayingStyle_SelectedItemChanged);
            this.labelInternationalReputation = NewLabel(g, "Reputation", 8, 46);
            this.domainInternationalReputation = NewDomain(g, 130, 44, 60, Codes(1, 5), this.domainInternationalReputation_SelectedItemChanged);
            this.labelDevelopment = NewLabel(g, "Development", 8, 72);
            this.domainDevelopmentType = NewDomain(g, 130, 70, 60, Codes(1, 10), this.domainDevelopmentType_SelectedItemChanged);
            this.domainDevelopmentStyle = NewDomain(g, 200, 70, 60, Codes(1, 10), this.domainDevelopmentStyle_SelectedItemChanged);
            this.labelLearningSpeed = NewLabel(g, "Learning speed", 8, 98);
            this.numericLearningSpeed = NewNumeric(g, 130, 96, 60, 255, this.numericLearningSpeed_ValueChanged);
            this.labelRetirementAge = NewLabel(g, "Retirement age", 8, 124);
            this.numericRetirementAge = NewNumeric(g, 130, 122, 60, 99, this.numericRetirementAge_ValueChanged);
            this.labelCelebration = NewLabel(g, "Celebration", 8, 150);
            this.numericCelebration = NewNumeric(g, 130, 148, 60, 255, this.numericCelebration_ValueChanged);

            // Skills page
            g = this.groupGenerateAttributes = NewGroup(this.flowPanelSkills, "Overall", 290, 130);
            this.labelRandomize = NewLabel(g, "Overall", 8, 20);
            this.numericRandomize = NewNumeric(g, 110, 18, 60, 99, this.numericRandomize_ValueChanged);
            this.buttonRandomPoor = NewButton(g, "Poor", 8, 44, 90, this.buttonRandomPoor_Click);
            this.buttonRandomBelowAvg = NewButton(g, "Below average", 100, 44, 90, this.buttonRandomBelowAvg_Click);
            this.buttonRandomAverage = NewButton(g, "Average", 192, 44, 90, this.buttonRandomAverage_Click);
            this.buttonRandomAboveAvg = NewButton(g, "Above average", 8, 70, 90, this.buttonRandomAboveAvg_Click);
            this.buttonRandomGood = NewButton(g, "Good", 100, 70, 90, this.buttonRandomGood_Click);
            this.buttonRandomVeryGood = NewButton(g, "Very good", 192, 70, 90, this.buttonRandomVeryGood_Click);
            this.buttonRandomSuperstar = NewButton(g, "Superstar", 8, 96, 90, this.buttonRandomSuperstar_Click);

            g = this.groupGoalkeeperSkills = NewGroup(this.flowPanelSkills, "Goalkeeping", 290, 48);
            this.numericGoalkeeperSkills = NewNumeric(g, 8, 18, 60, 99, this.numericGoalkeeperSkills_ValueChanged);
            this.trackDiving = NewSlider(g, "Diving", out this.labelDiving, this.trackDiving_ValueChanged);
            this.trackHandling = NewSlider(g, "Handling", out this.labelHandling, this.trackHandling_ValueChanged);
            this.trackPositioning = NewSlider(g, "Positioning", out this.labelPositioning, this.trackPositioning_ValueChanged);
            this.trackReflexes = NewSlider(g, "Reflexes", out this.labelReflexes, this.trackReflexes_ValueChanged);

            g = this.groupDefensiveSkills = NewGroup(this.flowPanelSkills, "Defending", 290, 48);
            this.numericDefensiveSkills = NewNumeric(g, 8, 18, 60, 99, this.numericDefensiveSkills_ValueChanged);
            this.trackHeading = NewSlider(g, "Heading", out this.labelHeading, this.trackHeading_ValueChanged);
            this.trackAggression = NewSlider(g, "Aggression", out this.labelAggression, this.trackAggression_ValueChanged);
            this.trackTackling = NewSlider(g, "Tackling", out this.labelTackling, this.trackTackling_ValueChanged);
            this.trackMarking = NewSlider(g, "Marking", out this.labelMarking, this.trackMarking_ValueChanged);

            g = this.groupMidfielderSkills = NewGroup(this.flowPanelSkills, "Midfield", 290, 48);
            this.numericMidfielderSkills = NewNumeric(g, 8, 18, 60, 99, this.numericMidfielderSkills_ValueChanged);
            this.trackShortPassing = NewSlider(g, "Short-passing", out this.labelShortPassing, this.trackShortPassing_ValueChanged);
            this.trackLongPassing = NewSlider(g, "Long-passing", out this.labelLongPassing, this.trackLongPassing_ValueChanged);
            this.trackCrossing = NewSlider(g, "Crossing", out this.labelCrossing, this.trackCrossing_ValueChanged);
            this.trackBallControl = NewSlider(g, "Ball-control", out this.labelBallControl, this.trackBallControl_ValueChanged);

            g = this.groupAttackingSkills = NewGroup(this.flowPanelSkills, "Attacking", 290, 48);
            this.numericAttackingSkills = NewNumeric(g, 8, 18, 60, 99, this.numericAttackingSkills_ValueChanged);
            this.trackFinishing = NewSlider(g, "Finishing", out this.labelFinishing, this.trackFinishing_ValueChanged);
            this.trackShotPower = NewSlider(g, "Shot-power", out this.labelShotPower, this.trackShotPower_ValueChanged);
            this.trackLongShot = NewSlider(g, "Long-shots", out this.labelLongShot, this.trackLongShot_ValueChanged);
            this.trackFreeKick = NewSlider(g, "Free-kicks", out this.labelFreeKick, this.trackFreeKick_ValueChanged);
            this.trackDribbling = NewSlider(g, "Dribbling", out this.labelDribbling, this.trackDribbling_ValueChanged);

            g = this.groupGenericAttributes = NewGroup(this.flowPanelSkills, "Physical and mental", 290, 48);
            this.numericPhysicalSkills = NewNumeric(g, 8, 18, 60, 99, this.numericGenericSkills_ValueChanged);
            this.trackAcceleration = NewSlider(g, "Acceleration", out this.labelAcceleration, this.trackAcceleration_ValueChanged);
            this.trackSprintSpeed = NewSlider(g, "Sprint-speed", out this.labelSprintSpeed, this.trackSprintSpeed_ValueChanged);
            this.trackStamina = NewSlider(g, "Stamina", out this.labelStamina, this.trackStamina_ValueChanged);
            this.trackStrength = NewSlider(g, "Strength", out this.labelStrength, this.trackStrength_ValueChanged);
            this.trackReactions = NewSlider(g, "Reactions", out this.labelReactions, this.trackReactions_ValueChanged);
            this.trackTactical = NewSlider(g, "Tactics", out this.labelTactical, this.trackTactical_ValueChanged);
            this.trackPlayerPositioning = NewSlider(g, "Positioning", out this.labelPlayerPositioning, this.trackPlayerPositioning_ValueChanged);

            g = this.groupPlayerAttributes = NewGroup(this.flowPanelSkills, "Potential and composure", 290, 20);
            this.trackPotential = NewSlider(g, "Potential", out this.labelPotential, this.trackPotential_ValueChanged);
            this.trackPlayerComposure = NewSlider(g, "Composure", out this.labelPlayerComposure, this.trackPlayerComposure_ValueChanged);
            this.checkSelfish = NewCheck(g, "Selfish", this.checkSelfish_CheckedChanged);
            this.checkLongshottaker = NewCheck(g, "Long shot taker", this.checkLongshottaker_CheckedChanged);
            this.checkDiver = NewCheck(g, "Diver", this.checkDiver_CheckedChanged);
            this.checkHoldsup = NewCheck(g, "Holds up the ball", this.checkHoldsup_CheckedChanged);
            this.checkLatecrosser = NewCheck(g, "Late crosser", this.checkLatecrosser_CheckedChanged);
            this.checkEarlycrosser = NewCheck(g, "Early crosser", this.checkEarlycrosser_CheckedChanged);
            this.checkPlaymaker = NewCheck(g, "Playmaker", this.checkPlaymaker_CheckedChanged);
            this.checkOnetimepasser = NewCheck(g, "One-touch passer", this.checkOnetimepasser_CheckedChanged);
            this.checkLongthrows = NewCheck(g, "Long throws", this.checkLongthrows_CheckedChanged);
            this.checkTechnicaldribbler = NewCheck(g, "Technical dribbler", this.checkTechnicaldribbler_CheckedChanged);
            this.checkDivesintotackles = NewCheck(g, "Dives into tackles", this.checkDivesintotackles_CheckedChanged);

            g = this.groupGoalkeeperAttributes = NewGroup(this.flowPanelSkills, "Goalkeeper traits", 290, 20);
            this.checkRushesoutofgoal = NewCheck(g, "Rushes out of goal", this.checkRushesoutofgoal_CheckedChanged);
            this.checkStaysongoalline = NewCheck(g, "Stays on the goal line", this.checkStaysongoalline_CheckedChanged);
            this.checkPuncher = NewCheck(g, "Puncher", this.checkPuncher_CheckedChanged);
            this.checkPushesupforcorners = NewCheck(g, "Pushes up for corners", this.checkPushesupforcorners_CheckedChanged);
            this.checkComesforcrosses = NewCheck(g, "Comes for crosses", this.checkComesforcrosses_CheckedChanged);

            g = this.groupPositiveAttributes = NewGroup(this.flowPanelSkills, "Positive traits", 290, 20);
            this.checkHighTraining = NewCheck(g, "High training work rate", this.checkHighTraining_CheckedChanged);
            this.checkHighClubIdentification = NewCheck(g, "High club identification", this.checkHighClubIdentification_CheckedChanged);
            this.checkLeadership = NewCheck(g, "Leadership", this.checkLeadership_CheckedChanged);
            this.checkFlexible = NewCheck(g, "Flexible", this.checkFlexible_CheckedChanged);
            this.checkMediaDarling = NewCheck(g, "Media darling", this.checkMediaDarling_CheckedChanged);
            this.checkFansFavourite = NewCheck(g, "Fans' favourite", this.checkFansFavourite_CheckedChanged);
            this.checkAmbition = NewCheck(g, "Ambition", this.checkAmbition_CheckedChanged);
            this.checkAdaptability = NewCheck(g, "Adaptability", this.checkAdaptability_CheckedChanged);

            g = this.groupNegativeAttributes = NewGroup(this.flowPanelSkills, "Negative traits", 290, 20);
            this.checkLowconcentration = NewCheck(g, "Low concentration", this.checkLowconcentration_CheckedChanged);
            this.checkInflexible = NewCheck(g, "Inflexible", this.checkInflexible_CheckedChanged);
            this.checkLowTraining = NewCheck(g, "Low training work rate", this.checkLowTraining_CheckedChanged);
            this.checkLowClubIdentification = NewCheck(g, "Low club identification", this.checkLowClubIdentification_CheckedChanged);
            this.checkScandalProne = NewCheck(g, "Scandal prone", this.checkScandalProne_CheckedChanged);
            this.checkInjuryProne = NewCheck(g, "Injury prone", this.checkInjuryProne_CheckedChanged);

            // Face page
            g = this.groupBox2 = NewGroup(this.flowPanelFace, "Generic look", 440, 210);
            this.labelFaceType = NewLabel(g, "Face type", 8, 20);
            this.numericFaceType = NewNumeric(g, 110, 18, 70, 0, this.numericFaceType_ValueChanged);
            this.labelHairType = NewLabel(g, "Hair type", 8, 46);
            this.numericHairType = NewNumeric(g, 110, 44, 70, 0, this.numericHairType_ValueChanged);
            this.labelHeadType = NewLabel(g, "Head type", 8, 72);
            this.numericHeadType = NewNumeric(g, 110, 70, 70, 0, this.numericHeadType_ValueChanged);
            this.labelFacialHair = NewLabel(g, "Facial hair", 8, 98);
            this.domainFacialHair = NewCombo(g, 110, 96, 150, Codes(1, 30), this.domainFacialHair_SelectedItemChanged);
            this.labelHairColor = NewLabel(g, "Hair colour", 8, 124);
            this.domainHairColor = NewCombo(g, 110, 122, 150, Codes(1, 20), this.domainHairColor_SelectedItemChanged);
            this.labelLowmedhairtypeid = NewLabel(g, "Hair length", 8, 150);
            this.domainLowmedhairtypeid = NewDomain(g, 110, 148, 70, Codes(0, 10), this.domainLowmedhairtypeid_SelectedItemChanged);
            this.buttonRandomizeAppearance = NewButton(g, "Randomize", 8, 176, 120, this.buttonRandomizeAppearance_Click);
            this.viewer2DPlayerGui = NewViewer(g, 300, 16, 128);

            g = this.groupBoxAppearance = NewGroup(this.flowPanelFace, "Face and hair textures", 290, 20);
            this.checkShowTextures = NewCheck(g, "Show", this.checkShowTextures_CheckedChanged);
            this.viewer2DFaceTexture = NewViewer(g, 8, 42, 128);
            this.viewer2DHairTexture = NewViewer(g, 150, 42, 128);
            g.Height = 200;

            g = this.groupBox3D = NewGroup(this.flowPanelFace, "3D head", 276, 20);
            this.checkShow3D = NewCheck(g, "Show", this.checkShow3D_CheckedChanged);
            this.tool3D = new ToolStrip();
            this.tool3D.Dock = DockStyle.None;
            this.tool3D.GripStyle = ToolStripGripStyle.Hidden;
            this.tool3D.Location = new Point(70, 14);
            this.buttonImport3DModel = new ToolStripButton("Import", null, this.buttonImport3DModel_Click);
            this.buttonExport3DModel = new ToolStripButton("Export", null, this.buttonExport3DModel_Click);
            this.buttonRemove3DModel = new ToolStripButton("Remove", null, this.buttonRemove3DModel_Click);
            this.toolPhoto = new ToolStripButton("Photo", null, this.toolPhoto_Click);
            this.tool3D.Items.AddRange(new ToolStripItem[] { this.buttonImport3DModel, this.buttonExport3DModel, this.buttonRemove3DModel, this.toolPhoto });
            g.Controls.Add(this.tool3D);
            this.viewer3D = new Viewer3D();
            this.viewer3D.BackColor = Color.Gray;
            this.viewer3D.BorderStyle = BorderStyle.Fixed3D;
            this.viewer3D.LightDirectionZ = -1F;
            this.viewer3D.ViewY = 0F;
            this.viewer3D.ViewZ = 30F;
            this.viewer3D.SetBounds(8, 44, 260, 257);
            g.Controls.Add(this.viewer3D);
            g.Height = 310;

            // Career page
            g = this.groupStats = NewGroup(this.flowPanelStats, "Statistics", 260, 210);
            this.labelLeague = NewLabel(g, "League", 110, 18);
            this.labelCup = NewLabel(g, "Cup", 180, 18);
            this.labelAppearances = NewLabel(g, "Appearances", 8, 42);
            this.numericAppearancesLeague = NewNumeric(g, 110, 40, 60, 999, this.numericAppearancesLeague_ValueChanged);
            this.numericAppearancesCup = NewNumeric(g, 180, 40, 60, 999, this.numericAppearancesCup_ValueChanged);
            this.labelGoals = NewLabel(g, "Goals", 8, 68);
            this.numericGoalsLeague = NewNumeric(g, 110, 66, 60, 999, this.numericGoalsLeague_ValueChanged);
            this.numericGoalsCup = NewNumeric(g, 180, 66, 60, 999, this.numericGoalsCup_ValueChanged);
            this.labelAssists = NewLabel(g, "Assists", 8, 94);
            this.numericAssistsLeague = NewNumeric(g, 110, 92, 60, 999, this.numericAssistsLeague_ValueChanged);
            this.numericAssistsCup = NewNumeric(g, 180, 92, 60, 999, this.numericAssistsCup_ValueChanged);
            this.labelYellowCards = NewLabel(g, "Yellow cards", 8, 120);
            this.numericYellowCardsLeague = NewNumeric(g, 110, 118, 60, 999, this.numericYellowCardsLeague_ValueChanged);
            this.numericYellowCardsCup = NewNumeric(g, 180, 118, 60, 999, this.numericYellowCardsCup_ValueChanged);
            this.labelRedCards = NewLabel(g, "Suspended", 8, 146);
            this.checkDisqualifiedLeague = NewCheck(g, "", this.checkDisqualifiedLeague_CheckedChanged);
            this.checkDisqualifiedLeague.Location = new Point(110, 144);
            this.checkDisqualifiedCup = NewCheck(g, "", this.checkDisqualifiedCup_CheckedChanged);
            this.checkDisqualifiedCup.Location = new Point(180, 144);
            this.labelCleanSheets = NewLabel(g, "Clean sheets", 8, 172);
            this.numericCleanSheets = NewNumeric(g, 110, 170, 60, 999, this.numericCleanSheets_ValueChanged);
            g.Height = 210;

            g = this.groupForm = NewGroup(this.flowPanelStats, "Form and fitness", 300, 160);
            this.labelForm = NewLabel(g, "Form", 8, 20);
            this.numericForm = NewNumeric(g, 110, 18, 60, 255, this.numericForm_ValueChanged);
            this.labelMorale = NewLabel(g, "Morale", 8, 46);
            this.numericMorale = NewNumeric(g, 110, 44, 60, 255, this.numericMorale_ValueChanged);
            this.labelFatigue = NewLabel(g, "Fatigue", 8, 72);
            this.numericFatigue = NewNumeric(g, 110, 70, 60, 255, this.numericFatigue_ValueChanged);
            this.labelInjuryDays = NewLabel(g, "Days out", 8, 98);
            this.numericInjurydays = NewNumeric(g, 110, 96, 60, 999, this.numericInjurydays_ValueChanged);
            this.labelInjury = NewLabel(g, "Injury", 8, 124);
            this.comboInjury = NewCombo(g, 110, 122, 180, null, this.comboInjury_SelectedIndexChanged);

            g = this.groupContract = NewGroup(this.flowPanelStats, "Contract", 300, 110);
            this.labelContractState = NewLabel(g, "Status", 8, 20);
            this.comboContractState = NewCombo(g, 110, 18, 60, Codes(0, 3), this.comboContractState_SelectedIndexChanged);
            this.labelWage = NewLabel(g, "Wage", 8, 46);
            this.numericWage = NewNumeric(g, 110, 44, 100, 100000000, this.numericWage_ValueChanged);
            this.labelBonus = NewLabel(g, "Bonus", 8, 72);
            this.numericBonus = NewNumeric(g, 110, 70, 100, 100000000, this.numericBonus_ValueChanged);
            // The bonus type is neither loaded nor saved by this form: the list stays disabled.
            this.comboBonusType = NewCombo(g, 215, 70, 75, null, null);
            this.comboBonusType.Enabled = false;

            this.tabEditPlayer.TabPages.AddRange(new TabPage[] { this.pageInfo, this.pageSkills, this.pageFace, this.pageStats });
            this.tabEditPlayer.SelectedIndexChanged += new EventHandler(this.tabEditPlayer_SelectedIndexChanged);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.tabEditPlayer);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PlayerForm";
            this.Text = "Players";
            this.Load += new EventHandler(this.PlayerForm_Load);
            this.ResumeLayout(false);
        }

        private static string[] Codes(int first, int last)
        {
            string[] codes = new string[last - first + 1];
            for (int i = 0; i < codes.Length; i++)
                codes[i] = (first + i).ToString();
            return codes;
        }

        private static TabPage NewPage(string text, out FlowLayoutPanel flow)
        {
            TabPage page = new TabPage(text);
            flow = new FlowLayoutPanel();
            flow.AutoScroll = true;
            flow.Dock = DockStyle.Fill;
            page.Controls.Add(flow);
            return page;
        }

        private static GroupBox NewGroup(Control parent, string text, int width, int height)
        {
            GroupBox group = new GroupBox();
            group.Text = text;
            group.Size = new Size(width, height);
            parent.Controls.Add(group);
            return group;
        }

        private static Label NewLabel(Control parent, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        private static TextBox NewText(Control parent, int x, int y, EventHandler changed)
        {
            TextBox text = new TextBox();
            text.SetBounds(x, y, 185, 20);
            text.TextChanged += changed;
            parent.Controls.Add(text);
            return text;
        }

        private static Button NewButton(Control parent, string text, int x, int y, int width, EventHandler click)
        {
            Button button = new Button();
            button.SetBounds(x, y, width, 23);
            button.Text = text;
            if (click != null)
                button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A maximum of 0 is set later from the players table (Preset).
        /// </summary>
        private static NumericUpDown NewNumeric(Control parent, int x, int y, int width, decimal maximum, EventHandler changed)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.SetBounds(x, y, width, 20);
            numeric.Maximum = maximum;
            numeric.ValueChanged += changed;
            parent.Controls.Add(numeric);
            return numeric;
        }

        private static DomainUpDown NewDomain(Control parent, int x, int y, int width, string[] items, EventHandler changed)
        {
            DomainUpDown domain = new DomainUpDown();
            domain.SetBounds(x, y, width, 20);
            domain.ReadOnly = true;
            if (items != null)
                domain.Items.AddRange(items);
            domain.SelectedItemChanged += changed;
            parent.Controls.Add(domain);
            return domain;
        }

        private static ComboBox NewCombo(Control parent, int x, int y, int width, string[] items, EventHandler changed)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SetBounds(x, y, width, 21);
            if (items != null)
                combo.Items.AddRange(items);
            if (changed != null)
                combo.SelectedIndexChanged += changed;
            parent.Controls.Add(combo);
            return combo;
        }

        private static PictureBox NewSwatch(Control parent, int x, int y, EventHandler click)
        {
            PictureBox swatch = new PictureBox();
            swatch.BorderStyle = BorderStyle.FixedSingle;
            swatch.SetBounds(x, y, 20, 20);
            swatch.Click += click;
            parent.Controls.Add(swatch);
            return swatch;
        }

        private static Viewer2D NewViewer(Control parent, int x, int y, int size)
        {
            Viewer2D viewer = new Viewer2D();
            viewer.BackColor = Color.Transparent;
            viewer.ImageLayout = ImageLayout.Stretch;
            viewer.ImageSize = new Size(size, size);
            viewer.Location = new Point(x, y);
            viewer.Size = new Size(size, size + 25);
            parent.Controls.Add(viewer);
            return viewer;
        }

        /// <summary>
        /// Check boxes go one per row below what the group holds, and the group grows to fit.
        /// </summary>
        private static CheckBox NewCheck(Control group, string text, EventHandler changed)
        {
            CheckBox check = new CheckBox();
            check.AutoSize = true;
            check.Location = new Point(8, group.Height - 4);
            check.Text = text;
            check.CheckedChanged += changed;
            group.Controls.Add(check);
            group.Height += 22;
            return check;
        }

        /// <summary>
        /// A 0..99 slider with its caption on the row below what the group holds.
        /// </summary>
        private static TrackBar NewSlider(Control group, string caption, out Label label, EventHandler changed)
        {
            int y = group.Height - 4;
            label = NewLabel(group, caption + " 0", 8, y + 6);
            TrackBar track = new TrackBar();
            track.AutoSize = false;
            track.SetBounds(110, y, 170, 26);
            track.Maximum = 99;
            track.TickStyle = TickStyle.None;
            track.ValueChanged += changed;
            group.Controls.Add(track);
            group.Height += 28;
            return track;
        }
    }
}
