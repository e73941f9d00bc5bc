using System;

namespace FifaLibrary08
{
    /// <summary>
    /// A career manager (team_manager record). The user's manager, Id 0, also holds the board
    /// expectations (career_expectations) and the sponsor contract (career_sponsor_info). The rt
    /// fields are group rtsg ids of the league, cup and european tournaments.
    /// </summary>
    public class Manager : IdObject
    {
        public string m_firstname;
        public string m_surname;
        public DateTime m_birthdate;
        public int m_countryid;
        public Country m_BornCountry;
        public int m_picture_id;
        public int m_team_id;
        public Team m_Team;
        public int m_last_game_number;
        public int m_prestige;

        public float m_points;
        public float m_money;
        public float m_job_security;
        public float m_fired_at;
        public float m_fan_appreciation;
        public float m_bid_points;

        public int m_upgrade_str;
        public int m_upgrade_mid;
        public int m_upgrade_def;
        public int m_upgrade_gk;
        public int m_upgrade_pr;
        public int m_upgrade_med;
        public int m_upgrade_fin;
        public int m_upgrade_sct;

        public int m_rt;
        public int m_cuprt;
        public int m_eurort;
        public Tournament m_LeagueTournament;
        public Tournament m_CupTournament;
        public Tournament m_EuroTournament;
        public int m_leagueexpectation;
        public int m_cupexpectation;
        public int m_cupstage;
        public int m_euroexpectation;
        public int m_extra1expectation;
        public int m_extra1expectationval;
        public int m_extra2expectation;
        public int m_extra2expectationval;

        public int m_sponsorid;
        public Sponsor m_Sponsor;
        public float m_pergame;
        public float m_winbonus;
        public float m_loyaltybonus;
        public float m_extrabonus;
        public float m_leaguebonus;
        public float m_domcupbonus;
        public float m_eurobonus;
        public int m_loyaltycondition;
        public int m_extracondition;
        public int m_leaguecondition;
        public int m_domcupcondition;
        public int m_eurocondition;

