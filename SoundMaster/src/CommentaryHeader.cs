using System;
using System.IO;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// A commentary .hdr: the table of the samples of the .dat of the same Name. Layout: int32
	/// number of samples, then per sample int32 offset and int32 size of its stream in the .dat.
	/// The target is in the name: a radix and the target id padded to 6 digits, "pn" players, "tn"
	/// teams, "sn" stadiums, "ln" leagues (e.g. pn000123); any other name is not bound to a target.
	/// </summary>
	public class CommentaryHeader
	{
		private const int c_IdDigits = 6;
		private static readonly string[] s_Radices = { "pn", "tn", "ln", "sn" };
		private static readonly ETargetType[] s_RadixTypes = { ETargetType.Player, ETargetType.Team, ETargetType.League, ETargetType.Stadium };

		/// <summary>
		/// The .hdr this header is read from and saved into.
		/// </summary>
		public FifaFile theFifaFile;

		private string m_Name;
		private int[] m_Offsets;
		private int[] m_Sizes;
		private ETargetType m_TargetType = ETargetType.Undefined;
		private string m_Radix = "";
		private int m_TargetId = -1;
		private string m_TargetName;
		private IdObject m_TargetObject;

		/// <summary>
		/// Without extension.
		/// </summary>
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string HdrFileName
		{
			get { return m_Name + ".hdr"; }
		}

		public string DatFileName
		{
			get { return m_Name + ".dat"; }
		}

		public int NSamples
		{
			get { return m_Sizes.Length; }
		}

		/// <summary>
		/// Only speech bound to a target can be cloned to another target or removed.
		/// </summary>
		public bool IsClonable
		{
			get { return m_TargetType != ETargetType.Undefined; }
		}

		public ETargetType TargetType
		{
			get { return m_TargetType; }
		}

		public int TargetId
		{
			get { return m_TargetId; }
			set { m_TargetId = value; }
		}

		/// <summary>
		/// The target's name (its ToString), or the header's name when it has no known target.
		/// </summary>
		public string TargetName
		{
			get { return m_TargetName; }
			set { m_TargetName = value; }
		}

		/// <summary>
		/// The Player, Team, League or Stadium spoken of; null when unknown.
		/// </summary>
		public IdObject TargetObject
		{
			get { return m_TargetObject; }
			set { m_TargetObject = value; }
		}

		public CommentaryHeader(FifaFile hdrFile)
		{
			theFifaFile = hdrFile;
			m_Name = Path.GetFileNameWithoutExtension(hdrFile.Name);
			m_TargetName = m_Name;
			BinaryReader r = hdrFile.GetReader();
			int n = r.BaseStream.Length >= 4 ? r.ReadInt32() : 0;
			m_Offsets = new int[n];
			m_Sizes = new int[n];
			for (int i = 0; i < n; i++)
			{
				m_Offsets[i] = r.ReadInt32();
				m_Sizes[i] = r.ReadInt32();
			}
			hdrFile.ReleaseReader(r);

			int digits = m_Name.Length;
			while (digits > 0 && Char.IsDigit(m_Name[digits - 1]))
				digits--;
			int type = Array.IndexOf(s_Radices, m_Name.Substring(0, digits).ToLowerInvariant());
			int id;
			if (type >= 0 && Int32.TryParse(m_Name.Substring(digits), out id))
			{
				m_Radix = m_Name.Substring(0, digits);
				m_TargetType = s_RadixTypes[type];
				m_TargetId = id;
			}
		}

		/// <summary>
		/// Finds the target object in the lists (a null list finds nothing) and takes its name.
		/// </summary>
		public void SetTarget(LeagueList leagues, TeamList teams, PlayerList players, StadiumList stadiums)
		{
			IdArrayList list = null;
			switch (m_TargetType)
			{
				case ETargetType.Player:
					list = players;
					break;
				case ETargetType.Team:
					list = teams;
					break;
				case ETargetType.League:
					list = leagues;
					break;
				case ETargetType.Stadium:
					list = stadiums;
					break;
			}
			m_TargetObject = list != null ? list.SearchId(m_TargetId) : null;
			m_TargetName = m_TargetObject != null ? m_TargetObject.ToString() : m_Name;
		}

		/// <summary>
		/// The part of the name before the target id, e.g. "pn".
		/// </summary>
		public string GetNameRadix()
		{
			return m_Radix;
		}

		public string IntToPadString(int id)
		{
			return id.ToString().PadLeft(c_IdDigits, '0');
		}

		public CommentaryHeader Clone()
		{
			CommentaryHeader copy = (CommentaryHeader)MemberwiseClone();
			copy.m_Offsets = (int[])m_Offsets.Clone();
			copy.m_Sizes = (int[])m_Sizes.Clone();
			return copy;
		}

		/// <summary>
		/// Makes the table describe the samples as they are laid out in the .dat.
		/// </summary>
		public void Rebuild(SoundCollection sounds)
		{
			m_Offsets = new int[sounds.Count];
			m_Sizes = new int[sounds.Count];
			int offset = 0;
			for (int i = 0; i < sounds.Count; i++)
			{
				m_Offsets[i] = offset;
				m_Sizes[i] = ((Sound)sounds[i]).Size;
				offset += m_Sizes[i];
			}
		}

		/// <summary>
		/// Writes the table into theFifaFile; saving its archive then stores it.
		/// </summary>
		public void Save()
		{
			BinaryWriter w = theFifaFile.GetWriter(0, theFifaFile.IsToCompress);
			Save(w);
			theFifaFile.ReleaseWriter(w);
		}

		/// <summary>
		/// Writes the table as a .hdr file on disk.
		/// </summary>
		public void Save(string fileName)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
				Save(w);
		}

		private void Save(BinaryWriter w)
		{
			w.Write(m_Sizes.Length);
			for (int i = 0; i < m_Sizes.Length; i++)
			{
				w.Write(m_Offsets[i]);
				w.Write(m_Sizes[i]);
			}
			w.Flush();
		}

		/// <summary>
		/// The name, followed by the target's name when the target is known.
		/// </summary>
		public override string ToString()
		{
			return m_TargetObject != null ? m_Name + " - " + m_TargetName : m_Name;
		}
	}
}
