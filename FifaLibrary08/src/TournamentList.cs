/*
 * Loads the tournament tree from the rtsg, team_lookup and finalstadiums tables into an id-keyed
 * list and writes it back. Load walks rtsg first, where SearchGroup creates any missing
 * tournament, turn and group and LoadRtsg fills their settings. It then walks team_lookup to
 * attach squads to their groups, and last attaches final stadiums and language names per
 * tournament. Save flattens the tree in list order into groups and squads and rebuilds the three
 * tables from them, keeping finalstadiums rows and squad standings that the tree does not hold.
 * The Link methods resolve each tournament's references against the given league, country and
 * stadium lists.
 */
using System;
using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// Tournaments with their turns, groups and squads, built from three tables:
    /// - rtsg: one row per group, key = the group's rtsg (squad 0); it also carries the tournament
    ///   settings (asset, country, type 0 = league and 1 = cup, yellows, subs, flags) and the turn
    ///   settings (dates, week days, stage, games per team, away goal rule);
    /// - team_lookup: one row per squad, key = the squad's rtsg, int fields team id, move from,
    ///   move to, qualify from (the other fields are standings, kept as they are on save);
    /// - finalstadiums: key = tournament asset id, int field = stadium id.
    /// Names come from the language table by asset id (league text ids). Turns, groups and squads
    /// sit in their arrays in key order and are found by their ids.
    /// </summary>
    public class TournamentList : IdArrayList
    {
        /// <summary>
        /// Takes the names from the shared FifaEnvironment.Language, which may be null; the names
        /// then stay unset.
        /// </summary>
        public TournamentList(DbFile fifaDbFile)
            : base(typeof(Tournament))
        {
            Load(fifaDbFile.Table[TI.team_lookup], fifaDbFile.Table[TI.rtsg], fifaDbFile.Table[TI.finalstadiums], FifaEnvironment.Language);
        }

        /// <summary>
        /// Builds its own Language from the given table, so names are always looked up on this
        /// path.
        /// </summary>
        public TournamentList(Table teamLookup, Table rtsg, Table finalStadiums, Table language)
            : base(typeof(Tournament))
        {
            Load(teamLookup, rtsg, finalStadiums, new Language(language));
        }

        //---------------------------------------------------------------------

        private void Load(Table teamLookup, Table rtsg, Table finalStadiums, Language language)
        {
            // Tournament ids run from 1 to 0xFFF (4095); Clear empties the list before it is
            // filled.
            MinId = 1;
            MaxId = 0xFFF;
            Clear();

            // rtsg must come before team_lookup so that groups carry their settings before squads
            // are hung on them.
            for (int i = 0; i < rtsg.NRecords; i++)
            {
                Record r = rtsg.Records[i];
                // With create true every level of the key that is not yet known is added, so the
                // first row of a tournament creates it.
                Group group = SearchGroup(new Rtsg(r.KeyField[0]), true);
                LoadRtsg(r, group.m_Turn.m_Tournament, group.m_Turn);
            }

            for (int i = 0; i < teamLookup.NRecords; i++)
            {
                Record r = teamLookup.Records[i];
                Rtsg squadRtsg = new Rtsg(r.KeyField[0]);
                // A squad whose group has no rtsg row still gets a group here, created with
                // default settings, and that group is written to rtsg on save.
                Group group = SearchGroup(squadRtsg, true);
                Squad squad = new Squad(squadRtsg);
                squad.m_SquadId = squadRtsg.SquadId;
                squad.m_Group = group;
                squad.m_TeamId = r.IntField[0];
                squad.MoveFromRtsg.RtsgId = r.IntField[1];
                squad.MoveToRtsg.RtsgId = r.IntField[2];
                squad.QualifyFromRtsg.RtsgId = r.IntField[3];
                if (language != null)
                    squad.m_MediumName = language.GetTeamString(squad.m_TeamId, Language.ETeamStringType.tsTeamName);
                // Squads are appended in table order, so their order in a group follows the
                // team_lookup rows.
                group.m_Squads[group.m_NSquads++] = squad;
            }

            FinalStadiums stadiums = new FinalStadiums();
            stadiums.FillFromFinalstadiums(finalStadiums);
            foreach (Tournament t in this)
            {
                // Only the plain stadium id is kept here; LinkStadium resolves it to an object
                // later.
                t.m_FinalStadiumId = stadiums.GetFinalStadium(t.m_AssetId);
                if (language != null)
                {
                    t.m_ShortName = language.GetTournamentString(t.m_AssetId, Language.ETournamentStringType.tournsShortName);
                    t.m_LongName = language.GetTournamentString(t.m_AssetId, Language.ETournamentStringType.tournsLongName);
                    t.m_AreaName = language.GetTournamentString(t.m_AssetId, Language.ETournamentStringType.tournsAreaName);
                    t.m_CountryName = language.GetTournamentString(t.m_AssetId, Language.ETournamentStringType.tournsCountryName);
                }
                // Turn.ToString sets m_TurnType, which Group.ToString reads.
                for (int i = 0; i < t.m_NTurns; i++)
                    t.m_Turns[i].ToString();
            }
        }

        private static void LoadRtsg(Record r, Tournament t, Turn turn)
        {
            // Every rtsg row of a tournament rewrites the tournament fields, so the values of the
            // last row read win; the turn fields likewise come from the last row of that turn.
            t.m_AssetId = r.IntField[0];
            t.m_CountryId = r.IntField[1];
            // Only type 0 counts as a league; any other value loads as a cup and SaveRtsg writes
            // it back as 1, so a stored 2 becomes 1.
            t.m_IsLeague = r.IntField[2] == 0;
            turn.m_StartNextYear = r.IntField[3] != 0;
            turn.m_StartMonth = r.IntField[4];
            turn.m_StartWeek = r.IntField[5];
            turn.m_EndNextYear = r.IntField[6] != 0;
            turn.m_EndMonth = r.IntField[7];
            turn.m_EndWeek = r.IntField[8];
            turn.m_Monday = r.IntField[9];
            turn.m_Tuesday = r.IntField[10];
            turn.m_Wednesday = r.IntField[11];
            turn.m_Thursday = r.IntField[12];
            turn.m_Friday = r.IntField[13];
            turn.m_Saturday = r.IntField[14];
            turn.m_Sunday = r.IntField[15];
            turn.m_Stage = r.IntField[16];
            t.m_QualifyFromThisYear = r.IntField[17] != 0;
            t.m_IsPlayoff = r.IntField[18] != 0;
            t.m_NYellows = r.IntField[19];
            t.m_NSubstitutes = r.IntField[20];
            t.m_AppearsInTournament = r.IntField[21] != 0;
            t.m_AppearsInCareer = r.IntField[22] != 0;
            turn.m_NGames = r.IntField[23];
            turn.m_UseAwayGoalRule = r.IntField[24] != 0;
        }

        /// <summary>
        /// Mirrors LoadRtsg field by field, so the tournament and turn settings are repeated on
        /// every group row; the key is the group's own rtsg with a zero low byte.
        /// </summary>
        private static void SaveRtsg(Record r, Group group)
        {
            Turn turn = group.m_Turn;
            Tournament t = turn.m_Tournament;
            r.KeyField[0] = group.m_Rtsg.RtsgId;
            r.IntField[0] = t.m_AssetId;
            r.IntField[1] = t.m_CountryId;
            r.IntField[2] = t.m_IsLeague ? 0 : 1;
            r.IntField[3] = turn.m_StartNextYear ? 1 : 0;
            r.IntField[4] = turn.m_StartMonth;
            r.IntField[5] = turn.m_StartWeek;
            r.IntField[6] = turn.m_EndNextYear ? 1 : 0;
            r.IntField[7] = turn.m_EndMonth;
            r.IntField[8] = turn.m_EndWeek;
            r.IntField[9] = turn.m_Monday;
            r.IntField[10] = turn.m_Tuesday;
            r.IntField[11] = turn.m_Wednesday;
            r.IntField[12] = turn.m_Thursday;
            r.IntField[13] = turn.m_Friday;
            r.IntField[14] = turn.m_Saturday;
            r.IntField[15] = turn.m_Sunday;
            r.IntField[16] = turn.m_Stage;
            r.IntField[17] = t.m_QualifyFromThisYear ? 1 : 0;
            r.IntField[18] = t.m_IsPlayoff ? 1 : 0;
            r.IntField[19] = t.m_NYellows;
            r.IntField[20] = t.m_NSubstitutes;
            r.IntField[21] = t.m_AppearsInTournament ? 1 : 0;
            r.IntField[22] = t.m_AppearsInCareer ? 1 : 0;
            r.IntField[23] = turn.m_NGames;
            r.IntField[24] = turn.m_UseAwayGoalRule ? 1 : 0;
        }

        /// <summary>
        /// The group of the tournament, turn and group ids of rtsg; with create, missing levels
        /// are added, otherwise null is returned.
        /// </summary>
        private Group SearchGroup(Rtsg rtsg, bool create)
        {
            // Each level is found by a linear scan; new turns and groups are appended, so their
            // order is the order in which their keys first appear.
            Tournament tournament = (Tournament)SearchId(rtsg.TournamentId);
            if (tournament == null)
            {
                if (!create)
                    return null;
                tournament = new Tournament(rtsg.TournamentId);
                InsertId(tournament);
            }

            Turn turn = null;
            for (int i = 0; i < tournament.m_NTurns && turn == null; i++)
                if (tournament.m_Turns[i].m_TurnId == rtsg.TurnId)
                    turn = tournament.m_Turns[i];
            if (turn == null)
            {
                if (!create)
                    return null;
                turn = new Turn();
                turn.m_TurnId = rtsg.TurnId;
                turn.m_Tournament = tournament;
                // The turn is registered in the tournament before its groups are searched, so
                // later keys with the same turn id find it.
                tournament.m_Turns[tournament.m_NTurns++] = turn;
            }

            for (int i = 0; i < turn.m_NGroups; i++)
                if (turn.m_Groups[i].m_GroupId == rtsg.GroupId)
                    return turn.m_Groups[i];
            if (!create)
                return null;
            Group group = new Group();
            // Clearing the low 8 bits gives the squad-0 form of the key, e.g. 0x12345 & ~0xFF =
            // 0x12300, so a group created from a squad key still saves under its group key.
            group.m_Rtsg = new Rtsg(rtsg.RtsgId & ~0xFF);
            group.m_GroupId = rtsg.GroupId;
            group.m_Turn = turn;
            turn.m_Groups[turn.m_NGroups++] = group;
            return group;
        }

        public Squad SearchSquad(Rtsg rtsg)
        {
            // create is false, so a lookup never adds tournaments, turns or groups; null is
            // returned as soon as any level is missing.
            Group group = SearchGroup(rtsg, false);
            if (group != null)
            {
                for (int i = 0; i < group.m_NSquads; i++)
                    if (group.m_Squads[i].m_SquadId == rtsg.SquadId)
                        return group.m_Squads[i];
            }
            return null;
        }

        //---------------------------------------------------------------------

        public void LinkLeague(LeagueList leagueList)
        {
            // Each tournament resolves its own references; the three Link methods only pass the
            // list on.
            foreach (Tournament t in this)
                t.LinkLeague(leagueList);
        }

        public void LinkCountry(CountryList countryList)
        {
            foreach (Tournament t in this)
                t.LinkCountry(countryList);
        }

        public void LinkStadium(StadiumList stadiumList)
        {
            foreach (Tournament t in this)
                t.LinkStadium(stadiumList);
        }

        //---------------------------------------------------------------------

        public void Save(DbFile fifaDbFile)
        {
            // The database file supplies its own team_lookup; the career overload below supplies
            // the save's table instead.
            Save(fifaDbFile, fifaDbFile.Table[TI.team_lookup]);
        }

        /// <summary>
        /// Squads go to the save's team_lookup; rtsg and finalstadiums, which the career lists read
        /// from the database, go back there.
        /// </summary>
        public void Save(CareerFile careerFile)
        {
            Save(careerFile.FifaDbFile, careerFile.CareerTables[CTI.team_lookup]);
        }

        private void Save(DbFile fifaDbFile, Table teamLookup)
        {
            ArrayList groups = new ArrayList();
            ArrayList squads = new ArrayList();
            SortedList finalStadiums = new SortedList();
            Table table = fifaDbFile.Table[TI.finalstadiums];
            // Existing rows are read first so that stadiums of asset ids with no tournament here
            // survive the rewrite.
            for (int i = 0; i < table.NRecords; i++)
                finalStadiums[table.Records[i].KeyField[0]] = table.Records[i].IntField[0];

            foreach (Tournament t in this)
            {
                int stadiumId = (t.m_FinalStadium != null) ? t.m_FinalStadium.Id : t.m_FinalStadiumId;
                // A stadium id of 0 or less leaves any existing row for that asset untouched
                // rather than removing it.
                if (stadiumId > 0)
                    finalStadiums[t.m_AssetId] = stadiumId;
                for (int i = 0; i < t.m_NTurns; i++)
                {
                    Turn turn = t.m_Turns[i];
                    for (int j = 0; j < turn.m_NGroups; j++)
                    {
                        groups.Add(turn.m_Groups[j]);
                        for (int k = 0; k < turn.m_Groups[j].m_NSquads; k++)
                            squads.Add(turn.m_Groups[j].m_Squads[k]);
                    }
                }
            }

            // SortedList returns keys in ascending order, so these rows come out sorted without
            // SortByKeys.
            table.ResizeRecords(finalStadiums.Count);
            for (int i = 0; i < finalStadiums.Count; i++)
            {
                table.Records[i].KeyField[0] = (int)finalStadiums.GetKey(i);
                table.Records[i].IntField[0] = (int)finalStadiums.GetByIndex(i);
            }

            table = fifaDbFile.Table[TI.rtsg];
            // One row per group, written in tree order and then sorted by key.
            table.ResizeRecords(groups.Count);
            for (int i = 0; i < groups.Count; i++)
                SaveRtsg(table.Records[i], (Group)groups[i]);
            table.SortByKeys();

            // The standings fields of each squad's row are carried over by key.
            Hashtable standings = new Hashtable();
            // Read before ResizeRecords and cloned, because the rows are rewritten by index below
            // and a squad's old row may sit at a different index.
            for (int i = 0; i < teamLookup.NRecords; i++)
                standings[teamLookup.Records[i].KeyField[0]] = teamLookup.Records[i].IntField.Clone();
            teamLookup.ResizeRecords(squads.Count);
            for (int i = 0; i < squads.Count; i++)
            {
                Squad squad = (Squad)squads[i];
                Record r = teamLookup.Records[i];
                int[] fields = (int[])standings[squad.m_Rtsg.RtsgId];
                // A squad with no earlier row, such as a new one, starts with all standings fields
                // at zero.
                if (fields != null)
                    Array.Copy(fields, r.IntField, fields.Length);
                else
                    Array.Clear(r.IntField, 0, r.IntField.Length);
                // Written after the copy so that the key and the four link fields override the
                // carried-over values.
                r.KeyField[0] = squad.m_Rtsg.RtsgId;
                r.IntField[0] = squad.m_TeamId;
                r.IntField[1] = squad.MoveFromRtsg.RtsgId;
                r.IntField[2] = squad.MoveToRtsg.RtsgId;
                r.IntField[3] = squad.QualifyFromRtsg.RtsgId;
            }
            teamLookup.SortByKeys();
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// A new tournament with one turn of one group of two squads, or null when no id is free.
        /// </summary>
        public Tournament AddNewTournament()
        {
            // A negative id means every id in the range is taken.
            int id = GetNewId();
            if (id < 0)
                return null;
            Tournament tournament = new Tournament(id);
            InsertId(tournament);
            // The tournament is inserted before InitNewTournament, so it is already in the list
            // while its turn, group and squads are built.
            tournament.InitNewTournament();
            return tournament;
        }

        public void DeleteTournament(Tournament tournament)
        {
            // The league's back-link is cleared only when it still points to this tournament, so a
            // league already linked elsewhere keeps its link.
            if (tournament.m_League != null && tournament.m_League.m_Tournament == tournament)
                tournament.m_League.m_Tournament = null;
            RemoveId(tournament);
        }

        /// <summary>
        /// The tournament with that short name, else the one with that id, else null.
        /// </summary>
        public Tournament FitTournament(string name, int id)
        {
            foreach (Tournament t in this)
            {
                // The first short-name match in list order wins; a null name never matches a
                // tournament without a short name, and then the id decides.
                if (t.m_ShortName != null && t.m_ShortName == name)
                    return t;
            }
            return (Tournament)SearchId(id);
        }

        /// <summary>
        /// newTournament takes the place of tournament and is linked to the loaded leagues,
        /// countries and stadiums.
        /// </summary>
        public void ReplaceTournament(Tournament tournament, Tournament newTournament)
        {
            // Each link is made only when that global list has been loaded, so a missing list
            // leaves the new tournament's references unresolved.
            DeleteTournament(tournament);
            InsertId(newTournament);
            if (FifaEnvironment.Leagues != null)
                newTournament.LinkLeague(FifaEnvironment.Leagues);
            if (FifaEnvironment.Countries != null)
                newTournament.LinkCountry(FifaEnvironment.Countries);
            if (FifaEnvironment.Stadiums != null)
                newTournament.LinkStadium(FifaEnvironment.Stadiums);
        }
    }
}
