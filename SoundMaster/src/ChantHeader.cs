using System;
using System.IO;
using System.Windows.Forms;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// A reference of chants.bin: the chant sound Name (its .asf in the audio folder, without the
	/// extension) sung for the team, region, player or league Id (by ChantType) on Event.
	/// Record: Name as a BinaryWriter string (7-bit encoded length, UTF-8), int32 ChantType, int32
	/// Id, int32 Event.
	/// </summary>
	public class ChantHeader
	{
		private string m_Name = "";
		private EChantType m_ChantType = EChantType.Team;
		private int m_Id;
		private EChantEvent m_Event = EChantEvent.Generic;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public EChantType ChantType
		{
			get { return m_ChantType; }
			set { m_ChantType = value; }
		}

		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public EChantEvent Event
		{
			get { return m_Event; }
			set { m_Event = value; }
		}

		/// <summary>
		/// A team chant without a sound, for team id 0 on the generic event.
		/// </summary>
		public ChantHeader()
		{
		}

		public ChantHeader(ChantHeader source)
		{
			m_Name = source.m_Name;
			m_ChantType = source.m_ChantType;
			m_Id = source.m_Id;
			m_Event = source.m_Event;
		}

		public ChantHeader(BinaryReader r)
		{
			m_Name = r.ReadString();
			m_ChantType = (EChantType)r.ReadInt32();
			m_Id = r.ReadInt32();
			m_Event = (EChantEvent)r.ReadInt32();
		}

		public void Save(BinaryWriter w)
		{
			w.Write(m_Name);
			w.Write((int)m_ChantType);
			w.Write(m_Id);
			w.Write((int)m_Event);
		}

		/// <summary>
		/// Columns name, type, id (a number, sorted as such) and event; the Tag is this header.
		/// </summary>
		public ListViewItem ConvertToListViewItem()
		{
			ListViewItem item = new ListViewItem(new string[] { m_Name, m_ChantType.ToString(), m_Id.ToString(), m_Event.ToString() });
			item.Tag = this;
			return item;
		}
	}
}
