/*
 * Shows and replaces staff portrait images in the game's GUI assets. The staff-type selector and
 * the id spinner together form a base name (type prefix plus id), which maps to a .big file in the
 * staff asset folder. Changing either control reloads the picture in the viewer. The viewer's
 * import and export callbacks use that same name through FifaEnvironment helpers. The m_IsLoaded
 * flag stops the pick-up control's refresh from loading an image before the form's Load event has
 * run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FifaLibrary08;
using FifaControls08;

namespace CreationMaster08
{
    public class ManagerForm : Form
    {
        /// <summary>
        /// Set only in ManagerForm_Load; until then RefreshManager returns without touching the
        /// viewer.
        /// </summary>
        private bool m_IsLoaded;
        private System.ComponentModel.IContainer components;
        private DomainUpDown domainStaffType;
        private NumericUpDown numericStaffId;
        private Viewer2D viewer2DStaff;
        private System.Windows.Forms.Label labelId;
        private PickUpControl pickUpControl;

        public ManagerForm()
        {
            Visible = false;
            this.InitializeComponent();
            // With these handlers wired, the viewer's import and export buttons act on whichever
            // staff type and id are currently selected.
            this.viewer2DStaff.FshImport = new Viewer2D.FshImportHandler(ImportFshStaff);
            this.viewer2DStaff.FshExport = new Viewer2D.FshExportHandler(ExportFshStaff);
            this.viewer2DStaff.ImageImport = new Viewer2D.ImageImportHandler(ImportImageStaff);
            this.viewer2DStaff.buttonRemove.Visible = false;
            this.pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshManager);
        }

        public void Clean()
        {
            Visible = false;
        }

        public void Preset()
        {
        }

        /// <summary>
        /// Returns null on both paths, so it only refreshes the shown picture and gives the pick-up
        /// control no object.
        /// </summary>
        private IdObject RefreshManager(object sender, object obj)
        {
            if (!m_IsLoaded)
            {
                return null;
            }

            this.viewer2DStaff.Picture = this.GetStaff();

            return null;
        }

        private bool ImportFshStaff(object sender, Fsh fsh)
        {
            return this.SetStaff(fsh);
        }

        private bool ImportImageStaff(object sender, Bitmap bitmap)
        {
            return this.SetStaff(bitmap);
        }

        private bool ExportFshStaff(object sender)
        {
            string searchString = "data/gui/assets/staff/" + this.GetStaffBaseName();
            return FifaEnvironment.AskAndExportFromGui(searchString);
        }

        /// <summary>
        /// The Manager type (index 0) allows ids 0 to 20, and every other type allows 0 to 9.
        /// </summary>
        private void domainStaffType_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.domainStaffType.SelectedIndex >= 0)
            {
                if (this.domainStaffType.SelectedIndex == 0)
                {
                    this.numericStaffId.Maximum = 20;
                }
                else
                {
                    // Resetting before lowering Maximum changes the result: with Manager id 15 and
                    // a switch to Scout, the id becomes 0 rather than being clamped to 9.
                    if (this.numericStaffId.Value >= 10)
                    {
                        this.numericStaffId.Value = 0;
                    }
                    this.numericStaffId.Maximum = 9;
                }
                // Called directly because the prefix has changed even when the id has not, and an
                // unchanged Value raises no ValueChanged event.
                this.numericStaffId_ValueChanged(null, null);
            }
        }

        private void numericStaffId_ValueChanged(object sender, EventArgs e)
        {
            this.viewer2DStaff.Picture = this.GetStaff();
        }

        /// <summary>
        /// Example: Scout (index 6) with id 3 reads "data/gui/assets/staff/ss3.big".
        /// </summary>
        public Bitmap GetStaff()
        {
            string baseStaffName = this.GetStaffBaseName();
            if (baseStaffName == null)
            {
                return null;
            }
            string searchString = "data/gui/assets/staff/" + baseStaffName + ".big";
            return FifaEnvironment.GetBmpFromGui(searchString);
        }

        public bool SetStaff(Bitmap bitmap)
        {
            // Passes the prefix pattern and the numeric id as separate arguments, together with
            // the staff asset folder.
            return FifaEnvironment.ImportBmpIntoGui(this.GetStaffPrefix() + "#", (int)this.numericStaffId.Value, bitmap, "data/gui/assets/staff/");
        }

        public bool SetStaff(Fsh fsh)
        {
            return FifaEnvironment.ImportFshIntoGui(GetStaffPrefix() + "#", (int)this.numericStaffId.Value, fsh, "data/gui/assets/staff/");
        }

        public bool DeleteStaff()
        {
            string baseFileName = this.GetStaffBigFileName();
            return FifaEnvironment.DeleteFileFromGui(baseFileName);
        }

        private string GetStaffBaseName()
        {
            return this.GetStaffPrefix() + ((int)this.numericStaffId.Value).ToString();
        }

        /// <summary>
        /// Each selector index maps to one file prefix; the prefix stays null when SelectedIndex is
        /// -1 or outside 0 to 8.
        /// </summary>
        private string GetStaffPrefix()
        {
            string prefix = null;
            switch (this.domainStaffType.SelectedIndex)
            {
                case 0: prefix = "m"; break;
                case 1: prefix = "sc"; break;
                case 2: prefix = "mc"; break;
                case 3: prefix = "dc"; break;
                case 4: prefix = "gc"; break;
                case 5: prefix = "fd"; break;
                case 6: prefix = "ss"; break;
                case 7: prefix = "fc"; break;
                case 8: prefix = "ms"; break;
            }
            return prefix;
        }

        private string GetStaffBigFileName()
        {
            string baseName = this.GetStaffBaseName();
            baseName = "data/gui/assets/staff/" + baseName + ".big";
            return baseName;
        }

        /// <summary>
        /// The flag must be set before the refresh call; otherwise RefreshManager would return
        /// early and the first image would not appear.
        /// </summary>
        private void ManagerForm_Load(object sender, EventArgs e)
        {
            this.m_IsLoaded = true;
            this.RefreshManager(null, null);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.domainStaffType = new System.Windows.Forms.DomainUpDown();
            this.numericStaffId = new System.Windows.Forms.NumericUpDown();
            this.viewer2DStaff = new FifaControls08.Viewer2D();
            this.labelId = new System.Windows.Forms.Label();
            this.pickUpControl = new FifaControls08.PickUpControl();
            ((System.ComponentModel.ISupportInitialize)(this.numericStaffId)).BeginInit();
            this.SuspendLayout();
            // 
            // domainStaffType
            // 
            this.domainStaffType.Items.Add("Manager");
            this.domainStaffType.Items.Add("Striker Coach");
            this.domainStaffType.Items.Add("Midfielder Coach");
            this.domainStaffType.Items.Add("Defence Coach");
            this.domainStaffType.Items.Add("Goalkeeper Coach");
            this.domainStaffType.Items.Add("Negotiator");
            this.domainStaffType.Items.Add("Scout");
            this.domainStaffType.Items.Add("Fitness Coach");
            this.domainStaffType.Items.Add("Stadium Manager");
            this.domainStaffType.Location = new System.Drawing.Point(12, 40);
            this.domainStaffType.Name = "domainStaffType";
            this.domainStaffType.Size = new System.Drawing.Size(140, 20);
            this.domainStaffType.TabIndex = 152;
            this.domainStaffType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.domainStaffType.Wrap = true;
            this.domainStaffType.SelectedItemChanged += new System.EventHandler(this.domainStaffType_SelectedItemChanged);
            // 
            // numericStaffId
            // 
            this.numericStaffId.Location = new System.Drawing.Point(32, 181);
            this.numericStaffId.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericStaffId.Name = "numericStaffId";
            this.numericStaffId.Size = new System.Drawing.Size(100, 20);
            this.numericStaffId.TabIndex = 150;
            this.numericStaffId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericStaffId.ValueChanged += new System.EventHandler(this.numericStaffId_ValueChanged);
            // 
            // viewer2DStaff
            // 
            this.viewer2DStaff.AutoTransparency = true;
            this.viewer2DStaff.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DStaff.ButtonStripVisible = true;
            this.viewer2DStaff.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewer2DStaff.ImageSize = new System.Drawing.Size(128, 128);
            this.viewer2DStaff.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
            this.viewer2DStaff.Location = new System.Drawing.Point(32, 66);
            this.viewer2DStaff.Name = "viewer2DStaff";
            this.viewer2DStaff.Picture = null;
            this.viewer2DStaff.Size = new System.Drawing.Size(100, 109);
            this.viewer2DStaff.TabIndex = 155;
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(9, 183);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(18, 13);
            this.labelId.TabIndex = 157;
            this.labelId.Text = "id.";
            // 
            // pickUpControl
            // 
            this.pickUpControl.BackColor = System.Drawing.SystemColors.Control;
            this.pickUpControl.CloneButtonEnabled = false;
            this.pickUpControl.CreateButtonEnabled = false;
            this.pickUpControl.CurrentIndex = 0;
            this.pickUpControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pickUpControl.FilterByList = null;
            this.pickUpControl.FilterEnabled = false;
            this.pickUpControl.FilterValues = null;
            this.pickUpControl.Location = new System.Drawing.Point(0, 0);
            this.pickUpControl.MainSelectionEnabled = false;
            this.pickUpControl.Name = "pickUpControl";
            this.pickUpControl.ObjectList = null;
            this.pickUpControl.RefreshButtonEnabled = true;
            this.pickUpControl.RemoveButtonEnabled = false;
            this.pickUpControl.SearchEnabled = false;
            this.pickUpControl.Size = new System.Drawing.Size(521, 25);
            this.pickUpControl.TabIndex = 158;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // ManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(521, 266);
            this.Controls.Add(this.pickUpControl);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.viewer2DStaff);
            this.Controls.Add(this.domainStaffType);
            this.Controls.Add(this.numericStaffId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ManagerForm";
            this.Text = "ManagerForm";
            this.Load += new System.EventHandler(this.ManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericStaffId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
