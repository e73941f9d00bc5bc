using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace SoundMaster
{
	/// <summary>
	/// Loads a commentary patch made by CreateCommPatchForm (speech.xml and the .hdr/.dat pairs) into
	/// the open commentary, as Import Speech does with the checked pairs.
	/// </summary>
	public class LoadCommPatchForm : LoadPatchForm
	{
		public LoadCommPatchForm(SoundMasterForm smf)
			: base(smf, new SpeechPatchDataSet(), "speech.xml", "Commentary Patch Loader", new string[] { "Speech" })
		{
		}

		protected override ListViewItem ConvertToListViewItem(DataRow row)
		{
			ListViewItem item = new ListViewItem((string)row[0]);
			item.Tag = m_PatchFolder + "\\" + (string)row[2];
			return item;
		}

		protected override void LoadItems(ArrayList hdrFiles)
		{
			m_SoundMasterForm.ImportSelectedSpeech((string[])hdrFiles.ToArray(typeof(string)));
		}
	}
}
