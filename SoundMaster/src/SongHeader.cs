using System;
using System.IO;

namespace SoundMaster
{
	/// <summary>
	/// A song of songlist.bin: Name is its .sng in the audio folder without the extension; Info1-3
	/// are the three lines shown for it (e.g. title, artist, album).
	/// Record: int32 slot (written by SongHeaders), then Name, Info1, Info2, Info3 as BinaryWriter
	/// strings (7-bit encoded length, UTF-8).
	/// </summary>
	public class SongHeader
	{
		private string m_Name = "";
		private string m_Info1 = "";
		private string m_Info2 = "";
		private string m_Info3 = "";

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Info1
		{
			get { return m_Info1; }
			set { m_Info1 = value; }
		}

		public string Info2
		{
			get { return m_Info2; }
			set { m_Info2 = value; }
		}

		public string Info3
		{
			get { return m_Info3; }
			set { m_Info3 = value; }
		}

		public SongHeader()
		{
		}

		public SongHeader(BinaryReader r)
		{
			m_Name = r.ReadString();
			m_Info1 = r.ReadString();
			m_Info2 = r.ReadString();
			m_Info3 = r.ReadString();
		}

		public void Save(BinaryWriter w)
		{
			w.Write(m_Name);
			w.Write(m_Info1);
			w.Write(m_Info2);
			w.Write(m_Info3);
		}
	}
}
