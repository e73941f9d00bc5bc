using System;
using System.Collections;
using System.Windows.Forms;

namespace SoundMaster
{
	/// <summary>
	/// A two-way table between ids and names (chant regions and events). Ids need not be
	/// contiguous; names are listed in the order they were added.
	/// </summary>
	public class IdMnemonic
	{
		private ArrayList m_Ids;
		private ArrayList m_Names;

		/// <summary>
		/// count is the number of entries expected, not the largest id.
		/// </summary>
		public IdMnemonic(int count)
		{
			m_Ids = new ArrayList(count);
			m_Names = new ArrayList(count);
		}

		public void Add(int id, string name)
		{
			m_Ids.Add(id);
			m_Names.Add(name);
		}

		/// <summary>
		/// -1 for a name not in the table.
		/// </summary>
		public int GetId(string name)
		{
			int index = m_Names.IndexOf(name);
			return index >= 0 ? (int)m_Ids[index] : -1;
		}

		/// <summary>
		/// null for an id not in the table.
		/// </summary>
		public string GetMnemonic(int id)
		{
			int index = m_Ids.IndexOf(id);
			return index >= 0 ? (string)m_Names[index] : null;
		}

		public void InitializeCombo(ComboBox combo)
		{
			combo.Items.Clear();
			combo.Items.AddRange(m_Names.ToArray());
		}
	}
}
