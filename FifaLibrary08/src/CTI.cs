/*
 * Maps the names of tables stored in a career file to their positions in that file, and keeps each
 * position in a public static int field so a table can be reached through a field instead of by
 * name. The fields start with fixed default positions numbered from 0 upward. InitCTIAsFIFA08
 * replaces each one with whatever the given CareerFile reports for the matching private name
 * string. Because the fields are static, one call rewrites them for every reader, and a later call
 * with another file overwrites them again. The boolean it returns tells whether every looked-up
 * table was found.
 */
using System.Windows.Forms;

namespace FifaLibrary08
{
    /// <summary>
    /// Every member is static and nothing is created per instance, so the class acts as one
    /// process-wide table map rather than as an object passed around.
    /// </summary>
    public class CTI
    {
        /// <summary>
        /// Looks up each table name with careerFile.GetTableIndex and stores the result in the
        /// field of the same name, treating any negative result as a missing table. A failed lookup
        /// does not stop the method, so every field in the sequence is still assigned before it
        /// returns. The result is true only if none of the lookups came back negative.
        /// </summary>
        public static bool InitCTIAsFIFA08(CareerFile careerFile)
        {
            // Starts true and is only ever set to false. A single missing table makes the whole
            // call return false, however many others were found.
            bool bRet = true;

            // The field is overwritten even when the lookup fails. After a false return it can
            // hold the negative value rather than its default of 0, so anything indexing with it
            // should rely on it only after a true result.
            CTI.teams = careerFile.GetTableIndex(t_teams);
            if (CTI.teams < 0) bRet = false;

            // Each lookup depends only on its own name string. The order of these pairs does not
            // affect the results, and it differs from the order of the default numbers below.
            CTI.teamplayerlinks = careerFile.GetTableIndex(t_teamplayerlinks);
            if (CTI.teamplayerlinks < 0) bRet = false;

            CTI.formations = careerFile.GetTableIndex(t_formations);
            if (CTI.formations < 0) bRet = false;

            CTI.playerstats = careerFile.GetTableIndex(t_playerstats);
            if (CTI.playerstats < 0) bRet = false;

            CTI.teamkits = careerFile.GetTableIndex(t_teamkits);
            if (CTI.teamkits < 0) bRet = false;

            // This stores a table position under the name version; it is not a format or program
            // version number.
            CTI.version = careerFile.GetTableIndex(t_version);
            if (CTI.version < 0) bRet = false;

            CTI.players = careerFile.GetTableIndex(t_players);
            if (CTI.players < 0) bRet = false;

            CTI.leagueteamlinks = careerFile.GetTableIndex(t_leagueteamlinks);
            if (CTI.leagueteamlinks < 0) bRet = false;

            CTI.dna = careerFile.GetTableIndex(t_dna);
            if (CTI.dna < 0) bRet = false;

            CTI.teamwrite = careerFile.GetTableIndex(t_teamwrite);
            if (CTI.teamwrite < 0) bRet = false;

            CTI.coopdeftasks = careerFile.GetTableIndex(t_coopdeftasks);
            if (CTI.coopdeftasks < 0) bRet = false;

            // Same shape as every other pair: fetch the position for one name, then clear bRet if
            // it came back negative, leaving the other fields untouched.
            CTI.career_loaned_list = careerFile.GetTableIndex(t_career_loaned_list);
            if (CTI.career_loaned_list < 0) bRet = false;

            CTI.career_training = careerFile.GetTableIndex(t_career_training);
            if (CTI.career_training < 0) bRet = false;

            CTI.career_user_offers = careerFile.GetTableIndex(t_career_user_offers);
            if (CTI.career_user_offers < 0) bRet = false;

            CTI.career_internationals = careerFile.GetTableIndex(t_career_internationals);
            if (CTI.career_internationals < 0) bRet = false;

            CTI.career_extra_user_team_info = careerFile.GetTableIndex(t_career_extra_user_team_info);
            if (CTI.career_extra_user_team_info < 0) bRet = false;

            CTI.createteam_transfers = careerFile.GetTableIndex(t_createteam_transfers);
            if (CTI.createteam_transfers < 0) bRet = false;

            CTI.career_shortlist = careerFile.GetTableIndex(t_career_shortlist);
            if (CTI.career_shortlist < 0) bRet = false;

            CTI.coopmidtasks = careerFile.GetTableIndex(t_coopmidtasks);
            if (CTI.coopmidtasks < 0) bRet = false;

            CTI.createteam_crests = careerFile.GetTableIndex(t_createteam_crests);
            if (CTI.createteam_crests < 0) bRet = false;

            CTI.career_player_growth_xp = careerFile.GetTableIndex(t_career_player_growth_xp);
            if (CTI.career_player_growth_xp < 0) bRet = false;

            CTI.career_overall_history = careerFile.GetTableIndex(t_career_overall_history);
            if (CTI.career_overall_history < 0) bRet = false;

            CTI.coopplayersstats = careerFile.GetTableIndex(t_coopplayersstats);
            if (CTI.coopplayersstats < 0) bRet = false;

            CTI.career_cpu_offers = careerFile.GetTableIndex(t_career_cpu_offers);
            if (CTI.career_cpu_offers < 0) bRet = false;

            CTI.team_manager = careerFile.GetTableIndex(t_team_manager);
            if (CTI.team_manager < 0) bRet = false;

            CTI.coopplayers = careerFile.GetTableIndex(t_coopplayers);
            if (CTI.coopplayers < 0) bRet = false;

            CTI.career_expectations = careerFile.GetTableIndex(t_career_expectations);
            if (CTI.career_expectations < 0) bRet = false;

            CTI.career_scouted_players = careerFile.GetTableIndex(t_career_scouted_players);
            if (CTI.career_scouted_players < 0) bRet = false;

            // The four completedtasksplayer tables are looked up separately, each with its own
            // name, so one of them can be missing while the rest still get valid positions.
            CTI.completedtasksplayer2 = careerFile.GetTableIndex(t_completedtasksplayer2);
            if (CTI.completedtasksplayer2 < 0) bRet = false;

            CTI.career_players_grown_attributes = careerFile.GetTableIndex(t_career_players_grown_attributes);
            if (CTI.career_players_grown_attributes < 0) bRet = false;

            CTI.completedtasksplayer1 = careerFile.GetTableIndex(t_completedtasksplayer1);
            if (CTI.completedtasksplayer1 < 0) bRet = false;

            CTI.coopteamtasks = careerFile.GetTableIndex(t_coopteamtasks);
            if (CTI.coopteamtasks < 0) bRet = false;

            CTI.coopatttasks = careerFile.GetTableIndex(t_coopatttasks);
            if (CTI.coopatttasks < 0) bRet = false;

            CTI.coopseason = careerFile.GetTableIndex(t_coopseason);
            if (CTI.coopseason < 0) bRet = false;

            CTI.career_cpu_approaches = careerFile.GetTableIndex(t_career_cpu_approaches);
            if (CTI.career_cpu_approaches < 0) bRet = false;

            CTI.completedtasksplayer3 = careerFile.GetTableIndex(t_completedtasksplayer3);
            if (CTI.completedtasksplayer3 < 0) bRet = false;

            CTI.team_manager_history = careerFile.GetTableIndex(t_team_manager_history);
            if (CTI.team_manager_history < 0) bRet = false;

            CTI.completedtasksplayer4 = careerFile.GetTableIndex(t_completedtasksplayer4);
            if (CTI.completedtasksplayer4 < 0) bRet = false;

            CTI.career_user_sales = careerFile.GetTableIndex(t_career_user_sales);
            if (CTI.career_user_sales < 0) bRet = false;

            CTI.career_sponsor_info = careerFile.GetTableIndex(t_career_sponsor_info);
            if (CTI.career_sponsor_info < 0) bRet = false;

            CTI.coopmatch = careerFile.GetTableIndex(t_coopmatch);
            if (CTI.coopmatch < 0) bRet = false;

            CTI.career_transfer_list = careerFile.GetTableIndex(t_career_transfer_list);
            if (CTI.career_transfer_list < 0) bRet = false;

            CTI.psp_state_info = careerFile.GetTableIndex(t_psp_state_info);
            if (CTI.psp_state_info < 0) bRet = false;

            CTI.career_team_prestige = careerFile.GetTableIndex(t_career_team_prestige);
            if (CTI.career_team_prestige < 0) bRet = false;

            CTI.cup_history = careerFile.GetTableIndex(t_cup_history);
            if (CTI.cup_history < 0) bRet = false;

            CTI.consumed_dog = careerFile.GetTableIndex(t_consumed_dog);
            if (CTI.consumed_dog < 0) bRet = false;

            CTI.career_youth_accademy = careerFile.GetTableIndex(t_career_youth_accademy);
            if (CTI.career_youth_accademy < 0) bRet = false;

            CTI.team_lookup = careerFile.GetTableIndex(t_team_lookup);
            if (CTI.team_lookup < 0) bRet = false;

            CTI.rtsg = careerFile.GetTableIndex(t_rtsg);
            if (CTI.rtsg < 0) bRet = false;

            CTI.fixtures = careerFile.GetTableIndex(t_fixtures);
            if (CTI.fixtures < 0) bRet = false;

            CTI.team_country = careerFile.GetTableIndex(t_team_country);
            // This is the last lookup. Adding another table means adding a name string, a field,
            // and another pair of lines like these anywhere in the sequence, since nothing here
            // depends on position.
            if (CTI.team_country < 0) bRet = false;

            // Returns only after all lookups have run. Whatever was found stays in the fields
            // whether bRet is true or false, so a false result still leaves the found tables
            // usable.
            return bRet;
        }

