/*
 * Lets the user search archives for files whose names match a typed wildcard, then act on one hit.
 * Search picks which archives to read from the main form. It fills the list with one row per
 * match, keeping the FifaFile in the row's Tag, and sets the status count. SelectedFile reads that
 * Tag back for Go to, Edit and double click. Go to stores the file's index in its own archive and
 * sets DialogResult to OK, so a caller reads Goto after an OK result; Edit leaves the dialog open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;

namespace FileMaster08
{
	/// <summary>
	/// Finds the archived files whose name matches a wildcard (* and ?) in the archives (*.big,
	/// *.viv) of the main form's current folder and its subfolders. "Go to" closes with OK and sets
	/// Goto to the chosen file's index in its archive; "Edit" (or a double click) exports the chosen
	/// file to the export folder and opens it in its editor.
	/// </summary>
	public class FormSearch : System.Windows.Forms.Form
	{
		private FileMasterForm m_MasterForm;
		/// <summary>
		/// Stays -1 unless Go to runs with a row selected, so after Close or Edit the caller still
		/// reads -1.
		/// </summary>
		private int m_Goto = -1;
		private System.Windows.Forms.TextBox textWildcard;
		private System.Windows.Forms.ListView listResults;
		private System.Windows.Forms.Label labelStatus;

		public int Goto
		{
			get { return m_Goto; }
		}

		public FormSearch(FileMasterForm masterForm)
		{
			m_MasterForm = masterForm;

			Label labelFolder = new Label();
			labelFolder.Location = new Point(8, 8);
			labelFolder.Size = new Size(544, 16);
			// The folder text is read once here, while Search reads the main form's values each
			// time it runs.
			labelFolder.Text = "Search in " + masterForm.CurrentFolder;

			textWildcard = new TextBox();
			textWildcard.Name = "textWildcard";
			textWildcard.Location = new Point(8, 28);
			textWildcard.Size = new Size(460, 20);
			textWildcard.Text = "*";

			Button buttonSearch = new Button();
			buttonSearch.Location = new Point(476, 27);
			buttonSearch.Size = new Size(75, 23);
			buttonSearch.Text = "Search";
			buttonSearch.Click += new EventHandler(this.buttonSearch_Click);

			listResults = new ListView();
			listResults.Name = "listResults";
			listResults.Location = new Point(8, 56);
			listResults.Size = new Size(544, 240);
			listResults.View = View.Details;
			listResults.FullRowSelect = true;
			listResults.MultiSelect = false;
			listResults.HideSelection = false;
			listResults.Columns.Add("Archive", 300);
			listResults.Columns.Add("Name", 220);
			// A double click on a row runs the same handler as Edit.
			listResults.DoubleClick += new EventHandler(this.buttonEdit_Click);

			labelStatus = new Label();
			labelStatus.Location = new Point(8, 308);
			labelStatus.Size = new Size(250, 16);

			Button buttonGoto = new Button();
			buttonGoto.Location = new Point(316, 304);
			buttonGoto.Size = new Size(75, 23);
			buttonGoto.Text = "Go to";
			buttonGoto.Click += new EventHandler(this.buttonGoto_Click);

			Button buttonEdit = new Button();
			buttonEdit.Location = new Point(396, 304);
			buttonEdit.Size = new Size(75, 23);
			buttonEdit.Text = "Edit";
			buttonEdit.Click += new EventHandler(this.buttonEdit_Click);

			Button buttonClose = new Button();
			buttonClose.Location = new Point(476, 304);
			buttonClose.Size = new Size(75, 23);
			buttonClose.Text = "Close";
			// Close has DialogResult Cancel, so it ends a modal showing without touching m_Goto.
			buttonClose.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { labelFolder, textWildcard, buttonSearch, listResults, labelStatus, buttonGoto, buttonEdit, buttonClose });
			AcceptButton = buttonSearch;
			CancelButton = buttonClose;
			Name = "FormSearch";
			Text = "File Master 08 - Search";
			ClientSize = new Size(560, 336);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Lists and returns the matching files; each keeps its archive (FifaFile.Archive).
		/// </summary>
		/// <summary>
		/// Searches the archive the main window lists, or else every archive under its current
		/// folder.
		/// </summary>
		public FifaFile[] Search(string wildcard)
		{
			ArrayList archives = new ArrayList();
			// When the main form has an archive open, only that archive is searched. Otherwise
			// every *.big and then every *.viv file under CurrentFolder, subfolders included, is
			// opened as a FifaBigFile, in that order.
			if (m_MasterForm.CurrentBigFile != null)
				archives.Add(m_MasterForm.CurrentBigFile);
			else
				foreach (string pattern in new string[] { "*.big", "*.viv" })
					foreach (string path in Directory.GetFiles(m_MasterForm.CurrentFolder, pattern, SearchOption.AllDirectories))
						archives.Add(new FifaBigFile(path));
			ArrayList found = new ArrayList();
			// Rows from an earlier search are removed, so the list and the returned array hold the
			// same matches in the same order.
			listResults.Items.Clear();
			foreach (FifaBigFile big in archives)
			{
				foreach (FifaFile f in big.GetArchivedFiles(wildcard))
				{
					ListViewItem item = listResults.Items.Add(big.PhysicalName);
					item.SubItems.Add(f.Name);
					// The Tag keeps the FifaFile, including its Archive, so SelectedFile can get
					// it back from the row.
					item.Tag = f;
					found.Add(f);
				}
			}
			// Two matches give "2 file(s) found"; no match gives "0 file(s) found" and an empty
			// array.
			labelStatus.Text = found.Count.ToString() + " file(s) found";
			return (FifaFile[])found.ToArray(typeof(FifaFile));
		}

		private FifaFile SelectedFile
		{
			// MultiSelect is off, so at most one row is selected; null means no row, and both
			// button handlers then do nothing.
			get { return listResults.SelectedItems.Count > 0 ? (FifaFile)listResults.SelectedItems[0].Tag : null; }
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			Search(textWildcard.Text);
			Cursor = Cursors.Default;
		}

		private void buttonGoto_Click(object sender, EventArgs e)
		{
			FifaFile f = SelectedFile;
			if (f == null)
				return;
			// The index is looked up by name in the archive the file came from, not in the main
			// form's current archive.
			m_Goto = f.Archive.GetArchivedFileIndex(f.Name);
			DialogResult = DialogResult.OK;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			FifaFile f = SelectedFile;
			if (f == null)
				return;
			// The file is exported first, then the exported copy at ExportFolder\Name is passed to
			// EditFile; Goto is left unchanged.
			f.Archive.ExportFile(f.Name, m_MasterForm.ExportFolder);
			m_MasterForm.EditFile(m_MasterForm.ExportFolder + "\\" + f.Name);
		}
	}
}
