/*
 * Builds league tables from the career team_lookup table. Each Standing is one record: a team's
 * results under an Rtsg key. StandingList loads and saves these records and collects one group's
 * entries into a ranking ordered by points, then goal difference. Classifica wraps one such
 * ranking, links it to its tournament, group and turn, and lets entries move up or down.
 * ClassificaList builds one Classifica per group that has played games and has more than two
 * entries.
 */
using System;

using System.Windows.Forms;

namespace FifaLibrary08
{
	/// <summary>
	/// Summary description for Standing.
	/// </summary>
	public class Standing : IdObject
	{
		public int m_rtsgt ;             // Record key
		public Rtsg m_Rtsg ;
		public int m_team_id ;
		public int m_move_from_rtsgt ;   
		public int m_move_to_rtsgt ;
		public int m_qualify_from_rtsgt ;
		public int m_num_wins ;
		public int m_num_draws ;
		public int m_num_losses ;
		public int m_num_goals_for ;
		public int m_num_goals_against ;
		public int m_num_clean_sheets ;
		public int m_num_red_cards ;
		public int m_num_yellow_cards ;

		public Team m_Team ;		
	
		public Standing(Record r) : base(r.KeyField[0])
		{
			Load(r);
		}

		public void Load(Record r)
		{
			m_rtsgt = r.KeyField[0];
			m_Rtsg = new Rtsg(m_rtsgt);
			m_team_id = r.IntField[0];
			m_move_from_rtsgt = r.IntField[1];
			m_move_to_rtsgt = r.IntField[2];
			m_qualify_from_rtsgt = r.IntField[4];
			m_num_wins = r.IntField[4];
			m_num_draws = r.IntField[5];
			m_num_losses = r.IntField[6];
			m_num_goals_for = r.IntField[7];
			m_num_goals_against = r.IntField[8];
			m_num_clean_sheets = r.IntField[9];
			m_num_red_cards = r.IntField[10];
			m_num_yellow_cards = r.IntField[11];
		}
		/// <summary>
		/// Writes only the result counters (fields 4 to 11); the key, team and move fields keep the
		/// values already in the record.
		/// </summary>
		public void SaveStanding(Record r)
		{
			r.IntField[4] = m_num_wins ;
			r.IntField[5] = m_num_draws ;
			r.IntField[6] = m_num_losses ;
			r.IntField[7] = m_num_goals_for ;
			r.IntField[8] = m_num_goals_against ;
			r.IntField[9] = m_num_clean_sheets;
			r.IntField[10] = m_num_red_cards;
			r.IntField[11] = m_num_yellow_cards;
		}
		/// <summary>
		/// Three points per win and one per draw: 5 wins and 2 draws give 17.
		/// </summary>
		public int Points()
		{
			return (m_num_wins*3+m_num_draws) ;
		}
		public int Played()
		{
			return (m_num_wins+m_num_draws+m_num_losses) ;
		}
		public void LinkTeam(TeamList teamList)
		{
			m_Team = (Team)teamList.SearchId(m_team_id);
		}
		/// <summary>
		/// m_Team must be set by LinkTeam before this is called, because its Id is read.
		/// </summary>
		public bool ReplaceTeam(int tournamentId, Team oldTeam, Team newTeam)
		{
			if ( m_Rtsg.TournamentId==tournamentId && m_Team.Id==oldTeam.Id )
			{
				m_Team = newTeam;
				return true ;
			}
			return false ; 
		}
	}
	public class StandingList : IdArrayList
	{
		public StandingList(Type type) : base(type)
		{
		}
		public StandingList(CareerFile careerFile) : base(typeof(Standing))
		{
			Load(careerFile);
		}
		public void Load(CareerFile careerFile)
		{
			int minId = 0;
			int maxId = Int32.MaxValue;
			Table t = careerFile.CareerTables[CTI.team_lookup];
			Load(t, minId, maxId);
		}
		/// <summary>
		/// Clears first, then adds one Standing per record in table order.
		/// </summary>
		public void Load(Table t, int minId, int maxId)
		{
			MinId = minId ;
			MaxId = maxId ;
			
			Clear();
			for ( int i=0 ; i<t.NRecords ; i++ )
			{
				Record r = t.Records[i] ;
				Standing s = new Standing(r);
				Add(s);
			}
		}
		public void Save(CareerFile careerFile)
		{
			CareerTable t = careerFile.CareerTables[CTI.team_lookup];
			t.ResizeRecords(Count);
	
			int i=0 ; 
			foreach ( Standing s in this )
			{
				Record r = t.Records[i];
				i++ ;
				
				s.SaveStanding(r);
			}
		}
		/// <summary>
		/// Probes squad ids upward from 0 under the group's key and stops at the first id with no
		/// entry. A group's entries must therefore use consecutive squad ids starting at 0; any
		/// entries after a gap are left out.
		/// </summary>
		public Standing[] GetLeagueStanding(Rtsg groupRtsg)
		{
			StandingList list = new StandingList(typeof(Standing));

			Rtsg rtsg = new Rtsg(groupRtsg.RtsgId);
			
			if ( rtsg.SquadId!=0 )
				rtsg.SquadId=0 ;

			for ( int j=0 ; j<0x100 ; j++ )
			{
				rtsg.SquadId = j ;
				Standing st = (Standing)SearchId(rtsg.RtsgId) ;
				if ( st==null )
					break ;
			
				list.InsertId(st);
			}
			
			return list.SortByPoints();
		}
		/// <summary>
		/// Works on a copy of the list, so the list itself keeps its order. Ties on both points and
		/// goal difference keep their relative order.
		/// </summary>
		public Standing[] SortByPoints()
		{
			Standing[] s = new Standing[Count] ;
			
			for ( int i=0 ; i<Count ; i++ )
			{
				s[i] = (Standing)this[i] ;
			}

			// Insertion sort from the back: s[i+1..] is already ordered and the entry at i is
			// carried down while it ranks below the next one; points and diff stay those of the
			// carried entry.
			for ( int i = Count-2 ; i >= 0 ; i-- ) 
			{
				int points = s[i].m_num_wins*3+s[i].m_num_draws ;
				int diff = s[i].m_num_goals_for - s[i].m_num_goals_against ;

				for ( int j=i+1 ; j<Count ; j++ )
				{
					int otherPoints = s[j].m_num_wins*3+s[j].m_num_draws ;
					int otherDiff = s[j].m_num_goals_for - s[j].m_num_goals_against ;

					// Example: 20 points with a goal difference of +3 ranks below 20 points with
					// +5, so the entry moves one place down.
					if ( points<otherPoints || ( points==otherPoints && diff<otherDiff ) )
					{
						Standing t = s[j-1];
						s[j-1] = s[j];
						s[j] = t;
					}
				}
			}
			return s ;
		}
		public void LinkTeam(TeamList teamList)
		{
			foreach ( Standing s in this )
			{
				s.LinkTeam(teamList);
			}
		}
		public void ReplaceTeam(int tournamentId,Team oldTeam,Team newTeam)
		{
			foreach ( Standing s in this )
			{
				s.ReplaceTeam(tournamentId,oldTeam,newTeam);
			}
		}
	}

