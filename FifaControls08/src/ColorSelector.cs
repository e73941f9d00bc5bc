/*
 * Builds one bordered label per palette colour in a grid, with OK and Cancel below it. Clicks go
 * through Pick, which stores the index and colour, enables OK and repaints. OnPaint then draws a
 * highlight frame around the chosen swatch. The caller reads SelectedIndex and SelectedColor after
 * the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FifaControls08
{
	/// <summary>
	/// Modal palette picker: the palette is a grid of swatches, the chosen one framed. OK is
	/// possible once a swatch of the palette is chosen; a double click chooses and closes.
	/// </summary>
	public class ColorSelector : Form
	{
		/// <summary>
		/// Each cell is 28 pixels, but a swatch is 22 pixels, which leaves room for the frame that
		/// OnPaint inflates by 2 pixels.
		/// </summary>
		private const int c_Columns = 8;
		private const int c_Cell = 28;

		private Color[] m_Palette;
		private Label[] m_Swatches;
		private Button m_OK;
		private int m_SelectedIndex;
		private Color m_SelectedColor = Color.Empty;

		/// <summary>index is 0-based; one outside the palette starts with nothing chosen.</summary>
		public ColorSelector(Color[] palette, int index)
		{
			m_Palette = palette ?? new Color[0];
			m_Swatches = new Label[m_Palette.Length];
			m_SelectedIndex = index;
			// Ceiling division: 10 colours give (10 + 7) / 8 = 2 rows, and an empty palette gives
			// 0 rows.
			int rows = (m_Palette.Length + c_Columns - 1) / c_Columns;
			for (int i = 0; i < m_Palette.Length; i++)
			{
				// A loop-local copy, so each handler captures its own index instead of the shared
				// loop variable.
				int n = i;
				Label swatch = new Label();
				swatch.BackColor = m_Palette[i];
				swatch.BorderStyle = BorderStyle.FixedSingle;
				swatch.Bounds = new Rectangle(8 + (i % c_Columns) * c_Cell, 8 + (i / c_Columns) * c_Cell, c_Cell - 6, c_Cell - 6);
				swatch.Click += delegate { Pick(n); };
				swatch.DoubleClick += delegate { Pick(n); DialogResult = DialogResult.OK; };
				m_Swatches[i] = swatch;
				Controls.Add(swatch);
			}
			// For example, 8 * 28 + 10 = 234, which puts OK at x = 68 and Cancel at x = 151.
			int width = Math.Max(c_Columns * c_Cell + 10, 180);
			m_OK = new Button();
			m_OK.Text = "OK";
			m_OK.DialogResult = DialogResult.OK;
			m_OK.Bounds = new Rectangle(width - 166, rows * c_Cell + 14, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Bounds = new Rectangle(width - 83, rows * c_Cell + 14, 75, 23);
			Controls.Add(m_OK);
			Controls.Add(cancel);
			AcceptButton = m_OK;
			CancelButton = cancel;
			ClientSize = new Size(width, rows * c_Cell + 45);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Colour";
			// Out of range, SelectedIndex keeps the value passed in while SelectedColor stays
			// Empty.
			if (index >= 0 && index < m_Palette.Length)
				Pick(index);
			else
				m_OK.Enabled = false;
		}

		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
		}

		public Color SelectedColor
		{
			get { return m_SelectedColor; }
		}

		internal void Pick(int index)
		{
			m_SelectedIndex = index;
			m_SelectedColor = m_Palette[index];
			m_OK.Enabled = true;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Guards the starting index, which may lie outside the palette.
			if (m_SelectedIndex < 0 || m_SelectedIndex >= m_Swatches.Length)
				return;
			Rectangle frame = m_Swatches[m_SelectedIndex].Bounds;
			frame.Inflate(2, 2);
			using (Pen pen = new Pen(SystemColors.Highlight, 2))
				e.Graphics.DrawRectangle(pen, frame);
		}
	}
}
