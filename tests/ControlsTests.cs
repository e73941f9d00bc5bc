/*
 * Tests FifaControls08 controls on a real, shown Form. It covers the picker's selection and its
 * Select, Create and Delete callbacks, and the Viewer2D callbacks that accept or refuse an import
 * or a removal. It also covers paging, replacing and saving in MultiViewer2D and the index and
 * colour that ColorSelector returns. Each test adds its control to m_Form through Host. The image
 * files it imports are written to m_Folder, a temp folder unique to the instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FifaControls08;
using FifaLibrary08;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The control rules the programs' jobs rest on, on a real form: the picker's selection and
	/// callbacks, the viewers' import accept/revert, the colour palette.
	/// </summary>
	public class ControlsTests : IDisposable
	{
		private readonly Form m_Form = new Form();
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "FifaTests", Guid.NewGuid().ToString("N"));

		public ControlsTests()
		{
			Directory.CreateDirectory(m_Folder);
		}

		public void Dispose()
		{
			m_Form.Dispose();
		}

		/// <summary>
		/// Shows the form after adding the control, so the control's handle exists and its events
		/// run as they do in the programs.
		/// </summary>
		private T Host<T>(T control) where T : Control
		{
			m_Form.Controls.Add(control);
			m_Form.Show();
			return control;
		}

		private static void Press(Control parent, string text)
		{
			Ui.Find<Button>(parent, b => b.Text == text).PerformClick();
		}

		private static void Strip(Control parent, string text)
		{
			// Clicks the item with the given text on the first ToolStrip found inside the parent.
			Ui.Find<ToolStrip>(parent, t => true).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
		}

		[Fact]
		public void ThePickerKeepsTheCurrentObjectAndFollowsItsCallbacks()
		{
			IdArrayList list = new IdArrayList(typeof(ShortsFont));
			// With ids limited to 1..9 and ids 1, 2 and 3 taken, CreateNewId gives id 4, which is
			// the id checked after New.
			list.MinId = 1;
			list.MaxId = 9;
			foreach (int id in new[] { 1, 2, 3 })
				list.InsertId(new ShortsFont(id));
			PickUpControl picker = Host(new PickUpControl());
			List<object> selected = new List<object>();
			picker.SelectObject = (s, o) => { selected.Add(o); return null; };
			picker.CreateObject = (s, o) => list.CreateNewId();
			picker.DeleteObject = (s, o) => { list.RemoveId((IdObject)o); picker.ObjectList = list; return null; };

			// Assigning the list selects its first object and reports it through SelectObject.
			// Assigning it again keeps the selection on list[2] and does not report another
			// object.
			picker.ObjectList = list;
			Assert.Same(list[0], selected.Last());
			picker.combo.SelectedItem = list[2];
			Assert.Same(list[2], selected.Last());
			picker.ObjectList = list;
			Assert.Same(list[2], picker.combo.SelectedItem);
			Assert.Same(list[2], selected.Last());

			Press(picker, "New");
			Assert.Equal(4, ((IdObject)picker.combo.SelectedItem).Id);
			Assert.Equal(4, picker.combo.Items.Count);
			// The delete callback assigns the list again, so the picker drops the deleted id 4 and
			// returns to list[2].
			Press(picker, "Delete");
			Assert.Equal(3, picker.combo.Items.Count);
			Assert.Same(list[2], picker.combo.SelectedItem);
		}

		[Fact]
		public void AnImportedImageStaysOnlyWhenTheFormAcceptsIt()
		{
			Viewer2D viewer = Host(new Viewer2D());
			Bitmap first = new Bitmap(GameFolder.Png(m_Folder, "first.png", Color.Red));
			viewer.Picture = first;
			bool accept = false;
			viewer.ImageImport = (s, b) => accept;
			viewer.CurrentFolder = m_Folder;
			string blue = GameFolder.Png(m_Folder, "blue.png", Color.Blue);

			// The first import is refused because ImageImport returns false, and the picture stays
			// the same Bitmap object; once the callback accepts, the blue image replaces it.
			Ui.Handling(() => viewer.buttonImportImage.PerformClick(), Ui.Choose(blue));
			Assert.Same(first, viewer.Picture);
			accept = true;
			Ui.Handling(() => viewer.buttonImportImage.PerformClick(), Ui.Choose(blue));
			Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)viewer.Picture).GetPixel(1, 1).ToArgb());

			string exported = Path.Combine(m_Folder, "out.png");
			Ui.Handling(() => viewer.buttonExportImage.PerformClick(), Ui.Choose(exported));
			Assert.Equal(Color.Blue.ToArgb(), new Bitmap(exported).GetPixel(1, 1).ToArgb());
			// Remove clears the picture only because ImageDelete returns true.
			viewer.ImageDelete = s => true;
			viewer.buttonRemove.PerformClick();
			Assert.Null(viewer.Picture);
		}

		[Fact]
		public void TheMultiViewerPagesReplacesAndSavesThroughItsCallback()
		{
			MultiViewer2D viewer = Host(new MultiViewer2D());
			Fsh fsh = new Fsh(new BinaryReader(new MemoryStream(GameFolder.Fsh(4, Color.Red, Color.Yellow))));
			viewer.Fsh = fsh;
			Fsh saved = null;
			viewer.FshSave = (s, f) => { saved = f; return true; };
			// The ">" button moves to image 1, so "I+" replaces that image. Save passes the same
			// Fsh object to FshSave, with image 1 now green and image 0 still red.
			Strip(viewer, ">");
			Ui.Handling(() => Strip(viewer, "I+"), Ui.Choose(GameFolder.Png(m_Folder, "green.png", Color.Green)));
			Strip(viewer, "Save");
			Assert.Same(fsh, saved);
			Assert.Equal(Color.Green.ToArgb(), saved.GetBitmap(1).GetPixel(1, 1).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), saved.GetBitmap(0).GetPixel(1, 1).ToArgb());
		}

		[Fact]
		public void TheColourSelectorGivesBackTheChosenIndexAndColour()
		{
			Color[] palette = { Color.Red, Color.Green, Color.Blue };
			ColorSelector selector = new ColorSelector(palette, 0);
			// The double-clicked label is the one coloured Blue, entry 2 of the palette, so both
			// the index and the colour come back from it.
			Ui.Handling(() => selector.ShowDialog(), dialog =>
				Ui.Call(Ui.Find<Label>(dialog, l => l.BackColor == Color.Blue), "OnDoubleClick", EventArgs.Empty));
			Assert.Equal(2, selector.SelectedIndex);
			Assert.Equal(Color.Blue, selector.SelectedColor);
		}
	}
}
