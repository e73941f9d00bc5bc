namespace FifaLibrary08
{
    /// <summary>
    /// Holds, in static fields, the position of each named table inside the opened database file.
    /// The fields are process-wide state: each InitTIAs… call overwrites the ones it looks up, and
    /// the rest keep whatever an earlier call or the initializer left in them.
    /// </summary>
    public class TI
    {
        /// <summary>
        /// Lookup names passed to GetTableIndex, one per index field below. Renaming a string
        /// changes which table the matching field points at in every edition that looks it up.
        /// </summary>
        static string t_teams = "teams";
        static string t_refereecountrylinks = "refereecountrylinks";
        static string t_teamplayerlinks = "teamplayerlinks";
        static string t_jerseynames = "jerseynames";
        static string t_leagues = "leagues";
        static string t_coloridtorgb = "coloridtorgb";
        static string t_playerstats = "playerstats";
        static string t_historicrivalries = "historicrivalries";
        static string t_referees = "referees";
        static string t_stadiums = "stadiums";
        static string t_formations = "formations";
        static string t_teamkits = "teamkits";
        static string t_version = "version";
        static string t_players = "players";
        static string t_leagueteamlinks = "leagueteamlinks";
        static string t_dna = "dna";
        static string t_tournamentvictories = "tournamentvictories";
        static string t_country = "country";
        static string t_teamwrite = "teamwrite";
        static string t_challenges = "challenges";
        static string t_challenge_leagues = "challenge_leagues";
        static string t_challenge_regions = "challenge_regions";
        static string t_rewards = "rewards";
        static string t_challenge_countries = "challenge_countries";
        static string t_reward_types = "reward_types";
        static string t_finalstadiums = "finalstadiums";
        static string t_curves = "curves";
        static string t_calculations = "calculations";
        static string t_career_sponsor_tuning = "career_sponsor_tuning";
        static string t_playerbios = "playerbios";
        static string t_career_loaned_list = "career_loaned_list";
        static string t_career_user_offers = "career_user_offers";
        static string t_team_manager = "team_manager";
        static string t_career_internationals = "career_internationals";
        static string t_scout_position_costs = "scout_position_costs";
        static string t_career_cpu_offers = "career_cpu_offers";
        static string t_createteam_transfers = "createteam_transfers";
        static string t_dog = "dog";
        static string t_career_shortlist = "career_shortlist";
        static string t_career_player_growth_xp = "career_player_growth_xp";
        static string t_career_overall_history = "career_overall_history";
        static string t_international_ids = "international_ids";
        static string t_upgrade_costs = "upgrade_costs";
        static string t_career_sponsors = "career_sponsors";
        static string t_career_user_sales = "career_user_sales";
        static string t_career_expectations = "career_expectations";
        static string t_career_extra_user_team_info = "career_extra_user_team_info";
        static string t_career_scouted_players = "career_scouted_players";
        static string t_career_players_grown_attributes = "career_players_grown_attributes";
        static string t_career_cpu_approaches = "career_cpu_approaches";
        static string t_createteam_crests = "createteam_crests";
        static string t_team_manager_history = "team_manager_history";
        static string t_career_sponsor_info = "career_sponsor_info";
        static string t_career_expectation_tuning = "career_expectation_tuning";
        static string t_career_transfer_list = "career_transfer_list";
        static string t_career_team_prestige = "career_team_prestige";
        static string t_psp_state_info = "psp_state_info";
        static string t_scout_region_costs = "scout_region_costs";
        static string t_cup_history = "cup_history";
        static string t_consumed_dog = "consumed_dog";
        static string t_career_youth_accademy = "career_youth_accademy";
        static string t_team_lookup = "team_lookup";
        static string t_rtsg = "rtsg";
        static string t_fixtures = "fixtures";
        static string t_region_country_league = "region_country_league";
        static string t_team_country = "team_country";

        /// <summary>
        /// These names are looked up only by InitTIAsFIFA08 or InitTIAsUCL07. InitTIAsFIFA07 never
        /// touches their fields.
        /// </summary>
        static string t_fieldpositionboundingboxes = "fieldpositionboundingboxes";
        static string t_completedtasksplayer2 = "completedtasksplayer2";
        static string t_completedtasksplayer3 = "completedtasksplayer3";
        static string t_completedtasksplayer4 = "completedtasksplayer4";
        static string t_completedtasksplayer1 = "completedtasksplayer1";
        static string t_coopdeftasks = "coopdeftasks";
        static string t_coopmidtasks = "coopmidtasks";
        static string t_coopteamtasks = "coopteamtasks";
        static string t_coopatttasks = "coopatttasks";
        static string t_coopseason = "coopseason";
        static string t_coopplayers = "coopplayers";
        static string t_coopplayersstats = "coopplayersstats";
        static string t_coopmatch = "coopmatch";
        static string t_career_training = "career_training";
        static string t_historybookmatchobjectives = "historybookmatchobjectives";
        static string t_wcobjectives = "wcobjectives";
        static string t_wcmatchobjectives = "wcmatchobjectives";
        static string t_wcscenarios = "wcscenarios";
        static string t_wcplayergoals = "wcplayergoals";
        static string t_pspquiz = "pspquiz";
        static string t_snow_conditions = "snow_conditions";
        static string t_historybookobjectives = "historybookobjectives";
        static string t_historybooktournamentobjectives = "historybooktournamentobjectives";
        static string t_historybookteamobjectives = "historybookteamobjectives";
        static string t_historybookseasonobjectives = "historybookseasonobjectives";
        static string t_balls = "balls";
        static string t_pitchwear = "pitchwear";


        /// <summary>
        /// Nothing in this class assigns lang, so it stays 0 unless other code sets it. It shares
        /// the value 0 with teams.
        /// </summary>
        public static int lang = 0;
        /// <summary>
        /// The starting values 0 to 65 follow the same order in which InitTIAsFIFA07 looks the
        /// tables up. They hold only until an Init call replaces them, and an edition that skips a
        /// table leaves its starting value in place.
        /// </summary>
        public static int teams = 0;
        public static int refereecountrylinks = 1;
        public static int teamplayerlinks = 2;
        public static int jerseynames = 3;
        public static int leagues = 4;
        public static int coloridtorgb = 5;
        public static int playerstats = 6;
        public static int historicrivalries = 7;
        public static int referees = 8;
        public static int stadiums = 9;
        public static int formations = 10;
        public static int teamkits = 11;
        public static int version = 12;
        public static int players = 13;
        public static int leagueteamlinks = 14;
        public static int dna = 15;
        public static int tournamentvictories = 16;
        public static int country = 17;
        public static int teamwrite = 18;

        public static int challenges = 19;
        public static int challenge_leagues = 20;
        public static int challenge_regions = 21;
        public static int rewards = 22;
        public static int challenge_countries = 23;
        public static int reward_types = 24;

        public static int finalstadiums = 25;
        public static int curves = 26;
        public static int calculations = 27;
        public static int career_sponsor_tuning = 28;
        public static int playerbios = 29;
        public static int career_loaned_list = 30;
        public static int career_user_offers = 31;
        public static int team_manager = 32;
        public static int career_internationals = 33;
        public static int scout_position_costs = 34;
        public static int career_cpu_offers = 35;
        public static int createteam_transfers = 36;
        public static int dog = 37;
        public static int career_shortlist = 38;
        public static int career_player_growth_xp = 39;
        public static int career_overall_history = 40;
        public static int international_ids = 41;
        public static int upgrade_costs = 42;
        public static int career_sponsors = 43;
        public static int career_user_sales = 44;
        public static int career_expectations = 45;
        public static int career_extra_user_team_info = 46;
        public static int career_scouted_players = 47;
        public static int career_players_grown_attributes = 48;
        public static int career_cpu_approaches = 49;
        public static int createteam_crests = 50;
        public static int team_manager_history = 51;
        public static int career_sponsor_info = 52;
        public static int career_expectation_tuning = 53;
        public static int career_transfer_list = 54;
        public static int career_team_prestige = 55;
        public static int psp_state_info = 56;
        public static int scout_region_costs = 57;
        public static int cup_history = 58;
        public static int consumed_dog = 59;
        public static int career_youth_accademy = 60;
        public static int team_lookup = 61;
        public static int rtsg = 62;
        public static int fixtures = 63;
        public static int region_country_league = 64;
        public static int team_country = 65;

        /// <summary>
        /// These fields have no initializer, so they are 0 until an Init call assigns them. A 0
        /// here can mean "never looked up" just as well as "found at position 0", so only the
        /// edition that sets a field gives it a real value.
        /// </summary>
        public static int historybookmatchobjectives;
        public static int wcobjectives;
        public static int wcmatchobjectives;
        public static int wcscenarios;
        public static int wcplayergoals;

        /// <summary>
        /// Set only by InitTIAsUCL07. After a FIFA07 or FIFA08 init they keep 0, or the value left
        /// by an earlier UCL07 init.
        /// </summary>
        public static int pspquiz;
        public static int snow_conditions;
        public static int historybookobjectives;
        public static int historybooktournamentobjectives;
        public static int historybookteamobjectives;
        public static int historybookseasonobjectives;

        public static int balls;
        public static int pitchwear;

        /// <summary>
        /// Set only by InitTIAsFIFA08. After other editions it keeps 0, or a stale value from an
        /// earlier FIFA08 init.
        /// </summary>
        public static int fieldpositionboundingboxes;

        /// <summary>
        /// The completedtasks and coop fields are set only by InitTIAsFIFA08. Note that FIFA08
        /// looks up completedtasksplayer1 to 4 in the order 2, 1, 3, 4, which is not declaration
        /// order.
        /// </summary>
        public static int completedtasksplayer2;
        public static int completedtasksplayer3;
        public static int completedtasksplayer4;
        public static int completedtasksplayer1;
        public static int coopdeftasks;
        public static int coopmidtasks;
        public static int coopteamtasks;
        public static int coopatttasks;
        public static int coopseason;
        public static int coopplayers;
        public static int coopplayersstats;
        public static int coopmatch;

        /// <summary>
        /// Set only by InitTIAsFIFA08.
        /// </summary>
        public static int career_training;

        /// <summary>
        /// Resolves every table the FIFA07 layout uses. Returns false if any lookup gave a negative
        /// index. It does not stop at the first miss, so every listed field is refreshed even when
        /// the result is false. Fields outside this list, such as the coop, history-book and
        /// world-cup tables, are left as they were.
        /// </summary>
        public static bool InitTIAsFIFA07(DbFile fifaDbFile)
        {
            // The flag starts true and only ever flips to false, so a single missing table makes
            // the whole call report failure.
            bool allFound = true;

            // The lookup result is stored before it is checked. A missing table therefore leaves a
            // negative number in the field, not the previous or default index, and callers that
            // use the field after a false return get that negative value.
            teams = fifaDbFile.GetTableIndex(t_teams);
            // Negative is the only not-found signal tested. Zero and all positive results count as
            // found.
            if (teams < 0)
            {
                allFound = false;
            }
            refereecountrylinks = fifaDbFile.GetTableIndex(t_refereecountrylinks);
            if (refereecountrylinks < 0)
            {
                allFound = false;
            }
            teamplayerlinks = fifaDbFile.GetTableIndex(t_teamplayerlinks);
            if (teamplayerlinks < 0)
            {
                allFound = false;
            }
            jerseynames = fifaDbFile.GetTableIndex(t_jerseynames);
            if (jerseynames < 0)
            {
                allFound = false;
            }
            leagues = fifaDbFile.GetTableIndex(t_leagues);
            if (leagues < 0)
            {
                allFound = false;
            }
            coloridtorgb = fifaDbFile.GetTableIndex(t_coloridtorgb);
            if (coloridtorgb < 0)
            {
                allFound = false;
            }
            playerstats = fifaDbFile.GetTableIndex(t_playerstats);
            if (playerstats < 0)
            {
                allFound = false;
            }
            historicrivalries = fifaDbFile.GetTableIndex(t_historicrivalries);
            if (historicrivalries < 0)
            {
                allFound = false;
            }
            referees = fifaDbFile.GetTableIndex(t_referees);
            if (referees < 0)
            {
                allFound = false;
            }
            stadiums = fifaDbFile.GetTableIndex(t_stadiums);
            if (stadiums < 0)
            {
                allFound = false;
            }
            formations = fifaDbFile.GetTableIndex(t_formations);
            if (formations < 0)
            {
                allFound = false;
            }
            teamkits = fifaDbFile.GetTableIndex(t_teamkits);
            if (teamkits < 0)
            {
                allFound = false;
            }
            version = fifaDbFile.GetTableIndex(t_version);
            if (version < 0)
            {
                allFound = false;
            }
            players = fifaDbFile.GetTableIndex(t_players);
            if (players < 0)
            {
                allFound = false;
            }
            leagueteamlinks = fifaDbFile.GetTableIndex(t_leagueteamlinks);
            if (leagueteamlinks < 0)
            {
                allFound = false;
            }
            dna = fifaDbFile.GetTableIndex(t_dna);
            if (dna < 0)
            {
                allFound = false;
            }
            tournamentvictories = fifaDbFile.GetTableIndex(t_tournamentvictories);
            if (tournamentvictories < 0)
            {
                allFound = false;
            }
            country = fifaDbFile.GetTableIndex(t_country);
            if (country < 0)
            {
                allFound = false;
            }
            teamwrite = fifaDbFile.GetTableIndex(t_teamwrite);
            if (teamwrite < 0)
            {
                allFound = false;
            }
            challenges = fifaDbFile.GetTableIndex(t_challenges);
            if (challenges < 0)
            {
                allFound = false;
            }
            challenge_leagues = fifaDbFile.GetTableIndex(t_challenge_leagues);
            if (challenge_leagues < 0)
            {
                allFound = false;
            }
            challenge_regions = fifaDbFile.GetTableIndex(t_challenge_regions);
            if (challenge_regions < 0)
            {
                allFound = false;
            }
            rewards = fifaDbFile.GetTableIndex(t_rewards);
            if (rewards < 0)
            {
                allFound = false;
            }
            challenge_countries = fifaDbFile.GetTableIndex(t_challenge_countries);
            if (challenge_countries < 0)
            {
                allFound = false;
            }
            reward_types = fifaDbFile.GetTableIndex(t_reward_types);
            if (reward_types < 0)
            {
                allFound = false;
            }
            // From here to the end, FIFA07 and FIFA08 share the career, scouting and lookup
            // tables, but FIFA08 requests them in a different order and adds coop and training
            // tables between them.
            finalstadiums = fifaDbFile.GetTableIndex(t_finalstadiums);
            if (finalstadiums < 0)
            {
                allFound = false;
            }
            curves = fifaDbFile.GetTableIndex(t_curves);
            if (curves < 0)
            {
                allFound = false;
            }
            calculations = fifaDbFile.GetTableIndex(t_calculations);
            if (calculations < 0)
            {
                allFound = false;
            }
            career_sponsor_tuning = fifaDbFile.GetTableIndex(t_career_sponsor_tuning);
            if (career_sponsor_tuning < 0)
            {
                allFound = false;
            }
            playerbios = fifaDbFile.GetTableIndex(t_playerbios);
            if (playerbios < 0)
            {
                allFound = false;
            }
            career_loaned_list = fifaDbFile.GetTableIndex(t_career_loaned_list);
            if (career_loaned_list < 0)
            {
                allFound = false;
            }
            career_user_offers = fifaDbFile.GetTableIndex(t_career_user_offers);
            if (career_user_offers < 0)
            {
                allFound = false;
            }
            team_manager = fifaDbFile.GetTableIndex(t_team_manager);
            if (team_manager < 0)
            {
                allFound = false;
            }
            career_internationals = fifaDbFile.GetTableIndex(t_career_internationals);
            if (career_internationals < 0)
            {
                allFound = false;
            }
            scout_position_costs = fifaDbFile.GetTableIndex(t_scout_position_costs);
            if (scout_position_costs < 0)
            {
                allFound = false;
            }
            career_cpu_offers = fifaDbFile.GetTableIndex(t_career_cpu_offers);
            if (career_cpu_offers < 0)
            {
                allFound = false;
            }
            createteam_transfers = fifaDbFile.GetTableIndex(t_createteam_transfers);
            if (createteam_transfers < 0)
            {
                allFound = false;
            }
            dog = fifaDbFile.GetTableIndex(t_dog);
            if (dog < 0)
            {
                allFound = false;
            }
            career_shortlist = fifaDbFile.GetTableIndex(t_career_shortlist);
            if (career_shortlist < 0)
            {
                allFound = false;
            }
            career_player_growth_xp = fifaDbFile.GetTableIndex(t_career_player_growth_xp);
            if (career_player_growth_xp < 0)
            {
                allFound = false;
            }
            career_overall_history = fifaDbFile.GetTableIndex(t_career_overall_history);
            if (career_overall_history < 0)
            {
                allFound = false;
            }
            international_ids = fifaDbFile.GetTableIndex(t_international_ids);
            if (international_ids < 0)
            {
                allFound = false;
            }
            upgrade_costs = fifaDbFile.GetTableIndex(t_upgrade_costs);
            if (upgrade_costs < 0)
            {
                allFound = false;
            }
            career_sponsors = fifaDbFile.GetTableIndex(t_career_sponsors);
            if (career_sponsors < 0)
            {
                allFound = false;
            }
            career_user_sales = fifaDbFile.GetTableIndex(t_career_user_sales);
            if (career_user_sales < 0)
            {
                allFound = false;
            }
            career_expectations = fifaDbFile.GetTableIndex(t_career_expectations);
            if (career_expectations < 0)
            {
                allFound = false;
            }
            career_extra_user_team_info = fifaDbFile.GetTableIndex(t_career_extra_user_team_info);
            if (career_extra_user_team_info < 0)
            {
                allFound = false;
            }
            career_scouted_players = fifaDbFile.GetTableIndex(t_career_scouted_players);
            if (career_scouted_players < 0)
            {
                allFound = false;
            }
            career_players_grown_attributes = fifaDbFile.GetTableIndex(t_career_players_grown_attributes);
            if (career_players_grown_attributes < 0)
            {
                allFound = false;
            }
            career_cpu_approaches = fifaDbFile.GetTableIndex(t_career_cpu_approaches);
            if (career_cpu_approaches < 0)
            {
                allFound = false;
            }
            createteam_crests = fifaDbFile.GetTableIndex(t_createteam_crests);
            if (createteam_crests < 0)
            {
                allFound = false;
            }
            team_manager_history = fifaDbFile.GetTableIndex(t_team_manager_history);
            if (team_manager_history < 0)
            {
                allFound = false;
            }
            career_sponsor_info = fifaDbFile.GetTableIndex(t_career_sponsor_info);
            if (career_sponsor_info < 0)
            {
                allFound = false;
            }
            career_expectation_tuning = fifaDbFile.GetTableIndex(t_career_expectation_tuning);
            if (career_expectation_tuning < 0)
            {
                allFound = false;
            }
            career_transfer_list = fifaDbFile.GetTableIndex(t_career_transfer_list);
            if (career_transfer_list < 0)
            {
                allFound = false;
            }
            career_team_prestige = fifaDbFile.GetTableIndex(t_career_team_prestige);
            if (career_team_prestige < 0)
            {
                allFound = false;
            }
            psp_state_info = fifaDbFile.GetTableIndex(t_psp_state_info);
            if (psp_state_info < 0)
            {
                allFound = false;
            }
            scout_region_costs = fifaDbFile.GetTableIndex(t_scout_region_costs);
            if (scout_region_costs < 0)
            {
                allFound = false;
            }
            cup_history = fifaDbFile.GetTableIndex(t_cup_history);
            if (cup_history < 0)
            {
                allFound = false;
            }
            consumed_dog = fifaDbFile.GetTableIndex(t_consumed_dog);
            if (consumed_dog < 0)
            {
                allFound = false;
            }
            career_youth_accademy = fifaDbFile.GetTableIndex(t_career_youth_accademy);
            if (career_youth_accademy < 0)
            {
                allFound = false;
            }
            team_lookup = fifaDbFile.GetTableIndex(t_team_lookup);
            if (team_lookup < 0)
            {
                allFound = false;
            }
            rtsg = fifaDbFile.GetTableIndex(t_rtsg);
            if (rtsg < 0)
            {
                allFound = false;
            }
            fixtures = fifaDbFile.GetTableIndex(t_fixtures);
            if (fixtures < 0)
            {
                allFound = false;
            }
            region_country_league = fifaDbFile.GetTableIndex(t_region_country_league);
            if (region_country_league < 0)
            {
                allFound = false;
            }
            team_country = fifaDbFile.GetTableIndex(t_team_country);
            if (team_country < 0)
            {
                allFound = false;
            }

            // True only if all 66 lookups above returned a non-negative index.
            return allFound;
        }

        /// <summary>
        /// Resolves the subset of tables the UCL07 layout uses, plus the history-book, world-cup,
        /// quiz, snow, balls and pitchwear tables that only this edition reads. The challenge and
        /// reward-type tables are not looked up, and neither are most career tables, leak-free
        /// sponsor or scouting data, or the coop tables. Those fields keep their prior values, so
        /// code reading them after this call must not rely on them for UCL07.
        /// </summary>
        public static bool InitTIAsUCL07(DbFile fifaDbFile)
        {
            // UCL 07
            bool allFound = true;
            // The lookup order here is not the declaration order; teams and teamplayerlinks are
            // near the end. Because each lookup is stored and checked on its own, moving a block
            // does not change which field gets which table.
            coloridtorgb = fifaDbFile.GetTableIndex(t_coloridtorgb);
            if (coloridtorgb < 0)
            {
                allFound = false;
            }
            country = fifaDbFile.GetTableIndex(t_country);
            if (country < 0)
            {
                allFound = false;
            }
            dna = fifaDbFile.GetTableIndex(t_dna);
            if (dna < 0)
            {
                allFound = false;
            }
            formations = fifaDbFile.GetTableIndex(t_formations);
            if (formations < 0)
            {
                allFound = false;
            }
            historicrivalries = fifaDbFile.GetTableIndex(t_historicrivalries);
            if (historicrivalries < 0)
            {
                allFound = false;
            }
            jerseynames = fifaDbFile.GetTableIndex(t_jerseynames);
            if (jerseynames < 0)
            {
                allFound = false;
            }
            leagues = fifaDbFile.GetTableIndex(t_leagues);
            if (leagues < 0)
            {
                allFound = false;
            }
            players = fifaDbFile.GetTableIndex(t_players);
            if (players < 0)
            {
                allFound = false;
            }
            leagueteamlinks = fifaDbFile.GetTableIndex(t_leagueteamlinks);
            if (leagueteamlinks < 0)
            {
                allFound = false;
            }
            playerstats = fifaDbFile.GetTableIndex(t_playerstats);
            if (playerstats < 0)
            {
                allFound = false;
            }
            refereecountrylinks = fifaDbFile.GetTableIndex(t_refereecountrylinks);
            if (refereecountrylinks < 0)
            {
                allFound = false;
            }
            referees = fifaDbFile.GetTableIndex(t_referees);
            if (referees < 0)
            {
                allFound = false;
            }
            stadiums = fifaDbFile.GetTableIndex(t_stadiums);
            if (stadiums < 0)
            {
                allFound = false;
            }
            teamkits = fifaDbFile.GetTableIndex(t_teamkits);
            if (teamkits < 0)
            {
                allFound = false;
            }
            version = fifaDbFile.GetTableIndex(t_version);
            if (version < 0)
            {
                allFound = false;
            }

            // From here on are the tables specific to this edition, mixed in with shared ones such
            // as team_manager_history and createteam_crests.
            historybookmatchobjectives = fifaDbFile.GetTableIndex(t_historybookmatchobjectives);
            if (historybookmatchobjectives < 0)
            {
                allFound = false;
            }
            team_manager_history = fifaDbFile.GetTableIndex(t_team_manager_history);
            if (team_manager_history < 0)
            {
                allFound = false;
            }
            createteam_crests = fifaDbFile.GetTableIndex(t_createteam_crests);
            if (createteam_crests < 0)
            {
                allFound = false;
            }
            wcobjectives = fifaDbFile.GetTableIndex(t_wcobjectives);
            if (wcobjectives < 0)
            {
                allFound = false;
            }
            // rewards is looked up here, but challenges, challenge_leagues, challenge_regions,
            // challenge_countries and reward_types are not.
            rewards = fifaDbFile.GetTableIndex(t_rewards);
            if (rewards < 0)
            {
                allFound = false;
            }
            createteam_transfers = fifaDbFile.GetTableIndex(t_createteam_transfers);
            if (createteam_transfers < 0)
            {
                allFound = false;
            }
            pspquiz = fifaDbFile.GetTableIndex(t_pspquiz);
            if (pspquiz < 0)
            {
                allFound = false;
            }
            finalstadiums = fifaDbFile.GetTableIndex(t_finalstadiums);
            if (finalstadiums < 0)
            {
                allFound = false;
            }
            curves = fifaDbFile.GetTableIndex(t_curves);
            if (curves < 0)
            {
                allFound = false;
            }
            playerbios = fifaDbFile.GetTableIndex(t_playerbios);
            if (playerbios < 0)
            {
                allFound = false;
            }
            consumed_dog = fifaDbFile.GetTableIndex(t_consumed_dog);
            if (consumed_dog < 0)
            {
                allFound = false;
            }
            snow_conditions = fifaDbFile.GetTableIndex(t_snow_conditions);
            if (snow_conditions < 0)
            {
                allFound = false;
            }
            historybookobjectives = fifaDbFile.GetTableIndex(t_historybookobjectives);
            if (historybookobjectives < 0)
            {
                allFound = false;
            }
            historybooktournamentobjectives = fifaDbFile.GetTableIndex(t_historybooktournamentobjectives);
            if (historybooktournamentobjectives < 0)
            {
                allFound = false;
            }
            historybookteamobjectives = fifaDbFile.GetTableIndex(t_historybookteamobjectives);
            if (historybookteamobjectives < 0)
            {
                allFound = false;
            }
            historybookseasonobjectives = fifaDbFile.GetTableIndex(t_historybookseasonobjectives);
            if (historybookseasonobjectives < 0)
            {
                allFound = false;
            }
            wcmatchobjectives = fifaDbFile.GetTableIndex(t_wcmatchobjectives);
            if (wcmatchobjectives < 0)
            {
                allFound = false;
            }
            wcscenarios = fifaDbFile.GetTableIndex(t_wcscenarios);
            if (wcscenarios < 0)
            {
                allFound = false;
            }
            wcplayergoals = fifaDbFile.GetTableIndex(t_wcplayergoals);
            if (wcplayergoals < 0)
            {
                allFound = false;
            }
            balls = fifaDbFile.GetTableIndex(t_balls);
            if (balls < 0)
            {
                allFound = false;
            }
            pitchwear = fifaDbFile.GetTableIndex(t_pitchwear);
            if (pitchwear < 0)
            {
                allFound = false;
            }
            psp_state_info = fifaDbFile.GetTableIndex(t_psp_state_info);
            if (psp_state_info < 0)
            {
                allFound = false;
            }
            calculations = fifaDbFile.GetTableIndex(t_calculations);
            if (calculations < 0)
            {
                allFound = false;
            }
            cup_history = fifaDbFile.GetTableIndex(t_cup_history);
            if (cup_history < 0)
            {
                allFound = false;
            }
            team_manager = fifaDbFile.GetTableIndex(t_team_manager);
            if (team_manager < 0)
            {
                allFound = false;
            }
            international_ids = fifaDbFile.GetTableIndex(t_international_ids);
            if (international_ids < 0)
            {
                allFound = false;
            }
            team_lookup = fifaDbFile.GetTableIndex(t_team_lookup);
            if (team_lookup < 0)
            {
                allFound = false;
            }
            rtsg = fifaDbFile.GetTableIndex(t_rtsg);
            if (rtsg < 0)
            {
                allFound = false;
            }
            fixtures = fifaDbFile.GetTableIndex(t_fixtures);
            if (fixtures < 0)
            {
                allFound = false;
            }
            region_country_league = fifaDbFile.GetTableIndex(t_region_country_league);
            if (region_country_league < 0)
            {
                allFound = false;
            }
            team_country = fifaDbFile.GetTableIndex(t_team_country);
            if (team_country < 0)
            {
                allFound = false;
            }
            // teams is resolved last-but-three in this edition. Any code that needs it must run
            // after this method returns, not in between steps.
            teams = fifaDbFile.GetTableIndex(t_teams);
            if (teams < 0)
            {
                allFound = false;
            }
            teamplayerlinks = fifaDbFile.GetTableIndex(t_teamplayerlinks);
            if (teamplayerlinks < 0)
            {
                allFound = false;
            }
            teamwrite = fifaDbFile.GetTableIndex(t_teamwrite);
            if (teamwrite < 0)
            {
                allFound = false;
            }
            dog = fifaDbFile.GetTableIndex(t_dog);
            if (dog < 0)
            {
                allFound = false;
            }

            // True only if every table in the UCL07 list was found. Fields this list omits are not
            // part of the result.
            return allFound;
        }

        /// <summary>
        /// Resolves the FIFA08 layout. It is the FIFA07 list plus fieldpositionboundingboxes,
        /// career_training and the twelve coop and completedtasks tables, in its own order. The
        /// history-book, world-cup, quiz, snow, balls and pitchwear fields are not set and keep
        /// their prior values.
        /// </summary>
        public static bool InitTIAsFIFA08(DbFile fifaDbFile)
        {
            // As in the other editions, one missing table makes the result false, but the loop
            // over all names still completes.
            bool allFound = true;
            // A negative result is kept in the field even when the method ends up returning false.
            teams = fifaDbFile.GetTableIndex(t_teams);
            if (teams < 0)
            {
                allFound = false;
            }
            refereecountrylinks = fifaDbFile.GetTableIndex(t_refereecountrylinks);
            if (refereecountrylinks < 0)
            {
                allFound = false;
            }
            teamplayerlinks = fifaDbFile.GetTableIndex(t_teamplayerlinks);
            if (teamplayerlinks < 0)
            {
                allFound = false;
            }
            jerseynames = fifaDbFile.GetTableIndex(t_jerseynames);
            if (jerseynames < 0)
            {
                allFound = false;
            }
            formations = fifaDbFile.GetTableIndex(t_formations);
            if (formations < 0)
            {
                allFound = false;
            }
            coloridtorgb = fifaDbFile.GetTableIndex(t_coloridtorgb);
            if (coloridtorgb < 0)
            {
                allFound = false;
            }
            playerstats = fifaDbFile.GetTableIndex(t_playerstats);
            if (playerstats < 0)
            {
                allFound = false;
            }
            historicrivalries = fifaDbFile.GetTableIndex(t_historicrivalries);
            if (historicrivalries < 0)
            {
                allFound = false;
            }
            referees = fifaDbFile.GetTableIndex(t_referees);
            if (referees < 0)
            {
                allFound = false;
            }
            stadiums = fifaDbFile.GetTableIndex(t_stadiums);
            if (stadiums < 0)
            {
                allFound = false;
            }
            teamkits = fifaDbFile.GetTableIndex(t_teamkits);
            if (teamkits < 0)
            {
                allFound = false;
            }
            version = fifaDbFile.GetTableIndex(t_version);
            if (version < 0)
            {
                allFound = false;
            }
            players = fifaDbFile.GetTableIndex(t_players);
            if (players < 0)
            {
                allFound = false;
            }
            leagueteamlinks = fifaDbFile.GetTableIndex(t_leagueteamlinks);
            if (leagueteamlinks < 0)
            {
                allFound = false;
            }
            dna = fifaDbFile.GetTableIndex(t_dna);
            if (dna < 0)
            {
                allFound = false;
            }
            tournamentvictories = fifaDbFile.GetTableIndex(t_tournamentvictories);
            if (tournamentvictories < 0)
            {
                allFound = false;
            }
            leagues = fifaDbFile.GetTableIndex(t_leagues);
            if (leagues < 0)
            {
                allFound = false;
            }
            country = fifaDbFile.GetTableIndex(t_country);
            if (country < 0)
            {
                allFound = false;
            }
            teamwrite = fifaDbFile.GetTableIndex(t_teamwrite);
            if (teamwrite < 0)
            {
                allFound = false;
            }
            // fieldpositionboundingboxes is required only in this edition, so a FIFA07 file opened
            // through this method will report false if it lacks this table.
            fieldpositionboundingboxes = fifaDbFile.GetTableIndex(t_fieldpositionboundingboxes);
            if (fieldpositionboundingboxes < 0)
            {
                allFound = false;
            }
            challenges = fifaDbFile.GetTableIndex(t_challenges);
            if (challenges < 0)
            {
                allFound = false;
            }
            challenge_leagues = fifaDbFile.GetTableIndex(t_challenge_leagues);
            if (challenge_leagues < 0)
            {
                allFound = false;
            }
            challenge_regions = fifaDbFile.GetTableIndex(t_challenge_regions);
            if (challenge_regions < 0)
            {
                allFound = false;
            }
            rewards = fifaDbFile.GetTableIndex(t_rewards);
            if (rewards < 0)
            {
                allFound = false;
            }
            challenge_countries = fifaDbFile.GetTableIndex(t_challenge_countries);
            if (challenge_countries < 0)
            {
                allFound = false;
            }
            reward_types = fifaDbFile.GetTableIndex(t_reward_types);
            if (reward_types < 0)
            {
                allFound = false;
            }
            finalstadiums = fifaDbFile.GetTableIndex(t_finalstadiums);
            if (finalstadiums < 0)
            {
                allFound = false;
            }
            curves = fifaDbFile.GetTableIndex(t_curves);
            if (curves < 0)
            {
                allFound = false;
            }
            calculations = fifaDbFile.GetTableIndex(t_calculations);
            if (calculations < 0)
            {
                allFound = false;
            }
            // The coop tables are spread through the list and not grouped together. When adding
            // one, also add it to the declarations and the t_ names, or the field will stay 0.
            coopdeftasks = fifaDbFile.GetTableIndex(t_coopdeftasks);
            if (coopdeftasks < 0)
            {
                allFound = false;
            }
            playerbios = fifaDbFile.GetTableIndex(t_playerbios);
            if (playerbios < 0)
            {
                allFound = false;
            }
            career_loaned_list = fifaDbFile.GetTableIndex(t_career_loaned_list);
            if (career_loaned_list < 0)
            {
                allFound = false;
            }
            // career_training is looked up only here. A file without it makes this edition's check
            // fail, while FIFA07 and UCL07 ignore it.
            career_training = fifaDbFile.GetTableIndex(t_career_training);
            if (career_training < 0)
            {
                allFound = false;
            }
            career_user_offers = fifaDbFile.GetTableIndex(t_career_user_offers);
            if (career_user_offers < 0)
            {
                allFound = false;
            }
            career_internationals = fifaDbFile.GetTableIndex(t_career_internationals);
            if (career_internationals < 0)
            {
                allFound = false;
            }
            career_extra_user_team_info = fifaDbFile.GetTableIndex(t_career_extra_user_team_info);
            if (career_extra_user_team_info < 0)
            {
                allFound = false;
            }
            scout_position_costs = fifaDbFile.GetTableIndex(t_scout_position_costs);
            if (scout_position_costs < 0)
            {
                allFound = false;
            }
            scout_region_costs = fifaDbFile.GetTableIndex(t_scout_region_costs);
            if (scout_region_costs < 0)
            {
                allFound = false;
            }
            createteam_transfers = fifaDbFile.GetTableIndex(t_createteam_transfers);
            if (createteam_transfers < 0)
            {
                allFound = false;
            }
            dog = fifaDbFile.GetTableIndex(t_dog);
            if (dog < 0)
            {
                allFound = false;
            }
            career_shortlist = fifaDbFile.GetTableIndex(t_career_shortlist);
            if (career_shortlist < 0)
            {
                allFound = false;
            }
            coopmidtasks = fifaDbFile.GetTableIndex(t_coopmidtasks);
            if (coopmidtasks < 0)
            {
                allFound = false;
            }
            createteam_crests = fifaDbFile.GetTableIndex(t_createteam_crests);
            if (createteam_crests < 0)
            {
                allFound = false;
            }
            career_player_growth_xp = fifaDbFile.GetTableIndex(t_career_player_growth_xp);
            if (career_player_growth_xp < 0)
            {
                allFound = false;
            }
            career_overall_history = fifaDbFile.GetTableIndex(t_career_overall_history);
            if (career_overall_history < 0)
            {
                allFound = false;
            }
            coopplayersstats = fifaDbFile.GetTableIndex(t_coopplayersstats);
            if (coopplayersstats < 0)
            {
                allFound = false;
            }
            international_ids = fifaDbFile.GetTableIndex(t_international_ids);
            if (international_ids < 0)
            {
                allFound = false;
            }
            career_cpu_offers = fifaDbFile.GetTableIndex(t_career_cpu_offers);
            if (career_cpu_offers < 0)
            {
                allFound = false;
            }
            upgrade_costs = fifaDbFile.GetTableIndex(t_upgrade_costs);
            if (upgrade_costs < 0)
            {
                allFound = false;
            }
            team_manager = fifaDbFile.GetTableIndex(t_team_manager);
            if (team_manager < 0)
            {
                allFound = false;
            }
            coopplayers = fifaDbFile.GetTableIndex(t_coopplayers);
            if (coopplayers < 0)
            {
                allFound = false;
            }
            career_expectations = fifaDbFile.GetTableIndex(t_career_expectations);
            if (career_expectations < 0)
            {
                allFound = false;
            }
            career_sponsor_tuning = fifaDbFile.GetTableIndex(t_career_sponsor_tuning);
            if (career_sponsor_tuning < 0)
            {
                allFound = false;
            }
            career_scouted_players = fifaDbFile.GetTableIndex(t_career_scouted_players);
            if (career_scouted_players < 0)
            {
                allFound = false;
            }
            completedtasksplayer2 = fifaDbFile.GetTableIndex(t_completedtasksplayer2);
            if (completedtasksplayer2 < 0)
            {
                allFound = false;
            }
            career_players_grown_attributes = fifaDbFile.GetTableIndex(t_career_players_grown_attributes);
            if (career_players_grown_attributes < 0)
            {
                allFound = false;
            }
            completedtasksplayer1 = fifaDbFile.GetTableIndex(t_completedtasksplayer1);
            if (completedtasksplayer1 < 0)
            {
                allFound = false;
            }
            coopteamtasks = fifaDbFile.GetTableIndex(t_coopteamtasks);
            if (coopteamtasks < 0)
            {
                allFound = false;
            }
            coopatttasks = fifaDbFile.GetTableIndex(t_coopatttasks);
            if (coopatttasks < 0)
            {
                allFound = false;
            }
            coopseason = fifaDbFile.GetTableIndex(t_coopseason);
            if (coopseason < 0)
            {
                allFound = false;
            }
            career_cpu_approaches = fifaDbFile.GetTableIndex(t_career_cpu_approaches);
            if (career_cpu_approaches < 0)
            {
                allFound = false;
            }
            completedtasksplayer3 = fifaDbFile.GetTableIndex(t_completedtasksplayer3);
            if (completedtasksplayer3 < 0)
            {
                allFound = false;
            }
            team_manager_history = fifaDbFile.GetTableIndex(t_team_manager_history);
            if (team_manager_history < 0)
            {
                allFound = false;
            }
            completedtasksplayer4 = fifaDbFile.GetTableIndex(t_completedtasksplayer4);
            if (completedtasksplayer4 < 0)
            {
                allFound = false;
            }
            career_user_sales = fifaDbFile.GetTableIndex(t_career_user_sales);
            if (career_user_sales < 0)
            {
                allFound = false;
            }
            career_sponsor_info = fifaDbFile.GetTableIndex(t_career_sponsor_info);
            if (career_sponsor_info < 0)
            {
                allFound = false;
            }
            career_expectation_tuning = fifaDbFile.GetTableIndex(t_career_expectation_tuning);
            if (career_expectation_tuning < 0)
            {
                allFound = false;
            }
            coopmatch = fifaDbFile.GetTableIndex(t_coopmatch);
            if (coopmatch < 0)
            {
                allFound = false;
            }
            career_transfer_list = fifaDbFile.GetTableIndex(t_career_transfer_list);
            if (career_transfer_list < 0)
            {
                allFound = false;
            }
            career_sponsors = fifaDbFile.GetTableIndex(t_career_sponsors);
            if (career_sponsors < 0)
            {
                allFound = false;
            }
            psp_state_info = fifaDbFile.GetTableIndex(t_psp_state_info);
            if (psp_state_info < 0)
            {
                allFound = false;
            }
            career_team_prestige = fifaDbFile.GetTableIndex(t_career_team_prestige);
            if (career_team_prestige < 0)
            {
                allFound = false;
            }
            cup_history = fifaDbFile.GetTableIndex(t_cup_history);
            if (cup_history < 0)
            {
                allFound = false;
            }
            consumed_dog = fifaDbFile.GetTableIndex(t_consumed_dog);
            if (consumed_dog < 0)
            {
                allFound = false;
            }
            career_youth_accademy = fifaDbFile.GetTableIndex(t_career_youth_accademy);
            if (career_youth_accademy < 0)
            {
                allFound = false;
            }
            team_lookup = fifaDbFile.GetTableIndex(t_team_lookup);
            if (team_lookup < 0)
            {
                allFound = false;
            }
            rtsg = fifaDbFile.GetTableIndex(t_rtsg);
            if (rtsg < 0)
            {
                allFound = false;
            }
            fixtures = fifaDbFile.GetTableIndex(t_fixtures);
            if (fixtures < 0)
            {
                allFound = false;
            }
            region_country_league = fifaDbFile.GetTableIndex(t_region_country_league);
            if (region_country_league < 0)
            {
                allFound = false;
            }
            team_country = fifaDbFile.GetTableIndex(t_team_country);
            if (team_country < 0)
            {
                allFound = false;
            }

            // True only when every table in the FIFA08 list resolved to a non-negative index.
            return allFound;
        }

    }
}
