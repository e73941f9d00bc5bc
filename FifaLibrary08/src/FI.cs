/*
 * Gives integer names to the field slots of many game data records, one #region per record kind.
 * The class holds only public int constants and an empty constructor, so there is no state and no
 * call order. Inside a region the numbering often restarts at 0, which splits it into separate
 * runs. A number therefore means something only together with its run: players_playerid,
 * players_firstname and players_birthdate are all 0. C# const values are copied into calling code
 * when it is compiled, so after a value changes, every project that uses it must be rebuilt.
 */
using System;

namespace FifaLibrary08
{
	/// <summary>
	/// Holds nothing but constants. Callers read them through the type name, for example
	/// FI.players_height. They need no instance, and no member depends on another at run time.
	/// </summary>
	public class FI
	{
        #region Context

        #region Global Stuff
        //New 09
        public const int season_count = 0x04;


        //New 09
        public const int rtsg_rtsg = 0;
        /// <summary>
        /// rtsg_rtsg above is its own run. This second run restarts at 0 and is contiguous through
        /// rtsg_use_away_goal_rule at 24, which gives 25 slots. The unnumbered season_count (0x04)
        /// above belongs to neither run.
        /// </summary>
        public const int rtsg_asset_id = 0;
        public const int rtsg_country_id = 1;
        public const int rtsg_tournament_type = 2;
        public const int rtsg_start_next_year = 3;
        public const int rtsg_start_month = 4;
        public const int rtsg_start_week = 5;
        public const int rtsg_end_next_year = 6;
        public const int rtsg_end_month = 7;
        public const int rtsg_end_week = 8;
        /// <summary>
        /// The seven weekday slots run from 9 to 15 in Monday-to-Sunday order. The slot for day k
        /// (Monday = 0) is rtsg_monday + k. For example, Friday is 9 + 4 = 13, which matches
        /// rtsg_friday.
        /// </summary>
        public const int rtsg_monday = 9;
        public const int rtsg_tuesday = 10;
        public const int rtsg_wednesday = 11;
        public const int rtsg_thursday = 12;
        public const int rtsg_friday = 13;
        public const int rtsg_saturday = 14;
        public const int rtsg_sunday = 15;
        /// <summary>
        /// rtsg_start_next_year, rtsg_start_month and rtsg_start_week at 3 to 5 mirror the end trio
        /// at 6 to 8. Each end slot is its start slot plus 3, so rtsg_end_week = 5 + 3 = 8.
        /// </summary>
        public const int rtsg_stage_tournament_index = 16;
        public const int rtsg_qualify_from_this_year = 17;
        public const int rtsg_is_playoff_tournament = 18;
        public const int rtsg_num_yellows = 19;
        public const int rtsg_num_subs = 20;
        public const int rtsg_appears_in_tournament = 21;
        public const int rtsg_appears_in_career = 22;
        public const int rtsg_num_games_per_team = 23;
        public const int rtsg_use_away_goal_rule = 24;

        //New 09
        public const int lookup_rtsgt = 0;
        /// <summary>
        /// lookup_rtsgt above is a run of one. This run restarts at 0 and is contiguous through
        /// lookup_num_yellow_cards at 11, which gives 12 slots.
        /// </summary>
        public const int lookup_team_id = 0;
        public const int lookup_move_from_rtsgt = 1;
        public const int lookup_move_to_rtsgt = 2;
        public const int lookup_qualify_from_rtsgt = 3;
        /// <summary>
        /// Wins, draws and losses are adjacent at 4, 5 and 6. Goals for and against follow at 7 and
        /// 8.
        /// </summary>
        public const int lookup_num_wins = 4;
        public const int lookup_num_draws = 5;
        public const int lookup_num_losses = 6;
        public const int lookup_num_goals_for = 7;
        public const int lookup_num_goals_against = 8;
        public const int lookup_num_clean_sheets = 9;
        public const int lookup_num_red_cards = 10;
        public const int lookup_num_yellow_cards = 11;
        #endregion Global Stuff

		#region Clothing Stuff
		/// <summary>
		/// The three region_country_league slots form a single run numbered 0, 1 and 2 without a
		/// restart.
		/// </summary>
		public const int region_country_league_region_id = 0;
		public const int region_country_league_region_country_id = 1;
		public const int region_country_league_region_rtsg = 2;
		#endregion Clothing Stuff

		#region JerseyName Stuff
		/// <summary>
		/// The player id and the jersey name are both 0 because each one starts its own run.
		/// </summary>
		public const int jerseynames_playerid = 0;
		public const int jerseynames_jerseyname = 0;
		#endregion JerseyName Stuff

		#region ColorIDtoRGB Stuff
		public const int coloridtorgb_colorid = 0;
		/// <summary>
		/// The channel order is red 0, blue 1, green 2, not R, G, B. Take each channel by its named
		/// constant rather than by position.
		/// </summary>
		public const int coloridtorgb_red = 0;
		public const int coloridtorgb_blue = 1;
		public const int coloridtorgb_green = 2;
		#endregion ColorIDtoRGB Stuff

		#region Players Stuff

