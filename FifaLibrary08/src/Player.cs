using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FifaLibrary08
{
	/// <summary>
	/// A record of the players table (key playerid; strings firstname, surname; ints as in FI)
	/// plus its jerseynames name.
	/// Zdata files: specific head model m228__&lt;id&gt;.o, face texture t21__&lt;id&gt;.fsh, hair
	/// texture t22__&lt;id&gt;.fsh; generic ones (used when no specific file exists) are
	/// m228__-&lt;headtypeid&gt;.o, hair model m229__&lt;hairtypeid&gt;.o, t21__-&lt;facetypeid&gt;.fsh,
	/// t22__-&lt;hairtypeid&gt;_&lt;haircolorid&gt;.fsh.
	/// GUI photos (assets.big): data/gui/assets/heads/j&lt;id, 5 digits&gt;.big, generic photos
	/// data/gui/assets/heads/g_&lt;facetypeid*10000 + hairtypeid*10 + haircolorid, 6 digits&gt;.big.
	/// </summary>
	public class Player : IdObject
	{
		#region Players datatable fields

		public string m_firstname;
		public string m_surname;
		public DateTime m_birthdate;
		public int m_originalname;
		public int m_height;
		public int m_weight;
		public int m_preferredposition1;
		public int m_preferredfoot;
		public int m_facetypeid;
		public int m_headtypeid;
		public int m_haircolorid;
		public int m_hairtypeid;
		public int m_lowmedhairtypeid;
		public int m_facialhairstyleid;
		public int m_bodysizecode;
		/// <summary>The legtypeid column.</summary>
		public int m_legs;
		public int m_shoecolor;
		public int m_sleevelength;
		public int m_accessoryid1, m_accessorycolor1, m_accessoryid2, m_accessorycolor2, m_accessoryid3,
			m_accessorycolor3, m_accessoryid4, m_accessorycolor4, m_accessoryid5, m_accessorycolor5;
		public bool m_injuryprone;

		// Skills, 1 to 99
		public int m_acceleration, m_aggression, m_ballcontrol, m_crossing, m_dribbling, m_finishing,
			m_freekicks, m_heading, m_longpassing, m_longshotaccuracy, m_marking, m_playercomposure,
			m_positioning, m_potential, m_reactions, m_shortpassing, m_shotpower, m_sprintspeed,
			m_stamina, m_strength, m_tackling, m_tacticalawareness, m_gkdiving, m_gkpositioning,
			m_handling, m_reflexes;

		// Traits
		public bool m_adaptability, m_ambition, m_comesforcrosses, m_diver, m_divesintotackles,
			m_earlycrosser, m_fansfavourite, m_flexibility, m_highclubidentification,
			m_hightrainingworkrate, m_holdsup, m_inflexible, m_latecrosser, m_leadership,
			m_longshottaker, m_longthrows, m_lowclubidentification, m_lowconcentration,
			m_lowtrainingworkrate, m_mediadarling, m_onetimepasser, m_playmaker, m_puncher,
			m_pushesforcorners, m_rushesoutofgoals, m_scandalprone, m_selfish, m_staysongoalline,
			m_technicaldribbler;

		public int m_assetid;
		public int m_nationality;
		public int m_retirementage;
		public int m_celebration;
		public int m_learningspeed;
		public int m_wouldsignfor;
		public int m_wouldnotsignfor;
		public int m_weakfootability;
		public int m_playingstyle;
		public int m_developmentstylecode;
		public int m_developmenttypecode;
		public int m_internationalreputation;
		public int m_exportfromdb;

		#endregion

		#region Additional members

		/// <summary>The jerseynames name; empty when the player has no row there.</summary>
		public string m_jerseyname = String.Empty;
		/// <summary>Socks length: no column holds it, so it lives only in memory.</summary>
		public int m_socks;
		public Country m_Country;
		public Shoes m_Shoes;
		public Team m_WouldSignTeam;
		public Team m_WouldNotSignTeam;
		/// <summary>The teams whose roster holds the player (PlayFor / NotPlayFor).</summary>
		public TeamList m_PlayingForTeams = new TeamList();
		/// <summary>Whether the GUI has a photo of this player; set by GetPhoto and SetPhoto.</summary>
		public bool m_HasSpecificPhoto;

		// The id the specific files are stored under; ChangeId moves them to the current Id.
		private int m_FilesId;
		private Bitmap m_FaceTexture;
		private Bitmap m_HairTexture;

		private const string c_PhotoFolder = "data/gui/assets/heads/";
		private const string c_FaceTexturePng = "PlayerFace.png";
		private const string c_HairTexturePng = "PlayerHair.png";
		private static Random s_Random = new Random();
		private static readonly string[] s_RoleAcronyms =
		{
			"GK", "SW", "RWB", "RB", "RCB", "CB", "LCB", "LB", "LWB", "RDM", "RCDM", "CDM", "LCDM", "LDM",
			"RWM", "RM", "RCM", "CM", "LCM", "LM", "LWM", "RAM", "RCAM", "CAM", "LCAM", "LAM",
			"RF", "CF", "LF", "RS", "ST", "LS", "SUB", "RES"
		};

		#endregion

		#region Constructors

		/// <summary>
		/// A new player with average skills, no traits and the first country and shoes loaded.
		/// </summary>
		public Player(int playerId) : base(playerId)
		{
			m_FilesId = playerId;
			m_assetid = playerId;
			m_firstname = String.Empty;
			m_surname = "Player " + playerId.ToString();
			m_birthdate = new DateTime(1985, 1, 1);
			m_height = 180;
			m_weight = 75;
			m_preferredposition1 = (int)ERole.Central_Midfielder;
			m_preferredfoot = 1;
			m_facetypeid = 1;
			m_headtypeid = 1;
			m_haircolorid = 1;
			m_hairtypeid = 1;
			m_facialhairstyleid = 1;
			m_bodysizecode = 1;
			m_accessorycolor1 = m_accessorycolor2 = m_accessorycolor3 = m_accessorycolor4 = m_accessorycolor5 = 1;
			SetSkills(50, 50, 0);
			m_potential = 60;
			m_retirementage = 34;
			m_learningspeed = 1;
			m_weakfootability = 2;
			m_developmentstylecode = 1;
			m_developmenttypecode = 1;
			m_internationalreputation = 1;
			if (FifaEnvironment.Countries != null && FifaEnvironment.Countries.Count > 0)
			{
				m_Country = (Country)FifaEnvironment.Countries[0];
				m_nationality = m_Country.Id;
			}
			if (FifaEnvironment.Shoes != null && FifaEnvironment.Shoes.Count > 0)
			{
				m_Shoes = (Shoes)FifaEnvironment.Shoes[0];
				m_shoecolor = m_Shoes.Id;
			}
		}

		/// <summary>
		/// A player from its players record, linked to its country and sign-for teams.
		/// </summary>
		public Player(Record r) : base(r.KeyField[0])
		{
			m_FilesId = Id;
			Load(r);
			SearchCountry();
			SearchWouldTeams();
		}

		/// <summary>
		/// A copy with its own team links and copies of the specific files.
		/// </summary>
		public override IdObject Clone(int newId)
		{
			Player player = (Player)base.Clone(newId);
			player.m_PlayingForTeams = new TeamList();
			player.m_FilesId = newId;
			CopyFiles(Id, newId, false);
			return player;
		}

		#endregion

		#region Load and save

		/// <summary>
		/// Reads every field of the record but the key, so a record with another key (a patch)
		/// can be loaded into this player.
		/// </summary>
		public void Load(Record r)
		{
			m_firstname = r.GetAndCheckStringField(FI.players_firstname);
			m_surname = r.GetAndCheckStringField(FI.players_surname);
			m_birthdate = FifaUtil.ConvertToDate(r.IntField[FI.players_birthdate]);
			Exchange(r, false);
		}

		public void SavePlayer(Record r)
		{
			r.KeyField[0] = Id;
			r.StringField[FI.players_firstname] = m_firstname;
			r.StringField[FI.players_surname] = m_surname;
			r.IntField[FI.players_birthdate] = FifaUtil.ConvertFromDate(m_birthdate);
			Exchange(r, true);
		}

		public bool HasJerseyName()
		{
			return m_jerseyname != null && m_jerseyname != String.Empty;
		}

		public void SaveJerseyName(Record r)
		{
			r.KeyField[0] = Id;
			r.StringField[FI.jerseynames_jerseyname] = m_jerseyname;
		}

		// Moves the int columns between the record and the fields, in either direction.
		private void Exchange(Record r, bool save)
		{
			Field(r, FI.players_originalname, ref m_originalname, save);
			Field(r, FI.players_height, ref m_height, save);
			Field(r, FI.players_weight, ref m_weight, save);
			Field(r, FI.players_preferredposition1, ref m_preferredposition1, save);
			Field(r, FI.players_preferredfoot, ref m_preferredfoot, save);
			Field(r, FI.players_facetypeid, ref m_facetypeid, save);
			Field(r, FI.players_headtypeid, ref m_headtypeid, save);
			Field(r, FI.players_haircolorid, ref m_haircolorid, save);
			Field(r, FI.players_hairtypeid, ref m_hairtypeid, save);
			Field(r, FI.players_lowmedhairtypeid, ref m_lowmedhairtypeid, save);
			Field(r, FI.players_facialhairstyleid, ref m_facialhairstyleid, save);
			Field(r, FI.players_bodysizecode, ref m_bodysizecode, save);
			Field(r, FI.players_legtypeid, ref m_legs, save);
			Field(r, FI.players_shoecolor, ref m_shoecolor, save);
			Field(r, FI.players_sleevelength, ref m_sleevelength, save);
			Field(r, FI.players_accessoryid1, ref m_accessoryid1, save);
			Field(r, FI.players_accessorycolor1, ref m_accessorycolor1, save);
			Field(r, FI.players_accessoryid2, ref m_accessoryid2, save);
			Field(r, FI.players_accessorycolor2, ref m_accessorycolor2, save);
			Field(r, FI.players_accessoryid3, ref m_accessoryid3, save);
			Field(r, FI.players_accessorycolor3, ref m_accessorycolor3, save);
			Field(r, FI.players_accessoryid4, ref m_accessoryid4, save);
			Field(r, FI.players_accessorycolor4, ref m_accessorycolor4, save);
			Field(r, FI.players_accessoryid5, ref m_accessoryid5, save);
			Field(r, FI.players_accessorycolor5, ref m_accessorycolor5, save);
			Field(r, FI.players_injuryprone, ref m_injuryprone, save);
			Field(r, FI.players_acceleration, ref m_acceleration, save);
			Field(r, FI.players_aggression, ref m_aggression, save);
			Field(r, FI.players_ballcontrol, ref m_ballcontrol, save);
			Field(r, FI.players_crossing, ref m_crossing, save);
			Field(r, FI.players_dribbling, ref m_dribbling, save);
			Field(r, FI.players_finishing, ref m_finishing, save);
			Field(r, FI.players_freekicks, ref m_freekicks, save);
			Field(r, FI.players_heading, ref m_heading, save);
			Field(r, FI.players_longpassing, ref m_longpassing, save);
			Field(r, FI.players_longshotaccuracy, ref m_longshotaccuracy, save);
			Field(r, FI.players_marking, ref m_marking, save);
			Field(r, FI.players_playercomposure, ref m_playercomposure, save);
			Field(r, FI.players_positioning, ref m_positioning, save);
			Field(r, FI.players_potential, ref m_potential, save);
			Field(r, FI.players_reactions, ref m_reactions, save);
			Field(r, FI.players_shortpassing, ref m_shortpassing, save);
			Field(r, FI.players_shotpower, ref m_shotpower, save);
			Field(r, FI.players_sprintspeed, ref m_sprintspeed, save);
			Field(r, FI.players_stamina, ref m_stamina, save);
			Field(r, FI.players_strength, ref m_strength, save);
			Field(r, FI.players_tackling, ref m_tackling, save);
			Field(r, FI.players_tacticalawareness, ref m_tacticalawareness, save);
			Field(r, FI.players_gkdiving, ref m_gkdiving, save);
			Field(r, FI.players_gkpositioning, ref m_gkpositioning, save);
			Field(r, FI.players_handling, ref m_handling, save);
			Field(r, FI.players_reflexes, ref m_reflexes, save);
			Field(r, FI.players_adaptability, ref m_adaptability, save);
			Field(r, FI.players_ambition, ref m_ambition, save);
			Field(r, FI.players_comesforcrosses, ref m_comesforcrosses, save);
			Field(r, FI.players_diver, ref m_diver, save);
			Field(r, FI.players_divesintotackles, ref m_divesintotackles, save);
			Field(r, FI.players_earlycrosser, ref m_earlycrosser, save);
			Field(r, FI.players_fansfavourite, ref m_fansfavourite, save);
			Field(r, FI.players_flexibility, ref m_flexibility, save);
			Field(r, FI.players_highclubidentification, ref m_highclubidentification, save);
			Field(r, FI.players_hightrainingworkrate, ref m_hightrainingworkrate, save);
			Field(r, FI.players_holdsup, ref m_holdsup, save);
			Field(r, FI.players_inflexible, ref m_inflexible, save);
			Field(r, FI.players_latecrosser, ref m_latecrosser, save);
			Field(r, FI.players_leadership, ref m_leadership, save);
			Field(r, FI.players_longshottaker, ref m_longshottaker, save);
			Field(r, FI.players_longthrows, ref m_longthrows, save);
			Field(r, FI.players_lowclubidentification, ref m_lowclubidentification, save);
			Field(r, FI.players_lowconcentration, ref m_lowconcentration, save);
			Field(r, FI.players_lowtrainingworkrate, ref m_lowtrainingworkrate, save);
			Field(r, FI.players_mediadarling, ref m_mediadarling, save);
			Field(r, FI.players_onetimepasser, ref m_onetimepasser, save);
			Field(r, FI.players_playmaker, ref m_playmaker, save);
			Field(r, FI.players_puncher, ref m_puncher, save);
			Field(r, FI.players_pushesforcorners, ref m_pushesforcorners, save);
			Field(r, FI.players_rushesoutofgoal, ref m_rushesoutofgoals, save);
			Field(r, FI.players_scandalprone, ref m_scandalprone, save);
			Field(r, FI.players_selfish, ref m_selfish, save);
			Field(r, FI.players_staysongoalline, ref m_staysongoalline, save);
			Field(r, FI.players_technicaldribbler, ref m_technicaldribbler, save);
			Field(r, FI.players_assetid, ref m_assetid, save);
			Field(r, FI.players_nationality, ref m_nationality, save);
			Field(r, FI.players_retirementage, ref m_retirementage, save);
			Field(r, FI.players_celebration, ref m_celebration, save);
			Field(r, FI.players_learningspeed, ref m_learningspeed, save);
			Field(r, FI.players_wouldsignfor, ref m_wouldsignfor, save);
			Field(r, FI.players_wouldnotsignfor, ref m_wouldnotsignfor, save);
			Field(r, FI.players_weakfootability, ref m_weakfootability, save);
			Field(r, FI.players_playingstyle, ref m_playingstyle, save);
			Field(r, FI.players_developmentstylecode, ref m_developmentstylecode, save);
			Field(r, FI.players_developmenttypecode, ref m_developmenttypecode, save);
			Field(r, FI.players_internationalreputation, ref m_internationalreputation, save);
			Field(r, FI.players_exportfromdb, ref m_exportfromdb, save);
		}

		// A table with fewer int columns (an older layout) leaves the missing fields untouched.
		private static void Field(Record r, int i, ref int value, bool save)
		{
			if (i >= r.IntField.Length)
				return;
			if (save)
				r.IntField[i] = value;
			else
				value = r.GetAndCheckIntField(i);
		}

		private static void Field(Record r, int i, ref bool value, bool save)
		{
			int v = value ? 1 : 0;
			Field(r, i, ref v, save);
			value = v != 0;
		}

		#endregion

		#region Links

		public void SearchCountry()
		{
			m_Country = FifaEnvironment.Countries != null ? FifaEnvironment.Countries.SearchCountry(m_nationality) : null;
		}

		public void SearchWouldTeams()
		{
			m_WouldSignTeam = SearchTeam(m_wouldsignfor);
			m_WouldNotSignTeam = SearchTeam(m_wouldnotsignfor);
		}

		private static Team SearchTeam(int teamId)
		{
			if (teamId == 0 || FifaEnvironment.Teams == null)
				return null;
			return (Team)FifaEnvironment.Teams.SearchId(teamId);
		}

		public void PlayFor(Team team)
		{
			if (!m_PlayingForTeams.Contains(team))
				m_PlayingForTeams.InsertId(team);
		}

		public void NotPlayFor(Team team)
		{
			m_PlayingForTeams.Remove(team);
		}

		public bool IsPlayingFor(Team team)
		{
			return m_PlayingForTeams.Contains(team);
		}

		#endregion

		#region Attributes

		/// <summary>
		/// The mean of a skill group: 0 goalkeeping, 1 defence, 2 midfield, 3 attack (also the
		/// penalty ability), 4 physical and mental, 5 personality (captaincy; leadership adds 10).
		/// </summary>
		public int ComputeMeanAttributes(int group)
		{
			switch (group)
			{
				case 0: return Mean(m_gkpositioning, m_gkdiving, m_handling, m_reflexes);
				case 1: return Mean(m_heading, m_aggression, m_tackling, m_marking);
				case 2: return Mean(m_shortpassing, m_longpassing, m_crossing, m_ballcontrol);
				case 3: return Mean(m_finishing, m_shotpower, m_longshotaccuracy, m_freekicks, m_dribbling);
				case 4: return Mean(m_acceleration, m_sprintspeed, m_stamina, m_strength, m_reactions,
							m_tacticalawareness, m_potential, m_playercomposure, m_positioning);
				case 5: return Mean(m_playercomposure, m_tacticalawareness, m_reactions) + (m_leadership ? 10 : 0);
				default: return 0;
			}
		}

		/// <summary>
		/// The overall rating: the performance in the preferred role.
		/// </summary>
		public int GetAverageRoleAttribute()
		{
			return GetRolePerformance((ERole)m_preferredposition1);
		}

		/// <summary>
		/// The mean of the skills that matter in a role; Substitute and Tribune use the preferred
		/// role.
		/// </summary>
		public int GetRolePerformance(ERole role)
		{
			switch (role)
			{
				case ERole.Goalkeeper:
					return ComputeMeanAttributes(0);
				case ERole.Sweeper:
				case ERole.Right_Central_Back:
				case ERole.Central_Back:
				case ERole.Left_Central_Back:
					return Mean(m_marking, m_tackling, m_heading, m_strength, m_aggression, m_tacticalawareness);
				case ERole.Right_Back:
				case ERole.Left_Back:
					return Mean(m_marking, m_tackling, m_sprintspeed, m_stamina, m_crossing, m_tacticalawareness);
				case ERole.Right_Wing_Back:
				case ERole.Left_Wing_Back:
					return Mean(m_tackling, m_sprintspeed, m_stamina, m_crossing, m_acceleration, m_dribbling);
				case ERole.Right_Defensive_Midfielder:
				case ERole.Right_Central_Defensive_Midfielder:
				case ERole.Central_Defensive_Midfielder:
				case ERole.Left_Central_Defensive_Midfielder:
				case ERole.Left_Defensive_Midfielder:
					return Mean(m_tackling, m_marking, m_shortpassing, m_longpassing, m_stamina, m_tacticalawareness);
				case ERole.Right_Wing_Midfielder:
				case ERole.Right_Midfielder:
				case ERole.Left_Midfielder:
				case ERole.Left_Wing_Midfielder:
					return Mean(m_crossing, m_dribbling, m_acceleration, m_sprintspeed, m_shortpassing, m_stamina);
				case ERole.Right_Central_Midfielder:
				case ERole.Central_Midfielder:
				case ERole.Left_Central_Midfielder:
					return Mean(m_shortpassing, m_longpassing, m_ballcontrol, m_stamina, m_tacticalawareness, m_reactions);
				case ERole.Right_Advanced_Midfielder:
				case ERole.Right_Central_Advanced_Midfielder:
				case ERole.Central_Advanced_Midfielder:
				case ERole.Left_Central_Advanced_Midfielder:
				case ERole.Left_Advanced_Midfielder:
					return Mean(m_shortpassing, m_ballcontrol, m_dribbling, m_longshotaccuracy, m_reactions, m_finishing);
				case ERole.Right_Forward:
				case ERole.Central_Forward:
				case ERole.Left_Forward:
					return Mean(m_dribbling, m_finishing, m_acceleration, m_ballcontrol, m_shortpassing, m_reactions);
				case ERole.Right_Striker:
				case ERole.Central_Striker:
				case ERole.Left_Striker:
					return Mean(m_finishing, m_heading, m_shotpower, m_positioning, m_reactions, m_strength);
				default:
					if (m_preferredposition1 >= 0 && m_preferredposition1 < (int)ERole.Substitute)
						return GetAverageRoleAttribute();
					return Mean(ComputeMeanAttributes(0), ComputeMeanAttributes(1), ComputeMeanAttributes(2),
						ComputeMeanAttributes(3), ComputeMeanAttributes(4));
			}
		}

		/// <summary>
		/// The preferred role when it is among the first n roles, else the one the player performs
		/// best (the first of equals).
		/// </summary>
		public ERole ChooseRole(ERole[] roles, int n)
		{
			ERole best = (ERole)m_preferredposition1;
			int rating = -1;
			for (int i = 0; i < n; i++)
			{
				if ((int)roles[i] == m_preferredposition1)
					return roles[i];
				int performance = GetRolePerformance(roles[i]);
				if (performance > rating)
				{
					rating = performance;
					best = roles[i];
				}
			}
			return best;
		}

		public string GetRoleAcronym()
		{
			if (m_preferredposition1 < 0 || m_preferredposition1 >= s_RoleAcronyms.Length)
				return String.Empty;
			return s_RoleAcronyms[m_preferredposition1];
		}

		private static int Mean(params int[] values)
		{
			int sum = 0;
			foreach (int v in values)
				sum += v;
			return sum / values.Length;
		}

		#endregion

		#region Randomize

		/// <summary>
		/// New skills around a level from 0 (poor, about 40) to 6 (superstar, about 88); a
		/// goalkeeper gets the level on the goalkeeping skills and less elsewhere, the others low
		/// goalkeeping skills.
		/// </summary>
		public void RandomizeAttributes(int level)
		{
			int center = 40 + 8 * level;
			bool goalkeeper = m_preferredposition1 == (int)ERole.Goalkeeper;
			SetSkills(goalkeeper ? center - 25 : center, goalkeeper ? center : 15, 8);
			m_potential = Clamp(center + s_Random.Next(0, 16));
		}

		/// <summary>
		/// Random face, head, hair type, hair colour and facial hair within the players table ranges.
		/// </summary>
		public void RandomizeAppearance()
		{
			m_facetypeid = RandomColumn(FI.players_facetypeid, 0, int.MaxValue);
			m_headtypeid = RandomColumn(FI.players_headtypeid, 0, int.MaxValue);
			m_hairtypeid = RandomColumn(FI.players_hairtypeid, 0, int.MaxValue);
			m_haircolorid = RandomColumn(FI.players_haircolorid, 1, int.MaxValue);
			m_facialhairstyleid = RandomColumn(FI.players_facialhairstyleid, 1, int.MaxValue);
			CleanFaceTexture();
			CleanHairTexture();
		}

		/// <summary>
		/// Random body, feet, kit details, birthdate (1975 to 1990) and the first two accessories.
		/// </summary>
		public void RandomizeIdentity()
		{
			m_height = RandomColumn(FI.players_height, 165, 195);
			m_weight = RandomColumn(FI.players_weight, m_height - 110, m_height - 95);
			m_bodysizecode = RandomColumn(FI.players_bodysizecode, 0, int.MaxValue);
			m_preferredfoot = RandomColumn(FI.players_preferredfoot, 0, int.MaxValue);
			m_legs = RandomColumn(FI.players_legtypeid, 0, int.MaxValue);
			m_socks = s_Random.Next(0, 2);
			m_weakfootability = RandomColumn(FI.players_weakfootability, 0, int.MaxValue);
			m_sleevelength = RandomColumn(FI.players_sleevelength, 0, int.MaxValue);
			m_birthdate = new DateTime(1975, 1, 1).AddDays(s_Random.Next(0, 16 * 365));
			m_accessoryid1 = RandomColumn(FI.players_accessoryid1, 0, int.MaxValue);
			m_accessorycolor1 = RandomColumn(FI.players_accessorycolor1, 1, 5);
			m_accessoryid2 = RandomColumn(FI.players_accessoryid2, 0, int.MaxValue);
			m_accessorycolor2 = RandomColumn(FI.players_accessorycolor2, 1, 5);
		}

		// Sets the 22 outfield and the 4 goalkeeping skills to a value plus or minus spread.
		private void SetSkills(int outfield, int goalkeeping, int spread)
		{
			m_acceleration = Around(outfield, spread);
			m_aggression = Around(outfield, spread);
			m_ballcontrol = Around(outfield, spread);
			m_crossing = Around(outfield, spread);
			m_dribbling = Around(outfield, spread);
			m_finishing = Around(outfield, spread);
			m_freekicks = Around(outfield, spread);
			m_heading = Around(outfield, spread);
			m_longpassing = Around(outfield, spread);
			m_longshotaccuracy = Around(outfield, spread);
			m_marking = Around(outfield, spread);
			m_playercomposure = Around(outfield, spread);
			m_positioning = Around(outfield, spread);
			m_potential = Around(outfield, spread);
			m_reactions = Around(outfield, spread);
			m_shortpassing = Around(outfield, spread);
			m_shotpower = Around(outfield, spread);
			m_sprintspeed = Around(outfield, spread);
			m_stamina = Around(outfield, spread);
			m_strength = Around(outfield, spread);
			m_tackling = Around(outfield, spread);
			m_tacticalawareness = Around(outfield, spread);
			m_gkdiving = Around(goalkeeping, spread);
			m_gkpositioning = Around(goalkeeping, spread);
			m_handling = Around(goalkeeping, spread);
			m_reflexes = Around(goalkeeping, spread);
		}

		private static int Around(int value, int spread)
		{
			return Clamp(value + s_Random.Next(-spread, spread + 1));
		}

		private static int Clamp(int value)
		{
			return value < 1 ? 1 : (value > 99 ? 99 : value);
		}

		// A random value in [min, max] narrowed to the column range of the players table.
		private static int RandomColumn(int column, int min, int max)
		{
			DbFile db = FifaEnvironment.FifaDb;
			if (db != null)
			{
				TableDescriptor descriptor = db.Table[TI.players].TableDescriptor;
				if (column < descriptor.MinValues.Length)
				{
					min = Math.Max(min, descriptor.MinValues[column]);
					max = Math.Min(max, descriptor.MaxValues[column]);
				}
			}
			if (max == int.MaxValue)
				max = min;
			if (max < min)
				max = min;
			return s_Random.Next(min, max + 1);
		}

		#endregion

		#region File names

		public static string SpecificHeadModelFileName(int playerId)
		{
			return "m228__" + playerId.ToString() + ".o";
		}

		public string SpecificHeadModelFileName()
		{
			return SpecificHeadModelFileName(Id);
		}

		public static string SpecificFaceTextureFileName(int playerId)
		{
			return "t21__" + playerId.ToString() + ".fsh";
		}

		public static string SpecificHairTextureFileName(int playerId)
		{
			return "t22__" + playerId.ToString() + ".fsh";
		}

		/// <summary>The photo archive without ".big", e.g. data/gui/assets/heads/j00042.</summary>
		public static string SpecificPhotoBaseFileName(int playerId)
		{
			return c_PhotoFolder + "j" + playerId.ToString("D5");
		}

		/// <summary>
		/// The id of a specific head model name ("m228__42.o" gives 42); generic heads give their
		/// negative head type, any other name 0.
		/// </summary>
		public static int GetIdFromHeadModelFileName(string fileName)
		{
			string name = Path.GetFileName(fileName);
			int id;
			if (!name.StartsWith("m228__") || !name.EndsWith(".o"))
				return 0;
			return Int32.TryParse(name.Substring(6, name.Length - 8), out id) ? id : 0;
		}

		private static string GenericHeadModelFileName(int headTypeId)
		{
			return "m228__-" + headTypeId.ToString() + ".o";
		}

		private static string GenericHairModelFileName(int hairTypeId)
		{
			return "m229__" + hairTypeId.ToString() + ".o";
		}

		private string GenericFaceTextureFileName()
		{
			return "t21__-" + m_facetypeid.ToString() + ".fsh";
		}

		private string GenericHairTextureFileName()
		{
			return "t22__-" + m_hairtypeid.ToString() + "_" + m_haircolorid.ToString() + ".fsh";
		}

		private int GenericPhotoId()
		{
			return m_facetypeid * 10000 + m_hairtypeid * 10 + m_haircolorid;
		}

		/// <summary>The face texture in use: the specific one when present, else the generic one.</summary>
		public string FaceTextureFileName()
		{
			return HasSpecificFaceTexture ? SpecificFaceTextureFileName(Id) : GenericFaceTextureFileName();
		}

		public string HairTextureFileName()
		{
			return HasSpecificHairTexture ? SpecificHairTextureFileName(Id) : GenericHairTextureFileName();
		}

		public string GetPhotoBaseFileName()
		{
			return m_HasSpecificPhoto ? SpecificPhotoBaseFileName(Id) : c_PhotoFolder + "g_" + GenericPhotoId().ToString("D6");
		}

		/// <summary>
		/// The generic files the appearance ids refer to: head model, hair model, face and hair
		/// textures.
		/// </summary>
		internal string[] GenericFileNames()
		{
			return new string[] { GenericHeadModelFileName(m_headtypeid), GenericHairModelFileName(m_hairtypeid),
				GenericFaceTextureFileName(), GenericHairTextureFileName() };
		}

		// A loose file under data or an entry of the FAT.
		internal static bool IsInZdata(string fileName)
		{
			if (FifaEnvironment.RootDir != null && File.Exists(FifaEnvironment.RootDir + "\\data\\" + fileName))
				return true;
			return FifaEnvironment.FatFile != null && FifaEnvironment.FatFile.IsArchivedFilePresent(fileName);
		}

		#endregion

		#region Head model and textures

		public bool HasSpecificHeadModel
		{
			get { return IsInZdata(SpecificHeadModelFileName(Id)); }
		}

		public bool HasSpecificFaceTexture
		{
			get { return IsInZdata(SpecificFaceTextureFileName(Id)); }
		}

		public bool HasSpecificHairTexture
		{
			get { return IsInZdata(SpecificHairTextureFileName(Id)); }
		}

		/// <summary>The head model in use (specific or generic), null if missing.</summary>
		public FifaFile GetHeadModel()
		{
			string fileName = HasSpecificHeadModel ? SpecificHeadModelFileName(Id) : GenericHeadModelFileName(m_headtypeid);
			return IsInZdata(fileName) ? FifaEnvironment.GetFileFromZdata(fileName) : null;
		}

		public bool SetHeadModel(string modelFileName)
		{
			if (FifaEnvironment.FatFile == null)
				return false;
			bool result = FifaEnvironment.ImportFileIntoZdataAs(modelFileName, SpecificHeadModelFileName(Id), false, true);
			CleanFaceTexture();
			CleanHairTexture();
			return result;
		}

		public bool DeleteHeadModel()
		{
			CleanFaceTexture();
			CleanHairTexture();
			return FifaEnvironment.DeleteFromZdata(SpecificHeadModelFileName(Id));
		}

		/// <summary>The face texture in use, cached until CleanFaceTexture; null if missing.</summary>
		public Bitmap GetFaceTexture()
		{
			if (m_FaceTexture == null)
				m_FaceTexture = GetBitmap(FaceTextureFileName());
			return m_FaceTexture;
		}

		public Bitmap GetHairTexture()
		{
			if (m_HairTexture == null)
				m_HairTexture = GetBitmap(HairTextureFileName());
			return m_HairTexture;
		}

		private static Bitmap GetBitmap(string fileName)
		{
			return IsInZdata(fileName) ? FifaEnvironment.GetBmpFromZdata(fileName, 0) : null;
		}

		public void CleanFaceTexture()
		{
			m_FaceTexture = null;
		}

		public void CleanHairTexture()
		{
			m_HairTexture = null;
		}

		public bool SetFaceTexture(Bitmap bitmap)
		{
			CleanFaceTexture();
			return FifaEnvironment.ImportBmpIntoZdata("t21__#.fsh", Id, bitmap);
		}

		public bool SetFaceTexture(Fsh fsh)
		{
			CleanFaceTexture();
			return FifaEnvironment.ImportFshIntoZdataAs(fsh, SpecificFaceTextureFileName(Id));
		}

		public bool DeleteFaceTexture()
		{
			CleanFaceTexture();
			return FifaEnvironment.DeleteFromZdata(SpecificFaceTextureFileName(Id));
		}

		public bool SetHairTexture(Bitmap bitmap)
		{
			CleanHairTexture();
			return FifaEnvironment.ImportBmpIntoZdata("t22__#.fsh", Id, bitmap);
		}

		public bool SetHairTexture(Fsh fsh)
		{
			CleanHairTexture();
			return FifaEnvironment.ImportFshIntoZdataAs(fsh, SpecificHairTextureFileName(Id));
		}

		public bool DeleteHairTexture()
		{
			CleanHairTexture();
			return FifaEnvironment.DeleteFromZdata(SpecificHairTextureFileName(Id));
		}

		/// <summary>
		/// Writes the head (specific model, else the generic head and hair models) as a .x mesh,
		/// with the textures in use saved beside it as PlayerFace.png and PlayerHair.png. False when
		/// there is no head model.
		/// </summary>
		public bool CreateHead3D(string xFileName)
		{
			string folder = xFileName.Substring(0, xFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			string faceTexture = SaveTexture(GetFaceTexture(), folder, c_FaceTexturePng);
			string hairTexture = SaveTexture(GetHairTexture(), folder, c_HairTexturePng);

			Head3D head;
			string faceModel;
			string hairModel = null;
			if (HasSpecificHeadModel)
			{
				faceModel = ExportToTemp(SpecificHeadModelFileName(Id));
				if (faceModel == null)
					return false;
				head = new Head3D(faceModel, faceTexture, hairTexture, xFileName);
			}
			else
			{
				faceModel = ExportToTemp(GenericHeadModelFileName(m_headtypeid));
				if (faceModel == null)
					return false;
				hairModel = ExportToTemp(GenericHairModelFileName(m_hairtypeid));
				head = new Head3D(faceModel, hairModel, faceTexture, hairTexture, xFileName);
			}
			File.Delete(faceModel);
			if (hairModel != null)
				File.Delete(hairModel);
			return head.m_Face3D != null;
		}

		// Saves the texture as a .png in the folder; the name the .x file uses, null without texture.
		private static string SaveTexture(Bitmap texture, string folder, string pngName)
		{
			if (texture == null)
				return null;
			texture.Save(folder + pngName, ImageFormat.Png);
			return pngName;
		}

		// The path of the file exported into the temp folder, null if it is not in zdata.
		private static string ExportToTemp(string fileName)
		{
			if (!IsInZdata(fileName) || !FifaEnvironment.ExportFileFromZdata(fileName, FifaEnvironment.TempFolder))
				return null;
			return FifaEnvironment.TempFolder + "\\" + fileName;
		}

		#endregion

		#region Photo

		/// <summary>
		/// The specific photo when the GUI has one (m_HasSpecificPhoto follows), else the generic
		/// photo of the appearance; null if neither exists.
		/// </summary>
		public Bitmap GetPhoto()
		{
			Bitmap photo = FifaEnvironment.GetBmpFromGui(SpecificPhotoBaseFileName(Id) + ".big");
			m_HasSpecificPhoto = photo != null;
			if (photo == null)
				photo = FifaEnvironment.GetBmpFromGui(GetPhotoBaseFileName() + ".big");
			return photo;
		}

		public bool SetPhoto(Bitmap bitmap)
		{
			if (!FifaEnvironment.ImportBmpIntoGui("j#", Id, bitmap, c_PhotoFolder))
				return false;
			m_HasSpecificPhoto = true;
			return true;
		}

		public bool SetPhoto(Fsh fsh)
		{
			if (!FifaEnvironment.ImportFshIntoGui("j#", Id, fsh, c_PhotoFolder))
				return false;
			m_HasSpecificPhoto = true;
			return true;
		}

		/// <summary>Sets the photo shared by the players with this face, hair type and hair colour.</summary>
		public bool SetGenericPhoto(Bitmap bitmap)
		{
			return FifaEnvironment.ImportBmpIntoGui("g_#", GenericPhotoId(), bitmap, c_PhotoFolder);
		}

		#endregion

		#region Id change

		/// <summary>
		/// Moves the specific head model, textures and photo to the current Id, after the list has
		/// changed it (IdArrayList.ChangeId).
		/// </summary>
		public void ChangeId()
		{
			if (m_FilesId == Id)
				return;
			CopyFiles(m_FilesId, Id, true);
			m_FilesId = Id;
			CleanFaceTexture();
			CleanHairTexture();
		}

		// Copies (or moves) the specific files of one id to another.
		private void CopyFiles(int fromId, int toId, bool move)
		{
			string[] from = { SpecificHeadModelFileName(fromId), SpecificFaceTextureFileName(fromId), SpecificHairTextureFileName(fromId) };
			string[] to = { SpecificHeadModelFileName(toId), SpecificFaceTextureFileName(toId), SpecificHairTextureFileName(toId) };
			for (int i = 0; i < from.Length; i++)
			{
				if (IsInZdata(from[i]) && FifaEnvironment.CloneIntoZdata(from[i], to[i]) && move)
					FifaEnvironment.DeleteFromZdata(from[i]);
			}
			if (m_HasSpecificPhoto)
			{
				string photoBig = SpecificPhotoBaseFileName(fromId) + ".big";
				Fsh photo = FifaEnvironment.GetFshFromGui(photoBig);
				if (photo != null && FifaEnvironment.ImportFshIntoGui("j#", toId, photo, c_PhotoFolder) && move)
					FifaEnvironment.DeleteFileFromGui(photoBig);
			}
		}

		#endregion

		/// <summary>
		/// "surname, firstname", or the surname alone.
		/// </summary>
		public override string ToString()
		{
			if (m_firstname == null || m_firstname == String.Empty)
				return m_surname != null ? m_surname : String.Empty;
			return m_surname + ", " + m_firstname;
		}
	}
}
