using System;
using System.Collections;

namespace FifaLibrary08
{
	/// <summary>
	/// The players table with the jerseynames names. Ids range over the assetid column (int 82)
	/// of the players table descriptor, from 1.
	/// </summary>
	public class PlayerList : IdArrayList
	{
		public PlayerList(Type type) : base(type)
		{
		}

		public PlayerList(DbFile fifaDbFile) : base(typeof(Player))
		{
			Load(fifaDbFile);
		}

		#region Load and save

		public void Load(DbFile fifaDbFile)
		{
			Table table = fifaDbFile.Table[TI.players];
			TableDescriptor descriptor = table.TableDescriptor;
			if (FI.players_assetid < descriptor.MaxValues.Length)
			{
				MinId = Math.Max(1, descriptor.MinValues[FI.players_assetid]);
				MaxId = descriptor.MaxValues[FI.players_assetid];
			}
			Clear();
			for (int i = 0; i < table.NRecords; i++)
				Add(new Player(table.Records[i]));
			FillFromJerseyname(fifaDbFile.Table[TI.jerseynames]);
		}

		public void FillFromJerseyname(Table t)
		{
			for (int i = 0; i < t.NRecords; i++)
			{
				Record r = t.Records[i];
				Player player = (Player)SearchId(r.KeyField[0]);
				if (player != null)
					player.m_jerseyname = r.GetAndCheckStringField(FI.jerseynames_jerseyname);
			}
		}

		/// <summary>
		/// Rewrites the players table (one row per player, list order) and the jerseynames table
		/// (one row per player with a jersey name).
		/// </summary>
		public void Save(DbFile fifaDbFile)
		{
			Table playersTable = fifaDbFile.Table[TI.players];
			Table jerseynamesTable = fifaDbFile.Table[TI.jerseynames];
			int nJerseyNames = 0;
			foreach (Player player in this)
				if (player.HasJerseyName())
					nJerseyNames++;
			playersTable.ResizeRecords(Count);
			jerseynamesTable.ResizeRecords(nJerseyNames);

			int index = 0;
			int jersey = 0;
			foreach (Player player in this)
			{
				player.SavePlayer(playersTable.Records[index]);
				index++;
				if (player.HasJerseyName())
				{
					player.SaveJerseyName(jerseynamesTable.Records[jersey]);
					jersey++;
				}
			}
		}

		#endregion

		#region Links

		public void LinkShoes(ShoesList shoesList)
		{
			foreach (Player player in this)
				player.m_Shoes = (Shoes)shoesList.SearchId(player.m_shoecolor);
		}

		#endregion

		/// <summary>
		/// The generic head, hair and texture files that the players' appearance ids refer to and
		/// that zdata lacks, each reported once with the first player using it.
		/// </summary>
		public ArrayList FindMissedFiles()
		{
			ArrayList missedFiles = new ArrayList();
			Hashtable checkedFiles = new Hashtable();
			foreach (Player player in this)
			{
				foreach (string fileName in player.GenericFileNames())
				{
					if (checkedFiles.ContainsKey(fileName))
						continue;
					checkedFiles[fileName] = true;
					if (!Player.IsInZdata(fileName))
						missedFiles.Add(fileName + " used by player " + player.m_surname + "\r\n");
				}
			}
			return missedFiles;
		}

		/// <summary>
		/// The players of a Team, of a Country (nationality), of the teams of a League, or with no
		/// team (FreeAgent); any other filter, or null, gives all of them.
		/// </summary>
		public override IdArrayList Filter(IdObject filter)
		{
			Team team = filter as Team;
			Country country = filter as Country;
			League league = filter as League;
			bool freeAgents = filter is FreeAgent;

			PlayerList result = new PlayerList(typeof(Player));
			result.MinId = MinId;
			result.MaxId = MaxId;
			foreach (Player player in this)
			{
				if (team != null && !player.IsPlayingFor(team))
					continue;
				if (country != null && player.m_nationality != country.Id)
					continue;
				if (freeAgents && player.m_PlayingForTeams.Count > 0)
					continue;
				if (league != null && !PlaysInLeague(player, league))
					continue;
				result.Add(player);
			}
			return result;
		}

		private static bool PlaysInLeague(Player player, League league)
		{
			foreach (Team team in player.m_PlayingForTeams)
				if (league.m_PlayingTeams.Contains(team))
					return true;
			return false;
		}

		/// <summary>
		/// Removes the player, releasing it from the teams it still plays for.
		/// </summary>
		public void DeletePlayer(Player player)
		{
			while (player.m_PlayingForTeams.Count > 0)
			{
				Team team = (Team)player.m_PlayingForTeams[0];
				team.RemoveTeamPlayer(player);
				player.NotPlayFor(team);
			}
			RemoveId(player);
		}

		/// <summary>
		/// The player whose name (as ToString) matches, preferring the one with the same id.
		/// </summary>
		public Player FitPlayer(string name, int id)
		{
			return (Player)TeamList.FitByName(this, name, id);
		}
	}
}