	public class Classifica : IdObject
	{
		public Rtsg m_Rtsg ;
		public Standing[] m_LeagueStanding ;
		public Tournament m_Tournament ;
		public Group m_Group ;
		public Turn m_Turn ;

		public Classifica(StandingList standings,Rtsg rtsg) : base(rtsg.RtsgId) 
		{
			m_Rtsg = rtsg ;
			m_LeagueStanding = standings.GetLeagueStanding(rtsg);

			// A table with wins only gives every team's points as a multiple of three, with no
			// draws or losses; Force then sets distinct win counts.
			if ( IsSimulated() )
				Force();
		}
		/// <summary>
		/// Fields stay null when no squad matches, and ToString then returns "Undefined".
		/// </summary>
		public void LinkTournament(TournamentList tournaments)
		{
			int rtsgId = m_Rtsg.TournamentId ;

			Squad squad = tournaments.SearchSquad(m_Rtsg);
			if ( squad!=null )
			{
				m_Group = squad.m_Group ;
				m_Turn = m_Group.m_Turn ;
				m_Tournament = m_Turn.m_Tournament ;
			}
		}
		public override string ToString()
		{
			if ( m_Tournament!=null )
			{
				// Turn 0 is shown by tournament name alone; other turns append the group.
				if ( m_Turn.m_TurnId==0 )
					return m_Tournament.ToString();
				else
					return m_Tournament.ToString() + " " + m_Group.ToString();
			}
			
			return "Undefined" ;
		}
		/// <summary>
		/// True when no entry has a draw or a loss but at least one win exists; an all-zero table
		/// counts as not simulated.
		/// </summary>
		public bool IsSimulated()
		{
			int drawsAndLosses = 0;
			int wins = 0;
			for ( int i=0 ; i<m_LeagueStanding.Length ; i++ )
			{
				drawsAndLosses += (m_LeagueStanding[i].m_num_draws+m_LeagueStanding[i].m_num_losses) ;
				wins += (m_LeagueStanding[i].m_num_wins) ;
			}
			
			return (drawsAndLosses==0 && wins!=0) ;
		}
		/// <summary>
		/// Counts down from the top entry's wins: if it has 10, the following entries get 9, 8 and
		/// so on.
		/// </summary>
		public void Force()
		{
			for ( int i=0 ; i<m_LeagueStanding.Length ; i++ )
				m_LeagueStanding[i].m_num_wins = m_LeagueStanding[0].m_num_wins-i ;
		}
		/// <summary>
		/// Swaps an entry with the one above and also swaps their win counts, so each rank keeps
		/// its wins and the moved team takes the wins of its new place. Indexes outside the range
		/// are ignored.
		/// </summary>
		public void MoveUp(int i)
		{
			if ( i>0 && i<m_LeagueStanding.Length )
			{
				Standing temp0 = m_LeagueStanding[i] ;
				m_LeagueStanding[i] = m_LeagueStanding[i-1] ;
				m_LeagueStanding[i-1] = temp0 ;

				int swap = m_LeagueStanding[i].m_num_wins ;
				m_LeagueStanding[i].m_num_wins = m_LeagueStanding[i-1].m_num_wins ;
				m_LeagueStanding[i-1].m_num_wins = swap ;
			}
		}
		/// <summary>
		/// Mirror of MoveUp toward the bottom; the last index and out-of-range indexes are ignored.
		/// </summary>
		public void MoveDown(int i)
		{
			if ( i>=0 && i<m_LeagueStanding.Length-1 )
			{
				Standing temp0 = m_LeagueStanding[i] ;
				m_LeagueStanding[i] = m_LeagueStanding[i+1] ;
				m_LeagueStanding[i+1] = temp0 ;

				int swap = m_LeagueStanding[i].m_num_wins ;
				m_LeagueStanding[i].m_num_wins = m_LeagueStanding[i+1].m_num_wins ;
				m_LeagueStanding[i+1].m_num_wins = swap ;
			}
		}
	}
	public class ClassificaList : IdArrayList
	{
		/// <summary>
		/// Only squad-0 entries that have played start a ranking, so each group yields at most one
		/// Classifica. Rankings of two or fewer teams are dropped.
		/// </summary>
		public ClassificaList(StandingList standings) : base(typeof(Classifica))
		{
			foreach ( Standing s in standings )
			{
				if ( s.m_Rtsg.SquadId==0 && s.Played()!=0 )
				{
					Classifica c = new Classifica(standings,s.m_Rtsg);
					if ( c.m_LeagueStanding.Length>2 )
						InsertId(c);
				}
			}
		}
		public void LinkTournament(TournamentList tournaments)
		{
			foreach( Classifica c in this )
			{
				c.LinkTournament(tournaments);
			}
		}
	}
}
