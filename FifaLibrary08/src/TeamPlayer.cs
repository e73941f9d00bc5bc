namespace FifaLibrary08
{
	/// <summary>
	/// A roster entry: a teamplayerlinks record (keys teamid, playerid; ints jerseynumber,
	/// position, yearcontractvalidtil, transferdone). Team.SavePlayerLink writes it back.
	/// </summary>
	public class TeamPlayer
	{
		public Player m_Player;
		public int m_jerseynumber;
		/// <summary>The ERole value: a pitch role, Substitute or Bench.</summary>
		public int m_position = (int)ERole.Bench;
		public int m_yearcontractvalidtil = 2010;
		public bool m_transferdone;

		/// <summary>
		/// The id of the player, so that a changed player id is saved with the link.
		/// </summary>
		public int m_playerid
		{
			get { return m_Player.Id; }
		}

		/// <summary>
		/// A new link; Team.AddTeamPlayer gives it the bench position and a free number.
		/// </summary>
		public TeamPlayer(Player player)
		{
			m_Player = player;
		}

		/// <summary>
		/// A link read from its record. The player is given, not searched by the record key, so a
		/// patch record whose player id was remapped loads the same way; the team does not change
		/// the link.
		/// </summary>
		public TeamPlayer(Record r, Player player, Team team)
		{
			m_Player = player;
			m_jerseynumber = r.IntField[FI.teamplayerlinks_jerseynumber];
			m_position = r.IntField[FI.teamplayerlinks_position];
			m_yearcontractvalidtil = r.IntField[FI.teamplayerlinks_yearcontractvalidtil];
			m_transferdone = r.IntField[FI.teamplayerlinks_transferdone] != 0;
		}

		public override string ToString()
		{
			return m_Player.ToString();
		}
	}
}
