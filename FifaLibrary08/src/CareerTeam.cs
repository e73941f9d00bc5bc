/*
 * Builds the Career-mode team list by loading the database teams table and its teamwrite data,
 * then replacing each team that also appears in the career teams table and applying the career
 * teamwrite table. After construction, roster links and prestige rows are attached through the
 * FillFrom methods. Save writes the list back to the teams, teamwrite, team-player-links and
 * international_ids tables. A hidden team that is never added to the list carries extra roster
 * entries, which are read and saved alongside the listed teams.
 */
namespace FifaLibrary08
{
    /// <summary>
    /// Team used when in Career mode.
    /// </summary>
    public class CareerTeam : Team
    {
        /// <summary>
        /// Flag indicates if Team is in career mode.
        /// </summary>
        private bool m_IsInCareer;

        /// <summary>
        /// Flag indicates if Team is in career mode.
        /// </summary>
        public bool IsInCareer
        {
            get { return m_IsInCareer; }
            set { m_IsInCareer = value; }
        }

        /// <summary>
        /// Prestige values taken from a career_team_prestige row; they stay 0 unless
        /// FillFromCareerTeamPrestige finds a row for this team.
        /// </summary>
        public int m_updated_internationalprestige;
        public int m_updated_domesticprestige;

        public CareerTeam(Record recTeams):base(recTeams)
        {
        }

        public CareerTeam(int teamId)
            : base(teamId)
        {
        }

        public void FillFromCareerTeamPrestige(Record r)
        {
            // Integer field 0 holds the international value and field 1 the domestic one, so the
            // record needs at least two integer fields.
            m_updated_internationalprestige = r.IntField[0];
            m_updated_domesticprestige = r.IntField[1];
        }
    }

    /// <summary>
    /// Overloaded TeamList for teams in Career Mode.
    /// </summary>
    public class CareerTeamList : TeamList
    {
        /// <summary>
        /// Team that does not exist, containing special career mode players.
        /// </summary>
        private CareerTeam m_HiddenCareerTeam;

        public CareerTeamList(CareerFile careerFile) : base(typeof(CareerTeam))
        {
            // Load runs before the hidden team exists, which works because only
            // FillFromTeamplayerlinks and Save use it; those must be called after the constructor
            // returns.
            Load(careerFile);
            // The hidden team is built from its id alone and never added to the list, so SearchId
            // cannot find it and the methods below handle it separately.
            m_HiddenCareerTeam = new CareerTeam(111259);
        }

        /// <summary>
        /// Load teams from the database and overwrite them with the career tables.
        /// </summary>
        public void Load(CareerFile careerFile)
        {
            int minId = 120010;
            int maxId = 200000;

            Table table = careerFile.FifaDbFile.Table[TI.teams];
            Load(table, minId, maxId);

            table = careerFile.FifaDbFile.Table[TI.teamwrite];
            FillFromTeamwrite(table);

            if (careerFile.CareerTables[CTI.teams].CareerRecords != null)
            {
                foreach (CareerRecord r in careerFile.CareerTables[CTI.teams].CareerRecords)
                {
                    CareerTeam t = new CareerTeam(r);
                    t.IsInCareer = true;
                    // A career record replaces any team SearchId finds for it: the old entry is
                    // removed and the new one inserted, so each id appears once and the
                    // replacement carries IsInCareer.
                    CareerTeam u = (CareerTeam)SearchId(t);
                    if (u != null) RemoveId(u);
                    InsertId(t);
                }
            }

            if (careerFile.CareerTables[CTI.teamwrite].CareerRecords != null)
            {
                // Career teamwrite is applied only after the career teams have replaced their
                // database counterparts, so it reaches the new CareerTeam objects.
                FillFromTeamwrite(careerFile.CareerTables[CTI.teamwrite]);
            }
        }

        public void Load(Table t, int minId, int maxId)
        {
            MinId = minId;
            MaxId = maxId;

            CareerTeam[] cteams = new CareerTeam[t.NRecords];
            // Clear discards the previous contents, so calling Load again replaces the list rather
            // than appending; all teams are then added in one AddRange call in table order.
            Clear();
            for (int k = 0; k < t.NRecords; ++k)
            {
                cteams[k] = new CareerTeam(t.Records[k]);
            }
            AddRange(cteams);
        }

        /// <summary>
        /// Load players' playing teams from table.
        /// </summary>
        public void FillFromTeamplayerlinks(Table t)
        {
            // Without a loaded player list no link can be resolved, so the whole table is skipped.
            if (FifaEnvironment.Players == null) return;

            int teamKey;
            int playerKey;

            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];

                // Key field 0 is the team id and key field 1 the player id.
                teamKey = r.KeyField[0];

