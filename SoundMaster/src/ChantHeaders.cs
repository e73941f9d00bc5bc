using System;
using System.Collections;
using System.IO;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// The chant references of chants.bin (an entry of audio.big): int32 count, then the ChantHeader
	/// records. An empty file holds no reference.
	/// </summary>
	public class ChantHeaders : ArrayList
	{
		private FifaFile m_ChantsBin;

		public ChantHeaders(FifaFile chantsBin)
		{
			m_ChantsBin = chantsBin;
			BinaryReader r = chantsBin.GetReader();
			int count = r.BaseStream.Length >= 4 ? r.ReadInt32() : 0;
			for (int i = 0; i < count; i++)
				Add(new ChantHeader(r));
			chantsBin.ReleaseReader(r);
		}

		/// <summary>
		/// Writes the references into chants.bin; saving audio.big then stores it.
		/// </summary>
		public void Save()
		{
			BinaryWriter w = m_ChantsBin.GetWriter(0, m_ChantsBin.IsToCompress);
			w.Write(Count);
			foreach (ChantHeader h in this)
				h.Save(w);
			m_ChantsBin.ReleaseWriter(w);
		}
	}
}
