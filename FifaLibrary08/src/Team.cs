using System;
using System.Drawing;

namespace FifaLibrary08
{
	/// <summary>
	/// Football team class.
	/// </summary>
	public class Team : IdObject
	{
		#region Methods
		/// <summary>
		/// This method associate a nationality to the team.
		/// </summary>
		/// <param name="country">The country associated to the team.</param>
		public void SetAsNationalTeam(Country country)
		{
			m_Country = country;
			// Both the country object and its id are set so that saving and linking agree; the
			// club country id stays as it was.
			m_nationalityid = country.Id;
		}

		/// <summary>
		/// This method disassociate the team from a country.
		/// </summary>
		/// <param name="country_id">The new country of the club team.</param>
		public void UnsetAsNationalTeam(int country_id)
		{
			// Zero nationality is what marks a club, as IsNationalTeam checks.
			m_nationalityid = 0;
			m_country_id = country_id;
		}

		/// <summary>
		/// This method tests if the team has a nationality.
		/// </summary>
		/// <returns>True if team has a nationality, false otherwise.</returns>
		public bool IsNationalTeam()
		{
			return (m_nationalityid != 0);
		}

		/// <summary>
		/// This method return the name of the team as the string representation.
		/// </summary>
		/// <returns>The name of the team.</returns>
		public override string ToString()
		{
			// An empty display name falls back to m_teamname, which is then cached in m_Name so
			// later calls return it directly.
			if (m_Name != null && m_Name != String.Empty)
				return m_Name;
			else if (m_teamname != null)
			{
				m_Name = m_teamname;
				return m_teamname;
			}
			else
				return String.Empty;
		}

		#endregion
		#region Team datatable fields

		/// <summary>The type of ball.</summary>
		public int m_balltype = 1;
		/// <summary>The adboard.</summary>
		public int m_adboardid = 1;
		/// <summary>The home stadium.</summary>
		public int m_stadiumid = 1;
		/// <summary>The training stadium.</summary>
		public int m_trainingstadiumid;
		/// <summary>The training stadium.</summary>
		public Stadium m_TrainingStadium;
		/// <summary>The average team chemistry.</summary>
		public int m_teamchemistry = 50;
		/// <summary>The rating of the team.</summary>
		public int m_overallrating = 50;
		/// <summary>The opponents tem participating to exhibition games.</summary>
		public int m_opponent;
		/// <summary>The opponents tem participating to exhibition games.</summary>
		public Team m_OpponentTeam;
		public int m_signsyouthplayersfrom;
		public int m_signsplayersfromprimary;
		public int m_signsplayersfromsecondary;
		/// <summary>The primary colour of the kit.</summary>
		public int m_teamprimarycolor = 1;
		/// <summary>The secondary colour of the kit.</summary>
		public int m_teamsecondarycolor = 1;
		public int m_defaultformationid;
		public int m_teammentality = 1;
		public int m_attacktactic1 = 4;
		public int m_defensetactic1 = 5;
		public int m_defensetactic2 = 9;
		/// <summary>Default team name. FullName, ShortName and NamePos21 stored in other tables.</summary>
		public string m_teamname;
		/// <summary>The number of the id of the graphical assets taken by the team.</summary>
		public int m_generickitid;
		/// <summary>Are the ad boards on the bench generic.</summary>
		public bool m_genericbanner;
		/// <summary>The country of the national commentators that make comments for the team.</summary>
		public int m_speechcountryid;
		/// <summary>The graphical assets used by the team.</summary>
		public int m_assetid;

		#endregion

		#region Teamwrite datatable fields

		/// <summary>Whether the team applies the offside trap.</summary>
		public bool m_offsidetrap = false;
		public int m_withoutball;

		#endregion

		#region Countrystats datatable fields
		/// <summary>The country initial transfer budget for AI managed teams.</summary>
		public int m_initialtransferbudget;
		/// <summary>The country international prenstige.</summary>
		public int m_internationalprestige;
		/// <summary>The country domestic prenstige.</summary>
		public int m_domesticprestige;
		/// <summary>The size of the home crowd.</summary>
		public int m_homecrowdsize;

		#endregion

		#region Additional members

