/*
 * Keeps the in-memory teams and moves them to and from several database tables. Load reads the
 * teams rows and adds the teamwrite data by team id; separate fill methods build the rosters from
 * teamplayerlinks, set the nationality from international_ids and set the club country from
 * team_country. The Link methods run once the other lists exist and turn stored ids into object
 * references on each team. Save first counts the rows each table needs, resizes the tables, then
 * writes every team in list order with one cursor per table. DeleteTeam, Filter and the name match
 * work only on the linked objects; FitByName is also used by the player and referee lists.
 */
using System;
using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// The teams table with teamwrite, the rosters (teamplayerlinks), the nationality of national
    /// teams (international_ids) and the country of clubs (team_country).
    /// </summary>
    public class TeamList : IdArrayList
    {
        /// <summary>
        /// Empty list of Team objects; Filter uses it to return a new list without touching the
        /// database.
        /// </summary>
        public TeamList()
            : base(typeof(Team))
        {
        }

        /// <summary>
        /// Lets a caller hold elements of another IdObject type in the same list behaviour.
        /// </summary>
        public TeamList(Type type)
            : base(type)
        {
        }

        public TeamList(DbFile fifaDbFile)
            : base(typeof(Team))
        {
            Load(fifaDbFile);
        }

        //---LOAD--------------------------------------------------------------

        public void Load(DbFile fifaDbFile)
        {
            // Team ids share the range of the generic kit id column, which holds the team id.
            Table table = fifaDbFile.Table[TI.teams];
            // The min and max of the generickitid column in the table descriptor set the allowed
            // team id range for this list.
            Load(table, table.TableDescriptor.MinValues[FI.teams_generickitid], table.TableDescriptor.MaxValues[FI.teams_generickitid]);
            FillFromTeamwrite(fifaDbFile.Table[TI.teamwrite]);
        }

        /// <summary>
        /// Clear runs before the rows are added, so calling Load again replaces the teams instead
        /// of appending duplicates.
        /// </summary>
        public void Load(Table t, int minId, int maxId)
        {
            MinId = minId;
            MaxId = maxId;
            Clear();
            for (int i = 0; i < t.NRecords; i++)
                Add(new Team(t.Records[i]));
        }

        public void FillFromTeamwrite(Table t)
        {
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                // A teamwrite row whose key matches no loaded team is skipped; a team with no
                // teamwrite row keeps what its Team constructor set.
                Team team = (Team)SearchId(r.KeyField[0]);
                if (team != null)
                    team.FillFromTeamwrite(r);
            }
        }

        /// <summary>
        /// Builds the rosters from FifaEnvironment.Players; unknown teams or players are reported
        /// and skipped.
        /// </summary>
        public void FillFromTeamplayerlinks(DbFile fifaDbFile)
        {
            // Rosters can only be built after the player list is loaded into
            // FifaEnvironment.Players; when it is null, no roster is built and no message is
            // shown.
            if (FifaEnvironment.Players == null)
                return;

            Table t = fifaDbFile.Table[TI.teamplayerlinks];
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                Team team = (Team)SearchId(r.KeyField[0]);
                if (team == null)
                {
                    // The unknown team id is reported through the user messages and the link row
                    // is dropped, so it is not written back by Save.
                    FifaEnvironment.UserMessages.ShowMessage(5016, r.KeyField[0]);
                    continue;
                }
                Player player = (Player)FifaEnvironment.Players.SearchId(r.KeyField[1]);
                if (player == null)
                {
                    FifaEnvironment.UserMessages.ShowMessage(5017, r.KeyField[1]);
                    continue;
                }
                // Both sides of the link are updated, the player's team list and the team's
                // roster, which DeleteTeam and PlayerList.DeletePlayer rely on to undo it.
                player.PlayFor(team);
                team.m_Roster.Add(new TeamPlayer(r, player, team));
            }
        }

        public void FillFromInternationalIds(DbFile fifaDbFile)
        {
            Table t = fifaDbFile.Table[TI.international_ids];
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                // In international_ids the key is the team id and the first int field is the
                // nationality id.
                Team team = (Team)SearchId(r.KeyField[0]);
                if (team != null)
                    team.m_nationalityid = r.IntField[0];
            }
        }

        public void FillFromTeamCountry(DbFile fifaDbFile)
        {
            Table t = fifaDbFile.Table[TI.team_country];
            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                // In team_country the key is the team id and the first int field is the country
                // id.
                Team team = (Team)SearchId(r.KeyField[0]);
                if (team != null)
                    team.m_country_id = r.IntField[0];
            }
        }

        //---LINKS-------------------------------------------------------------

        public void LinkOpponent(TeamList teamList)
        {
            foreach (Team team in this)
                team.LinkTeam(teamList);
        }

        /// <summary>
        /// Gives each team the kits of its id.
        /// </summary>
        public void LinkKits(KitList kitList)
        {
            // All kit lists are cleared first, so linking again does not add a kit twice; a kit
            // whose m_teamid matches no team stays unlinked.
            foreach (Team team in this)
                team.m_KitList.Clear();
            foreach (Kit kit in kitList)
            {
                Team team = (Team)SearchId(kit.m_teamid);
                if (team != null)
                    team.m_KitList.InsertId(kit);
            }
        }

        public void LinkPlayer(PlayerList playerList)
        {
            foreach (Team team in this)
                team.LinkPlayer(playerList);
        }

        /// <summary>
        /// Links each team to its country; a national team also becomes its country's national
        /// team.
        /// </summary>
        public void LinkCountry(CountryList countryList)
        {
            foreach (Team team in this)
            {
                team.LinkCountry(countryList);
                // Only a national team whose country was actually found is registered on that
                // country, together with its id.
                if (team.IsNationalTeam() && team.m_Country != null)
                    team.m_Country.SetNationalTeam(team, team.Id);
            }
        }

        public void LinkBall(BallList ballList)
        {
            foreach (Team team in this)
                team.LinkBall(ballList);
        }

        public void LinkAdboards(AdboardList adboardList)
        {
            foreach (Team team in this)
                team.LinkAdboards(adboardList);
        }

        public void LinkFormation(FormationList formationList)
        {
            foreach (Team team in this)
                team.LinkFormation(formationList);
        }

        public void LinkStadiums(StadiumList stadiumList)
        {
            foreach (Team team in this)
                team.LinkStadium(stadiumList);
        }

        //---SAVE--------------------------------------------------------------

        /// <summary>
        /// Rewrites teams, teamwrite, teamplayerlinks, international_ids (national teams),
        /// team_country (clubs) and the team names.
        /// </summary>
        public void Save(DbFile fifaDbFile)
        {
            Table teamTable = fifaDbFile.Table[TI.teams];
            Table teamWriteTable = fifaDbFile.Table[TI.teamwrite];
            Table playerLinksTable = fifaDbFile.Table[TI.teamplayerlinks];
            Table internationalTable = fifaDbFile.Table[TI.international_ids];
            Table teamCountryTable = fifaDbFile.Table[TI.team_country];

            // Row counts must be final before ResizeRecords. Example: one national team with 23
            // players and two clubs with 25 each give 3 team rows, 3 teamwrite rows, 73 player
            // links, 1 international row and 2 team_country rows.
            int nPlayerLinks = 0;
            int nNational = 0;
            foreach (Team team in this)
            {
                nPlayerLinks += team.m_Roster.Count;
                if (team.IsNationalTeam())
                    nNational++;
            }
            teamTable.ResizeRecords(Count);
            teamWriteTable.ResizeRecords(Count);
            playerLinksTable.ResizeRecords(nPlayerLinks);
            internationalTable.ResizeRecords(nNational);
            teamCountryTable.ResizeRecords(Count - nNational);

            // The four cursors advance on their own; index is shared by teams and teamwrite, so
            // row i of both tables belongs to the same team.
            int index = 0;
            int link = 0;
            int national = 0;
            int club = 0;
            foreach (Team team in this)
            {
                team.SaveTeam(teamTable.Records[index]);
                team.SaveTeamWrite(teamWriteTable.Records[index]);
                index++;
                // Writes the team's names to the language table, which is not resized here.
                team.SaveLangTable();

                foreach (TeamPlayer teamPlayer in team.m_Roster)
                {
                    team.SavePlayerLink(playerLinksTable.Records[link], teamPlayer);
                    link++;
                }

                // Every team goes to exactly one of the two tables, matching the Count - nNational
                // size given to team_country.
                if (team.IsNationalTeam())
                {
                    team.SaveInternational(internationalTable.Records[national]);
                    national++;
                }
                else
                {
                    team.SaveTeamCountry(teamCountryTable.Records[club]);
                    club++;
                }
            }
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Removes the team, releasing its players and leaving its leagues. Kits and names are left
        /// to the caller.
        /// </summary>
        public void DeleteTeam(Team team)
        {
            // Each roster player drops the team from his own team list; the roster objects
            // themselves go away with the team.
            foreach (TeamPlayer teamPlayer in team.m_Roster)
                teamPlayer.m_Player.NotPlayFor(team);
            // Leagues are only touched when they are loaded; otherwise the team is just removed
            // from this list.
            if (FifaEnvironment.Leagues != null)
            {
                foreach (League league in FifaEnvironment.Leagues)
                    league.m_PlayingTeams.Remove(team);
            }
            RemoveId(team);
        }

        public Team FitTeam(string name, int id)
        {
            return (Team)FitByName(this, name, id);
        }

        /// <summary>
        /// The teams playing in a League or belonging to a Country; any other filter gives all.
        /// </summary>
        public override IdArrayList Filter(IdObject filter)
        {
            League league = filter as League;
            Country country = filter as Country;
            // With neither a League nor a Country, filtering is left to the base list.
            if (league == null && country == null)
                return base.Filter(filter);

            // The result keeps this list's id range and holds the same Team objects, not copies.
            TeamList result = new TeamList();
            result.MinId = MinId;
            result.MaxId = MaxId;
            foreach (Team team in this)
            {
                if ((league != null && league.m_PlayingTeams.Contains(team)) ||
                    (country != null && team.m_Country == country))
                    result.Add(team);
            }
            return result;
        }

        /// <summary>
        /// The object whose ToString is the name, preferring the one with the same id; null if none.
        /// Shared by the Fit methods of the named lists.
        /// </summary>
        internal static IdObject FitByName(IEnumerable list, string name, int id)
        {
            // Names are compared with the string != operator, so the match is exact and
            // case-sensitive. Example: entries "Lions" id 3 and "Lions" id 7; asking for "Lions"
            // with id 7 returns the id 7 entry at once, with id 9 it returns the first match, id
            // 3; with no name match it returns null.
            IdObject found = null;
            foreach (IdObject o in list)
            {
                if (o.ToString() != name)
                    continue;
                if (o.Id == id)
                    return o;
                if (found == null)
                    found = o;
            }
            return found;
        }
    }
}