		/// <summary>
		/// Players has three runs. The id is alone at 0. The names take 0 (firstname) and 1
		/// (surname). The main run goes from players_birthdate at 0 to players_exportfromdb at 94,
		/// which is 95 slots.
		/// </summary>
		public const int players_playerid = 0;
		public const int players_firstname = 0;
		public const int players_surname = 1;
		public const int players_birthdate = 0;
		public const int players_originalname = 1;
		public const int players_height = 2;
		public const int players_weight = 3;
		public const int players_preferredposition1 = 4;
		public const int players_preferredfoot = 5;
		public const int players_facetypeid = 6;
		public const int players_headtypeid = 7;
		public const int players_haircolorid = 8;
		public const int players_hairtypeid = 9;
		public const int players_lowmedhairtypeid = 10;
		public const int players_facialhairstyleid = 11;
		public const int players_bodysizecode = 12;
		public const int players_legtypeid = 13;
		public const int players_shoecolor = 14;
		public const int players_sleevelength = 15;
		/// <summary>
		/// The five accessory id and colour pairs interleave. Accessory N's id is at 16 + 2(N − 1)
		/// and its colour is at the next slot. For N = 3 that gives 20 and 21.
		/// </summary>
		public const int players_accessoryid1 = 16;
		public const int players_accessorycolor1 = 17;
		public const int players_accessoryid2 = 18;
		public const int players_accessorycolor2 = 19;
		public const int players_accessoryid3 = 20;
		public const int players_accessorycolor3 = 21;
		public const int players_accessoryid4 = 22;
		public const int players_accessorycolor4 = 23;
		public const int players_accessoryid5 = 24;
		public const int players_accessorycolor5 = 25;
		/// <summary>
		/// From 26 on, the slots hold the numeric attributes, from players_injuryprone to
		/// players_reflexes at 52. The order here differs from the career_players_grown_attributes
		/// and career_player_growth_xp groups, so a slot number cannot be carried across groups.
		/// Acceleration is 27 here but 0 in the delta group.
		/// </summary>
		public const int players_injuryprone = 26;
		public const int players_acceleration = 27;
		public const int players_aggression = 28;
		public const int players_ballcontrol = 29;
		public const int players_crossing = 30;
		public const int players_dribbling = 31;
		public const int players_finishing = 32;
		public const int players_freekicks = 33;
		public const int players_heading = 34;
		public const int players_longpassing = 35;
		public const int players_longshotaccuracy = 36;
		public const int players_marking = 37;
		public const int players_playercomposure = 38;
		public const int players_positioning = 39;
		public const int players_potential = 40;
		public const int players_reactions = 41;
		public const int players_shortpassing = 42;
		public const int players_shotpower = 43;
		public const int players_sprintspeed = 44;
		public const int players_stamina = 45;
		public const int players_strength = 46;
		public const int players_tackling = 47;
		public const int players_tacticalawareness = 48;
		public const int players_gkdiving = 49;
		public const int players_gkpositioning = 50;
		public const int players_handling = 51;
		public const int players_reflexes = 52;
		/// <summary>
		/// Slots 53 to 81 follow in alphabetical order by name, from players_adaptability to
		/// players_technicaldribbler.
		/// </summary>
		public const int players_adaptability = 53;
		public const int players_ambition = 54;
		public const int players_comesforcrosses = 55;
		public const int players_diver = 56;
		public const int players_divesintotackles = 57;
		public const int players_earlycrosser = 58;
		public const int players_fansfavourite = 59;
		public const int players_flexibility = 60;
		public const int players_highclubidentification = 61;
		public const int players_hightrainingworkrate = 62;
		public const int players_holdsup = 63;
		public const int players_inflexible = 64;
		public const int players_latecrosser = 65;
		public const int players_leadership = 66;
		public const int players_longshottaker = 67;
		public const int players_longthrows = 68;
		public const int players_lowclubidentification = 69;
		public const int players_lowconcentration = 70;
		public const int players_lowtrainingworkrate = 71;
		public const int players_mediadarling = 72;
		public const int players_onetimepasser = 73;
		public const int players_playmaker = 74;
		public const int players_puncher = 75;
		public const int players_pushesforcorners = 76;
		public const int players_rushesoutofgoal = 77;
		public const int players_scandalprone = 78;
		public const int players_selfish = 79;
		public const int players_staysongoalline = 80;
		public const int players_technicaldribbler = 81;

		//New 09
		public const int players_assetid = 82;
		/// <summary>
		/// The unnumbered players_assetid at 82 continues straight on from
		/// players_technicaldribbler at 81. This block has no restart, and it reaches
		/// players_exportfromdb at 94.
		/// </summary>
		public const int players_nationality = 83;
		public const int players_retirementage = 84;
		public const int players_celebration = 85;
		public const int players_learningspeed = 86;
		public const int players_wouldsignfor = 87;
		public const int players_wouldnotsignfor = 88;
		public const int players_weakfootability = 89;
		public const int players_playingstyle = 90;
		public const int players_developmentstylecode = 91;
		public const int players_developmenttypecode = 92;
		public const int players_internationalreputation = 93;
		public const int players_exportfromdb = 94;

        //New 2K9:
        public const int players_jerseystylecode = 74;
        /// <summary>
        /// The unnumbered players_jerseystylecode takes 74, so these three take 74, 75 and 76.
        /// Those are the same numbers as players_playmaker, players_puncher and
        /// players_pushesforcorners. The number alone does not tell which name was meant.
        /// </summary>
        public const int players_haswintergloves = 75;
        public const int players_hasstarindicator = 76;

		#endregion Players Stuff

		#region PlayerStats Stuff
		/// <summary>
		/// The player id is alone at 0. The stats form one run from playerstats_totalredcards at 0
		/// to playerstats_assistscup at 18, which is 19 slots.
		/// </summary>
		public const int playerstats_playerid = 0;
		public const int playerstats_totalredcards = 0;
		public const int playerstats_totalyellowcards = 1;
		public const int playerstats_injurytype = 2;
		public const int playerstats_injurydaysout = 3;
		/// <summary>
		/// League and international counts sit in adjacent pairs: yellow cards at 4 and 5, red
		/// cards at 14 and 15. Goals and appearances each have a cup slot right after them, at 7/8
		/// and 9/10. Assists do the same at 17/18.
		/// </summary>
		public const int playerstats_yellowcards = 4;
		public const int playerstats_yellowcardsinternational = 5;
		public const int playerstats_fatigue = 6;
		public const int playerstats_goals = 7;
		public const int playerstats_goalscup = 8;
		public const int playerstats_appearances = 9;
		public const int playerstats_appearancescup = 10;
		public const int playerstats_cleansheets = 11;
		public const int playerstats_form = 12;
		public const int playerstats_morale = 13;
		public const int playerstats_redcards = 14;
		public const int playerstats_redcardsinternational = 15;
		public const int playerstats_gamesplayedatposition = 16;
		public const int playerstats_assists = 17;
		public const int playerstats_assistscup = 18;
		#endregion PlayerStats Stuff

