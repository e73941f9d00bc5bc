/*
 * Edits one team at a time: each handler writes a control's value straight into the team being
 * edited (m_CurrentTeam) or into the kit shown on the kit page (m_CurrentKit). The constructor
 * hooks up the team picker's callbacks, the prestige, chemistry and overall handlers and the image
 * viewers. On load, Preset sets each control's limits from the open database and hands the team
 * list to the picker; the team it then selects comes back through SelectTeam into LoadTeam. Kit
 * and formation handlers check m_ChangeKitFlag and m_ChangeFormationFlag, so they do nothing while
 * those flags are off. The handlers read m_CurrentTeam without a null check, so a team must be
 * loaded before any control changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08 {
    public partial class TeamForm : System.Windows.Forms.Form {
        /// <summary>
        /// The team every page edits; it is set through SelectTeam and LoadTeam, and the handlers
        /// write into it directly.
        /// </summary>
        private Team m_CurrentTeam;
        private Team m_CurrentAvailableTeam;
        /// <summary>
        /// The kit shown on the kit page; the colour, placement, collar and number handlers write
        /// into it, and radioKit_CheckedChanged replaces it.
        /// </summary>
        private Kit m_CurrentKit;
        /// <summary>
        /// This team's kit list: checkKit_CheckedChanged uses it to tell whether a kit type exists,
        /// and adds kits to it or removes them.
        /// </summary>
        private KitList m_CurrentKitList;
        private TeamPlayer m_CurrentTeamPlayer;
        private Player m_CurrentAvailablePlayer;
        private bool m_IsLoaded;
        /// <summary>
        /// Starts false; radioKit_CheckedChanged acts only while it is true, and turns it off while
        /// it loads a kit so that the radio changes made during loading do nothing.
        /// </summary>
        private bool m_ChangeKitFlag;
        private bool m_ChangeAvailablePlayerFlag = true;
        private bool m_ChangeNumberFlag = true;
        /// <summary>
        /// Starts false; the offside, formation and tactic handlers write to the team only while it
        /// is true.
        /// </summary>
        private bool m_ChangeFormationFlag;
        private SortOrder m_SortOrder = SortOrder.Ascending;

        /// <summary>
        /// Team colours; a team stores a 1-based index into this table.
        /// </summary>
        private static Color[] c_TeamColorPalette = new Color[] {
            Color.White, Color.Black, Color.FromArgb(200, 16, 46), Color.FromArgb(120, 20, 40),
            Color.FromArgb(240, 120, 30), Color.FromArgb(250, 215, 30), Color.FromArgb(40, 150, 60), Color.FromArgb(10, 80, 40),
            Color.FromArgb(110, 180, 230), Color.FromArgb(30, 80, 180), Color.FromArgb(15, 30, 90), Color.FromArgb(110, 40, 140),
            Color.FromArgb(150, 150, 150), Color.FromArgb(180, 150, 90), Color.FromArgb(240, 140, 170), Color.FromArgb(90, 60, 30)
        };

        /// <summary>
        /// InitializeComponent must run first: it creates every control that the callbacks and
        /// delegates below attach to.
        /// </summary>
        public TeamForm() {
            InitializeComponent();

            // The top picker calls these methods to select, create, delete, clone or refresh a
            // team.
            pickUpControl.SelectObject = new PickUpControl.PickUpCallback(SelectTeam);
            pickUpControl.CreateObject = new PickUpControl.PickUpCallback(CreateTeam);
            pickUpControl.DeleteObject = new PickUpControl.PickUpCallback(DeleteTeam);
            pickUpControl.CloneObject = new PickUpControl.PickUpCallback(CloneTeam);
            pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshTeam);
            // The available-players strip only filters: it hands over the filter object.
            pickUpAvailablePlayers.SelectObject = new PickUpControl.PickUpCallback(AvailablePlayersFilterChanged);

            // Each delegate passes the control and its value as an int; the numeric boxes hold
            // decimals and are cast, while a TrackBar's Value is already an int.
            numericStarsDomesticPrestige.ValueChanged += delegate { DomesticPrestigeChanged(numericStarsDomesticPrestige, (int)numericStarsDomesticPrestige.Value); };
            numericStarsInternationalPrestige.ValueChanged += delegate { InternationalPrestigeChanged(numericStarsInternationalPrestige, (int)numericStarsInternationalPrestige.Value); };
            labeledTrackChemistry.ValueChanged += delegate { ChemistryChanged(labeledTrackChemistry, labeledTrackChemistry.Value); };
            labeledTrackOverall.ValueChanged += delegate { OverallChanged(labeledTrackOverall, labeledTrackOverall.Value); };

            // A null handler hides that viewer's button (see SetViewer), so the number viewers
            // have no remove button and the adboard viewer offers only image import.
            SetViewer(viewer2DGameLogo, ImportFshGameLogo, ExportFshGameLogo, ImportImageGameLogo, DeleteGameLogo);
            SetViewer(viewer2DGuiLogo, ImportFshGuiLogo, ExportFshGuiLogo, ImportImageGuiLogo, DeleteGuiLogo);
            SetViewer(viewer2DGuiBanner, ImportFshGuiBanner, ExportFshGuiBanner, ImportImageGuiBanner, DeleteGuiBanner);
            SetViewer(viewer2DKitTexture, ImportFshKitTexture, ExportFshKitTexture, ImportImageKitTexture, DeleteKitTexture);
            SetViewer(viewer2DMiniKit, ImportFshMiniKit, ExportFshMiniKit, ImportImageMiniKit, DeleteMiniKit);
            SetViewer(viewer2DJerseyNumbers, ImportFshJerseyNumbers, ExportFshJerseyNumbers, ImportImageJerseyNumbers, null);
            SetViewer(viewer2DShortsNumbers, ImportFshShortsNumbers, ExportFshShortsNumbers, ImportImageShortsNumbers, null);
            // Adboards are saved with their button; the picture is only replaced here.
            SetViewer(viewer2DAdboard, null, null, ImportImageAdboard, null);
        }

        /// <summary>
        /// Stores the four handlers and shows the FSH import, FSH export and remove buttons only
        /// when their handler is set; the image-import button is left as it is.
        /// </summary>
        private static void SetViewer(Viewer2D viewer, Viewer2D.FshImportHandler fshImport, Viewer2D.FshExportHandler fshExport, Viewer2D.ImageImportHandler imageImport, Viewer2D.ImageDeleteHandler delete) {
            viewer.FshImport = fshImport;
            viewer.FshExport = fshExport;
            viewer.ImageImport = imageImport;
            viewer.ImageDelete = delete;
            viewer.buttonImportFsh.Visible = fshImport != null;
            viewer.buttonExportFsh.Visible = fshExport != null;
            viewer.buttonRemove.Visible = delete != null;
        }

        /// <summary>
        /// Builds a new array on each call. A radio's position in it is the kit type: 0 home, 1
        /// away, 2 goalkeeper, 3 third, in the order the designer names them. Array.IndexOf on this
        /// array turns a sender into its kit type.
        /// </summary>
        private RadioButton[] KitRadios {
            get { return new RadioButton[] { radioHomeKit, radioAwayKit, radioGoalkeeperKit, radioThirdKit }; }
        }

        /// <summary>
        /// The tick boxes in the same kit-type order as KitRadios, so the same index links a box,
        /// its radio and its kit type.
        /// </summary>
        private CheckBox[] KitChecks {
            get { return new CheckBox[] { checkHomeKit, checkAwayKit, checkGkKit, checkThirdKit }; }
        }

        /// <summary>
        /// Only hides the form; the current team, kit and flags are kept.
        /// </summary>
        public void Clean() {
            this.Visible = false;
        }

        /// <summary>
        /// Limits from the open database, fresh lists for the combos and the pickers; the team list
        /// goes last, since it selects a team.
        /// </summary>
        public void Preset() {
            // MaxValues gives the largest value each table field can hold, and the code uses it as
            // the upper limit of the matching control, so no value the user enters can exceed its
            // field.
            TableDescriptor teams = FifaEnvironment.FifaDb.Table[TI.teams].TableDescriptor;
            TableDescriptor kits = FifaEnvironment.FifaDb.Table[TI.teamkits].TableDescriptor;
            numericTeamId.Minimum = FifaEnvironment.Teams.MinId;
            numericTeamId.Maximum = FifaEnvironment.Teams.MaxId;
            numericBall.Maximum = teams.MaxValues[FI.teams_balltype];
            numericAdboards.Maximum = teams.MaxValues[FI.teams_adboard];
            numericInitialBudget.Maximum = teams.MaxValues[FI.teams_initialtransferbudget];
            numericStarsDomesticPrestige.Maximum = teams.MaxValues[FI.teams_domesticprestige];
            numericStarsInternationalPrestige.Maximum = teams.MaxValues[FI.teams_internationalprestige];
            labeledTrackChemistry.Maximum = teams.MaxValues[FI.teams_teamchemistry];
            labeledTrackOverall.Maximum = teams.MaxValues[FI.teams_overallrating];
            numericCollar.Maximum = kits.MaxValues[FI.teamkits_collargeometry];
            numericJerseyNumberColorId.Maximum = kits.MaxValues[FI.teamkits_jerseynumbercolorid];
            numericShortsNumberColorId.Maximum = kits.MaxValues[FI.teamkits_shortsnumbercolorid];
            // Old items are removed so that no stale team, stadium or country stays selectable;
            // the commentary combo is left out because its language list is fixed in the designer.
            foreach(ComboBox combo in new ComboBox[] { comboStadiums, comboTrainingStadium, comboOpponent, comboTeamCountry, comboYouthPlayers, comboPrimaryPlayers, comboSecondaryPlayers, comboTeamFormation }) {
                combo.Items.Clear();
            }
            // These line up with the designer's FilterByList entries: "All" has no list (null),
            // then teams, countries and leagues.
            pickUpAvailablePlayers.FilterValues = new IdArrayList[] { null, FifaEnvironment.Teams, FifaEnvironment.Countries, FifaEnvironment.Leagues };
            pickUpControl.ObjectList = FifaEnvironment.Teams;
        }

        private void TeamForm_Load(object sender, EventArgs e) {
            // Set before Preset, which selects the first team.
            m_IsLoaded = true;
            Preset();
        }

        /// <summary>
        /// The picker's selection callback: it fills every page from the chosen team and returns
        /// that team as the picker's selection.
        /// </summary>
        private Team SelectTeam(object sender, object obj) {
            Team team = (Team)obj;
            LoadTeam(team);
            return team;
        }

        #region General page
        /// <summary>
        /// Runs on each keystroke, so the team always holds what the box shows; the database name
        /// is a separate field from the displayed names.
        /// </summary>
        private void textDatabaseTeamName_TextChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_teamname = textDatabaseTeamName.Text;
        }

        private void textFullTeamName_TextChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_FullName = textFullTeamName.Text;
        }

        private void textStandardTeamName_TextChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_Name = textStandardTeamName.Text;
            // The picker shows this name.
            pickUpControl.SwitchObject(m_CurrentTeam);
        }

        private void textShortTeamName_TextChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_ShortName = textShortTeamName.Text;
        }

        /// <summary>
        /// The stadium, opponent and country combos: each sets the linked object and its id; no
        /// selection changes nothing.
        /// </summary>
        private void comboGeneric_SelectedIndexChanged(object sender, EventArgs e) {
            // One handler serves the seven general combos; a null or non-IdObject selection
            // returns before anything is written.
            IdObject obj = ((ComboBox)sender).SelectedItem as IdObject;
            if(obj == null) {
                return;
            }
            // Each branch sets both the linked object and its stored id, so the two always agree.
            if(sender == comboStadiums) {
                m_CurrentTeam.m_Stadium = (Stadium)obj;
                m_CurrentTeam.m_stadiumid = obj.Id;
            }
            else if(sender == comboTrainingStadium) {
                m_CurrentTeam.m_TrainingStadium = (Stadium)obj;
                m_CurrentTeam.m_trainingstadiumid = obj.Id;
            }
            else if(sender == comboOpponent) {
                m_CurrentTeam.m_OpponentTeam = (Team)obj;
                m_CurrentTeam.m_opponent = obj.Id;
            }
            else if(sender == comboYouthPlayers) {
                m_CurrentTeam.m_YouthCountry = (Country)obj;
                m_CurrentTeam.m_signsyouthplayersfrom = obj.Id;
            }
            else if(sender == comboPrimaryPlayers) {
                m_CurrentTeam.m_PrimaryCountry = (Country)obj;
                m_CurrentTeam.m_signsplayersfromprimary = obj.Id;
            }
            else if(sender == comboSecondaryPlayers) {
                m_CurrentTeam.m_SecondaryCountry = (Country)obj;
                m_CurrentTeam.m_signsplayersfromsecondary = obj.Id;
            }
            else if(!m_CurrentTeam.IsNationalTeam()) {
                // A club is stored by the national team id of its country (Team.LinkCountry).
                Country country = (Country)obj;
                m_CurrentTeam.m_Country = country;
                m_CurrentTeam.m_country_id = country.m_NationalTeamId;
            }
        }

        /// <summary>
        /// The combo's index is stored as the id, so the designer's list order is the stored order:
        /// "German", at index 2, stores 2.
        /// </summary>
        private void comboSpeechLanguage_SelectedIndexChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_speechcountryid = comboSpeechLanguage.SelectedIndex;
        }

        /// <summary>
        /// The index is stored as the size: Small 0, Medium 1, Large 2, Very large 3.
        /// </summary>
        private void domainHomeCrowd_SelectedItemChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_homecrowdsize = domainHomeCrowd.SelectedIndex;
        }

        private void numericInitialBudget_ValueChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_initialtransferbudget = (int)numericInitialBudget.Value;
        }
        #endregion

        #region Kit page
        /// <summary>
        /// Shows the kit of the checked type; the flag is off while LoadTeam sets the radios.
        /// </summary>
        private void radioKit_CheckedChanged(object sender, EventArgs e) {
            // Unchecking one radio and checking another fires this twice; only the radio that
            // became checked goes on.
            RadioButton radio = (RadioButton)sender;
            if(!m_ChangeKitFlag || !radio.Checked) {
                return;
            }
            m_ChangeKitFlag = false;
            // The radio's index in KitRadios is the kit type that GetKit looks up.
            m_CurrentKit = m_CurrentTeam.GetKit(Array.IndexOf(KitRadios, radio));
            LoadKitPage();
            m_ChangeKitFlag = true;
        }

        /// <summary>
        /// Ticking a kit type adds that kit; unticking removes a goalkeeper or third kit, while
        /// home and away kits stay. A third kit also enters or leaves the rewards.
        /// </summary>
        private void checkKit_CheckedChanged(object sender, EventArgs e) {
            CheckBox check = (CheckBox)sender;
            int kittype = Array.IndexOf(KitChecks, check);
            // Comparing the tick with whether the kit exists means a box set to match the existing
            // state adds or removes nothing, which also prevents a second kit of the same type.
            bool used = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id, kittype);
            if(check.Checked && !used) {
                // A new kit goes into both the team's list and the global kit list so that the two
                // stay in step.
                Kit kit = new Kit(m_CurrentTeam.Id, kittype);
                m_CurrentKitList.InsertId(kit);
                FifaEnvironment.Kits.InsertId(kit);
                if(kittype == 3) {
                    FifaEnvironment.Rewards.Add3rdKit(m_CurrentTeam.Id);
                }
            }
            else if(!check.Checked && used) {
                // Home (0) and away (1) kits cannot be removed: the box is ticked again, which
                // fires this handler once more with nothing to change, and the return skips the
                // removal.
                if(kittype < 2) {
                    check.Checked = true;
                    return;
                }
                Kit kit = m_CurrentKitList.GetKit(m_CurrentTeam.Id, kittype);
                m_CurrentKitList.RemoveId(kit);
                FifaEnvironment.Kits.RemoveId(kit);
                if(kittype == 3) {
                    FifaEnvironment.Rewards.Remove3rdKit(m_CurrentTeam.Id);
                }
                // When the removed kit is the one shown, checking the home radio makes
                // radioKit_CheckedChanged load the home kit instead, provided m_ChangeKitFlag is
                // on.
                if(kit == m_CurrentKit) {
                    radioHomeKit.Checked = true;
                }
            }
            // Only kit types that exist can be selected; unticking Goalie, for example, disables
            // the Goalie radio.
            KitRadios[kittype].Enabled = check.Checked;
        }

        /// <summary>
        /// Colour ids are 1-based indices into the colour list; the selector is 0-based. Returns
        /// the id chosen, or the old one on cancel.
        /// </summary>
        private static int PickColor(PictureBox picture, int colorId) {
            // The selector opens at colorId - 1. With colorId 3 it opens at index 2; choosing
            // index 5 returns 6 and paints the box, while cancel returns 3 and leaves the box as
            // it was.
            ColorSelector colorSelector = new ColorSelector(FifaEnvironment.Colors.Palette(), colorId - 1);
            if(colorSelector.ShowDialog() == DialogResult.OK) {
                colorId = colorSelector.SelectedIndex + 1;
                picture.BackColor = colorSelector.SelectedColor;
            }
            // ShowDialog does not dispose the form, so it is disposed here.
            colorSelector.Dispose();
            return colorId;
        }

        private void pictureJerseyColor1_Click(object sender, EventArgs e) {
            m_CurrentKit.m_jerseycolor1 = PickColor(pictureJerseyColor1, m_CurrentKit.m_jerseycolor1);
        }

        private void pictureJerseyColor2_Click(object sender, EventArgs e) {
            m_CurrentKit.m_jerseycolor2 = PickColor(pictureJerseyColor2, m_CurrentKit.m_jerseycolor2);
        }

        private void pictureJerseyColor3_Click(object sender, EventArgs e) {
            m_CurrentKit.m_jerseycolor3 = PickColor(pictureJerseyColor3, m_CurrentKit.m_jerseycolor3);
        }

        private void pictureNameColor_Click(object sender, EventArgs e) {
            m_CurrentKit.m_namecolor = PickColor(pictureNameColor, m_CurrentKit.m_namecolor);
        }

        private void pictureShortNumberColor_Click(object sender, EventArgs e) {
            m_CurrentKit.m_shortnumbercolor = PickColor(pictureShortNumberColor, m_CurrentKit.m_shortnumbercolor);
        }

        /// <summary>
        /// The placement index is stored as the value: None 0, Top 1, Bottom 2 (for the shorts:
        /// None, Left, Right).
        /// </summary>
        private void domainNamePlacement_SelectedItemChanged(object sender, EventArgs e) {
            m_CurrentKit.m_nameplacement = domainNamePlacement.SelectedIndex;
        }

        private void domainShortNumberPlacement_SelectedItemChanged(object sender, EventArgs e) {
            m_CurrentKit.m_shortnumberplacement = domainShortNumberPlacement.SelectedIndex;
        }

        private void checkNumberBack_CheckedChanged(object sender, EventArgs e) {
            m_CurrentKit.m_numberplacementback = checkNumberBack.Checked;
        }

        private void checkNumberFront_CheckedChanged(object sender, EventArgs e) {
            m_CurrentKit.m_numberplacementfront = checkNumberFront.Checked;
        }

        private void numericCollar_ValueChanged(object sender, EventArgs e) {
            // The collar is part of the 3D model, so the view is redrawn after the value is
            // stored.
            m_CurrentKit.m_collargeometry = (int)numericCollar.Value;
            ShowKit3D();
        }

        private void numericJerseyNumberColorId_ValueChanged(object sender, EventArgs e) {
            // The id is stored first, and then the preview shows the number font for that id.
            m_CurrentKit.m_jerseynumbercolorid = (int)numericJerseyNumberColorId.Value;
            viewer2DJerseyNumbers.Picture = JerseyFont.GetJerseyFont(m_CurrentKit.m_jerseynumbercolorid);
        }

        private void numericShortsNumberColorId_ValueChanged(object sender, EventArgs e) {
            m_CurrentKit.m_shortsnumbercolorid = (int)numericShortsNumberColorId.Value;
            viewer2DShortsNumbers.Picture = ShortsFont.GetShortsFont(m_CurrentKit.m_shortsnumbercolorid);
        }

        private void numericShortsNumberHotSpotId_ValueChanged(object sender, EventArgs e) {
            m_CurrentKit.m_shortsnumberhotspotid = (int)numericShortsNumberHotSpotId.Value;
        }

        /// <summary>
        /// The designer also wires the long-sleeve box to this handler, so toggling sleeves redraws
        /// the 3D kit too.
        /// </summary>
        private void checkShow3D_CheckedChanged(object sender, EventArgs e) {
            ShowKit3D();
        }
        #endregion

        #region Ball, adboard and flags pages
        private void RefreshBall(Ball ball) {
            // A null ball clears the picture instead of keeping the previous ball's texture.
            viewer2DBall.Picture = ball == null ? null : ball.GetBallTexture();
        }

        private void numericBall_ValueChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_balltype = (int)numericBall.Value;
            // The stored id is updated first, and the ball object is then looked up by it so that
            // the object and the id match.
            m_CurrentTeam.m_Ball = (Ball)FifaEnvironment.Balls.SearchId(m_CurrentTeam.m_balltype);
            RefreshBall(m_CurrentTeam.m_Ball);
        }

        private void GetAndShowAdboards() {
            // The picture is read by the team's adboard id; a freshly read picture has nothing to
            // save, so the save button is turned off.
            viewer2DAdboard.Picture = Adboard.GetAdboard(m_CurrentTeam.m_adboardid);
            buttonSaveAdboards.Enabled = false;
        }

        private void numericAdboards_ValueChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_adboardid = (int)numericAdboards.Value;
            m_CurrentTeam.m_Adboard = (Adboard)FifaEnvironment.Adboards.SearchId(m_CurrentTeam.m_adboardid);
            GetAndShowAdboards();
        }

        private void buttonSaveAdboards_Click(object sender, EventArgs e) {
            // The button stays enabled when SetAdboard returns false, so the save can be tried
            // again.
            buttonSaveAdboards.Enabled = !Adboard.SetAdboard(m_CurrentTeam.m_adboardid, (Bitmap)viewer2DAdboard.Picture);
        }

        /// <summary>
        /// One viewer per image of the team's flags file; an imported image waits in its viewer
        /// until the save button writes them all.
        /// </summary>
        private void GetAndShowFlags() {
            // The old viewers are removed before the new team's flags are added; a null flag array
            // leaves the panel empty.
            flowPanelFlags.Controls.Clear();
            Bitmap[] flags = m_CurrentTeam.GetFlags();
            if(flags != null) {
                foreach(Bitmap flag in flags) {
                    Viewer2D viewer = NewViewer(new Size(128, 128), ImageLayout.Zoom);
                    viewer.Size = new Size(128, 153);
                    SetViewer(viewer, null, null, ImportImageFlag, null);
                    viewer.Picture = flag;
                    flowPanelFlags.Controls.Add(viewer);
                }
            }
            buttonSaveFlags.Enabled = false;
        }

        private void buttonSaveFlags_Click(object sender, EventArgs e) {
            // The panel holds only flag viewers, added in GetAndShowFlags in the order of the flag
            // array, so reading them by index rebuilds the flags in their original order.
            Bitmap[] flags = new Bitmap[flowPanelFlags.Controls.Count];
            for(int i = 0; i < flags.Length; i++) {
                flags[i] = (Bitmap)((Viewer2D)flowPanelFlags.Controls[i]).Picture;
            }
            // As with adboards, a failed SetFlags leaves the save button enabled.
            buttonSaveFlags.Enabled = !m_CurrentTeam.SetFlags(flags);
        }

        private void checkGenericBanner_CheckedChanged(object sender, EventArgs e) {
            m_CurrentTeam.m_genericbanner = checkGenericBanner.Checked;
        }
        #endregion

        #region Formation page
        private void checkOffsideTrap_CheckedChanged(object sender, EventArgs e) {
            if(m_ChangeFormationFlag) {
                m_CurrentTeam.m_offsidetrap = checkOffsideTrap.Checked;
            }
        }

        /// <summary>
        /// A new formation gets the roster's players assigned to its roles.
        /// </summary>
        private void comboTeamFormation_SelectedIndexChanged(object sender, EventArgs e) {
            Formation formation = comboTeamFormation.SelectedItem as Formation;
            // Picking the formation the team already has does nothing, so its current role
            // assignment is not rebuilt.
            if(!m_ChangeFormationFlag || formation == null || formation == m_CurrentTeam.m_Formation) {
                return;
            }
            m_CurrentTeam.m_Formation = formation;
            m_CurrentTeam.m_formationid = formation.Id;
            // Roles are reassigned for the new formation before the roster list and the pitch are
            // redrawn from the same roster.
            m_CurrentTeam.AssignRoles();
            InitListViewRoster(m_CurrentTeam.m_Roster);
            InitVisualFormation(m_CurrentTeam.m_Roster);
        }

        /// <summary>
        /// Writes the six tactic boxes back with the offsets LoadFormationPage reads them with.
        /// </summary>
        private void domainTactics_SelectedItemChanged(object sender, EventArgs e) {
            if(!m_ChangeFormationFlag) {
                return;
            }
            // Each stored value is the item's index plus the first item's value. Defence tactic
            // item "7" is at index 2, so 2 + 5 = 7; attack tactic 1 item "3" is at index 2, so 2 +
            // 1 = 3. Attack and attack tactic 2 start at 0 and are stored as the index.
            m_CurrentTeam.m_attack = domainAttack.SelectedIndex;
            m_CurrentTeam.m_attacktactic1 = domainAttackTactic1.SelectedIndex + 1;
            m_CurrentTeam.m_attacktactic2 = domainAttackTactic2.SelectedIndex;
            m_CurrentTeam.m_defensetactic1 = domainDefenseTactics1.SelectedIndex + 5;
            m_CurrentTeam.m_defensetactic2 = domainDefenseTactics2.SelectedIndex + 5;
            m_CurrentTeam.m_teammentality = domainMentality.SelectedIndex + 1;
        }

        /// <summary>
        /// The players in the formation's roles, placed on the pitch by the offsets (0..100) of
        /// their places, attack at the top.
        /// </summary>
        private void InitVisualFormation(Roster roster) {
            // The previous team's labels are removed first; a team without a formation leaves the
            // pitch empty.
            panelFormation.Controls.Clear();
            Formation formation = m_CurrentTeam.m_Formation;
            if(formation == null) {
                return;
            }
            // For each place, the first roster player whose position equals the place id gets the
            // label; a place with no such player shows "-".
            foreach(PlayingRole place in formation.PlayingRoles) {
                TeamPlayer teamplayer = null;
                foreach(TeamPlayer tp in roster) {
                    if(tp.m_position == place.Id) {
                        teamplayer = tp;
                        break;
                    }
                }
                Label label = new Label();
                label.AutoSize = true;
                label.BackColor = Color.White;
                label.Text = teamplayer == null ? "-" : teamplayer.m_jerseynumber + " " + teamplayer.m_Player.m_surname;
                // Offsets are clamped to 0..100 and scaled to the panel, with 90 px kept for label
                // width. For a 420-wide panel, offset x 50 gives 50 * 330 / 100 = 165. Y is
                // flipped so that offset 100 is at the top (0), while offset 0 gives 100 * 492 /
                // 100 = 492 on a 512-high panel.
                int x = Math.Max(0, Math.Min(100, place.m_offsetx)) * (panelFormation.Width - 90) / 100;
                int y = (100 - Math.Max(0, Math.Min(100, place.m_offsety))) * (panelFormation.Height - 20) / 100;
                label.Location = new Point(x, y);
                panelFormation.Controls.Add(label);
            }
        }
        #endregion
    }
}
