/*
 * Edits one stadium record at a time in a four-tab WinForms editor: general data and grass, 3D
 * model files with texture and cover map, GUI preview and background images, and crowd images. The
 * PickUpControl callbacks select, create, delete, clone and refresh stadiums in
 * FifaEnvironment.Stadiums. LoadStadium stores the chosen stadium in m_CurrentStadium, which the
 * tab handlers then read and write in place. Nothing loads until the Load event sets m_IsLoaded
 * and calls Preset, which sets the numeric ranges, fills the home-team list and hands the stadium
 * list to the picker. Viewer callbacks send imports to the Stadium object and exports to
 * FifaEnvironment, using the model-tab environment for textures and cover maps and a separate
 * GUI-tab environment for previews and backgrounds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08
{
	/// <summary>
	/// Each edit control writes straight into the fields of m_CurrentStadium when its change event
	/// fires, so there is no separate apply step. The handlers dereference m_CurrentStadium without
	/// a null check and expect a stadium to be loaded.
	/// </summary>
	public class StadiumForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set by LoadStadium and set to null by DeleteStadium. RefreshStadium reloads whatever it
        /// holds, and every model file name is built from its Id.
        /// </summary>
        public Stadium m_CurrentStadium;
        /// <summary>
        /// Row is the model slot (713→0 through 718→5, 720→7; row 6 is never filled), column is the
        /// 3D-model environment 0..4.
        /// </summary>
        private bool[,] m_HasModelFiles = new bool[8, 5];
        /// <summary>
        /// Stays false until the form's Load event, so LoadStadium ignores any stadium handed to it
        /// earlier.
        /// </summary>
        private bool m_IsLoaded = false;
        /// <summary>
        /// Model-tab environment: 0 overcast, 1 clear day, 3 night, 4 sunset. Value 2 is never
        /// chosen here.
        /// </summary>
        private int m_CurrentEnvironment;
        /// <summary>
        /// GUI-tab environment: 0 overcast, 1 clear day, 2 rainy day, 3 rainy night, 4 sunset, 5
        /// night.
        /// </summary>
        private int m_CurrentGuiEnvironment;
        //
        #region Cached strings
        //
        private string m_Undefined = "< Undefined >";
        //
        #endregion
        //
        #region Winform Code
        //
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        //
        #region Main form 
        // 
        // StadiumForm
        // 
        public StadiumForm()
        {
            // The form starts hidden. Clean puts it back in the same state, and showing it is left
            // to the code that hosts the form.
            this.Visible = false;

            // Must run first, because the delegate assignments below reach controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The picker's select, create, delete, clone and refresh actions are routed to the
            // five handlers in the PICKUPCONTROL CALLBACKS region.
            pickUpControl.SelectObject = new PickUpControl.PickUpCallback(SelectStadium);
            pickUpControl.CreateObject = new PickUpControl.PickUpCallback(CreateStadium);
            pickUpControl.DeleteObject = new PickUpControl.PickUpCallback(DeleteStadium);
            pickUpControl.CloneObject = new PickUpControl.PickUpCallback(CloneStadium);
            pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshStadium);
            // Keeps the picker in the IdArrayList's own order instead of re-sorting it
            // alphabetically.
            pickUpControl.combo.Sorted = false;

            // The grass viewer gets save and export handlers only. The file they act on depends on
            // the weather and snow controls at the moment of the call.
            multiViewer2DGrass.FshSave = new MultiViewer2D.FshSaveHandler(FshSaveGrass);
            multiViewer2DGrass.FshExport = new MultiViewer2D.FshExportHandler(FshExportGrass);

            // The net, cover-map, preview and background viewers each get import, export,
            // image-import and delete handlers. Their button strips, hidden in the designer, are
            // switched on here.
            viewer2DNet.FshImport = new Viewer2D.FshImportHandler(ImportFshNet);
            viewer2DNet.FshExport = new Viewer2D.FshExportHandler(ExportFshNet);
            viewer2DNet.ImageImport = new Viewer2D.ImageImportHandler(ImportImageNet);
            viewer2DNet.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteNet);
            viewer2DNet.ButtonStripVisible = true;

            // Texture save and export both follow m_CurrentEnvironment, the model-tab choice.
            multiViewer2DTexture.FshSave = new MultiViewer2D.FshSaveHandler(FshSaveTexture);
            multiViewer2DTexture.FshExport = new MultiViewer2D.FshExportHandler(FshExportTexture);

            // Both crowd viewers act on files chosen by crowd quantity and the current stadium's
            // seat colour.
            multiViewer2DHalfCrowd.FshSave = new MultiViewer2D.FshSaveHandler(FshSaveHalfCrowd);
            multiViewer2DHalfCrowd.FshExport = new MultiViewer2D.FshExportHandler(FshExportHalfCrowd);
            multiViewer2DFullCrowd.FshSave = new MultiViewer2D.FshSaveHandler(FshSaveFullCrowd);
            multiViewer2DFullCrowd.FshExport = new MultiViewer2D.FshExportHandler(FshExportFullCrowd);

            // viewer2DShadow shows and edits the cover map of the current model environment.
            viewer2DShadow.FshImport = new Viewer2D.FshImportHandler(ImportFshCovermap);
            viewer2DShadow.FshExport = new Viewer2D.FshExportHandler(ExportFshCovermap);
            viewer2DShadow.ImageImport = new Viewer2D.ImageImportHandler(ImportImageCovermap);
            viewer2DShadow.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteCovermap);
            viewer2DShadow.ButtonStripVisible = true;

            // Preview and background both follow m_CurrentGuiEnvironment.
            viewer2DPreview.FshImport = new Viewer2D.FshImportHandler(ImportFshPreview);
            viewer2DPreview.FshExport = new Viewer2D.FshExportHandler(ExportFshPreview);
            viewer2DPreview.ImageImport = new Viewer2D.ImageImportHandler(ImportImagePreview);
            viewer2DPreview.ImageDelete = new Viewer2D.ImageDeleteHandler(DeletePreview);
            viewer2DPreview.ButtonStripVisible = true;

            viewer2DBackground.FshImport = new Viewer2D.FshImportHandler(ImportFshBackground);
            viewer2DBackground.FshExport = new Viewer2D.FshExportHandler(ExportFshBackground);
            viewer2DBackground.ImageImport = new Viewer2D.ImageImportHandler(ImportImageBackground);
            viewer2DBackground.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteBackground);
            viewer2DBackground.ButtonStripVisible = true;
        }

        /// <summary>
        /// Only hides the form. The current stadium, the presence table and all control values are
        /// kept.
        /// </summary>
        public void Clean()
        {
            this.Visible = false;
        }

        public void Preset()
        {
            // The upper limits come from the stadiums table descriptor (columns 6 and 8). They
            // must be set before LoadStadiumGeneral assigns the stadium's values, because
            // NumericUpDown throws on a value above Maximum.
            numericNet.Maximum = (decimal)FifaEnvironment.FifaDb.Table[TI.stadiums].TableDescriptor.MaxValues[FI.stadiums_netcolor];
            numericPitchSurround.Maximum = (decimal)FifaEnvironment.FifaDb.Table[TI.stadiums].TableDescriptor.MaxValues[FI.stadiums_pitchsurroundcode];

			// The id range follows the stadium list, so the id box can only reach ids the list
			// accepts.
			numericStadiumId.Minimum = (Decimal)FifaEnvironment.Stadiums.MinId;
			numericStadiumId.Maximum = (Decimal)FifaEnvironment.Stadiums.MaxId;

            // Rebuilt on every Preset call, so teams added or removed since the last call appear
            // after a refresh.
            RefreshComboBoxes();

			// Set after the ranges and the home-team list so that a stadium loaded from the list
			// finds them ready.
			pickUpControl.ObjectList = (IdArrayList)FifaEnvironment.Stadiums;
        }

		#region PICKUPCONTROL CALLBACKS
		//
		private FifaLibrary08.Stadium SelectStadium(object sender, object obj)
		{
			// The picker passes the chosen item as an object. It is cast to Stadium because the
			// list handed over in Preset holds stadiums.
			Stadium stadium = (Stadium)obj;

			// Control.Refresh repaints the form at once, before the tab data is loaded.
			Refresh();

			LoadStadium(stadium);

			// The same object goes back to the picker.
			return stadium;
		}
		//
		private FifaLibrary08.Stadium CreateStadium(object sender, object obj)
		{
				// CreateNewId adds the new stadium to the shared list as well as returning it.
				return (Stadium)FifaEnvironment.Stadiums.CreateNewId();
		}
		//
		private FifaLibrary08.Stadium DeleteStadium(object sender, object obj)
		{
			Stadium stadium = (Stadium)obj;

			FifaEnvironment.Stadiums.DeleteStadium(stadium);
			// The localized name is keyed by id, so it is removed along with the stadium.
			FifaEnvironment.Language.RemoveStadiumName(stadium.Id);

			// Cleared so the form no longer points at the removed stadium; the tab handlers have
			// no stadium again until another one is selected.
			m_CurrentStadium = null;

			// Returns null because the deleted stadium is no longer current.
			return null;
		}
		//
		private FifaLibrary08.Stadium CloneStadium(object sender, object obj)
		{
			Stadium original = (Stadium)obj;

			// The copy is returned to the picker as is; this callback does not call LoadStadium.
			return (Stadium)FifaEnvironment.Stadiums.CloneId(original);
		}
		//
		public Stadium RefreshStadium(object sender, object obj)
		{
			// Rebuilds the limits, team list and picker list, then reloads the same stadium.
			Preset() ;

			// LoadStadium ignores this call until the Load event has run.
			LoadStadium(m_CurrentStadium);

			return m_CurrentStadium;
		}
		//
		#endregion
		//
		#region Import/Export from .fsh and Viewers callbacks
		//
		private bool FshExportGrass(object sender)
		{
            // domainWeather holds three items (Clear Day, Overcast Day, Night), so a valid index
            // is 0..2. With nothing selected the index is -1.
            int selectedIndex = domainWeather.SelectedIndex;
            // -1 (nothing selected) and anything above 5 are rejected, and the viewer is told the
            // save or export failed.
            if (selectedIndex < 0 || selectedIndex > 5) return false;
            // Example: Overcast Day is index 1, which RemapWeather turns into 2 before it reaches
            // GrassFileName.
            selectedIndex = RemapWeather(selectedIndex);
            // The snow flag is passed as 0 or 1.
            int snow = checkSnow.Checked ? 1 : 0;
            // The stadium builds the file name from the remapped weather and the snow flag.
            string name = m_CurrentStadium.GrassFileName(
				selectedIndex, snow);
			// The export result goes back to the viewer as its success flag.
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
        private bool FshSaveGrass(object sender, Fsh fsh)
        {
            // Repeats the export's index check and remapping, so save and export pick the same
            // grass file for the same control settings.
            int selectedIndex = domainWeather.SelectedIndex;
            if (selectedIndex < 0 || selectedIndex > 5) return false;
            selectedIndex = RemapWeather(selectedIndex);
            int snow = checkSnow.Checked ? 1 : 0;
            // SetGrass's result becomes the viewer's success flag.
            return m_CurrentStadium.SetGrass(selectedIndex, snow, fsh);
        }
		//
		private bool FshExportTexture(object sender)
		{
			// Texture name for the current model environment, for example 3 when Night is chosen
			// on the model tab.
			string name = m_CurrentStadium.GetTextureName(m_CurrentEnvironment);
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
		private bool FshSaveTexture(object sender, Fsh fsh)
		{
			// Returns true unconditionally, so the viewer never sees a failure from this path.
			m_CurrentStadium.SetTexture(fsh, m_CurrentEnvironment);
			return true;
		}
		//
		private bool FshExportHalfCrowd(object sender)
		{
			// Medium is the quantity shown in the half-crowd viewer. The second argument is fixed
			// at 0, and the seat colour comes from the stadium.
			string name = Crowd.CrowdFileName(Crowd.ECrowdQuantity.Medium,
				0, m_CurrentStadium.m_seatcolor);
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
		private bool FshSaveHalfCrowd(object sender, Fsh fsh)
		{
			// Crowd images are keyed only by quantity and seat colour, with no stadium argument,
			// so this import changes them for every stadium using the same m_seatcolor.
			Crowd.SetMultipleCrowd(Crowd.ECrowdQuantity.Medium,
                m_CurrentStadium.m_seatcolor, fsh);
			return true;
		}
		//
		private bool FshExportFullCrowd(object sender)
		{
			// Same as the half-crowd export, with the Full quantity.
			string name = Crowd.CrowdFileName(Crowd.ECrowdQuantity.Full,
				0, m_CurrentStadium.m_seatcolor);
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
        private bool FshSaveFullCrowd(object sender, Fsh fsh)
		{
			// Like the half-crowd save, this replaces the full-crowd images for all stadiums that
			// share this seat colour.
			Crowd.SetMultipleCrowd(Crowd.ECrowdQuantity.Full,
                                   m_CurrentStadium.m_seatcolor, fsh);
			return true;
		}
		//
		#region Net
		//
		private bool ImportFshNet(object sender, Fsh fsh)
		{
			// Both net imports go through SetNet, one with an Fsh and one with a Bitmap, and
			// return its result to the viewer.
			return m_CurrentStadium.SetNet(fsh);
		}
        //
		private bool ImportImageNet(object sender, Bitmap bitmap)
		{
            return m_CurrentStadium.SetNet(bitmap);
		}
        //
		private bool ExportFshNet(object sender)
		{
			// The net file name depends only on the net colour number, so nets are shared between
			// stadiums with the same colour.
			string name = Net.NetFileName(m_CurrentStadium.m_netcolor);
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
		private bool DeleteNet(object sender)
		{
			// Deleting a net is refused; the viewer gets false and keeps the image.
			return false;
		}
        //
		#endregion
		//
		#region Graphics
		//
		private bool ImportFshCovermap(object sender, Fsh fsh)
		{
			// Cover maps are per model environment: the one selected by the model-tab radio
			// buttons.
			return m_CurrentStadium.SetCovmap(fsh, m_CurrentEnvironment);
		}
        //
		private bool ImportImageCovermap(object sender, Bitmap bitmap)
		{
			// Same environment as the .fsh import above, but it takes a Bitmap.
			return m_CurrentStadium.SetCovmap(bitmap, m_CurrentEnvironment);
		}
        //
		private bool ExportFshCovermap(object sender)
		{
			// Exported from zdata under the name the stadium gives for that environment.
			string name = m_CurrentStadium.GetCovmapName(m_CurrentEnvironment);
			return FifaEnvironment.AskAndExportFromZdata(name);
		}
        //
		private bool DeleteCovermap(object sender)
		{
			// The viewer is told whether the delete succeeded.
			return m_CurrentStadium.DeleteCovmap(m_CurrentEnvironment);
		}
		//
		#endregion
		//
		#region GUI
		//
		private bool ImportFshPreview(object sender, Fsh fsh)
		{
			// Preview and background use the GUI-tab environment, not the model-tab one, and
			// export from the GUI archive rather than zdata.
			return m_CurrentStadium.SetPreview(fsh, m_CurrentGuiEnvironment);
		}
        //
		private bool ImportImagePreview(object sender, Bitmap bitmap)
		{
			return m_CurrentStadium.SetPreview(bitmap, m_CurrentGuiEnvironment);
		}
        //
		private bool ExportFshPreview(object sender)
		{
			string name = m_CurrentStadium.PreviewBaseFileName(m_CurrentGuiEnvironment);
			return FifaEnvironment.AskAndExportFromGui(name);
		}
        //
		private bool DeletePreview(object sender)
		{
			// Deletes the preview of the GUI environment now shown and nothing else.
			return m_CurrentStadium.DeletePreview(m_CurrentGuiEnvironment);
		}
        //
		private bool ImportFshBackground(object sender, Fsh fsh)
		{
			// Background import uses the same GUI environment as the preview.
			return m_CurrentStadium.SetBackground(fsh, m_CurrentGuiEnvironment);
		}
        //
		private bool ImportImageBackground(object sender, Bitmap bitmap)
		{
			return m_CurrentStadium.SetBackground(bitmap, m_CurrentGuiEnvironment);
		}
        //
        private bool ExportFshBackground(object sender)
        {
            string name = m_CurrentStadium.BackgroundBaseFileName(m_CurrentGuiEnvironment);
            return FifaEnvironment.AskAndExportFromGui(name);
        }
        //
        private bool DeleteBackground(object sender)
        {
            // Deletes the background of the shown GUI environment and passes the result to the
            // viewer.
            return m_CurrentStadium.DeleteBackground(m_CurrentGuiEnvironment);
        }
		//
		#endregion
		//
		#endregion
		//
		#region General form code
        //
		public void LoadStadium(Stadium stadium)
		{
			// Before Load, even m_CurrentStadium is left unchanged.
			if (!m_IsLoaded) return;

            // Stored before any page loader runs, because the loaders read m_CurrentStadium
            // instead of taking the stadium as a parameter.
            m_CurrentStadium = stadium;

			// Only the visible tab is filled; the others are filled when the user switches to them
			// (see tabEditStadium_SelectedIndexChanged).
			TabPage page = tabEditStadium.SelectedTab;
			// Tabs are checked in order: General, 3D Model, GUI, Crowd.
			if (page == pageStadiumGeneral)
				LoadStadiumGeneral();
			else if (page == pageStadiumModel)
				LoadStadiumModel();
			else if (page == pageStadiumGui)
			{
				// Forces overcast. ShowStadiumGui is also called directly because the radio fires
				// no event when it is already checked.
				radioStadiumGuiOvercast.Checked = true;
				ShowStadiumGui(0);
			}
			else if (page == pageCrowd)
				LoadCrowdPage();
		}
		//
		private void RefreshComboBoxes()
		{
			// Cleared first so that repeated Preset calls do not duplicate teams.
			comboHomeTeam.Items.Clear();
			// The placeholder entry stands for "no home team" (id 0).
			comboHomeTeam.Items.Add(m_Undefined);
			// Teams are added as objects, so the combo shows their ToString text and SelectedItem
			// gives back a Team.
			comboHomeTeam.Items.AddRange(FifaEnvironment.Teams.ToArray());
		}
		//
		#region GENERAL TAB
		//
		public void LoadStadiumGeneral()
		{
			// Each assignment below raises the control's change handler, which writes the same
			// value back to m_CurrentStadium. The id handler returns early because the id is
			// unchanged.
			numericStadiumId.Value = m_CurrentStadium.Id;
			// Raises textLocalStadiumName_TextChanged, which copies the same text back.
			textLocalStadiumName.Text = m_CurrentStadium.m_LocalName;
			// Through textDatabaseStadiumName_TextChanged this also refreshes the picker entry
			// with SwitchObject.
			textDatabaseStadiumName.Text = m_CurrentStadium.m_name;
			textAirportCode.Text = m_CurrentStadium.m_airportcode;
			textAirportName.Text = m_CurrentStadium.m_airportname;
			// Capacity must lie within 0..200000 and the year within 0..2006, or NumericUpDown
			// throws.
			numericCapacity.Value = (Decimal)m_CurrentStadium.m_capacity;
			numericYearBuilt.Value = (Decimal)m_CurrentStadium.m_yearbuit;
			// Only two types exist (Official, Training), so a higher stored type is clamped to 1.
			// An index past the last item would throw.
			if (m_CurrentStadium.m_stadiumtype > 1)
				m_CurrentStadium.m_stadiumtype = 1;
			// Index 0 is Official and 1 is Training.
			domainStadiumType.SelectedIndex = m_CurrentStadium.m_stadiumtype;
            // A CheckBox raises CheckedChanged only when its state changes, so these handlers run
            // only where the new stadium differs from the previous one.
            checkTrack.Checked = m_CurrentStadium.m_track;
            checkRetractableRoof.Checked = m_CurrentStadium.m_hasretractableroof;
            checkShadowLeft.Checked = m_CurrentStadium.m_shadowleft;
            checkShadowRight.Checked = m_CurrentStadium.m_shadowright;
			// Indexes 0..7 match Undefined, UK, Spain, Germany, Italy, France, Portugal and Other.
			domainLocalization.SelectedIndex = m_CurrentStadium.m_localizationcode;
            // The handler shows the net, but only when the number changes.
            if (numericNet.Value == m_CurrentStadium.m_netcolor)
                numericNet_ValueChanged(null, null);
            // Must come after Preset, which set Maximum from the stadiums table. A value above
            // Maximum throws.
            numericNet.Value = (decimal)m_CurrentStadium.m_netcolor;
			// Mowing pattern index 0..11, from Diagonal Small to Vertical Large.
			domainMowingPattern.SelectedIndex = m_CurrentStadium.m_mowpattern;
			// When this index changes, its handler stores it and reloads the grass; the pitch
			// surround below does the same.
			domainPitchCondition.SelectedIndex = m_CurrentStadium.m_stadiumcondition;
			numericPitchSurround.Value = (Decimal)m_CurrentStadium.m_pitchsurroundcode;

            // The home team is shown as undefined if either the id is 0 or the team reference is
            // missing.
            if (m_CurrentStadium.m_hometeamid == 0
             || m_CurrentStadium.m_HomeTeam == null)
            {
                // If this changes the index, comboHomeTeam_SelectedIndexChanged runs and sets
                // m_hometeamid to 0, even when only the team reference was missing.
                comboHomeTeam.SelectedItem = m_Undefined;
				pictureHomeTeam.Image = null; 
			}
			else
			{
                // The ComboBox finds the entry by Equals among the teams added in
                // RefreshComboBoxes.
                comboHomeTeam.SelectedItem = m_CurrentStadium.m_HomeTeam; 
				// The logo is set here directly because the change handler runs only when the
				// index changes.
				pictureHomeTeam.Image = m_CurrentStadium.m_HomeTeam.GetGuiLogo();
			}

            // Called last, so the viewer shows grass for the final pitch values even when no pitch
            // control changed.
            GetAndShowGrass();
        }
        //
        private void GetAndShowGrass()
        {
            // The designer selects no weather item, so the index is -1 and no grass loads until
            // the user picks one.
            int selectedIndex = domainWeather.SelectedIndex;
            // Guards against no selection (-1) before remapping.
            if (selectedIndex < 0 || selectedIndex > 5) return;
            selectedIndex = RemapWeather(selectedIndex);
            int snow = checkSnow.Checked ? 1 : 0;
            // Uses the same remapped weather and snow flag as the grass save and export.
            Fsh fsh = m_CurrentStadium.GetGrassFsh(
                selectedIndex, snow);
            if (fsh != null)
            {
                multiViewer2DGrass.Fsh = fsh;
                return;
            }
            // A null result clears the viewer instead of leaving the previous stadium's grass on
            // screen.
            multiViewer2DGrass.Fsh = null;
        }

        //
        public static int RemapWeather(int selectedIndex)
        {
            // Turns the three weather choices into the environment numbers used for grass files.
            // Example: "Night" is index 2 and falls to the default, giving 5.
            switch (selectedIndex)
            {
                // These numbers go to the stadium's grass methods. They differ from the model-tab
                // values, where overcast is 0 and clear day is 1.
                case 0: // clear
                    return 1;
                case 1: // overcast
                    return 2;
                default: // night
                    return 5;
            }
        }

        //
        private void numericPitchSurround_ValueChanged(object sender, EventArgs e)
		{
			// The box's Minimum stays at the default 0, so the guard passes for every value the
			// box can hold.
			int i = (int)numericPitchSurround.Value;
			// Each change of a pitch field fetches the grass again so the viewer matches the
			// stadium's new values.
			if (i >= 0)
            {
				m_CurrentStadium.m_pitchsurroundcode = i;
                GetAndShowGrass();
            }
		}
        //
		private void domainPitchCondition_SelectedItemChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no item is selected, and then the stored condition is left
			// as it is.
			int i = domainPitchCondition.SelectedIndex; 
			if (i >= 0)
            {
				// Index 0..3 runs from Damaged to the best condition.
				m_CurrentStadium.m_stadiumcondition = i;
                GetAndShowGrass();
            }
		}
        //
		private void domainWeather_SelectedItemChanged(object sender, EventArgs e)
		{
			// Weather is not stored on the stadium; it only chooses which grass file to show.
			if (domainWeather.SelectedIndex >= 0)
            {
                GetAndShowGrass();
            }
        }
        //
		private void textDatabaseStadiumName_TextChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_name = textDatabaseStadiumName.Text;
			// The database name is what the picker shows, so the picker entry is refreshed.
			pickUpControl.SwitchObject(m_CurrentStadium);
		}
		//
		private void textLocalStadiumName_TextChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_LocalName = textLocalStadiumName.Text; 
		}
		//
		private void numericCapacity_ValueChanged(object sender, EventArgs e)
		{
			// Stored as an int. The box steps by 1000.
			m_CurrentStadium.m_capacity = (int)numericCapacity.Value;
		}
		//
		private void numericYearBuilt_ValueChanged(object sender, EventArgs e)
		{
			// Stored in m_yearbuit as entered.
			m_CurrentStadium.m_yearbuit = (int)numericYearBuilt.Value;
		}
		//
		private void domainStadiumType_SelectedItemChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_stadiumtype = domainStadiumType.SelectedIndex;
		}
		//
		private void domainLocalization_SelectedItemChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_localizationcode = domainLocalization.SelectedIndex ;
		}
		//
		private void domainMowingPattern_SelectedItemChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_mowpattern = domainMowingPattern.SelectedIndex;
		}
		//
		private void checkTrack_CheckedChanged(object sender, System.EventArgs e)
		{
			// The four check handlers copy their box into the matching flag, and each runs only on
			// a real change.
			m_CurrentStadium.m_track = checkTrack.Checked; 
		}
		//
		private void checkRetractableRoof_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentStadium.m_hasretractableroof = checkRetractableRoof.Checked; 
		}
		//
		private void checkShadowLeft_CheckedChanged(object sender, System.EventArgs e)
		{
				m_CurrentStadium.m_shadowleft = checkShadowLeft.Checked; 
		}
		//
		private void checkShadowRight_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentStadium.m_shadowright = checkShadowRight.Checked; 
		}
		//
		private void numericNet_ValueChanged(object sender, System.EventArgs e)
		{
			// Cast from the box, whose Maximum Preset took from the stadiums table.
			m_CurrentStadium.m_netcolor = (int)numericNet.Value;
			// The preview follows the colour number at once.
			viewer2DNet.Picture = m_CurrentStadium.GetNet();
		}
        //
        private void checkSnow_CheckedChanged(object sender, System.EventArgs e)
        {
            // Snow is part of the grass file choice, so the viewer reloads.
            GetAndShowGrass();
        }
        //
		private void comboHomeTeam_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 clears both the id and the team reference; any other entry is cast to Team.
			// The two fields are always changed together.
			if (comboHomeTeam.SelectedIndex == 0)
			{
				// Id 0 and a null team both mark "no home team"; LoadStadiumGeneral treats either
				// one as undefined.
				m_CurrentStadium.m_hometeamid = 0; 
				m_CurrentStadium.m_HomeTeam = null;
				pictureHomeTeam.Image = null;
			}
			else
			{
				// Every entry other than index 0 is a Team added in RefreshComboBoxes.
				Team team = (Team)comboHomeTeam.SelectedItem;

				// Id and reference are set together so that LoadStadiumGeneral finds them
				// consistent.
				m_CurrentStadium.m_hometeamid = team.Id;
				m_CurrentStadium.m_HomeTeam = team;
				pictureHomeTeam.Image = team.GetGuiLogo(); 
			}
		}
		//
		private void textAirportName_TextChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_airportname = textAirportName.Text; 
		}
		//
		private void textAirportCode_TextChanged(object sender, EventArgs e)
		{
			m_CurrentStadium.m_airportcode = textAirportCode.Text; 
		}
		//
		private void numericStadiumId_ValueChanged(object sender, EventArgs e)
		{
			// The box has no decimal places, so the cast gives the whole id the user entered.
			int id = (int)numericStadiumId.Value;

			// Also stops the loop when the value is set back below, or when a stadium is loaded
			// with its own id.
			if (id == m_CurrentStadium.Id)
				return;

			// The id is changed only if it is free. Otherwise message 1015 is shown and the box
			// reverts to the current id.
			if (FifaEnvironment.Stadiums.SearchId(id) == null)
			{
				// ChangeId moves the current stadium to the free id in the shared list.
				FifaEnvironment.Stadiums.ChangeId(m_CurrentStadium, id);
				return;
			}

			// Example: the current id is 5 and the user enters 7, which is taken. Message 1015 is
			// shown, the box goes back to 5, this handler runs again and returns at the equality
			// check.
			FifaEnvironment.UserMessages.ShowMessage(1015);
			numericStadiumId.Value = m_CurrentStadium.Id;
		}
        //
		private void buttonGetId_Click(object sender, System.EventArgs e)
		{
			// The id from GetNewId still passes through the SearchId check in
			// numericStadiumId_ValueChanged.
			int id = FifaEnvironment.Stadiums.GetNewId();

			// -1 means the list has no free id.
			if (id == -1)
			{
				// Message 5050 is shown and the id box is left unchanged.
				FifaEnvironment.UserMessages.ShowMessage(5050);
				return;
			}
			// Setting the value raises numericStadiumId_ValueChanged, which does the actual
			// ChangeId.
			numericStadiumId.Value = id;
		}
		//
		#endregion
		#region MODEL TAB
		//
		public void LoadStadiumModel()
		{
			// Repaints before the archive lookups done by CheckModelFiles.
			Refresh();

			// These assignments raise the check handlers, which write the same flags back and
			// enable the matching radio buttons.
			checkModelOvercast.Checked = m_CurrentStadium.m_hasovercast;
			checkModelClearDay.Checked = m_CurrentStadium.m_hasclearday;
			checkModelNight.Checked = m_CurrentStadium.m_hasnighttime;

            checkModelSunset.Checked = m_CurrentStadium.m_hassunset;

            // Set again here because the check handlers do not fire when a box already held the
            // stadium's value, which would leave the radio enablement of the previous stadium.
            radioModelOvercast.Enabled = checkModelOvercast.Checked;
            radioModelClearDay.Enabled = checkModelClearDay.Checked;
            radioModelNight.Enabled = checkModelNight.Checked;
            radioModelSunset.Enabled = checkModelSunset.Checked;

            // The first available environment wins: overcast, then clear day, night, sunset. If
            // none is available, the previous radio and m_CurrentEnvironment stay.
            if (m_CurrentStadium.m_hasovercast)
                radioModelOvercast.Checked = true;
            else if (m_CurrentStadium.m_hasclearday)
                radioModelClearDay.Checked = true;
            else if (m_CurrentStadium.m_hasnighttime)
                radioModelNight.Checked = true;
            else if (m_CurrentStadium.m_hassunset)
                radioModelSunset.Checked = true;

            // Needed even after a radio handler ran. That handler updated the buttons from
            // presence flags of the previous stadium, and it does not run at all when the radio
            // was already checked.
            CheckModelFiles();
			// Labels and buttons for the chosen environment, read from the table just filled.
			UpdateModelButtons();
			// Texture, then cover map, for m_CurrentEnvironment as left by the radio choice above.
			LoadNewTexture();
			ShowStadiumCovmap(m_CurrentEnvironment);
		}
		//
		public void LoadCrowdPage()
		{
			// Set before the handler can compare; the handler then sees the same colour and
			// returns without reloading.
			numericCrowdColor.Value = m_CurrentStadium.m_seatcolor;

			// Repaints before the crowd examples are fetched.
			Refresh();

			// Example images for the Medium and Full quantities at this seat colour, shown in the
			// half and full viewers.
			multiViewer2DHalfCrowd.Fsh = Crowd.GetCrowdExample(Crowd.ECrowdQuantity.Medium,
				m_CurrentStadium.m_seatcolor);
			multiViewer2DFullCrowd.Fsh = Crowd.GetCrowdExample(Crowd.ECrowdQuantity.Full,
				m_CurrentStadium.m_seatcolor);
		}
		//
		private void numericCrowdColor_ValueChanged(object sender, EventArgs e)
		{
			// Breaks recursion: LoadCrowdPage assigns numericCrowdColor.Value, which raises this
			// handler again.
			if (m_CurrentStadium.m_seatcolor == (int)numericCrowdColor.Value)
				return;

			// Stored first, so the nested LoadCrowdPage and its own assignment to the box see
			// matching values.
			m_CurrentStadium.m_seatcolor = (int)numericCrowdColor.Value;

			// Reloads both crowd viewers for the new colour.
			LoadCrowdPage();
		}
        
        /// <summary>
        /// Fills the presence table with one archive lookup per slot and environment (7 slots × 4
        /// environments). Environment 2 is skipped because the model tab never selects it.
        /// </summary>
        private void CheckModelFiles()
        {
            // j runs over environments 0, 1, 3 and 4, the values the model radios can set.
            for (int j = 0; j < 5; j++)
            {
                if (j == 2) continue;
                // Rows follow slots 713..718 and then 720, which uses row 7.
                m_HasModelFiles[0, j] = HasModel(713, j);
                m_HasModelFiles[1, j] = HasModel(714, j);
                m_HasModelFiles[2, j] = HasModel(715, j);
                m_HasModelFiles[3, j] = HasModel(716, j);
                m_HasModelFiles[4, j] = HasModel(717, j);
                m_HasModelFiles[5, j] = HasModel(718, j);
                m_HasModelFiles[7, j] = HasModel(720, j);
            }
        }

        /// <summary>
        /// Load buttons stay enabled always. Label, remove and export are enabled only where a file
        /// exists for the current environment.
        /// </summary>
        private void UpdateModelButtons()
		{
			// GetModelName uses the current stadium's Id, so the labels change with each stadium
			// and environment.
			labelModel713.Text = GetModelName(713, m_CurrentEnvironment);
			labelModel714.Text = GetModelName(714, m_CurrentEnvironment);
			labelModel715.Text = GetModelName(715, m_CurrentEnvironment);
			labelModel716.Text = GetModelName(716, m_CurrentEnvironment);
			labelModel717.Text = GetModelName(717, m_CurrentEnvironment);
			labelModel718.Text = GetModelName(718, m_CurrentEnvironment);
			labelModel720.Text = GetModelName(720, m_CurrentEnvironment);

			// m_CurrentEnvironment indexes the second dimension, so it must stay within 0..4. The
			// radios only set 0, 1, 3 or 4.
			labelModel713.Enabled = m_HasModelFiles[0, m_CurrentEnvironment];
			labelModel714.Enabled = m_HasModelFiles[1, m_CurrentEnvironment];
			labelModel715.Enabled = m_HasModelFiles[2, m_CurrentEnvironment];
			labelModel716.Enabled = m_HasModelFiles[3, m_CurrentEnvironment];
			labelModel717.Enabled = m_HasModelFiles[4, m_CurrentEnvironment];
			labelModel718.Enabled = m_HasModelFiles[5, m_CurrentEnvironment];
			labelModel720.Enabled = m_HasModelFiles[7, m_CurrentEnvironment];

			buttonRemove713.Enabled = m_HasModelFiles[0, m_CurrentEnvironment];
			buttonRemove714.Enabled = m_HasModelFiles[1, m_CurrentEnvironment];
			buttonRemove715.Enabled = m_HasModelFiles[2, m_CurrentEnvironment];
			buttonRemove716.Enabled = m_HasModelFiles[3, m_CurrentEnvironment];
			buttonRemove717.Enabled = m_HasModelFiles[4, m_CurrentEnvironment];
			buttonRemove718.Enabled = m_HasModelFiles[5, m_CurrentEnvironment];
			buttonRemove720.Enabled = m_HasModelFiles[7, m_CurrentEnvironment];

			buttonModelExport713.Enabled = m_HasModelFiles[0, m_CurrentEnvironment];
			buttonModelExport714.Enabled = m_HasModelFiles[1, m_CurrentEnvironment];
			buttonModelExport715.Enabled = m_HasModelFiles[2, m_CurrentEnvironment];
			buttonModelExport716.Enabled = m_HasModelFiles[3, m_CurrentEnvironment];
			buttonModelExport717.Enabled = m_HasModelFiles[4, m_CurrentEnvironment];
			buttonModelExport718.Enabled = m_HasModelFiles[5, m_CurrentEnvironment];
			buttonModelExport720.Enabled = m_HasModelFiles[7, m_CurrentEnvironment];
		}
		//
		private void buttonLoad713_Click(object sender, System.EventArgs e)
		{
			// A null file name leaves the slot and its buttons unchanged.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			// SetModel's result becomes the presence flag, so a failed import leaves the slot
			// marked absent.
			m_HasModelFiles[0, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 713, m_CurrentEnvironment);
			// Refreshes labels and buttons so that export and remove follow the new flag.
			UpdateModelButtons();
		}
		//
		private void buttonLoad714_Click(object sender, System.EventArgs e)
		{
			// Same import sequence as slot 713, stored in row 1.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[1, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 714, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonLoad715_Click(object sender, System.EventArgs e)
		{
			// Same import sequence, stored in row 2.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[2, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 715, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonLoad716_Click(object sender, System.EventArgs e)
		{
			// Same import sequence, stored in row 3.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[3, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 716, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonLoad717_Click(object sender, System.EventArgs e)
		{
			// Same import sequence, stored in row 4.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[4, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 717, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonLoad718_Click(object sender, System.EventArgs e)
		{
			// Same import sequence, stored in row 5.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[5, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 718, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonLoad720_Click(object sender, System.EventArgs e)
		{
			// Slot 720 uses row 7, because no slot maps to row 6.
			string filename = FifaEnvironment.BrowseAndCheckModel();
			if (filename == null)
				return;

			m_HasModelFiles[7, m_CurrentEnvironment] =
				m_CurrentStadium.SetModel(filename, 720, m_CurrentEnvironment);
			UpdateModelButtons();
		}
		//
		private void buttonRemove713_Click(object sender, System.EventArgs e)
		{
			// The answer to message 10 decides whether the model file is deleted.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			// Only Yes or OK goes on; No and Cancel leave the file in place.
			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			// The name is rebuilt from the current stadium and environment, not read from the
			// label.
			string name = GetModelName(713, m_CurrentEnvironment);
			// The slot stays marked present if the deletion from zdata fails.
			m_HasModelFiles[0, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

			// Refresh so the remove and export buttons follow the new flag.
			UpdateModelButtons();
		}
		//
		private void buttonRemove714_Click(object sender, System.EventArgs e)
		{
			// Same confirm-and-delete sequence as slot 713, on row 1.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			string name = GetModelName(714, m_CurrentEnvironment);
			m_HasModelFiles[1, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

			UpdateModelButtons();
		}
		//
		private void buttonRemove715_Click(object sender, System.EventArgs e)
		{
			// Same sequence on row 2.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			string name = GetModelName(715, m_CurrentEnvironment);
			m_HasModelFiles[2, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

			UpdateModelButtons();
		}
		//
		private void buttonRemove716_Click(object sender, System.EventArgs e)
		{
			// Same sequence on row 3.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			string name = GetModelName(716, m_CurrentEnvironment);
			m_HasModelFiles[3, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

			UpdateModelButtons();
		}
		//
		private void buttonRemove717_Click(object sender, System.EventArgs e)
		{
			// Same sequence on row 4.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			string name = GetModelName(717, m_CurrentEnvironment);
            m_HasModelFiles[4, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

            UpdateModelButtons();
		}
		//
		private void buttonRemove718_Click(object sender, System.EventArgs e)
		{
			// Same sequence on row 5.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

            if (result == DialogResult.No || result == DialogResult.Cancel)
                return;

			string name = GetModelName(718, m_CurrentEnvironment);
            m_HasModelFiles[5, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

            UpdateModelButtons();
		}
		//
		private void buttonRemove720_Click(object sender, System.EventArgs e)
		{
			// Same sequence on row 7, for slot 720.
			DialogResult result = FifaEnvironment.UserMessages.ShowMessage(10);

			if (result == DialogResult.No || result == DialogResult.Cancel)
				return;

			string name = GetModelName(720, m_CurrentEnvironment);
            m_HasModelFiles[7, m_CurrentEnvironment] = !FifaEnvironment.DeleteFromZdata(name);

            UpdateModelButtons();
		}
		//
		private void buttonModelExport713_Click(object sender, System.EventArgs e)
		{
			// Export reads the file straight from zdata. Its result is not used, so the buttons
			// stay as they are.
			string name = GetModelName(713, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport714_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(714, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport715_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(715, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport716_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(716, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport717_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(717, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport718_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(718, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private void buttonModelExport720_Click(object sender, System.EventArgs e)
		{
			string name = GetModelName(720, m_CurrentEnvironment);
			FifaEnvironment.AskAndExportFromZdata(name);
		}
		//
		private bool HasModel(int model, int env)
		{
			// A model counts as present when zdata returns a file under the name built from
			// stadium id, slot and environment.
			return FifaEnvironment.GetFileFromZdata(GetModelName(model, env)) != null;
		}
		//
		private string GetModelName(int model, int env)
		{
			// Names always use the current stadium's id, so m_CurrentStadium must be set.
			return Stadium.GetModelName(m_CurrentStadium.Id, model, env);
		}
		//
		#endregion
		#region Texture group
		//
		private void LoadNewTexture()
		{
			// The texture viewer shows the model-tab environment, the same one the texture save
			// and export callbacks use.
			multiViewer2DTexture.Fsh = m_CurrentStadium.GetTexture(m_CurrentEnvironment);
		}
		//
		public void ShowStadiumCovmap(int env)
		{
			// Reads m_CurrentEnvironment, which is also the value every caller in this form passes
			// as env.
			viewer2DShadow.Picture = m_CurrentStadium.GetCovmap(m_CurrentEnvironment);
		}
		//
		#endregion
		//
		#endregion
		//
		#region Environment group
		//
		private void checkModelOvercast_CheckedChanged(object sender, System.EventArgs e)
		{
			// An environment the stadium lacks cannot be selected for editing.
			m_CurrentStadium.m_hasovercast = checkModelOvercast.Checked;
			// Unchecking only disables the radio. If that radio was the checked one it stays
			// checked, and m_CurrentEnvironment keeps its value.
			radioModelOvercast.Enabled = checkModelOvercast.Checked;
		}
		//
		private void checkModelClearDay_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentStadium.m_hasclearday = checkModelClearDay.Checked;
			radioModelClearDay.Enabled = checkModelClearDay.Checked;
		}
		//
		private void checkModelNight_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentStadium.m_hasnighttime = checkModelNight.Checked;
			radioModelNight.Enabled = checkModelNight.Checked;
		}
		//
        private void checkModelSunset_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sunset flag and sunset radio, environment 4.
            m_CurrentStadium.m_hassunset = checkModelSunset.Checked;
            radioModelSunset.Enabled = checkModelSunset.Checked;
        }
        //
		private void radioModelOvercast_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for both the radio being cleared and the one being set; the
			// guard makes the reload run once.
			if (radioModelOvercast.Checked)
			{
				// The wait cursor covers the archive reads of the three calls below and is reset
				// after them.
				Cursor.Current = Cursors.WaitCursor;
				// Set first because the three calls below all read m_CurrentEnvironment.
				m_CurrentEnvironment = 0;
				UpdateModelButtons();
				LoadNewTexture();
				ShowStadiumCovmap(m_CurrentEnvironment);
				Cursor.Current = Cursors.Default;
			}
		}
		//
		private void radioModelClearDay_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioModelClearDay.Checked)
			{
				Cursor.Current = Cursors.WaitCursor;
				// Clear day is environment 1 on the model tab.
				m_CurrentEnvironment = 1;
				UpdateModelButtons();
				LoadNewTexture();
				ShowStadiumCovmap(m_CurrentEnvironment);
				Cursor.Current = Cursors.Default;
			}
		}
		//
		private void radioModelNight_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioModelNight.Checked)
			{
				Cursor.Current = Cursors.WaitCursor;
				// Night is 3 here, while the GUI tab uses 5 for night and 3 for rainy night.
				m_CurrentEnvironment = 3;
				UpdateModelButtons();
				LoadNewTexture();
				ShowStadiumCovmap(m_CurrentEnvironment);
				Cursor.Current = Cursors.Default;
			}
		}

        /// <summary>
        /// Same steps as the other model radios, with environment 4.
        /// </summary>
        private void radioModelSunset_CheckedChanged(object sender, EventArgs e)
        {
            if (radioModelSunset.Checked)
            {
                Cursor.Current = Cursors.WaitCursor;
                m_CurrentEnvironment = 4;
                UpdateModelButtons();
                LoadNewTexture();
                ShowStadiumCovmap(m_CurrentEnvironment);
                Cursor.Current = Cursors.Default;
            }
        }
		//
		public void ShowStadiumGui(int env)
		{
			// The wait cursor covers loading both images.
			Cursor.Current = Cursors.WaitCursor;
			// Stored so the import, export and delete callbacks act on the environment being
			// shown.
			m_CurrentGuiEnvironment = env;
			// Preview first, then background, both for the same env.
			ShowStadiumPreview(env);
			ShowStadiumBackground(env);
			Cursor.Current = Cursors.Default;
        }
        //
		public void ShowStadiumPreview(int env)
		{
			viewer2DPreview.Picture = m_CurrentStadium.GetPreview(env);
		}
		//
		public void ShowStadiumBackground(int env)
		{
			viewer2DBackground.Picture = m_CurrentStadium.GetBackground(env);
		}
        //
		private void radioStadiumGuiOvercast_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each GUI radio passes its fixed number, and the guard skips the event raised by the
			// radio being unchecked.
			if (radioStadiumGuiOvercast.Checked)
				ShowStadiumGui(0);
		}
        //
		private void radioStadiumGuiClearDay_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioStadiumGuiClearDay.Checked)
				ShowStadiumGui(1);
		}
        //
		private void radioStadiumGuiRainyDay_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioStadiumGuiRainyDay.Checked)
				ShowStadiumGui(2);
		}
        //
        private void radioStadiumGuiSunset_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioStadiumGuiSunset.Checked)
                ShowStadiumGui(4);
        }

		//
		private void radioStadiumGuiNight_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioStadiumGuiNight.Checked)
				ShowStadiumGui(5);
		}
        //
		private void radioStadiumGuiRainyNight_CheckedChanged(object sender, System.EventArgs e)
		{
			// Rainy night is 3 even though its handler comes last.
			if (radioStadiumGuiRainyNight.Checked)
				ShowStadiumGui(3);
		}

		//
		#endregion
		//
		private void pictureHomeTeam_DoubleClick(object sender, System.EventArgs e)
		{
			// Nothing happens when no home team is set.
			if (m_CurrentStadium.m_HomeTeam != null)
				MainForm.CM08.JumpTo(m_CurrentStadium.m_HomeTeam);
		}
		//
		#endregion
		//
		#region Tab and Form Events        
		//
		private void tabEditStadium_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected.
			if (tabEditStadium.SelectedIndex >= 0)
			{
                // Unlike LoadStadium, this keeps the last chosen GUI environment and does not
                // force overcast.
                TabPage page = tabEditStadium.SelectedTab;
                if (page == pageStadiumGeneral) LoadStadiumGeneral();
                else if (page == pageStadiumModel) LoadStadiumModel();
                else if (page == pageStadiumGui) ShowStadiumGui(m_CurrentGuiEnvironment);
                else if (page == pageCrowd) LoadCrowdPage();
            }
        }
        //
		private void StadiumForm_Load(object sender, System.EventArgs e)
		{
			// Set before Preset so that a stadium loaded while Preset fills the picker is not
			// ignored.
			m_IsLoaded = true;
			Preset();
		}
        //
		#endregion
        //
        #region Form generated code
        //
        protected override void Dispose( bool disposing )
		{
			// Standard WinForms dispose: the designer container is disposed only on an explicit
			// Dispose, not from the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form releases its own resources in both cases.
			base.Dispose( disposing );
		}
        //
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StadiumForm));
            this.tabEditStadium = new System.Windows.Forms.TabControl();
            this.pageStadiumGeneral = new System.Windows.Forms.TabPage();
            this.flowPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkTrack = new System.Windows.Forms.CheckBox();
            this.checkShadowLeft = new System.Windows.Forms.CheckBox();
            this.textAirportCode = new System.Windows.Forms.TextBox();
            this.checkShadowRight = new System.Windows.Forms.CheckBox();
            this.labelAirportCode = new System.Windows.Forms.Label();
            this.checkRetractableRoof = new System.Windows.Forms.CheckBox();
            this.textAirportName = new System.Windows.Forms.TextBox();
            this.labelAirportName = new System.Windows.Forms.Label();
            this.buttonGetId = new System.Windows.Forms.Button();
            this.numericStadiumId = new System.Windows.Forms.NumericUpDown();
            this.comboHomeTeam = new System.Windows.Forms.ComboBox();
            this.textDatabaseStadiumName = new System.Windows.Forms.TextBox();
            this.pictureHomeTeam = new System.Windows.Forms.PictureBox();
            this.labelDatabaseStadiumName = new System.Windows.Forms.Label();
            this.labelHomeTeam = new System.Windows.Forms.Label();
            this.textLocalStadiumName = new System.Windows.Forms.TextBox();
            this.labelLocalStadiumName = new System.Windows.Forms.Label();
            this.labelStadiumId = new System.Windows.Forms.Label();
            this.domainLocalization = new System.Windows.Forms.DomainUpDown();
            this.domainMowingPattern = new System.Windows.Forms.DomainUpDown();
            this.domainStadiumType = new System.Windows.Forms.DomainUpDown();
            this.numericYearBuilt = new System.Windows.Forms.NumericUpDown();
            this.numericCapacity = new System.Windows.Forms.NumericUpDown();
            this.labelCapacity = new System.Windows.Forms.Label();
            this.labelStadiumLocalization = new System.Windows.Forms.Label();
            this.labelMowingPattern = new System.Windows.Forms.Label();
            this.labelYearBuilt = new System.Windows.Forms.Label();
            this.labelStadiumType = new System.Windows.Forms.Label();
            this.groupGrass = new System.Windows.Forms.GroupBox();
            this.checkSnow = new System.Windows.Forms.CheckBox();
            this.multiViewer2DGrass = new FifaControls08.MultiViewer2D();
            this.domainPitchCondition = new System.Windows.Forms.DomainUpDown();
            this.domainWeather = new System.Windows.Forms.DomainUpDown();
            this.labelWeather = new System.Windows.Forms.Label();
            this.numericPitchSurround = new System.Windows.Forms.NumericUpDown();
            this.labelPitchCondition = new System.Windows.Forms.Label();
            this.labelPitchSurround = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.viewer2DNet = new FifaControls08.Viewer2D();
            this.numericNet = new System.Windows.Forms.NumericUpDown();
            this.pageStadiumModel = new System.Windows.Forms.TabPage();
            this.flowPanel3DModel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupEnvironment = new System.Windows.Forms.GroupBox();
            this.radioModelSunset = new System.Windows.Forms.RadioButton();
            this.radioModelNight = new System.Windows.Forms.RadioButton();
            this.checkModelSunset = new System.Windows.Forms.CheckBox();
            this.radioModelClearDay = new System.Windows.Forms.RadioButton();
            this.checkModelOvercast = new System.Windows.Forms.CheckBox();
            this.radioModelOvercast = new System.Windows.Forms.RadioButton();
            this.checkModelClearDay = new System.Windows.Forms.CheckBox();
            this.checkModelNight = new System.Windows.Forms.CheckBox();
            this.viewer2DShadow = new FifaControls08.Viewer2D();
            this.groupStadiumTexture = new System.Windows.Forms.GroupBox();
            this.toolStripM720 = new System.Windows.Forms.ToolStrip();
            this.labelModel720 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad720 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport720 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove720 = new System.Windows.Forms.ToolStripButton();
            this.toolStripM718 = new System.Windows.Forms.ToolStrip();
            this.labelModel718 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad718 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport718 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove718 = new System.Windows.Forms.ToolStripButton();
            this.toolStripM717 = new System.Windows.Forms.ToolStrip();
            this.labelModel717 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad717 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport717 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove717 = new System.Windows.Forms.ToolStripButton();
            this.toolStripM716 = new System.Windows.Forms.ToolStrip();
            this.labelModel716 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad716 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport716 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove716 = new System.Windows.Forms.ToolStripButton();
            this.toolStripM715 = new System.Windows.Forms.ToolStrip();
            this.labelModel715 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad715 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport715 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove715 = new System.Windows.Forms.ToolStripButton();
            this.toolStripM714 = new System.Windows.Forms.ToolStrip();
            this.labelModel714 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad714 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport714 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove714 = new System.Windows.Forms.ToolStripButton();
            this.toolM713 = new System.Windows.Forms.ToolStrip();
            this.labelModel713 = new System.Windows.Forms.ToolStripLabel();
            this.buttonLoad713 = new System.Windows.Forms.ToolStripButton();
            this.buttonModelExport713 = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove713 = new System.Windows.Forms.ToolStripButton();
            this.multiViewer2DTexture = new FifaControls08.MultiViewer2D();
            this.pageStadiumGui = new System.Windows.Forms.TabPage();
            this.flowPanelGui = new System.Windows.Forms.FlowLayoutPanel();
            this.groupStadiumGuiFIFA07 = new System.Windows.Forms.GroupBox();
            this.radioStadiumGuiSunset = new System.Windows.Forms.RadioButton();
            this.radioStadiumGuiOvercast = new System.Windows.Forms.RadioButton();
            this.radioStadiumGuiClearDay = new System.Windows.Forms.RadioButton();
            this.radioStadiumGuiRainyDay = new System.Windows.Forms.RadioButton();
            this.radioStadiumGuiNight = new System.Windows.Forms.RadioButton();
            this.radioStadiumGuiRainyNight = new System.Windows.Forms.RadioButton();
            this.viewer2DPreview = new FifaControls08.Viewer2D();
            this.viewer2DBackground = new FifaControls08.Viewer2D();
            this.pageCrowd = new System.Windows.Forms.TabPage();
            this.flowPanelCrowd = new System.Windows.Forms.FlowLayoutPanel();
            this.groupCrowd = new System.Windows.Forms.GroupBox();
            this.numericCrowdColor = new System.Windows.Forms.NumericUpDown();
            this.labelCrowdColor = new System.Windows.Forms.Label();
            this.multiViewer2DHalfCrowd = new FifaControls08.MultiViewer2D();
            this.multiViewer2DFullCrowd = new FifaControls08.MultiViewer2D();
            this.pickUpControl = new FifaControls08.PickUpControl();
            this.tabEditStadium.SuspendLayout();
            this.pageStadiumGeneral.SuspendLayout();
            this.flowPanelInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStadiumId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHomeTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYearBuilt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCapacity)).BeginInit();
            this.groupGrass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPitchSurround)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericNet)).BeginInit();
            this.pageStadiumModel.SuspendLayout();
            this.flowPanel3DModel.SuspendLayout();
            this.groupEnvironment.SuspendLayout();
            this.groupStadiumTexture.SuspendLayout();
            this.toolStripM720.SuspendLayout();
            this.toolStripM718.SuspendLayout();
            this.toolStripM717.SuspendLayout();
            this.toolStripM716.SuspendLayout();
            this.toolStripM715.SuspendLayout();
            this.toolStripM714.SuspendLayout();
            this.toolM713.SuspendLayout();
            this.pageStadiumGui.SuspendLayout();
            this.flowPanelGui.SuspendLayout();
            this.groupStadiumGuiFIFA07.SuspendLayout();
            this.pageCrowd.SuspendLayout();
            this.flowPanelCrowd.SuspendLayout();
            this.groupCrowd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCrowdColor)).BeginInit();
            this.SuspendLayout();
            // 
            // tabEditStadium
            // 
            this.tabEditStadium.Controls.Add(this.pageStadiumGeneral);
            this.tabEditStadium.Controls.Add(this.pageStadiumModel);
            this.tabEditStadium.Controls.Add(this.pageStadiumGui);
            this.tabEditStadium.Controls.Add(this.pageCrowd);
            this.tabEditStadium.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEditStadium.Location = new System.Drawing.Point(0, 25);
            this.tabEditStadium.Name = "tabEditStadium";
            this.tabEditStadium.SelectedIndex = 0;
            this.tabEditStadium.Size = new System.Drawing.Size(932, 470);
            this.tabEditStadium.TabIndex = 124;
            this.tabEditStadium.SelectedIndexChanged += new System.EventHandler(this.tabEditStadium_SelectedIndexChanged);
            // 
            // pageStadiumGeneral
            // 
            this.pageStadiumGeneral.AutoScroll = true;
            this.pageStadiumGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.pageStadiumGeneral.Controls.Add(this.flowPanelInfo);
            this.pageStadiumGeneral.Location = new System.Drawing.Point(4, 22);
            this.pageStadiumGeneral.Name = "pageStadiumGeneral";
            this.pageStadiumGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.pageStadiumGeneral.Size = new System.Drawing.Size(924, 444);
            this.pageStadiumGeneral.TabIndex = 0;
            this.pageStadiumGeneral.Text = "General";
            // 
            // flowPanelInfo
            // 
            this.flowPanelInfo.AutoScroll = true;
            this.flowPanelInfo.Controls.Add(this.groupBox1);
            this.flowPanelInfo.Controls.Add(this.groupGrass);
            this.flowPanelInfo.Controls.Add(this.groupBox3);
            this.flowPanelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelInfo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelInfo.Location = new System.Drawing.Point(3, 3);
            this.flowPanelInfo.Name = "flowPanelInfo";
            this.flowPanelInfo.Size = new System.Drawing.Size(918, 438);
            this.flowPanelInfo.TabIndex = 123;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkTrack);
            this.groupBox1.Controls.Add(this.checkShadowLeft);
            this.groupBox1.Controls.Add(this.textAirportCode);
            this.groupBox1.Controls.Add(this.checkShadowRight);
            this.groupBox1.Controls.Add(this.labelAirportCode);
            this.groupBox1.Controls.Add(this.checkRetractableRoof);
            this.groupBox1.Controls.Add(this.textAirportName);
            this.groupBox1.Controls.Add(this.labelAirportName);
            this.groupBox1.Controls.Add(this.buttonGetId);
            this.groupBox1.Controls.Add(this.numericStadiumId);
            this.groupBox1.Controls.Add(this.comboHomeTeam);
            this.groupBox1.Controls.Add(this.textDatabaseStadiumName);
            this.groupBox1.Controls.Add(this.pictureHomeTeam);
            this.groupBox1.Controls.Add(this.labelDatabaseStadiumName);
            this.groupBox1.Controls.Add(this.labelHomeTeam);
            this.groupBox1.Controls.Add(this.textLocalStadiumName);
            this.groupBox1.Controls.Add(this.labelLocalStadiumName);
            this.groupBox1.Controls.Add(this.labelStadiumId);
            this.groupBox1.Controls.Add(this.domainLocalization);
            this.groupBox1.Controls.Add(this.domainMowingPattern);
            this.groupBox1.Controls.Add(this.domainStadiumType);
            this.groupBox1.Controls.Add(this.numericYearBuilt);
            this.groupBox1.Controls.Add(this.numericCapacity);
            this.groupBox1.Controls.Add(this.labelCapacity);
            this.groupBox1.Controls.Add(this.labelStadiumLocalization);
            this.groupBox1.Controls.Add(this.labelMowingPattern);
            this.groupBox1.Controls.Add(this.labelYearBuilt);
            this.groupBox1.Controls.Add(this.labelStadiumType);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 390);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Info";
            // 
            // checkTrack
            // 
            this.checkTrack.BackColor = System.Drawing.SystemColors.Control;
            this.checkTrack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkTrack.Location = new System.Drawing.Point(128, 273);
            this.checkTrack.Name = "checkTrack";
            this.checkTrack.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkTrack.Size = new System.Drawing.Size(126, 20);
            this.checkTrack.TabIndex = 88;
            this.checkTrack.Text = "Track";
            this.checkTrack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkTrack.UseVisualStyleBackColor = false;
            this.checkTrack.CheckedChanged += new System.EventHandler(this.checkTrack_CheckedChanged);
            // 
            // checkShadowLeft
            // 
            this.checkShadowLeft.BackColor = System.Drawing.SystemColors.Control;
            this.checkShadowLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShadowLeft.Location = new System.Drawing.Point(128, 313);
            this.checkShadowLeft.Name = "checkShadowLeft";
            this.checkShadowLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkShadowLeft.Size = new System.Drawing.Size(126, 20);
            this.checkShadowLeft.TabIndex = 89;
            this.checkShadowLeft.Text = "Shadow Left";
            this.checkShadowLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkShadowLeft.UseVisualStyleBackColor = false;
            this.checkShadowLeft.CheckedChanged += new System.EventHandler(this.checkShadowLeft_CheckedChanged);
            // 
            // textAirportCode
            // 
            this.textAirportCode.Location = new System.Drawing.Point(118, 85);
            this.textAirportCode.Name = "textAirportCode";
            this.textAirportCode.Size = new System.Drawing.Size(136, 20);
            this.textAirportCode.TabIndex = 160;
            this.textAirportCode.TextChanged += new System.EventHandler(this.textAirportCode_TextChanged);
            // 
            // checkShadowRight
            // 
            this.checkShadowRight.BackColor = System.Drawing.SystemColors.Control;
            this.checkShadowRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShadowRight.Location = new System.Drawing.Point(128, 333);
            this.checkShadowRight.Name = "checkShadowRight";
            this.checkShadowRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkShadowRight.Size = new System.Drawing.Size(126, 20);
            this.checkShadowRight.TabIndex = 90;
            this.checkShadowRight.Text = "Shadow Right";
            this.checkShadowRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkShadowRight.UseVisualStyleBackColor = false;
            this.checkShadowRight.CheckedChanged += new System.EventHandler(this.checkShadowRight_CheckedChanged);
            // 
            // labelAirportCode
            // 
            this.labelAirportCode.BackColor = System.Drawing.SystemColors.Control;
            this.labelAirportCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAirportCode.Location = new System.Drawing.Point(6, 85);
            this.labelAirportCode.Name = "labelAirportCode";
            this.labelAirportCode.Size = new System.Drawing.Size(248, 20);
            this.labelAirportCode.TabIndex = 159;
            this.labelAirportCode.Text = "Airport Code";
            this.labelAirportCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkRetractableRoof
            // 
            this.checkRetractableRoof.BackColor = System.Drawing.SystemColors.Control;
            this.checkRetractableRoof.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkRetractableRoof.Location = new System.Drawing.Point(128, 293);
            this.checkRetractableRoof.Name = "checkRetractableRoof";
            this.checkRetractableRoof.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkRetractableRoof.Size = new System.Drawing.Size(126, 20);
            this.checkRetractableRoof.TabIndex = 95;
            this.checkRetractableRoof.Text = "Retractable Roof";
            this.checkRetractableRoof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkRetractableRoof.UseVisualStyleBackColor = false;
            this.checkRetractableRoof.CheckedChanged += new System.EventHandler(this.checkRetractableRoof_CheckedChanged);
            // 
            // textAirportName
            // 
            this.textAirportName.Location = new System.Drawing.Point(118, 62);
            this.textAirportName.Name = "textAirportName";
            this.textAirportName.Size = new System.Drawing.Size(136, 20);
            this.textAirportName.TabIndex = 158;
            this.textAirportName.TextChanged += new System.EventHandler(this.textAirportName_TextChanged);
            // 
            // labelAirportName
            // 
            this.labelAirportName.BackColor = System.Drawing.SystemColors.Control;
            this.labelAirportName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAirportName.Location = new System.Drawing.Point(6, 62);
            this.labelAirportName.Name = "labelAirportName";
            this.labelAirportName.Size = new System.Drawing.Size(248, 20);
            this.labelAirportName.TabIndex = 157;
            this.labelAirportName.Text = "Airport Name";
            this.labelAirportName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonGetId
            // 
            this.buttonGetId.Location = new System.Drawing.Point(140, 110);
            this.buttonGetId.Name = "buttonGetId";
            this.buttonGetId.Size = new System.Drawing.Size(24, 20);
            this.buttonGetId.TabIndex = 156;
            this.buttonGetId.Text = "...";
            this.buttonGetId.UseVisualStyleBackColor = true;
            this.buttonGetId.Click += new System.EventHandler(this.buttonGetId_Click);
            // 
            // numericStadiumId
            // 
            this.numericStadiumId.Location = new System.Drawing.Point(70, 112);
            this.numericStadiumId.Maximum = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            this.numericStadiumId.Name = "numericStadiumId";
            this.numericStadiumId.Size = new System.Drawing.Size(64, 20);
            this.numericStadiumId.TabIndex = 154;
            this.numericStadiumId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericStadiumId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericStadiumId.ValueChanged += new System.EventHandler(this.numericStadiumId_ValueChanged);
            // 
            // comboHomeTeam
            // 
            this.comboHomeTeam.ItemHeight = 13;
            this.comboHomeTeam.Location = new System.Drawing.Point(9, 362);
            this.comboHomeTeam.MaxLength = 32767;
            this.comboHomeTeam.Name = "comboHomeTeam";
            this.comboHomeTeam.Size = new System.Drawing.Size(100, 21);
            this.comboHomeTeam.Sorted = true;
            this.comboHomeTeam.TabIndex = 69;
            this.comboHomeTeam.SelectedIndexChanged += new System.EventHandler(this.comboHomeTeam_SelectedIndexChanged);
            // 
            // textDatabaseStadiumName
            // 
            this.textDatabaseStadiumName.Location = new System.Drawing.Point(118, 16);
            this.textDatabaseStadiumName.Name = "textDatabaseStadiumName";
            this.textDatabaseStadiumName.Size = new System.Drawing.Size(136, 20);
            this.textDatabaseStadiumName.TabIndex = 53;
            this.textDatabaseStadiumName.TextChanged += new System.EventHandler(this.textDatabaseStadiumName_TextChanged);
            // 
            // pictureHomeTeam
            // 
            this.pictureHomeTeam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureHomeTeam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureHomeTeam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureHomeTeam.Location = new System.Drawing.Point(9, 262);
            this.pictureHomeTeam.Name = "pictureHomeTeam";
            this.pictureHomeTeam.Size = new System.Drawing.Size(100, 100);
            this.pictureHomeTeam.TabIndex = 68;
            this.pictureHomeTeam.TabStop = false;
            this.pictureHomeTeam.DoubleClick += new System.EventHandler(this.pictureHomeTeam_DoubleClick);
            // 
            // labelDatabaseStadiumName
            // 
            this.labelDatabaseStadiumName.BackColor = System.Drawing.SystemColors.Control;
            this.labelDatabaseStadiumName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDatabaseStadiumName.Location = new System.Drawing.Point(6, 16);
            this.labelDatabaseStadiumName.Name = "labelDatabaseStadiumName";
            this.labelDatabaseStadiumName.Size = new System.Drawing.Size(248, 20);
            this.labelDatabaseStadiumName.TabIndex = 52;
            this.labelDatabaseStadiumName.Text = "Database Name";
            this.labelDatabaseStadiumName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHomeTeam
            // 
            this.labelHomeTeam.BackColor = System.Drawing.SystemColors.Control;
            this.labelHomeTeam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHomeTeam.Location = new System.Drawing.Point(9, 244);
            this.labelHomeTeam.Name = "labelHomeTeam";
            this.labelHomeTeam.Size = new System.Drawing.Size(100, 19);
            this.labelHomeTeam.TabIndex = 67;
            this.labelHomeTeam.Text = "Home Team";
            this.labelHomeTeam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textLocalStadiumName
            // 
            this.textLocalStadiumName.Location = new System.Drawing.Point(118, 39);
            this.textLocalStadiumName.Name = "textLocalStadiumName";
            this.textLocalStadiumName.Size = new System.Drawing.Size(136, 20);
            this.textLocalStadiumName.TabIndex = 103;
            this.textLocalStadiumName.TextChanged += new System.EventHandler(this.textLocalStadiumName_TextChanged);
            // 
            // labelLocalStadiumName
            // 
            this.labelLocalStadiumName.BackColor = System.Drawing.SystemColors.Control;
            this.labelLocalStadiumName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLocalStadiumName.Location = new System.Drawing.Point(6, 39);
            this.labelLocalStadiumName.Name = "labelLocalStadiumName";
            this.labelLocalStadiumName.Size = new System.Drawing.Size(248, 20);
            this.labelLocalStadiumName.TabIndex = 102;
            this.labelLocalStadiumName.Text = "Name";
            this.labelLocalStadiumName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStadiumId
            // 
            this.labelStadiumId.BackColor = System.Drawing.SystemColors.Control;
            this.labelStadiumId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStadiumId.Location = new System.Drawing.Point(6, 112);
            this.labelStadiumId.Name = "labelStadiumId";
            this.labelStadiumId.Size = new System.Drawing.Size(248, 20);
            this.labelStadiumId.TabIndex = 121;
            this.labelStadiumId.Text = "Stadium Id";
            this.labelStadiumId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // domainLocalization
            // 
            this.domainLocalization.Items.Add("Undefined");
            this.domainLocalization.Items.Add("UK");
            this.domainLocalization.Items.Add("Spain");
            this.domainLocalization.Items.Add("Germany");
            this.domainLocalization.Items.Add("Italy");
            this.domainLocalization.Items.Add("France");
            this.domainLocalization.Items.Add("Portugal");
            this.domainLocalization.Items.Add("Other");
            this.domainLocalization.Location = new System.Drawing.Point(118, 195);
            this.domainLocalization.Name = "domainLocalization";
            this.domainLocalization.Size = new System.Drawing.Size(136, 20);
            this.domainLocalization.TabIndex = 97;
            this.domainLocalization.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainLocalization.Wrap = true;
            this.domainLocalization.SelectedItemChanged += new System.EventHandler(this.domainLocalization_SelectedItemChanged);
            // 
            // domainMowingPattern
            // 
            this.domainMowingPattern.Items.Add("Diagonal Small");
            this.domainMowingPattern.Items.Add("Diagonal Medium");
            this.domainMowingPattern.Items.Add("Diagonal Large");
            this.domainMowingPattern.Items.Add("Squared Small");
            this.domainMowingPattern.Items.Add("Squared Medium");
            this.domainMowingPattern.Items.Add("Squared Large");
            this.domainMowingPattern.Items.Add("Horizontal Small");
            this.domainMowingPattern.Items.Add("Horizontal Medium");
            this.domainMowingPattern.Items.Add("Horizontal Large");
            this.domainMowingPattern.Items.Add("Vertical Small");
            this.domainMowingPattern.Items.Add("Vertical Medium");
            this.domainMowingPattern.Items.Add("Vertical Large");
            this.domainMowingPattern.Location = new System.Drawing.Point(118, 215);
            this.domainMowingPattern.Name = "domainMowingPattern";
            this.domainMowingPattern.Size = new System.Drawing.Size(136, 20);
            this.domainMowingPattern.TabIndex = 107;
            this.domainMowingPattern.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainMowingPattern.Wrap = true;
            this.domainMowingPattern.SelectedItemChanged += new System.EventHandler(this.domainMowingPattern_SelectedItemChanged);
            // 
            // domainStadiumType
            // 
            this.domainStadiumType.Items.Add("Official");
            this.domainStadiumType.Items.Add("Training");
            this.domainStadiumType.Location = new System.Drawing.Point(118, 175);
            this.domainStadiumType.Name = "domainStadiumType";
            this.domainStadiumType.Size = new System.Drawing.Size(136, 20);
            this.domainStadiumType.TabIndex = 75;
            this.domainStadiumType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainStadiumType.Wrap = true;
            this.domainStadiumType.SelectedItemChanged += new System.EventHandler(this.domainStadiumType_SelectedItemChanged);
            // 
            // numericYearBuilt
            // 
            this.numericYearBuilt.Location = new System.Drawing.Point(118, 155);
            this.numericYearBuilt.Maximum = new decimal(new int[] {
            2006,
            0,
            0,
            0});
            this.numericYearBuilt.Name = "numericYearBuilt";
            this.numericYearBuilt.Size = new System.Drawing.Size(136, 20);
            this.numericYearBuilt.TabIndex = 73;
            this.numericYearBuilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericYearBuilt.ValueChanged += new System.EventHandler(this.numericYearBuilt_ValueChanged);
            // 
            // numericCapacity
            // 
            this.numericCapacity.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericCapacity.Location = new System.Drawing.Point(118, 135);
            this.numericCapacity.Maximum = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            this.numericCapacity.Name = "numericCapacity";
            this.numericCapacity.Size = new System.Drawing.Size(136, 20);
            this.numericCapacity.TabIndex = 71;
            this.numericCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericCapacity.ThousandsSeparator = true;
            this.numericCapacity.ValueChanged += new System.EventHandler(this.numericCapacity_ValueChanged);
            // 
            // labelCapacity
            // 
            this.labelCapacity.BackColor = System.Drawing.SystemColors.Control;
            this.labelCapacity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCapacity.Location = new System.Drawing.Point(6, 135);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(248, 20);
            this.labelCapacity.TabIndex = 70;
            this.labelCapacity.Text = "Capacity";
            this.labelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStadiumLocalization
            // 
            this.labelStadiumLocalization.BackColor = System.Drawing.SystemColors.Control;
            this.labelStadiumLocalization.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStadiumLocalization.Location = new System.Drawing.Point(6, 195);
            this.labelStadiumLocalization.Name = "labelStadiumLocalization";
            this.labelStadiumLocalization.Size = new System.Drawing.Size(248, 20);
            this.labelStadiumLocalization.TabIndex = 96;
            this.labelStadiumLocalization.Text = "Localization";
            this.labelStadiumLocalization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMowingPattern
            // 
            this.labelMowingPattern.BackColor = System.Drawing.SystemColors.Control;
            this.labelMowingPattern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMowingPattern.Location = new System.Drawing.Point(6, 215);
            this.labelMowingPattern.Name = "labelMowingPattern";
            this.labelMowingPattern.Size = new System.Drawing.Size(248, 20);
            this.labelMowingPattern.TabIndex = 106;
            this.labelMowingPattern.Text = "Mowing Pattern";
            this.labelMowingPattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelYearBuilt
            // 
            this.labelYearBuilt.BackColor = System.Drawing.SystemColors.Control;
            this.labelYearBuilt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelYearBuilt.Location = new System.Drawing.Point(6, 155);
            this.labelYearBuilt.Name = "labelYearBuilt";
            this.labelYearBuilt.Size = new System.Drawing.Size(248, 20);
            this.labelYearBuilt.TabIndex = 72;
            this.labelYearBuilt.Text = "Year Built";
            this.labelYearBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStadiumType
            // 
            this.labelStadiumType.BackColor = System.Drawing.SystemColors.Control;
            this.labelStadiumType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStadiumType.Location = new System.Drawing.Point(6, 175);
            this.labelStadiumType.Name = "labelStadiumType";
            this.labelStadiumType.Size = new System.Drawing.Size(248, 20);
            this.labelStadiumType.TabIndex = 74;
            this.labelStadiumType.Text = "Type";
            this.labelStadiumType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupGrass
            // 
            this.groupGrass.Controls.Add(this.checkSnow);
            this.groupGrass.Controls.Add(this.multiViewer2DGrass);
            this.groupGrass.Controls.Add(this.domainPitchCondition);
            this.groupGrass.Controls.Add(this.domainWeather);
            this.groupGrass.Controls.Add(this.labelWeather);
            this.groupGrass.Controls.Add(this.numericPitchSurround);
            this.groupGrass.Controls.Add(this.labelPitchCondition);
            this.groupGrass.Controls.Add(this.labelPitchSurround);
            this.groupGrass.Location = new System.Drawing.Point(274, 3);
            this.groupGrass.Name = "groupGrass";
            this.groupGrass.Size = new System.Drawing.Size(265, 390);
            this.groupGrass.TabIndex = 114;
            this.groupGrass.TabStop = false;
            this.groupGrass.Text = "Grass Texture";
            // 
            // checkSnow
            // 
            this.checkSnow.BackColor = System.Drawing.SystemColors.Control;
            this.checkSnow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkSnow.Location = new System.Drawing.Point(208, 62);
            this.checkSnow.Name = "checkSnow";
            this.checkSnow.Size = new System.Drawing.Size(54, 20);
            this.checkSnow.TabIndex = 115;
            this.checkSnow.Text = "Snow";
            this.checkSnow.UseVisualStyleBackColor = false;
            this.checkSnow.CheckedChanged += new System.EventHandler(this.checkSnow_CheckedChanged);
            // 
            // multiViewer2DGrass
            // 
            this.multiViewer2DGrass.AutoTransparency = false;
            this.multiViewer2DGrass.CheckBitmapSize = false;
            this.multiViewer2DGrass.Fsh = null;
            this.multiViewer2DGrass.LabelText = "Grass";
            this.multiViewer2DGrass.Location = new System.Drawing.Point(5, 85);
            this.multiViewer2DGrass.Name = "multiViewer2DGrass";
            this.multiViewer2DGrass.Size = new System.Drawing.Size(256, 302);
            this.multiViewer2DGrass.TabIndex = 114;
            // 
            // domainPitchCondition
            // 
            this.domainPitchCondition.Items.Add("Damaged");
            this.domainPitchCondition.Items.Add("Medium");
            this.domainPitchCondition.Items.Add("Good");
            this.domainPitchCondition.Items.Add("Perferct");
            this.domainPitchCondition.Location = new System.Drawing.Point(91, 18);
            this.domainPitchCondition.Name = "domainPitchCondition";
            this.domainPitchCondition.Size = new System.Drawing.Size(111, 20);
            this.domainPitchCondition.TabIndex = 109;
            this.domainPitchCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainPitchCondition.Wrap = true;
            this.domainPitchCondition.SelectedItemChanged += new System.EventHandler(this.domainPitchCondition_SelectedItemChanged);
            // 
            // domainWeather
            // 
            this.domainWeather.Items.Add("Clear Day");
            this.domainWeather.Items.Add("Overcast  Day");
            this.domainWeather.Items.Add("Night");
            this.domainWeather.Location = new System.Drawing.Point(91, 62);
            this.domainWeather.Name = "domainWeather";
            this.domainWeather.Size = new System.Drawing.Size(111, 20);
            this.domainWeather.TabIndex = 113;
            this.domainWeather.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainWeather.Wrap = true;
            this.domainWeather.SelectedItemChanged += new System.EventHandler(this.domainWeather_SelectedItemChanged);
            // 
            // labelWeather
            // 
            this.labelWeather.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeather.Location = new System.Drawing.Point(6, 61);
            this.labelWeather.Name = "labelWeather";
            this.labelWeather.Size = new System.Drawing.Size(248, 20);
            this.labelWeather.TabIndex = 112;
            this.labelWeather.Text = "Weather";
            this.labelWeather.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericPitchSurround
            // 
            this.numericPitchSurround.Location = new System.Drawing.Point(91, 40);
            this.numericPitchSurround.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericPitchSurround.Name = "numericPitchSurround";
            this.numericPitchSurround.Size = new System.Drawing.Size(111, 20);
            this.numericPitchSurround.TabIndex = 111;
            this.numericPitchSurround.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericPitchSurround.ThousandsSeparator = true;
            this.numericPitchSurround.ValueChanged += new System.EventHandler(this.numericPitchSurround_ValueChanged);
            // 
            // labelPitchCondition
            // 
            this.labelPitchCondition.BackColor = System.Drawing.SystemColors.Control;
            this.labelPitchCondition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPitchCondition.Location = new System.Drawing.Point(6, 19);
            this.labelPitchCondition.Name = "labelPitchCondition";
            this.labelPitchCondition.Size = new System.Drawing.Size(92, 20);
            this.labelPitchCondition.TabIndex = 108;
            this.labelPitchCondition.Text = "Pitch Condition";
            this.labelPitchCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPitchSurround
            // 
            this.labelPitchSurround.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPitchSurround.Location = new System.Drawing.Point(6, 40);
            this.labelPitchSurround.Name = "labelPitchSurround";
            this.labelPitchSurround.Size = new System.Drawing.Size(92, 20);
            this.labelPitchSurround.TabIndex = 110;
            this.labelPitchSurround.Text = "Pitch Surround";
            this.labelPitchSurround.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.viewer2DNet);
            this.groupBox3.Controls.Add(this.numericNet);
            this.groupBox3.Location = new System.Drawing.Point(545, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(152, 203);
            this.groupBox3.TabIndex = 125;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Net";
            // 
            // viewer2DNet
            // 
            this.viewer2DNet.AutoTransparency = true;
            this.viewer2DNet.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DNet.ButtonStripVisible = false;
            this.viewer2DNet.ImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.viewer2DNet.ImageSize = new System.Drawing.Size(64, 64);
            this.viewer2DNet.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
            this.viewer2DNet.Location = new System.Drawing.Point(14, 43);
            this.viewer2DNet.Name = "viewer2DNet";
            this.viewer2DNet.Picture = null;
            this.viewer2DNet.Size = new System.Drawing.Size(128, 153);
            this.viewer2DNet.TabIndex = 124;
            // 
            // numericNet
            // 
            this.numericNet.Location = new System.Drawing.Point(14, 19);
            this.numericNet.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericNet.Name = "numericNet";
            this.numericNet.Size = new System.Drawing.Size(64, 20);
            this.numericNet.TabIndex = 100;
            this.numericNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericNet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNet.ValueChanged += new System.EventHandler(this.numericNet_ValueChanged);
            // 
            // pageStadiumModel
            // 
            this.pageStadiumModel.AutoScroll = true;
            this.pageStadiumModel.BackColor = System.Drawing.SystemColors.Control;
            this.pageStadiumModel.Controls.Add(this.flowPanel3DModel);
            this.pageStadiumModel.Location = new System.Drawing.Point(4, 22);
            this.pageStadiumModel.Name = "pageStadiumModel";
            this.pageStadiumModel.Padding = new System.Windows.Forms.Padding(3);
            this.pageStadiumModel.Size = new System.Drawing.Size(924, 444);
            this.pageStadiumModel.TabIndex = 1;
            this.pageStadiumModel.Text = "3D Model";
            // 
            // flowPanel3DModel
            // 
            this.flowPanel3DModel.AutoScroll = true;
            this.flowPanel3DModel.Controls.Add(this.groupEnvironment);
            this.flowPanel3DModel.Controls.Add(this.viewer2DShadow);
            this.flowPanel3DModel.Controls.Add(this.groupStadiumTexture);
            this.flowPanel3DModel.Controls.Add(this.multiViewer2DTexture);
            this.flowPanel3DModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanel3DModel.Location = new System.Drawing.Point(3, 3);
            this.flowPanel3DModel.Name = "flowPanel3DModel";
            this.flowPanel3DModel.Size = new System.Drawing.Size(918, 438);
            this.flowPanel3DModel.TabIndex = 160;
            // 
            // groupEnvironment
            // 
            this.groupEnvironment.Controls.Add(this.radioModelSunset);
            this.groupEnvironment.Controls.Add(this.radioModelNight);
            this.groupEnvironment.Controls.Add(this.checkModelSunset);
            this.groupEnvironment.Controls.Add(this.radioModelClearDay);
            this.groupEnvironment.Controls.Add(this.checkModelOvercast);
            this.groupEnvironment.Controls.Add(this.radioModelOvercast);
            this.groupEnvironment.Controls.Add(this.checkModelClearDay);
            this.groupEnvironment.Controls.Add(this.checkModelNight);
            this.groupEnvironment.Location = new System.Drawing.Point(3, 3);
            this.groupEnvironment.Name = "groupEnvironment";
            this.groupEnvironment.Size = new System.Drawing.Size(123, 153);
            this.groupEnvironment.TabIndex = 102;
            this.groupEnvironment.TabStop = false;
            this.groupEnvironment.Text = "Environment";
            // 
            // radioModelSunset
            // 
            this.radioModelSunset.AutoSize = true;
            this.radioModelSunset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioModelSunset.Location = new System.Drawing.Point(7, 102);
            this.radioModelSunset.Name = "radioModelSunset";
            this.radioModelSunset.Size = new System.Drawing.Size(58, 17);
            this.radioModelSunset.TabIndex = 98;
            this.radioModelSunset.TabStop = true;
            this.radioModelSunset.Text = "Sunset";
            this.radioModelSunset.UseVisualStyleBackColor = true;
            this.radioModelSunset.CheckedChanged += new System.EventHandler(this.radioModelSunset_CheckedChanged);
            // 
            // radioModelNight
            // 
            this.radioModelNight.AutoSize = true;
            this.radioModelNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioModelNight.Location = new System.Drawing.Point(7, 78);
            this.radioModelNight.Name = "radioModelNight";
            this.radioModelNight.Size = new System.Drawing.Size(50, 17);
            this.radioModelNight.TabIndex = 101;
            this.radioModelNight.TabStop = true;
            this.radioModelNight.Text = "Night";
            this.radioModelNight.UseVisualStyleBackColor = true;
            this.radioModelNight.CheckedChanged += new System.EventHandler(this.radioModelNight_CheckedChanged);
            // 
            // checkModelSunset
            // 
            this.checkModelSunset.BackColor = System.Drawing.SystemColors.Control;
            this.checkModelSunset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkModelSunset.Location = new System.Drawing.Point(102, 101);
            this.checkModelSunset.Name = "checkModelSunset";
            this.checkModelSunset.Size = new System.Drawing.Size(19, 20);
            this.checkModelSunset.TabIndex = 94;
            this.checkModelSunset.UseVisualStyleBackColor = false;
            this.checkModelSunset.CheckedChanged += new System.EventHandler(this.checkModelSunset_CheckedChanged);
            // 
            // radioModelClearDay
            // 
            this.radioModelClearDay.AutoSize = true;
            this.radioModelClearDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioModelClearDay.Location = new System.Drawing.Point(7, 54);
            this.radioModelClearDay.Name = "radioModelClearDay";
            this.radioModelClearDay.Size = new System.Drawing.Size(71, 17);
            this.radioModelClearDay.TabIndex = 100;
            this.radioModelClearDay.TabStop = true;
            this.radioModelClearDay.Text = "Clear Day";
            this.radioModelClearDay.UseVisualStyleBackColor = true;
            this.radioModelClearDay.CheckedChanged += new System.EventHandler(this.radioModelClearDay_CheckedChanged);
            // 
            // checkModelOvercast
            // 
            this.checkModelOvercast.BackColor = System.Drawing.SystemColors.Control;
            this.checkModelOvercast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkModelOvercast.Location = new System.Drawing.Point(103, 29);
            this.checkModelOvercast.Name = "checkModelOvercast";
            this.checkModelOvercast.Size = new System.Drawing.Size(19, 20);
            this.checkModelOvercast.TabIndex = 95;
            this.checkModelOvercast.UseVisualStyleBackColor = false;
            this.checkModelOvercast.CheckedChanged += new System.EventHandler(this.checkModelOvercast_CheckedChanged);
            // 
            // radioModelOvercast
            // 
            this.radioModelOvercast.AutoSize = true;
            this.radioModelOvercast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioModelOvercast.Location = new System.Drawing.Point(8, 30);
            this.radioModelOvercast.Name = "radioModelOvercast";
            this.radioModelOvercast.Size = new System.Drawing.Size(90, 17);
            this.radioModelOvercast.TabIndex = 99;
            this.radioModelOvercast.TabStop = true;
            this.radioModelOvercast.Text = "Overcast Day";
            this.radioModelOvercast.UseVisualStyleBackColor = true;
            this.radioModelOvercast.CheckedChanged += new System.EventHandler(this.radioModelOvercast_CheckedChanged);
            // 
            // checkModelClearDay
            // 
            this.checkModelClearDay.BackColor = System.Drawing.SystemColors.Control;
            this.checkModelClearDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkModelClearDay.Location = new System.Drawing.Point(102, 53);
            this.checkModelClearDay.Name = "checkModelClearDay";
            this.checkModelClearDay.Size = new System.Drawing.Size(19, 20);
            this.checkModelClearDay.TabIndex = 96;
            this.checkModelClearDay.UseVisualStyleBackColor = false;
            this.checkModelClearDay.CheckedChanged += new System.EventHandler(this.checkModelClearDay_CheckedChanged);
            // 
            // checkModelNight
            // 
            this.checkModelNight.BackColor = System.Drawing.SystemColors.Control;
            this.checkModelNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkModelNight.Location = new System.Drawing.Point(102, 77);
            this.checkModelNight.Name = "checkModelNight";
            this.checkModelNight.Size = new System.Drawing.Size(19, 20);
            this.checkModelNight.TabIndex = 97;
            this.checkModelNight.UseVisualStyleBackColor = false;
            this.checkModelNight.CheckedChanged += new System.EventHandler(this.checkModelNight_CheckedChanged);
            // 
            // viewer2DShadow
            // 
            this.viewer2DShadow.AutoTransparency = false;
            this.viewer2DShadow.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DShadow.ButtonStripVisible = false;
            this.viewer2DShadow.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewer2DShadow.ImageSize = new System.Drawing.Size(128, 128);
            this.viewer2DShadow.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
            this.viewer2DShadow.Location = new System.Drawing.Point(132, 3);
            this.viewer2DShadow.Name = "viewer2DShadow";
            this.viewer2DShadow.Picture = null;
            this.viewer2DShadow.Size = new System.Drawing.Size(128, 153);
            this.viewer2DShadow.TabIndex = 159;
            // 
            // groupStadiumTexture
            // 
            this.groupStadiumTexture.Controls.Add(this.toolStripM720);
            this.groupStadiumTexture.Controls.Add(this.toolStripM718);
            this.groupStadiumTexture.Controls.Add(this.toolStripM717);
            this.groupStadiumTexture.Controls.Add(this.toolStripM716);
            this.groupStadiumTexture.Controls.Add(this.toolStripM715);
            this.groupStadiumTexture.Controls.Add(this.toolStripM714);
            this.groupStadiumTexture.Controls.Add(this.toolM713);
            this.groupStadiumTexture.Location = new System.Drawing.Point(266, 3);
            this.groupStadiumTexture.Name = "groupStadiumTexture";
            this.groupStadiumTexture.Size = new System.Drawing.Size(198, 196);
            this.groupStadiumTexture.TabIndex = 134;
            this.groupStadiumTexture.TabStop = false;
            this.groupStadiumTexture.Text = "3D Model Files";
            // 
            // toolStripM720
            // 
            this.toolStripM720.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM720.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel720,
            this.buttonLoad720,
            this.buttonModelExport720,
            this.buttonRemove720});
            this.toolStripM720.Location = new System.Drawing.Point(3, 166);
            this.toolStripM720.Name = "toolStripM720";
            this.toolStripM720.Size = new System.Drawing.Size(192, 25);
            this.toolStripM720.TabIndex = 166;
            // 
            // labelModel720
            // 
            this.labelModel720.Name = "labelModel720";
            this.labelModel720.Size = new System.Drawing.Size(45, 22);
            this.labelModel720.Text = "m720    ";
            // 
            // buttonLoad720
            // 
            this.buttonLoad720.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad720.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad720.Image")));
            this.buttonLoad720.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad720.Name = "buttonLoad720";
            this.buttonLoad720.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad720.Text = "Import 3D Model";
            this.buttonLoad720.Click += new System.EventHandler(this.buttonLoad720_Click);
            // 
            // buttonModelExport720
            // 
            this.buttonModelExport720.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport720.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport720.Image")));
            this.buttonModelExport720.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport720.Name = "buttonModelExport720";
            this.buttonModelExport720.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport720.Text = "Export 3D Model";
            this.buttonModelExport720.Click += new System.EventHandler(this.buttonModelExport720_Click);
            // 
            // buttonRemove720
            // 
            this.buttonRemove720.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove720.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove720.Image")));
            this.buttonRemove720.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove720.Name = "buttonRemove720";
            this.buttonRemove720.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove720.Text = "Remove 3D Model";
            this.buttonRemove720.Click += new System.EventHandler(this.buttonRemove720_Click);
            // 
            // toolStripM718
            // 
            this.toolStripM718.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM718.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel718,
            this.buttonLoad718,
            this.buttonModelExport718,
            this.buttonRemove718});
            this.toolStripM718.Location = new System.Drawing.Point(3, 141);
            this.toolStripM718.Name = "toolStripM718";
            this.toolStripM718.Size = new System.Drawing.Size(192, 25);
            this.toolStripM718.TabIndex = 165;
            // 
            // labelModel718
            // 
            this.labelModel718.Name = "labelModel718";
            this.labelModel718.Size = new System.Drawing.Size(45, 22);
            this.labelModel718.Text = "m718    ";
            // 
            // buttonLoad718
            // 
            this.buttonLoad718.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad718.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad718.Image")));
            this.buttonLoad718.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad718.Name = "buttonLoad718";
            this.buttonLoad718.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad718.Text = "Import 3D Model";
            this.buttonLoad718.Click += new System.EventHandler(this.buttonLoad718_Click);
            // 
            // buttonModelExport718
            // 
            this.buttonModelExport718.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport718.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport718.Image")));
            this.buttonModelExport718.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport718.Name = "buttonModelExport718";
            this.buttonModelExport718.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport718.Text = "Export 3D Model";
            this.buttonModelExport718.Click += new System.EventHandler(this.buttonModelExport718_Click);
            // 
            // buttonRemove718
            // 
            this.buttonRemove718.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove718.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove718.Image")));
            this.buttonRemove718.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove718.Name = "buttonRemove718";
            this.buttonRemove718.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove718.Text = "Remove 3D Model";
            this.buttonRemove718.Click += new System.EventHandler(this.buttonRemove718_Click);
            // 
            // toolStripM717
            // 
            this.toolStripM717.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM717.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel717,
            this.buttonLoad717,
            this.buttonModelExport717,
            this.buttonRemove717});
            this.toolStripM717.Location = new System.Drawing.Point(3, 116);
            this.toolStripM717.Name = "toolStripM717";
            this.toolStripM717.Size = new System.Drawing.Size(192, 25);
            this.toolStripM717.TabIndex = 164;
            // 
            // labelModel717
            // 
            this.labelModel717.Name = "labelModel717";
            this.labelModel717.Size = new System.Drawing.Size(45, 22);
            this.labelModel717.Text = "m717    ";
            // 
            // buttonLoad717
            // 
            this.buttonLoad717.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad717.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad717.Image")));
            this.buttonLoad717.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad717.Name = "buttonLoad717";
            this.buttonLoad717.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad717.Text = "Import 3D Model";
            this.buttonLoad717.Click += new System.EventHandler(this.buttonLoad717_Click);
            // 
            // buttonModelExport717
            // 
            this.buttonModelExport717.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport717.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport717.Image")));
            this.buttonModelExport717.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport717.Name = "buttonModelExport717";
            this.buttonModelExport717.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport717.Text = "Export 3D Model";
            this.buttonModelExport717.Click += new System.EventHandler(this.buttonModelExport717_Click);
            // 
            // buttonRemove717
            // 
            this.buttonRemove717.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove717.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove717.Image")));
            this.buttonRemove717.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove717.Name = "buttonRemove717";
            this.buttonRemove717.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove717.Text = "Remove 3D Model";
            this.buttonRemove717.Click += new System.EventHandler(this.buttonRemove717_Click);
            // 
            // toolStripM716
            // 
            this.toolStripM716.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM716.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel716,
            this.buttonLoad716,
            this.buttonModelExport716,
            this.buttonRemove716});
            this.toolStripM716.Location = new System.Drawing.Point(3, 91);
            this.toolStripM716.Name = "toolStripM716";
            this.toolStripM716.Size = new System.Drawing.Size(192, 25);
            this.toolStripM716.TabIndex = 163;
            // 
            // labelModel716
            // 
            this.labelModel716.Name = "labelModel716";
            this.labelModel716.Size = new System.Drawing.Size(45, 22);
            this.labelModel716.Text = "m716    ";
            // 
            // buttonLoad716
            // 
            this.buttonLoad716.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad716.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad716.Image")));
            this.buttonLoad716.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad716.Name = "buttonLoad716";
            this.buttonLoad716.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad716.Text = "Import 3D Model";
            this.buttonLoad716.Click += new System.EventHandler(this.buttonLoad716_Click);
            // 
            // buttonModelExport716
            // 
            this.buttonModelExport716.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport716.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport716.Image")));
            this.buttonModelExport716.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport716.Name = "buttonModelExport716";
            this.buttonModelExport716.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport716.Text = "Export 3D Model";
            this.buttonModelExport716.Click += new System.EventHandler(this.buttonModelExport716_Click);
            // 
            // buttonRemove716
            // 
            this.buttonRemove716.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove716.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove716.Image")));
            this.buttonRemove716.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove716.Name = "buttonRemove716";
            this.buttonRemove716.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove716.Text = "Remove 3D Model";
            this.buttonRemove716.Click += new System.EventHandler(this.buttonRemove716_Click);
            // 
            // toolStripM715
            // 
            this.toolStripM715.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM715.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel715,
            this.buttonLoad715,
            this.buttonModelExport715,
            this.buttonRemove715});
            this.toolStripM715.Location = new System.Drawing.Point(3, 66);
            this.toolStripM715.Name = "toolStripM715";
            this.toolStripM715.Size = new System.Drawing.Size(192, 25);
            this.toolStripM715.TabIndex = 162;
            // 
            // labelModel715
            // 
            this.labelModel715.Name = "labelModel715";
            this.labelModel715.Size = new System.Drawing.Size(45, 22);
            this.labelModel715.Text = "m715    ";
            // 
            // buttonLoad715
            // 
            this.buttonLoad715.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad715.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad715.Image")));
            this.buttonLoad715.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad715.Name = "buttonLoad715";
            this.buttonLoad715.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad715.Text = "Import 3D Model";
            this.buttonLoad715.Click += new System.EventHandler(this.buttonLoad715_Click);
            // 
            // buttonModelExport715
            // 
            this.buttonModelExport715.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport715.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport715.Image")));
            this.buttonModelExport715.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport715.Name = "buttonModelExport715";
            this.buttonModelExport715.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport715.Text = "Export 3D Model";
            this.buttonModelExport715.Click += new System.EventHandler(this.buttonModelExport715_Click);
            // 
            // buttonRemove715
            // 
            this.buttonRemove715.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove715.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove715.Image")));
            this.buttonRemove715.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove715.Name = "buttonRemove715";
            this.buttonRemove715.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove715.Text = "Remove 3D Model";
            this.buttonRemove715.Click += new System.EventHandler(this.buttonRemove715_Click);
            // 
            // toolStripM714
            // 
            this.toolStripM714.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripM714.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel714,
            this.buttonLoad714,
            this.buttonModelExport714,
            this.buttonRemove714});
            this.toolStripM714.Location = new System.Drawing.Point(3, 41);
            this.toolStripM714.Name = "toolStripM714";
            this.toolStripM714.Size = new System.Drawing.Size(192, 25);
            this.toolStripM714.TabIndex = 161;
            // 
            // labelModel714
            // 
            this.labelModel714.Name = "labelModel714";
            this.labelModel714.Size = new System.Drawing.Size(45, 22);
            this.labelModel714.Text = "m714    ";
            // 
            // buttonLoad714
            // 
            this.buttonLoad714.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad714.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad714.Image")));
            this.buttonLoad714.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad714.Name = "buttonLoad714";
            this.buttonLoad714.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad714.Text = "Import 3D Model";
            this.buttonLoad714.Click += new System.EventHandler(this.buttonLoad714_Click);
            // 
            // buttonModelExport714
            // 
            this.buttonModelExport714.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport714.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport714.Image")));
            this.buttonModelExport714.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport714.Name = "buttonModelExport714";
            this.buttonModelExport714.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport714.Text = "Export 3D Model";
            this.buttonModelExport714.Click += new System.EventHandler(this.buttonModelExport714_Click);
            // 
            // buttonRemove714
            // 
            this.buttonRemove714.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove714.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove714.Image")));
            this.buttonRemove714.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove714.Name = "buttonRemove714";
            this.buttonRemove714.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove714.Text = "Remove 3D Model";
            this.buttonRemove714.Click += new System.EventHandler(this.buttonRemove714_Click);
            // 
            // toolM713
            // 
            this.toolM713.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolM713.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelModel713,
            this.buttonLoad713,
            this.buttonModelExport713,
            this.buttonRemove713});
            this.toolM713.Location = new System.Drawing.Point(3, 16);
            this.toolM713.Name = "toolM713";
            this.toolM713.Size = new System.Drawing.Size(192, 25);
            this.toolM713.TabIndex = 160;
            // 
            // labelModel713
            // 
            this.labelModel713.Name = "labelModel713";
            this.labelModel713.Size = new System.Drawing.Size(45, 22);
            this.labelModel713.Text = "m713    ";
            // 
            // buttonLoad713
            // 
            this.buttonLoad713.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoad713.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoad713.Image")));
            this.buttonLoad713.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoad713.Name = "buttonLoad713";
            this.buttonLoad713.Size = new System.Drawing.Size(23, 22);
            this.buttonLoad713.Text = "Import 3D Model";
            this.buttonLoad713.Click += new System.EventHandler(this.buttonLoad713_Click);
            // 
            // buttonModelExport713
            // 
            this.buttonModelExport713.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonModelExport713.Image = ((System.Drawing.Image)(resources.GetObject("buttonModelExport713.Image")));
            this.buttonModelExport713.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonModelExport713.Name = "buttonModelExport713";
            this.buttonModelExport713.Size = new System.Drawing.Size(23, 22);
            this.buttonModelExport713.Text = "Export 3D Model";
            this.buttonModelExport713.Click += new System.EventHandler(this.buttonModelExport713_Click);
            // 
            // buttonRemove713
            // 
            this.buttonRemove713.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemove713.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove713.Image")));
            this.buttonRemove713.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemove713.Name = "buttonRemove713";
            this.buttonRemove713.Size = new System.Drawing.Size(23, 22);
            this.buttonRemove713.Text = "Remove 3D Model";
            this.buttonRemove713.Click += new System.EventHandler(this.buttonRemove713_Click);
            // 
            // multiViewer2DTexture
            // 
            this.multiViewer2DTexture.AutoTransparency = false;
            this.multiViewer2DTexture.CheckBitmapSize = false;
            this.multiViewer2DTexture.Fsh = null;
            this.multiViewer2DTexture.LabelText = "Texture";
            this.multiViewer2DTexture.Location = new System.Drawing.Point(470, 3);
            this.multiViewer2DTexture.Name = "multiViewer2DTexture";
            this.multiViewer2DTexture.Size = new System.Drawing.Size(128, 150);
            this.multiViewer2DTexture.TabIndex = 155;
            // 
            // pageStadiumGui
            // 
            this.pageStadiumGui.BackColor = System.Drawing.SystemColors.Control;
            this.pageStadiumGui.Controls.Add(this.flowPanelGui);
            this.pageStadiumGui.Location = new System.Drawing.Point(4, 22);
            this.pageStadiumGui.Name = "pageStadiumGui";
            this.pageStadiumGui.Size = new System.Drawing.Size(924, 444);
            this.pageStadiumGui.TabIndex = 2;
            this.pageStadiumGui.Text = "GUI";
            // 
            // flowPanelGui
            // 
            this.flowPanelGui.AutoScroll = true;
            this.flowPanelGui.Controls.Add(this.groupStadiumGuiFIFA07);
            this.flowPanelGui.Controls.Add(this.viewer2DPreview);
            this.flowPanelGui.Controls.Add(this.viewer2DBackground);
            this.flowPanelGui.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelGui.Location = new System.Drawing.Point(0, 0);
            this.flowPanelGui.Name = "flowPanelGui";
            this.flowPanelGui.Size = new System.Drawing.Size(924, 444);
            this.flowPanelGui.TabIndex = 140;
            // 
            // groupStadiumGuiFIFA07
            // 
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiSunset);
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiOvercast);
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiClearDay);
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiRainyDay);
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiNight);
            this.groupStadiumGuiFIFA07.Controls.Add(this.radioStadiumGuiRainyNight);
            this.groupStadiumGuiFIFA07.Location = new System.Drawing.Point(3, 3);
            this.groupStadiumGuiFIFA07.Name = "groupStadiumGuiFIFA07";
            this.groupStadiumGuiFIFA07.Size = new System.Drawing.Size(120, 165);
            this.groupStadiumGuiFIFA07.TabIndex = 138;
            this.groupStadiumGuiFIFA07.TabStop = false;
            this.groupStadiumGuiFIFA07.Text = "Environment";
            // 
            // radioStadiumGuiSunset
            // 
            this.radioStadiumGuiSunset.AutoSize = true;
            this.radioStadiumGuiSunset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiSunset.Location = new System.Drawing.Point(6, 90);
            this.radioStadiumGuiSunset.Name = "radioStadiumGuiSunset";
            this.radioStadiumGuiSunset.Size = new System.Drawing.Size(58, 17);
            this.radioStadiumGuiSunset.TabIndex = 107;
            this.radioStadiumGuiSunset.TabStop = true;
            this.radioStadiumGuiSunset.Text = "Sunset";
            this.radioStadiumGuiSunset.UseVisualStyleBackColor = true;
            this.radioStadiumGuiSunset.CheckedChanged += new System.EventHandler(this.radioStadiumGuiSunset_CheckedChanged);
            // 
            // radioStadiumGuiOvercast
            // 
            this.radioStadiumGuiOvercast.AutoSize = true;
            this.radioStadiumGuiOvercast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiOvercast.Location = new System.Drawing.Point(6, 19);
            this.radioStadiumGuiOvercast.Name = "radioStadiumGuiOvercast";
            this.radioStadiumGuiOvercast.Size = new System.Drawing.Size(90, 17);
            this.radioStadiumGuiOvercast.TabIndex = 103;
            this.radioStadiumGuiOvercast.TabStop = true;
            this.radioStadiumGuiOvercast.Text = "Overcast Day";
            this.radioStadiumGuiOvercast.UseVisualStyleBackColor = true;
            this.radioStadiumGuiOvercast.CheckedChanged += new System.EventHandler(this.radioStadiumGuiOvercast_CheckedChanged);
            // 
            // radioStadiumGuiClearDay
            // 
            this.radioStadiumGuiClearDay.AutoSize = true;
            this.radioStadiumGuiClearDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiClearDay.Location = new System.Drawing.Point(5, 43);
            this.radioStadiumGuiClearDay.Name = "radioStadiumGuiClearDay";
            this.radioStadiumGuiClearDay.Size = new System.Drawing.Size(71, 17);
            this.radioStadiumGuiClearDay.TabIndex = 104;
            this.radioStadiumGuiClearDay.TabStop = true;
            this.radioStadiumGuiClearDay.Text = "Clear Day";
            this.radioStadiumGuiClearDay.UseVisualStyleBackColor = true;
            this.radioStadiumGuiClearDay.CheckedChanged += new System.EventHandler(this.radioStadiumGuiClearDay_CheckedChanged);
            // 
            // radioStadiumGuiRainyDay
            // 
            this.radioStadiumGuiRainyDay.AutoSize = true;
            this.radioStadiumGuiRainyDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiRainyDay.Location = new System.Drawing.Point(5, 67);
            this.radioStadiumGuiRainyDay.Name = "radioStadiumGuiRainyDay";
            this.radioStadiumGuiRainyDay.Size = new System.Drawing.Size(74, 17);
            this.radioStadiumGuiRainyDay.TabIndex = 105;
            this.radioStadiumGuiRainyDay.TabStop = true;
            this.radioStadiumGuiRainyDay.Text = "Rainy Day";
            this.radioStadiumGuiRainyDay.UseVisualStyleBackColor = true;
            this.radioStadiumGuiRainyDay.CheckedChanged += new System.EventHandler(this.radioStadiumGuiRainyDay_CheckedChanged);
            // 
            // radioStadiumGuiNight
            // 
            this.radioStadiumGuiNight.AutoSize = true;
            this.radioStadiumGuiNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiNight.Location = new System.Drawing.Point(5, 113);
            this.radioStadiumGuiNight.Name = "radioStadiumGuiNight";
            this.radioStadiumGuiNight.Size = new System.Drawing.Size(50, 17);
            this.radioStadiumGuiNight.TabIndex = 102;
            this.radioStadiumGuiNight.TabStop = true;
            this.radioStadiumGuiNight.Text = "Night";
            this.radioStadiumGuiNight.UseVisualStyleBackColor = true;
            this.radioStadiumGuiNight.CheckedChanged += new System.EventHandler(this.radioStadiumGuiNight_CheckedChanged);
            // 
            // radioStadiumGuiRainyNight
            // 
            this.radioStadiumGuiRainyNight.AutoSize = true;
            this.radioStadiumGuiRainyNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioStadiumGuiRainyNight.Location = new System.Drawing.Point(5, 136);
            this.radioStadiumGuiRainyNight.Name = "radioStadiumGuiRainyNight";
            this.radioStadiumGuiRainyNight.Size = new System.Drawing.Size(80, 17);
            this.radioStadiumGuiRainyNight.TabIndex = 106;
            this.radioStadiumGuiRainyNight.TabStop = true;
            this.radioStadiumGuiRainyNight.Text = "Rainy Night";
            this.radioStadiumGuiRainyNight.UseVisualStyleBackColor = true;
            this.radioStadiumGuiRainyNight.CheckedChanged += new System.EventHandler(this.radioStadiumGuiRainyNight_CheckedChanged);
            // 
            // viewer2DPreview
            // 
            this.viewer2DPreview.AutoTransparency = false;
            this.viewer2DPreview.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DPreview.ButtonStripVisible = false;
            this.viewer2DPreview.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewer2DPreview.ImageSize = new System.Drawing.Size(256, 128);
            this.viewer2DPreview.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
            this.viewer2DPreview.Location = new System.Drawing.Point(129, 3);
            this.viewer2DPreview.Name = "viewer2DPreview";
            this.viewer2DPreview.Picture = null;
            this.viewer2DPreview.Size = new System.Drawing.Size(256, 115);
            this.viewer2DPreview.TabIndex = 138;
            // 
            // viewer2DBackground
            // 
            this.viewer2DBackground.AutoTransparency = false;
            this.viewer2DBackground.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DBackground.ButtonStripVisible = false;
            this.viewer2DBackground.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewer2DBackground.ImageSize = new System.Drawing.Size(1024, 512);
            this.viewer2DBackground.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
            this.viewer2DBackground.Location = new System.Drawing.Point(391, 3);
            this.viewer2DBackground.Name = "viewer2DBackground";
            this.viewer2DBackground.Picture = null;
            this.viewer2DBackground.Size = new System.Drawing.Size(512, 281);
            this.viewer2DBackground.TabIndex = 139;
            // 
            // pageCrowd
            // 
            this.pageCrowd.Controls.Add(this.flowPanelCrowd);
            this.pageCrowd.Location = new System.Drawing.Point(4, 22);
            this.pageCrowd.Name = "pageCrowd";
            this.pageCrowd.Padding = new System.Windows.Forms.Padding(3);
            this.pageCrowd.Size = new System.Drawing.Size(924, 444);
            this.pageCrowd.TabIndex = 3;
            this.pageCrowd.Text = "Crowd";
            this.pageCrowd.UseVisualStyleBackColor = true;
            // 
            // flowPanelCrowd
            // 
            this.flowPanelCrowd.AutoScroll = true;
            this.flowPanelCrowd.BackColor = System.Drawing.SystemColors.Control;
            this.flowPanelCrowd.Controls.Add(this.groupCrowd);
            this.flowPanelCrowd.Controls.Add(this.multiViewer2DHalfCrowd);
            this.flowPanelCrowd.Controls.Add(this.multiViewer2DFullCrowd);
            this.flowPanelCrowd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelCrowd.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelCrowd.Location = new System.Drawing.Point(3, 3);
            this.flowPanelCrowd.Name = "flowPanelCrowd";
            this.flowPanelCrowd.Size = new System.Drawing.Size(918, 438);
            this.flowPanelCrowd.TabIndex = 0;
            // 
            // groupCrowd
            // 
            this.groupCrowd.Controls.Add(this.numericCrowdColor);
            this.groupCrowd.Controls.Add(this.labelCrowdColor);
            this.groupCrowd.Location = new System.Drawing.Point(3, 3);
            this.groupCrowd.Name = "groupCrowd";
            this.groupCrowd.Size = new System.Drawing.Size(215, 48);
            this.groupCrowd.TabIndex = 2;
            this.groupCrowd.TabStop = false;
            this.groupCrowd.Text = "Crowd color";
            // 
            // numericCrowdColor
            // 
            this.numericCrowdColor.Location = new System.Drawing.Point(122, 16);
            this.numericCrowdColor.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericCrowdColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCrowdColor.Name = "numericCrowdColor";
            this.numericCrowdColor.Size = new System.Drawing.Size(80, 20);
            this.numericCrowdColor.TabIndex = 106;
            this.numericCrowdColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericCrowdColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCrowdColor.ValueChanged += new System.EventHandler(this.numericCrowdColor_ValueChanged);
            // 
            // labelCrowdColor
            // 
            this.labelCrowdColor.BackColor = System.Drawing.SystemColors.Control;
            this.labelCrowdColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCrowdColor.Location = new System.Drawing.Point(6, 16);
            this.labelCrowdColor.Name = "labelCrowdColor";
            this.labelCrowdColor.Size = new System.Drawing.Size(85, 20);
            this.labelCrowdColor.TabIndex = 105;
            this.labelCrowdColor.Text = "Crowd Color ";
            this.labelCrowdColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // multiViewer2DHalfCrowd
            // 
            this.multiViewer2DHalfCrowd.AutoTransparency = true;
            this.multiViewer2DHalfCrowd.CheckBitmapSize = false;
            this.multiViewer2DHalfCrowd.Fsh = null;
            this.multiViewer2DHalfCrowd.LabelText = "Half crowd";
            this.multiViewer2DHalfCrowd.Location = new System.Drawing.Point(3, 57);
            this.multiViewer2DHalfCrowd.Name = "multiViewer2DHalfCrowd";
            this.multiViewer2DHalfCrowd.Size = new System.Drawing.Size(128, 150);
            this.multiViewer2DHalfCrowd.TabIndex = 0;
            // 
            // multiViewer2DFullCrowd
            // 
            this.multiViewer2DFullCrowd.AutoTransparency = true;
            this.multiViewer2DFullCrowd.CheckBitmapSize = false;
            this.multiViewer2DFullCrowd.Fsh = null;
            this.multiViewer2DFullCrowd.LabelText = "Full crowd";
            this.multiViewer2DFullCrowd.Location = new System.Drawing.Point(3, 213);
            this.multiViewer2DFullCrowd.Name = "multiViewer2DFullCrowd";
            this.multiViewer2DFullCrowd.Size = new System.Drawing.Size(128, 150);
            this.multiViewer2DFullCrowd.TabIndex = 1;
            // 
            // pickUpControl
            // 
            this.pickUpControl.BackColor = System.Drawing.SystemColors.Control;
            this.pickUpControl.CloneButtonEnabled = true;
            this.pickUpControl.CreateButtonEnabled = true;
            this.pickUpControl.CurrentIndex = 0;
            this.pickUpControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pickUpControl.FilterByList = null;
            this.pickUpControl.FilterEnabled = false;
            this.pickUpControl.FilterValues = null;
            this.pickUpControl.Location = new System.Drawing.Point(0, 0);
            this.pickUpControl.MainSelectionEnabled = true;
            this.pickUpControl.Name = "pickUpControl";
            this.pickUpControl.ObjectList = null;
            this.pickUpControl.RefreshButtonEnabled = true;
            this.pickUpControl.RemoveButtonEnabled = true;
            this.pickUpControl.SearchEnabled = true;
            this.pickUpControl.Size = new System.Drawing.Size(932, 25);
            this.pickUpControl.TabIndex = 0;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // StadiumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 495);
            this.Controls.Add(this.tabEditStadium);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StadiumForm";
            this.Text = "Stadium";
            this.Load += new System.EventHandler(this.StadiumForm_Load);
            this.tabEditStadium.ResumeLayout(false);
            this.pageStadiumGeneral.ResumeLayout(false);
            this.flowPanelInfo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericStadiumId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHomeTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericYearBuilt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCapacity)).EndInit();
            this.groupGrass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericPitchSurround)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericNet)).EndInit();
            this.pageStadiumModel.ResumeLayout(false);
            this.flowPanel3DModel.ResumeLayout(false);
            this.groupEnvironment.ResumeLayout(false);
            this.groupEnvironment.PerformLayout();
            this.groupStadiumTexture.ResumeLayout(false);
            this.groupStadiumTexture.PerformLayout();
            this.toolStripM720.ResumeLayout(false);
            this.toolStripM720.PerformLayout();
            this.toolStripM718.ResumeLayout(false);
            this.toolStripM718.PerformLayout();
            this.toolStripM717.ResumeLayout(false);
            this.toolStripM717.PerformLayout();
            this.toolStripM716.ResumeLayout(false);
            this.toolStripM716.PerformLayout();
            this.toolStripM715.ResumeLayout(false);
            this.toolStripM715.PerformLayout();
            this.toolStripM714.ResumeLayout(false);
            this.toolStripM714.PerformLayout();
            this.toolM713.ResumeLayout(false);
            this.toolM713.PerformLayout();
            this.pageStadiumGui.ResumeLayout(false);
            this.flowPanelGui.ResumeLayout(false);
            this.groupStadiumGuiFIFA07.ResumeLayout(false);
            this.groupStadiumGuiFIFA07.PerformLayout();
            this.pageCrowd.ResumeLayout(false);
            this.flowPanelCrowd.ResumeLayout(false);
            this.groupCrowd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericCrowdColor)).EndInit();
            this.ResumeLayout(false);

        }
        //
		#endregion
		#endregion
		//
		// PARAMS
		//
        // TAB PAGE
        private System.Windows.Forms.TabControl tabEditStadium;
        // TAB GENERAL
        private System.Windows.Forms.TabPage pageStadiumGeneral;
        private System.Windows.Forms.GroupBox groupGrass;
		/// <summary>
		/// Four items, from Damaged to the best condition; the index is stored as
		/// m_stadiumcondition.
		/// </summary>
		private System.Windows.Forms.DomainUpDown domainPitchCondition;
		/// <summary>
		/// Three items. RemapWeather turns the index into the grass environment number.
		/// </summary>
		private System.Windows.Forms.DomainUpDown domainWeather;
		private System.Windows.Forms.Label labelWeather;
		/// <summary>
		/// Public. The designer range is 0..5, and Preset replaces Maximum with the stadiums table
		/// limit.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericPitchSurround;
		private System.Windows.Forms.Label labelPitchCondition;
		private System.Windows.Forms.Label labelPitchSurround;
        /// <summary>
        /// Sorted in the designer. It holds the placeholder string and Team objects.
        /// </summary>
        private System.Windows.Forms.ComboBox comboHomeTeam;
        private System.Windows.Forms.CheckBox checkRetractableRoof;
        /// <summary>
        /// A double-click jumps to the home team through MainForm.CM08.JumpTo when one is set.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureHomeTeam;
        private System.Windows.Forms.TextBox textLocalStadiumName;
        private System.Windows.Forms.CheckBox checkShadowRight;
        private System.Windows.Forms.TextBox textDatabaseStadiumName;
        private System.Windows.Forms.CheckBox checkShadowLeft;
        private System.Windows.Forms.CheckBox checkTrack;

        /// <summary>
        /// Twelve mowing patterns; the index is stored as m_mowpattern.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainMowingPattern;
        /// <summary>
        /// The designer range is 0..2006.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericYearBuilt;
        /// <summary>
        /// Public. The designer range is 0..10, and Preset replaces Maximum.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericNet;
        /// <summary>
        /// The designer range is 0..200000, in steps of 1000.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericCapacity;
        /// <summary>
        /// Two items, Official and Training.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainStadiumType;
        /// <summary>
        /// Eight items, Undefined through Other; the index is stored as m_localizationcode.
        /// </summary>
        private System.Windows.Forms.DomainUpDown domainLocalization;

        private System.Windows.Forms.Label labelHomeTeam;
        private System.Windows.Forms.Label labelStadiumId;
        private System.Windows.Forms.Label labelDatabaseStadiumName;
        private System.Windows.Forms.Label labelLocalStadiumName;
        private System.Windows.Forms.Label labelCapacity;
        private System.Windows.Forms.Label labelStadiumType;
        private System.Windows.Forms.Label labelYearBuilt;
        private System.Windows.Forms.Label labelMowingPattern;
        private System.Windows.Forms.Label labelStadiumLocalization;

        // TAB MODEL
        private System.Windows.Forms.TabPage pageStadiumModel;
        private System.Windows.Forms.GroupBox groupStadiumTexture;
        private System.Windows.Forms.GroupBox groupEnvironment;
        private System.Windows.Forms.RadioButton radioModelSunset;
        private System.Windows.Forms.RadioButton radioModelNight;
        private System.Windows.Forms.CheckBox checkModelSunset;
        private System.Windows.Forms.RadioButton radioModelClearDay;
        private System.Windows.Forms.CheckBox checkModelOvercast;
        private System.Windows.Forms.RadioButton radioModelOvercast;
        private System.Windows.Forms.CheckBox checkModelClearDay;
        private System.Windows.Forms.CheckBox checkModelNight;

        // TAB GUI
        private System.Windows.Forms.TabPage pageStadiumGui;
        /// <summary>
        /// Holds the six GUI environment radios.
        /// </summary>
        public System.Windows.Forms.GroupBox groupStadiumGuiFIFA07;
        private System.Windows.Forms.RadioButton radioStadiumGuiOvercast;
        private System.Windows.Forms.RadioButton radioStadiumGuiClearDay;
        private System.Windows.Forms.RadioButton radioStadiumGuiRainyDay;
        private System.Windows.Forms.RadioButton radioStadiumGuiNight;
        private System.Windows.Forms.RadioButton radioStadiumGuiRainyNight;
        //
        private System.Windows.Forms.FlowLayoutPanel flowPanelInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Asks the stadium list for a free id.
        /// </summary>
        private System.Windows.Forms.Button buttonGetId;
        /// <summary>
        /// The designer range is 0..200000; Preset replaces it with MinId..MaxId.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericStadiumId;
        // NET
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Tiles the 64×64 net image.
        /// </summary>
        private FifaControls08.Viewer2D viewer2DNet;
        // GRASS
        private FifaControls08.MultiViewer2D multiViewer2DGrass;
        // SHADOW
        private FifaControls08.Viewer2D viewer2DShadow;
        // TEXTURE
        private FifaControls08.MultiViewer2D multiViewer2DTexture;

        private System.Windows.Forms.FlowLayoutPanel flowPanel3DModel;
        /// <summary>
        /// Shows a 256×128 preview.
        /// </summary>
        private FifaControls08.Viewer2D viewer2DPreview;
        private System.Windows.Forms.FlowLayoutPanel flowPanelGui;
        /// <summary>
        /// Zooms a 1024×512 background to fit.
        /// </summary>
        private FifaControls08.Viewer2D viewer2DBackground;
        /// <summary>
        /// Selects the snow variant of the grass file.
        /// </summary>
        private System.Windows.Forms.CheckBox checkSnow;
        private System.Windows.Forms.TextBox textAirportCode;
        private System.Windows.Forms.Label labelAirportCode;
        private System.Windows.Forms.TextBox textAirportName;
        private System.Windows.Forms.Label labelAirportName;
        private System.Windows.Forms.ToolStrip toolM713;
        private System.Windows.Forms.ToolStripButton buttonLoad713;
        private System.Windows.Forms.ToolStripButton buttonModelExport713;
        private System.Windows.Forms.ToolStripButton buttonRemove713;
        private System.Windows.Forms.ToolStripLabel labelModel713;
        private System.Windows.Forms.ToolStrip toolStripM714;
        private System.Windows.Forms.ToolStripLabel labelModel714;
        private System.Windows.Forms.ToolStripButton buttonLoad714;
        private System.Windows.Forms.ToolStripButton buttonModelExport714;
        private System.Windows.Forms.ToolStripButton buttonRemove714;
        private System.Windows.Forms.ToolStrip toolStripM715;
        private System.Windows.Forms.ToolStripLabel labelModel715;
        private System.Windows.Forms.ToolStripButton buttonLoad715;
        private System.Windows.Forms.ToolStripButton buttonModelExport715;
        private System.Windows.Forms.ToolStripButton buttonRemove715;
        private System.Windows.Forms.ToolStrip toolStripM716;
        private System.Windows.Forms.ToolStripLabel labelModel716;
        private System.Windows.Forms.ToolStripButton buttonLoad716;
        private System.Windows.Forms.ToolStripButton buttonModelExport716;
        private System.Windows.Forms.ToolStripButton buttonRemove716;
        private System.Windows.Forms.ToolStrip toolStripM720;
        private System.Windows.Forms.ToolStripLabel labelModel720;
        private System.Windows.Forms.ToolStripButton buttonLoad720;
        private System.Windows.Forms.ToolStripButton buttonModelExport720;
        private System.Windows.Forms.ToolStripButton buttonRemove720;
        private System.Windows.Forms.ToolStrip toolStripM718;
        private System.Windows.Forms.ToolStripLabel labelModel718;
        private System.Windows.Forms.ToolStripButton buttonLoad718;
        private System.Windows.Forms.ToolStripButton buttonModelExport718;
        private System.Windows.Forms.ToolStripButton buttonRemove718;
        private System.Windows.Forms.ToolStrip toolStripM717;
        private System.Windows.Forms.ToolStripLabel labelModel717;
        private System.Windows.Forms.ToolStripButton buttonLoad717;
        private System.Windows.Forms.ToolStripButton buttonModelExport717;
        private System.Windows.Forms.ToolStripButton buttonRemove717;
        // TAB CROWD
        private System.Windows.Forms.TabPage pageCrowd;
		private System.Windows.Forms.FlowLayoutPanel flowPanelCrowd;
		private FifaControls08.MultiViewer2D multiViewer2DHalfCrowd;
        private FifaControls08.MultiViewer2D multiViewer2DFullCrowd;
        private System.Windows.Forms.GroupBox groupCrowd;
        private System.Windows.Forms.Label labelCrowdColor;
        /// <summary>
        /// The designer range is 1..8.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericCrowdColor;
        /// <summary>
        /// Public. Preset gives it the stadium list.
        /// </summary>
        public FifaControls08.PickUpControl pickUpControl;
        /// <summary>
        /// Environment 4 on the GUI tab.
        /// </summary>
        private System.Windows.Forms.RadioButton radioStadiumGuiSunset;
    }
}