		#region Formations Stuff
		/// <summary>
		/// Three runs start here. The id and the name are each 0 in their own run. The position
		/// slots then start again at 0, so formations_positionN = N − 1, and position 13 is 12.
		/// </summary>
		public const int formations_formationid = 0;
		public const int formations_firstname = 0;
		/// <summary>
		/// The positions go up to 13, but the offsets and the direction slots below cover only
		/// players 1 to 11. Do not assume one offset pair for each position.
		/// </summary>
		public const int formations_position1 = 0;
		public const int formations_position2 = 1;
		public const int formations_position3 = 2;
		public const int formations_position4 = 3;
		public const int formations_position5 = 4;
		public const int formations_position6 = 5;
		public const int formations_position7 = 6;
		public const int formations_position8 = 7;
		public const int formations_position9 = 8;
		public const int formations_position10 = 9;
		public const int formations_position11 = 10;
		public const int formations_position12 = 11;
		public const int formations_position13 = 12;
		/// <summary>
		/// Each player's offset takes an x and y pair. Player N's x is at 13 + 2(N − 1) and its y
		/// is at the next slot. For N = 11 that gives 33 and 34.
		/// </summary>
		public const int formations_offset1x = 13;
		public const int formations_offset1y = 14;
		public const int formations_offset2x = 15;
		public const int formations_offset2y = 16;
		public const int formations_offset3x = 17;
		public const int formations_offset3y = 18;
		public const int formations_offset4x = 19;
		public const int formations_offset4y = 20;
		public const int formations_offset5x = 21;
		public const int formations_offset5y = 22;
		public const int formations_offset6x = 23;
		public const int formations_offset6y = 24;
		public const int formations_offset7x = 25;
		public const int formations_offset7y = 26;
		public const int formations_offset8x = 27;
		public const int formations_offset8y = 28;
		public const int formations_offset9x = 29;
		public const int formations_offset9y = 30;
		public const int formations_offset10x = 31;
		public const int formations_offset10y = 32;
		public const int formations_offset11x = 33;
		public const int formations_offset11y = 34;
		/// <summary>
		/// There are four blocks of eleven after the offsets. Player N's slot is 34 + N in
		/// offensivedir0, 45 + N in offensivedir1, 56 + N in defensivedir0 and 67 + N in
		/// defensivedir1. For example, defensivedir1_11 is 67 + 11 = 78, the last slot.
		/// </summary>
		public const int formations_offensivedir0_1 = 35;
		public const int formations_offensivedir0_2 = 36;
		public const int formations_offensivedir0_3 = 37;
		public const int formations_offensivedir0_4 = 38;
		public const int formations_offensivedir0_5 = 39;
		public const int formations_offensivedir0_6 = 40;
		public const int formations_offensivedir0_7 = 41;
		public const int formations_offensivedir0_8 = 42;
		public const int formations_offensivedir0_9 = 43;
		public const int formations_offensivedir0_10 = 44;
		public const int formations_offensivedir0_11 = 45;
		public const int formations_offensivedir1_1 = 46;
		public const int formations_offensivedir1_2 = 47;
		public const int formations_offensivedir1_3 = 48;
		public const int formations_offensivedir1_4 = 49;
		public const int formations_offensivedir1_5 = 50;
		public const int formations_offensivedir1_6 = 51;
		public const int formations_offensivedir1_7 = 52;
		public const int formations_offensivedir1_8 = 53;
		public const int formations_offensivedir1_9 = 54;
		public const int formations_offensivedir1_10 = 55;
		public const int formations_offensivedir1_11 = 56;
		public const int formations_defensivedir0_1 = 57;
		public const int formations_defensivedir0_2 = 58;
		public const int formations_defensivedir0_3 = 59;
		public const int formations_defensivedir0_4 = 60;
		public const int formations_defensivedir0_5 = 61;
		public const int formations_defensivedir0_6 = 62;
		public const int formations_defensivedir0_7 = 63;
		public const int formations_defensivedir0_8 = 64;
		public const int formations_defensivedir0_9 = 65;
		public const int formations_defensivedir0_10 = 66;
		public const int formations_defensivedir0_11 = 67;
		public const int formations_defensivedir1_1 = 68;
		public const int formations_defensivedir1_2 = 69;
		public const int formations_defensivedir1_3 = 70;
		public const int formations_defensivedir1_4 = 71;
		public const int formations_defensivedir1_5 = 72;
		public const int formations_defensivedir1_6 = 73;
		public const int formations_defensivedir1_7 = 74;
		public const int formations_defensivedir1_8 = 75;
		public const int formations_defensivedir1_9 = 76;
		public const int formations_defensivedir1_10 = 77;
		public const int formations_defensivedir1_11 = 78;
		#endregion Formations Stuff

		#region FieldPositionBoundingBoxes

		/// <summary>
		/// The position id is its own run. The four corner points then take x and y pairs: corner K
		/// has x at 2K and y at 2K + 1. For example, pointy2 = 5 and pointx3 = 6.
		/// </summary>
		public const int fieldpositionboundingboxes_positionid = 0;
		public const int fieldpositionboundingboxes_pointx0 = 0;
		public const int fieldpositionboundingboxes_pointy0 = 1;
		public const int fieldpositionboundingboxes_pointx1 = 2;
		public const int fieldpositionboundingboxes_pointy1 = 3;
		public const int fieldpositionboundingboxes_pointx2 = 4;
		public const int fieldpositionboundingboxes_pointy2 = 5;
		public const int fieldpositionboundingboxes_pointx3 = 6;
		public const int fieldpositionboundingboxes_pointy3 = 7;

		#endregion FieldPositionBoundingBoxes

		#region Language.bin Stuff
		/// <summary>
		/// The text id and the string are both 0 because each opens its own run.
		/// </summary>
		public const int language_textid = 0;
		public const int language_string = 0;
		#endregion Language.bin Stuff

		#region LeagueTeamLinks Stuff
		/// <summary>
		/// The league id and the team id form one run, 0 then 1. The link therefore has two slots
		/// in the same run, not two separate keys.
		/// </summary>
		public const int leagueteamlinks_leagueid = 0;
		public const int leagueteamlinks_teamid = 1;
		#endregion LeagueTeamLinks Stuff

		#region Leagues Stuff
		/// <summary>
		/// The id, name and level each start their own run at 0. The unnumbered leagues_countryid
		/// then continues the level run at 1, followed by prestige at 2.
		/// </summary>
		public const int leagues_leagueid = 0;
		public const int leagues_leaguename = 0;
		public const int leagues_level = 0;

		//New 09
		public const int leagues_countryid = 1;
		public const int leagues_leagueprestige = 2;
		#endregion Leagues Stuff

        #region Country Stuff
        /// <summary>
        /// All three Country constants are 0. The id, the name and the continent id are each alone
        /// in their own run.
        /// </summary>
        public const int country_countryid = 0;
        public const int country_countryname = 0;
        public const int country_continentid = 0;
        #endregion Country Stuff

		#region International Stuff
		/// <summary>
		/// Both International constants are 0 because the team id and the nationality id sit in
		/// separate runs.
		/// </summary>
		public const int international_teamid = 0;
		public const int international_nationalityid = 0;
		#endregion International Stuff

