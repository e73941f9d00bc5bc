using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// Loads a chants patch made by CreateChantPatchForm (chants.xml and the .asf sounds) into the
	/// open chants: the sounds go to the audio folder (asking before overwriting one) and the
	/// references the chants do not have yet are added.
	/// </summary>
	public class LoadChantsPatchForm : LoadPatchForm
	{
		public LoadChantsPatchForm(SoundMasterForm smf)
			: base(smf, new ChantsPatchDataSet(), "chants.xml", "Chants Patch Loader", new string[] { "Name", "Type", "Used by", "Event" })
		{
		}

		protected override ListViewItem ConvertToListViewItem(DataRow row)
		{
			ChantHeader h = new ChantHeader();
			h.Name = (string)row[0];
			h.ChantType = (EChantType)(int)row[1];
			h.Id = (int)row[2];
			h.Event = (EChantEvent)(int)row[3];
			return h.ConvertToListViewItem();
		}

		protected override void LoadItems(ArrayList headers)
		{
			ArrayList sounds = new ArrayList();
			foreach (ChantHeader h in headers)
			{
				string sound = m_PatchFolder + "\\" + h.Name + ".asf";
				if (!sounds.Contains(sound) && File.Exists(sound))
					sounds.Add(sound);
			}
			m_SoundMasterForm.ImportChantAsf((string[])sounds.ToArray(typeof(string)));
			foreach (ChantHeader h in headers)
				if (!IsReferenced(h))
					m_SoundMasterForm.Chants.Add(h);
		}

		private bool IsReferenced(ChantHeader h)
		{
			foreach (ChantHeader c in m_SoundMasterForm.Chants)
				if (c.Name == h.Name && c.ChantType == h.ChantType && c.Id == h.Id && c.Event == h.Event)
					return true;
			return false;
		}
	}
}