		public int m_formationid;
		public Formation m_DefaultFormation;
		public Formation m_Formation;
		public int m_attack;
		public int m_attacktactic2;
		/// <summary>Captain of the team</summary>
		public int m_captain;
		/// <summary>Player who takes the penalties.</summary>
		public int m_penaltytakerid;
		/// <summary>Player who takes the free kicks.</summary>
		public int m_kicktakerid;
		/// <summary>Player who takes the corners on the left.</summary>
		public int m_leftcornerkicktakerid;
		/// <summary>Player who takes the corners on the right.</summary>
		public int m_rightcornerkicktakerid;
		public Player m_PlayerCaptain;
		public Player m_PlayerPenalty;
		public Player m_PlayerFreeKick;
		public Player m_PlayerLeftCorner;
		public Player m_PlayerRightCorner;
		public string m_FullName;
		public string m_ShortName;
		public string m_Name;
		public int m_numtransfersin;
		public int m_nationalityid;
		public Country m_Country;
		public int m_country_id;
		public Ball m_Ball;
		public Adboard m_Adboard;
		public Stadium m_Stadium;
		public Country m_YouthCountry;
		public Country m_PrimaryCountry;
		public Country m_SecondaryCountry;
		/// <summary>Roster of the players of the team.</summary>
		public Roster m_Roster = new Roster(32);
		public int m_leagueid = 0;
		public League m_League;
		public LeagueList m_LeagueList = new LeagueList();
		/// <summary>The list of kits associated to the team.</summary>
		public KitList m_KitList = new KitList();

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="recTeams">Team record.</param>
		public Team(Record recTeams) : base(recTeams.KeyField[0])
		{
			Load(recTeams);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="teamId">The team id.</param>
		public Team(int teamId)
		{			
			// Asset and generic kit ids default to the team id, so a new team uses its own id for
			// graphics until changed.
			this.Id = teamId;
			m_assetid = teamId;
			m_generickitid = teamId;
			m_Name = "Team " + teamId.ToString();
			InitNewTeam();
		}
		#endregion

		/// <summary>
		/// This method initializes the team data.
		/// </summary>
		public void InitNewTeam()
		{
			// team table
			m_FullName = m_Name;
			m_ShortName = m_Name;
			m_teamname = m_Name;
			m_generickitid = this.Id;
			m_balltype = 1;
			m_adboardid = 1;
			m_Stadium = null;
			m_stadiumid = 0;
			m_TrainingStadium = null;
			m_trainingstadiumid = 0;
			m_genericbanner = true;
			m_speechcountryid = 0;
			m_OpponentTeam = null;
			m_opponent = 1;
			m_assetid = this.Id;
			m_teamchemistry = 50;
			m_overallrating = 50;
			m_signsyouthplayersfrom = 0;
			m_signsplayersfromprimary = 0;
			m_signsplayersfromsecondary = 0;
			m_YouthCountry = null;
			m_PrimaryCountry = null;
			m_SecondaryCountry = null;
			m_initialtransferbudget = 1000000;
			m_internationalprestige = 10;
			m_domesticprestige = 10;
			m_homecrowdsize = 1;
			m_teamprimarycolor = 1;
			m_teamsecondarycolor = 1;
			// teamwrite table
			m_offsidetrap = false;
			m_withoutball = 0;
			// best formation with id > 800 is default
			m_formationid = 800;
			m_defaultformationid = 800;
			// Picks the first existing formation with id 800 to 899; if none exists or formations
			// are not loaded, both ids keep 800 while m_Formation may be left null.
			if (FifaEnvironment.Formations != null)
				for (int i = 800; i < 900; i++)
				{
					m_Formation = (Formation)FifaEnvironment.Formations.SearchId(i);
					if (m_Formation != null)
					{
						m_formationid = m_Formation.Id;
						m_defaultformationid = m_Formation.Id;
						break;
					}
				}
			m_attack = 1;
			m_teammentality = 1;
			m_attacktactic1 = 4;
			m_attacktactic2 = 0;
			m_defensetactic1 = 5;
			m_defensetactic2 = 9;
			m_captain = 0;
			m_penaltytakerid = 0;
			m_kicktakerid = 0;
			m_leftcornerkicktakerid = 0;
			m_rightcornerkicktakerid = 0;
			m_PlayerCaptain = null;
			m_PlayerPenalty = null;
			m_PlayerFreeKick = null;
			m_PlayerLeftCorner = null;
			m_PlayerRightCorner = null;
			// teamcountrystats table
			m_numtransfersin = 0;
			// international table
			m_nationalityid = 0;
			// Requires the country list to be loaded and non-empty, since index 0 is read
			// unconditionally.
			m_Country = (Country)FifaEnvironment.Countries[0];
			m_country_id = 0;
			// playsin table
			m_leagueid = 0;
			m_League = null;
			// A fresh team starts with no kits; the previous list is replaced, not cleared.
			m_KitList = new KitList();
		}

		/// <summary>
		/// This method loads the data corresponding to team record.
		/// </summary>
		/// <param name="r">The team record.</param>
		public void Load(Record r)
		{
			// Asset and generic kit ids always follow the team id on load; the stored values in
			// those fields are ignored here.
			m_assetid = this.Id;
			m_generickitid = this.Id;
			
			m_teamname = r.StringField[0];
			m_balltype = r.GetAndCheckIntField(1);
			m_adboardid = r.GetAndCheckIntField(2);
			m_genericbanner = (r.GetAndCheckIntField(4) != 0);
			// Field 4 is read before field 3 only for the banner flag; each value goes to its own
			// member, so the order has no effect.
			m_stadiumid = r.GetAndCheckIntField(3);
			
			m_trainingstadiumid = r.GetAndCheckIntField(5);
			m_speechcountryid = r.GetAndCheckIntField(6);
			m_opponent = r.GetAndCheckIntField(7);
			m_teamchemistry = r.GetAndCheckIntField(9);
			m_overallrating = r.GetAndCheckIntField(10);

			m_signsyouthplayersfrom = r.GetAndCheckIntField(11);
			m_signsplayersfromprimary = r.GetAndCheckIntField(12);
			m_signsplayersfromsecondary = r.GetAndCheckIntField(13);
			m_initialtransferbudget = r.GetAndCheckIntField(14);
			m_internationalprestige = r.GetAndCheckIntField(15);
			m_domesticprestige = r.GetAndCheckIntField(16);
			m_homecrowdsize = r.GetAndCheckIntField(17);

			m_teamprimarycolor = r.GetAndCheckIntField(18);
			// For format compatibility, we use 0x1 as a default, compliant with default formation 
			if (m_teamprimarycolor == 0) m_teamprimarycolor = 1;
			m_teamsecondarycolor = r.GetAndCheckIntField(19);
			// For format compatibility, we use 0x1 as a default, compliant with default formation 
			if (m_teamsecondarycolor == 0) m_teamsecondarycolor = 1;
			m_defaultformationid = r.GetAndCheckIntField(20);
			//put the language table name
			if (FifaEnvironment.Language != null)
			{
				// Names come from the language table by index: 0 full name, 1 short name, 2
				// display name, matching SaveLangTable.
				m_FullName = FifaEnvironment.Language.GetTeamString(this.Id, Language.ETeamStringType.tsFullName);
				m_ShortName = FifaEnvironment.Language.GetTeamString(this.Id, Language.ETeamStringType.tsShortName);
				m_Name = FifaEnvironment.Language.GetTeamString(this.Id, Language.ETeamStringType.tsTeamName);
			}
			else
			{
				m_FullName = String.Empty;
				m_ShortName = String.Empty;
				m_Name = String.Empty;
			}
		}

		/// <summary>
		/// This method loads the data of coming from "teamwrite" file table.
		/// </summary>
		/// <param name="r">The teamwrite record.</param>
		public void FillFromTeamwrite(Record r)
		{
			m_offsidetrap = (r.GetAndCheckIntField(0) != 0);
			m_withoutball = r.GetAndCheckIntField(1);
			m_formationid = r.GetAndCheckIntField(2);
			m_attack = r.GetAndCheckIntField(3);
			m_teammentality = r.GetAndCheckIntField(4);
			m_attacktactic1 = r.GetAndCheckIntField(5);
			m_attacktactic2 = r.GetAndCheckIntField(6);
			m_defensetactic1 = r.GetAndCheckIntField(7);
			m_defensetactic2 = r.GetAndCheckIntField(8);
			// Field 14 holds the transfer count even though it is read before fields 9 to 13;
			// SaveTeamWrite writes it back to the same index.
			m_numtransfersin = r.GetAndCheckIntField(14);
			m_captain = r.GetAndCheckIntField(9);
			m_penaltytakerid = r.GetAndCheckIntField(10);
			m_kicktakerid = r.GetAndCheckIntField(11);
			m_leftcornerkicktakerid = r.GetAndCheckIntField(12);
			m_rightcornerkicktakerid = r.GetAndCheckIntField(13);
		}

		/// <summary>
		/// Obtains the file Id from a logo file name.
		/// </summary>
		/// <param name="fileName">Name of the logo file.</param>
		/// <returns>the Id from a logo file name.</returns>
		public static int GetIdFromLogoFileName(string fileName)
		{
			// Logo file names are expected as six leading characters, the numeric id, then two
			// trailing characters; a name shorter than eight characters makes Substring throw
			// before the try block is reached.
			string val = fileName.Substring(6, fileName.Length - 8);
			try
			{
				return Convert.ToInt32(val);
			}
			catch
			{
				// Any text that is not a plain integer, including an empty middle part, yields 0
				// instead of an exception, so callers cannot tell a bad name from id 0.
				return 0;
			}
		}

		#region Linking
		/// <summary>
		/// Link the team to a ball.
		/// </summary>
		/// <param name="ballList">The list of the balls.</param>
		public void LinkBall(BallList ballList)
		{
			if (ballList == null) return;
			m_Ball = (Ball)ballList.SearchId(m_balltype);
		}

		/// <summary>
		/// Link the team to an adboard.
		/// </summary>
		/// <param name="adboardList">The list of the adboards.</param>
		public void LinkAdboards(AdboardList adboardList)
		{
			if (adboardList == null) return;
			m_Adboard = (Adboard)adboardList.SearchId(m_adboardid);
		}

		/// <summary>
		/// Link the team to a stadium and a training stadium.
		/// </summary>
		/// <param name="stadiumList">The list of the stadiums.</param>
		public void LinkStadium(StadiumList stadiumList)
		{
			if (stadiumList == null) return;
			m_Stadium = (Stadium)stadiumList.SearchId(m_stadiumid);
			m_TrainingStadium = (Stadium)stadiumList.SearchId(m_trainingstadiumid);
		}

		/// <summary>
		/// Link the team to an opponent team.
		/// </summary>
		/// <param name="teamList">The list of the teams.</param>
		public void LinkTeam(TeamList teamList)
		{
			if (teamList == null) return;
			m_OpponentTeam = (Team)teamList.SearchId(m_opponent);
		}

		/// <summary>
		/// Link the team to a country, the national team if applicable.
		/// </summary>
		/// <param name="countryList">The list of the countries.</param>
		public void LinkCountry(CountryList countryList)
		{
			if (countryList == null) return;
			// A club without nationality is linked through the country whose national team id
			// matches m_country_id; a national team links directly through its nationality id.
			if (m_nationalityid == 0)
				m_Country = countryList.SearchNationalTeamId(m_country_id);
			else
				m_Country = (Country)countryList.SearchId(m_nationalityid);
			m_YouthCountry = (Country)countryList.SearchId(m_signsyouthplayersfrom);
			m_PrimaryCountry = (Country)countryList.SearchId(m_signsplayersfromprimary);
			m_SecondaryCountry = (Country)countryList.SearchId(m_signsplayersfromsecondary);
		}

		/// <summary>
		/// Link the team to a formation.
		/// </summary>
		/// <param name="formationList">The list of the formations.</param>
		public void LinkFormation(FormationList formationList)
		{
			if (formationList == null) return;
			m_Formation = (Formation)formationList.SearchId(m_formationid);
			m_DefaultFormation = (Formation)formationList.SearchId(m_defaultformationid);
			// The default formation is told about this team so the link exists on both sides.
			if (m_DefaultFormation != null)
				m_DefaultFormation.LinkTeam(this);
		}

		/// <summary>
		/// Link the team to players who have special roles in this team.
		/// </summary>
		/// <param name="playerList">The list of the players.</param>
		public void LinkPlayer(PlayerList playerList)
		{
			if (playerList == null) return;
			m_PlayerCaptain = (Player)playerList.SearchId(m_captain);
			m_PlayerFreeKick = (Player)playerList.SearchId(m_kicktakerid);
			m_PlayerPenalty = (Player)playerList.SearchId(m_penaltytakerid);
			m_PlayerLeftCorner = (Player)playerList.SearchId(m_leftcornerkicktakerid);
			m_PlayerRightCorner = (Player)playerList.SearchId(m_rightcornerkicktakerid);
		}

		/// <summary>
		/// Add the team to one country league.
		/// </summary>
		/// <param name="leagueid">The id of the league.</param>
		public void LinkLeague(int leagueid)
		{
			if (FifaEnvironment.Leagues == null) return;
			League pLeague = (League)FifaEnvironment.Leagues.SearchId(leagueid);
			if (pLeague != null)
			{
				m_LeagueList.Add(pLeague);
				// Only a warning is shown; the extra league is still kept in the list.
				if (m_LeagueList.Count > 1) // Warning: more than one league per team
					FifaEnvironment.UserMessages.ShowMessage(1012, this.Id);
			}
		}

		/// <summary>
		/// Add the team to one league.
		/// </summary>
		/// <param name="league">The league.</param>
		public void LinkLeague(League league)
		{
			if (league != null)
			{
				m_LeagueList.Add(league);
				if (m_LeagueList.Count > 1) // Warning: more than one league per team
					FifaEnvironment.UserMessages.ShowMessage(1012, this.Id);
			}
		}

		/// <summary>
		/// Set the team playing in a country league.
		/// </summary>
		/// <param name="league">The league.</param>
		public void PlayInLeague(League league)
		{
			if (league == null) return;
			// The primary league is whichever entry ends up first in the list after the insert.
			m_LeagueList.InsertId(league);
			m_League = (League)m_LeagueList[0];
		}

		/// <summary>
		/// Set the team not playing in a country league.
		/// </summary>
		/// <param name="league">The league.</param>
		public void UnplayInLeague(League league)
		{
			if (league == null) return;
			// After removal, m_League is refreshed from the first remaining entry when others
			// remain.
			m_LeagueList.RemoveId(league);
			if (m_LeagueList.Count == 0)
			{
				m_League = null;
				// m_leagueid is reset only when no league remains; otherwise it is left as it was.
				m_leagueid = 0;
			}
			else
			{
				m_League = (League)m_LeagueList[0];
			}
		}

		/// <summary>
		/// Asks if the team is playing in a given league
		/// </summary>
		/// <param name="league">The country league.</param>
		/// <returns>True is the team is playing in the league, false otherwise.</returns>
		public bool IsPlayingInLeague(League league)
		{
			return m_LeagueList.Contains(league);
		}
		#endregion

		#region Saving
		/// <summary>
		/// Saves the team infos in a given record.
		/// </summary>
		/// <param name="r">The teams record.</param>
		public void SaveTeam(Record r)
		{
			r.KeyField[0] = this.Id;
			r.StringField[0] = m_teamname;
			// Field 0 receives the generic kit id while Load never reads it, so on reload the
			// value is again taken from the team id.
			r.IntField[0] = m_generickitid;
			r.IntField[1] = m_balltype;
			r.IntField[2] = m_adboardid;
			r.IntField[3] = m_stadiumid;
			r.IntField[4] = (m_genericbanner == true ? 1 : 0);
			r.IntField[5] = m_trainingstadiumid;
			r.IntField[6] = m_speechcountryid;
			r.IntField[7] = m_opponent;
			// Field 8 is written from m_assetid but Load skips it, resetting the asset id to the
			// team id.
			r.IntField[8] = m_assetid;
			r.IntField[9] = m_teamchemistry;
			r.IntField[10] = m_overallrating;
			r.IntField[11] = m_signsyouthplayersfrom;
			r.IntField[12] = m_signsplayersfromprimary;
			r.IntField[13] = m_signsplayersfromsecondary;
			r.IntField[14] = m_initialtransferbudget;
			r.IntField[15] = m_internationalprestige;
			r.IntField[16] = m_domesticprestige;
			r.IntField[17] = m_homecrowdsize;
			r.IntField[18] = m_teamprimarycolor;
			r.IntField[19] = m_teamsecondarycolor;
			r.IntField[20] = m_defaultformationid;
		}

		/// <summary>
		/// Saves the team infos in a given record.
		/// </summary>
		/// <param name="r">The tewmwrite record.</param>
		public void SaveTeamWrite(Record r)
		{
			r.KeyField[0] = this.Id;
			r.IntField[0] = (m_offsidetrap ? 1 : 0);
			r.IntField[1] = m_withoutball;
			r.IntField[2] = m_formationid;
			r.IntField[3] = m_attack;
			r.IntField[4] = m_teammentality;
			r.IntField[5] = m_attacktactic1;
			r.IntField[6] = m_attacktactic2;
			r.IntField[7] = m_defensetactic1;
			r.IntField[8] = m_defensetactic2;
			r.IntField[9] = m_captain;
			r.IntField[10] = m_penaltytakerid;
			r.IntField[11] = m_kicktakerid;
			r.IntField[12] = m_leftcornerkicktakerid;
			r.IntField[13] = m_rightcornerkicktakerid;
			r.IntField[14] = m_numtransfersin;
		}

		/// <summary>
		/// Saves the team infos in a given record.
		/// </summary>
		/// <param name="r">The franchise record from teamcountrystats table.</param>
		public void SaveTeamCountry(Record r)
		{
			r.KeyField[0] = this.Id;
			r.IntField[0] = m_country_id;
		}

		/// <summary>
		/// Saves the language string on the table.
		/// </summary>
		public void SaveLangTable()
		{
			if (FifaEnvironment.Language != null)
			{
				FifaEnvironment.Language.SetTeamString(this.Id, Language.ETeamStringType.tsFullName, m_FullName);
				FifaEnvironment.Language.SetTeamString(this.Id, Language.ETeamStringType.tsShortName, m_ShortName);
				FifaEnvironment.Language.SetTeamString(this.Id, Language.ETeamStringType.tsTeamName, m_Name);
			}
		}

		/// <summary>
		/// Saves the team infos in a given record.
		/// </summary>
		/// <param name="r">The international record from international table.</param>
		public void SaveInternational(Record r)
		{
			r.KeyField[0] = this.Id;
			r.IntField[0] = m_nationalityid;
		}

		/// <summary>
		/// Saves the data associated to the players of a team in a given record.
		/// </summary>
		/// <param name="r">The playsfor record.</param>
		/// <param name="teamPlayer">The team player.</param>
		public void SavePlayerLink(Record r, TeamPlayer teamPlayer)
		{
			r.KeyField[0] = this.Id;
			r.KeyField[1] = teamPlayer.m_playerid;
			r.IntField[FI.teamplayerlinks_jerseynumber] = teamPlayer.m_jerseynumber;
			r.IntField[FI.teamplayerlinks_position] = teamPlayer.m_position;
			// Field 3 is assigned before field 2; each index gets its own value, so the order has
			// no effect.
			r.IntField[FI.teamplayerlinks_transferdone] = (teamPlayer.m_transferdone ? 1 : 0);
			r.IntField[FI.teamplayerlinks_yearcontractvalidtil] = teamPlayer.m_yearcontractvalidtil;
		}
		#endregion

		#region Logo
		/// <summary>
		/// Gets the gui logo basic file name.
		/// </summary>
		/// <returns>The gui logo basic file name</returns>
		public string GuiLogoBaseFileName()
		{
			return "data/gui/assetCmn/logos/t" + this.Id.ToString();
		}

		/// <summary>
		/// Gets the gui logo basic file name.
		/// </summary>
		/// <param name="teamid">The team id.</param>
		/// <returns>The gui logo basic file name</returns>
		public static string GuiLogoBaseFileName(int teamid)
		{
			return "data/gui/assetCmn/logos/t" + teamid.ToString();
		}

		/// <summary>
		/// Gets the logo bitmap from gui.big.
		/// </summary>
		/// <returns>The logo bitmap.</returns>
		public Bitmap GetGuiLogo()
		{
			string fileName = this.GuiLogoBaseFileName() + ".big";
			return FifaEnvironment.GetBmpFromGui(fileName);
		}

		/// <summary>
		/// Sets the logo bitmap onto gui.big.
		/// </summary>
		/// <param name="bitmap">The logo bitmap.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGuiLogo(Bitmap bitmap)
		{			
			// The "#" in the name pattern is replaced by the team id, matching GuiLogoBaseFileName
			// such as "t25" for team 25.
			return FifaEnvironment.ImportBmpIntoGui("t#", this.Id, bitmap, "data/gui/assetCmn/logos/");
		}

		/// <summary>
		/// Sets the logo bitmap onto gui.big.
		/// </summary>
		/// <param name="fsh">The logo fsh.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGuiLogo(Fsh fsh)
		{			
			return FifaEnvironment.ImportFshIntoGui("t#", this.Id, fsh, "data/gui/assetCmn/logos/");
		}

		/// <summary>
		/// Deletes the team logo.
		/// </summary>
		/// <returns>The result of the delete process from gui.big.</returns>
		public bool DeleteGuiLogo()
		{
			string fileName = this.GuiLogoBaseFileName() + ".big";
			return FifaEnvironment.DeleteFileFromGui(fileName);
		}
		#endregion

		#region Banner
		/// <summary>
		/// Gets the banner basic file name.
		/// </summary>
		/// <returns>The banner basic file name</returns>
		public string GuiBannerBaseFileName()
		{
			return "data/gui/assets/banners/bnr_" + this.Id.ToString();
		}

		/// <summary>
		/// Gets the banner basic file name.
		/// </summary>
		/// <param name="teamid">The team id.</param>
		/// <returns>The banner basic file name</returns>
		public static string GuiBannerBaseFileName(int teamid)
		{
			return "data/gui/assets/banners/bnr_" + teamid.ToString();
		}

		/// <summary>
		/// Gets the banner bitmap from gui.big.
		/// </summary>
		/// <returns>The banner bitmap.</returns>
		public Bitmap GetGuiBanner()
		{
			string fileName = this.GuiBannerBaseFileName() + ".big";
			return FifaEnvironment.GetBmpFromGui(fileName);
		}

		/// <summary>
		/// Sets the banner bitmap onto gui.big
		/// </summary>
		/// <param name="bitmap">The banner bitmap.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGuiBanner(Bitmap bitmap)
		{			
			// The "#" pattern matches GuiBannerBaseFileName, for example "bnr_25" for team 25.
			return FifaEnvironment.ImportBmpIntoGui("bnr_#", this.Id, bitmap, "data/gui/assets/banners/");
		}

		/// <summary>
		/// Sets the banner bitmap onto gui.big
		/// </summary>
		/// <param name="fsh">The banner fsh.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGuiBanner(Fsh fsh)
		{			
			return FifaEnvironment.ImportFshIntoGui("bnr_#", this.Id, fsh, "data/gui/assets/banners/");
		}
		
		/// <summary>
		/// Deletes the team banner.
		/// </summary>
		/// <returns>The result of the delete process from gui.big.</returns>
		public bool DeleteGuiBanner()
		{
			string fileName = this.GuiBannerBaseFileName() + ".big";
			return FifaEnvironment.DeleteFileFromGui(fileName);
		}		
		#endregion

		#region Game Logo
		/// <summary>
		/// Gets the game file name, variable aspect ratio.
		/// </summary>
		/// <param name="teamid">The team id</param>
		/// <returns>The game file name of the logo</returns>
		public static string GameLogoFileName(int teamid)
		{
			return "t122__" + teamid.ToString() + ".fsh";
		}

		/// <summary>
		/// Gets the game file name, variable aspect ratio
		/// </summary>
		/// <returns>The game file name of the logo</returns>
		public string GameLogoFileName()
		{
			return "t122__" + this.Id.ToString() + ".fsh";
		}

		/// <summary>
		/// Gets the game logo bitmap from zdata.
		/// </summary>
		/// <returns>The game logo bitmap.</returns>
		public Bitmap GetGameLogo()
		{
			string fileName = this.GameLogoFileName();
			return FifaEnvironment.GetBmpFromZdata(fileName, 0);
		}

		/// <summary>
		/// Sets the game logo bitmap onto zdata
		/// </summary>
		/// <param name="bitmap">The game team bitmap.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGameLogo(Bitmap bitmap)
		{			
			// The "#" pattern produces the same name as GameLogoFileName, for example
			// "t122__25.fsh".
			return FifaEnvironment.ImportBmpIntoZdata("t122__#.fsh", this.Id, bitmap);
		}

		/// <summary>
		/// Sets the game logo bitmap onto zdata
		/// </summary>
		/// <param name="fsh">The game team fsh.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetGameLogo(Fsh fsh)
		{
			string fileName = this.GameLogoFileName();
			return FifaEnvironment.ImportFshIntoZdataAs(fsh, fileName);
		}

		/// <summary>
		/// Deletes the game logo file.
		/// </summary>
		/// <returns>The result of the delete process from zdata.</returns>
		public bool DeleteGameLogo()
		{
			return FifaEnvironment.DeleteFromZdata(this.GameLogoFileName());
		}
		#endregion

		#region Flags
		/// <summary>
		/// Gets the file name of the flags according to team id, variable aspect ratio.
		/// </summary>
		/// <param name="teamid">The team id.</param>
		/// <returns>The flags file name.</returns>
		public static string FlagsFileName(int teamid)
		{
			return "t13__" + teamid.ToString() + "_0_0.fsh";
		}

		/// <summary>
		/// Gets the flags fsh file name, variable aspect ratio
		/// </summary>
		/// <returns>The flags file name</returns>
		public string FlagsFileName()
		{
			return "t13__" + this.Id.ToString() + "_0_0.fsh";
		}

		/// <summary>
		/// Gets the flags bitmaps from zdata.
		/// </summary>
		/// <returns>The flags bitmaps.</returns>
		public Bitmap[] GetFlags()
		{
			string fileName = this.FlagsFileName();
			return FifaEnvironment.GetBmpsFromZdata(fileName);
		}

		/// <summary>
		/// Sets the flags bitmap onto zdata.
		/// </summary>
		/// <param name="bitmaps">The flags bitmaps.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetFlags(Bitmap[] bitmaps)
		{
			// The "#" pattern produces the same name as FlagsFileName, for example
			// "t13__25_0_0.fsh".
			return FifaEnvironment.ImportBmpsIntoZdata("t13__#_0_0.fsh", this.Id, bitmaps);
		}

		/// <summary>
		/// Sets the flags fsh onto zdata
		/// </summary>
		/// <param name="fsh">The fsh containing the flags.</param>
		/// <returns>The result of the set process.</returns>
		public bool SetFlags(Fsh fsh)
		{
			string fileName = this.FlagsFileName();
			return FifaEnvironment.ImportFshIntoZdataAs(fsh, fileName);
		}
		#endregion

		#region Managing of the roster
		/// <summary>
		/// This method removes a team_player from the roster.
		/// </summary>
		/// <param name="teamPlayer">The team player.</param>
		public void RemoveTeamPlayer(TeamPlayer teamPlayer)
		{
			m_Roster.Remove(teamPlayer);
			// The player is taken out of this roster before the reassignments below, so none of
			// them can pick the removed player again.
			teamPlayer.m_Player.NotPlayFor(this);
			// Positions below Substitute are starting roles, so losing a starter promotes the best
			// substitute or bench player into that role and then refills the substitutes from the
			// bench.
			if (teamPlayer.m_position < (int)ERole.Substitute)
			{
				this.AssignRoleToSubstitute((ERole)teamPlayer.m_position);
				this.AssignBench();
			}
			else
				if (teamPlayer.m_position == (int)ERole.Substitute) this.AssignBench();
			// Each set-piece role held by the removed player is re-chosen from the remaining
			// starters; roles held by others are left untouched.
			if (m_PlayerCaptain == teamPlayer.m_Player) this.AssignCaptain();
			if (m_PlayerFreeKick == teamPlayer.m_Player) this.AssignFreeKick();
			if (m_PlayerPenalty == teamPlayer.m_Player) this.AssignPenalty();
			if (m_PlayerLeftCorner == teamPlayer.m_Player) this.AssignLeftCorner();
			if (m_PlayerRightCorner == teamPlayer.m_Player) this.AssignRightCorner();
		}

		/// <summary>
		/// This method removes a player from the roster.
		/// </summary>
		/// <param name="player">The player.</param>
		public void RemoveTeamPlayer(Player player)
		{
			TeamPlayer teamPlayer = m_Roster.SearchTeamPlayer(player);
			if (teamPlayer != null)
				this.RemoveTeamPlayer(teamPlayer);
		}
		
		/// <summary>
		/// This method assign the roles of the "titolar" and "substitute" players defined by the default formation.
		/// The rest of the players are banished into the bench.
		/// </summary>
		public void AssignRoles()
		{
			this.AssignRoles(m_Formation);
		}

		/// <summary>
		/// This method assign the roles of the "titolar" and "substitute" players defined by a formation.
		/// The rest of the players are banished into the bench.
		/// </summary>
		public void AssignRoles(Formation formation)
		{
			// Players are moved one by one into this temporary roster so that each pick removes
			// them from m_Roster and they cannot be chosen twice; all of them are added back at
			// the end.
			Roster reserveRoster = new Roster(32);
			ERole[] roles = new ERole[11];
			int remainingRoles = 11;
			// collects the roles of the formation
			for (int i = 0; i < 11; i++) roles[i] = formation.PlayingRoles[i].Role.RoleId;
			// puts best players in role
			for (int i = 0; i < 7; i++)
			{
				TeamPlayer bestOfRoster = m_Roster.GetBestPlayer();
				if (bestOfRoster == null) break;
				ERole role = bestOfRoster.m_Player.ChooseRole(roles, remainingRoles);
				bestOfRoster.m_position = (int)role;
				reserveRoster.Add(bestOfRoster);
				m_Roster.Remove(bestOfRoster);
				// Only the first slot equal to the chosen role is shifted out, so a formation
				// listing the same role twice keeps the other slot.
				for (int j = 0; j < remainingRoles; j++) // remove the role just assigned
					if (role == roles[j])
					{
						for (int k = j; k < remainingRoles - 1; k++)
							roles[k] = roles[k + 1];
						remainingRoles--;
						break;
					}
			}
			//puts remain best players according to roles
			for (int i = 0; i < remainingRoles; i++)
			{
				ERole role = roles[i];
				TeamPlayer bestOfRoster = m_Roster.GetRoleBestPlayer(role);
				if (bestOfRoster == null) break;
				bestOfRoster.m_position = (int)role;
				reserveRoster.Add(bestOfRoster);
				m_Roster.Remove(bestOfRoster);
			}
			// puts bests substitute in role
			for (int i = 0; i < 7; i++)
			{
				TeamPlayer bestOfRoster = m_Roster.GetBestPlayer();
				if (bestOfRoster == null) break;
				bestOfRoster.m_position = (int)ERole.Substitute;
				reserveRoster.Add(bestOfRoster);
				m_Roster.Remove(bestOfRoster);
			}
			//puts remain players on the bench
			for (int i = 0; i < 14; i++)
			{
				TeamPlayer bestOfRoster = m_Roster.GetBestPlayer();
				if (bestOfRoster == null) break;
				bestOfRoster.m_position = (int)ERole.Bench;
				reserveRoster.Add(bestOfRoster);
				m_Roster.Remove(bestOfRoster);
			}
			// swops reserve roster and roster players
			foreach (TeamPlayer teamPlayer in reserveRoster)
				m_Roster.Add(teamPlayer);
		}

		/// <summary>
		/// This method assign the roles of the "titolar" players defined by a formation.
		/// The Best titolar players from the substitutes are pick first.
		/// </summary>
		public void AssignRolesToTitolar(Formation formation)
		{
			Roster reserveRoster = new Roster(32);
			// Starters are picked per role of the formation in order; the first role with no
			// candidate ends the loop, leaving later roles as they were.
			for (int i = 0; i < 11; i++)
			{
				ERole role = formation.PlayingRoles[i].Role.RoleId;
				TeamPlayer bestOfRoster = m_Roster.GetRoleBestTitolar(role);
				if (bestOfRoster == null) break;
				bestOfRoster.m_position = (int)role;
				reserveRoster.Add(bestOfRoster);
				m_Roster.Remove(bestOfRoster);
			}
			// swops reserve roster and roster players
			foreach (TeamPlayer teamPlayer in reserveRoster)
				m_Roster.Add(teamPlayer);
		}
		
		/// <summary>
		/// This method assigns a player of the roster as substitute with a given role.
		/// </summary>
		/// <param name="role">The role.</param>
		public void AssignRoleToSubstitute(ERole role)
		{
			int rating = -1;
			TeamPlayer teamPlayerOfRole = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				if (teamPlayer.m_position >= (int)ERole.Substitute)
				{
					int roleRating = teamPlayer.m_Player.GetRolePerformance(role);
					// Strict comparison keeps the first player found among equal ratings; starting
					// at -1 lets a rating of 0 still win.
					if (roleRating > rating)
					{
						rating = roleRating;
						teamPlayerOfRole = teamPlayer;
					}
				}
			if (teamPlayerOfRole != null)
				teamPlayerOfRole.m_position = (int)role;
		}
		
		/// <summary>
		/// This method chooses which players substitutes the players on the bench.
		/// </summary>
		public void AssignBench()
		{
			// counts substitutes
			int sub = 0;
			foreach (TeamPlayer teamPlayer in m_Roster)
				if (teamPlayer.m_position == (int)ERole.Substitute) sub++;
			// if count is <7, substitutes players from the bench
			int j;
			// Fills the substitute count up to seven, one bench player per pass; if the bench runs
			// out, the remaining passes change nothing. With five substitutes, two bench players
			// are promoted.
			for (j = sub; j < 7; j++)
				// choose a player from the bench
				foreach (TeamPlayer teamPlayer in m_Roster)
					if (teamPlayer.m_position == (int)ERole.Bench)
					{
						teamPlayer.m_position = (int)ERole.Substitute;
						break;
					}
		}

		/// <summary>
		/// This method chooses the captain of the team.
		/// </summary>
		public void AssignCaptain()
		{
			int rating = -1;
			TeamPlayer captain = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				// in titulars
				if (teamPlayer.m_position < (int)ERole.Substitute)
				{
					// check persoanlity
					int personality = teamPlayer.m_Player.ComputeMeanAttributes(5);
					// Using >= means the last starter found among equal scores wins, unlike
					// AssignRoleToSubstitute which keeps the first.
					if (personality >= rating)
					{
						captain = teamPlayer;
						rating = personality;
					}
				}
			// With no starters in the roster the previous captain fields are left unchanged, even
			// if that player has just been removed.
			if (captain != null)
			{
				m_PlayerCaptain = captain.m_Player;
				m_captain = m_PlayerCaptain.Id;
			}
		}

		/// <summary>
		/// This method chooses the penalty taker of the team.
		/// </summary>
		public void AssignPenalty()
		{
			int rating = -1;
			TeamPlayer penalty = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				// in titulars
				if (teamPlayer.m_position < (int)ERole.Substitute)
				{
					//check penalty skill
					int ability = teamPlayer.m_Player.ComputeMeanAttributes(3);
					// Ties go to the last starter in roster order because of >=.
					if (ability >= rating)
					{
						penalty = teamPlayer;
						rating = ability;
					}
				}
			// With no starters the previous penalty taker stays assigned.
			if (penalty != null)
			{
				m_PlayerPenalty = penalty.m_Player;
				m_penaltytakerid = m_PlayerPenalty.Id;
			}
		}

		/// <summary>
		/// This method chooses the free kick taker of the team.
		/// </summary>
		public void AssignFreeKick()
		{
			int rating = -1;
			TeamPlayer freeKick = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				// In titulars
				if (teamPlayer.m_position < (int)ERole.Substitute)
				{
					//check freekick skill
					int ability = teamPlayer.m_Player.m_freekicks;
					// Ties go to the last starter in roster order because of >=.
					if (ability >= rating)
					{
						freeKick = teamPlayer;
						rating = ability;
					}
				}
			if (freeKick != null)
			{
				m_PlayerFreeKick = freeKick.m_Player;
				m_kicktakerid = m_PlayerFreeKick.Id;
			}
		}

		/// <summary>
		/// This method chooses the left corner taker of the team.
		/// </summary>
		public void AssignLeftCorner()
		{
			int rating = -1;
			TeamPlayer leftCorner = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				// In titulars
				if (teamPlayer.m_position < (int)ERole.Substitute)
				{
					//check crossing skill
					int ability = teamPlayer.m_Player.m_crossing;
					// Both corner takers use the same crossing rating and tie rule, so the same
					// player is normally chosen for left and right corners.
					if (ability >= rating)
					{
						leftCorner = teamPlayer;
						rating = ability;
					}
				}
			if (leftCorner != null)
			{
				m_PlayerLeftCorner = leftCorner.m_Player;
				m_leftcornerkicktakerid = m_PlayerLeftCorner.Id;
			}
		}

		/// <summary>
		/// This method chooses the right corner taker of the team.
		/// </summary>
		public void AssignRightCorner()
		{
			int rating = -1;
			TeamPlayer rightCorner = null;
			foreach (TeamPlayer teamPlayer in m_Roster)
				// In titulars
				if (teamPlayer.m_position < (int)ERole.Substitute)
				{
					//check crossing skill
					int ability = teamPlayer.m_Player.m_crossing;
					if (ability >= rating)
					{
						rightCorner = teamPlayer;
						rating = ability;
					}
				}
			if (rightCorner != null)
			{
				m_PlayerRightCorner = rightCorner.m_Player;
				m_rightcornerkicktakerid = m_PlayerRightCorner.Id;
			}
		}

		/// <summary>
		/// This method adds a new player to the roster.
		/// </summary>
		/// <param name="teamPlayer">The team player.</param>
		public void AddTeamPlayer(TeamPlayer teamPlayer)
		{
			// A new player always starts on the bench with the first free jersey number and takes
			// no starting or substitute slot.
			teamPlayer.m_position = (int)ERole.Bench;
			teamPlayer.m_jerseynumber = m_Roster.GetFreeNumber();
			m_Roster.Add(teamPlayer);
			// The player is told it plays for this team after being added, keeping the player's
			// side of the link in step with the roster.
			teamPlayer.m_Player.PlayFor(this);
		}

		/// <summary>
		/// This method adds a new player to the roster.
		/// </summary>
		/// <param name="player">The player.</param>
		public void AddTeamPlayer(Player player)
		{
			TeamPlayer teamPlayer = new TeamPlayer(player);
			this.AddTeamPlayer(teamPlayer);
		}
		#endregion

		/// <summary>
		/// This method gets the team kit of a given type.
		/// </summary>
		/// <param name="kitType">The type of the kit.</param>
		/// <returns>The kit.</returns>
		public Kit GetKit(int kitType)
		{
			return m_KitList.GetKit(this.Id, kitType);
		}

		/// <summary>
		/// This method indicates if a given kit type is used by the team.
		/// </summary>
		/// <param name="kitType">The type of the kit.</param>
		/// <returns>True if the kit type is used, false otherwise.</returns>
		public bool IsKitUsed(int kitType)
		{
			return m_KitList.IsKitUsed(this.Id, kitType);
		}

		/// <summary>
		/// Gets the wage per point.
		/// </summary>
		/// <returns>The wage per point.</returns>
		public float GetWagePerPoint()
		{
			float wage = 0;
			float point = 0;
			foreach (TeamPlayer teamPlayer in m_Roster)
			{
				CareerPlayer player = (CareerPlayer)teamPlayer.m_Player;
				wage += player.m_wage;
				point += player.GetAverageRoleAttribute();
			}
			// Sums wages and average role attributes over the whole roster, for example wages 300
			// and 500 with attributes 60 and 40 give 800 / 100 = 8. An empty roster gives 0 / 0,
			// which is NaN; every roster entry must be a CareerPlayer or the cast throws.
			return wage / point;
		}
	}
}
