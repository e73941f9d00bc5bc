using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;

namespace FifaControls08
{
	/// <summary>
	/// Shows one game image above a 25-px strip of buttons (import image, import .fsh, export
	/// image, export .fsh, remove). The form reads and writes the game files in the handler
	/// fields; a button whose handler is null does nothing.
	/// </summary>
	public class Viewer2D : UserControl
	{
		public delegate bool FshImportHandler(object sender, Fsh fsh);
		public delegate bool FshExportHandler(object sender);
		public delegate bool ImageImportHandler(object sender, Bitmap bitmap);
		public delegate bool ImageDeleteHandler(object sender);

		/// <summary>
		/// Scale of the game image against ImageSize. The designers use several names for the
		/// same scale, so the names are aliases.
		/// </summary>
		public enum SizeMultiplier
		{
			None = 0,
			x1 = 1, Normal = 1, NormalSize = 1,
			x2 = 2, Times2 = 2, Medium = 2,
			Tripple = 3,
			x4 = 4, X4 = 4, Big = 4,
			MAX_SIZE = 8
		}

		internal const string c_ImageFilter = "Image files (*.png;*.bmp;*.jpg;*.gif)|*.png;*.bmp;*.jpg;*.jpeg;*.gif|All files (*.*)|*.*";
		internal const string c_FshFilter = "FSH files (*.fsh)|*.fsh|All files (*.*)|*.*";
		private const string c_SaveFilter = "PNG image (*.png)|*.png|BMP image (*.bmp)|*.bmp|JPEG image (*.jpg)|*.jpg";

		public FshImportHandler FshImport;
		public FshExportHandler FshExport;
		public ImageImportHandler ImageImport;
		public ImageDeleteHandler ImageDelete;

		public ToolStripButton buttonImportImage;
		public ToolStripButton buttonImportFsh;
		public ToolStripButton buttonExportImage;
		public ToolStripButton buttonExportFsh;
		public ToolStripButton buttonRemove;

		private Panel m_Panel;
		private ToolStrip m_Strip;
		private bool m_ButtonStripVisible = true;
		private bool m_AutoTransparency;
		private Size m_ImageSize;
		private SizeMultiplier m_ImageSizeMultiplier;
		private string m_CurrentFolder;

		public Viewer2D()
		{
			m_Panel = new Panel();
			m_Panel.Dock = DockStyle.Fill;
			m_Strip = CreateStrip();
			buttonImportImage = AddButton(m_Strip, "I+", "Import image", delegate { AskImportImage(); });
			buttonImportFsh = AddButton(m_Strip, "F+", "Import .fsh", delegate { AskImportFsh(); });
			buttonExportImage = AddButton(m_Strip, "I>", "Export image", delegate { AskExportImage(); });
			buttonExportFsh = AddButton(m_Strip, "F>", "Export .fsh", delegate { ExportFsh(); });
			buttonRemove = AddButton(m_Strip, "X", "Remove", delegate { Remove(); });
			Controls.Add(m_Panel);
			Controls.Add(m_Strip);
		}

		public Image Picture
		{
			get { return m_Panel.BackgroundImage; }
			set { m_Panel.BackgroundImage = value; }
		}

		public ImageLayout ImageLayout
		{
			get { return m_Panel.BackgroundImageLayout; }
			set { m_Panel.BackgroundImageLayout = value; }
		}

		public bool ButtonStripVisible
		{
			get { return m_ButtonStripVisible; }
			set { m_ButtonStripVisible = value; m_Strip.Visible = value; }
		}

		/// <summary>Imported images get the colour of their top-left pixel made transparent.</summary>
		public bool AutoTransparency
		{
			get { return m_AutoTransparency; }
			set { m_AutoTransparency = value; }
		}

		/// <summary>Size of the game image shown here, as the designers state it.</summary>
		public Size ImageSize
		{
			get { return m_ImageSize; }
			set { m_ImageSize = value; }
		}

		public SizeMultiplier ImageSizeMultiplier
		{
			get { return m_ImageSizeMultiplier; }
			set { m_ImageSizeMultiplier = value; }
		}

		/// <summary>Folder the file dialogs open in; it follows the last file chosen.</summary>
		public string CurrentFolder
		{
			get { return m_CurrentFolder; }
			set { m_CurrentFolder = value; }
		}

