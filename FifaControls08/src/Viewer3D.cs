// Stand-in for the 3D renderer, which is not rebuilt here: it keeps the .x file it is handed and
// the camera and light settings, draws the file name, and Photo() snapshots that drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls08
{
	public class Viewer3D : UserControl
	{
		private string m_CurrentFile;

		public Viewer3D()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public float LightDirectionZ { get; set; }
		public float LightX { get; set; }
		public float LightY { get; set; }
		public float LightZ { get; set; }
		public float ViewX { get; set; }
		public float ViewY { get; set; }
		public float ViewZ { get; set; }

		/// <summary>The .x file last handed to Show3D, or null after ShowEmpty.</summary>
		public string CurrentFile
		{
			get { return m_CurrentFile; }
		}

		public void Show3D(string xFilePath)
		{
			m_CurrentFile = xFilePath;
			Invalidate();
		}

		public void ShowEmpty()
		{
			m_CurrentFile = null;
			Invalidate();
		}

		/// <summary>The view at the control's size on a BackColor ground, so the ground can be keyed out.</summary>
		public Bitmap Photo()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(BackColor);
				Draw(g, bitmap.Size);
			}
			return bitmap;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, ClientSize);
		}

		private void Draw(Graphics g, Size size)
		{
			if (m_CurrentFile == null)
				return;
			string name = m_CurrentFile.Substring(m_CurrentFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(ForeColor))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(name, Font, brush, new RectangleF(0, 0, size.Width, size.Height), format);
			}
		}
	}
}