        /// <summary>
        /// Table names handed to GetTableIndex. Each one pairs with the public int field that has
        /// the same name without the t_ prefix; for example, t_teams feeds teams and t_players
        /// feeds players.
        /// </summary>
        private static string t_teams = "teams";
        private static string t_teamwrite = "teamwrite";
        private static string t_teamplayerlinks = "teamplayerlinks";
        private static string t_players = "players";
        private static string t_playerstats = "playerstats";
        private static string t_leagueteamlinks = "leagueteamlinks";
        private static string t_teamkits = "teamkits";
        private static string t_dna = "dna";
        private static string t_cup_history = "cup_history";
        private static string t_team_manager = "team_manager";
        private static string t_career_user_offers = "career_user_offers";
        private static string t_career_user_sales = "career_user_sales";
        private static string t_career_cpu_offers = "career_cpu_offers";
        private static string t_career_cpu_approaches = "career_cpu_approaches";
        private static string t_career_transfer_list = "career_transfer_list";
        private static string t_career_loaned_list = "career_loaned_list";
        private static string t_career_extra_user_team_info = "career_extra_user_team_info";
        private static string t_career_scouted_players = "career_scouted_players";
        private static string t_career_shortlist = "career_shortlist";
        private static string t_career_youth_accademy = "career_youth_accademy";
        private static string t_career_internationals = "career_internationals";
        private static string t_career_players_grown_attributes = "career_players_grown_attributes";
        private static string t_career_overall_history = "career_overall_history";
        private static string t_career_player_growth_xp = "career_player_growth_xp";
        private static string t_career_sponsor_info = "career_sponsor_info";
        private static string t_career_expectations = "career_expectations";
        private static string t_career_team_prestige = "career_team_prestige";
        private static string t_career_training = "career_training";
        private static string t_coopplayers = "coopplayers";
        private static string t_coopmatch = "coopmatch";
        private static string t_coopseason = "coopseason";
        private static string t_coopatttasks = "coopatttasks";
        private static string t_coopdeftasks = "coopdeftasks";
        private static string t_coopmidtasks = "coopmidtasks";
        private static string t_coopteamtasks = "coopteamtasks";
        private static string t_completedtasksplayer4 = "completedtasksplayer4";
        private static string t_completedtasksplayer3 = "completedtasksplayer3";
        private static string t_completedtasksplayer2 = "completedtasksplayer2";
        private static string t_completedtasksplayer1 = "completedtasksplayer1";
        private static string t_coopplayersstats = "coopplayersstats";
        private static string t_formations = "formations";
        private static string t_psp_state_info = "psp_state_info";
        private static string t_team_country = "team_country";
        private static string t_team_lookup = "team_lookup";
        private static string t_fixtures = "fixtures";
        private static string t_rtsg = "rtsg";
        private static string t_team_manager_history = "team_manager_history";
        private static string t_version = "version";
        private static string t_consumed_dog = "consumed_dog";
        private static string t_createteam_crests = "createteam_crests";
        private static string t_createteam_transfers = "createteam_transfers";
        private static string t_language = "createteam_transfers";