		private void AskImportImage()
		{
			if (ImageImport == null)
				return;
			string path = AskFile(new OpenFileDialog(), c_ImageFilter, ref m_CurrentFolder);
			if (path != null)
				Guard(delegate { ImportImage(path); });
		}

		private void AskImportFsh()
		{
			if (FshImport == null)
				return;
			string path = AskFile(new OpenFileDialog(), c_FshFilter, ref m_CurrentFolder);
			if (path != null)
				Guard(delegate { ImportFsh(path); });
		}

		private void AskExportImage()
		{
			if (Picture == null)
				return;
			string path = AskFile(new SaveFileDialog(), c_SaveFilter, ref m_CurrentFolder);
			if (path != null)
				Guard(delegate { SaveImage(Picture, path); });
		}

		/// <summary>
		/// The image is shown before the handler runs, since handlers read Picture back. When the
		/// handler refuses, the previous image returns unless the handler set another one.
		/// </summary>
		internal bool ImportImage(string path)
		{
			Bitmap bitmap = LoadBitmap(path, m_AutoTransparency);
			Image previous = Picture;
			Picture = bitmap;
			if (ImageImport != null && ImageImport(this, bitmap))
				return true;
			if (Picture == bitmap)
				Picture = previous;
			return false;
		}

		/// <summary>On success the first image of the fsh is shown unless the handler set one.</summary>
		internal bool ImportFsh(string path)
		{
			Fsh fsh = new Fsh(path);
			Image previous = Picture;
			if (FshImport == null || !FshImport(this, fsh))
				return false;
			if (Picture == previous)
				Picture = fsh.GetBitmap(0);
			return true;
		}

		internal bool ExportFsh()
		{
			return FshExport != null && FshExport(this);
		}

		/// <summary>The image is cleared when the handler agrees, unless it showed another one.</summary>
		internal bool Remove()
		{
			Image previous = Picture;
			if (ImageDelete == null || !ImageDelete(this))
				return false;
			if (Picture == previous)
				Picture = null;
			return true;
		}

		internal static ToolStrip CreateStrip()
		{
			ToolStrip strip = new ToolStrip();
			strip.Dock = DockStyle.Bottom;
			strip.AutoSize = false;
			strip.Height = 25;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Padding = new Padding(0);
			strip.Font = new Font(SystemFonts.DefaultFont.FontFamily, 6.5F);
			return strip;
		}

		internal static ToolStripButton AddButton(ToolStrip strip, string text, string toolTip, EventHandler click)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.ToolTipText = toolTip;
			button.AutoSize = false;
			button.Size = new Size(25, 22);
			button.Margin = new Padding(0);
			button.Padding = new Padding(0);
			button.Click += click;
			strip.Items.Add(button);
			return button;
		}

		/// <summary>Shows the dialog and returns the chosen file or null; folder follows the choice.</summary>
		internal static string AskFile(FileDialog dialog, string filter, ref string folder)
		{
			using (dialog)
			{
				dialog.Filter = filter;
				if (folder != null && Directory.Exists(folder))
					dialog.InitialDirectory = folder;
				if (dialog.ShowDialog() != DialogResult.OK)
					return null;
				folder = Path.GetDirectoryName(dialog.FileName);
				return dialog.FileName;
			}
		}

		/// <summary>Reads an image file into a 32-bit bitmap that does not keep the file open.</summary>
		internal static Bitmap LoadBitmap(string path, bool autoTransparency)
		{
			Bitmap bitmap;
			using (Image image = Image.FromFile(path))
				bitmap = new Bitmap(image);
			return autoTransparency ? FifaUtil.MakeAutoTransparent(bitmap) : bitmap;
		}

		/// <summary>Saves in the format named by the extension; PNG when it names none known.</summary>
		internal static void SaveImage(Image image, string path)
		{
			string ext = Path.GetExtension(path).ToLowerInvariant();
			ImageFormat format = ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png;
			image.Save(path, format);
		}

		/// <summary>Runs a step on a file the user chose; a file that cannot be read is reported, not thrown.</summary>
		internal static void Guard(MethodInvoker step)
		{
			try
			{
				step();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
