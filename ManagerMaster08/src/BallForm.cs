/*
 * Provides a borderless form where the user picks a ball from the shared ball list, views and
 * replaces its texture, and previews, imports, exports or removes its near and far 3D models. The
 * pick-up control and the 2D texture viewer call into the form through delegates wired in the
 * constructor. Each selection goes through LoadBall, which stores the ball in m_CurrentBall, puts
 * its texture into the 2D viewer and then calls Show3DBall. Texture and model edits call
 * ReloadBall, which clears m_CurrentBall so that LoadBall's same-ball check does not skip the
 * redisplay. Nothing is shown until the Load event sets m_IsLoaded and binds the ball list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FifaLibrary08;

namespace ManagerMaster08
{
	public class BallForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the displayed texture, and Show3DBall reads it back from here as the source for
		/// both 3D previews.
		/// </summary>
		FifaControls08.Viewer2D viewer2DTexture;

		private System.Windows.Forms.FlowLayoutPanel flowPanelBall;
		private System.Windows.Forms.GroupBox groupTexture;
		private FifaControls08.Viewer3D viewer3DNear;
		private System.Windows.Forms.GroupBox groupNear3D;
		private FifaControls08.Viewer3D viewer3DFar;
		private System.Windows.Forms.GroupBox groupFar3D;
		private System.Windows.Forms.ToolStrip toolNear3D;
		private System.Windows.Forms.ToolStripButton buttonImportNear3DModel;
		private System.Windows.Forms.ToolStripButton buttonExportNear3DModel;
		private System.Windows.Forms.ToolStripButton buttonRemoveNear3DModel;
		private System.Windows.Forms.ToolStrip toolFar3D;
		private System.Windows.Forms.ToolStripButton buttonImportFar3DModel;
		private System.Windows.Forms.ToolStripButton buttonExportFar3DModel;
		private System.Windows.Forms.ToolStripButton buttonRemoveFar3DModel;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can reach it directly.
		/// </summary>
		public FifaControls08.PickUpControl pickUpControl;
		private System.Windows.Forms.CheckBox checkShow3DNear;
		private System.Windows.Forms.CheckBox checkShow3DFar;

		/// <summary>
		/// Set by BallForm_Load and cleared by Clean. LoadBall checks it before doing anything.
		/// </summary>
		private bool m_IsLoaded;
		/// <summary>
		/// Null until a ball is loaded. ReloadBall sets it to null just before LoadBall sets it
		/// again.
		/// </summary>
		private FifaLibrary08.Ball m_CurrentBall;

		#region Construction / initialisation / destruction

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BallForm));
            this.flowPanelBall = new System.Windows.Forms.FlowLayoutPanel();
            this.groupTexture = new System.Windows.Forms.GroupBox();
            this.viewer2DTexture = new FifaControls08.Viewer2D();
            this.groupNear3D = new System.Windows.Forms.GroupBox();
            this.checkShow3DNear = new System.Windows.Forms.CheckBox();
            this.toolNear3D = new System.Windows.Forms.ToolStrip();
            this.buttonImportNear3DModel = new System.Windows.Forms.ToolStripButton();
            this.buttonExportNear3DModel = new System.Windows.Forms.ToolStripButton();
            this.buttonRemoveNear3DModel = new System.Windows.Forms.ToolStripButton();
            this.viewer3DNear = new FifaControls08.Viewer3D();
            this.groupFar3D = new System.Windows.Forms.GroupBox();
            this.checkShow3DFar = new System.Windows.Forms.CheckBox();
            this.toolFar3D = new System.Windows.Forms.ToolStrip();
            this.buttonImportFar3DModel = new System.Windows.Forms.ToolStripButton();
            this.buttonExportFar3DModel = new System.Windows.Forms.ToolStripButton();
            this.buttonRemoveFar3DModel = new System.Windows.Forms.ToolStripButton();
            this.viewer3DFar = new FifaControls08.Viewer3D();
            this.pickUpControl = new FifaControls08.PickUpControl();
            this.flowPanelBall.SuspendLayout();
            this.groupTexture.SuspendLayout();
            this.groupNear3D.SuspendLayout();
            this.toolNear3D.SuspendLayout();
            this.groupFar3D.SuspendLayout();
            this.toolFar3D.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelBall
            // 
            this.flowPanelBall.AutoScroll = true;
            this.flowPanelBall.Controls.Add(this.groupTexture);
            this.flowPanelBall.Controls.Add(this.groupNear3D);
            this.flowPanelBall.Controls.Add(this.groupFar3D);
            this.flowPanelBall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelBall.Location = new System.Drawing.Point(0, 25);
            this.flowPanelBall.Name = "flowPanelBall";
            this.flowPanelBall.Size = new System.Drawing.Size(714, 480);
            this.flowPanelBall.TabIndex = 1;
            // 
            // groupTexture
            // 
            this.groupTexture.Controls.Add(this.viewer2DTexture);
            this.groupTexture.Location = new System.Drawing.Point(3, 3);
            this.groupTexture.Name = "groupTexture";
            this.groupTexture.Size = new System.Drawing.Size(132, 172);
            this.groupTexture.TabIndex = 5;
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
            this.viewer2DTexture.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.Tripple;
            this.viewer2DTexture.Location = new System.Drawing.Point(2, 15);
            this.viewer2DTexture.Name = "viewer2DTexture";
            this.viewer2DTexture.Picture = null;
            this.viewer2DTexture.Size = new System.Drawing.Size(128, 153);
            this.viewer2DTexture.TabIndex = 2;
            // 
            // groupNear3D
            // 
            this.groupNear3D.Controls.Add(this.checkShow3DNear);
            this.groupNear3D.Controls.Add(this.toolNear3D);
            this.groupNear3D.Controls.Add(this.viewer3DNear);
            this.groupNear3D.Location = new System.Drawing.Point(141, 3);
            this.groupNear3D.Name = "groupNear3D";
            this.groupNear3D.Size = new System.Drawing.Size(194, 246);
            this.groupNear3D.TabIndex = 3;
            this.groupNear3D.TabStop = false;
            this.groupNear3D.Text = "Near 3D Model";
            // 
            // checkShow3DNear
            // 
            this.checkShow3DNear.AutoSize = true;
            this.checkShow3DNear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShow3DNear.Location = new System.Drawing.Point(91, 9);
            this.checkShow3DNear.Name = "checkShow3DNear";
            this.checkShow3DNear.Size = new System.Drawing.Size(53, 17);
            this.checkShow3DNear.TabIndex = 89;
            this.checkShow3DNear.Text = "Show";
            this.checkShow3DNear.UseVisualStyleBackColor = true;
            this.checkShow3DNear.CheckedChanged += new System.EventHandler(this.checkShow3DNear_CheckedChanged);
            // 
            // toolNear3D
            // 
            this.toolNear3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolNear3D.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolNear3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonImportNear3DModel,
            this.buttonExportNear3DModel,
            this.buttonRemoveNear3DModel});
            this.toolNear3D.Location = new System.Drawing.Point(3, 218);
            this.toolNear3D.Name = "toolNear3D";
            this.toolNear3D.Size = new System.Drawing.Size(188, 25);
            this.toolNear3D.TabIndex = 1;
            // 
            // buttonImportNear3DModel
            // 
            this.buttonImportNear3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImportNear3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportNear3DModel.Image")));
            this.buttonImportNear3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonImportNear3DModel.Name = "buttonImportNear3DModel";
            this.buttonImportNear3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonImportNear3DModel.Text = "Import 3D Model";
            this.buttonImportNear3DModel.Click += new System.EventHandler(this.buttonImportNear3DModel_Click);
            // 
            // buttonExportNear3DModel
            // 
            this.buttonExportNear3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExportNear3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportNear3DModel.Image")));
            this.buttonExportNear3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExportNear3DModel.Name = "buttonExportNear3DModel";
            this.buttonExportNear3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonExportNear3DModel.Text = "Export 3D Model";
            this.buttonExportNear3DModel.Click += new System.EventHandler(this.buttonExportNear3DModel_Click);
            // 
            // buttonRemoveNear3DModel
            // 
            this.buttonRemoveNear3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemoveNear3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveNear3DModel.Image")));
            this.buttonRemoveNear3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemoveNear3DModel.Name = "buttonRemoveNear3DModel";
            this.buttonRemoveNear3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonRemoveNear3DModel.Text = "Remove 3D Model";
            this.buttonRemoveNear3DModel.Click += new System.EventHandler(this.buttonRemoveNear3DModel_Click);
            // 
            // viewer3DNear
            // 
            this.viewer3DNear.BackColor = System.Drawing.Color.Gray;
            this.viewer3DNear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewer3DNear.LightDirectionZ = -1F;
            this.viewer3DNear.LightX = 150F;
            this.viewer3DNear.LightY = 50F;
            this.viewer3DNear.LightZ = 100F;
            this.viewer3DNear.Location = new System.Drawing.Point(2, 27);
            this.viewer3DNear.Name = "viewer3DNear";
            this.viewer3DNear.Size = new System.Drawing.Size(192, 192);
            this.viewer3DNear.TabIndex = 0;
            this.viewer3DNear.ViewX = 0F;
            this.viewer3DNear.ViewY = 0F;
            this.viewer3DNear.ViewZ = 22F;
            // 
            // groupFar3D
            // 
            this.groupFar3D.Controls.Add(this.checkShow3DFar);
            this.groupFar3D.Controls.Add(this.toolFar3D);
            this.groupFar3D.Controls.Add(this.viewer3DFar);
            this.groupFar3D.Location = new System.Drawing.Point(341, 3);
            this.groupFar3D.Name = "groupFar3D";
            this.groupFar3D.Size = new System.Drawing.Size(194, 246);
            this.groupFar3D.TabIndex = 4;
            this.groupFar3D.TabStop = false;
            this.groupFar3D.Text = "Far 3D Model";
            // 
            // checkShow3DFar
            // 
            this.checkShow3DFar.AutoSize = true;
            this.checkShow3DFar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkShow3DFar.Location = new System.Drawing.Point(84, 9);
            this.checkShow3DFar.Name = "checkShow3DFar";
            this.checkShow3DFar.Size = new System.Drawing.Size(53, 17);
            this.checkShow3DFar.TabIndex = 89;
            this.checkShow3DFar.Text = "Show";
            this.checkShow3DFar.UseVisualStyleBackColor = true;
            this.checkShow3DFar.CheckedChanged += new System.EventHandler(this.checkShow3DFar_CheckedChanged);
            // 
            // toolFar3D
            // 
            this.toolFar3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolFar3D.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolFar3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonImportFar3DModel,
            this.buttonExportFar3DModel,
            this.buttonRemoveFar3DModel});
            this.toolFar3D.Location = new System.Drawing.Point(3, 218);
            this.toolFar3D.Name = "toolFar3D";
            this.toolFar3D.Size = new System.Drawing.Size(188, 25);
            this.toolFar3D.TabIndex = 2;
            // 
            // buttonImportFar3DModel
            // 
            this.buttonImportFar3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImportFar3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportFar3DModel.Image")));
            this.buttonImportFar3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonImportFar3DModel.Name = "buttonImportFar3DModel";
            this.buttonImportFar3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonImportFar3DModel.Text = "Import 3D Model";
            this.buttonImportFar3DModel.Click += new System.EventHandler(this.buttonImportFar3DModel_Click);
            // 
            // buttonExportFar3DModel
            // 
            this.buttonExportFar3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonExportFar3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportFar3DModel.Image")));
            this.buttonExportFar3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonExportFar3DModel.Name = "buttonExportFar3DModel";
            this.buttonExportFar3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonExportFar3DModel.Text = "Export 3D Model";
            this.buttonExportFar3DModel.Click += new System.EventHandler(this.buttonExportFar3DModel_Click);
            // 
            // buttonRemoveFar3DModel
            // 
            this.buttonRemoveFar3DModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRemoveFar3DModel.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveFar3DModel.Image")));
            this.buttonRemoveFar3DModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRemoveFar3DModel.Name = "buttonRemoveFar3DModel";
            this.buttonRemoveFar3DModel.Size = new System.Drawing.Size(23, 22);
            this.buttonRemoveFar3DModel.Text = "Remove 3D Model";
            this.buttonRemoveFar3DModel.Click += new System.EventHandler(this.buttonRemoveFar3DModel_Click);
            // 
            // viewer3DFar
            // 
            this.viewer3DFar.BackColor = System.Drawing.Color.Gray;
            this.viewer3DFar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewer3DFar.LightDirectionZ = -1F;
            this.viewer3DFar.LightX = 150F;
            this.viewer3DFar.LightY = 50F;
            this.viewer3DFar.LightZ = 100F;
            this.viewer3DFar.Location = new System.Drawing.Point(1, 27);
            this.viewer3DFar.Name = "viewer3DFar";
            this.viewer3DFar.Size = new System.Drawing.Size(192, 192);
            this.viewer3DFar.TabIndex = 1;
            this.viewer3DFar.ViewX = 0F;
            this.viewer3DFar.ViewY = 0F;
            this.viewer3DFar.ViewZ = 40F;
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
            this.pickUpControl.Size = new System.Drawing.Size(714, 25);
            this.pickUpControl.TabIndex = 0;
            this.pickUpControl.WizardButtonEnabled = false;
            this.pickUpControl.YoungPlayersEnabled = false;
            // 
            // BallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 505);
            this.Controls.Add(this.flowPanelBall);
            this.Controls.Add(this.pickUpControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BallForm";
            this.Text = "Ball";
            this.Load += new System.EventHandler(this.BallForm_Load);
            this.flowPanelBall.ResumeLayout(false);
            this.groupTexture.ResumeLayout(false);
            this.groupNear3D.ResumeLayout(false);
            this.groupNear3D.PerformLayout();
            this.toolNear3D.ResumeLayout(false);
            this.toolNear3D.PerformLayout();
            this.groupFar3D.ResumeLayout(false);
            this.groupFar3D.PerformLayout();
            this.toolFar3D.ResumeLayout(false);
            this.toolFar3D.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Construction / initialisation / destruction

		public BallForm()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
            Visible = false;

			// Must run before the assignments below, which need pickUpControl and viewer2DTexture
			// to exist.
			InitializeComponent();

			// The pick-up control and the texture viewer act on balls only through these
			// callbacks.
			pickUpControl.SelectObject = new FifaControls08.PickUpControl.PickUpCallback(SelectBall);
			pickUpControl.CreateObject = new FifaControls08.PickUpControl.PickUpCallback(CreateBall);
			pickUpControl.DeleteObject = new FifaControls08.PickUpControl.PickUpCallback(DeleteBall);
			pickUpControl.CloneObject = new FifaControls08.PickUpControl.PickUpCallback(CloneBall);
			pickUpControl.RefreshObject = new FifaControls08.PickUpControl.PickUpCallback(RefreshBall);
			viewer2DTexture.FshImport = new FifaControls08.Viewer2D.FshImportHandler(ImportFshTexture);
			viewer2DTexture.FshExport = new FifaControls08.Viewer2D.FshExportHandler(ExportFshTexture);
			viewer2DTexture.ImageImport = new FifaControls08.Viewer2D.ImageImportHandler(ImportImageTexture);
			viewer2DTexture.ImageDelete = new FifaControls08.Viewer2D.ImageDeleteHandler(DeleteTexture);
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Hides the form and resets the flag so LoadBall ignores balls from then on. m_CurrentBall
		/// is left as it is.
		/// </summary>
		public void Clean()
		{
			Visible = false;
			m_IsLoaded = false;
		}

		/// <summary>
		/// Binds the pick-up control to the shared ball list. Called from the Load event and from
		/// every refresh.
		/// </summary>
		public void Preset()
		{
			pickUpControl.ObjectList = FifaEnvironment.Balls;
		}

		#endregion

		#region On texture

		private bool ImportFshTexture(object sender, Fsh fsh)
		{
			// Reloading after the change lets the 2D and 3D previews pick up the new texture. The
			// result tells the viewer whether anything changed.
			bool changed = m_CurrentBall.SetBallTexture(fsh);

			ReloadBall(m_CurrentBall);

			return changed;
		}

		private bool ImportImageTexture(object sender, Bitmap bitmap)
		{
			bool changed = m_CurrentBall.SetBallTexture(bitmap);

			ReloadBall(m_CurrentBall);

			return changed;
		}

		/// <summary>
		/// Nothing changes on the ball, so unlike the import and delete handlers this does not
		/// reload.
		/// </summary>
		private bool ExportFshTexture(object sender)
		{
			// export
			string fileName = m_CurrentBall.BallTextureFileName();
			return FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private bool DeleteTexture(object sender)
		{
			bool changed = m_CurrentBall.DeleteBallTexture();

            ReloadBall(m_CurrentBall);

			return changed;
		}

		/// <summary>
		/// Forces a full redisplay of the given ball after its texture or models have changed.
		/// </summary>
		private void ReloadBall(Ball ball)
		{
            // Cleared first so the identity check in LoadBall does not skip the reload when the
            // same ball is passed back in.
            m_CurrentBall = null;

			LoadBall(ball);
		}

		#endregion

		#region Display other parts of form

		private void LoadBall(Ball ball)
		{
			// Balls are ignored until the Load event has set this flag, and again after Clean
			// clears it.
			if (!m_IsLoaded)
            {
                return;
            }

            // Selecting the ball already shown does nothing, which avoids rebuilding the 3D
            // previews.
            if (m_CurrentBall == ball)
            {
                return;
            }

            m_CurrentBall = ball;

            Bitmap bitmap = m_CurrentBall.GetBallTexture();

            // The texture must reach the viewer before Show3DBall runs, because Show3DBall reads
            // it back from there.
            viewer2DTexture.Picture = bitmap;

        	Show3DBall();
		}

		/// <summary>
		/// Rebuilds each checked preview from the current ball and the displayed texture. An
		/// unchecked box, or a model that is not found, shows an empty viewer.
		/// </summary>
		public void Show3DBall()
		{
			// Cast from the viewer's picture, so this is whatever LoadBall last put there and can
			// be null. It is passed unchanged to both model builders.
			Bitmap bitmap = (Bitmap)viewer2DTexture.Picture;

			// m_CurrentBall is still null if a checkbox is toggled before any ball is loaded, and
			// in that case both viewers are cleared.
			if (checkShow3DNear.Checked && m_CurrentBall != null)
			{
				// near 3D model
				string model3DFile = FifaEnvironment.TempFolder + "\\BallNear.x";

				// Writes to a fixed file in the temp folder, so each call overwrites the previous
				// near model.
				bool found = m_CurrentBall.CreateNear3D(model3DFile, bitmap);

				if (found)
				{
					viewer3DNear.Show3D(model3DFile);
				}
				else
				{
					viewer3DNear.ShowEmpty();
				}
			}
			else
			{
				viewer3DNear.ShowEmpty();
			}

			if (checkShow3DFar.Checked && m_CurrentBall != null)
			{
				// far 3D model
				string model3DFile = FifaEnvironment.TempFolder + "\\BallFar.x";

				// Writes to a fixed file in the temp folder, so each call overwrites the previous
				// far model.
				bool found = m_CurrentBall.CreateFar3D(model3DFile, bitmap);

				if (found)
				{
					viewer3DFar.Show3D(model3DFile);
				}
				else
				{
					viewer3DFar.ShowEmpty();
				}
			}
			else
			{
				viewer3DFar.ShowEmpty();
			}
		}

		#endregion

		#region PickUpControl

		/**
		* CallBacks for PickUpControl
		* */

		private Ball SelectBall(object sender, object obj)
		{
			Ball ball = (Ball)obj;

            // Forces an immediate repaint of the form before LoadBall rebuilds the previews.
            Refresh();

            LoadBall(ball);

			// The ball passed in is returned even when LoadBall ignored it because the form is not
			// loaded or the ball is already shown.
			return ball;
		}

		private Ball CreateBall(object sender, object obj)
		{
			// Returns the new entry without loading or displaying it here.
			return (Ball)(FifaEnvironment.Balls.CreateNewId());
		}

		private Ball DeleteBall(object sender, object obj)
		{
			Ball ball = (Ball)obj;

			// The ball's data is deleted before its id is removed from the list.
			ball.DeleteBall();

			FifaEnvironment.Balls.RemoveId(ball);

			// After a delete, no ball is returned as the current one.
			return null;
		}

		private Ball CloneBall(object sender, object obj)
		{
			Ball ballSource = (Ball)obj;

			// Returns the copy that the list produces. The source ball stays the current one in
			// this form.
			return (Ball)(FifaEnvironment.Balls.CloneId(ballSource));
		}

		public Ball RefreshBall(object sender, object obj)
		{
			// Rebinds the ball list, then redisplays the current ball even though it has not
			// changed.
			Preset();

			// If no ball is current, null is passed on, and it equals the cleared m_CurrentBall,
			// so LoadBall returns without drawing anything.
			ReloadBall(m_CurrentBall);

			return m_CurrentBall;
		}

		#endregion

		#region Put/Export/Delete buttons FIFA-Road-Fut Models

		private void buttonImportNear3DModel_Click(object sender, EventArgs e)
		{
			// A null path ends the import without touching the ball or the display.
			string path = FifaEnvironment.BrowseAndCheckModel();

			if (path == null)
				return;

			// The model is stored first, then the reload rebuilds the near preview from it.
			m_CurrentBall.SetBallNearModel(path);

			ReloadBall(m_CurrentBall);
		}

		private void buttonExportNear3DModel_Click(object sender, EventArgs e)
		{
			string fileName = m_CurrentBall.BallNearModelFileName();

			// A null name means there is no near model to export.
			if (fileName != null)
				FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private void buttonRemoveNear3DModel_Click(object sender, EventArgs e)
		{
			string fileName = m_CurrentBall.BallNearModelFileName();

			// Deletes the near model file through DeleteFromZdata, then reloads so the preview is
			// rebuilt without it.
			FifaEnvironment.DeleteFromZdata(fileName);

			ReloadBall(m_CurrentBall);
		}

		private void buttonImportFar3DModel_Click(object sender, EventArgs e)
		{
			string path = FifaEnvironment.BrowseAndCheckModel();

			if (path == null)
				return;

			// The same flow as the near import, but it stores the far model instead.
			m_CurrentBall.SetBallFarModel(path);

			ReloadBall(m_CurrentBall);
		}

		private void buttonExportFar3DModel_Click(object sender, EventArgs e)
		{
			string fileName = m_CurrentBall.BallFarModelFileName();

			// A null name means there is no far model to export.
			if (fileName != null)
				FifaEnvironment.AskAndExportFromZdata(fileName);
		}

		private void buttonRemoveFar3DModel_Click(object sender, EventArgs e)
		{
			string fileName = m_CurrentBall.BallFarModelFileName();

			// Deletes the far model file, then reloads so the far preview is rebuilt.
			FifaEnvironment.DeleteFromZdata(fileName);

			ReloadBall(m_CurrentBall);
		}

		#endregion

		#region Show 3D

		private void checkShow3DNear_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling either box rebuilds both previews, not just the one that changed.
			Show3DBall();
		}

		private void checkShow3DFar_CheckedChanged(object sender, EventArgs e)
		{
			Show3DBall();
		}

		#endregion

		private void BallForm_Load(object sender, EventArgs e)
		{
			// Set before Preset so that LoadBall calls made from here on are not ignored.
			m_IsLoaded = true;

			// Runs after the flag is set, so the binding happens on a form that already accepts
			// balls.
			Preset();
		}

	}
}
