using System.Collections;

namespace FifaLibrary08
{
	/// <summary>
	/// The TeamPlayers of a team.
	/// </summary>
	public class Roster : ArrayList
	{
		public Roster(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// The player with the best rating in his preferred role (the first of equals); null when
		/// empty.
		/// </summary>
		public TeamPlayer GetBestPlayer()
		{
			TeamPlayer best = null;
			int rating = -1;
			foreach (TeamPlayer teamPlayer in this)
			{
				int performance = teamPlayer.m_Player.GetAverageRoleAttribute();
				if (performance > rating)
				{
					rating = performance;
					best = teamPlayer;
				}
			}
			return best;
		}

		/// <summary>
		/// The player who performs best in the role; null when empty.
		/// </summary>
		public TeamPlayer GetRoleBestPlayer(ERole role)
		{
			return GetRoleBest(role, int.MaxValue);
		}

		/// <summary>
		/// The starter (position below Substitute) who performs best in the role; without starters,
		/// the best of the others.
		/// </summary>
		public TeamPlayer GetRoleBestTitolar(ERole role)
		{
			TeamPlayer best = GetRoleBest(role, (int)ERole.Substitute);
			return best != null ? best : GetRoleBestPlayer(role);
		}

		private TeamPlayer GetRoleBest(ERole role, int positionLimit)
		{
			TeamPlayer best = null;
			int rating = -1;
			foreach (TeamPlayer teamPlayer in this)
			{
				if (teamPlayer.m_position >= positionLimit)
					continue;
				int performance = teamPlayer.m_Player.GetRolePerformance(role);
				if (performance > rating)
				{
					rating = performance;
					best = teamPlayer;
				}
			}
			return best;
		}

		/// <summary>
		/// The lowest jersey number from 1 to 99 nobody wears; 0 when all are taken.
		/// </summary>
		public int GetFreeNumber()
		{
			for (int number = 1; number <= 99; number++)
				if (!IsNumberUsed(number))
					return number;
			return 0;
		}

		/// <summary>
		/// The jersey numbers from 1 to 99 nobody wears, in ascending order.
		/// </summary>
		public string[] GetFreeNumbers()
		{
			ArrayList numbers = new ArrayList();
			for (int number = 1; number <= 99; number++)
				if (!IsNumberUsed(number))
					numbers.Add(number.ToString());
			return (string[])numbers.ToArray(typeof(string));
		}

		private bool IsNumberUsed(int number)
		{
			foreach (TeamPlayer teamPlayer in this)
				if (teamPlayer.m_jerseynumber == number)
					return true;
			return false;
		}

		public TeamPlayer SearchTeamPlayer(Player player)
		{
			foreach (TeamPlayer teamPlayer in this)
				if (teamPlayer.m_Player == player)
					return teamPlayer;
			return null;
		}
	}
}