		#region Career_Sponsors Stuff
		/// <summary>
		/// The id is alone at 0. The other fields run from career_sponsors_assetid at 0 to
		/// career_sponsors_teamprestige_max at 5. The prestige range is held as min at 4 and max at
		/// 5.
		/// </summary>
		public const int career_sponsors_id = 0;
		public const int career_sponsors_assetid = 0;
		public const int career_sponsors_nameid = 1;
		public const int career_sponsors_descid = 2;
		public const int career_sponsors_country = 3;
		public const int career_sponsors_teamprestige_min = 4;
		public const int career_sponsors_teamprestige_max = 5;
		#endregion Career_Sponsors Stuff

		#region Stadiums Stuff
		/// <summary>
		/// Stadiums has three runs. The id is at 0. The name and airport text take 0 to 2. The main
		/// run goes from stadiums_hometeamid at 0 to stadiums_stadiumcondition at 17.
		/// </summary>
		public const int stadiums_stadiumid = 0;
		public const int stadiums_name = 0;
		public const int stadiums_airportcode = 1;
		public const int stadiums_airportname = 2;
		public const int stadiums_hometeamid = 0;
		public const int stadiums_capacity = 1;
		public const int stadiums_yearbuit = 2;
		public const int stadiums_seatcolor = 3;

		//New 09
		public const int stadiums_stadiumtype = 4;
		public const int stadiums_track = 5;
		public const int stadiums_netcolor = 6;
		public const int stadiums_mowpattern = 7;
		public const int stadiums_pitchsurroundcode = 8;
		public const int stadiums_shadowleft = 9;
		public const int stadiums_shadowright = 10;
		public const int stadiums_localizationcode = 11;
		/// <summary>
		/// The five has flags form a contiguous block from stadiums_hasovercast at 12 to
		/// stadiums_hasretractableroof at 16.
		/// </summary>
		public const int stadiums_hasovercast = 12;
		public const int stadiums_hasclearday = 13;
		public const int stadiums_hasnighttime = 14;
		public const int stadiums_hassunset = 15;
		public const int stadiums_hasretractableroof = 16;
		public const int stadiums_stadiumcondition = 17;
		#endregion Stadiums Stuff

		#region Teams Stuff
		/// <summary>
		/// The team id and team name are each 0 in their own run. The main run goes from
		/// teams_generickitid at 0 to teams_defaultformationid at 20, which is 21 slots. The
		/// unnumbered teams_assetid continues it at 8.
		/// </summary>
		public const int teams_teamid = 0;
		public const int teams_teamname = 0;
		public const int teams_generickitid = 0;
		public const int teams_balltype = 1;
		public const int teams_adboard = 2;
		public const int teams_stadiumid = 3;
		public const int teams_genericbanner = 4;
		public const int teams_trainingstadiumid = 5;
		/// <summary>
		/// teams_speechcountyid keeps its spelling as written. Other code refers to it by exactly
		/// this name.
		/// </summary>
		public const int teams_speechcountyid = 6;
		public const int teams_opponent = 7;

		//New 09
		public const int teams_assetid = 8;
		public const int teams_teamchemistry = 9;
		public const int teams_overallrating = 10;
		public const int teams_signsyouthplayersfrom = 11;
		public const int teams_signsplayersfromprimary = 12;
		public const int teams_signsplayersfromsecondary = 13;
		public const int teams_initialtransferbudget = 14;
		public const int teams_internationalprestige = 15;
		public const int teams_domesticprestige = 16;
		public const int teams_homecrowdsize = 17;
		/// <summary>
		/// The primary and secondary team colours are adjacent at 18 and 19. The default formation
		/// id follows at 20.
		/// </summary>
		public const int teams_teamprimarycolor = 18;
		public const int teams_teamsecondarycolor = 19;
		public const int teams_defaultformationid = 20;
		#endregion Teams Stuff

		#region TeamWrite Stuff
		/// <summary>
		/// The team id is alone at 0. The other fields form one run from teamwrite_offsidetrap at 0
		/// to teamwrite_numtransfersin at 14, which is 15 slots.
		/// </summary>
		public const int teamwrite_teamid = 0;
		public const int teamwrite_offsidetrap = 0;
		public const int teamwrite_withoutball = 1;
		public const int teamwrite_formationid = 2;
		public const int teamwrite_attack = 3;
		public const int teamwrite_teammentality = 4;
		/// <summary>
		/// The attack and defence tactics come in ordered pairs: attack at 5 and 6, defence at 7
		/// and 8.
		/// </summary>
		public const int teamwrite_attacktactic1 = 5;
		public const int teamwrite_attacktactic2 = 6;
		public const int teamwrite_defensetactic1 = 7;
		public const int teamwrite_defensetactic2 = 8;
		public const int teamwrite_captain = 9;
		/// <summary>
		/// There are four set-piece taker slots: penalty at 10, kick at 11, left corner at 12 and
		/// right corner at 13.
		/// </summary>
		public const int teamwrite_penaltytakerid = 10;
		public const int teamwrite_kicktakerid = 11;
		public const int teamwrite_leftcornerkicktakerid = 12;
		public const int teamwrite_rightcornerkicktakerid = 13;
		public const int teamwrite_numtransfersin = 14;
		#endregion TeamWrite Stuff

		#region FinalStadiums Stuff
		/// <summary>
		/// The league id and the final stadium are both 0 because each starts its own run.
		/// </summary>
		public const int finalstadiums_leagueid = 0;
		public const int finalstadiums_final_stadium = 0;
		#endregion FinalStadiums Stuff

		#region Referee Stuff
		/// <summary>
		/// Referee has three runs. The id is at 0. The names take 0 and 1. The main run goes from
		/// referee_refereeheadid at 0 to referee_lowmedhairtypeid at 7.
		/// </summary>
		public const int referee_refereeid = 0;
		public const int referee_firstname = 0;
		public const int referee_surname = 1;
		public const int referee_refereeheadid = 0;
		public const int referee_isinternationalreferee = 1;
		public const int referee_nationality = 2;
		public const int referee_facetypeid = 3;
		public const int referee_haircolorid = 4;
		public const int referee_hairtypeid = 5;
		public const int referee_facialhairstyleid = 6;
		public const int referee_lowmedhairtypeid = 7;
		#endregion Referee Stuff

		#region RefereeCountryLinks Stuff
		/// <summary>
		/// The referee id and country id form one two-slot run, 0 then 1, like the other link
		/// groups.
		/// </summary>
		public const int refereecountrylinks_refereeid = 0;
		public const int refereecountrylinks_countryid = 1;
		#endregion RefereeCountryLinks Stuff

