/*
 * Runs the player editor form: it shows a library player's data in tabbed controls and routes
 * texture, photo and list actions back to that player. A pick-up control calls the select, create,
 * delete, clone and refresh callbacks wired in the constructor. Selecting a player stores it in
 * m_CurrentPlayer through LoadPlayer, which fills only the page of the selected tab; changing tabs
 * reloads so the new page is filled. Preset must run before a player is shown, because it sets
 * numeric maxima from the players table and fills the lists that LoadPlayerInfo and
 * LoadPlayerStats select into by index.
 */
namespace ManagerMaster08
{
    using FifaControls08;
    using FifaLibrary08;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PlayerForm : Form
    {
        private bool m_AttributesSema = true;
        private bool m_OverallSema = true;
        /// <summary>
        /// Set to false while LoadPlayerFace writes the appearance controls and set back to true
        /// once they are filled.
        /// </summary>
        private bool m_GenericAppearanceSema = true;
        /// <summary>
        /// Sentinel item placed first in comboSignFor and comboNotSignFor; it is selected when the
        /// player has no team for that choice, so those combos hold one more item than the team
        /// list.
        /// </summary>
        private string m_DontCare = "Don't care";

        /// <summary>
        /// Hides the form before its controls are built, then binds each viewer and the pick-up
        /// control to the handlers below.
        /// </summary>
        public PlayerForm()
        {
            base.Visible = false;
            this.InitializeComponent();
            this.pickUpControl.SelectObject = new PickUpControl.PickUpCallback(this.SelectPlayer);
            this.pickUpControl.CreateObject = new PickUpControl.PickUpCallback(this.CreatePlayer);
            this.pickUpControl.DeleteObject = new PickUpControl.PickUpCallback(this.DeletePlayer);
            this.pickUpControl.CloneObject = new PickUpControl.PickUpCallback(this.ClonePlayer);
            this.pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(this.RefreshPlayer);
            // Items stay in the order of the player list as given, not in text order.
            this.pickUpControl.combo.Sorted = false;
            // The photo viewer and the player GUI viewer share the same photo handlers, so either
            // one acts on the same player photo.
            this.viewer2DPhoto.FshImport = new Viewer2D.FshImportHandler(this.ImportFshPhoto);
            this.viewer2DPhoto.FshExport = new Viewer2D.FshExportHandler(this.ExportFshPhoto);
            this.viewer2DPhoto.ImageImport = new Viewer2D.ImageImportHandler(this.ImportImagePhoto);
            this.viewer2DPhoto.ButtonStripVisible = true;
            // No delete handler is bound for photos, so the remove button is hidden rather than
            // left without an action.
            this.viewer2DPhoto.buttonRemove.Visible = false;
            this.viewer2DPlayerGui.FshImport = new Viewer2D.FshImportHandler(this.ImportFshPhoto);
            this.viewer2DPlayerGui.FshExport = new Viewer2D.FshExportHandler(this.ExportFshPhoto);
            this.viewer2DPlayerGui.ImageImport = new Viewer2D.ImageImportHandler(this.ImportImagePhoto);
            this.viewer2DPlayerGui.ButtonStripVisible = true;
            this.viewer2DPlayerGui.buttonRemove.Visible = false;
            // Only the face and hair texture viewers get an ImageDelete handler, so these two keep
            // their remove buttons.
            this.viewer2DFaceTexture.FshImport = new Viewer2D.FshImportHandler(this.ImportFshFaceTexture);
            this.viewer2DFaceTexture.FshExport = new Viewer2D.FshExportHandler(this.ExportFshFaceTexture);
            this.viewer2DFaceTexture.ImageImport = new Viewer2D.ImageImportHandler(this.ImportImageFaceTexture);
            this.viewer2DFaceTexture.ImageDelete = new Viewer2D.ImageDeleteHandler(this.DeleteFaceTexture);
            this.viewer2DFaceTexture.ButtonStripVisible = true;
            this.viewer2DHairTexture.FshImport = new Viewer2D.FshImportHandler(this.ImportFshHairTexture);
            this.viewer2DHairTexture.FshExport = new Viewer2D.FshExportHandler(this.ExportFshHairTexture);
            this.viewer2DHairTexture.ImageImport = new Viewer2D.ImageImportHandler(this.ImportImageHairTexture);
            this.viewer2DHairTexture.ImageDelete = new Viewer2D.ImageDeleteHandler(this.DeleteHairTexture);
            this.viewer2DHairTexture.ButtonStripVisible = true;
        }

        /// <summary>
        /// Clearing m_IsLoaded makes LoadPlayer ignore later calls until the flag is set again.
        /// </summary>
        public void Clean()
        {
            base.Visible = false;
            this.m_IsLoaded = false;
        }

        /// <summary>
        /// Each viewer handler casts m_CurrentPlayer to Player and returns the library call's bool
        /// to the viewer that raised it.
        /// </summary>
        private bool DeleteFaceTexture(object sender)
        {
            return ((Player)this.m_CurrentPlayer).DeleteFaceTexture();
        }

        private bool DeleteHairTexture(object sender)
        {
            return ((Player)this.m_CurrentPlayer).DeleteHairTexture();
        }

        /// <summary>
        /// Face and hair textures are exported through the Zdata routine, while the photo below
        /// uses the GUI routine.
        /// </summary>
        private bool ExportFshFaceTexture(object sender)
        {
            string name = ((Player)this.m_CurrentPlayer).FaceTextureFileName();
            return FifaEnvironment.AskAndExportFromZdata(name);
        }

        private bool ExportFshHairTexture(object sender)
        {
            string name = ((Player)this.m_CurrentPlayer).HairTextureFileName();
            return FifaEnvironment.AskAndExportFromZdata(name);
        }

        private bool ExportFshPhoto(object sender)
        {
            string name = ((Player)this.m_CurrentPlayer).GetPhotoBaseFileName();
            return FifaEnvironment.AskAndExportFromGui(name);
        }

        private bool ImportFshPhoto(object sender, FifaLibrary08.Fsh fsh)
        {
         return ((Player)this.m_CurrentPlayer).SetPhoto(fsh);
        }

        private bool ImportImagePhoto(object sender, Bitmap bitmap)
        {
            return ((Player)this.m_CurrentPlayer).SetPhoto(bitmap);
        }
        private bool ImportImageFaceTexture(object sender, Bitmap bitmap)
        {
            return ((Player)this.m_CurrentPlayer).SetFaceTexture(bitmap);
        }

        private bool ImportFshFaceTexture(object sender, FifaLibrary08.Fsh fsh)
        {
            return ((Player)this.m_CurrentPlayer).SetFaceTexture(fsh);
        }

        private bool ImportImageHairTexture(object sender, Bitmap bitmap)
        {
            return ((Player)this.m_CurrentPlayer).SetHairTexture(bitmap);
        }

        private bool ImportFshHairTexture(object sender, FifaLibrary08.Fsh fsh)
        {
            return ((Player)this.m_CurrentPlayer).SetHairTexture(fsh);
        }

        /// <summary>
        /// Does nothing while m_IsLoaded is false, and in that case m_CurrentPlayer is not updated
        /// either. Otherwise only the page of the selected tab is filled. For example, with
        /// pageSkills selected only LoadPlayerSkills runs, and the other pages are filled when the
        /// user switches to them. A selected tab outside these four still stores the player but
        /// fills nothing.
        /// </summary>
        public void LoadPlayer(FifaLibrary08.CareerPlayer player)
        {
            if (this.m_IsLoaded)
            {
                this.m_CurrentPlayer = player;
                this.Refresh();
                TabPage selectedTab = this.tabEditPlayer.SelectedTab;
                if (selectedTab == this.pageInfo)
                {
                    this.LoadPlayerInfo();
                }
                else if (selectedTab == this.pageSkills)
                {
                    this.LoadPlayerSkills();
                }
                else if (selectedTab == this.pageFace)
                {
                    this.LoadPlayerFace();
                }
                else if (selectedTab == this.pageStats)
                {
                    this.LoadPlayerStats();
                }
            }
        }

        /// <summary>
        /// Hair colour and facial hair style are stored from 1, so a stored hair colour of 3
        /// selects item 2. The low/medium hair type is stored from 0 and is used as the index as
        /// is. Textures, the 3D head and the GUI photo are shown only after the flag is set back to
        /// true.
        /// </summary>
        private void LoadPlayerFace()
        {
            this.m_GenericAppearanceSema = false;
            this.numericHairType.Value = ((Player)this.m_CurrentPlayer).m_hairtypeid;
            this.numericFaceType.Value = ((Player)this.m_CurrentPlayer).m_facetypeid;
            this.numericHeadType.Value = ((Player)this.m_CurrentPlayer).m_headtypeid;
            this.domainFacialHair.SelectedIndex = ((Player)this.m_CurrentPlayer).m_facialhairstyleid - 1;
            this.domainHairColor.SelectedIndex = ((Player)this.m_CurrentPlayer).m_haircolorid - 1;
            this.domainLowmedhairtypeid.SelectedIndex = ((Player)this.m_CurrentPlayer).m_lowmedhairtypeid;
            this.m_GenericAppearanceSema = true;
            this.GetAndShowTextures();
            this.ShowHead3D();
            this.viewer2DPlayerGui.Picture = ((Player)this.m_CurrentPlayer).GetPhoto();
        }

        /// <summary>
        /// Fills every control on the info page from the current player. Several list values are
        /// stored from 1 and are reduced by one to give the control index, as noted where they are
        /// set.
        /// </summary>
        private void LoadPlayerInfo()
        {
            this.comboCountry.SelectedItem = ((Player)this.m_CurrentPlayer).m_Country;
            // A zero id or a null team both show the sentinel. For example, m_wouldsignfor = 0
            // selects the sentinel even when m_WouldSignTeam is set.
            if ((((Player)this.m_CurrentPlayer).m_wouldsignfor == 0) || (((Player)this.m_CurrentPlayer).m_WouldSignTeam == null))
            {
                this.comboSignFor.SelectedItem = this.m_DontCare;
            }
            else
            {
                this.comboSignFor.SelectedItem = ((Player)this.m_CurrentPlayer).m_WouldSignTeam;
            }
            if ((((Player)this.m_CurrentPlayer).m_wouldnotsignfor == 0) || (((Player)this.m_CurrentPlayer).m_WouldNotSignTeam == null))
            {
                this.comboNotSignFor.SelectedItem = this.m_DontCare;
            }
            else
            {
                this.comboNotSignFor.SelectedItem = ((Player)this.m_CurrentPlayer).m_WouldNotSignTeam;
            }
            // Rebuilds the team list and its logos each time this page is loaded.
            this.InitListViewPlayingTeams(((Player)this.m_CurrentPlayer).m_PlayingForTeams);
            this.viewer2DPhoto.Picture = ((Player)this.m_CurrentPlayer).GetPhoto();
            // The id comes from the IdObject base rather than from a Player field.
            this.numericPlayerId.Value = ((IdObject)this.m_CurrentPlayer).Id;
            this.textFirstName.Text = ((Player)this.m_CurrentPlayer).m_firstname;
            this.textSurname.Text = ((Player)this.m_CurrentPlayer).m_surname;
            this.textJerseyName.Text = ((Player)this.m_CurrentPlayer).m_jerseyname;
            this.dateBirthDate.Value = ((Player)this.m_CurrentPlayer).m_birthdate;
            this.numericHeight.Value = ((Player)this.m_CurrentPlayer).m_height;
            this.numericWeight.Value = ((Player)this.m_CurrentPlayer).m_weight;
            this.domainLegs.SelectedIndex = ((Player)this.m_CurrentPlayer).m_legs;
            this.domainBody.SelectedIndex = ((Player)this.m_CurrentPlayer).m_bodysizecode;
            this.domainSleeves.SelectedIndex = ((Player)this.m_CurrentPlayer).m_sleevelength;
            this.domainSocks.SelectedIndex = ((Player)this.m_CurrentPlayer).m_socks;
            this.domainAccessory1.SelectedIndex = ((Player)this.m_CurrentPlayer).m_accessoryid1;
            // Accessory colours are stored from 1, so colour 1 reads palette entry 0. This runs
            // even when the accessory id is 0, so a stored colour of 0 is held to entry 0.
            this.pictureColorAcc1.BackColor = c_AccPalette[Math.Max(((Player)this.m_CurrentPlayer).m_accessorycolor1 - 1, 0)];
            // The colour swatch is shown only when an accessory is chosen, which means a non-zero
            // id.
            this.pictureColorAcc1.Visible = ((Player)this.m_CurrentPlayer).m_accessoryid1 != 0;
            this.domainAccessory2.SelectedIndex = ((Player)this.m_CurrentPlayer).m_accessoryid2;
            this.pictureColorAcc2.BackColor = c_AccPalette[Math.Max(((Player)this.m_CurrentPlayer).m_accessorycolor2 - 1, 0)];
            this.pictureColorAcc2.Visible = ((Player)this.m_CurrentPlayer).m_accessoryid2 != 0;
            this.domainAccessory3.SelectedIndex = ((Player)this.m_CurrentPlayer).m_accessoryid3;
            this.pictureColorAcc3.BackColor = c_AccPalette[Math.Max(((Player)this.m_CurrentPlayer).m_accessorycolor3 - 1, 0)];
            this.pictureColorAcc3.Visible = ((Player)this.m_CurrentPlayer).m_accessoryid3 != 0;
            this.domainAccessory4.SelectedIndex = ((Player)this.m_CurrentPlayer).m_accessoryid4;
            this.pictureColorAcc4.BackColor = c_AccPalette[Math.Max(((Player)this.m_CurrentPlayer).m_accessorycolor4 - 1, 0)];
            this.pictureColorAcc4.Visible = ((Player)this.m_CurrentPlayer).m_accessoryid4 != 0;
            this.domainAccessory5.SelectedIndex = ((Player)this.m_CurrentPlayer).m_accessoryid5;
            this.pictureColorAcc5.BackColor = c_AccPalette[Math.Max(((Player)this.m_CurrentPlayer).m_accessorycolor5 - 1, 0)];
            this.pictureColorAcc5.Visible = ((Player)this.m_CurrentPlayer).m_accessoryid5 != 0;
            this.numericShoes.Value = ((Player)this.m_CurrentPlayer).m_shoecolor;
            // The shoe colour sets both the numeric value and the preview image.
            this.viewer2DShoes.Picture = Shoes.GetShoes(((Player)this.m_CurrentPlayer).m_shoecolor);
            this.domainPreferredPosition.SelectedIndex = ((Player)this.m_CurrentPlayer).m_preferredposition1;
            this.domainPreferredFoot.SelectedIndex = ((Player)this.m_CurrentPlayer).m_preferredfoot;
            this.domainWeakFootAbility.SelectedIndex = ((Player)this.m_CurrentPlayer).m_weakfootability;
            this.numericRetirementAge.Value = ((Player)this.m_CurrentPlayer).m_retirementage;
            this.numericCelebration.Value = ((Player)this.m_CurrentPlayer).m_celebration;
            this.numericLearningSpeed.Value = ((Player)this.m_CurrentPlayer).m_learningspeed;
            // Playing styles run from 0 to 12, the 13 entries Preset builds. A larger stored value
            // is lowered to 12, so loading this page writes back to the player object: a stored 15
            // becomes 12 on the player.
            if (((Player)this.m_CurrentPlayer).m_playingstyle > 12)
            {
                ((Player)this.m_CurrentPlayer).m_playingstyle = 12;
            }
            this.domainPlayingStyle.SelectedIndex = ((Player)this.m_CurrentPlayer).m_playingstyle;
            // Reputation and both development codes are stored from 1, so a reputation of 1
            // selects the first item.
            this.domainInternationalReputation.SelectedIndex = ((Player)this.m_CurrentPlayer).m_internationalreputation - 1;
            this.domainDevelopmentType.SelectedIndex = ((Player)this.m_CurrentPlayer).m_developmenttypecode - 1;
            this.domainDevelopmentStyle.SelectedIndex = ((Player)this.m_CurrentPlayer).m_developmentstylecode - 1;
        }

        /// <summary>
        /// Reads the career fields straight from m_CurrentPlayer without a cast to Player. When a
        /// group is hidden, its controls keep the values of the player shown before.
        /// </summary>
        private void LoadPlayerStats()
        {
            if (this.m_CurrentPlayer.m_HasStats)
            {
                this.groupStats.Visible = true;
                this.groupForm.Visible = true;
                this.numericAppearancesLeague.Value = this.m_CurrentPlayer.m_appearances;
                this.numericAppearancesCup.Value = this.m_CurrentPlayer.m_appearancescup;
                this.numericAssistsCup.Value = this.m_CurrentPlayer.m_assistscup;
                this.numericAssistsLeague.Value = this.m_CurrentPlayer.m_assists;
                this.numericCleanSheets.Value = this.m_CurrentPlayer.m_cleansheets;
                this.numericGoalsCup.Value = this.m_CurrentPlayer.m_goalscup;
                this.numericGoalsLeague.Value = this.m_CurrentPlayer.m_goals;
                this.checkDisqualifiedCup.Checked = this.m_CurrentPlayer.m_redcardsinternational;
                this.checkDisqualifiedLeague.Checked = this.m_CurrentPlayer.m_redcards;
                this.numericYellowCardsCup.Value = this.m_CurrentPlayer.m_yellowcardsinternational;
                this.numericYellowCardsLeague.Value = this.m_CurrentPlayer.m_yellowcards;
                this.numericFatigue.Value = this.m_CurrentPlayer.m_fatigue;
                this.numericForm.Value = this.m_CurrentPlayer.m_form;
                this.numericInjurydays.Value = this.m_CurrentPlayer.m_injurydaysout;
                this.numericMorale.Value = this.m_CurrentPlayer.m_morale;
                this.comboContractState.SelectedIndex = this.m_CurrentPlayer.m_contract_status;
                // The injury type combo is shown only while the player has injury days left.
                this.comboInjury.Visible = this.m_CurrentPlayer.m_injurydaysout != 0;
                // The combo items were added in s_InjuryMap order, so the map position found here
                // is the item index. For example, if the stored injury type equals s_InjuryMap[2],
                // item 2 is selected. If no entry matches, the selection from the previous player
                // stays.
                for (int i = 0; i < s_InjuryMap.Length; i++)
                {
                    if (s_InjuryMap[i] == this.m_CurrentPlayer.m_injurytype)
                    {
                        this.comboInjury.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                this.groupStats.Visible = false;
                this.groupForm.Visible = false;
            }
            if (this.m_CurrentPlayer.m_HasContract)
            {
                this.groupContract.Visible = true;
                // Bonus and wage are cast to decimal because NumericUpDown.Value is decimal.
                this.numericBonus.Value = (decimal)this.m_CurrentPlayer.m_bonus;
                this.numericWage.Value = (decimal)this.m_CurrentPlayer.m_wage;
            }
            else
            {
                this.groupContract.Visible = false;
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate batch the changes so the list view redraws once. The image
        /// list is cleared together with the items, so only the logos of the current teams remain.
        /// </summary>
        private void InitListViewPlayingTeams(TeamList playingTeams)
        {
            this.listViewPlayingTeams.BeginUpdate();
            this.listViewPlayingTeams.Items.Clear();
            this.imageListTeamLogos.Images.Clear();
            for (int i = 0; i < playingTeams.Count; i++)
            {
                Team team = (Team)playingTeams[i];
                Bitmap logo = team.GetGameLogo();
                if (logo != null)
                {
                    // Logos are keyed by the team's display text, which each item then uses as its
                    // ImageKey.
                    this.imageListTeamLogos.Images.Add(team.ToString(), logo);
                }
                ListViewItem item = new ListViewItem(team.ToString());
                item.Tag = team;
                this.listViewPlayingTeams.Items.Add(item);
                // The key is set even when no logo was added, and in that case the item is drawn
                // without an image. The index i matches the item just added, because the list was
                // emptied first.
                this.listViewPlayingTeams.Items[i].ImageKey = team.ToString();
            }
            if (this.listViewPlayingTeams.Items.Count > 0)
            {
                // The first team is selected whenever the list is not empty.
                this.listViewPlayingTeams.Items[0].Selected = true;
            }
            this.listViewPlayingTeams.EndUpdate();
        }

        /// <summary>
        /// The viewers are filled only when the show-textures box is checked. Import and remove are
        /// enabled only for a player with a specific head model, while export stays available. When
        /// the box is unchecked, both viewers are emptied and disabled.
        /// </summary>
        private void GetAndShowTextures()
        {
            if (this.checkShowTextures.Checked)
            {
                Player player = (Player)this.m_CurrentPlayer;
                this.viewer2DFaceTexture.Picture = player.GetFaceTexture();
                ((Control)this.viewer2DFaceTexture).Enabled = true;
                this.viewer2DFaceTexture.buttonImportFsh.Enabled = player.HasSpecificHeadModel;
                this.viewer2DFaceTexture.buttonImportImage.Enabled = player.HasSpecificHeadModel;
                this.viewer2DFaceTexture.buttonRemove.Enabled = player.HasSpecificHeadModel;
                this.viewer2DHairTexture.Picture = player.GetHairTexture();
                ((Control)this.viewer2DHairTexture).Enabled = true;
                this.viewer2DHairTexture.buttonImportFsh.Enabled = player.HasSpecificHeadModel;
                this.viewer2DHairTexture.buttonImportImage.Enabled = player.HasSpecificHeadModel;
                this.viewer2DHairTexture.buttonRemove.Enabled = player.HasSpecificHeadModel;
            }
            else
            {
                this.viewer2DFaceTexture.Picture = null;
                this.viewer2DHairTexture.Picture = null;
                ((Control)this.viewer2DFaceTexture).Enabled = false;
                ((Control)this.viewer2DHairTexture).Enabled = false;
            }
        }

        /// <summary>
        /// Run before players are shown and again on refresh. The numeric maxima are read from the
        /// players table descriptor by field position. Each list is built only while it is empty,
        /// so repeated calls do not add duplicates. The player list is handed to the pick-up
        /// control last, after the combos are ready.
        /// </summary>
        public void Preset()
        {
            // The first filter slot is null; the others offer teams, countries, free agents and
            // leagues.
            this.pickUpControl.FilterValues = new IdArrayList[] { null, FifaEnvironment.Teams, FifaEnvironment.Countries, FifaEnvironment.FreeAgents, FifaEnvironment.Leagues };
            this.numericShoes.Maximum = FifaEnvironment.FifaDb.Table[TI.players].TableDescriptor.MaxValues[14];
            this.numericHairType.Maximum = FifaEnvironment.FifaDb.Table[TI.players].TableDescriptor.MaxValues[9];
            this.numericFaceType.Maximum = FifaEnvironment.FifaDb.Table[TI.players].TableDescriptor.MaxValues[6];
            this.numericHeadType.Maximum = FifaEnvironment.FifaDb.Table[TI.players].TableDescriptor.MaxValues[7];
            this.numericPlayerId.Maximum = FifaEnvironment.FifaDb.Table[TI.players].TableDescriptor.MaxValues[0];
            if (this.domainPreferredPosition.Items.Count == 0)
            {
                this.domainPreferredPosition.Items.Clear();
                // Builds 0x20 (32) role names, so role ids 0 to 31 select by index.
                for (int i = 0; i < 0x20; i++)
                {
                    this.domainPreferredPosition.Items.Add(FifaEnvironment.Language.GetRoleLongString(i));
                }
            }
            if (this.domainPlayingStyle.Items.Count == 0)
            {
                this.domainPlayingStyle.Items.Clear();
                // Builds 13 styles, ids 0 to 12, which matches the limit applied in
                // LoadPlayerInfo.
                for (int j = 0; j < 13; j++)
                {
                    this.domainPlayingStyle.Items.Add(FifaEnvironment.Language.GetPlayingStyleString(j));
                }
            }
            if (this.comboInjury.Items.Count == 0)
            {
                this.comboInjury.Items.Clear();
                // Items are added in s_InjuryMap order, and LoadPlayerStats relies on this order
                // to map an injury type to an item index. Each string id is a fixed base plus the
                // mapped injury code.
                for (int k = 0; k < s_InjuryMap.Length; k++)
                {
                    int index = s_InjuryMap[k];
                    this.comboInjury.Items.Add(FifaEnvironment.Language.GetString(0x1650 + index));
                }
            }
            this.RefreshComboBoxes();
            this.pickUpControl.ObjectList = FifaEnvironment.Players;
        }

        /// <summary>
        /// Runs Preset again so limits and lists follow the current data, then reloads the current
        /// player onto the visible page and returns it to the pick-up control.
        /// </summary>
        public Player RefreshPlayer(object sender, object obj)
        {
            this.Preset();
            this.LoadPlayer(this.m_CurrentPlayer);
            return this.m_CurrentPlayer;
        }

        /// <summary>
        /// A combo is rebuilt only when its item count differs from the source list. A list that
        /// changed while keeping the same count is not rebuilt. The sign-for combos are compared
        /// with the team count plus one because of the sentinel.
        /// </summary>
        public void RefreshComboBoxes()
        {
            if (this.comboCountry.Items.Count != FifaEnvironment.Countries.Count)
            {
                this.comboCountry.Items.Clear();
                foreach (Country country in FifaEnvironment.Countries)
                {
                    this.comboCountry.Items.Add(country);
                }
            }
            if (this.comboSignFor.Items.Count != (FifaEnvironment.Teams.Count + 1))
            {
                this.comboSignFor.Items.Clear();
                this.comboSignFor.Items.Add(this.m_DontCare);
                foreach (Team team in FifaEnvironment.Teams)
                {
                    this.comboSignFor.Items.Add(team);
                }
            }
            if (this.comboNotSignFor.Items.Count != (FifaEnvironment.Teams.Count + 1))
            {
                this.comboNotSignFor.Items.Clear();
                this.comboNotSignFor.Items.Add(this.m_DontCare);
                foreach (Team team2 in FifaEnvironment.Teams)
                {
                    this.comboNotSignFor.Items.Add(team2);
                }
            }
        }

        /// <summary>
        /// When 3D is off, the viewer is emptied and the tool strip disabled. Otherwise the head is
        /// written to Player.x in the temp folder and shown from that path if creation succeeds.
        /// </summary>
        private void ShowHead3D()
        {
            if (!this.checkShow3D.Checked)
            {
                this.viewer3D.ShowEmpty();
                this.tool3D.Enabled = false;
            }
            else
            {
                string outPath = FifaEnvironment.TempFolder + @"\Player.x";
                if (((Player)this.m_CurrentPlayer).CreateHead3D(outPath))
                {
                    this.viewer3D.Show3D(outPath);
                    this.buttonRemove3DModel.Enabled = true;
                    this.buttonExport3DModel.Enabled = true;
                }
                else
                {
                    this.viewer3D.ShowEmpty();
                    this.buttonRemove3DModel.Enabled = false;
                    this.buttonExport3DModel.Enabled = false;
                }
                // These last two lines set the export and remove buttons from HasSpecificHeadModel
                // alone, replacing whatever the branch above set from the CreateHead3D result.
                this.tool3D.Enabled = true;
                this.buttonExport3DModel.Enabled = ((Player)this.m_CurrentPlayer).HasSpecificHeadModel;
                this.buttonRemove3DModel.Enabled = ((Player)this.m_CurrentPlayer).HasSpecificHeadModel;
            }
        }

        /// <summary>
        /// Selected objects are cast to CareerPlayer, so the pick-up list must hold career players
        /// for this cast to succeed.
        /// </summary>
        private FifaLibrary08.Player SelectPlayer(object sender, object obj)
        {
            FifaLibrary08.CareerPlayer selectedPlayer = (FifaLibrary08.CareerPlayer)obj;
            // Repaints the form before LoadPlayer fills the selected page.
            this.Refresh();
            this.LoadPlayer(selectedPlayer);
            return selectedPlayer;
        }

        private FifaLibrary08.Player CreatePlayer(object sender, object obj)
        {
            // The library creates the new player and assigns its id; the player is returned to the
            // pick-up control.
            return (Player)FifaEnvironment.Players.CreateNewId();
        }

        /// <summary>
        /// Unlinks the player from every team before deleting it. The loop always takes entry 0 and
        /// depends on each RemoveTeamPlayer call removing that team from m_PlayingForTeams; if an
        /// entry stayed, the loop would not end. The method returns null after the delete.
        /// </summary>
        private FifaLibrary08.Player DeletePlayer(object sender, object obj)
        {
            FifaLibrary08.Player oldPlayer = (Player)obj;
            while (oldPlayer.m_PlayingForTeams.Count > 0)
            {
                FifaLibrary08.Team team = (Team)oldPlayer.m_PlayingForTeams[0];
                team.RemoveTeamPlayer(oldPlayer);
            }
            FifaEnvironment.Players.DeletePlayer(oldPlayer);
            return null;
        }

        private FifaLibrary08.Player ClonePlayer(object sender, object obj)
        {
            FifaLibrary08.Player oldPlayer = (FifaLibrary08.Player)obj;
            // The library makes the copy and gives it a new id, and the copy is returned to the
            // pick-up control.
            return (FifaLibrary08.Player)FifaEnvironment.Players.CloneId(oldPlayer);
        }

        /// <summary>
        /// Reloads the current player whenever the tab changes, so the newly visible page gets
        /// filled.
        /// </summary>
        private void tabEditPlayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadPlayer(this.m_CurrentPlayer);
        }
    }
}
