/*
 * Holds one tournament: its names, its country, its final stadium and up to 16 turns, each of
 * which owns groups of squads. Ids loaded as plain numbers are turned into object references by
 * the Link methods, and a failed country lookup falls back to the 9999 "no country" value. The
 * asset id is the shared key: it picks the matching league and names the trophy image files. New
 * tournaments get their defaults from InitNewTournament, which builds the first turn through
 * AddTurn and then takes a free asset id from AutoAsset.
 */
namespace FifaLibrary08;


public class Tournament : IdObject {
	public int m_NTurns;
	public int m_AssetId;
	public League m_League;
	public int m_CountryId;
	public Country m_Country;
	/// <summary>
	/// AddTurn writes index nTurns - 1, so turn counts must stay within 1..16.
	/// </summary>
	public Turn[] m_Turns = new Turn[16];
	public bool m_IsLeague;
	public bool m_QualifyFromThisYear;
	public bool m_IsPlayoff;
	public bool m_AppearsInTournament;
	public bool m_AppearsInCareer;
	public string m_ShortName;
	public string m_LongName;
	public string m_AreaName;
	public string m_CountryName;
	public int m_NYellows;
	public int m_NSubstitutes;
	public int m_FinalStadiumId;
	public Stadium m_FinalStadium;

	public Tournament(int tournamentId) : base(tournamentId) {
	}

	public Tournament(Record r) : base(r.KeyField[0]) {
		Load(r);
	}

	public void Load(Record r) {
	}

	public override string ToString() {
		// A null short name or an asset id of 0 gives the generated "Hidden League" label.
		if ((this.m_ShortName != null) && (this.m_AssetId != 0)) {
			return this.m_ShortName;
		}
		else {
			return "Hidden League " + this.Id.ToString();
		}
	}

	public string DatabaseString() {
		return ToString();
	}

	public void InitNewTournament() {
		m_AppearsInCareer = false;
		m_AppearsInTournament = false;
		m_AreaName = "N/D";
		m_AssetId = 0;
		m_CountryId = 9999;
		m_CountryName = "N/D";
		m_IsLeague = false;
		m_IsPlayoff = false;
		m_LongName = "Tournament " + this.Id.ToString();
		m_NTurns = 0;
		m_QualifyFromThisYear = false;
		m_ShortName = m_LongName;
		m_NYellows = 3;
		m_NSubstitutes = 5;
		// Needs at least one stadium in FifaEnvironment.Stadiums.
		m_FinalStadium = (Stadium)FifaEnvironment.Stadiums[0];
		this.AddTurn(1);
		// Runs last, while this tournament's asset id is still 0, so its own entry cannot block
		// any candidate.
		m_AssetId = AutoAsset();
	}

	/// <summary>
	/// Returns the smallest id from 1 to 9998 that is neither a tournament asset id nor a league
	/// Id, or 0 if all are taken. With asset ids 1 and 2 in use and a league with Id 3, it returns
	/// 4.
	/// </summary>
	public static int AutoAsset() {
		for (int i = 1; i < 9999; i++) {
			bool found = false;
			foreach (Tournament tourn in FifaEnvironment.Tournaments) {
				if (tourn.m_AssetId == i) {
					found = true;
					break;
				}
			}
			if (!found) {
				foreach (League l in FifaEnvironment.Leagues) {
					if (l.Id == i) {
						found = true;
						break;
					}
				}
				if (!found) {
					return i;
				}
			}
		}
		return 0;
	}

	public void LinkLeague(LeagueList leagueList) {
		// The league whose Id equals the asset id is linked both ways.
		m_League = (League)leagueList.SearchId(m_AssetId);
		if (m_League != null) {
			m_League.m_Tournament = this;
		}
	}

	public void LinkCountry(CountryList countryList) {
		if (m_CountryId == 9999) {
			m_Country = null;
			return;
		}
		// Any id that does not resolve is reset to 9999, so later saves do not keep a dangling
		// country.
		m_Country = countryList.SearchNationalTeamId(m_CountryId);
		if (m_Country == null) {
			m_CountryId = 9999;
		}
	}

	public void LinkStadium(StadiumList stadiumList) {
		m_FinalStadium = (Stadium)stadiumList.SearchId(m_FinalStadiumId);
	}

	public static string TrophyBaseFileName(int assetId) {
		return "data/gui/assetCmn/trophies/tr" + assetId.ToString();
	}

	public string TrophyBaseFileName() {
		return "data/gui/assetCmn/trophies/tr" + m_AssetId.ToString();
	}