        /// <summary>
        /// Default positions that hold until InitCTIAsFIFA08 runs. For example, teams is 0 and
        /// players is 3 before any file is read, and a call can replace either with the position
        /// the file reports.
        /// </summary>
        public static int teams = 0;
        public static int teamwrite = 1;
        public static int teamplayerlinks = 2;
        public static int players = 3;
        public static int playerstats = 4;
        public static int leagueteamlinks = 5;
        public static int teamkits = 6;
        public static int dna = 7;
        public static int cup_history = 8;
        public static int team_manager = 9;

        /// <summary>
        /// Defaults for the career_ tables take the contiguous range 10 through 27, following the
        /// ten general tables numbered 0 through 9.
        /// </summary>
        public static int career_user_offers = 10;
        public static int career_user_sales = 11;
        public static int career_cpu_offers = 12;
        public static int career_cpu_approaches = 13;
        public static int career_transfer_list = 14;
        public static int career_loaned_list = 15;
        public static int career_extra_user_team_info = 16;
        public static int career_scouted_players = 17;
        public static int career_shortlist = 18;
        public static int career_youth_accademy = 19;
        public static int career_internationals = 20;
        public static int career_players_grown_attributes = 21;
        public static int career_overall_history = 22;
        public static int career_player_growth_xp = 23;
        public static int career_sponsor_info = 24;
        public static int career_expectations = 25;
        public static int career_team_prestige = 26;
        public static int career_training = 27;

        /// <summary>
        /// Remaining defaults continue the count from 28 upward, one per field. These values are
        /// only starting points: after a lookup, each field holds the file's own position for that
        /// name and need not keep this order.
        /// </summary>
        public static int coopplayers = 28;
        public static int coopmatch = 29;
        public static int coopseason = 30;
        public static int coopatttasks = 31;
        public static int coopdeftasks = 32;
        public static int coopmidtasks = 33;
        public static int coopteamtasks = 34;
        public static int completedtasksplayer4 = 35;
        public static int completedtasksplayer3 = 36;
        public static int completedtasksplayer2 = 37;
        public static int completedtasksplayer1 = 38;
        public static int coopplayersstats = 39;
        public static int formations = 40;
        public static int psp_state_info = 41;
        public static int team_country = 42;
        public static int team_lookup = 43;
        public static int fixtures = 44;
        public static int rtsg = 45;
        public static int team_manager_history = 46;
        public static int version = 47;
        public static int consumed_dog = 48;
        public static int createteam_crests = 49;
        public static int createteam_transfers = 50;
        public static int language = 51;


    }
}
