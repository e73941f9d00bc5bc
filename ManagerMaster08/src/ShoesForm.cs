/*
 * Edits the boot textures of the entries in FifaEnvironment.Shoes. The pick-up bar at the top
 * lists the collection and calls back into this form to select, create, delete, clone or refresh
 * an entry. The 2D viewer calls back to import, export or delete the texture of the entry being
 * shown. Selecting goes through LoadShoes, which stores the entry in m_CurrentShoes, shows its
 * bitmap and redraws the 3D preview; the texture handlers act on that stored entry and then reload
 * it. LoadShoes does nothing until the Load event sets m_IsLoaded, and Clean clears that flag
 * again.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using FifaLibrary08;
using FifaControls08;

namespace ManagerMaster08
{
    public class ShoesForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowPanelShoes;
        private System.Windows.Forms.GroupBox groupTexture;
        private FifaControls08.Viewer2D viewer2DTexture;
        private System.Windows.Forms.GroupBox group3D;
        private FifaControls08.Viewer3D viewer3D;
        public FifaControls08.PickUpControl pickUpControl;
        private System.Windows.Forms.CheckBox checkShow3D;

        /// <summary>
        /// Entry last shown by LoadShoes; the texture handlers act on it, and LoadShoes compares
        /// against it to skip showing the same entry twice.
        /// </summary>
        private Shoes m_CurrentShoes = null;
        /// <summary>
        /// Set by the Load handler and cleared by Clean; while false, LoadShoes ignores every
        /// selection.
        /// </summary>
        private bool m_IsLoaded = false;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowPanelShoes = new System.Windows.Forms.FlowLayoutPanel();
            this.groupTexture = new System.Windows.Forms.GroupBox();
            this.viewer2DTexture = new FifaControls08.Viewer2D();
            this.group3D = new System.Windows.Forms.GroupBox();
            this.checkShow3D = new System.Windows.Forms.CheckBox();
            this.viewer3D = new FifaControls08.Viewer3D();
            this.pickUpControl = new FifaControls08.PickUpControl();
            this.flowPanelShoes.SuspendLayout();
            this.groupTexture.SuspendLayout();
            this.group3D.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelShoes
            // 
            this.flowPanelShoes.AutoScroll = true;
            this.flowPanelShoes.Controls.Add(this.groupTexture);
            this.flowPanelShoes.Controls.Add(this.group3D);
            this.flowPanelShoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelShoes.Location = new System.Drawing.Point(0, 25);
            this.flowPanelShoes.Name = "flowPanelShoes";
            this.flowPanelShoes.Size = new System.Drawing.Size(557, 407);
            this.flowPanelShoes.TabIndex = 1;
            // 
            // groupTexture
            // 
            this.groupTexture.Controls.Add(this.viewer2DTexture);
            this.groupTexture.Location = new System.Drawing.Point(3, 3);
            this.groupTexture.Name = "groupTexture";
            this.groupTexture.Size = new System.Drawing.Size(132, 172);
            this.groupTexture.TabIndex = 7;
            this.groupTexture.TabStop = false;
            this.groupTexture.Text = "Texture";
            // 
            // viewer2DTexture
            // 
            this.viewer2DTexture.AutoTransparency = false;
            this.viewer2DTexture.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DTexture.ButtonStripVisible = true;
            this.viewer2DTexture.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.viewer2DTexture.ImageSize = new System.Drawing.Size(128, 128);
            this.viewer2DTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.Times2;
            this.viewer2DTexture.Location = new System.Drawing.Point(2, 15);
            this.viewer2DTexture.Name = "viewer2DTexture";
            this.viewer2DTexture.Picture = null;
            this.viewer2DTexture.Size = new System.Drawing.Size(128, 153);
            this.viewer2DTexture.TabIndex = 2;
            // 
            // group3D
            // 
            this.group3D.Controls.Add(this.checkShow3D);
            this.group3D.Controls.Add(this.viewer3D);
            this.group3D.Location = new System.Drawing.Point(141, 3);
            this.group3D.Name = "group3D";
            this.group3D.Size = new System.Drawing.Size(262, 290);
            this.group3D.TabIndex = 6;
            this.group3D.TabStop = false;
            this.group3D.Text = "3D View";
            // 
            // checkShow3D
            // 
            this.checkShow3D.AutoSize = true;
            this.checkShow3D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShow3D.Location = new System.Drawing.Point(53, 12);
            this.checkShow3D.Name = "checkShow3D";
            this.checkShow3D.Size = new System.Drawing.Size(53, 17);
            this.checkShow3D.TabIndex = 88;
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
            this.viewer3D.LightY = 50F;
            this.viewer3D.LightZ = 100F;
            this.viewer3D.Location = new System.Drawing.Point(4, 31);
            this.viewer3D.Name = "viewer3D";
            this.viewer3D.Size = new System.Drawing.Size(256, 256);
            this.viewer3D.TabIndex = 0;
            this.viewer3D.ViewX = 0F;
            this.viewer3D.ViewY = 1F;
            this.viewer3D.ViewZ = 38F;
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
            this.pickUpControl.SearchEnabled = false;
            this.pickUpControl.Size = new System.Drawing.Size(557, 25);
            this.pickUpControl.TabIndex = 0;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // ShoesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 432);
            this.Controls.Add(this.flowPanelShoes);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShoesForm";
            this.Text = "Boots";
            this.Load += new System.EventHandler(this.ShoesForm_Load);
            this.flowPanelShoes.ResumeLayout(false);
            this.groupTexture.ResumeLayout(false);
            this.group3D.ResumeLayout(false);
            this.group3D.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ShoesForm()
        {
            Visible = false;
            InitializeComponent();
            // The callbacks are assigned after InitializeComponent, since the controls they are
            // attached to only exist from then on.
            pickUpControl.SelectObject = new FifaControls08.PickUpControl.PickUpCallback(SelectShoes);
            pickUpControl.CreateObject = new FifaControls08.PickUpControl.PickUpCallback(CreateShoes);
            pickUpControl.DeleteObject = new FifaControls08.PickUpControl.PickUpCallback(DeleteShoes);
            pickUpControl.CloneObject = new FifaControls08.PickUpControl.PickUpCallback(CloneShoes);
            pickUpControl.RefreshObject = new FifaControls08.PickUpControl.PickUpCallback(RefreshShoes);

            viewer2DTexture.FshImport = new FifaControls08.Viewer2D.FshImportHandler(ImportFshTexture);
            viewer2DTexture.FshExport = new FifaControls08.Viewer2D.FshExportHandler(ExportFshTexture);
            viewer2DTexture.ImageImport = new FifaControls08.Viewer2D.ImageImportHandler(ImportImageTexture);
            viewer2DTexture.ImageDelete = new FifaControls08.Viewer2D.ImageDeleteHandler(DeleteTexture);
        }

        public void Clean()
        {
            Visible = false;
            m_IsLoaded = false;
        }

        public void Preset()
        {
            // Handing the collection to the pick-up bar lists it again; both the Load handler and
            // RefreshShoes go through here.
            pickUpControl.ObjectList = FifaEnvironment.Shoes;
        }

        private bool ImportFshTexture(object sender, Fsh fsh)
        {
            bool ret = m_CurrentShoes.SetShoes(fsh);
            // Going through ReloadShoes gets past the same-entry check in LoadShoes, so the viewer
            // and 3D preview show the new texture.
            ReloadShoes(m_CurrentShoes);
            return ret;
        }

        private bool ImportImageTexture(object sender, Bitmap bitmap)
        {
            bool ret = m_CurrentShoes.SetShoes(bitmap);
            ReloadShoes(m_CurrentShoes);
            return ret;
        }

        private bool ExportFshTexture(object sender)
        {
            string zdataFilename = m_CurrentShoes.ShoesFileName();
            // Export works from the entry's file name, not from the bitmap on screen, and returns
            // FifaEnvironment's result to the viewer.
            return FifaEnvironment.AskAndExportFromZdata(zdataFilename);
        }

        private bool DeleteTexture(object sender)
        {
            bool ret = m_CurrentShoes.DeleteShoes();
            ReloadShoes(m_CurrentShoes);
            return ret;
        }

        private Shoes SelectShoes(object sender, object obj)
        {
            // Select Shoes
            FifaLibrary08.Shoes shoes = (FifaLibrary08.Shoes)obj;
            this.Refresh();
            LoadShoes(shoes);

            return shoes;
        }

        private Shoes CreateShoes(object sender, object obj)
        {
            return (FifaLibrary08.Shoes) FifaEnvironment.Shoes.CreateNewId();
        }

        private Shoes DeleteShoes(object sender, object obj)
        {
            FifaLibrary08.Shoes shoes = (FifaLibrary08.Shoes)obj;
            // The texture is deleted before the id leaves the collection; null is the value
            // returned to the pick-up bar.
            shoes.DeleteShoes();
            FifaEnvironment.Shoes.RemoveId(shoes);
            return null;
        }

        private Shoes CloneShoes(object sender, object obj)
        {
            FifaLibrary08.Shoes shoes = (FifaLibrary08.Shoes)obj;
            return (FifaLibrary08.Shoes)FifaEnvironment.Shoes.CloneId(shoes);
        }

        public Shoes RefreshShoes(object sender, object obj)
        {
            // Reload the list
            Preset();

            // Hack, clear the current to reaload it
            ReloadShoes(m_CurrentShoes);
            
            return m_CurrentShoes;
        }

        private void ReloadShoes(Shoes shoes)
        {
            // Clearing the field first makes the equality check in LoadShoes fail, so even the
            // same object is shown again.
            m_CurrentShoes = null;
            LoadShoes(shoes);
        }

        private void LoadShoes(Shoes shoes)
        {
            if (!m_IsLoaded)
                return;

            if (m_CurrentShoes == shoes)
                return;
            m_CurrentShoes = shoes;

            System.Drawing.Bitmap bmpShoes = m_CurrentShoes.GetShoes();
            viewer2DTexture.Picture = bmpShoes;

            Show3DShoes();
            
        }

        public void Show3DShoes()
        {
            // Both files live in the temp folder: boots.png is overwritten on every call, while
            // the template .x is copied only when no boots.x is there yet.
            string texturePath = FifaEnvironment.TempFolder + "\\boots.png";
            string xFilename = FifaEnvironment.TempFolder + "\\boots.x";
            string templateFile = FifaEnvironment.LaunchDir + "\\Templates\\boots.x";
            
            System.Drawing.Image boot = viewer2DTexture.Picture;
            // With no picture, or with the Show box unchecked, the 3D viewer is cleared instead of
            // loaded.
            if (boot != null && this.checkShow3D.Checked)
            {
                ImageFormat imageFormat = ImageFormat.Png;
                boot.Save(texturePath, imageFormat);

                if (!File.Exists(xFilename))
                    File.Copy(templateFile, xFilename, true);

                this.viewer3D.Show3D(xFilename);
            }
            else
                this.viewer3D.ShowEmpty();
        }

        private void checkShow3D_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the box redraws or clears the preview from the picture already in the 2D
            // viewer, without reloading the entry.
            Show3DShoes();
        }

        private void ShoesForm_Load(object sender, EventArgs e)
        {
            // The flag is set before Preset, so LoadShoes already accepts selections once the
            // collection is listed.
            m_IsLoaded = true;
            Preset();
        }

    }
}
