/*
 * Edits the glove texture in slot 0 and the captain armband on the Accessories tab, and the
 * texture and colours of training, referee and goalkeeper kits on the Kits tab. On Load,
 * m_IsLoaded is set, Preset sorts FifaEnvironment.Kits into three lists and enables the matching
 * radios, and the Accessories page is loaded; switching tabs reloads the chosen page. A kit radio
 * and its numeric box pick m_CurrentKit, which LoadKitPage, the texture handlers and the colour
 * swatches all edit in place. The 3D previews save the current texture as a PNG in the temp
 * folder, copy a template .x model there if it is absent, and load that model into a Viewer3D.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using FifaControls08;
using FifaLibrary08;

namespace ManagerMaster08
{
    /// <summary>
    /// Editor for gloves, captain armband and the training, referee and goalkeeper kits. Loading
    /// waits for the Load event, and Clean resets the form so the next showing reloads.
    /// </summary>
    public class GlovesForm : Form
    {
        /// <summary>
        /// These lists are filled by Preset from FifaEnvironment.Kits and indexed by the numeric
        /// boxes.
        /// </summary>
        KitList m_TrainingKitList = new KitList();
        KitList m_GoalieKitList = new KitList();
        KitList m_RefereeKitList = new KitList();

        /// <summary>
        /// Set by Load and cleared by Clean. Only LoadGloves and LoadArmBand check it, so the kit
        /// page and the import handlers ignore it.
        /// </summary>
        bool m_IsLoaded;
        /// <summary>
        /// Null until a kit radio is checked. Afterwards it is the kit whose fields the colour and
        /// texture handlers edit.
        /// </summary>
        Kit m_CurrentKit;

        /// <summary>
        /// Designer container; it owns imageCollars and is disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components;
        Viewer3D viewer3DGloves;
        Viewer2D viewer2DGloves;
        GroupBox groupBox1;
        GroupBox groupBox2;
        FifaControls08.MultiViewer2D multiViewer2DArmBand;
        FifaControls08.PickUpControl pickUpControl;
        TabControl tabControlAccessories;
        TabPage pageAccessories;
        TabPage pageKits;
        FlowLayoutPanel flowPanelKit;
        GroupBox groupKitTexture;
        PictureBox pictureNameColor;
        Viewer2D viewer2DKitTexture;
        PictureBox pictureJerseyColor3;
        PictureBox pictureJerseyColor2;
        RadioButton radioTrainingKit;
        PictureBox pictureJerseyColor1;
        RadioButton radioRefereeKit;
        Label labelJerseyColors;
        RadioButton radioGoalkeeperKit;
        Label labelNameColor;
        GroupBox groupJerseyNumber;
        Label labelGkColorNumber;
        PictureBox pictureNumberColor;
        GroupBox groupKit3D;
        CheckBox checkShow3D;
        FifaControls08.Viewer3D viewer3DKit;
        NumericUpDown numericGoalkeeperKits;
        NumericUpDown numericTrainingKits;
        NumericUpDown numericRefereeKits;
        /// <summary>
        /// Filled by the designer with nine collar images keyed collarGeom_0 to collarGeom_8.
        /// </summary>
        ImageList imageCollars;
        CheckBox checkShow3DGloves;

        /// <summary>
        /// Goalkeeper number colours, indexed by m_jerseynumbercolorid minus one. The id is kept in
        /// 1..22 to match the 22 entries here, so adding or removing an entry changes the valid id
        /// range.
        /// </summary>
        static Color[] c_GkColorPalette = new Color[]
        {
            Color.FromArgb(210, 210, 210), 
            Color.FromArgb(29, 29, 29),
            Color.FromArgb(240, 240, 58), 
            Color.FromArgb(240, 195, 58), 
            Color.FromArgb(195, 58, 58),
            Color.FromArgb(240, 58, 58), 
            Color.FromArgb(210, 44, 44), 
            Color.FromArgb(180, 44, 58), 
            Color.FromArgb(150, 14, 58), 
            Color.FromArgb(104, 59, 104),

            Color.FromArgb(104, 145, 109), 
            Color.FromArgb(14, 150, 150), 
            Color.FromArgb(59, 150, 59), 
            Color.FromArgb(59, 59, 59), 
            Color.FromArgb(175, 175, 175), 
            Color.FromArgb(104, 104, 149), 
            Color.FromArgb(104, 195, 195), 
            Color.FromArgb(59, 150, 194), 
            Color.FromArgb(59, 104, 184), 
            Color.FromArgb(59, 59, 150),

            Color.FromArgb(14, 59, 103),
            Color.FromArgb(14, 59, 59)
        };

        public GlovesForm()
        {
            // Runs first because the handler assignments below need the controls it creates.
            InitializeComponent();

            // The refresh button reloads the gloves and armband. Null is returned because this
            // control has no object list.
            pickUpControl.RefreshObject = new PickUpControl.PickUpCallback(RefreshGloves);

            // The gloves viewer calls these for FSH import, FSH export and bitmap import; both
            // imports reload the preview afterwards.
            viewer2DGloves.FshImport = new Viewer2D.FshImportHandler(ImportFshGloves);
            viewer2DGloves.FshExport = new Viewer2D.FshExportHandler(ExportFshGloves);
            viewer2DGloves.ImageImport = new Viewer2D.ImageImportHandler(ImportImageGloves);
            // Turns on the button strip that the designer leaves hidden.
            viewer2DGloves.ButtonStripVisible = true;
            // Gloves and kit textures can be replaced here but not removed.
            viewer2DGloves.buttonRemove.Visible = false;

            // The armband viewer saves edited FSH data through ArmBand.SetArmBand, and exports the
            // file from zdata.
            multiViewer2DArmBand.FshSave = new MultiViewer2D.FshSaveHandler(FshSaveArmBand);
            multiViewer2DArmBand.FshExport = new MultiViewer2D.FshExportHandler(FshExportArmBand);
            
            // Each kit texture handler returns false while no kit has been chosen.
            viewer2DKitTexture.FshImport = new Viewer2D.FshImportHandler(ImportFshKitTexture);
            viewer2DKitTexture.FshExport = new Viewer2D.FshExportHandler(ExportFshKitTexture);
            viewer2DKitTexture.ImageImport = new Viewer2D.ImageImportHandler(ImportImageKitTexture);
            viewer2DKitTexture.ButtonStripVisible = true;
            viewer2DKitTexture.buttonRemove.Visible = false;
        }

        public void Preset()
        {
            // While hidden, nothing is collected and the radios keep their designer state.
            if (!Visible)
                return;

            // Kit types other than 6, 5 and 2 are not listed; types 6 and 5 go to training and
            // referee with no further check.
            foreach (Kit kit in FifaEnvironment.Kits)
            {
                switch (kit.m_kittype)
                {
                    case 6:
                        m_TrainingKitList.InsertId(kit);
                        break;
                    case 5:
                        m_RefereeKitList.InsertId(kit);
                        break;
                    case 2:
                        // Type 2 kits are listed as goalkeeper kits only when the team id lies in
                        // 5000..5020 inclusive. Other type 2 kits are skipped.
                        if (kit.m_teamid >= 5000 && kit.m_teamid <= 5020)
                            m_GoalieKitList.InsertId(kit);
                        break;
                }
            }

            if (m_TrainingKitList.Count > 0)
            {
                radioTrainingKit.Enabled = true;
                // The numeric value is used directly as a zero-based list index. With 4 kits,
                // Maximum is 3.
                numericTrainingKits.Maximum = m_TrainingKitList.Count - 1;
            }
            else
            {
                // With no kits of this type, the radio is disabled so an empty list is never
                // indexed.
                radioTrainingKit.Enabled = false;
            }

            // Same rule for goalkeeper kits: with a single kit, Maximum is 0 and the box only
            // offers 0.
            if (m_GoalieKitList.Count > 0)
            {
                radioGoalkeeperKit.Enabled = true;
                numericGoalkeeperKits.Maximum = m_GoalieKitList.Count - 1;
            }
            else
            {
                radioGoalkeeperKit.Enabled = false;
            }

            // Referee kits follow the same rule; the numeric boxes stay disabled until their radio
            // is checked.
            if (m_RefereeKitList.Count > 0)
            {
                radioRefereeKit.Enabled = true;
                numericRefereeKits.Maximum = m_RefereeKitList.Count - 1;
            }
            else
            {
                radioRefereeKit.Enabled = false;
            }
        }

        public IdObject RefreshGloves(Object sender, Object obj)
        {
            // Reloads gloves and armband, which does nothing before Load or after Clean.
            LoadAccessoriesPage();
            return null;
        }

        /// <summary>
        /// Hiding the form also makes Preset return at once until the form is shown again.
        /// </summary>
        public void Clean()
        {
            // Clearing the flag makes the loaders skip until the next Load.
            Visible = false;
            m_IsLoaded = false;
        }

        #region Loader

        private bool ImportFshGloves(Object sender, Fsh fsh)
        {
            // Gloves slot 0 is always used. The preview is reloaded even when the import fails.
            bool result = FifaLibrary08.Gloves.SetGloves(0, fsh);

            LoadGloves();
            return result;
        }

        private bool ImportImageGloves(Object sender, Bitmap bitmap)
        {
            // Bitmap import follows the same path as FSH import: slot 0, then a reload of the
            // preview.
            bool result = FifaLibrary08.Gloves.SetGloves(0, bitmap);

            LoadGloves();
            return result;
        }

        private bool ExportFshGloves(Object sender)
        {
            // Exports the slot 0 gloves file; the viewer receives whatever AskAndExportFromZdata
            // returns.
            string fileName = FifaLibrary08.Gloves.GlovesFileName(0);
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(fileName);
        }

        private bool FshExportArmBand(Object sender)
        {
            string fileName = FifaLibrary08.ArmBand.ArmBandFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(fileName);
        }

        private bool FshSaveArmBand(Object sender, Fsh fsh)
        {
            // Unlike the gloves imports, saving the armband does not reload the armband viewer
            // here.
            return FifaLibrary08.ArmBand.SetArmBand(fsh);
        }

        private bool ImportFshKitTexture(Object sender, Fsh fsh)
        {
            if (m_CurrentKit == null)
                return false;
            // An FSH import does not redraw the 3D view, while a bitmap import does.
            return m_CurrentKit.SetKitTexture(fsh);
        }

        private bool ImportImageKitTexture(Object sender, Bitmap bitmap)
        {
            if (m_CurrentKit == null)
                return false;
            bool result = m_CurrentKit.SetKitTexture(bitmap);

            // The 3D preview is redrawn only after a successful import.
            if (result)
            {
                ShowKit3D();
            }
            return result;
        }

        private bool ExportFshKitTexture(Object sender)
        {
            if (m_CurrentKit == null)
                return false;
            // The file name comes from the current kit, so the export follows the radio and
            // numeric selection.
            string fileName = m_CurrentKit.KitTextureFileName();
            return FifaLibrary08.FifaEnvironment.AskAndExportFromZdata(fileName);
        }

        private void LoadGloves()
        {
            if (!m_IsLoaded)
                return;

            Bitmap glovesBitmap = FifaLibrary08.Gloves.GetGloves(0);
            // If this picture is null, ShowGloves3D below shows an empty view.
            viewer2DGloves.Picture = glovesBitmap;

            ShowGloves3D();
        }


        private void ShowGloves3D()
        {
            // Both an unchecked box and a missing picture clear the 3D view instead of rendering.
            if (!checkShow3DGloves.Checked)
            {
                viewer3DGloves.ShowEmpty();
                return;
            }

            if (viewer2DGloves.Picture == null)
            {
                viewer3DGloves.ShowEmpty();
                return;
            }

            Bitmap bm = (Bitmap)viewer2DGloves.Picture;
            string texturePath = FifaEnvironment.TempFolder + @"\gloves.png";
            string modelPath = FifaEnvironment.TempFolder + @"\gloves.x";
            // Paths are fixed, so the gloves preview always loads TempFolder\gloves.x, copied from
            // the Templates folder under LaunchDir.
            string modelTemplate = FifaEnvironment.LaunchDir + @"\Templates\gloves.x";

            if (bm != null && checkShow3DGloves.Checked)
            {
                ImageFormat iF = ImageFormat.Png;
                // The texture is rewritten on every call, but the model is copied from the
                // template only once.
                bm.Save(texturePath, iF);
                
                // Overwrite is requested, but the copy only runs when the temp model is missing.
                if (!File.Exists(modelPath))
                    File.Copy(modelTemplate, modelPath, true);

                viewer3DGloves.Show3D(modelPath);
            }
            else viewer3DGloves.ShowEmpty();
        }

        private void LoadArmBand()
        {
            if (!m_IsLoaded)
                return;

            // The armband is handed over as FSH data rather than a bitmap; the viewer's save and
            // export go through the handlers set in the constructor.
            multiViewer2DArmBand.Fsh = ArmBand.GetArmBand();
        }

        private void GlovesForm_Load(object sender, EventArgs e)
        {
            // Set before loading, because LoadGloves and LoadArmBand do nothing while this flag is
            // false.
            m_IsLoaded = true;

            // Preset runs before any page loads, so the kit radios are enabled and their numeric
            // Maximum set before a kit can be chosen.
            Preset();

            LoadAccessoriesPage();
        }

        private void tabControlAccessories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected.
            if (tabControlAccessories.SelectedIndex >= 0)
            {
                TabPage tp = tabControlAccessories.SelectedTab;

                // Pages are compared by reference; any other tab loads nothing.
                if (tp == pageAccessories)
                {
                    LoadAccessoriesPage();
                }
                else if (tp == pageKits)
                {
                    LoadKitPage();
                }
            }
        }

        private void LoadAccessoriesPage()
        {
            LoadGloves();
            LoadArmBand();
        }

        public void LoadKitPage()
        {
            // No kit is current until a kit radio has been checked, so opening the Kits tab first
            // does nothing.
            if (m_CurrentKit == null)
                return;

            // Forces an immediate repaint so the form is drawn before the texture load below.
            Refresh();

            // Kit is a reference type, since it is compared with null, so the clamping below
            // changes the current kit itself.
            Kit currentKit = m_CurrentKit;

            // Colour ids are one-based indices into FifaEnvironment.Colors. An id of 1 reads
            // Colors[0], and an id of 0 would index -1 and throw.
            pictureJerseyColor1.BackColor = FifaEnvironment.Colors[currentKit.m_jerseycolor1 - 1].Color;
            pictureJerseyColor2.BackColor = FifaEnvironment.Colors[currentKit.m_jerseycolor2 - 1].Color;
            pictureJerseyColor3.BackColor = FifaEnvironment.Colors[currentKit.m_jerseycolor3 - 1].Color;
            pictureNameColor.BackColor = FifaEnvironment.Colors[currentKit.m_namecolor - 1].Color;

            // Clamps the number colour id into 1..22 and writes it back into the kit. For example,
            // 0 becomes 1 and 30 becomes 22, so the palette index is always 0..21.
            if (currentKit.m_jerseynumbercolorid > 22)
                currentKit.m_jerseynumbercolorid = 22;

            if (currentKit.m_jerseynumbercolorid < 1)
                currentKit.m_jerseynumbercolorid = 1;

            pictureNumberColor.BackColor = c_GkColorPalette[currentKit.m_jerseynumbercolorid - 1];

            // Cursor.Current shows the wait cursor only for this synchronous texture load and 3D
            // preview, and is reset at the end.
            Cursor.Current = Cursors.WaitCursor;
            viewer2DKitTexture.Picture = m_CurrentKit.GetKitTexture();

            ShowKit3D();

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// m_CurrentKit is read only after both checks. In this form only LoadKitPage, which needs
        /// a current kit, assigns the texture Picture; the designer starts it as null. So toggling
        /// Show before any kit is chosen gives an empty view.
        /// </summary>
        public void ShowKit3D()
        {
            if (!checkShow3D.Checked)
            {
                viewer3DKit.ShowEmpty();
                return;
            }

            if (viewer2DKitTexture.Picture == null)
            {
                viewer3DKit.ShowEmpty();
                return;
            }
            // The texture is written to the temp folder on every call, so the preview follows the
            // latest picture.
            viewer2DKitTexture.Picture.Save(FifaLibrary08.FifaEnvironment.TempFolder + @"\texture.png", System.Drawing.Imaging.ImageFormat.Png);

            // The model is chosen by collar geometry. A value of 3 gives kit_3.x.
            string fileName = "kit_" + m_CurrentKit.m_collargeometry.ToString() + ".x";
            string origFile = FifaLibrary08.FifaEnvironment.LaunchDir + @"\Templates\" + fileName;
            string destFile = FifaLibrary08.FifaEnvironment.TempFolder + @"\" + fileName;

            // Template files are copied into the temp folder only when absent. Later template
            // changes are not seen until the temp copy is deleted.
            if (!System.IO.File.Exists(destFile))
                System.IO.File.Copy(origFile, destFile, true);

            // shoes.png is copied from Templates into the temp folder in the same once-only way
            // before the kit model is loaded.
            if (!System.IO.File.Exists(FifaLibrary08.FifaEnvironment.TempFolder + @"\shoes.png"))
                System.IO.File.Copy(FifaLibrary08.FifaEnvironment.LaunchDir + @"\Templates\shoes.png",
                                    FifaLibrary08.FifaEnvironment.TempFolder + @"\shoes.png", true);
            viewer3DKit.Show3D(destFile);
        }
        #endregion Loader

        #region Kits Events

        /// <summary>
        /// CheckedChanged fires on the radio that loses the check as well as the one that gains it.
        /// Only the gaining radio loads a kit, while both update their numeric box.
        /// </summary>
        private void radioTrainingKit_CheckedChanged(object sender, EventArgs e)
        {
            if (radioTrainingKit.Checked)
            {
                // The numeric value picks the kit by zero-based position. Preset has capped its
                // Maximum at Count - 1.
                m_CurrentKit = (Kit)m_TrainingKitList[(int)numericTrainingKits.Value];
                LoadKitPage();
            }
            // Only the numeric of the checked kit type can be edited.
            numericTrainingKits.Enabled = radioTrainingKit.Checked;
        }

        /// <summary>
        /// The box is enabled only while its radio is checked, so editing it switches the current
        /// kit within the training list and redraws the page.
        /// </summary>
        private void numericTrainingKits_ValueChanged(object sender, EventArgs e)
        {
            m_CurrentKit = (Kit)m_TrainingKitList[(int)numericTrainingKits.Value];
            LoadKitPage();
        }

        private void radioRefereeKit_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRefereeKit.Checked)
            {
                // Same pattern as the training radio, using the referee list.
                m_CurrentKit = (Kit)m_RefereeKitList[(int)numericRefereeKits.Value];
                LoadKitPage();
            }
            numericRefereeKits.Enabled = radioRefereeKit.Checked;
        }

        private void numericRefereeKits_ValueChanged(object sender, EventArgs e)
        {
            // Picks the referee kit at the zero-based position shown in the box.
            m_CurrentKit = (Kit)m_RefereeKitList[(int)numericRefereeKits.Value];
            LoadKitPage();
        }

        private void radioGoalkeeperKit_CheckedChanged(object sender, EventArgs e)
        {
            if (radioGoalkeeperKit.Checked)
            {
                // Same pattern as the training radio, using the goalkeeper list.
                m_CurrentKit = (Kit)m_GoalieKitList[(int)numericGoalkeeperKits.Value];
                LoadKitPage();
            }
            numericGoalkeeperKits.Enabled = radioGoalkeeperKit.Checked;

            
        }

        private void numericGoalkeeperKits_ValueChanged(object sender, EventArgs e)
        {
            // Picks the goalkeeper kit at the zero-based position shown in the box.
            m_CurrentKit = (Kit)m_GoalieKitList[(int)numericGoalkeeperKits.Value];
            LoadKitPage();
        }

        private void pictureJerseyColor1_Click(object sender, EventArgs e)
        {
            if (m_CurrentKit == null)
                return;
            // Palette position i is the same colour as FifaEnvironment.Colors[i], which
            // LoadKitPage reads with the id minus one.
            Color[] palette = FifaEnvironment.Colors.Palette();
            // ColorSelector takes a zero-based index, while the kit stores one-based ids.
            ColorSelector cs = new ColorSelector(palette, m_CurrentKit.m_jerseycolor1 - 1);

            DialogResult dr = cs.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // SelectedIndex 4 is stored as id 5. Only the kit field and the swatch change
                // here; the 3D view is not redrawn.
                m_CurrentKit.m_jerseycolor1 = cs.SelectedIndex + 1;
                pictureJerseyColor1.BackColor = cs.SelectedColor;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            cs.Dispose();
        }

        private void pictureJerseyColor2_Click(object sender, EventArgs e)
        {
            if (m_CurrentKit == null)
                return;
            Color[] palette = FifaEnvironment.Colors.Palette();
            // Same one-based to zero-based conversion as for the first jersey colour, here for the
            // second.
            ColorSelector cs = new ColorSelector(palette, m_CurrentKit.m_jerseycolor2 - 1);

            DialogResult dr = cs.ShowDialog();

            if (dr == DialogResult.OK)
            {
                m_CurrentKit.m_jerseycolor2 = cs.SelectedIndex + 1;
                pictureJerseyColor2.BackColor = cs.SelectedColor;
            }
            cs.Dispose();
        }

        private void pictureJerseyColor3_Click(object sender, EventArgs e)
        {
            if (m_CurrentKit == null)
                return;
            Color[] palette = FifaEnvironment.Colors.Palette();
            // Same conversion, for the third jersey colour.
            ColorSelector cs = new ColorSelector(palette, m_CurrentKit.m_jerseycolor3 - 1);

            DialogResult dr = cs.ShowDialog();

            if (dr == DialogResult.OK)
            {
                m_CurrentKit.m_jerseycolor3 = cs.SelectedIndex + 1;
                pictureJerseyColor3.BackColor = cs.SelectedColor;
            }
            cs.Dispose();
        }

        private void pictureNameColor_Click(object sender, EventArgs e)
        {
            if (m_CurrentKit == null)
                return;
            Color[] palette = FifaEnvironment.Colors.Palette();
            // Same conversion for the name colour; a cancelled dialog leaves the kit unchanged.
            ColorSelector cs = new ColorSelector(palette, m_CurrentKit.m_namecolor - 1);

            DialogResult dr = cs.ShowDialog();

            if (dr == DialogResult.OK)
            {
                m_CurrentKit.m_namecolor = cs.SelectedIndex + 1;
                pictureNameColor.BackColor = cs.SelectedColor;
            }
            cs.Dispose();
        }

        private void checkShow3D_CheckedChanged(object sender, EventArgs e)
        {
            // Checking renders the current kit texture; unchecking clears the view.
            ShowKit3D();
        }

        private void pictureNumberColor_Click(object sender, EventArgs e)
        {
            if (m_CurrentKit == null)
                return;
            // The selector uses the 22-entry goalkeeper palette, so the stored id stays in 1..22.
            ColorSelector cs = new ColorSelector(c_GkColorPalette, m_CurrentKit.m_jerseynumbercolorid - 1);

            DialogResult dr = cs.ShowDialog();

            if (dr == DialogResult.OK)
            {
                m_CurrentKit.m_jerseynumbercolorid = cs.SelectedIndex + 1;
                pictureNumberColor.BackColor = cs.SelectedColor;
            }
            cs.Dispose();
        }
        #endregion Kits Events

        #region // Designer Code //

        private void checkShow3DGloves_CheckedChanged(object sender, EventArgs e)
        {
            // Checking renders the gloves from the current picture; unchecking clears the view.
            ShowGloves3D();
        }

        /// <summary>
        /// Disposes the designer container, which holds imageCollars, then lets the base form
        /// dispose its child controls.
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
        /// Designer layout: the Accessories tab holds the gloves and armband groups, and the Kits
        /// tab holds a top-down flow panel of the kit, goalkeeper colour and 3D groups. The three
        /// numeric boxes start disabled. The form's Load, tab, radio, numeric, check box and swatch
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlovesForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkShow3DGloves = new System.Windows.Forms.CheckBox();
            this.viewer2DGloves = new FifaControls08.Viewer2D();
            this.viewer3DGloves = new FifaControls08.Viewer3D();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.multiViewer2DArmBand = new FifaControls08.MultiViewer2D();
            this.pickUpControl = new FifaControls08.PickUpControl();
            this.tabControlAccessories = new System.Windows.Forms.TabControl();
            this.pageAccessories = new System.Windows.Forms.TabPage();
            this.pageKits = new System.Windows.Forms.TabPage();
            this.flowPanelKit = new System.Windows.Forms.FlowLayoutPanel();
            this.groupKitTexture = new System.Windows.Forms.GroupBox();
            this.numericRefereeKits = new System.Windows.Forms.NumericUpDown();
            this.numericGoalkeeperKits = new System.Windows.Forms.NumericUpDown();
            this.numericTrainingKits = new System.Windows.Forms.NumericUpDown();
            this.viewer2DKitTexture = new FifaControls08.Viewer2D();
            this.pictureJerseyColor3 = new System.Windows.Forms.PictureBox();
            this.pictureJerseyColor2 = new System.Windows.Forms.PictureBox();
            this.radioTrainingKit = new System.Windows.Forms.RadioButton();
            this.pictureJerseyColor1 = new System.Windows.Forms.PictureBox();
            this.radioRefereeKit = new System.Windows.Forms.RadioButton();
            this.labelJerseyColors = new System.Windows.Forms.Label();
            this.radioGoalkeeperKit = new System.Windows.Forms.RadioButton();
            this.groupJerseyNumber = new System.Windows.Forms.GroupBox();
            this.labelGkColorNumber = new System.Windows.Forms.Label();
            this.pictureNumberColor = new System.Windows.Forms.PictureBox();
            this.labelNameColor = new System.Windows.Forms.Label();
            this.pictureNameColor = new System.Windows.Forms.PictureBox();
            this.groupKit3D = new System.Windows.Forms.GroupBox();
            this.checkShow3D = new System.Windows.Forms.CheckBox();
            this.viewer3DKit = new FifaControls08.Viewer3D();
            this.imageCollars = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControlAccessories.SuspendLayout();
            this.pageAccessories.SuspendLayout();
            this.pageKits.SuspendLayout();
            this.flowPanelKit.SuspendLayout();
            this.groupKitTexture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRefereeKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGoalkeeperKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTrainingKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor1)).BeginInit();
            this.groupJerseyNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNumberColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNameColor)).BeginInit();
            this.groupKit3D.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkShow3DGloves);
            this.groupBox1.Controls.Add(this.viewer2DGloves);
            this.groupBox1.Controls.Add(this.viewer3DGloves);
            this.groupBox1.Location = new System.Drawing.Point(15, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 319);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gloves";
            // 
            // checkShow3DGloves
            // 
            this.checkShow3DGloves.AutoSize = true;
            this.checkShow3DGloves.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShow3DGloves.Location = new System.Drawing.Point(81, 296);
            this.checkShow3DGloves.Name = "checkShow3DGloves";
            this.checkShow3DGloves.Size = new System.Drawing.Size(53, 17);
            this.checkShow3DGloves.TabIndex = 88;
            this.checkShow3DGloves.Text = "Show";
            this.checkShow3DGloves.UseVisualStyleBackColor = true;
            this.checkShow3DGloves.CheckedChanged += new System.EventHandler(this.checkShow3DGloves_CheckedChanged);
            // 
            // viewer2DGloves
            // 
            this.viewer2DGloves.AutoTransparency = false;
            this.viewer2DGloves.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DGloves.ButtonStripVisible = false;
            this.viewer2DGloves.ImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.viewer2DGloves.ImageSize = new System.Drawing.Size(32, 32);
            this.viewer2DGloves.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.Normal;
            this.viewer2DGloves.Location = new System.Drawing.Point(6, 15);
            this.viewer2DGloves.Name = "viewer2DGloves";
            this.viewer2DGloves.Picture = null;
            this.viewer2DGloves.Size = new System.Drawing.Size(128, 153);
            this.viewer2DGloves.TabIndex = 1;
            // 
            // viewer3DGloves
            // 
            this.viewer3DGloves.BackColor = System.Drawing.Color.Gray;
            this.viewer3DGloves.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewer3DGloves.LightDirectionZ = 1F;
            this.viewer3DGloves.LightX = 0F;
            this.viewer3DGloves.LightY = 100F;
            this.viewer3DGloves.LightZ = 100F;
            this.viewer3DGloves.Location = new System.Drawing.Point(140, 15);
            this.viewer3DGloves.Name = "viewer3DGloves";
            this.viewer3DGloves.Size = new System.Drawing.Size(300, 300);
            this.viewer3DGloves.TabIndex = 0;
            this.viewer3DGloves.ViewX = 0F;
            this.viewer3DGloves.ViewY = 0F;
            this.viewer3DGloves.ViewZ = -30F;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.multiViewer2DArmBand);
            this.groupBox2.Location = new System.Drawing.Point(469, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(142, 200);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Captain Arm Band";
            // 
            // multiViewer2DArmBand
            // 
            this.multiViewer2DArmBand.AutoTransparency = false;
            this.multiViewer2DArmBand.CheckBitmapSize = false;
            this.multiViewer2DArmBand.Fsh = null;
            this.multiViewer2DArmBand.LabelText = "Arm Band";
            this.multiViewer2DArmBand.Location = new System.Drawing.Point(8, 19);
            this.multiViewer2DArmBand.Name = "multiViewer2DArmBand";
            this.multiViewer2DArmBand.Size = new System.Drawing.Size(128, 175);
            this.multiViewer2DArmBand.TabIndex = 156;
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
            this.pickUpControl.Size = new System.Drawing.Size(965, 25);
            this.pickUpControl.TabIndex = 7;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // tabControlAccessories
            // 
            this.tabControlAccessories.Controls.Add(this.pageAccessories);
            this.tabControlAccessories.Controls.Add(this.pageKits);
            this.tabControlAccessories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAccessories.Location = new System.Drawing.Point(0, 25);
            this.tabControlAccessories.Name = "tabControlAccessories";
            this.tabControlAccessories.SelectedIndex = 0;
            this.tabControlAccessories.Size = new System.Drawing.Size(965, 582);
            this.tabControlAccessories.TabIndex = 8;
            this.tabControlAccessories.SelectedIndexChanged += new System.EventHandler(this.tabControlAccessories_SelectedIndexChanged);
            // 
            // pageAccessories
            // 
            this.pageAccessories.AutoScroll = true;
            this.pageAccessories.BackColor = System.Drawing.SystemColors.Control;
            this.pageAccessories.Controls.Add(this.groupBox1);
            this.pageAccessories.Controls.Add(this.groupBox2);
            this.pageAccessories.Location = new System.Drawing.Point(4, 22);
            this.pageAccessories.Name = "pageAccessories";
            this.pageAccessories.Padding = new System.Windows.Forms.Padding(3);
            this.pageAccessories.Size = new System.Drawing.Size(957, 556);
            this.pageAccessories.TabIndex = 0;
            this.pageAccessories.Text = "Accessories";
            // 
            // pageKits
            // 
            this.pageKits.BackColor = System.Drawing.SystemColors.Control;
            this.pageKits.Controls.Add(this.flowPanelKit);
            this.pageKits.Location = new System.Drawing.Point(4, 22);
            this.pageKits.Name = "pageKits";
            this.pageKits.Size = new System.Drawing.Size(957, 556);
            this.pageKits.TabIndex = 2;
            this.pageKits.Text = "Kits";
            // 
            // flowPanelKit
            // 
            this.flowPanelKit.AutoScroll = true;
            this.flowPanelKit.BackColor = System.Drawing.SystemColors.Control;
            this.flowPanelKit.Controls.Add(this.groupKitTexture);
            this.flowPanelKit.Controls.Add(this.groupJerseyNumber);
            this.flowPanelKit.Controls.Add(this.groupKit3D);
            this.flowPanelKit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelKit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelKit.Location = new System.Drawing.Point(0, 0);
            this.flowPanelKit.Name = "flowPanelKit";
            this.flowPanelKit.Size = new System.Drawing.Size(957, 556);
            this.flowPanelKit.TabIndex = 193;
            // 
            // groupKitTexture
            // 
            this.groupKitTexture.Controls.Add(this.numericRefereeKits);
            this.groupKitTexture.Controls.Add(this.numericGoalkeeperKits);
            this.groupKitTexture.Controls.Add(this.numericTrainingKits);
            this.groupKitTexture.Controls.Add(this.viewer2DKitTexture);
            this.groupKitTexture.Controls.Add(this.pictureJerseyColor3);
            this.groupKitTexture.Controls.Add(this.pictureJerseyColor2);
            this.groupKitTexture.Controls.Add(this.radioTrainingKit);
            this.groupKitTexture.Controls.Add(this.pictureJerseyColor1);
            this.groupKitTexture.Controls.Add(this.radioRefereeKit);
            this.groupKitTexture.Controls.Add(this.labelJerseyColors);
            this.groupKitTexture.Controls.Add(this.radioGoalkeeperKit);
            this.groupKitTexture.Location = new System.Drawing.Point(3, 3);
            this.groupKitTexture.Name = "groupKitTexture";
            this.groupKitTexture.Size = new System.Drawing.Size(366, 296);
            this.groupKitTexture.TabIndex = 0;
            this.groupKitTexture.TabStop = false;
            this.groupKitTexture.Text = "Kits";
            // 
            // numericRefereeKits
            // 
            this.numericRefereeKits.Enabled = false;
            this.numericRefereeKits.Location = new System.Drawing.Point(3, 89);
            this.numericRefereeKits.Name = "numericRefereeKits";
            this.numericRefereeKits.Size = new System.Drawing.Size(96, 20);
            this.numericRefereeKits.TabIndex = 200;
            this.numericRefereeKits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericRefereeKits.ValueChanged += new System.EventHandler(this.numericRefereeKits_ValueChanged);
            // 
            // numericGoalkeeperKits
            // 
            this.numericGoalkeeperKits.Enabled = false;
            this.numericGoalkeeperKits.Location = new System.Drawing.Point(4, 150);
            this.numericGoalkeeperKits.Name = "numericGoalkeeperKits";
            this.numericGoalkeeperKits.Size = new System.Drawing.Size(96, 20);
            this.numericGoalkeeperKits.TabIndex = 199;
            this.numericGoalkeeperKits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericGoalkeeperKits.ValueChanged += new System.EventHandler(this.numericGoalkeeperKits_ValueChanged);
            // 
            // numericTrainingKits
            // 
            this.numericTrainingKits.Enabled = false;
            this.numericTrainingKits.Location = new System.Drawing.Point(3, 38);
            this.numericTrainingKits.Name = "numericTrainingKits";
            this.numericTrainingKits.Size = new System.Drawing.Size(96, 20);
            this.numericTrainingKits.TabIndex = 198;
            this.numericTrainingKits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericTrainingKits.ValueChanged += new System.EventHandler(this.numericTrainingKits_ValueChanged);
            // 
            // viewer2DKitTexture
            // 
            this.viewer2DKitTexture.AutoTransparency = false;
            this.viewer2DKitTexture.BackColor = System.Drawing.Color.Transparent;
            this.viewer2DKitTexture.ButtonStripVisible = false;
            this.viewer2DKitTexture.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viewer2DKitTexture.ImageSize = new System.Drawing.Size(512, 512);
            this.viewer2DKitTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.Big;
            this.viewer2DKitTexture.Location = new System.Drawing.Point(106, 12);
            this.viewer2DKitTexture.Name = "viewer2DKitTexture";
            this.viewer2DKitTexture.Picture = null;
            this.viewer2DKitTexture.Size = new System.Drawing.Size(256, 281);
            this.viewer2DKitTexture.TabIndex = 196;
            // 
            // pictureJerseyColor3
            // 
            this.pictureJerseyColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureJerseyColor3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureJerseyColor3.Location = new System.Drawing.Point(77, 215);
            this.pictureJerseyColor3.Name = "pictureJerseyColor3";
            this.pictureJerseyColor3.Size = new System.Drawing.Size(16, 16);
            this.pictureJerseyColor3.TabIndex = 140;
            this.pictureJerseyColor3.TabStop = false;
            this.pictureJerseyColor3.Click += new System.EventHandler(this.pictureJerseyColor3_Click);
            // 
            // pictureJerseyColor2
            // 
            this.pictureJerseyColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureJerseyColor2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureJerseyColor2.Location = new System.Drawing.Point(45, 215);
            this.pictureJerseyColor2.Name = "pictureJerseyColor2";
            this.pictureJerseyColor2.Size = new System.Drawing.Size(16, 16);
            this.pictureJerseyColor2.TabIndex = 139;
            this.pictureJerseyColor2.TabStop = false;
            this.pictureJerseyColor2.Click += new System.EventHandler(this.pictureJerseyColor2_Click);
            // 
            // radioTrainingKit
            // 
            this.radioTrainingKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioTrainingKit.Location = new System.Drawing.Point(6, 14);
            this.radioTrainingKit.Name = "radioTrainingKit";
            this.radioTrainingKit.Size = new System.Drawing.Size(88, 28);
            this.radioTrainingKit.TabIndex = 0;
            this.radioTrainingKit.Text = "Training";
            this.radioTrainingKit.CheckedChanged += new System.EventHandler(this.radioTrainingKit_CheckedChanged);
            // 
            // pictureJerseyColor1
            // 
            this.pictureJerseyColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureJerseyColor1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureJerseyColor1.Location = new System.Drawing.Point(12, 215);
            this.pictureJerseyColor1.Name = "pictureJerseyColor1";
            this.pictureJerseyColor1.Size = new System.Drawing.Size(16, 16);
            this.pictureJerseyColor1.TabIndex = 138;
            this.pictureJerseyColor1.TabStop = false;
            this.pictureJerseyColor1.Click += new System.EventHandler(this.pictureJerseyColor1_Click);
            // 
            // radioRefereeKit
            // 
            this.radioRefereeKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioRefereeKit.Location = new System.Drawing.Point(6, 71);
            this.radioRefereeKit.Name = "radioRefereeKit";
            this.radioRefereeKit.Size = new System.Drawing.Size(88, 16);
            this.radioRefereeKit.TabIndex = 1;
            this.radioRefereeKit.Text = "Referee";
            this.radioRefereeKit.CheckedChanged += new System.EventHandler(this.radioRefereeKit_CheckedChanged);
            // 
            // labelJerseyColors
            // 
            this.labelJerseyColors.BackColor = System.Drawing.SystemColors.Control;
            this.labelJerseyColors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelJerseyColors.Location = new System.Drawing.Point(2, 200);
            this.labelJerseyColors.Name = "labelJerseyColors";
            this.labelJerseyColors.Size = new System.Drawing.Size(100, 32);
            this.labelJerseyColors.TabIndex = 17;
            this.labelJerseyColors.Text = "Jersey Colors";
            this.labelJerseyColors.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioGoalkeeperKit
            // 
            this.radioGoalkeeperKit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioGoalkeeperKit.Location = new System.Drawing.Point(6, 130);
            this.radioGoalkeeperKit.Name = "radioGoalkeeperKit";
            this.radioGoalkeeperKit.Size = new System.Drawing.Size(88, 16);
            this.radioGoalkeeperKit.TabIndex = 2;
            this.radioGoalkeeperKit.Text = "Goalie";
            this.radioGoalkeeperKit.CheckedChanged += new System.EventHandler(this.radioGoalkeeperKit_CheckedChanged);
            // 
            // groupJerseyNumber
            // 
            this.groupJerseyNumber.Controls.Add(this.labelGkColorNumber);
            this.groupJerseyNumber.Controls.Add(this.pictureNumberColor);
            this.groupJerseyNumber.Controls.Add(this.labelNameColor);
            this.groupJerseyNumber.Controls.Add(this.pictureNameColor);
            this.groupJerseyNumber.Location = new System.Drawing.Point(3, 305);
            this.groupJerseyNumber.Name = "groupJerseyNumber";
            this.groupJerseyNumber.Size = new System.Drawing.Size(366, 79);
            this.groupJerseyNumber.TabIndex = 1;
            this.groupJerseyNumber.TabStop = false;
            this.groupJerseyNumber.Text = "Goalkeeper Colors";
            // 
            // labelGkColorNumber
            // 
            this.labelGkColorNumber.BackColor = System.Drawing.SystemColors.Control;
            this.labelGkColorNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGkColorNumber.Location = new System.Drawing.Point(6, 38);
            this.labelGkColorNumber.Name = "labelGkColorNumber";
            this.labelGkColorNumber.Size = new System.Drawing.Size(100, 16);
            this.labelGkColorNumber.TabIndex = 123;
            this.labelGkColorNumber.Text = "Number";
            // 
            // pictureNumberColor
            // 
            this.pictureNumberColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureNumberColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureNumberColor.Location = new System.Drawing.Point(112, 39);
            this.pictureNumberColor.Name = "pictureNumberColor";
            this.pictureNumberColor.Size = new System.Drawing.Size(16, 16);
            this.pictureNumberColor.TabIndex = 124;
            this.pictureNumberColor.TabStop = false;
            this.pictureNumberColor.Click += new System.EventHandler(this.pictureNumberColor_Click);
            // 
            // labelNameColor
            // 
            this.labelNameColor.BackColor = System.Drawing.SystemColors.Control;
            this.labelNameColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNameColor.Location = new System.Drawing.Point(6, 18);
            this.labelNameColor.Name = "labelNameColor";
            this.labelNameColor.Size = new System.Drawing.Size(100, 16);
            this.labelNameColor.TabIndex = 11;
            this.labelNameColor.Text = "Name";
            // 
            // pictureNameColor
            // 
            this.pictureNameColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureNameColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureNameColor.Location = new System.Drawing.Point(112, 19);
            this.pictureNameColor.Name = "pictureNameColor";
            this.pictureNameColor.Size = new System.Drawing.Size(16, 16);
            this.pictureNameColor.TabIndex = 122;
            this.pictureNameColor.TabStop = false;
            this.pictureNameColor.Click += new System.EventHandler(this.pictureNameColor_Click);
            // 
            // groupKit3D
            // 
            this.groupKit3D.Controls.Add(this.checkShow3D);
            this.groupKit3D.Controls.Add(this.viewer3DKit);
            this.groupKit3D.Location = new System.Drawing.Point(375, 3);
            this.groupKit3D.Name = "groupKit3D";
            this.groupKit3D.Size = new System.Drawing.Size(406, 432);
            this.groupKit3D.TabIndex = 20;
            this.groupKit3D.TabStop = false;
            this.groupKit3D.Text = "3D View";
            // 
            // checkShow3D
            // 
            this.checkShow3D.AutoSize = true;
            this.checkShow3D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShow3D.Location = new System.Drawing.Point(66, 10);
            this.checkShow3D.Name = "checkShow3D";
            this.checkShow3D.Size = new System.Drawing.Size(53, 17);
            this.checkShow3D.TabIndex = 87;
            this.checkShow3D.Text = "Show";
            this.checkShow3D.UseVisualStyleBackColor = true;
            this.checkShow3D.CheckedChanged += new System.EventHandler(this.checkShow3D_CheckedChanged);
            // 
            // viewer3DKit
            // 
            this.viewer3DKit.BackColor = System.Drawing.Color.Gray;
            this.viewer3DKit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewer3DKit.LightDirectionZ = 1F;
            this.viewer3DKit.LightX = -200F;
            this.viewer3DKit.LightY = 100F;
            this.viewer3DKit.LightZ = -100F;
            this.viewer3DKit.Location = new System.Drawing.Point(6, 28);
            this.viewer3DKit.Name = "viewer3DKit";
            this.viewer3DKit.Size = new System.Drawing.Size(400, 400);
            this.viewer3DKit.TabIndex = 19;
            this.viewer3DKit.ViewX = 0F;
            this.viewer3DKit.ViewY = 55F;
            this.viewer3DKit.ViewZ = -120F;
            // 
            // imageCollars
            // 
            this.imageCollars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCollars.ImageStream")));
            this.imageCollars.TransparentColor = System.Drawing.Color.Transparent;
            this.imageCollars.Images.SetKeyName(0, "collarGeom_0.PNG");
            this.imageCollars.Images.SetKeyName(1, "collarGeom_1.PNG");
            this.imageCollars.Images.SetKeyName(2, "collarGeom_2.PNG");
            this.imageCollars.Images.SetKeyName(3, "collarGeom_3.PNG");
            this.imageCollars.Images.SetKeyName(4, "collarGeom_4.PNG");
            this.imageCollars.Images.SetKeyName(5, "collarGeom_5.PNG");
            this.imageCollars.Images.SetKeyName(6, "collarGeom_6.PNG");
            this.imageCollars.Images.SetKeyName(7, "collarGeom_7.PNG");
            this.imageCollars.Images.SetKeyName(8, "collarGeom_8.PNG");
            // 
            // GlovesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(965, 607);
            this.Controls.Add(this.tabControlAccessories);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GlovesForm";
            this.Text = "Accessories";
            this.Load += new System.EventHandler(this.GlovesForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControlAccessories.ResumeLayout(false);
            this.pageAccessories.ResumeLayout(false);
            this.pageKits.ResumeLayout(false);
            this.flowPanelKit.ResumeLayout(false);
            this.groupKitTexture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericRefereeKits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGoalkeeperKits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTrainingKits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureJerseyColor1)).EndInit();
            this.groupJerseyNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureNumberColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNameColor)).EndInit();
            this.groupKit3D.ResumeLayout(false);
            this.groupKit3D.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion // Designer Code //
    }
}
