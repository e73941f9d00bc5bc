using System;
using System.Collections;
using System.IO;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// The samples (Sound) of a commentary .dat, which holds their streams back to back; each stream
	/// gives its own length, so the .dat is split without its .hdr.
	/// </summary>
	public class SoundCollection : ArrayList
	{
		private FifaFile m_DatFile;

		public SoundCollection(FifaFile datFile)
		{
			m_DatFile = datFile;
			BinaryReader r = datFile.GetReader();
			while (r.BaseStream.Position < r.BaseStream.Length)
				Add(new Sound(r));
			datFile.ReleaseReader(r);
		}

		/// <summary>
		/// Writes the samples into the .dat; saving its archive then stores it.
		/// </summary>
		public void Save()
		{
			BinaryWriter w = m_DatFile.GetWriter(0, m_DatFile.IsToCompress);
			Save(w);
			m_DatFile.ReleaseWriter(w);
		}

		/// <summary>
		/// Writes the samples as a .dat file on disk.
		/// </summary>
		public void Save(string fileName)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
				Save(w);
		}

		private void Save(BinaryWriter w)
		{
			foreach (Sound s in this)
				s.Save(w);
			w.Flush();
		}
	}
}
