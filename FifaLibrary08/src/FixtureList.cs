/*
 * Loads the fixtures of a career file as an id-ordered list, then saves them back. Load reads
 * every record of the fixtures table into Fixture objects and stores the first and last game dates
 * in Fixture's static fields. Save writes the fixtures back after recomputing each group's
 * remaining-games counters. Between the two, callers can look up games by day, relink or replace
 * teams, and move games to another day. ChangeDate appends a moved game to the target day and
 * shifts the later games of its old day down by one.
 */
using System;

namespace FifaLibrary08
{
	/// <summary>
	/// Summary description for FixtureList.
	/// </summary>
	public class FixtureList : IdArrayList
	{
		public FixtureList() : base(typeof(Fixture))
		{
		}
		public FixtureList(Type type) : base(type)
		{
		}
		public FixtureList(CareerFile careerFile) : base(typeof(Fixture))
		{
			Load(careerFile);
		}
		/// <summary>
		/// Reads the whole fixtures table, since the id range is 0 to Int32.MaxValue.
		/// </summary>
		public void Load(CareerFile careerFile)
		{
			int minId = 0;
			int maxId = Int32.MaxValue;
			CareerTable t = careerFile.CareerTables[CTI.fixtures];
			Load(t, minId, maxId);
		}
		public void Load(CareerTable t, int minId, int maxId)
		{
			MinId = minId ;
			MaxId = maxId ;
			// Clearing first makes a reload replace the contents rather than add to them.
			Clear();

			for ( int i=0 ; i<t.NRecords ; i++ )
			{
				Record r = t.Records[i] ;
				Fixture fix = new Fixture(r);
				Add(fix);
			}

			// Reads the first and last entries, so the table must hold at least one record.
			Fixture.s_FirstGameDate = GetFirstDate();
			Fixture.s_LastGameDate = GetLastDate();
		}
		public void Save(CareerFile careerFile)
		{
			CareerTable t = careerFile.CareerTables[CTI.fixtures];
			// The table is resized to the list length before writing, so records line up one to
			// one with fixtures in list order.
			t.ResizeRecords(Count);
			// Run before the loop so every record is written with fresh counters.
			ComputeGamesLeft();
			
			int i=0 ; 
			foreach( Fixture f in this )
			{
				Record r = t.Records[i];
				i++ ;
				
				f.SaveFixture(r);
			}
		}
		public DateTime GetFirstDate()
		{
			Fixture first = (Fixture)this[0];
			return first.m_GameDate ;
		}
		public DateTime GetLastDate()
		{
			Fixture last = (Fixture)this[Count-1];
			return last.m_GameDate ;
		}
		/// <summary>
		/// Only game number 0 of each day is taken, giving one date per day; returns null when no
		/// fixture has number 0.
		/// </summary>
		public DateTime[] GetAllDates()
		{
			DateTime[] dates = new DateTime[Count];
			
			int i=0 ;
			foreach( Fixture f in this )
			{
				if ( f.m_GameIndex==0 )
					dates[i++] = f.m_GameDate ;
			}
			if ( i>0 )
			{
				Array.Resize(ref dates,i);
				return dates ;
			}

			return null ;
		}
		/// <summary>
		/// Matches on calendar day only, ignoring time of day; returns null rather than an empty
		/// list when nothing matches.
		/// </summary>
		public FixtureList GetFixtures(DateTime date)
		{		
			FixtureList fixs = new FixtureList();

			foreach( Fixture f in this )
			{
				if ( f.m_GameDate.Year==date.Year
					&& f.m_GameDate.Month==date.Month
					&& f.m_GameDate.Day==date.Day )
				{
					fixs.InsertId(f);
				}
			}

			if ( fixs.Count>0 )
			{
				return fixs ;
			}

			return null ;
		}
		public void LinkTeams(TeamList teamList,TournamentList tournamentList)
		{
			foreach ( Fixture f in this )
			{
				f.LinkTeams(teamList,tournamentList);
			}
		}
		public void ReplaceTeam(int tournamentId, Team oldTeam, Team newTeam)
		{
			foreach ( Fixture f in this )
			{
				f.ReplaceTeam(tournamentId,oldTeam,newTeam);
			}
		}
		/// <summary>
		/// Only future fixtures move. The moved game gets the next free number on the new day: with
		/// games 0 and 1 already there, it becomes game 2.
		/// </summary>
		public  void ChangeDate(Fixture fixture, DateTime newDate)
		{
			// fixtures non jouables
			if ( !fixture.IsFuture() )
				return ;
			
			FixtureList oldFixs = GetFixtures(fixture.m_GameDate);
			FixtureList newFixs = GetFixtures(newDate);
				
			int oldIndex = fixture.m_GameIndex ;
			int newIndex = 0 ;
			if ( newFixs!=null && newFixs.Count!=0 )
				newIndex = newFixs.Count ;

			// The fixture is taken out of the environment's list before ChangeGameNumber and put
			// back after it, so InsertId places it using the new number and date.
			FifaEnvironment.Fixtures.RemoveId(fixture);
			fixture.ChangeGameNumber(newIndex,newDate);
			FifaEnvironment.Fixtures.InsertId(fixture);
						
			// oldFixs was built before the move, so entries after oldIndex are the later games of
			// the old day; with games 0, 1, 2 and game 1 moved, game 2 becomes 1.
			for ( int i=oldIndex+1 ; i<oldFixs.Count ; i++ )
			{
				Fixture fix = (Fixture)oldFixs[i] ;
				fix.ChangeGameNumber(fix.m_GameIndex-1,fix.m_GameDate);
			}
		}
		/// <summary>
		/// newIndex is read once and then incremented per moved fixture, so with two games already
		/// on the new day the moved ones become 2, 3 and so on; skipped fixtures take no number.
		/// </summary>
		public void ChangeDate(FixtureList fixtures, DateTime newDate)
		{
			FixtureList newFixs = GetFixtures(newDate);
			
			int newIndex = 0 ;
			if ( newFixs!=null && newFixs.Count!=0 )
				newIndex = newFixs.Count ;

			foreach( Fixture fixture in fixtures )
			{
				// fixture non jouables
				if ( !fixture.IsFuture() )
					continue ;

				FixtureList oldFixs = GetFixtures(fixture.m_GameDate);
				int oldIndex = fixture.m_GameIndex ;

				FifaEnvironment.Fixtures.RemoveId(fixture);
				fixture.ChangeGameNumber(newIndex++,newDate);
				FifaEnvironment.Fixtures.InsertId(fixture);

				// Games left behind on the old day step down one to close the gap.
				for ( int i=oldIndex+1 ; i<oldFixs.Count ; i++ )
				{
					Fixture fix = (Fixture)oldFixs[i] ;
					fix.ChangeGameNumber(fix.m_GameIndex-1,fix.m_GameDate);
				}
			}
		}
		/// <summary>
		/// Numbers each group's fixtures backwards from the end of the list. With one group's
		/// fixtures at positions 2, 5 and 9, position 9 gets 1, 5 gets 2 and 2 gets 3; later
		/// entries in that group are then non-zero and start no new count.
		/// </summary>
		public void ComputeGamesLeft()
		{
			foreach( Fixture f in this)
				f.m_num_games_left_in_group=0 ;

			for ( int i=Count-1 ; i>=0 ; i-- )
			{
				Fixture f = (Fixture)this[i] ;
				if ( f.m_num_games_left_in_group==0 )
				{
					int num = 1 ;
					f.m_num_games_left_in_group = num ++ ;
					for ( int j=i-1 ; j>=0 ; j-- )
					{
						Fixture g = (Fixture)this[j] ;
						if ( g.m_rtsg==f.m_rtsg )
							g.m_num_games_left_in_group = num++ ;
					}
				}	
			}
		}
	}
}