        public Manager(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        public override string ToString()
        {
            return m_firstname + " " + m_surname;
        }

        //---------------------------------------------------------------------

        public void Load(Record r)
        {
            m_points = r.FloatField[0];
            m_money = r.FloatField[1];
            m_job_security = r.FloatField[2];
            m_fired_at = r.FloatField[4];
            m_fan_appreciation = r.FloatField[5];
            m_bid_points = r.FloatField[6];
            m_surname = r.GetAndCheckStringField(0);
            m_firstname = r.GetAndCheckStringField(1);
            m_last_game_number = r.IntField[0];
            m_rt = r.IntField[1];
            m_birthdate = FifaUtil.ConvertToDate(r.IntField[2]);
            m_team_id = r.IntField[5];
            m_picture_id = r.IntField[8];
            m_countryid = r.IntField[11];
            m_prestige = r.IntField[12];
            m_upgrade_str = r.IntField[14];
            m_upgrade_mid = r.IntField[15];
            m_upgrade_def = r.IntField[16];
            m_upgrade_gk = r.IntField[17];
            m_upgrade_pr = r.IntField[18];
            m_upgrade_med = r.IntField[19];
            m_upgrade_fin = r.IntField[20];
            m_upgrade_sct = r.IntField[21];
        }

        /// <summary>
        /// Fields the class does not hold keep the record's values.
        /// </summary>
        public void SaveManager(Record r)
        {
            r.KeyField[0] = Id;
            r.FloatField[0] = m_points;
            r.FloatField[1] = m_money;
            r.FloatField[2] = m_job_security;
            r.FloatField[4] = m_fired_at;
            r.FloatField[5] = m_fan_appreciation;
            r.FloatField[6] = m_bid_points;
            r.StringField[0] = m_surname;
            r.StringField[1] = m_firstname;
            r.IntField[0] = m_last_game_number;
            r.IntField[1] = m_rt;
            r.IntField[2] = FifaUtil.ConvertFromDate(m_birthdate);
            r.IntField[5] = m_team_id;
            r.IntField[8] = m_picture_id;
            r.IntField[11] = m_countryid;
            r.IntField[12] = m_prestige;
            r.IntField[14] = m_upgrade_str;
            r.IntField[15] = m_upgrade_mid;
            r.IntField[16] = m_upgrade_def;
            r.IntField[17] = m_upgrade_gk;
            r.IntField[18] = m_upgrade_pr;
            r.IntField[19] = m_upgrade_med;
            r.IntField[20] = m_upgrade_fin;
            r.IntField[21] = m_upgrade_sct;
        }

        public void LoadExpectations(Record r)
        {
            m_eurort = r.IntField[0];
            m_cuprt = r.IntField[1];
            m_extra1expectationval = r.IntField[2];
            m_extra2expectationval = r.IntField[3];
            m_leagueexpectation = r.IntField[7];
            m_euroexpectation = r.IntField[10];
            m_cupexpectation = r.IntField[13];
            m_cupstage = r.IntField[15];
            m_extra1expectation = r.IntField[16];
            m_extra2expectation = r.IntField[18];
        }

        public void SaveExpectations(Record r)
        {
            r.IntField[0] = m_eurort;
            r.IntField[1] = m_cuprt;
            r.IntField[2] = m_extra1expectationval;
            r.IntField[3] = m_extra2expectationval;
            r.IntField[7] = m_leagueexpectation;
            r.IntField[10] = m_euroexpectation;
            r.IntField[13] = m_cupexpectation;
            r.IntField[15] = m_cupstage;
            r.IntField[16] = m_extra1expectation;
            r.IntField[18] = m_extra2expectation;
        }

        public void LoadSponsorInfo(Record r)
        {
            m_sponsorid = r.KeyField[0];
            m_pergame = r.FloatField[0];
            m_winbonus = r.FloatField[1];
            m_loyaltybonus = r.FloatField[2];
            m_extrabonus = r.FloatField[3];
            m_leaguebonus = r.FloatField[4];
            m_domcupbonus = r.FloatField[5];
            m_eurobonus = r.FloatField[6];
            m_loyaltycondition = r.IntField[0];
            m_extracondition = r.IntField[1];
            m_leaguecondition = r.IntField[2];
            m_domcupcondition = r.IntField[3];
            m_eurocondition = r.IntField[4];
        }

        public void SaveSponsorInfo(Record r)
        {
            r.KeyField[0] = m_sponsorid;
            r.FloatField[0] = m_pergame;
            r.FloatField[1] = m_winbonus;
            r.FloatField[2] = m_loyaltybonus;
            r.FloatField[3] = m_extrabonus;
            r.FloatField[4] = m_leaguebonus;
            r.FloatField[5] = m_domcupbonus;
            r.FloatField[6] = m_eurobonus;
            r.IntField[0] = m_loyaltycondition;
            r.IntField[1] = m_extracondition;
            r.IntField[2] = m_leaguecondition;
            r.IntField[3] = m_domcupcondition;
            r.IntField[4] = m_eurocondition;
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// A null list leaves its links as they are.
        /// </summary>
        public void Link(TeamList teams, CountryList countries, TournamentList tournaments, SponsorList sponsors)
        {
            if (teams != null)
                m_Team = (Team)teams.SearchId(m_team_id);
            if (countries != null)
                m_BornCountry = countries.SearchCountry(m_countryid);
            if (tournaments != null)
            {
                m_LeagueTournament = (Tournament)tournaments.SearchId(new Rtsg(m_rt).TournamentId);
                m_CupTournament = (Tournament)tournaments.SearchId(new Rtsg(m_cuprt).TournamentId);
                m_EuroTournament = (Tournament)tournaments.SearchId(new Rtsg(m_eurort).TournamentId);
            }
            if (sponsors != null)
                m_Sponsor = (Sponsor)sponsors.SearchId(m_sponsorid);
        }
    }
}