		#region TeamPlayerLinks Stuff

		/// <summary>
		/// The team id and player id form one run, 0 and 1. The link's own fields then restart at
		/// 0, from the jersey number through teamplayerlinks_transferdone at 3.
		/// </summary>
		public const int teamplayerlinks_teamid = 0;
		public const int teamplayerlinks_playerid = 1;
		public const int teamplayerlinks_jerseynumber = 0;
		public const int teamplayerlinks_position = 1;
		public const int teamplayerlinks_yearcontractvalidtil = 2;
		public const int teamplayerlinks_transferdone = 3;

		#endregion TeamPlayerLinks Stuff

        #region team_country Stuff
        /// <summary>
        /// Both are written in hex as 0x0, which equals 0. Each one opens its own run, like the
        /// decimal zeros elsewhere.
        /// </summary>
        public const int team_country_team_id = 0x0;
        public const int team_country_country_id = 0x0;
        #endregion team_country Stuff

		#region TeamKits Stuff
		
		/// <summary>
		/// The team id and the kit type form a two-slot run, 0 and 1. The kit fields restart at 0
		/// with teamkits_wetkit.
		/// </summary>
		public const int teamkits_teamid = 0;
		public const int teamkits_kittype = 1;
		public const int teamkits_wetkit = 0;
		public const int teamkits_wrinkle = 1;
		public const int teamkits_collargeometry = 2;
		public const int teamkits_nameplacement = 3;
		public const int teamkits_namecolor = 4;
		public const int teamkits_kitfont = 5;
		public const int teamkits_jerseytype = 6;
		public const int teamkits_jerseyfontsize = 7;
		public const int teamkits_numberplacementback = 8;
		public const int teamkits_jerseydoubledigitfontsize = 9;
		public const int teamkits_numberplacementfront = 10;
		public const int teamkits_numbercolor = 11;
		/// <summary>
		/// Jersey, short and sock colours each take three adjacent slots: 12 to 14, 16 to 18 and 25
		/// to 27. Colour k of a garment is its colour1 slot + (k − 1).
		/// </summary>
		public const int teamkits_jerseycolor1 = 12;
		public const int teamkits_jerseycolor2 = 13;
		public const int teamkits_jerseycolor3 = 14;
		public const int teamkits_shorttype = 15;
		public const int teamkits_shortcolor1 = 16;
		public const int teamkits_shortcolor2 = 17;
		public const int teamkits_shortcolor3 = 18;
		public const int teamkits_shortnumberplacement = 19;
		public const int teamkits_shortnumberfontsize = 20;
		public const int teamkits_shortnumbercolor = 21;
		public const int teamkits_shortnumberx = 22;
		public const int teamkits_shortnumbery = 23;
		public const int teamkits_socktype = 24;
		public const int teamkits_sockcolor1 = 25;
		public const int teamkits_sockcolor2 = 26;
		/// <summary>
		/// teamkits_sockcolor3 follows sockcolor2 at 27. The next
		/// group resumes at 28.
		/// </summary>
		public const int teamkits_sockcolor3 = 27;

		//New 09
		public const int teamkits_jerseynumbercolorid = 28;
		/// <summary>
		/// The unnumbered teamkits_jerseynumbercolorid at 28 resumes right after the sock colours.
		/// This block runs without a gap to 33.
		/// </summary>
		public const int teamkits_shortsnumbercolorid = 29;
		public const int teamkits_shortsnumberhotspotid = 30;
		/// <summary>
		/// The kit clash H, S and V components are adjacent at 31, 32 and 33, in that order.
		/// </summary>
		public const int teamkits_kitclashavrhsv_h = 31;
		public const int teamkits_kitclashavrhsv_s = 32;
		public const int teamkits_kitclashavrhsv_v = 33;
		#endregion TeamKits Stuff

		#region Rewards Stuff
		/// <summary>
		/// Rewards has three runs. The id is at 0. The clip and name take 0 and 1. The main run
		/// goes from rewards_type at 0 to rewards_triggers at 8.
		/// </summary>
		public const int rewards_id = 0;
		public const int rewards_clip = 0;
		public const int rewards_name = 1;
		public const int rewards_type = 0;
		public const int rewards_label = 1;
		public const int rewards_value = 2;
		public const int rewards_buyable = 3;
		/// <summary>
		/// Four adjacent slots, from rewards_xbox at 4 to rewards_pc at 7, sit between
		/// rewards_buyable and rewards_triggers.
		/// </summary>
		public const int rewards_xbox = 4;
		public const int rewards_ps2 = 5;
		public const int rewards_gc = 6;
		public const int rewards_pc = 7;
		public const int rewards_triggers = 8;
		#endregion Rewards Stuff

		#region Version Stuff
		/// <summary>
		/// The id and the version number are both 0 because each starts its own run.
		/// </summary>
		public const int version_id = 0;
		public const int version_versionnumber = 0;
		#endregion Version Stuff

        #region Balls Stuff
        /// <summary>
        /// rowid, name and id all equal 0 because each opens a run. rowid and name stand alone, and
        /// stringid follows id at 1.
        /// </summary>
        public const int balls_rowid = 0;
        public const int balls_name = 0;
        public const int balls_id = 0;
        public const int balls_stringid = 1;
        #endregion Balls Stuff

        #region career_internationals Stuff
        /// <summary>
        /// The player id is alone at 0. The team id, nationality, status and away flag form one run
        /// from 0 to 3.
        /// </summary>
        public const int career_internationals_playerid = 0;
        public const int career_internationals_teamid = 0;
        public const int career_internationals_nationality = 1;
        public const int career_internationals_status = 2;
        public const int career_internationals_isawayfromclub = 3;
        #endregion career_internationals Stuff

        #region career_extra_user_team_info Stuff
        /// <summary>
        /// Three runs here. The player id is at 0. The wage and bonus take 0 and 1. bonus_type and
        /// contract_status restart at 0 and 1.
        /// </summary>
        public const int career_extra_user_team_info_playerid = 0;
        public const int career_extra_user_team_info_wage = 0;
        public const int career_extra_user_team_info_bonus = 1;
        public const int career_extra_user_team_info_bonus_type = 0;
        public const int career_extra_user_team_info_contract_status = 1;
        #endregion career_extra_user_team_info Stuff

