using System;
using System.Collections;
using System.IO;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// The 50 song slots of songlist.bin (an entry of audio.big); an empty slot is null.
	/// Layout: int32 count of songs, then per song int32 slot (0-49) and the SongHeader record.
	/// </summary>
	public class SongHeaders : ArrayList
	{
		private const int c_NSlots = 50;
		private FifaFile m_SonglistBin;

		public SongHeaders(FifaFile songlistBin)
		{
			m_SonglistBin = songlistBin;
			AddRange(new SongHeader[c_NSlots]);
			BinaryReader r = songlistBin.GetReader();
			int count = r.BaseStream.Length >= 4 ? r.ReadInt32() : 0;
			for (int i = 0; i < count; i++)
			{
				int slot = r.ReadInt32();
				this[slot] = new SongHeader(r);
			}
			songlistBin.ReleaseReader(r);
		}

		/// <summary>
		/// Writes the songs into songlist.bin; saving audio.big then stores it.
		/// </summary>
		public void Save()
		{
			int count = 0;
			foreach (SongHeader h in this)
				if (h != null)
					count++;
			BinaryWriter w = m_SonglistBin.GetWriter(0, m_SonglistBin.IsToCompress);
			w.Write(count);
			for (int i = 0; i < Count; i++)
			{
				if (this[i] == null)
					continue;
				w.Write(i);
				((SongHeader)this[i]).Save(w);
			}
			m_SonglistBin.ReleaseWriter(w);
		}
	}
}