	public System.Drawing.Bitmap GetTrophy() {
		string file = this.TrophyBaseFileName() + ".big";
		return FifaEnvironment.GetBmpFromGui(file);
	}

	public bool SetTrophy(System.Drawing.Bitmap bitmap) {
		return FifaEnvironment.ImportBmpIntoGui("tr#", m_AssetId, bitmap, "data/gui/assetCmn/trophies/");
	}

	public bool SetTrophy(Fsh fsh) {
		return FifaEnvironment.ImportFshIntoGui("tr#", m_AssetId, fsh, "data/gui/assetCmn/trophies/");
	}

	public bool DeleteTrophy() {
		string file = "data/gui/assetCmn/trophies/tr" + m_AssetId.ToString() + ".big";
		return FifaEnvironment.DeleteFileFromGui(file);
	}

	/// <summary>
	/// nTurns is the turn count after the add, and the new turn goes into slot nTurns - 1. Turns
	/// must be added in order, because each one is placed from the turn just before it.
	/// </summary>
	public Turn AddTurn(int nTurns) {
		int week;
		int month;
		bool nextYear;
		Turn newTurn = new Turn();
		if (nTurns == 1) {
			newTurn.m_StartMonth = (newTurn.m_EndMonth = 12);
			newTurn.m_StartNextYear = (newTurn.m_EndNextYear = true);
			newTurn.m_StartWeek = (newTurn.m_EndWeek = 0);
		}
		else {
			week = m_Turns[nTurns - 2].m_StartWeek;
			month = m_Turns[nTurns - 2].m_StartMonth;
			nextYear = m_Turns[nTurns - 2].m_StartNextYear;
			// Places the new turn one week before the previous start, with four weeks (0..3) per
			// month. From week 0, month 1, nextYear true, it steps to week 3, month 12, nextYear
			// false.
			week--;
			if (week < 0) {
				week = 3;
				month--;
				if (month == 0) {
					month = 12;
					nextYear = false;
				}
			}
			newTurn.m_StartMonth = (newTurn.m_EndMonth = month);
			newTurn.m_StartNextYear = (newTurn.m_EndNextYear = nextYear);
			newTurn.m_StartWeek = (newTurn.m_EndWeek = week);
		}
		newTurn.m_Monday = 0;
		newTurn.m_Tuesday = 0;
		newTurn.m_Wednesday = 0;
		newTurn.m_Thursday = 0;
		newTurn.m_Friday = 0;
		newTurn.m_Saturday = 0;
		newTurn.m_Sunday = 7;
		newTurn.m_UseAwayGoalRule = true;
		newTurn.m_TurnId = nTurns - 1;
		newTurn.m_NGroups = 0;
		newTurn.m_Tournament = this;
		newTurn.m_NGames = 1;
		// Turn 0 gets stage 0, and turn k gets stage k + 1, so stage 1 is never assigned here.
		if (newTurn.m_TurnId == 0) {
			newTurn.m_Stage = newTurn.m_TurnId;
		}
		else {
			newTurn.m_Stage = newTurn.m_TurnId + 1;
		}
		newTurn.ToString();
		newTurn.AddGroup(1);
		m_Turns[nTurns - 1] = newTurn;
		m_NTurns = nTurns;
		return newTurn;
	}

	/// <summary>
	/// Either team null is a no-op. Otherwise every squad holding the old team id takes the new id
	/// and name.
	/// </summary>
	public void ReplaceTeam(Team currentTeam, Team team) {
		if ((currentTeam == null) || (team == null)) {
			return;
		}
		int cID = currentTeam.Id;
		int tID = team.Id;
		string tName = team.m_Name;
		for (int i = 0; i < m_NTurns; i++) {
			Turn turn = m_Turns[i];
			for (int j = 0; j < turn.m_NGroups; j++) {
				Group group = turn.m_Groups[j];
				for (int k = 0; k < group.m_NSquads; k++) {
					Squad squad = group.m_Squads[k];
					if (squad.m_TeamId == cID) {
						squad.m_TeamId = tID;
						squad.m_MediumName = tName;
					}
				}
			}
		}
	}

	public bool IsPlayingTeam(Team team) {
		if (team == null) {
			return false;
		}
		for (int i = 0; i < m_NTurns; i++) {
			Turn turn = m_Turns[i];
			for (int j = 0; j < turn.m_NGroups; j++) {
				Group group = turn.m_Groups[j];
				for (int k = 0; k < group.m_NSquads; k++) {
					Squad squad = group.m_Squads[k];
					if (squad.m_TeamId == team.Id) {
						return true;
					}
				}
			}
		}
		return false;
	}
}
