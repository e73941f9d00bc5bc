/*
 * Patch loader window that subclasses specialise by passing the index DataSet, its file name and
 * the list columns, and by turning each index row into a list item whose Tag they later receive.
 * Opening a patch clears the last extraction, the list and the index before unzipping, so only one
 * patch is shown at a time. Loading hands over the checked Tags in list order and closes the form.
 * Closing deletes the extraction folder.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace SoundMaster
{
	/// <summary>
	/// Base of the patch loaders. A patch (.smp) is a zip holding an index (an XML DataSet) and the
	/// files it names. Open extracts it into FifaEnvironment.TempFolder\patch and lists the index
	/// rows, checked; Load hands the Tags of the checked items to the loader and closes. The folder
	/// is removed when the form closes.
	/// </summary>
	public abstract class LoadPatchForm : Form
	{
		protected SoundMasterForm m_SoundMasterForm;
		protected string m_PatchFolder;
		private DataSet m_Index;
		private string m_IndexFileName;
		private ListView listPatch;

		protected LoadPatchForm(SoundMasterForm smf, DataSet index, string indexFileName, string title, string[] columns)
		{
			m_SoundMasterForm = smf;
			m_Index = index;
			m_IndexFileName = indexFileName;
			// Every loader uses this same folder, and opening a patch or closing the form deletes
			// it with everything inside.
			m_PatchFolder = FifaEnvironment.TempFolder + "\\patch";

			listPatch = new ListView();
			listPatch.CheckBoxes = true;
			listPatch.Dock = DockStyle.Fill;
			listPatch.FullRowSelect = true;
			listPatch.GridLines = true;
			listPatch.View = View.Details;
			// Each caption gets a column 120 pixels wide, in the order the subclass passes them.
			foreach (string column in columns)
				listPatch.Columns.Add(column, 120);
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Items.Add("Open Patch", null, buttonOpenPatch_Click);
			toolStrip.Items.Add("Select All", null, buttonSelectAll_Click);
			toolStrip.Items.Add("Deselect All", null, buttonDeselectAll_Click);
			toolStrip.Items.Add("Load Patch", null, buttonLoadPatch_Click);
			toolStrip.Items.Add("Exit", null, buttonExit_Click);
			Controls.Add(listPatch);
			Controls.Add(toolStrip);
			ClientSize = new System.Drawing.Size(560, 400);
			Text = title;
		}

		/// <summary>
		/// The list item of an index row; its Tag is what LoadItems receives.
		/// </summary>
		protected abstract ListViewItem ConvertToListViewItem(DataRow row);

		protected abstract void LoadItems(ArrayList tags);

		private void buttonOpenPatch_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Sound Patches (*.smp)|*.smp";
			dialog.Title = "Select the patch";
			dialog.InitialDirectory = FifaEnvironment.ExportFolder;
			if (dialog.ShowDialog() == DialogResult.OK)
				OpenPatch(dialog.FileName);
			dialog.Dispose();
		}

		private void OpenPatch(string fileName)
		{
			// Files left from a patch opened earlier are removed first, so they cannot pass as
			// part of this one.
			DeletePatchFolder();
			Directory.CreateDirectory(m_PatchFolder);
			listPatch.Items.Clear();
			// Without clearing, ReadXml would add this patch's rows to those of the previous one.
			m_Index.Clear();
			string indexPath = m_PatchFolder + "\\" + m_IndexFileName;
			// A damaged or non-zip file stops extraction without a message here; the index check
			// below then reports it, but only when the index file was not extracted.
			try
			{
				using (ZipInputStream zip = new ZipInputStream(File.OpenRead(fileName)))
					m_SoundMasterForm.ZipExtractAllFiles(zip, m_PatchFolder);
			}
			catch (SharpZipBaseException)
			{
			}
			if (!File.Exists(indexPath))
			{
				FifaEnvironment.UserMessages.ShowMessage(Messages.e_General, fileName + " is not a patch: it has no " + m_IndexFileName);
				return;
			}
			using (FileStream index = File.OpenRead(indexPath))
				m_Index.ReadXml(index);
			// Only the first table of the index is listed, and every row starts checked, so by
			// default the whole patch is loaded.
			foreach (DataRow row in m_Index.Tables[0].Rows)
			{
				ListViewItem item = ConvertToListViewItem(row);
				item.Checked = true;
				listPatch.Items.Add(item);
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listPatch.Items)
				item.Checked = true;
		}

		private void buttonDeselectAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listPatch.Items)
				item.Checked = false;
		}

		private void buttonLoadPatch_Click(object sender, EventArgs e)
		{
			ArrayList tags = new ArrayList();
			foreach (ListViewItem item in listPatch.Items)
				if (item.Checked)
					tags.Add(item.Tag);
			// Unchecked items are left out; when none is checked, LoadItems still runs with an
			// empty list, and the form closes.
			LoadItems(tags);
			Close();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The folder goes whether the form closes by Exit, by Load Patch or by the window's
			// close box.
			DeletePatchFolder();
			base.OnFormClosed(e);
		}

		private void DeletePatchFolder()
		{
			// Deleting recursively removes the extracted sounds and headers along with the index.
			if (Directory.Exists(m_PatchFolder))
				Directory.Delete(m_PatchFolder, true);
		}
	}
}