        #region career_players_grown_attributes Stuff
        /// <summary>
        /// The player id is alone. The deltas form one run from 0 to 27, which is 28 slots, in an
        /// order of their own. For example, weakfootability is 5 here but 89 in Players.
        /// </summary>
        public const int career_players_grown_attributes_playerid = 0;
        public const int career_players_grown_attributes_acceleration_delta = 0;
        public const int career_players_grown_attributes_aggression_delta = 1;
        public const int career_players_grown_attributes_sprintspeed_delta = 2;
        public const int career_players_grown_attributes_stamina_delta = 3;
        public const int career_players_grown_attributes_strength_delta = 4;
        public const int career_players_grown_attributes_weakfootability_delta = 5;
        public const int career_players_grown_attributes_marking_delta = 6;
        public const int career_players_grown_attributes_tackling_delta = 7;
        public const int career_players_grown_attributes_ballcontrol_delta = 8;
        public const int career_players_grown_attributes_dribbling_delta = 9;
        public const int career_players_grown_attributes_crossing_delta = 10;
        public const int career_players_grown_attributes_heading_delta = 11;
        public const int career_players_grown_attributes_shortpassing_delta = 12;
        public const int career_players_grown_attributes_longpassing_delta = 13;
        public const int career_players_grown_attributes_longshotaccuracy_delta = 14;
        public const int career_players_grown_attributes_finishing_delta = 15;
        public const int career_players_grown_attributes_shotpower_delta = 16;
        public const int career_players_grown_attributes_reactions_delta = 17;
        public const int career_players_grown_attributes_reflexes_delta = 18;
        public const int career_players_grown_attributes_gkdiving_delta = 19;
        public const int career_players_grown_attributes_handling_delta = 20;
        public const int career_players_grown_attributes_gkpositioning_delta = 21;
        public const int career_players_grown_attributes_freekicks_delta = 22;
        public const int career_players_grown_attributes_playercomposure_delta = 23;
        public const int career_players_grown_attributes_leadership_delta = 24;
        public const int career_players_grown_attributes_injuryprone_delta = 25;
        public const int career_players_grown_attributes_potential_delta = 26;
        public const int career_players_grown_attributes_positioning_delta = 27;
        #endregion career_players_grown_attributes Stuff

        #region career_player_growth_xp Stuff
        /// <summary>
        /// The xp run starts with level_up_xp at 0, and it has no weakfootability slot. As a
        /// result, acceleration through strength are one above their delta slots: acceleration is
        /// xp 1 and delta 0. From marking (6 in both) through playercomposure (23 in both) the
        /// numbers match the deltas. Leadership to positioning have no xp slot.
        /// </summary>
        public const int career_player_growth_xp_playerid = 0;
        public const int career_player_growth_xp_level_up_xp = 0;
        public const int career_player_growth_xp_acceleration_xp = 1;
        public const int career_player_growth_xp_aggression_xp = 2;
        public const int career_player_growth_xp_sprintspeed_xp = 3;
        public const int career_player_growth_xp_stamina_xp = 4;
        public const int career_player_growth_xp_strength_xp = 5;
        public const int career_player_growth_xp_marking_xp = 6;
        public const int career_player_growth_xp_tackling_xp = 7;
        public const int career_player_growth_xp_ballcontrol_xp = 8;
        public const int career_player_growth_xp_dribbling_xp = 9;
        public const int career_player_growth_xp_crossing_xp = 10;
        public const int career_player_growth_xp_heading_xp = 11;
        public const int career_player_growth_xp_shortpassing_xp = 12;
        public const int career_player_growth_xp_longpassing_xp = 13;
        public const int career_player_growth_xp_longshotaccuracy_xp = 14;
        public const int career_player_growth_xp_finishing_xp = 15;
        public const int career_player_growth_xp_shotpower_xp = 16;
        public const int career_player_growth_xp_reactions_xp = 17;
        public const int career_player_growth_xp_reflexes_xp = 18;
        public const int career_player_growth_xp_gkdiving_xp = 19;
        public const int career_player_growth_xp_handling_xp = 20;
        public const int career_player_growth_xp_gkpositioning_xp = 21;
        public const int career_player_growth_xp_freekicks_xp = 22;
        public const int career_player_growth_xp_playercomposure_xp = 23;
        #endregion career_player_growth_xp Stuff

        #region team_manager
        /// <summary>
        /// team_manager has four runs. The manager id is at 0. The money-style fields run from
        /// points at 0 to failedtransferrefund at 13. The names take 0 and 1. The main run goes
        /// from last_game_number at 0 to doexportboost at 33.
        /// </summary>
        public const int team_manager_manager_id = 0;
        public const int team_manager_points = 0;
        public const int team_manager_money_points = 1;
        public const int team_manager_job_security = 2;
        public const int team_manager_delta_job_security = 3;
        public const int team_manager_fired_at = 4;
        public const int team_manager_fan_appreciation = 5;
        public const int team_manager_bid_points = 6;
        /// <summary>
        /// Spending and income slots sit together from 7 to 13: transfer spending, staff upgrades,
        /// pending transfers, transfer income, weekly staff and scout costs, and the refund.
        /// </summary>
        public const int team_manager_transferspending = 7;
        public const int team_manager_staffupgradespending = 8;
        public const int team_manager_pendingtransferspending = 9;
        public const int team_manager_transferincome = 10;
        public const int team_manager_weeksstaffcosts = 11;
        public const int team_manager_weeksscoutcosts = 12;
        public const int team_manager_failedtransferrefund = 13;
        public const int team_manager_surname = 0;
        public const int team_manager_firstname = 1;
        /// <summary>
        /// This run reaches 13 here. The unnumbered team_manager_upgrade_str then continues it at
        /// 14, with no restart.
        /// </summary>
        public const int team_manager_last_game_number = 0;
        public const int team_manager_rt = 1;
        public const int team_manager_birthdate = 2;
        public const int team_manager_debug_track_stats_date = 3;
        public const int team_manager_season_count = 4;
        public const int team_manager_team_id = 5;
        public const int team_manager_prev_team_id = 6;
        public const int team_manager_prev_region_id = 7;
        public const int team_manager_picture_id = 8;
        public const int team_manager_region_id = 9;
        public const int team_manager_displayed_from_rel_newspaper = 10;
        public const int team_manager_countryid = 11;
        public const int team_manager_prestige = 12;
        public const int team_manager_season_objective = 13;
        // new in 07
        public const int team_manager_upgrade_str = 14;
        /// <summary>
        /// With upgrade_str at 14, the eight upgrade slots are contiguous from 14 to 21. The scout
        /// slots follow from 22 to 27.
        /// </summary>
        public const int team_manager_upgrade_mid = 15;
        public const int team_manager_upgrade_def = 16;
        public const int team_manager_upgrade_gk = 17;
        public const int team_manager_upgrade_pr = 18;
        public const int team_manager_upgrade_med = 19;
        public const int team_manager_upgrade_fin = 20;
        public const int team_manager_upgrade_sct = 21;
        public const int team_manager_scout_duration = 22;
        public const int team_manager_scout_weeks_gone = 23;
        public const int team_manager_scout_weeks_since_last_find = 24;
        public const int team_manager_scout_region = 25;
        public const int team_manager_scout_position = 26;
        public const int team_manager_scout_role = 27;
        public const int team_manager_ticket_lvl = 28;
        public const int team_manager_currency = 29;
        public const int team_manager_internationalcountdown = 30;
        public const int team_manager_fanfavourite = 31;
        public const int team_manager_fanfavgamessinceplaying = 32;
        public const int team_manager_doexportboost = 33;
        #endregion  team_manager

