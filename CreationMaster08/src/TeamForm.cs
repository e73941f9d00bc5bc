/*
 * Backs the team editor form by creating, cloning and deleting teams, moving players in and out of
 * a roster, importing and exporting the team's and kit's images, and filling each tab page from
 * the current team. LoadTeam is the entry point for showing a team: it picks the current kit and
 * then lets UpdateCurrentPage fill only the visible tab, whose loader reads the shared fields
 * m_CurrentTeam, m_CurrentKit and m_CurrentKitList. The picture handlers and value-change handlers
 * all write straight into those current objects, so they depend on LoadTeam having run first.
 * m_ChangeAvailablePlayerFlag guards the available-players list against being rebuilt while it is
 * already being filled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08 {
    public partial class TeamForm : System.Windows.Forms.Form {
        /// <summary>
        /// Builds a new team with a fresh id and gives it the first formation found with an id from
        /// 801 to 899, so the id and default id point to that same formation. When a team is
        /// already being edited, its countries, adboard, ball and speech country are copied over.
        /// The game logo is set from a template file in the Templates folder. If the user answers
        /// the prompt with anything but No or Cancel, 18 players are created and the roster slots
        /// are then assigned.
        /// </summary>
        private FifaLibrary08.Team CreateTeam(object sender, object obj) {
            FifaLibrary08.Team team = (FifaLibrary08.Team)FifaLibrary08.FifaEnvironment.Teams.CreateNewId();

            FifaLibrary08.Formation formation = null;
            for(int i = 801; i < 900; i++) {
                formation = (FifaLibrary08.Formation)FifaLibrary08.FifaEnvironment.Formations.SearchId(i);
                if(formation != null) {
                    break;
                }
            }
            if(formation != null) {
                team.m_Formation = formation;
                team.m_defaultformationid = formation.Id;
                team.m_formationid = formation.Id;
            }
            // Defaults come from the team shown in the editor, so a new team starts out in the
            // same country setup as the last one edited.
            if(m_CurrentTeam != null) {
                team.m_Country = m_CurrentTeam.m_Country;
                team.m_YouthCountry = m_CurrentTeam.m_YouthCountry;
                team.m_PrimaryCountry = m_CurrentTeam.m_PrimaryCountry;
                team.m_SecondaryCountry = m_CurrentTeam.m_SecondaryCountry;
                team.m_adboardid = m_CurrentTeam.m_adboardid;
                team.m_balltype = m_CurrentTeam.m_balltype;
                team.m_speechcountryid = m_CurrentTeam.m_speechcountryid;
            }
            FifaLibrary08.Fsh fsh = new FifaLibrary08.Fsh(FifaLibrary08.FifaEnvironment.LaunchDir + "\\Templates\\t122__null.fsh");
            team.SetGameLogo(fsh);

            // Both No and Cancel skip player creation, so closing the dialog gives a team with an
            // empty roster.
            DialogResult d = FifaLibrary08.FifaEnvironment.UserMessages.ShowMessage(15); // SEE IF WE CREATE LOTS OF PLAYERS
            if(d != DialogResult.No && d != DialogResult.Cancel) {
                FifaLibrary08.TeamPlayer[] teamplayers = new FifaLibrary08.TeamPlayer[18];
                // Stops early if no new player id can be made, leaving the later array slots empty
                // and the roster with fewer than 18 players.
                for(int i = 0; i < 18; i++) {
                    FifaLibrary08.Player player = (FifaLibrary08.Player)FifaLibrary08.FifaEnvironment.Players.CreateNewId();
                    if(player == null) {
                        break;
                    }
                    if(m_CurrentTeam != null && m_CurrentTeam.m_Country != null) {
                        player.m_Country = m_CurrentTeam.m_Country;
                        player.m_nationality = m_CurrentTeam.m_Country.Id;
                    }
                    teamplayers[i] = new FifaLibrary08.TeamPlayer(player);
                    // The first 11 players take the formation's 11 playing roles in order. Each
                    // bench player takes role (i*3)%11, so players 11 to 17 get roles 0, 3, 6, 9,
                    // 1, 4 and 7, which spreads the bench over the formation.
                    if(i < 11) {
                        player.m_preferredposition1 = team.m_Formation.PlayingRoles[i].Id;
                    }
                    else {
                        player.m_preferredposition1 = team.m_Formation.PlayingRoles[(i * 3) % 11].Id;
                    }
                    team.AddTeamPlayer(teamplayers[i]);
                }
                // Roles, bench, captain and set-piece takers are assigned only after every player
                // has been added, so each assignment sees the full roster.
                team.AssignRoles();
                team.AssignBench();
                team.AssignCaptain();
                team.AssignFreeKick();
                team.AssignPenalty();
                team.AssignLeftCorner();
                team.AssignRightCorner();
            }

            return team;
        }
        /// <summary>
        /// Removes each of the team's kits from the global kit collection, then the team itself and
        /// its language strings. It then clears the current team and returns null, leaving the form
        /// with no team selected.
        /// </summary>
        private FifaLibrary08.Team DeleteTeam(object sender, object obj) {
            FifaLibrary08.Team team = (FifaLibrary08.Team)obj;

            foreach(FifaLibrary08.Kit kit in team.m_KitList) {
                FifaLibrary08.FifaEnvironment.Kits.RemoveId(kit);
            }
            FifaLibrary08.FifaEnvironment.Teams.DeleteTeam(team);
            FifaLibrary08.FifaEnvironment.Language.RemoveTeamStrings(team.Id);

            m_CurrentTeam = null;
            return null;
        }
        /// <summary>
        /// Copies the given team under a new id through the global team collection and returns the
        /// copy.
        /// </summary>
        private FifaLibrary08.Team CloneTeam(object sender, object obj) {
            FifaLibrary08.Team team = (FifaLibrary08.Team)obj;
            FifaLibrary08.Team newteam = (FifaLibrary08.Team)FifaLibrary08.FifaEnvironment.Teams.CloneId(team);
            // The copy would share the original's kit list and roster: it gets its own, empty.
            newteam.m_KitList = new FifaLibrary08.KitList();
            newteam.m_Roster = new FifaLibrary08.Roster(32);
            return newteam;
        }
        /// <summary>
        /// Runs Preset and then ReloadTeam, which clears the current team first so that LoadTeam
        /// treats the same team as new and picks its kit again.
        /// </summary>
        public FifaLibrary08.Team RefreshTeam(object sender, object obj) {
            this.Preset();
            this.ReloadTeam(m_CurrentTeam);
            return m_CurrentTeam;
        }

        /// <summary>
        /// Rebuilds the available-players list for the chosen filter object. The object is kept as
        /// the transfer target only when its runtime type name is "Team"; any other filter leaves
        /// m_CurrentAvailableTeam null. The call does nothing while the list is being filled.
        /// </summary>
        private FifaLibrary08.Team AvailablePlayersFilterChanged(object sender, object obj) {
            if(!m_ChangeAvailablePlayerFlag) {
                return null;
            }
            m_CurrentAvailableTeam = null;
            FifaLibrary08.Team team;
            if(obj != null && obj.GetType().Name == "Team") {
                team = (FifaLibrary08.Team)obj;
                m_CurrentAvailableTeam = team;
            }
            bool showyoungplayers = this.pickUpAvailablePlayers.buttonYoungPlayer.Checked;
            this.InitListViewPlayersAvailable((FifaLibrary08.IdObject)obj, showyoungplayers);
            return null;
        }

        /// <summary>
        /// The GUI logo and banner handlers below pass straight through to the current team. Their
        /// exports take the base file name from the team and export it from the GUI data, while the
        /// game logo is exported from the zdata files.
        /// </summary>
        private bool ImportFshGuiLogo(object sender, FifaLibrary08.Fsh fsh) {
            return m_CurrentTeam.SetGuiLogo(fsh);
        }
        private bool ImportImageGuiLogo(object sender, Bitmap bitmap) {
            return m_CurrentTeam.SetGuiLogo(bitmap);
        }
        private bool ExportFshGuiLogo(object sender) {
            string filename = m_CurrentTeam.GuiLogoBaseFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromGui(filename);
        }
        private bool DeleteGuiLogo(object sender) {
            return m_CurrentTeam.DeleteGuiLogo();
        }

        private bool ImportFshGuiBanner(object sender, FifaLibrary08.Fsh fsh) {
            return m_CurrentTeam.SetGuiBanner(fsh);
        }
        private bool ImportImageGuiBanner(object sender, Bitmap bitmap) {
            return m_CurrentTeam.SetGuiBanner(bitmap);
        }
        private bool ExportFshGuiBanner(object sender) {
            string filename = m_CurrentTeam.GuiBannerBaseFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromGui(filename);
        }
        private bool DeleteGuiBanner(object sender) {
            return m_CurrentTeam.DeleteGuiBanner();
        }

        private bool ImportFshGameLogo(object sender, FifaLibrary08.Fsh fsh) {
            return m_CurrentTeam.SetGameLogo(fsh);
        }
        private bool ImportImageGameLogo(object sender, Bitmap bitmap) {
            return m_CurrentTeam.SetGameLogo(bitmap);
        }
        private bool ExportFshGameLogo(object sender) {
            string filename = m_CurrentTeam.GameLogoFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(filename);
        }
        private bool DeleteGameLogo(object sender) {
            return m_CurrentTeam.DeleteGameLogo();
        }

        /// <summary>
        /// Jersey and shorts number fonts are stored by the current kit's number colour id, not by
        /// the kit, so an import here writes the font for that colour id.
        /// </summary>
        private bool ImportFshJerseyNumbers(object sender, FifaLibrary08.Fsh fsh) {
            return FifaLibrary08.JerseyFont.SetJerseyFont(m_CurrentKit.m_jerseynumbercolorid, fsh);
        }
        private bool ImportImageJerseyNumbers(object sender, Bitmap bitmap) {
            return FifaLibrary08.JerseyFont.SetJerseyFont(m_CurrentKit.m_jerseynumbercolorid, bitmap);
        }
        private bool ExportFshJerseyNumbers(object sender) {
            string filename = FifaLibrary08.JerseyFont.JerseyFontFileName(m_CurrentKit.m_jerseynumbercolorid);
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(filename);
        }
        private bool ImportFshShortsNumbers(object sender, FifaLibrary08.Fsh fsh) {
            return FifaLibrary08.ShortsFont.SetShortsFont(m_CurrentKit.m_shortsnumbercolorid, fsh);
        }
        private bool ImportImageShortsNumbers(object sender, Bitmap bitmap) {
            return FifaLibrary08.ShortsFont.SetShortsFont(m_CurrentKit.m_shortsnumbercolorid, bitmap);
        }
        private bool ExportFshShortsNumbers(object sender) {
            string filename = FifaLibrary08.ShortsFont.ShortsFontFileName(m_CurrentKit.m_shortsnumbercolorid);
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(filename);
        }

        /// <summary>
        /// The prestige, overall and chemistry handlers ignore changes made while no team is
        /// loaded.
        /// </summary>
        private void DomesticPrestigeChanged(object sender, int value) {
            if(m_CurrentTeam != null) {
                m_CurrentTeam.m_domesticprestige = value;
            }
        }
        private void InternationalPrestigeChanged(object sender, int value) {
            if(m_CurrentTeam != null) {
                m_CurrentTeam.m_internationalprestige = value;
            }
        }

        private void OverallChanged(object sender, int value) {
            if(m_CurrentTeam != null) {
                m_CurrentTeam.m_overallrating = value;
            }
        }
        private void ChemistryChanged(object sender, int value) {
            if(m_CurrentTeam != null) {
                m_CurrentTeam.m_teamchemistry = value;
            }
        }

        /// <summary>
        /// Stores nothing from the bitmap and only enables the save button for flags, so the flags
        /// are written later by that button. It always reports success.
        /// </summary>
        private bool ImportImageFlag(object sender, Bitmap bitmap) {
            buttonSaveFlags.Enabled = true;
            return true;
        }

        /// <summary>
        /// Works like ImportImageFlag, but for the adboards and their save button.
        /// </summary>
        private bool ImportImageAdboard(object sender, Bitmap bitmap) {
            buttonSaveAdboards.Enabled = true;
            return true;
        }

        private bool ImportFshKitTexture(object sender, FifaLibrary08.Fsh fsh) {
            return m_CurrentKit.SetKitTexture(fsh);
        }
        /// <summary>
        /// Redraws the 3D kit only when the texture was accepted. The FSH import above does not
        /// redraw it.
        /// </summary>
        private bool ImportImageKitTexture(object sender, Bitmap bitmap) {
            bool res = m_CurrentKit.SetKitTexture(bitmap);
            if(res) {
                this.ShowKit3D();
            }
            return res;
        }
        private bool ExportFshKitTexture(object sender) {
            string filename = m_CurrentKit.KitTextureFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(filename);
        }
        private bool DeleteKitTexture(object sender) {
            return m_CurrentKit.DeleteKitTexture();
        }

        private bool ImportFshMiniKit(object sender, FifaLibrary08.Fsh fsh) {
            return m_CurrentKit.SetMiniKit(fsh);
        }
        private bool ImportImageMiniKit(object sender, Bitmap bitmap) {
            return m_CurrentKit.SetMiniKit(bitmap);
        }
        private bool ExportFshMiniKit(object sender) {
            string filename = m_CurrentKit.MiniKitBaseFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromGui(filename);
        }
        private bool DeleteMiniKit(object sender) {
            return m_CurrentKit.DeleteMiniKit();
        }

        /// <summary>
        /// Clears the current team so that LoadTeam always runs the kit selection, even when the
        /// same team is passed in.
        /// </summary>
        public void ReloadTeam(FifaLibrary08.Team team) {
            m_CurrentTeam = null;
            LoadTeam(team);
        }

        /// <summary>
        /// Does nothing until the form has loaded. For a team that is not already current, it picks
        /// the kit of the type chosen by the radio buttons; if that type is missing it takes the
        /// team's first kit, and if the team has no kits it creates a home kit (type 0). It then
        /// ticks the radio button that matches the chosen kit. Example: the away radio is set but
        /// the team has only a home kit, so type 1 is not in use, kit 0 is taken and the home radio
        /// becomes checked.
        /// </summary>
        public void LoadTeam(FifaLibrary08.Team team) {
            if(!m_IsLoaded) {
                return;
            }
            if(m_CurrentTeam != team) {
                // The flag stays false for the whole kit selection, including the radio changes
                // below, and is set true again once the kit is chosen.
                this.m_ChangeKitFlag = false;
                int kittype = 0;
                if(radioHomeKit.Checked) {
                    kittype = 0;
                }
                else if(radioAwayKit.Checked) {
                    kittype = 1;
                }
                else if(radioGoalkeeperKit.Checked) {
                    kittype = 2;
                }
                else if(radioThirdKit.Checked) {
                    kittype = 3;
                }
                if(team.m_KitList.Count > 0) {
                    m_CurrentKitList = team.m_KitList;
                    if(m_CurrentKitList.IsKitUsed(team.Id,kittype)) {
                        m_CurrentKit = m_CurrentKitList.GetKit(team.Id,kittype);
                    }
                    else {
                        m_CurrentKit = (FifaLibrary08.Kit)m_CurrentKitList[0];
                    }
                    switch(m_CurrentKit.m_kittype) {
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
                    }
                }
                else {
                    // The new home kit is added to both the team's kit list and the global kit
                    // collection, so the team and the global data both hold it.
                    m_CurrentKit = new FifaLibrary08.Kit(team.Id, 0);
                    team.m_KitList.InsertId(m_CurrentKit);
                    m_CurrentKitList = team.m_KitList;
                    FifaLibrary08.FifaEnvironment.Kits.InsertId(m_CurrentKit);
                    radioHomeKit.Checked = true;
                }
                this.m_ChangeKitFlag = true;
            }
            // Set after the kit choice, so the page loaders always see the team and kit together.
            m_CurrentTeam = team;
            this.UpdateCurrentPage();
        }

        /// <summary>
        /// Fills only the tab that is selected; the other tabs are filled when they are next shown.
        /// </summary>
        public void UpdateCurrentPage() {
            TabPage page = this.tabEditTeam.SelectedTab;
            if(page == this.pageTeamBall) {
                this.LoadBallPage();
            }
            else if(page == this.pageTeamAdboard) {
                this.LoadAdboardPage();
            }
            else if(page == this.pageTeamFlags) {
                LoadFlagsPage();
            }
            else if(page == this.pageTeamGui) {
                LoadGuiPage();
            }
            else if(page == this.pageTeamKits) {
                LoadKitPage();
            }
            else if(page == this.pageTeamGeneric) {
                LoadGenericPage();
            }
            else if(page == this.pageTeamFormation) {
                this.LoadFormationPage();
            }
            else if(page == this.pageTeamRoster) {
                LoadRosterPage();
            }
        }

        /// <summary>
        /// Each list is refilled only when its item count differs from the global collection. A
        /// collection with the same count but different items is not picked up.
        /// </summary>
        public void RefreshComboBoxes() {
            if(comboStadiums.Items.Count != FifaLibrary08.FifaEnvironment.Stadiums.Count) {
                comboStadiums.Items.Clear();
                comboStadiums.Items.AddRange(FifaLibrary08.FifaEnvironment.Stadiums.ToArray());
            }
            // The training-stadium list is filled once, with stadium ids 38 and 39; an id that is
            // not found is just left out.
            if(comboTrainingStadium.Items.Count == 0) {
                comboTrainingStadium.Items.Clear();
                FifaLibrary08.Stadium stadium = (FifaLibrary08.Stadium)FifaLibrary08.FifaEnvironment.Stadiums.SearchId(38);
                if(stadium != null) {
                    comboTrainingStadium.Items.Add(stadium);
                }
                stadium = (FifaLibrary08.Stadium)FifaLibrary08.FifaEnvironment.Stadiums.SearchId(39);
                if(stadium != null) {
                    comboTrainingStadium.Items.Add(stadium);
                }
            }
            if(comboOpponent.Items.Count != FifaLibrary08.FifaEnvironment.Teams.Count) {
                comboOpponent.Items.Clear();
                comboOpponent.Items.AddRange(FifaLibrary08.FifaEnvironment.Teams.ToArray());
            }
            if(comboYouthPlayers.Items.Count != FifaLibrary08.FifaEnvironment.Countries.Count) {
                comboYouthPlayers.Items.Clear();
                comboYouthPlayers.Items.AddRange(FifaLibrary08.FifaEnvironment.Countries.ToArray());
            }
            if(comboPrimaryPlayers.Items.Count != FifaLibrary08.FifaEnvironment.Countries.Count) {
                comboPrimaryPlayers.Items.Clear();
                comboPrimaryPlayers.Items.AddRange(FifaLibrary08.FifaEnvironment.Countries.ToArray());
            }
            if(comboSecondaryPlayers.Items.Count != FifaLibrary08.FifaEnvironment.Countries.Count) {
                comboSecondaryPlayers.Items.Clear();
                comboSecondaryPlayers.Items.AddRange(FifaLibrary08.FifaEnvironment.Countries.ToArray());
            }
            if(comboTeamCountry.Items.Count != FifaLibrary08.FifaEnvironment.Countries.Count) {
                comboTeamCountry.Items.Clear();
                comboTeamCountry.Items.AddRange(FifaLibrary08.FifaEnvironment.Countries.ToArray());
            }
        }

        /// <summary>
        /// Copies the current team into the general tab's controls. It refreshes the combo boxes
        /// first so that the team's stadium, opponent and countries can be selected by reference.
        /// </summary>
        public void LoadGenericPage() {
            numericTeamId.Value = m_CurrentTeam.Id;
            viewer2DGameLogo.Picture = m_CurrentTeam.GetGameLogo();
            this.RefreshComboBoxes();
            comboStadiums.SelectedItem = m_CurrentTeam.m_Stadium;
            comboTrainingStadium.SelectedItem = m_CurrentTeam.m_TrainingStadium;
            comboOpponent.SelectedItem = m_CurrentTeam.m_OpponentTeam;
            domainHomeCrowd.SelectedIndex = m_CurrentTeam.m_homecrowdsize;
            comboSpeechLanguage.SelectedIndex = m_CurrentTeam.m_speechcountryid;
            comboYouthPlayers.SelectedItem = m_CurrentTeam.m_YouthCountry;
            comboPrimaryPlayers.SelectedItem = m_CurrentTeam.m_PrimaryCountry;
            comboSecondaryPlayers.SelectedItem = m_CurrentTeam.m_SecondaryCountry;
            comboTeamCountry.SelectedItem = m_CurrentTeam.m_Country;
            // The team country can be edited only when the nationality id is 0.
            comboTeamCountry.Enabled = (m_CurrentTeam.m_nationalityid == 0);
            textDatabaseTeamName.Text = m_CurrentTeam.m_teamname;
            textFullTeamName.Text = m_CurrentTeam.m_FullName;
            textStandardTeamName.Text = m_CurrentTeam.m_Name;
            textShortTeamName.Text = m_CurrentTeam.m_ShortName;
            numericInitialBudget.Value = m_CurrentTeam.m_initialtransferbudget;
            numericStarsDomesticPrestige.Value = m_CurrentTeam.m_domesticprestige;
            numericStarsInternationalPrestige.Value = m_CurrentTeam.m_internationalprestige;
            // Team colours are stored from 1, while the palette starts at 0: colour 1 shows
            // palette[0].
            pictureTeamPrimColor.BackColor = c_TeamColorPalette[m_CurrentTeam.m_teamprimarycolor - 1];
            pictureTeamSecColor.BackColor = c_TeamColorPalette[m_CurrentTeam.m_teamsecondarycolor - 1];
            labeledTrackChemistry.Value = m_CurrentTeam.m_teamchemistry;
            labeledTrackOverall.Value = m_CurrentTeam.m_overallrating;
        }

        public void LoadGuiPage() {
            this.Refresh();
            viewer2DGuiBanner.Picture = m_CurrentTeam.GetGuiBanner();
            viewer2DGuiLogo.Picture = m_CurrentTeam.GetGuiLogo();
        }

        public void LoadBallPage() {
            this.Refresh();
            numericBall.Value = m_CurrentTeam.m_balltype;
            this.RefreshBall(m_CurrentTeam.m_Ball);
        }

        public void LoadAdboardPage() {
            this.Refresh();
            this.numericAdboards.Value = m_CurrentTeam.m_adboardid;
            this.GetAndShowAdboards();
        }

        public void LoadFlagsPage() {
            this.Refresh();
            this.checkGenericBanner.Checked =  m_CurrentTeam.m_genericbanner;
            this.GetAndShowFlags();
        }

        /// <summary>
        /// Rebuilds the roster list from the current team's roster.
        /// </summary>
        public void LoadRosterPage() {
            m_ChangeAvailablePlayerFlag = false;
            m_ChangeAvailablePlayerFlag = true;
            this.InitListViewTeamPlayers(m_CurrentTeam.m_Roster);
        }

        /// <summary>
        /// With no current kit, it blanks both kit pictures and the 3D view and returns. Otherwise
        /// it ticks a box for each of the four kit types the team uses and enables only the radio
        /// buttons of those types, so the user can select only existing kits.
        /// </summary>
        public void LoadKitPage() {
            this.Refresh();
            FifaLibrary08.Kit kit = m_CurrentKit;
            if(m_CurrentKit == null) {
                viewer2DKitTexture.Picture = null;
                viewer2DMiniKit.Picture = null;
                viewer3D.ShowEmpty();
                return;
            }

            checkHomeKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id,0);
            checkAwayKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id,1);
            checkGkKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id,2);
            checkThirdKit.Checked = m_CurrentKitList.IsKitUsed(m_CurrentTeam.Id,3);
            radioHomeKit.Enabled = checkHomeKit.Checked;
            radioAwayKit.Enabled = checkAwayKit.Checked;
            radioGoalkeeperKit.Enabled = checkGkKit.Checked;
            radioThirdKit.Enabled = checkThirdKit.Checked;

            numericCollar.Value = kit.m_collargeometry;
            numericJerseyNumberColorId.Value = kit.m_jerseynumbercolorid;
            numericShortsNumberColorId.Value = kit.m_shortsnumbercolorid;
            numericShortsNumberHotSpotId.Value = kit.m_shortsnumberhotspotid;
            checkNumberBack.Checked = kit.m_numberplacementback;
            checkNumberFront.Checked = kit.m_numberplacementfront;
            domainNamePlacement.SelectedIndex = kit.m_nameplacement;
            domainShortNumberPlacement.SelectedIndex = kit.m_shortnumberplacement;

            // Kit colour ids also start from 1 and are looked up in the global colour table at id
            // - 1.
            pictureJerseyColor1.BackColor = FifaLibrary08.FifaEnvironment.Colors[kit.m_jerseycolor1 - 1].Color;
            pictureJerseyColor2.BackColor = FifaLibrary08.FifaEnvironment.Colors[kit.m_jerseycolor2 - 1].Color;
            pictureJerseyColor3.BackColor = FifaLibrary08.FifaEnvironment.Colors[kit.m_jerseycolor3 - 1].Color;
            pictureShortNumberColor.BackColor = FifaLibrary08.FifaEnvironment.Colors[kit.m_shortnumbercolor - 1].Color;
            pictureNameColor.BackColor = FifaLibrary08.FifaEnvironment.Colors[kit.m_namecolor - 1].Color;
            // Reading both kit images and building the 3D view can be slow, so the wait cursor is
            // shown until they finish.
            Cursor.Current = Cursors.WaitCursor;
            viewer2DKitTexture.Picture = m_CurrentKit.GetKitTexture();
            viewer2DMiniKit.Picture = m_CurrentKit.GetMiniKit();

            this.ShowKit3D();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows an empty 3D view when 3D is turned off or there is no kit texture. Otherwise it
        /// writes the texture to texture.png in the temp folder and loads a kit model chosen by
        /// collar and sleeve.
        /// </summary>
        public void ShowKit3D() {
            if(!checkShow3D.Checked) {
                viewer3D.ShowEmpty();
                return;
            }
            if(viewer2DKitTexture.Picture == null) {
                viewer3D.ShowEmpty();
                return;
            }
            // The texture is written again on every call, so the 3D view always shows the latest
            // imported image.
            viewer2DKitTexture.Picture.Save(FifaLibrary08.FifaEnvironment.TempFolder + "\\texture.png", System.Drawing.Imaging.ImageFormat.Png);
            // The model name is kit_ plus the collar geometry, with L added for long sleeves:
            // collar 3 with long sleeves gives kit_3L.x.
            string modelname = "kit_" + m_CurrentKit.m_collargeometry.ToString();
            if(checkLongSleeve.Checked) {
                modelname += "L";
            }
            modelname += ".x";
            string oldfile = FifaLibrary08.FifaEnvironment.LaunchDir + "\\Templates\\" + modelname;
            string newfile = FifaLibrary08.FifaEnvironment.TempFolder + "\\" + modelname;
            // The model and shoes.png are copied from Templates only when they are not yet in the
            // temp folder; later calls reuse those copies.
            if(!System.IO.File.Exists(newfile)) {
                System.IO.File.Copy(oldfile, newfile, true);
            }
            if(!System.IO.File.Exists(FifaLibrary08.FifaEnvironment.TempFolder + "\\shoes.png")) {
                System.IO.File.Copy(FifaLibrary08.FifaEnvironment.LaunchDir + "\\Templates\\shoes.png",
                    FifaLibrary08.FifaEnvironment.TempFolder + "\\shoes.png",true);
            }
            viewer3D.Show3D(newfile);
        }

        /// <summary>
        /// Changes the team id only when no team has the new id. Then the asset and generic kit ids
        /// follow it, and the team gets a new empty kit list, which leaves no kit selected. The
        /// general, kit and flags pages are then reloaded.
        /// </summary>
        private void numericTeamId_ValueChanged(object sender, System.EventArgs e) {
            int Val = (int)numericTeamId.Value;
            // Setting the control back to the old id below runs this handler again; this check
            // makes that second call return at once.
            if(Val == m_CurrentTeam.Id)
                return;
            if(FifaLibrary08.FifaEnvironment.Teams.SearchId(Val) == null) {
                FifaLibrary08.FifaEnvironment.Teams.ChangeId(m_CurrentTeam, Val);
                m_CurrentTeam.m_assetid = Val;
                m_CurrentTeam.m_generickitid = Val;
                // Existing kits are not moved to the new id. The kit page then shows empty until a
                // kit is made.
                m_CurrentTeam.m_KitList = new FifaLibrary08.KitList();
                m_CurrentKitList = m_CurrentTeam.m_KitList;
                m_CurrentKit = null;
                this.LoadGenericPage();
                this.LoadKitPage();
                this.LoadFlagsPage();
            }
            else {
                // The id is taken, so the user is told and the control goes back to the team's id.
                FifaLibrary08.FifaEnvironment.UserMessages.ShowMessage(1015);
                numericTeamId.Value = m_CurrentTeam.Id;
            }
        }

        /// <summary>
        /// A result of -1 means no free id is left. Otherwise setting the control runs
        /// numericTeamId_ValueChanged, which performs the id change.
        /// </summary>
        private void buttonGetId_Click(object sender, System.EventArgs e) {
            int id = FifaLibrary08.FifaEnvironment.Teams.GetNewId();
            if(id == -1) {
                FifaLibrary08.FifaEnvironment.UserMessages.ShowMessage(5050);
                return;
            }
            numericTeamId.Value = id;
        }

        private void pictureTeamPrimColor_Click(object sender, System.EventArgs e) {
            // The selector works with palette positions from 0, so the stored colour is reduced by
            // 1 when passed in and raised by 1 when saved: choosing position 4 stores 5. The
            // dialog is disposed whatever the result.
            FifaControls08.ColorSelector colorSelector = new FifaControls08.ColorSelector(c_TeamColorPalette, m_CurrentTeam.m_teamprimarycolor - 1);
            DialogResult result = colorSelector.ShowDialog();
            if(result == DialogResult.OK) {
                 m_CurrentTeam.m_teamprimarycolor = colorSelector.SelectedIndex + 1;
                 pictureTeamPrimColor.BackColor = colorSelector.SelectedColor;
            }
            colorSelector.Dispose();
        }

        private void pictureTeamSecColor_Click(object sender, System.EventArgs e) {
            FifaControls08.ColorSelector colorSelector = new FifaControls08.ColorSelector(c_TeamColorPalette, m_CurrentTeam.m_teamsecondarycolor - 1);
            DialogResult result = colorSelector.ShowDialog();
            if(result == DialogResult.OK) {
                 m_CurrentTeam.m_teamsecondarycolor = colorSelector.SelectedIndex + 1;
                 pictureTeamSecColor.BackColor = colorSelector.SelectedColor;
            }
            colorSelector.Dispose();
        }

        /// <summary>
        /// Removes the selected roster player from the team and rebuilds the roster list. The
        /// player is not added to any other team.
        /// </summary>
        private void buttonRosterLetFree_Click(object sender, System.EventArgs e) {
            m_CurrentTeam.RemoveTeamPlayer(m_CurrentTeamPlayer);
            this.InitListViewTeamPlayers(m_CurrentTeam.m_Roster);
        }

        /// <summary>
        /// Moves the selected player from the current team into the team chosen in the
        /// available-players filter, then rebuilds both lists. The available list is rebuilt with
        /// no country filter and with free agents included.
        /// </summary>
        private void buttonTransferPlayer_Click(object sender, System.EventArgs e) {
            m_CurrentTeam.RemoveTeamPlayer(m_CurrentTeamPlayer);
            m_CurrentAvailableTeam.AddTeamPlayer(m_CurrentTeamPlayer);
            this.InitListViewTeamPlayers(m_CurrentTeam.m_Roster);
            this.InitListViewPlayersAvailable(m_CurrentAvailableTeam, null, false);
        }

        /// <summary>
        /// Lists the roster with the jersey number padded to two characters, then the names,
        /// contract year, role and average role attribute. Each item holds its TeamPlayer in Tag.
        /// The first row is selected; an empty roster clears the player details instead.
        /// </summary>
        private void InitListViewTeamPlayers(FifaLibrary08.Roster roster) {
            listViewTeamPlayers.BeginUpdate();
            listViewTeamPlayers.Items.Clear();
            for(int i = 0; i < roster.Count; i++) {
                FifaLibrary08.TeamPlayer teamplayer = (FifaLibrary08.TeamPlayer)roster[i];
                string jerseynumber = teamplayer.m_jerseynumber.ToString();
                jerseynumber = FifaLibrary08.FifaUtil.PadBlanks(jerseynumber, 2);
                ListViewItem item = new ListViewItem(jerseynumber);
                item.Tag = teamplayer;
                item.SubItems.Add(teamplayer.m_Player.m_surname);
                item.SubItems.Add(teamplayer.m_Player.m_firstname);
                item.SubItems.Add(teamplayer.m_yearcontractvalidtil.ToString());
                string role = teamplayer.m_Player.GetRoleAcronym();
                item.SubItems.Add(role);
                int attribute = teamplayer.m_Player.GetAverageRoleAttribute();
                item.SubItems.Add(attribute.ToString());
                listViewTeamPlayers.Items.Add(item);
            }
            if(listViewTeamPlayers.Items.Count > 0) {
                listViewTeamPlayers.Items[0].Selected = true;
            }
            else {
                this.CleanRosterTeamPlayer();
            }
            listViewTeamPlayers.EndUpdate();
        }

        /// <summary>
        /// Lists every global player that passes all the filters: team membership, country
        /// (compared by reference) and, when showFreeAgents is set, having no team. Ids from 400000
        /// up to but not including 500000 are always skipped, because youngflag is always true.
        /// </summary>
        private void InitListViewPlayersAvailable(FifaLibrary08.Team team, FifaLibrary08.Country country, bool showFreeAgents) {
            if(!m_ChangeAvailablePlayerFlag) {
                return;
            }
            // Setting Selected below can raise selection events. While the flag is false, a nested
            // call to this method or to AvailablePlayersFilterChanged returns at once.
            m_ChangeAvailablePlayerFlag = false;
            bool youngflag = true;
            // The column sorter is removed while items are added, so the list is not sorted again
            // after each insert. It is put back once filling is done.
            IComparer columnSorter = listViewPlayersAvailable.ListViewItemSorter;
            listViewPlayersAvailable.ListViewItemSorter = null;
            listViewPlayersAvailable.BeginUpdate();
            listViewPlayersAvailable.Items.Clear();
            for(int i = 0; i < FifaLibrary08.FifaEnvironment.Players.Count; i++) {
                FifaLibrary08.Player player = (FifaLibrary08.Player)FifaLibrary08.FifaEnvironment.Players[i];
                if(youngflag && player.Id >= 400000 && player.Id < 500000) {
                    continue;
                }
                if(showFreeAgents && player.m_PlayingForTeams.Count > 0) {
                    continue;
                }
                if(team != null && !player.IsPlayingFor(team)) {
                    continue;
                }
                if(country != null && player.m_Country != country) {
                    continue;
                }
                ListViewItem item = new ListViewItem(player.m_surname);
                item.Tag = player;
                item.SubItems.Add(player.m_firstname);
                string role = player.GetRoleAcronym();
                item.SubItems.Add(role);
                int attribute = player.GetAverageRoleAttribute();
                item.SubItems.Add(attribute.ToString());
                listViewPlayersAvailable.Items.Add(item);
            }
            if(listViewPlayersAvailable.Items.Count > 0) {
                listViewPlayersAvailable.Items[0].Selected = true;
            }
            listViewPlayersAvailable.EndUpdate();
            EnableRosterButtons();
            listViewPlayersAvailable.ListViewItemSorter = columnSorter;
            m_ChangeAvailablePlayerFlag = true;
        }

    }
}
