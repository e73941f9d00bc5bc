/*
 * Edits sponsor records. A picker strip lists FifaEnvironment.Sponsors and calls back into this
 * form to select, create, delete or refresh a sponsor, while a viewer shows and replaces the
 * sponsor's logo. Each selection goes through LoadSponsor, which makes the sponsor
 * m_CurrentSponsor and fills the controls. The text and prestige handlers then write each edit
 * straight back into that shared object. The form's Load event must run first: it sets m_IsLoaded
 * and calls Preset, which sets the assetid range and hands the list to the picker.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FifaControls08;
using FifaLibrary08;

#endregion

namespace ManagerMaster08
{
    public class SponsorForm : Form
    {
        private IContainer components;
        private PickUpControl pickUpControl;
        private FlowLayoutPanel flowPanelSponsor;
        private GroupBox groupBoxInfo;
        private NumericUpDown numericSponsorTeamPrestigeMax;
        private NumericUpDown numericSponsorTeamPrestigeMin;
        private Label labelTeamPrestigeMin;
        private NumericUpDown numericSponsorDescription;
        private TextBox textSponsorDescription;
        private Label labelSponsorDescription;
        private NumericUpDown numericSponsorNameid;
        private TextBox textSponsorName;
        private Label labelName;
        public NumericUpDown numericSponsorAssetid;
        private Label labelSponsorAssetid;
        private Viewer2D viewer2DTexture;
        private Sponsor m_CurrentSponsor;
        private bool m_IsLoaded;

        #region Designer generated code

        /// <summary>
        /// Disposes the components container only on an explicit dispose. The base call then
        /// releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The asset, name and description ids are disabled and read-only, so only the two text
        /// boxes and the prestige pair can be edited. BeginInit and EndInit on each NumericUpDown
        /// hold off range checks until Minimum, Maximum and Value are all set.
        /// </summary>
        private void InitializeComponent()
        {
            flowPanelSponsor = new FlowLayoutPanel();
            groupBoxInfo = new GroupBox();
            numericSponsorTeamPrestigeMax = new NumericUpDown();
            numericSponsorTeamPrestigeMin = new NumericUpDown();
            labelTeamPrestigeMin = new Label();
            numericSponsorDescription = new NumericUpDown();
            textSponsorDescription = new TextBox();
            labelSponsorDescription = new Label();
            numericSponsorNameid = new NumericUpDown();
            textSponsorName = new TextBox();
            labelName = new Label();
            numericSponsorAssetid = new NumericUpDown();
            labelSponsorAssetid = new Label();
            viewer2DTexture = new Viewer2D();
            pickUpControl = new PickUpControl();
            flowPanelSponsor.SuspendLayout();
            groupBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorTeamPrestigeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorTeamPrestigeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorNameid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorAssetid)).BeginInit();
            SuspendLayout();
            // 
            // flowPanelSponsor
            // 
            flowPanelSponsor.AutoScroll = true;
            flowPanelSponsor.Controls.Add(groupBoxInfo);
            flowPanelSponsor.Controls.Add(viewer2DTexture);
            flowPanelSponsor.Dock = DockStyle.Fill;
            flowPanelSponsor.Location = new Point(0, 25);
            flowPanelSponsor.Name = "flowPanelSponsor";
            flowPanelSponsor.Size = new Size(612, 425);
            flowPanelSponsor.TabIndex = 1;
            // 
            // groupBoxInfo
            // 
            groupBoxInfo.Controls.Add(numericSponsorTeamPrestigeMax);
            groupBoxInfo.Controls.Add(numericSponsorTeamPrestigeMin);
            groupBoxInfo.Controls.Add(labelTeamPrestigeMin);
            groupBoxInfo.Controls.Add(numericSponsorDescription);
            groupBoxInfo.Controls.Add(textSponsorDescription);
            groupBoxInfo.Controls.Add(labelSponsorDescription);
            groupBoxInfo.Controls.Add(numericSponsorNameid);
            groupBoxInfo.Controls.Add(textSponsorName);
            groupBoxInfo.Controls.Add(labelName);
            groupBoxInfo.Controls.Add(numericSponsorAssetid);
            groupBoxInfo.Controls.Add(labelSponsorAssetid);
            groupBoxInfo.Location = new Point(3, 3);
            groupBoxInfo.Name = "groupBoxInfo";
            groupBoxInfo.Size = new Size(227, 290);
            groupBoxInfo.TabIndex = 0;
            groupBoxInfo.TabStop = false;
            groupBoxInfo.Text = "Info";
            // 
            // numericSponsorTeamPrestigeMax
            // 
            numericSponsorTeamPrestigeMax.Location = new Point(118, 122);
            numericSponsorTeamPrestigeMax.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numericSponsorTeamPrestigeMax.Name = "numericSponsorTeamPrestigeMax";
            numericSponsorTeamPrestigeMax.Size = new Size(100, 20);
            numericSponsorTeamPrestigeMax.TabIndex = 26;
            numericSponsorTeamPrestigeMax.TextAlign = HorizontalAlignment.Center;
            numericSponsorTeamPrestigeMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericSponsorTeamPrestigeMax.ValueChanged += numericSponsorTeamPrestigeMax_ValueChanged;
            // 
            // numericSponsorTeamPrestigeMin
            // 
            numericSponsorTeamPrestigeMin.Location = new Point(12, 122);
            numericSponsorTeamPrestigeMin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numericSponsorTeamPrestigeMin.Name = "numericSponsorTeamPrestigeMin";
            numericSponsorTeamPrestigeMin.Size = new Size(100, 20);
            numericSponsorTeamPrestigeMin.TabIndex = 25;
            numericSponsorTeamPrestigeMin.TextAlign = HorizontalAlignment.Center;
            numericSponsorTeamPrestigeMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericSponsorTeamPrestigeMin.ValueChanged += numericSponsorTeamPrestigeMin_ValueChanged;
            // 
            // labelTeamPrestigeMin
            // 
            labelTeamPrestigeMin.BackColor = SystemColors.Control;
            labelTeamPrestigeMin.ImeMode = ImeMode.NoControl;
            labelTeamPrestigeMin.Location = new Point(9, 105);
            labelTeamPrestigeMin.Name = "labelTeamPrestigeMin";
            labelTeamPrestigeMin.Size = new Size(209, 37);
            labelTeamPrestigeMin.TabIndex = 34;
            labelTeamPrestigeMin.Text = "Team Prestige";
            labelTeamPrestigeMin.TextAlign = ContentAlignment.TopCenter;
            // 
            // numericSponsorDescription
            // 
            numericSponsorDescription.Enabled = false;
            numericSponsorDescription.Location = new Point(118, 152);
            numericSponsorDescription.Maximum = new decimal(new int[] {
            111999,
            0,
            0,
            0});
            numericSponsorDescription.Minimum = new decimal(new int[] {
            11100,
            0,
            0,
            0});
            numericSponsorDescription.Name = "numericSponsorDescription";
            numericSponsorDescription.ReadOnly = true;
            numericSponsorDescription.Size = new Size(100, 20);
            numericSponsorDescription.TabIndex = 33;
            numericSponsorDescription.TextAlign = HorizontalAlignment.Center;
            numericSponsorDescription.Value = new decimal(new int[] {
            11100,
            0,
            0,
            0});
            // 
            // textSponsorDescription
            // 
            textSponsorDescription.Location = new Point(12, 178);
            textSponsorDescription.Multiline = true;
            textSponsorDescription.Name = "textSponsorDescription";
            textSponsorDescription.Size = new Size(206, 104);
            textSponsorDescription.TabIndex = 27;
            textSponsorDescription.TextAlign = HorizontalAlignment.Center;
            textSponsorDescription.TextChanged += textSponsorDescription_TextChanged;
            // 
            // labelSponsorDescription
            // 
            labelSponsorDescription.BackColor = SystemColors.Control;
            labelSponsorDescription.ImeMode = ImeMode.NoControl;
            labelSponsorDescription.Location = new Point(9, 154);
            labelSponsorDescription.Name = "labelSponsorDescription";
            labelSponsorDescription.Size = new Size(190, 46);
            labelSponsorDescription.TabIndex = 32;
            labelSponsorDescription.Text = "Description";
            // 
            // numericSponsorNameid
            // 
            numericSponsorNameid.Enabled = false;
            numericSponsorNameid.Location = new Point(118, 46);
            numericSponsorNameid.Maximum = new decimal(new int[] {
            11099,
            0,
            0,
            0});
            numericSponsorNameid.Minimum = new decimal(new int[] {
            11000,
            0,
            0,
            0});
            numericSponsorNameid.Name = "numericSponsorNameid";
            numericSponsorNameid.ReadOnly = true;
            numericSponsorNameid.Size = new Size(100, 20);
            numericSponsorNameid.TabIndex = 31;
            numericSponsorNameid.TextAlign = HorizontalAlignment.Center;
            numericSponsorNameid.Value = new decimal(new int[] {
            11000,
            0,
            0,
            0});
            // 
            // textSponsorName
            // 
            textSponsorName.Location = new Point(12, 72);
            textSponsorName.Name = "textSponsorName";
            textSponsorName.Size = new Size(206, 20);
            textSponsorName.TabIndex = 24;
            textSponsorName.TextAlign = HorizontalAlignment.Center;
            textSponsorName.TextChanged += textSponsorName_TextChanged;
            // 
            // labelName
            // 
            labelName.BackColor = SystemColors.Control;
            labelName.ImeMode = ImeMode.NoControl;
            labelName.Location = new Point(9, 48);
            labelName.Name = "labelName";
            labelName.Size = new Size(209, 46);
            labelName.TabIndex = 30;
            labelName.Text = "Name";
            // 
            // numericSponsorAssetid
            // 
            numericSponsorAssetid.Enabled = false;
            numericSponsorAssetid.Location = new Point(118, 16);
            numericSponsorAssetid.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericSponsorAssetid.Name = "numericSponsorAssetid";
            numericSponsorAssetid.ReadOnly = true;
            numericSponsorAssetid.Size = new Size(100, 20);
            numericSponsorAssetid.TabIndex = 29;
            numericSponsorAssetid.TextAlign = HorizontalAlignment.Center;
            numericSponsorAssetid.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelSponsorAssetid
            // 
            labelSponsorAssetid.BackColor = SystemColors.Control;
            labelSponsorAssetid.ImeMode = ImeMode.NoControl;
            labelSponsorAssetid.Location = new Point(9, 16);
            labelSponsorAssetid.Name = "labelSponsorAssetid";
            labelSponsorAssetid.Size = new Size(209, 20);
            labelSponsorAssetid.TabIndex = 28;
            labelSponsorAssetid.Text = "Assetid";
            labelSponsorAssetid.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // viewer2DTexture
            // 
            viewer2DTexture.AutoTransparency = false;
            viewer2DTexture.BackColor = Color.Transparent;
            viewer2DTexture.ButtonStripVisible = true;
            viewer2DTexture.ImageLayout = ImageLayout.None;
            viewer2DTexture.ImageSize = new Size(256, 64);
            viewer2DTexture.ImageSizeMultiplier = Viewer2D.SizeMultiplier.MAX_SIZE;
            viewer2DTexture.Location = new Point(236, 3);
            viewer2DTexture.Name = "viewer2DTexture";
            viewer2DTexture.Picture = null;
            viewer2DTexture.Size = new Size(128, 153);
            viewer2DTexture.TabIndex = 35;
            // 
            // pickUpControl
            // 
            pickUpControl.BackColor = SystemColors.Control;
            pickUpControl.CloneButtonEnabled = false;
            pickUpControl.CreateButtonEnabled = true;
            pickUpControl.CurrentIndex = 0;
            pickUpControl.Dock = DockStyle.Top;
            pickUpControl.FilterByList = null;
            pickUpControl.FilterEnabled = false;
            pickUpControl.FilterValues = null;
            pickUpControl.Location = new Point(0, 0);
            pickUpControl.MainSelectionEnabled = true;
            pickUpControl.Name = "pickUpControl";
            pickUpControl.ObjectList = null;
            pickUpControl.RefreshButtonEnabled = true;
            pickUpControl.RemoveButtonEnabled = true;
            pickUpControl.SearchEnabled = true;
            pickUpControl.Size = new Size(612, 25);
            pickUpControl.TabIndex = 0;
            pickUpControl.WizardButtonEnabled = false;
            pickUpControl.YoungPlayersEnabled = false;
            // 
            // SponsorForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(612, 450);
            Controls.Add(flowPanelSponsor);
            Controls.Add(pickUpControl);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SponsorForm";
            Text = "Sponsor";
            Load += SponsorForm_Load;
            flowPanelSponsor.ResumeLayout(false);
            groupBoxInfo.ResumeLayout(false);
            groupBoxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorTeamPrestigeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorTeamPrestigeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorNameid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericSponsorAssetid)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Hooks the picker's four callbacks and the viewer's export, import and delete callbacks
        /// to this form's methods. LoadSponsor still ignores selections until the Load event has
        /// run.
        /// </summary>
        public SponsorForm()
        {
            Visible = false;
            InitializeComponent();
            pickUpControl.SelectObject = SelectSponsor;
            pickUpControl.CreateObject = CreateSponsor;
            pickUpControl.DeleteObject = DeleteSponsor;
            pickUpControl.RefreshObject = RefreshSponsor;

            // Only bitmap import is offered for the logo.
            viewer2DTexture.buttonImportFsh.Visible = false;
            viewer2DTexture.FshExport = ExportFshTexture;
            viewer2DTexture.ImageImport = ImportImageTexture;
            viewer2DTexture.ImageDelete = DeleteTexture;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Hides the form and clears m_IsLoaded. m_CurrentSponsor is kept, and nothing is loaded
        /// again until SponsorForm_Load sets the flag.
        /// </summary>
        public void Clean()
        {
            Visible = false;
            m_IsLoaded = false;
        }

        /// <summary>
        /// Runs from SponsorForm_Load and from RefreshSponsor, so each refresh rereads the table
        /// range and reassigns the picker's list.
        /// </summary>
        public void Preset()
        {
            var tableDescriptor =
                FifaEnvironment.FifaDb.Table[TI.career_sponsors].TableDescriptor;
            // assetid
            numericSponsorAssetid.Minimum = tableDescriptor.MinValues[0];
            // Column 0 of career_sponsors gives the assetid range. It must be set before
            // LoadSponsor assigns a sponsor's assetid.
            numericSponsorAssetid.Maximum = tableDescriptor.MaxValues[0];

            pickUpControl.ObjectList = FifaEnvironment.Sponsors;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Repaints the form, loads the chosen sponsor into the controls and returns it to the
        /// picker.
        /// </summary>
        private Sponsor SelectSponsor(object sender, object obj)
        {
            var sponsor = (Sponsor) obj;

            Refresh();

            LoadSponsor(sponsor);

            return sponsor;
        }

        /// <summary>
        /// Asks the sponsor list for a new entry with a fresh id and returns it cast to Sponsor.
        /// This method does not load the new sponsor into the controls.
        /// </summary>
        private Sponsor CreateSponsor(object sender, object obj)
        {
            return (Sponsor) FifaEnvironment.Sponsors.CreateNewId();
        }

        /// <summary>
        /// Removes the logo first, then the list entry, then the name and description strings keyed
        /// by the sponsor's own ids.
        /// </summary>
        private Sponsor DeleteSponsor(object sender, object obj)
        {
            var sponsor = (Sponsor) obj;

            sponsor.DeleteLogo();

            FifaEnvironment.Sponsors.RemoveId(sponsor);

            // The language strings are removed using ids read from the sponsor after it has left
            // the list.
            FifaEnvironment.Language.RemoveSponsorName(sponsor.m_nameid);
            FifaEnvironment.Language.RemoveSponsorDescription(sponsor.m_descid);

            // With no current sponsor left, null is returned to the picker.
            m_CurrentSponsor = null;

            return null;
        }

        /// <summary>
        /// Rereads the range and list through Preset and returns the current sponsor, which is null
        /// after a delete.
        /// </summary>
        public Sponsor RefreshSponsor(object sender, object obj)
        {
            Preset();

            LoadSponsor(m_CurrentSponsor);

            return m_CurrentSponsor;
        }

        /// <summary>
        /// Stores the bitmap as the logo and reports SetLogo's result back to the viewer.
        /// </summary>
        private bool ImportImageTexture(object sender, Bitmap bitmap)
        {
            var answer = m_CurrentSponsor.SetLogo(bitmap);

            var sponsor = m_CurrentSponsor;
            // Clearing m_CurrentSponsor first makes the equality check in LoadSponsor fail. The
            // same sponsor is then reloaded, and the viewer is resized to the new logo.
            m_CurrentSponsor = null;
            LoadSponsor(sponsor);

            return answer;
        }

        /// <summary>
        /// Exports the file named by LogoBaseFileName through FifaEnvironment.AskAndExportFromZdata
        /// and returns that call's result.
        /// </summary>
        private bool ExportFshTexture(object sender)
        {
            var name = m_CurrentSponsor.LogoBaseFileName();

            return FifaEnvironment.AskAndExportFromZdata(name);
        }

        private bool DeleteTexture(object sender)
        {
            var answer = m_CurrentSponsor.DeleteLogo();

            var sponsor = m_CurrentSponsor;
            // Uses the same reload step as ImportImageTexture. If GetLogo then returns null, the
            // viewer drops back to 256x89.
            m_CurrentSponsor = null;
            LoadSponsor(sponsor);

            return answer;
        }

        #endregion

        private void LoadSponsor(Sponsor sponsor)
        {
            // Selections are ignored until SponsorForm_Load has run, and again after Clean.
            if (!m_IsLoaded)
            {
                return;
            }

            // Selecting the sponsor already shown does nothing, so calls that pass
            // m_CurrentSponsor return here.
            if (m_CurrentSponsor == sponsor)
            {
                return;
            }
            // This is assigned before the controls are filled because their change handlers write
            // straight into m_CurrentSponsor.
            m_CurrentSponsor = sponsor;


            var bitmap = m_CurrentSponsor.GetLogo();
            // For example, a 128x32 logo makes the viewer 128 wide and 57 tall.
            if (bitmap != null)
            {
                viewer2DTexture.Width = bitmap.Width;
                // The viewer is 25 pixels taller than the logo. The no-logo size of 256x89 is the
                // 64-pixel ImageSize height plus the same 25.
                viewer2DTexture.Height = bitmap.Height + 25;
            }
            else
            {
                viewer2DTexture.Width = 256;
                viewer2DTexture.Height = 89;
            }
            viewer2DTexture.Picture = bitmap;

            // Setting a NumericUpDown outside its Minimum and Maximum throws. Prestige must lie
            // within 0 to 20 and the name id within 11000 to 11099.
            numericSponsorAssetid.Value = sponsor.m_assetid;
            numericSponsorNameid.Value = sponsor.m_nameid;
            // When the new text differs from the old, setting it fires
            // textSponsorName_TextChanged, which writes the same name back and calls SwitchObject.
            textSponsorName.Text = sponsor.m_Name;
            // The description id must lie within 11100 to 111999, the range set in
            // InitializeComponent.
            numericSponsorDescription.Value = sponsor.m_descid;
            textSponsorDescription.Text = sponsor.m_Description;
            // Min is set before max. Each handler compares against the sponsor's stored opposite
            // bound, so stored values with min at or below max pass through unchanged.
            numericSponsorTeamPrestigeMin.Value = sponsor.m_teamprestige_min;
            numericSponsorTeamPrestigeMax.Value = sponsor.m_teamprestige_max;
        }

        /// <summary>
        /// Stores every keystroke in the current sponsor's name.
        /// </summary>
        private void textSponsorName_TextChanged(object sender, EventArgs e)
        {
            m_CurrentSponsor.m_Name = textSponsorName.Text;
            // Passes the renamed sponsor back to the picker.
            pickUpControl.SwitchObject(m_CurrentSponsor);
        }

        /// <summary>
        /// Keeps min at or below the stored max. An out-of-range value is replaced by the max,
        /// which raises ValueChanged again and is then stored. For example, with max 12, typing 15
        /// leaves the control and the sponsor at 12.
        /// </summary>
        private void numericSponsorTeamPrestigeMin_ValueChanged(object sender, EventArgs e)
        {
            var value = (int) numericSponsorTeamPrestigeMin.Value;
            if (value <= m_CurrentSponsor.m_teamprestige_max)
            {
                m_CurrentSponsor.m_teamprestige_min = value;
                return;
            }
            numericSponsorTeamPrestigeMin.Value = m_CurrentSponsor.m_teamprestige_max;
        }

        /// <summary>
        /// Mirror of the min handler. For example, with min 8, typing 5 leaves both the control and
        /// the sponsor at 8.
        /// </summary>
        private void numericSponsorTeamPrestigeMax_ValueChanged(object sender, EventArgs e)
        {
            var value = (int) numericSponsorTeamPrestigeMax.Value;
            if (value >= m_CurrentSponsor.m_teamprestige_min)
            {
                m_CurrentSponsor.m_teamprestige_max = value;
                return;
            }
            numericSponsorTeamPrestigeMax.Value = m_CurrentSponsor.m_teamprestige_min;
        }

        /// <summary>
        /// Stores every edit of the description box in the current sponsor. LoadSponsor's own
        /// assignment also lands here and writes the same text back.
        /// </summary>
        private void textSponsorDescription_TextChanged(object sender, EventArgs e)
        {
            m_CurrentSponsor.m_Description = textSponsorDescription.Text;
        }

        /// <summary>
        /// Handles the form's Load event, which is wired at the end of InitializeComponent.
        /// </summary>
        private void SponsorForm_Load(object sender, EventArgs e)
        {
            // Set before Preset, so LoadSponsor accepts any selection that follows.
            m_IsLoaded = true;
            Preset();
        }
    }
}