        #region cup_history
        /// <summary>
        /// The cup id and the season count form one run, 0 then 1.
        /// </summary>
        public const int cup_history_cup_id = 0;
        public const int cup_history_season_count = 1;
        #endregion cup_history

        #region team_manager_history
        /// <summary>
        /// The history key is alone at 0. The record fields run from team_id at 0 to is_fired at
        /// 10.
        /// </summary>
        public const int team_manager_history_key = 0;
        public const int team_manager_history_team_id = 0;
        public const int team_manager_history_num_points = 1;
        public const int team_manager_history_first_year = 2;
        public const int team_manager_history_last_year = 3;
        /// <summary>
        /// Wins, draws and losses are adjacent at 4, 5 and 6, the same order as in the lookup
        /// group.
        /// </summary>
        public const int team_manager_history_num_wins = 4;
        public const int team_manager_history_num_draws = 5;
        public const int team_manager_history_num_losses = 6;
        public const int team_manager_history_prestige = 7;
        public const int team_manager_history_leagueid = 8;
        public const int team_manager_history_position = 9;
        public const int team_manager_history_is_fired = 10;
        #endregion team_manager_history

        #region career_user_offers Stuff
        /// <summary>
        /// The player id is at 0. The money amounts (bid, wage, bonus) take 0 to 2. The offer
        /// details restart at 0 with bidteamid and go to player_bid_rating at 7.
        /// </summary>
        public const int career_user_offers_playerid = 0;
        public const int career_user_offers_bid_value = 0;
        public const int career_user_offers_wage_value = 1;
        public const int career_user_offers_bonus = 2;
        public const int career_user_offers_bidteamid = 0;
        public const int career_user_offers_offer_type = 1;
        public const int career_user_offers_double_time_offer = 2;
        public const int career_user_offers_contract_length = 3;
        public const int career_user_offers_bonus_type = 4;
        public const int career_user_offers_bid_status = 5;
        public const int career_user_offers_club_bid_rating = 6;
        public const int career_user_offers_player_bid_rating = 7;
        #endregion career_user_offers Stuff

        #region  career_user_sales Stuff
        /// <summary>
        /// The player id and the sale type are both 0 in separate runs.
        /// </summary>
        public const int career_user_sales_playerid = 0;
        public const int career_user_sales_sale_type = 0;
        #endregion  career_user_sales Stuff

        #region career_cpu_offers
        /// <summary>
        /// The player id and the bidding team id share one run, 0 and 1. bid_value is alone at 0.
        /// offer_type and bid_status restart at 0 and 1.
        /// </summary>
        public const int career_cpu_offers_playerid = 0;
        public const int career_cpu_offers_bidteamid = 1;
        public const int career_cpu_offers_bid_value = 0;
        public const int career_cpu_offers_offer_type = 0;
        public const int career_cpu_offers_bid_status = 1;
        #endregion career_cpu_offers

        #region career_cpu_approaches
        /// <summary>
        /// The player id and the approach type are both 0 in separate runs.
        /// </summary>
        public const int career_cpu_approaches_playerid = 0;
        public const int career_cpu_approaches_approach_type = 0;
        #endregion career_cpu_approaches

        #region career_transfer_list
        /// <summary>
        /// The player id and paid amount each open a run at 0. The rest goes from toteamid at 0 to
        /// sold at 4, with from/to team ids adjacent at 0 and 1.
        /// </summary>
        public const int career_transfer_list_playerid = 0;
        public const int career_transfer_list_paid = 0;
        public const int career_transfer_list_toteamid = 0;
        public const int career_transfer_list_fromteamid = 1;
        public const int career_transfer_list_overall_rating = 2;
        public const int career_transfer_list_is_loan = 3;
        public const int career_transfer_list_sold = 4;
        #endregion career_transfer_list

        #region career_loaned_list
        /// <summary>
        /// The player id and the old team id are both 0 in separate runs.
        /// </summary>
        public const int career_loaned_list_playerid = 0;
        public const int career_loaned_list_oldteamid = 0;
        #endregion career_loaned_list

        #region career_scouted_players
        /// <summary>
        /// The player id and the scouted position are both 0 in separate runs.
        /// </summary>
        public const int career_scouted_players_playerid = 0;
        public const int career_scouted_players_position = 0;
        #endregion career_scouted_players

        #region career_youth_accademy
        /// <summary>
        /// Both constants are 0. career_youth_accademy_dummy opens a run of its own after the
        /// player id.
        /// </summary>
        public const int career_youth_accademy_playerid = 0;
        public const int career_youth_accademy_dummy = 0;
        #endregion career_youth_accademy

        #region career_overall_history
        /// <summary>
        /// The player id is alone. The sixteen season slots map directly, so season k is at index k
        /// for k from 0 to 15.
        /// </summary>
        public const int career_overall_history_playerid = 0;
        public const int career_overall_history_season0 = 0;
        public const int career_overall_history_season1 = 1;
        public const int career_overall_history_season2 = 2;
        public const int career_overall_history_season3 = 3;
        public const int career_overall_history_season4 = 4;
        public const int career_overall_history_season5 = 5;
        public const int career_overall_history_season6 = 6;
        public const int career_overall_history_season7 = 7;
        public const int career_overall_history_season8 = 8;
        public const int career_overall_history_season9 = 9;
        public const int career_overall_history_season10 = 10;
        public const int career_overall_history_season11 = 11;
        public const int career_overall_history_season12 = 12;
        public const int career_overall_history_season13 = 13;
        public const int career_overall_history_season14 = 14;
        public const int career_overall_history_season15 = 15;
        #endregion career_overall_history

