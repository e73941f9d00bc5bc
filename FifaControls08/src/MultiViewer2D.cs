using System.Drawing;
using System.Windows.Forms;
using FifaLibrary08;

namespace FifaControls08
{
	/// <summary>
	/// Pages through the images of an fsh under a caption. One image at a time can be replaced
	/// in the fsh held here; the form writes the whole fsh back in FshSave or exports the game
	/// file in FshExport.
	/// </summary>
	public class MultiViewer2D : UserControl
	{
		public delegate bool FshExportHandler(object sender);
		public delegate bool FshSaveHandler(object sender, Fsh fsh);

		public FshExportHandler FshExport;
		public FshSaveHandler FshSave;

		private Label m_Label;
		private Panel m_Panel;
		private ToolStripButton m_Previous;
		private ToolStripButton m_Next;
		private ToolStripButton m_Replace;
		private ToolStripButton m_Save;
		private ToolStripButton m_Export;
		private Fsh m_Fsh;
		private int m_Index;
		private string m_LabelText = string.Empty;
		private bool m_AutoTransparency;
		private bool m_CheckBitmapSize;
		private string m_Folder;

		public MultiViewer2D()
		{
			m_Panel = new Panel();
			m_Panel.Dock = DockStyle.Fill;
			m_Panel.BackgroundImageLayout = ImageLayout.Zoom;
			m_Label = new Label();
			m_Label.Dock = DockStyle.Top;
			m_Label.Height = 15;
			m_Label.TextAlign = ContentAlignment.MiddleCenter;
			ToolStrip strip = Viewer2D.CreateStrip();
			m_Previous = Viewer2D.AddButton(strip, "<", "Previous image", delegate { ShowImage(m_Index - 1); });
			m_Next = Viewer2D.AddButton(strip, ">", "Next image", delegate { ShowImage(m_Index + 1); });
			m_Replace = Viewer2D.AddButton(strip, "I+", "Replace this image", delegate { AskReplaceImage(); });
			m_Save = Viewer2D.AddButton(strip, "Save", "Save the .fsh", delegate { Save(); });
			m_Export = Viewer2D.AddButton(strip, "F>", "Export the .fsh", delegate { Export(); });
			Controls.Add(m_Panel);
			Controls.Add(m_Label);
			Controls.Add(strip);
			ShowImage(0);
		}

		public Fsh Fsh
		{
			get { return m_Fsh; }
			set { m_Fsh = value; ShowImage(0); }
		}

		public string LabelText
		{
			get { return m_LabelText; }
			set { m_LabelText = value; ShowImage(m_Index); }
		}

		/// <summary>Replacing images get the colour of their top-left pixel made transparent.</summary>
		public bool AutoTransparency
		{
			get { return m_AutoTransparency; }
			set { m_AutoTransparency = value; }
		}

		/// <summary>A replacing image must have the size of the image it replaces.</summary>
		public bool CheckBitmapSize
		{
			get { return m_CheckBitmapSize; }
			set { m_CheckBitmapSize = value; }
		}

		private int Count
		{
			get { return m_Fsh == null || m_Fsh.FshImages == null ? 0 : m_Fsh.FshImages.Length; }
		}

		internal void ShowImage(int index)
		{
			int count = Count;
			m_Index = count == 0 ? -1 : System.Math.Max(0, System.Math.Min(index, count - 1));
			m_Panel.BackgroundImage = m_Index < 0 ? null : m_Fsh.GetBitmap(m_Index);
			m_Label.Text = count == 0 ? m_LabelText : m_LabelText + "  " + (m_Index + 1) + "/" + count;
			m_Previous.Enabled = m_Index > 0;
			m_Next.Enabled = m_Index < count - 1;
			m_Replace.Enabled = m_Index >= 0;
			m_Save.Enabled = m_Fsh != null;
			m_Export.Enabled = m_Fsh != null;
		}

		private void AskReplaceImage()
		{
			if (m_Index < 0)
				return;
			string path = Viewer2D.AskFile(new OpenFileDialog(), Viewer2D.c_ImageFilter, ref m_Folder);
			if (path != null)
				Viewer2D.Guard(delegate
				{
					if (!ReplaceImage(path))
						MessageBox.Show("The image must be " + m_Fsh.GetBitmap(m_Index).Width + "x" + m_Fsh.GetBitmap(m_Index).Height + ".", m_LabelText);
				});
		}

		/// <summary>Puts the image file in place of the image shown; false if its size is refused.</summary>
		internal bool ReplaceImage(string path)
		{
			Bitmap bitmap = Viewer2D.LoadBitmap(path, m_AutoTransparency);
			if (m_CheckBitmapSize && bitmap.Size != m_Fsh.GetBitmap(m_Index).Size)
				return false;
			m_Fsh.ReplaceBitmap(bitmap, m_Index);
			ShowImage(m_Index);
			return true;
		}

		internal bool Save()
		{
			return m_Fsh != null && FshSave != null && FshSave(this, m_Fsh);
		}

		internal bool Export()
		{
			return FshExport != null && FshExport(this);
		}
	}
}
