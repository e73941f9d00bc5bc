/*
 * Shows the TV overlay graphics of the game data for viewing and editing: one indicator image from
 * zdata and four popup FSH sets (formation, scorers, statistics, substitution) from GUI .big
 * files. The constructor connects each viewer's import, export and save callbacks to small methods
 * that pass fixed file names to FifaEnvironment. Reading the files is gated twice: m_IsLoaded must
 * have been set by the Load handler, and Preset also requires the form to be visible. Clean clears
 * both, and the pickup control's refresh button reloads through the same LoadTv path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FifaLibrary08;

namespace ManagerMaster08
{
	/// <summary>
	/// Summary description for TvForm.
	/// </summary>
	public class TvForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by the Load handler and cleared by Clean; LoadTv reads nothing while it is
		/// false.
		/// </summary>
		private bool m_IsLoaded;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel flowPanelTv;
		private System.Windows.Forms.GroupBox groupIndicators;
		private FifaControls08.Viewer2D viewer2DIndicators;
		private FifaControls08.MultiViewer2D multiViewer2DFormation;
		private FifaControls08.MultiViewer2D multiViewer2DGscorer;
		private FifaControls08.MultiViewer2D multiViewer2DStats;
		private FifaControls08.MultiViewer2D multiViewer2DSubstitution;
		private FifaControls08.PickUpControl pickUpControl1;

		public TvForm()
		{
			// The form starts hidden, so Preset does nothing until it is shown.
			this.Visible = false;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Pickup
			this.pickUpControl1.RefreshObject = new FifaControls08.PickUpControl.PickUpCallback(this.RefreshTv);
			
			// Indicators
			this.viewer2DIndicators.FshImport = new FifaControls08.Viewer2D.FshImportHandler(this.ImportFshIndicators);
			// Indicator callbacks all target to23_s.fsh, the file LoadTv reads for this viewer.
			this.viewer2DIndicators.FshExport = new FifaControls08.Viewer2D.FshExportHandler(this.ExportFshIndicators);
			this.viewer2DIndicators.ImageImport = new FifaControls08.Viewer2D.ImageImportHandler(this.ImportImageIndicators);
			
			// Tv - Substitution
			this.multiViewer2DSubstitution.FshSave = new FifaControls08.MultiViewer2D.FshSaveHandler(this.FshSaveSubstitution);
			this.multiViewer2DSubstitution.FshExport = 	new FifaControls08.MultiViewer2D.FshExportHandler(this.FshExportSubstitution);

			// Tv - Formation
			this.multiViewer2DFormation.FshSave = new FifaControls08.MultiViewer2D.FshSaveHandler(this.FshSaveFormation);
			this.multiViewer2DFormation.FshExport = 	new FifaControls08.MultiViewer2D.FshExportHandler(this.FshExportFormation);
		
			// Tv - Score
			this.multiViewer2DGscorer.FshSave = new FifaControls08.MultiViewer2D.FshSaveHandler(this.FshSaveScore);
			this.multiViewer2DGscorer.FshExport = 	new FifaControls08.MultiViewer2D.FshExportHandler(this.FshExportScore);

			// Tv - Stats
			this.multiViewer2DStats.FshSave = new FifaControls08.MultiViewer2D.FshSaveHandler(this.FshSaveStats);
			this.multiViewer2DStats.FshExport = 	new FifaControls08.MultiViewer2D.FshExportHandler(this.FshExportStats);
		}

		public void Clean()
		{
			this.Visible = false;
			this.m_IsLoaded = false;
		}

		public void Preset()
		{
			if (!this.Visible)
			{
				return;
			}
			this.LoadTv();
		}

		
		/// <summary>
		/// The pickup callback type requires a Stadium result; this form has nothing to hand back,
		/// so it returns null after reloading.
		/// </summary>
		private FifaLibrary08.Stadium RefreshTv(object sender, object obj)
		{
			this.LoadTv();
			return null;
		}
		
		private void LoadTv()
		{
			// Before the Load handler has run, or after Clean, this returns without touching any
			// game file.
			if (!this.m_IsLoaded)
			{
				return;
			}
			
			// Indicators
			this.viewer2DIndicators.Picture = FifaLibrary08.FifaEnvironment.GetBmpFromZdata("to23_s.fsh", 0);
			
			// Formation
			this.multiViewer2DFormation.Fsh = FifaEnvironment.GetFshFromGui("data/gui/popups/formatio.big");

			// Scorers
			this.multiViewer2DGscorer.Fsh = FifaEnvironment.GetFshFromGui("data/gui/popups/gscorers.big");

			// Stats
			this.multiViewer2DStats.Fsh = FifaEnvironment.GetFshFromGui("data/gui/popups/stats.big");

			// Substitution
			this.multiViewer2DSubstitution.Fsh = FifaEnvironment.GetFshFromGui("data/gui/popups/substitu.big");
		}

		/// <summary>
		/// Export takes the popup path without extension; AskAndExportFromGui is handed just this
		/// name.
		/// </summary>
		private bool FshExportFormation(object sender)
		{
			string name= "data/gui/popups/formatio";
			return FifaEnvironment.AskAndExportFromGui(name);
		}

		/// <summary>
		/// Save passes the base name and the popups folder separately, always with index 0; the
		/// other three popups repeat this pattern with their own base name.
		/// </summary>
		private bool FshSaveFormation(object sender, FifaLibrary08.Fsh fsh)
		{
			string file = "formatio";
			return FifaEnvironment.ImportFshIntoGui(file, 0, fsh, "data/gui/popups/");
		}

		private bool FshExportScore(object sender)
		{
			string name= "data/gui/popups/gscorers";
			return FifaEnvironment.AskAndExportFromGui(name);
		}

		private bool FshSaveScore(object sender, FifaLibrary08.Fsh fsh)
		{
			string file = "gscorers";
			return FifaEnvironment.ImportFshIntoGui(file, 0, fsh, "data/gui/popups/");
		}

		private bool FshExportSubstitution(object sender)
		{
			string name= "data/gui/popups/substitu";
			return FifaEnvironment.AskAndExportFromGui(name);
		}

		private bool FshSaveSubstitution(object sender, FifaLibrary08.Fsh fsh)
		{
			string file = "substitu";
			return FifaEnvironment.ImportFshIntoGui(file, 0, fsh, "data/gui/popups/");
		}

		private bool FshExportStats(object sender)
		{
			string name= "data/gui/popups/stats";
			return FifaEnvironment.AskAndExportFromGui(name);
		}

		private bool FshSaveStats(object sender, FifaLibrary08.Fsh fsh)
		{
			string file = "stats";
			return FifaEnvironment.ImportFshIntoGui(file, 0, fsh, "data/gui/popups/");
		}

		/// <summary>
		/// Replaces the whole to23_s.fsh with the given FSH, while ImportImageIndicators writes a
		/// single bitmap into index 0.
		/// </summary>
		private bool ImportFshIndicators(object sender, Fsh fsh)
		{
			return FifaEnvironment.ImportFshIntoZdataAs(fsh, "to23_s.fsh");
		}

		private bool ImportImageIndicators(object sender, Bitmap bitmap)
		{
			return FifaEnvironment.ImportBmpIntoZdata("to23_s.fsh", 0, bitmap);
		}

		private bool ExportFshIndicators(object sender)
		{
			return FifaEnvironment.AskAndExportFromZdata("to23_s.fsh");
		}

		private void TvForm_Load(object sender, System.EventArgs e)
		{
			// The flag must be set before Preset, otherwise LoadTv would return at once and the
			// viewers would stay empty.
			this.m_IsLoaded = true;
			this.Preset();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null here and the
				// check avoids a null dereference.
				if(components != null)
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
			this.flowPanelTv = new System.Windows.Forms.FlowLayoutPanel();
			this.groupIndicators = new System.Windows.Forms.GroupBox();
			this.viewer2DIndicators = new FifaControls08.Viewer2D();
			this.multiViewer2DFormation = new FifaControls08.MultiViewer2D();
			this.multiViewer2DGscorer = new FifaControls08.MultiViewer2D();
			this.multiViewer2DStats = new FifaControls08.MultiViewer2D();
			this.multiViewer2DSubstitution = new FifaControls08.MultiViewer2D();
			this.pickUpControl1 = new FifaControls08.PickUpControl();
			this.flowPanelTv.SuspendLayout();
			this.groupIndicators.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowPanelTv
			// 
			this.flowPanelTv.AutoScroll = true;
			this.flowPanelTv.Controls.Add(this.groupIndicators);
			this.flowPanelTv.Controls.Add(this.multiViewer2DFormation);
			this.flowPanelTv.Controls.Add(this.multiViewer2DGscorer);
			this.flowPanelTv.Controls.Add(this.multiViewer2DStats);
			this.flowPanelTv.Controls.Add(this.multiViewer2DSubstitution);
			this.flowPanelTv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowPanelTv.Location = new System.Drawing.Point(0, 25);
			this.flowPanelTv.Name = "flowPanelTv";
			this.flowPanelTv.Size = new System.Drawing.Size(733, 467);
			this.flowPanelTv.TabIndex = 0;
			// 
			// groupIndicators
			// 
			this.groupIndicators.Controls.Add(this.viewer2DIndicators);
			this.groupIndicators.Location = new System.Drawing.Point(3, 3);
			this.groupIndicators.Name = "groupIndicators";
			this.groupIndicators.Size = new System.Drawing.Size(269, 304);
			this.groupIndicators.TabIndex = 0;
			this.groupIndicators.TabStop = false;
			this.groupIndicators.Text = "Indicators";
			// 
			// viewer2DIndicators
			// 
			this.viewer2DIndicators.AutoTransparency = true;
			this.viewer2DIndicators.BackColor = System.Drawing.Color.Transparent;
			this.viewer2DIndicators.ButtonStripVisible = true;
			this.viewer2DIndicators.ImageLayout = System.Windows.Forms.ImageLayout.None;
			this.viewer2DIndicators.ImageSize = new System.Drawing.Size(256, 256);
			this.viewer2DIndicators.ImageSizeMultiplier = FifaControls08.Viewer2D.SizeMultiplier.x1;
			this.viewer2DIndicators.Location = new System.Drawing.Point(6, 18);
			this.viewer2DIndicators.Name = "viewer2DIndicators";
			this.viewer2DIndicators.Picture = null;
			this.viewer2DIndicators.Size = new System.Drawing.Size(256, 281);
			this.viewer2DIndicators.TabIndex = 0;
			// 
			// multiViewer2DFormation
			// 
			this.multiViewer2DFormation.AutoTransparency = false;
			this.multiViewer2DFormation.CheckBitmapSize = false;
			this.multiViewer2DFormation.Fsh = null;
			this.multiViewer2DFormation.LabelText = "Formation";
			this.multiViewer2DFormation.Location = new System.Drawing.Point(278, 3);
			this.multiViewer2DFormation.Name = "multiViewer2DFormation";
			this.multiViewer2DFormation.Size = new System.Drawing.Size(128, 150);
			this.multiViewer2DFormation.TabIndex = 1;
			// 
			// multiViewer2DGscorer
			// 
			this.multiViewer2DGscorer.AutoTransparency = false;
			this.multiViewer2DGscorer.CheckBitmapSize = false;
			this.multiViewer2DGscorer.Fsh = null;
			this.multiViewer2DGscorer.LabelText = "Score";
			this.multiViewer2DGscorer.Location = new System.Drawing.Point(412, 3);
			this.multiViewer2DGscorer.Name = "multiViewer2DGscorer";
			this.multiViewer2DGscorer.Size = new System.Drawing.Size(128, 150);
			this.multiViewer2DGscorer.TabIndex = 2;
			// 
			// multiViewer2DStats
			// 
			this.multiViewer2DStats.AutoTransparency = false;
			this.multiViewer2DStats.CheckBitmapSize = false;
			this.multiViewer2DStats.Fsh = null;
			this.multiViewer2DStats.LabelText = "Statistics";
			this.multiViewer2DStats.Location = new System.Drawing.Point(546, 3);
			this.multiViewer2DStats.Name = "multiViewer2DStats";
			this.multiViewer2DStats.Size = new System.Drawing.Size(128, 150);
			this.multiViewer2DStats.TabIndex = 3;
			// 
			// multiViewer2DSubstitution
			// 
			this.multiViewer2DSubstitution.AutoTransparency = false;
			this.multiViewer2DSubstitution.CheckBitmapSize = false;
			this.multiViewer2DSubstitution.Fsh = null;
			this.multiViewer2DSubstitution.LabelText = "Substitution";
			this.multiViewer2DSubstitution.Location = new System.Drawing.Point(3, 313);
			this.multiViewer2DSubstitution.Name = "multiViewer2DSubstitution";
			this.multiViewer2DSubstitution.Size = new System.Drawing.Size(128, 150);
			this.multiViewer2DSubstitution.TabIndex = 4;
			// 
			// pickUpControl1
			// 
			this.pickUpControl1.BackColor = System.Drawing.SystemColors.Control;
			this.pickUpControl1.CloneButtonEnabled = false;
			this.pickUpControl1.CreateButtonEnabled = false;
			this.pickUpControl1.CurrentIndex = 0;
			this.pickUpControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pickUpControl1.FilterByList = null;
			this.pickUpControl1.FilterEnabled = false;
			this.pickUpControl1.FilterValues = null;
			this.pickUpControl1.Location = new System.Drawing.Point(0, 0);
			this.pickUpControl1.MainSelectionEnabled = false;
			this.pickUpControl1.Name = "pickUpControl1";
			this.pickUpControl1.ObjectList = null;
			this.pickUpControl1.RefreshButtonEnabled = true;
			this.pickUpControl1.RemoveButtonEnabled = false;
			this.pickUpControl1.SearchEnabled = false;
			this.pickUpControl1.Size = new System.Drawing.Size(733, 25);
			this.pickUpControl1.TabIndex = 5;
			this.pickUpControl1.WizardButtonEnabled = false;
			this.pickUpControl1.YoungPlayersEnabled = false;
			// 
			// TvForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(733, 492);
			this.Controls.Add(this.flowPanelTv);
			this.Controls.Add(this.pickUpControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TvForm";
			this.Text = "TV";
			this.Load += new System.EventHandler(this.TvForm_Load);
			this.flowPanelTv.ResumeLayout(false);
			this.groupIndicators.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