                Team u;
                // The hidden team is checked first because it is not in the list and SearchId
                // would not find it.
                if (teamKey == m_HiddenCareerTeam.Id)
                    u = m_HiddenCareerTeam;
                else
                {
                    u = (Team)SearchId(teamKey);
                    if (u == null)
                    {
                        // A link to an unknown team or player shows a message with the missing id
                        // and skips only that record.
                        FifaEnvironment.UserMessages.ShowMessage(5016, teamKey);
                        continue;
                    }
                }

                playerKey = r.KeyField[1];
                Player v = (Player)FifaEnvironment.Players.SearchId(playerKey);
                if (v == null)
                {
                    FifaEnvironment.UserMessages.ShowMessage(5017, playerKey);
                    continue;
                }
                // The player is told which team it plays for, and the link record, player and team
                // are kept together as a roster entry.
                v.PlayFor(u);

                TeamPlayer tpl = new TeamPlayer(r, v, u);
                u.m_Roster.Add(tpl);
            }
        }

        /// <summary>
        /// Fill team prestige from career_team_prestige table.
        /// </summary>
        public void FillFromCareerTeamPrestige(CareerFile careerFile)
        {
            CareerTable t = careerFile.CareerTables[CTI.career_team_prestige];
            FillFromCareerTeamPrestige(t);
        }

        /// <summary>
        /// Fill team prestige from career_team_prestige table.
        /// </summary>
        public void FillFromCareerTeamPrestige(CareerTable t)
        {
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];

                int teamKey = r.KeyField[0];
                CareerTeam team = (CareerTeam)SearchId(teamKey);
                // Rows whose team id is not in the list are ignored without a message.
                if (team != null)
                {
                    team.FillFromCareerTeamPrestige(r);
                }
            }
        }

        public void Save(DbFile fifaDbFile, CareerFile careerFile)
        {
            Table teamTable = fifaDbFile.Table[TI.teams];
            CareerTable teamWriteTable = careerFile.CareerTables[CTI.teamwrite];
            CareerTable playerLinksTable = careerFile.CareerTables[CTI.teamplayerlinks];
            Table internationalIdsTable = fifaDbFile.Table[TI.international_ids];

            // Team row i and teamwrite row i are written from the i-th team in enumeration order,
            // so both tables are first resized to the list count.
            teamTable.ResizeRecords(Count);
            teamWriteTable.ResizeRecords(Count);

            int nPlayerLinks = 0;
            int nInternationalIds = 0;
            int nOtherTeam = 0;

            int i = 0;
            foreach (Team t in this)
            {
                Record r = teamTable.Records[i];
                Record w = teamWriteTable.Records[i];
                ++i;
                t.SaveTeam(r);
                t.SaveTeamWrite(w);
                t.SaveLangTable();
                // Roster sizes are summed here so the player links table can be sized once,
                // including the hidden team's roster added after the loop.
                nPlayerLinks += t.m_Roster.Count;

                if (t.m_nationalityid != 0)
                {
                    ++nInternationalIds;
                }
                else
                {
                    ++nOtherTeam;
                }
            }
            nPlayerLinks += m_HiddenCareerTeam.m_Roster.Count;
            playerLinksTable.ResizeRecords(nPlayerLinks);

            int j = 0;
            {
                // international_ids is rewritten with one row per team with a nationality.
                int k = 0;
                // One international_ids row is reserved for each team with a nonzero nationality
                // id, filled in the order the teams are enumerated.
                internationalIdsTable.ResizeRecords(k + nInternationalIds);
                int l = k;
                bool hiddenCareerTeamWritten = false;
                foreach (Team t in this)
                {
                    // The hidden team's links go just before the links of the first team whose id
                    // exceeds its own; with listed ids 100 and 111300, the order is team 100, the
                    // hidden team, then team 111300.
                    if (!hiddenCareerTeamWritten && t.Id > m_HiddenCareerTeam.Id)
                    {
                        foreach (TeamPlayer p in m_HiddenCareerTeam.m_Roster)
                        {
                            Record pl = playerLinksTable.Records[j];
                            ++j;
                            m_HiddenCareerTeam.SavePlayerLink(pl, p);
                        }
                        hiddenCareerTeamWritten = true;
                    }
                    foreach (TeamPlayer p in t.m_Roster)
                    {
                        Record pl = playerLinksTable.Records[j];
                        ++j;
                        t.SavePlayerLink(pl, p);
                    }
                    if (t.m_nationalityid != 0)
                    {
                        Record irt = internationalIdsTable.Records[l];
                        ++l;
                        t.SaveInternational(irt);
                    }
                }
                // If no listed team has a larger id, the hidden team's links are written last, so
                // in both paths j ends equal to nPlayerLinks.
                if (!hiddenCareerTeamWritten)
                {
                    foreach (TeamPlayer p in m_HiddenCareerTeam.m_Roster)
                    {
                        Record pl = playerLinksTable.Records[j];
                        ++j;
                        m_HiddenCareerTeam.SavePlayerLink(pl, p);
                    }
                }
            }
        }
    }
}
