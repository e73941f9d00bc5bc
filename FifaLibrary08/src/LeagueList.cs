using System;

namespace FifaLibrary08
{
    /// <summary>
    /// The leagues table and, through each League's m_PlayingTeams, the leagueteamlinks table.
    /// </summary>
    public class LeagueList : IdArrayList
    {
        public LeagueList()
            : base(typeof(League))
        {
        }

        public LeagueList(DbFile fifaDbFile)
            : base(typeof(League))
        {
            Load(fifaDbFile);
        }

        //---------------------------------------------------------------------

        public void Load(DbFile fifaDbFile)
        {
            // League ids double as tournament asset ids, whose range is 1..9998
            // (Tournament.AutoAsset).
            MinId = 1;
            MaxId = 9998;
            Clear();

            Table t = fifaDbFile.Table[TI.leagues];
            for (int i = 0; i < t.NRecords; i++)
                Add(new League(t.Records[i]));
        }

        /// <summary>
        /// Rebuilds the teams of every league from the links, against FifaEnvironment.Teams; each
        /// team's first league becomes its m_League.
        /// </summary>
        public void FillFromLeagueTeamLinks(Table t)
        {
            TeamList teams = FifaEnvironment.Teams;
            if (teams == null)
                return;

            foreach (League league in this)
                league.m_PlayingTeams.Clear();

            for (int i = 0; i < t.NRecords; i++)
            {
                Record r = t.Records[i];
                League league = (League)SearchId(r.KeyField[0]);
                Team team = (Team)teams.SearchId(r.KeyField[1]);
                if (league == null || team == null)
                    continue;

                league.m_PlayingTeams.InsertId(team);
                team.LinkLeague(league);
                team.m_League = (League)team.m_LeagueList[0];
                team.m_leagueid = team.m_League.Id;
            }
        }

        public void LinkCountry(CountryList countryList)
        {
            foreach (League league in this)
                league.LinkCountry(countryList);
        }

        //---------------------------------------------------------------------

        public void Save(DbFile fifaDbFile)
        {
            Save(fifaDbFile.Table[TI.leagues], fifaDbFile.Table[TI.leagueteamlinks]);
        }

        /// <summary>
        /// Career mode: the leagues go to the database, the links to the career file.
        /// </summary>
        public void Save(DbFile fifaDbFile, CareerFile careerFile)
        {
            Save(fifaDbFile.Table[TI.leagues], careerFile.CareerTables[CTI.leagueteamlinks]);
        }

        private void Save(Table leagueTable, Table linkTable)
        {
            leagueTable.ResizeRecords(Count);
            int nLinks = 0;
            foreach (League league in this)
                nLinks += league.m_PlayingTeams.Count;
            linkTable.ResizeRecords(nLinks);

            int index = 0;
            int link = 0;
            foreach (League league in this)
            {
                league.SaveLeague(leagueTable.Records[index]);
                index++;
                league.SaveLangTable();

                foreach (Team team in league.m_PlayingTeams)
                {
                    Record r = linkTable.Records[link];
                    link++;
                    r.KeyField[0] = league.Id;
                    r.KeyField[1] = team.Id;
                }
            }
        }

        //---------------------------------------------------------------------

        public League AddNewLeague()
        {
            return (League)CreateNewId();
        }

        public League FitLeague(string name, int id)
        {
            return (League)TeamList.FitByName(this, name, id);
        }
    }
}