        #region career_sponsor_info
        /// <summary>
        /// The sponsor id is at 0. The money run goes from pergame at 0 to weeksgamepayout at 8.
        /// The status run restarts at 0 with loyaltycondition and ends at prev_league_pos at 14.
        /// </summary>
        public const int career_sponsor_info_sponsorid = 0;
        public const int career_sponsor_info_pergame = 0;
        public const int career_sponsor_info_winbonus = 1;
        public const int career_sponsor_info_loyaltybonus = 2;
        public const int career_sponsor_info_extrabonus = 3;
        public const int career_sponsor_info_leaguebonus = 4;
        public const int career_sponsor_info_domcupbonus = 5;
        public const int career_sponsor_info_eurobonus = 6;
        public const int career_sponsor_info_weeksbonuspayout = 7;
        public const int career_sponsor_info_weeksgamepayout = 8;
        /// <summary>
        /// The five conditions (0 to 4) and their met flags (5 to 9) are in the same order, so met
        /// = condition + 5. Loyalty goes 0 to 5, and euro goes 4 to eurocupmet at 9.
        /// </summary>
        public const int career_sponsor_info_loyaltycondition = 0;
        public const int career_sponsor_info_extracondition = 1;
        public const int career_sponsor_info_leaguecondition = 2;
        public const int career_sponsor_info_domcupcondition = 3;
        public const int career_sponsor_info_eurocondition = 4;
        public const int career_sponsor_info_loyaltymet = 5;
        public const int career_sponsor_info_extramet = 6;
        public const int career_sponsor_info_leaguemet = 7;
        public const int career_sponsor_info_domcupmet = 8;
        public const int career_sponsor_info_eurocupmet = 9;
        public const int career_sponsor_info_waschampion = 10;
        public const int career_sponsor_info_waspromoted = 11;
        public const int career_sponsor_info_isinecc = 12;
        public const int career_sponsor_info_isinefa = 13;
        public const int career_sponsor_info_prev_league_pos = 14;
        #endregion career_sponsor_info

        #region career_expectations_tuning
        /// <summary>
        /// The tuning id is alone at 0. The fields run from expectation_type at 0 to
        /// punishment_points at 5, with the on-target, reward and punishment points adjacent at 3
        /// to 5.
        /// </summary>
        public const int career_expectations_tuning_id = 0;
        public const int career_expectations_tuning_expectation_type = 0;
        public const int career_expectations_tuning_expectation_enum = 1;
        public const int career_expectations_tuning_textid = 2;
        public const int career_expectations_tuning_on_target_points = 3;
        public const int career_expectations_tuning_reward_points = 4;
        public const int career_expectations_tuning_punishment_points = 5;
        #endregion career_expectations_tuning

        #region career_expectations
        /// <summary>
        /// The id is at 0. The initial job security and fan appreciation take 0 and 1. The main run
        /// goes from eurort at 0 to initialprestige at 21.
        /// </summary>
        public const int career_expectations_id = 0;
        public const int career_expectations_initialjobsec = 0;
        public const int career_expectations_initialfanapp = 1;
        public const int career_expectations_eurort = 0;
        public const int career_expectations_cuprt = 1;
        public const int career_expectations_extra1expectationval = 2;
        public const int career_expectations_extra2expectationval = 3;
        public const int career_expectations_jobofferteam1 = 4;
        public const int career_expectations_jobofferteam2 = 5;
        public const int career_expectations_jobofferteam3 = 6;
        /// <summary>
        /// League, euro and cup each take an expectation, met, rank-or-stage triple: 7 to 9, 10 to
        /// 12 and 13 to 15. extra1 and extra2 have only expectation and met, at 16/17 and 18/19.
        /// </summary>
        public const int career_expectations_leagueexpectation = 7;
        public const int career_expectations_leaguemet = 8;
        public const int career_expectations_leaguerank = 9;
        public const int career_expectations_euroexpectation = 10;
        public const int career_expectations_euromet = 11;
        public const int career_expectations_eurostage = 12;
        public const int career_expectations_cupexpectation = 13;
        public const int career_expectations_cupmet = 14;
        public const int career_expectations_cupstage = 15;
        public const int career_expectations_extra1expectation = 16;
        public const int career_expectations_extra1met = 17;
        public const int career_expectations_extra2expectation = 18;
        public const int career_expectations_extra2met = 19;
        public const int career_expectations_initialteamchem = 20;
        public const int career_expectations_initialprestige = 21;
        #endregion career_expectations

        #region career_team_prestige
        /// <summary>
        /// The team id opens the group and stands alone at 0.
        /// </summary>
        public const int career_team_prestige_teamid = 0;
        /// <summary>
        /// The key is 0 in its own group; the two prestige fields are ints 0 and 1.
        /// </summary>
        public const int career_team_prestige_updated_internationalprestige = 0;
        public const int career_team_prestige_updated_domesticprestige = 1;
        #endregion career_team_prestige

        #region career_training
        /// <summary>
        /// The date and the training type are both 0 because each starts its own run.
        /// </summary>
        public const int career_training_date = 0;
        public const int career_training_training_type = 0;
        #endregion career_training

        #region fixtures
        /// <summary>
        /// The game number is alone at 0. The fields run from fixtures_rtsg at 0 to
        /// num_games_left_in_group at 10. Each home/away pair is adjacent with away = home + 1: ids
        /// 1/2, 3/4, scores 6/7, penalties 8/9.
        /// </summary>
        public const int fixtures_game_number = 0;
        public const int fixtures_rtsg = 0;
        public const int fixtures_home_id = 1;
        public const int fixtures_away_id = 2;
        public const int fixtures_home = 3;
        public const int fixtures_away = 4;
        public const int fixtures_time = 5;
        public const int fixtures_home_score = 6;
        public const int fixtures_away_score = 7;
        public const int fixtures_home_penalty = 8;
        public const int fixtures_away_penalty = 9;
        public const int fixtures_num_games_left_in_group = 10;
        #endregion fixtures


        #endregion Context


        /// <summary>
        /// Empty constructor. Every member is const and is read through the type name, so an
        /// instance carries no data.
        /// </summary>
        public FI()
		{
		}
    }


}
