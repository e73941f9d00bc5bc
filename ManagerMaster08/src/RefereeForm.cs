/*
 * Edits one referee at a time in a Windows Forms screen. The pick-up control drives selection,
 * creation, cloning, deletion and refresh through callbacks set in the constructor. SelectReferee
 * hands a referee to LoadReferee, which makes it m_CurrentReferee and then fills the edit
 * controls. Their change handlers write straight back into that referee. Nothing loads until the
 * Load event sets m_IsLoaded and runs Preset, and Clean switches loading off again. The texture
 * viewers and the 3D toolbar also act on m_CurrentReferee, so they always affect whichever referee
 * was loaded last.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FifaLibrary08;
using FifaControls08;

namespace ManagerMaster08
{
	/// <summary>
	/// Editing screen for one referee at a time. The pick-up control selects, creates, clones and
	/// deletes referees, and the edit controls write straight into the current referee.
	/// </summary>
	public class RefereeForm : System.Windows.Forms.Form
	{
		#region Properties

		/// <summary>
		/// The referee that the controls show and edit. LoadReferee sets it and DeleteReferee
		/// clears it, and every field, texture and model handler writes into it.
		/// </summary>
		private FifaLibrary08.Referee m_CurrentReferee;
		public FifaLibrary08.Kit m_CurrentKit;
		/// <summary>
		/// Gate for LoadReferee, true from the Load event until Clean.
		/// </summary>
		private bool m_IsLoaded;

		#endregion

		private System.ComponentModel.IContainer components;
		private FifaControls08.PickUpControl pickUpControl;
		private System.Windows.Forms.FlowLayoutPanel flowPanelReferee;
		private System.Windows.Forms.GroupBox groupRefereeIdentity;
        private System.Windows.Forms.CheckBox checkIsInternational;
		private System.Windows.Forms.ComboBox comboBoxCountryReferee;
		private System.Windows.Forms.TextBox textSurnameReferee;
        private System.Windows.Forms.TextBox textFirstNameReferee;
        private System.Windows.Forms.Label labelCountryReferee;
        private System.Windows.Forms.Label labelFirstNameReferee;
        private System.Windows.Forms.Label labelSurnameReferee;
		private System.Windows.Forms.GroupBox groupBoxAppearance;
		private FifaControls08.Viewer2D viewer2DHairTexture;
		private FifaControls08.Viewer2D viewer2DFaceTexture;
		private System.Windows.Forms.ToolStrip tool3D;
		private System.Windows.Forms.ToolStripButton buttonImport3DModel;
		private System.Windows.Forms.ToolStripButton buttonExport3DModel;
		private System.Windows.Forms.ToolStripButton buttonRemove3DModel;
		private FifaControls08.Viewer3D viewer3D;
		private System.Windows.Forms.GroupBox groupBox3D;
		private System.Windows.Forms.CheckBox checkShow3D;
		private System.Windows.Forms.CheckBox checkShowTextures;

		public RefereeForm()
		{
			Visible = false;
			InitializeComponent();

			// These are wired after InitializeComponent because the controls do not exist before
			// it runs.
			pickUpControl.SelectObject = new PickUpControl.PickUpCallback(SelectReferee);
			pickUpControl.CreateObject = new PickUpControl.PickUpCallback(CreateReferee);
			pickUpControl.DeleteObject = new PickUpControl.PickUpCallback(DeleteReferee);
			pickUpControl.CloneObject = new PickUpControl.PickUpCallback(CloneReferee);
			pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshReferee);

			// Each viewer's import, export and delete buttons are routed to the face or hair
			// texture of m_CurrentReferee through the methods below.
			viewer2DFaceTexture.FshImport = new Viewer2D.FshImportHandler(ImportFshFaceTexture);
			viewer2DFaceTexture.FshExport = new Viewer2D.FshExportHandler(ExportFshFaceTexture);
			viewer2DFaceTexture.ImageImport = new Viewer2D.ImageImportHandler(ImportImageFaceTexture);
			viewer2DFaceTexture.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteFaceTexture);
			viewer2DFaceTexture.ButtonStripVisible = true;

			viewer2DHairTexture.FshImport = new Viewer2D.FshImportHandler(ImportFshHairTexture);
			viewer2DHairTexture.FshExport = new Viewer2D.FshExportHandler(ExportFshHairTexture);
			viewer2DHairTexture.ImageImport = new Viewer2D.ImageImportHandler(ImportImageHairTexture);
			viewer2DHairTexture.ImageDelete = new Viewer2D.ImageDeleteHandler(DeleteHairTexture);
			viewer2DHairTexture.ButtonStripVisible = true;
		}

		/// <summary>
		/// Afterwards LoadReferee ignores every call until RefereeForm_Load sets m_IsLoaded again.
		/// </summary>
		public void Clean()
		{
			Visible = false;
			m_IsLoaded = false;

		}

		public void Preset()
		{
			// The country items must be filled before the list is set, so that a referee's
			// m_Country can be matched as the combo box's SelectedItem.
			RefreshComboBoxes();

            // Hands the pick-up control the shared referee collection, which CreateReferee,
            // CloneReferee and DeleteReferee change through FifaEnvironment.Referees.
            pickUpControl.ObjectList = FifaEnvironment.Referees;
		}

		public void RefreshComboBoxes()
		{
			// The list is rebuilt only when the count differs, so a change that keeps the same
			// number of countries is not picked up here.
			if (comboBoxCountryReferee.Items.Count != FifaEnvironment.Countries.Count)
			{
				comboBoxCountryReferee.Items.Clear();
				comboBoxCountryReferee.Items.AddRange(FifaEnvironment.Countries.ToArray());
			}
		}

		/// <summary>
		/// Pick-up callback for a chosen referee. The form is repainted, the referee is loaded into
		/// the controls, and the same object is returned unchanged.
		/// </summary>
		private Referee SelectReferee(object sender, object obj)
		{
			Referee referee = (Referee)obj;

			Refresh();

			LoadReferee(referee);

			return referee;
		}

		/// <summary>
		/// Ignores obj and asks the collection for a new referee with a fresh id. Loading it is
		/// left to the pick-up control's later selection.
		/// </summary>
		private Referee CreateReferee(object sender, object obj)
		{
			return (Referee)FifaEnvironment.Referees.CreateNewId();
		}

        	/// <summary>
        	/// Removes the referee from the shared collection and returns null to the pick-up
        	/// control instead of a referee.
        	/// </summary>
        	private Referee DeleteReferee(object sender, object obj)
		{
			Referee referee = (Referee)obj;

			FifaEnvironment.Referees.DeleteReferee(referee);

			// Cleared so that a later load cannot match the deleted referee and return early.
			m_CurrentReferee = null;

			return null;
		}

		/// <summary>
		/// Copies the given referee under a new id and returns the copy to the pick-up control.
		/// </summary>
		private Referee CloneReferee(object sender, object obj)
		{
			Referee referee = (Referee)obj;

			return (Referee)FifaEnvironment.Referees.CloneId(referee);
		}
        
        public Referee RefreshReferee(object sender, object obj)
		{

			Preset();

			// This passes m_CurrentReferee, so LoadReferee's equality check returns at once and
			// only the effects of Preset apply.
			LoadReferee(m_CurrentReferee);

			// After a delete this returns null until another referee is loaded.
			return m_CurrentReferee;
		}

		/*delegates for viewer2D*/
		private bool ImportFshFaceTexture(object sender, Fsh fsh)
		{
			// Each viewer delegate forwards to the matching method on the current referee and
			// returns its bool result to the viewer.
			return m_CurrentReferee.SetFaceTexture(fsh);
		}



		private bool ImportImageFaceTexture(object sender, Bitmap bitmap)
		{
			return m_CurrentReferee.SetFaceTexture(bitmap);
		}

		private bool ExportFshFaceTexture(object sender)
		{
			// Asks the referee which file its face texture uses, then lets AskAndExportFromZdata
			// export that file. The same pattern is used for hair.
			string fileName = m_CurrentReferee.FaceTextureFileName();

			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private bool DeleteFaceTexture(object sender)
		{
			return m_CurrentReferee.DeleteFaceTexture();
		}

		private bool ImportFshHairTexture(object sender, Fsh fsh)
		{
			return m_CurrentReferee.SetHairTexture(fsh);
		}

		private bool ImportImageHairTexture(object sender, Bitmap bitmap)
		{
			return m_CurrentReferee.SetHairTexture(bitmap);
		}

		private bool ExportFshHairTexture(object sender)
		{
			string fileName = m_CurrentReferee.HairTextureFileName();

			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private bool DeleteHairTexture(object sender)
		{
			return m_CurrentReferee.DeleteHairTexture();
		}

		private void LoadReferee(Referee referee)
		{
			// While false, such as before the Load event or after Clean, nothing is loaded.
			if (!m_IsLoaded)
				return;

			// Reference equality, so passing the referee that is already shown leaves the controls
			// as they are.
			if (m_CurrentReferee == referee)
				return;

			// This must be set before the fields below are filled. Their change handlers write
			// into m_CurrentReferee, so otherwise the new values would land on the previous
			// referee.
			m_CurrentReferee = referee;

			// Setting Text raises TextChanged, so each handler writes the same value back and
			// calls SwitchObject during the load.
			textFirstNameReferee.Text = referee.m_firstname;
			textSurnameReferee.Text = referee.m_surname;
			// Setting this raises SelectedIndexChanged, which derives m_nationality again from the
			// selected country's Id.
			comboBoxCountryReferee.SelectedItem = referee.m_Country;
			// CheckedChanged fires only when the value differs from the previous referee's, and it
			// then writes the same value back.
			checkIsInternational.Checked = referee.m_isinternationalreferee;


			GetAndShowTextures();
            ShowHead3D();
		}

		/// <summary>
		/// No CheckedChanged handler is wired for checkShowTextures, so unchecking it clears the
		/// viewers only at the next load.
		/// </summary>
		private void GetAndShowTextures()
		{
			// Textures are read only here, when a referee loads.
			if (checkShowTextures.Checked)
			{
				viewer2DFaceTexture.Picture = m_CurrentReferee.GetFaceTexture();
				viewer2DHairTexture.Picture = m_CurrentReferee.GetHairTexture();
			}
			else
			{
				viewer2DFaceTexture.Picture = null;
				viewer2DHairTexture.Picture = null;
			}
		}

		/// <summary>
		/// Runs after every load, on the Show toggle, after an import and after a remove. With Show
		/// unchecked it blanks the view and leaves the toolbar buttons as they were.
		/// </summary>
		private void ShowHead3D()
		{
			if (!checkShow3D.Checked)
			{
				viewer3D.ShowEmpty();
				return;
			}

			// Every referee is written to the same file, so each call overwrites the previous
			// model.
			string fileName = FifaEnvironment.ExportFolder + @"\Referee.x";

			// CreateHead3D writes the model to fileName and reports whether it could build one.
			bool result = m_CurrentReferee.CreateHead3D(fileName);			

			// Export and remove stay enabled only while a model could be built for the current
			// referee.
			if (result)
			{
				viewer3D.Show3D(fileName);
				buttonRemove3DModel.Enabled = true;
				buttonExport3DModel.Enabled = true;
			}
			else
			{
				viewer3D.ShowEmpty();
				buttonRemove3DModel.Enabled = false;
				buttonExport3DModel.Enabled = false;
			}
		}

		/// <summary>
		/// Only the name is copied here. SwitchObject lets the pick-up control refresh how this
		/// referee appears.
		/// </summary>
		private void textFirstNameReferee_TextChanged(object sender, System.EventArgs e)
	    {
            m_CurrentReferee.m_firstname = textFirstNameReferee.Text;

			// Runs on every keystroke, handing the edited referee back to the pick-up control.
			pickUpControl.SwitchObject(m_CurrentReferee);
	    }

	    private void textSurnameReferee_TextChanged(object sender, System.EventArgs e)
	    {
            m_CurrentReferee.m_surname = textSurnameReferee.Text;

			pickUpControl.SwitchObject(m_CurrentReferee);
	    }

		/// <summary>
		/// SelectedItem is null when nothing is chosen, for example after the items are cleared,
		/// and the referee is then left unchanged.
		/// </summary>
		private void comboBoxCountryReferee_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxCountryReferee.SelectedItem == null)
				return;
			m_CurrentReferee.m_nationality = ((Country)comboBoxCountryReferee.SelectedItem).Id;
			// m_Country is looked up again from the Id instead of taking the selected item. For
			// example, a country with Id 14 sets m_nationality to 14 and m_Country to
			// SearchCountry(14).
			m_CurrentReferee.m_Country = FifaEnvironment.Countries.SearchCountry(m_CurrentReferee.m_nationality);
		}

		private void checkIsInternational_CheckedChanged(object sender, System.EventArgs e)
		{
			m_CurrentReferee.m_isinternationalreferee = checkIsInternational.Checked;
		}




		/// <summary>
		/// BrowseAndCheckModel returns the chosen model path, or null when nothing usable is
		/// picked.
		/// </summary>
		private void buttonImport3DModel_Click(object sender, System.EventArgs e)
		{
			string fileName = FifaEnvironment.BrowseAndCheckModel();

			// A null result leaves the referee and the view unchanged.
			if (fileName == null)
				return;

			// The referee takes the new head model first, so that ShowHead3D builds from it.
			m_CurrentReferee.SetHeadModel(fileName);
			ShowHead3D();
		}



		/// <summary>
		/// Exports only when the referee reports a head model file name.
		/// </summary>
		private void buttonExport3DModel_Click(object sender, System.EventArgs e)
		{
			string fileName = m_CurrentReferee.HeadModelFileName();
			
			if (fileName != null)
				FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private void buttonRemove3DModel_Click(object sender, System.EventArgs e)
		{
			string fileName = m_CurrentReferee.HeadModelFileName();

			// Removes the referee's head model file from zdata.
			FifaEnvironment.DeleteFromZdata(fileName);
			// This rebuilds the view, which disables export and remove if no model can be built
			// any more.
			ShowHead3D();
		}

		/// <summary>
		/// Double-clicking the country label jumps through MainForm.CM08.JumpTo to that country,
		/// and does nothing when no country is set.
		/// </summary>
		private void labelCountryReferee_DoubleClick(object sender, System.EventArgs e)
		{
			if(m_CurrentReferee.m_Country != null)
				MainForm.CM08.JumpTo(m_CurrentReferee.m_Country);
		}


		/// <summary>
		/// Rebuilds or blanks the 3D view to match the checkbox.
		/// </summary>
		private void checkShow3D_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowHead3D();
		}
		#region Test

		private void RefereeForm_Load(object sender, System.EventArgs e)
		{
			// This is set before Preset because LoadReferee ignores every call while it is false.
			m_IsLoaded = true;

			Preset();
		}

		#endregion







		#region Designer Generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's component container is disposed only on an explicit Dispose, not on a
			// finalizer pass.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefereeForm));
			this.flowPanelReferee = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBox3D = new System.Windows.Forms.GroupBox();
			this.checkShow3D = new System.Windows.Forms.CheckBox();
			this.viewer3D = new FifaControls08.Viewer3D();
			this.tool3D = new System.Windows.Forms.ToolStrip();
			this.buttonImport3DModel = new System.Windows.Forms.ToolStripButton();
			this.buttonExport3DModel = new System.Windows.Forms.ToolStripButton();
			this.buttonRemove3DModel = new System.Windows.Forms.ToolStripButton();
			this.groupBoxAppearance = new System.Windows.Forms.GroupBox();
			this.checkShowTextures = new System.Windows.Forms.CheckBox();
			this.viewer2DFaceTexture = new FifaControls08.Viewer2D();
			this.viewer2DHairTexture = new FifaControls08.Viewer2D();
			this.groupRefereeIdentity = new System.Windows.Forms.GroupBox();
			this.checkIsInternational = new System.Windows.Forms.CheckBox();
			this.comboBoxCountryReferee = new System.Windows.Forms.ComboBox();
			this.textSurnameReferee = new System.Windows.Forms.TextBox();
			this.textFirstNameReferee = new System.Windows.Forms.TextBox();
			this.labelCountryReferee = new System.Windows.Forms.Label();
			this.labelFirstNameReferee = new System.Windows.Forms.Label();
			this.labelSurnameReferee = new System.Windows.Forms.Label();
			this.pickUpControl = new FifaControls08.PickUpControl();
			this.flowPanelReferee.SuspendLayout();
			this.groupBox3D.SuspendLayout();
			this.tool3D.SuspendLayout();
			this.groupBoxAppearance.SuspendLayout();
			this.groupRefereeIdentity.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowPanelReferee
			// 
			this.flowPanelReferee.AutoScroll = true;
			this.flowPanelReferee.Controls.Add(this.groupBox3D);
			this.flowPanelReferee.Controls.Add(this.groupBoxAppearance);
			this.flowPanelReferee.Controls.Add(this.groupRefereeIdentity);
			this.flowPanelReferee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowPanelReferee.Location = new System.Drawing.Point(0, 25);
			this.flowPanelReferee.Name = "flowPanelReferee";
			this.flowPanelReferee.Size = new System.Drawing.Size(864, 528);
			this.flowPanelReferee.TabIndex = 1;
			// 
			// groupBox3D
			// 
			this.groupBox3D.Controls.Add(this.checkShow3D);
			this.groupBox3D.Controls.Add(this.viewer3D);
			this.groupBox3D.Controls.Add(this.tool3D);
			this.groupBox3D.Location = new System.Drawing.Point(3, 3);
			this.groupBox3D.Name = "groupBox3D";
			this.groupBox3D.Size = new System.Drawing.Size(266, 318);
			this.groupBox3D.TabIndex = 4;
			this.groupBox3D.TabStop = false;
			this.groupBox3D.Text = "3D View";
			// 
			// checkShow3D
			// 
			this.checkShow3D.AutoSize = true;
			this.checkShow3D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkShow3D.Location = new System.Drawing.Point(9, 14);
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
			this.viewer3D.LightDirectionZ = -1F;
			this.viewer3D.LightX = 100F;
			this.viewer3D.LightY = 100F;
			this.viewer3D.LightZ = 10F;
			this.viewer3D.Location = new System.Drawing.Point(3, 33);
			this.viewer3D.Name = "viewer3D";
			this.viewer3D.Size = new System.Drawing.Size(260, 257);
			this.viewer3D.TabIndex = 2;
			this.viewer3D.ViewX = 0F;
			this.viewer3D.ViewY = 0F;
			this.viewer3D.ViewZ = 30F;
			// 
			// tool3D
			// 
			this.tool3D.AutoSize = false;
			this.tool3D.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tool3D.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tool3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.buttonImport3DModel,
			this.buttonExport3DModel,
			this.buttonRemove3DModel});
			this.tool3D.Location = new System.Drawing.Point(3, 290);
			this.tool3D.Name = "tool3D";
			this.tool3D.Size = new System.Drawing.Size(260, 25);
			this.tool3D.TabIndex = 3;
			// 
			// buttonImport3DModel
			// 
			this.buttonImport3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonImport3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImport3DModel.Image")));
			this.buttonImport3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonImport3DModel.Name = "buttonImport3DModel";
			this.buttonImport3DModel.Size = new System.Drawing.Size(23, 22);
			this.buttonImport3DModel.Text = "Import 3D Model";
			this.buttonImport3DModel.Click += new System.EventHandler(this.buttonImport3DModel_Click);
			// 
			// buttonExport3DModel
			// 
			this.buttonExport3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonExport3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExport3DModel.Image")));
			this.buttonExport3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonExport3DModel.Name = "buttonExport3DModel";
			this.buttonExport3DModel.Size = new System.Drawing.Size(23, 22);
			this.buttonExport3DModel.Text = "Export 3D Model";
			this.buttonExport3DModel.Click += new System.EventHandler(this.buttonExport3DModel_Click);
			// 
			// buttonRemove3DModel
			// 
			this.buttonRemove3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonRemove3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove3DModel.Image")));
			this.buttonRemove3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonRemove3DModel.Name = "buttonRemove3DModel";
			this.buttonRemove3DModel.Size = new System.Drawing.Size(23, 22);
			this.buttonRemove3DModel.Text = "Remove 3D Model";
			this.buttonRemove3DModel.Click += new System.EventHandler(this.buttonRemove3DModel_Click);
			// 
			// groupBoxAppearance
			// 
			this.groupBoxAppearance.Controls.Add(this.checkShowTextures);
			this.groupBoxAppearance.Controls.Add(this.viewer2DFaceTexture);
			this.groupBoxAppearance.Controls.Add(this.viewer2DHairTexture);
			this.groupBoxAppearance.Location = new System.Drawing.Point(275, 3);
			this.groupBoxAppearance.Name = "groupBoxAppearance";
			this.groupBoxAppearance.Size = new System.Drawing.Size(395, 188);
			this.groupBoxAppearance.TabIndex = 81;
			this.groupBoxAppearance.TabStop = false;
			this.groupBoxAppearance.Text = "Face Textures";
			// 
			// checkShowTextures
			// 
			this.checkShowTextures.AutoSize = true;
			this.checkShowTextures.Checked = true;
			this.checkShowTextures.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkShowTextures.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkShowTextures.Location = new System.Drawing.Point(9, 15);
			this.checkShowTextures.Name = "checkShowTextures";
			this.checkShowTextures.Size = new System.Drawing.Size(53, 17);
			this.checkShowTextures.TabIndex = 86;
			this.checkShowTextures.Text = "Show";
			this.checkShowTextures.UseVisualStyleBackColor = true;
			// 
			// viewer2DFaceTexture
			// 
			this.viewer2DFaceTexture.AutoTransparency = false;
			this.viewer2DFaceTexture.BackColor = System.Drawing.Color.Transparent;
			this.viewer2DFaceTexture.ButtonStripVisible = true;
			this.viewer2DFaceTexture.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.viewer2DFaceTexture.ImageSize = new System.Drawing.Size(512, 256);
			this.viewer2DFaceTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.NormalSize;
			this.viewer2DFaceTexture.Location = new System.Drawing.Point(135, 33);
			this.viewer2DFaceTexture.Name = "viewer2DFaceTexture";
			this.viewer2DFaceTexture.Picture = null;
			this.viewer2DFaceTexture.Size = new System.Drawing.Size(256, 153);
			this.viewer2DFaceTexture.TabIndex = 1;
			// 
			// viewer2DHairTexture
			// 
			this.viewer2DHairTexture.AutoTransparency = false;
			this.viewer2DHairTexture.BackColor = System.Drawing.Color.Transparent;
			this.viewer2DHairTexture.ButtonStripVisible = true;
			this.viewer2DHairTexture.ImageLayout = System.Windows.Forms.ImageLayout.None;
			this.viewer2DHairTexture.ImageSize = new System.Drawing.Size(128, 128);
			this.viewer2DHairTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.Medium;
			this.viewer2DHairTexture.Location = new System.Drawing.Point(3, 33);
			this.viewer2DHairTexture.Name = "viewer2DHairTexture";
			this.viewer2DHairTexture.Picture = null;
			this.viewer2DHairTexture.Size = new System.Drawing.Size(128, 153);
			this.viewer2DHairTexture.TabIndex = 0;
			// 
			// groupRefereeIdentity
			// 
			this.groupRefereeIdentity.Controls.Add(this.checkIsInternational);
			this.groupRefereeIdentity.Controls.Add(this.comboBoxCountryReferee);
			this.groupRefereeIdentity.Controls.Add(this.textSurnameReferee);
			this.groupRefereeIdentity.Controls.Add(this.textFirstNameReferee);
			this.groupRefereeIdentity.Controls.Add(this.labelCountryReferee);
			this.groupRefereeIdentity.Controls.Add(this.labelFirstNameReferee);
			this.groupRefereeIdentity.Controls.Add(this.labelSurnameReferee);
			this.groupRefereeIdentity.Location = new System.Drawing.Point(3, 327);
			this.groupRefereeIdentity.Name = "groupRefereeIdentity";
			this.groupRefereeIdentity.Size = new System.Drawing.Size(233, 188);
			this.groupRefereeIdentity.TabIndex = 79;
			this.groupRefereeIdentity.TabStop = false;
			this.groupRefereeIdentity.Text = "Identity Card";
			// 
			// checkIsInternational
			// 
			this.checkIsInternational.AutoSize = true;
			this.checkIsInternational.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkIsInternational.Location = new System.Drawing.Point(75, 105);
			this.checkIsInternational.Name = "checkIsInternational";
			this.checkIsInternational.Size = new System.Drawing.Size(84, 17);
			this.checkIsInternational.TabIndex = 79;
			this.checkIsInternational.Text = "International";
			this.checkIsInternational.UseVisualStyleBackColor = true;
			this.checkIsInternational.CheckedChanged += new System.EventHandler(this.checkIsInternational_CheckedChanged);
			// 
			// comboBoxCountryReferee
			// 
			this.comboBoxCountryReferee.ItemHeight = 13;
			this.comboBoxCountryReferee.Location = new System.Drawing.Point(104, 70);
			this.comboBoxCountryReferee.MaxLength = 32767;
			this.comboBoxCountryReferee.Name = "comboBoxCountryReferee";
			this.comboBoxCountryReferee.Size = new System.Drawing.Size(120, 21);
			this.comboBoxCountryReferee.TabIndex = 10;
			this.comboBoxCountryReferee.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountryReferee_SelectedIndexChanged);
			// 
			// textSurnameReferee
			// 
			this.textSurnameReferee.Location = new System.Drawing.Point(104, 46);
			this.textSurnameReferee.Name = "textSurnameReferee";
			this.textSurnameReferee.Size = new System.Drawing.Size(120, 20);
			this.textSurnameReferee.TabIndex = 7;
			this.textSurnameReferee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textSurnameReferee.TextChanged += new System.EventHandler(this.textSurnameReferee_TextChanged);
			// 
			// textFirstNameReferee
			// 
			this.textFirstNameReferee.Location = new System.Drawing.Point(104, 23);
			this.textFirstNameReferee.Name = "textFirstNameReferee";
			this.textFirstNameReferee.Size = new System.Drawing.Size(120, 20);
			this.textFirstNameReferee.TabIndex = 6;
			this.textFirstNameReferee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textFirstNameReferee.TextChanged += new System.EventHandler(this.textFirstNameReferee_TextChanged);
			// 
			// labelCountryReferee
			// 
			this.labelCountryReferee.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelCountryReferee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCountryReferee.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labelCountryReferee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelCountryReferee.Location = new System.Drawing.Point(8, 69);
			this.labelCountryReferee.Name = "labelCountryReferee";
			this.labelCountryReferee.Size = new System.Drawing.Size(217, 20);
			this.labelCountryReferee.TabIndex = 5;
			this.labelCountryReferee.Text = "Country";
			this.labelCountryReferee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCountryReferee.DoubleClick += new System.EventHandler(this.labelCountryReferee_DoubleClick);
			// 
			// labelFirstNameReferee
			// 
			this.labelFirstNameReferee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFirstNameReferee.Location = new System.Drawing.Point(8, 22);
			this.labelFirstNameReferee.Name = "labelFirstNameReferee";
			this.labelFirstNameReferee.Size = new System.Drawing.Size(217, 20);
			this.labelFirstNameReferee.TabIndex = 1;
			this.labelFirstNameReferee.Text = "First name";
			this.labelFirstNameReferee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSurnameReferee
			// 
			this.labelSurnameReferee.BackColor = System.Drawing.SystemColors.Control;
			this.labelSurnameReferee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSurnameReferee.Location = new System.Drawing.Point(8, 45);
			this.labelSurnameReferee.Name = "labelSurnameReferee";
			this.labelSurnameReferee.Size = new System.Drawing.Size(217, 20);
			this.labelSurnameReferee.TabIndex = 2;
			this.labelSurnameReferee.Text = "Surname";
			this.labelSurnameReferee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.pickUpControl.Size = new System.Drawing.Size(864, 25);
			this.pickUpControl.TabIndex = 0;
			this.pickUpControl.WizardButtonEnabled = false;
			this.pickUpControl.YoungPlayersEnabled = false;
			// 
			// RefereeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(864, 553);
			this.Controls.Add(this.flowPanelReferee);
			this.Controls.Add(this.pickUpControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "RefereeForm";
			this.Text = "Referee";
			this.Load += new System.EventHandler(this.RefereeForm_Load);
			this.flowPanelReferee.ResumeLayout(false);
			this.groupBox3D.ResumeLayout(false);
			this.groupBox3D.PerformLayout();
			this.tool3D.ResumeLayout(false);
			this.tool3D.PerformLayout();
			this.groupBoxAppearance.ResumeLayout(false);
			this.groupBoxAppearance.PerformLayout();
			this.groupRefereeIdentity.ResumeLayout(false);
			this.groupRefereeIdentity.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
