/*
 * Builds a sample career save, then opens it as the career editor does: the game archive and both
 * databases first, then the career file and its lists. The tests check loaded values and the links
 * between lists. They also cover save-and-reopen round trips, string pointers that point into the
 * database, standings order and fixture game numbers. All state lives in the static
 * FifaEnvironment, so each test instance opens it in its constructor and closes it in Dispose.
 * SaveAndReopen writes lists back into tables and then to disk before reopening, so its assertions
 * read what was saved.
 */
using System;
using System.IO;
using FifaLibrary08;
using Xunit;
using Record = FifaLibrary08.Record;

namespace Tests
{
	/// <summary>
	/// The career save: opened after the game database as the career editor opens it,
	/// edited, saved and opened again; then the rules under it.
	/// </summary>
	public class CareerTests : IDisposable
	{
		/// <summary>
		/// The lists LoadCareerLists builds from the save on every Open; a list left out here is
		/// not loaded after a reopen.
		/// </summary>
		private const EFifaObjects c_Lists = EFifaObjects.FifaManager | EFifaObjects.FifaPlayer | EFifaObjects.FifaTeam |
			EFifaObjects.FifaCountry | EFifaObjects.FifaLeague | EFifaObjects.FifaTournament | EFifaObjects.FifaSponsor |
			EFifaObjects.FifaKit | EFifaObjects.FifaFixtures | EFifaObjects.FifaFormation | EFifaObjects.FifaRole |
			EFifaObjects.FifaColor | EFifaObjects.FifaStadium;

		private readonly GameFolder m_Game = new GameFolder();
		/// <summary>
		/// Path of career.sav in the sample data folder; every reopen reads this one file.
		/// </summary>
		private readonly string m_Save;

		public CareerTests()
		{
			// WriteCareerSave also adds texts to eng.db and saves it, so it must run before Open
			// reads the language database.
			m_Save = GameFolder.WriteCareerSave(m_Game.Data);
			Open();
		}

		public void Dispose()
		{
			// Closing resets the shared environment, so the next test's Initialize starts clean;
			// messages are switched back on because Open switched them off.
			FifaEnvironment.Close();
			FifaEnvironment.UserMessages.EnableMessages(true);
		}

		private void Open()
		{
			FifaEnvironment.Initialize();
			// With messages off, a failing open returns false to the Assert instead of raising a
			// message.
			FifaEnvironment.UserMessages.EnableMessages(false);
			Assert.True(FifaEnvironment.OpenFat() && FifaEnvironment.OpenFifaDb() && FifaEnvironment.OpenLangDb());
			// The career file is opened only after fifa.db, since a CareerFile is built over the
			// game database (as the string test shows).
			FifaEnvironment.CareerFileName = m_Save;
			Assert.True(FifaEnvironment.OpenCareerFile());
			FifaEnvironment.LoadCareerLists(c_Lists);
		}

		private void SaveAndReopen()
		{
			// The lists' edits are first written into the career tables; only then is the file
			// written, so it holds them.
			FifaEnvironment.SaveCareerLists();
			FifaEnvironment.SaveCareer();
			FifaEnvironment.Close();
			Open();
		}

		/// <summary>
		/// SearchId returns an IdObject, and the cast throws if the id belongs to another type.
		/// </summary>
		private static T Get<T>(IdArrayList list, int id) where T : IdObject
		{
			return (T)list.SearchId(id);
		}

		/// <summary>
		/// Day of August 2007 plus an index within that day; for example GameNumber(18, 1) is the
		/// second game on 18 Aug.
		/// </summary>
		private static int GameNumber(int day, int index)
		{
			return Fixture.CreateGameNumber(index, new DateTime(2007, 8, day));
		}

		[Fact]
		public void OpeningLoadsAndLinksEveryCareerList()
		{
			Manager boss = (Manager)FifaEnvironment.Managers[0];
			Assert.Equal("Bill Boss", boss.ToString());
			// Assert.Same shows that ids in the save were resolved to the very objects in the
			// loaded lists.
			Assert.Same(FifaEnvironment.Teams.SearchId(1), boss.m_Team);
			Assert.Same(FifaEnvironment.Countries.SearchId(1), boss.m_BornCountry);
			Assert.Same(FifaEnvironment.Tournaments.SearchId(1), boss.m_LeagueTournament);
			Assert.Same(boss.m_LeagueTournament, boss.m_CupTournament);
			Assert.Same(FifaEnvironment.Sponsors.SearchId(2), boss.m_Sponsor);
			// Values are compared boxed, so 1500f must be a float to equal the float m_pergame.
			Assert.Equal(new object[] { 2, 3, 1500f, 1 }, new object[] { boss.m_leagueexpectation, boss.m_cupexpectation, boss.m_pergame, boss.m_leaguecondition });
			Assert.Same(FifaEnvironment.Teams.SearchId(2), ((Manager)FifaEnvironment.Managers[1]).m_Team);
			// Today's number is the manager's last game number, 11 Aug index 0.
			Assert.Equal(GameNumber(11, 0), Fixture.TodayGameNumber);
			Assert.Equal(new DateTime(2007, 8, 11), Fixture.TodayGameDate);

			// Once loaded, the career lists replace the main lists rather than sitting beside
			// them.
			Assert.Same(FifaEnvironment.CareerPlayers, FifaEnvironment.Players);
			CareerPlayer keeper = Get<CareerPlayer>(FifaEnvironment.Players, 1), middleton = Get<CareerPlayer>(FifaEnvironment.Players, 3);
			Assert.True(keeper.m_HasStats && keeper.m_HasContract);
			Assert.Equal(new object[] { 7, 10, 60, 1000f, 1, 10, 1, 61 }, new object[] { keeper.m_goals, keeper.m_appearances, keeper.m_form,
				keeper.m_wage, keeper.m_contract_status, keeper.m_level_up_xp, keeper.m_acceleration_delta, keeper.m_seasons[0] });
			Assert.Equal(new object[] { 18, 4, "MIDDLETON" }, new object[] { middleton.m_injurytype, middleton.m_injurydaysout, middleton.m_jerseyname });
			// Player 8 has no playerstats or contract row in the save, so both flags stay false.
			Assert.False(Get<CareerPlayer>(FifaEnvironment.Players, 8).m_HasStats || Get<CareerPlayer>(FifaEnvironment.Players, 8).m_HasContract);
			Assert.Contains(FifaEnvironment.Teams.SearchId(1), keeper.m_PlayingForTeams.ToArray());

			Assert.Same(FifaEnvironment.CareerTeams, FifaEnvironment.Teams);
			CareerTeam rovers = Get<CareerTeam>(FifaEnvironment.Teams, 2), city = Get<CareerTeam>(FifaEnvironment.Teams, 3);
			// Only team 2 was copied into the save's teams table; team 3 exists only in the
			// database.
			Assert.True(rovers.IsInCareer && !city.IsInCareer);
			Assert.Equal(new[] { 71, 65 }, new[] { rovers.m_overallrating, city.m_overallrating });
			CareerTeam united = Get<CareerTeam>(FifaEnvironment.Teams, 1);
			Assert.Equal(new[] { 9, 7 }, new[] { united.m_updated_internationalprestige, united.m_updated_domesticprestige });
			Assert.Equal(7, Get<Kit>(FifaEnvironment.Kits, Kit.KitId(1, 0)).m_jerseycolor1);
			Assert.Equal(4, Get<Kit>(FifaEnvironment.Kits, Kit.KitId(2, 0)).m_jerseycolor1);
			Assert.Equal("Career 4-4-2", Get<Formation>(FifaEnvironment.Formations, 11).ToString());
			Assert.NotNull(FifaEnvironment.Formations.SearchId(800));

			Assert.Equal(3, FifaEnvironment.Fixtures.Count);
			Fixture last = (Fixture)FifaEnvironment.Fixtures[2];
			Assert.Equal(GameNumber(18, 1), last.m_game_number);
			Assert.Same(FifaEnvironment.Teams.SearchId(2), last.m_HomeTeam);
			Classifica table = (Classifica)FifaEnvironment.Classificas[0];
			Assert.Same(FifaEnvironment.Tournaments.SearchId(1), table.m_Tournament);
			// The table lists teams by the wins written into the save: 3, 2 and 1 for teams 1, 2
			// and 3.
			Assert.Equal(new[] { 1, 2, 3 }, Array.ConvertAll(table.m_LeagueStanding, s => s.m_Team.Id));
			Assert.Equal(2, FifaEnvironment.Sponsors.Count);
		}

		[Fact]
		public void EditsAreSavedAndTheRestOfTheSaveIsKept()
		{
			Manager boss = (Manager)FifaEnvironment.Managers[0];
			boss.m_surname = "Chief";
			boss.m_upgrade_str = 3;
			boss.m_leagueexpectation = 4;
			boss.m_pergame = 2500;
			CareerPlayer middleton = Get<CareerPlayer>(FifaEnvironment.Players, 3);
			middleton.m_goals = 12;
			middleton.m_wage = 4500;
			middleton.m_surname = "Middle";
			Get<Standing>(FifaEnvironment.Standings, 0x100001).m_num_goals_for = 9;

			SaveAndReopen();
			boss = (Manager)FifaEnvironment.Managers[0];
			// The cup expectation and last game number were not edited; they check that untouched
			// fields survive the round trip.
			Assert.Equal(new object[] { "Bill Chief", 3, 4, 2500f, 3, GameNumber(11, 0) }, new object[] { boss.ToString(), boss.m_upgrade_str,
				boss.m_leagueexpectation, boss.m_pergame, boss.m_cupexpectation, boss.m_last_game_number });
			middleton = Get<CareerPlayer>(FifaEnvironment.Players, 3);
			Assert.Equal(new object[] { 12, 4500f, "Middle", 18, 63 }, new object[] { middleton.m_goals, middleton.m_wage, middleton.m_surname,
				middleton.m_injurytype, middleton.m_seasons[0] });
			CareerPlayer fullback = Get<CareerPlayer>(FifaEnvironment.Players, 2);
			// Player 2 was never edited, yet his xp, grown attribute and history rows are written
			// again.
			Assert.Equal(new[] { 20, 2, 62 }, new[] { fullback.m_level_up_xp, fullback.m_acceleration_delta, fullback.m_seasons[0] });
			Assert.Equal(9, Get<Standing>(FifaEnvironment.Standings, 0x100001).m_num_goals_for);
			Assert.Equal("Carl Cpu", FifaEnvironment.Managers[1].ToString());

			CareerFile save = FifaEnvironment.CareerFile;
			// No list loads the transfer list, so its row is read straight from the table to show
			// that it was kept.
			Record transfer = save.CareerTables[CTI.career_transfer_list].Records[0], prestige = save.CareerTables[CTI.career_team_prestige].Records[0];
			Assert.Equal(new[] { 8, 3, 1, 1, 9, 7 }, new[] { transfer.KeyField[0], transfer.IntField[0], transfer.IntField[1], prestige.KeyField[0], prestige.IntField[0], prestige.IntField[1] });
			Assert.Equal(3, FifaEnvironment.Fixtures.Count);
			Assert.Equal(8, FifaEnvironment.Players.Count);

			// A player whose asset id is 0 gets no rows, and no row is left over after the others.
			Get<CareerPlayer>(FifaEnvironment.Players, 2).m_assetid = 0;
			// Setting player 2's asset id to 0 drops him at save time, and the player count falls
			// from 8 to 7.
			SaveAndReopen();
			Assert.Equal(7, FifaEnvironment.Players.Count);
			Assert.Null(FifaEnvironment.Players.SearchId(2));
		}

		[Fact]
		public void AReorderedSimulatedTableIsSavedInItsNewOrder()
		{
			Classifica table = (Classifica)FifaEnvironment.Classificas[0];
			Assert.True(table.IsSimulated());
			// MoveDown(0) gives 2, 1, 3, and MoveUp(2) then gives 2, 3, 1.
			table.MoveDown(0);
			table.MoveUp(2);
			Assert.Equal(new[] { 2, 3, 1 }, Array.ConvertAll(table.m_LeagueStanding, s => s.m_Team.Id));
			// Wins follow the place, not the team: the simulated table gives 3, 2, 1 down the new
			// order.
			Assert.Equal(new[] { 3, 2, 1 }, Array.ConvertAll(table.m_LeagueStanding, s => s.m_num_wins));

			SaveAndReopen();
			table = (Classifica)FifaEnvironment.Classificas[0];
			Assert.Equal(new[] { 2, 3, 1 }, Array.ConvertAll(table.m_LeagueStanding, s => s.m_Team.Id));
		}

		/// <summary>
		/// A save's string pointer with a top byte names its own string; without one it names the
		/// database record with the same keys: the same pointer shares its string, another one
		/// leaves the field empty until Recover, and a record the database lacks cannot recover.
		/// </summary>
		[Fact]
		public void SaveStringsAreLocalOrTheDatabaseRecordsStrings()
		{
			Table dbPlayers = FifaEnvironment.FifaDb.Table[TI.players];
			// A separate file holding only players rows, so the patches below touch none of
			// career.sav.
			CareerFile save = new CareerFile(Path.Combine(m_Game.Data, "strings.sav"), FifaEnvironment.FifaDb, null);
			Record[] rows = save.CareerTables[CTI.players].ResizeRecords(3);
			for (int i = 0; i < 3; i++)
			{
				// Rows 0 and 1 get keys 4 and 5 (set just below); row 2 gets 99, which the
				// database lacks.
				rows[i].KeyField[0] = i == 2 ? 99 : 4;
				rows[i].StringField[0] = "Own" + i;
			}
			rows[1].KeyField[0] = 5;
			save.Save(Path.Combine(m_Game.Data, "strings.sav"));
			CareerTable players = new CareerFile(Path.Combine(m_Game.Data, "strings.sav"), FifaEnvironment.FifaDb, null).CareerTables[CTI.players];
			Assert.Equal("Own0", players.CareerRecords[0].StringField[0]);

			using (BinaryWriter w = new BinaryWriter(File.OpenWrite(Path.Combine(m_Game.Data, "strings.sav"))))
			{
				// The three records end at StringBasePointer; skipping 4 bytes for each key and
				// float field reaches row 0's first string pointer.
				int size = players.TableDescriptor.RecordSize, first = players.StringBasePointer - 3 * size + 4 * (players.TableDescriptor.NKeyFields + players.TableDescriptor.NFloatFields);
				Record steve = dbPlayers.SearchByKeys(players.CareerRecords[0]), tom = dbPlayers.SearchByKeys(players.CareerRecords[1]);
				w.Seek(first, SeekOrigin.Begin);
				// Row 0 gets Steve's exact database pointers, so it reads "Steve" and "Striker"
				// and is Correct.
				w.Write(steve.PtrToStringField[0]);
				w.Write(steve.PtrToStringField[1]);
				w.Seek(first + size, SeekOrigin.Begin);
				// A pointer one past Tom's matches no database pointer, so row 1 reads empty but
				// Recoverable; Recover then gives "Tom" and "Winger".
				w.Write(tom.PtrToStringField[0] + 1);
				w.Seek(first + 2 * size, SeekOrigin.Begin);
				// Tom's exact pointer, but key 99 has no database record, so row 2 stays empty
				// even after Recover.
				w.Write(tom.PtrToStringField[0]);
			}
			CareerRecord[] read = new CareerFile(Path.Combine(m_Game.Data, "strings.sav"), FifaEnvironment.FifaDb, null).CareerTables[CTI.players].CareerRecords;
			Assert.Equal(new[] { "Steve", "Striker" }, read[0].StringField);
			Assert.Equal(new object[] { RecoverableState.Values.Correct, "", RecoverableState.Values.Recoverable, "", RecoverableState.Values.NotRecoverable },
				new object[] { read[0].RecoverableState.value, read[1].StringField[0], read[1].RecoverableState.value, read[2].StringField[0], read[2].RecoverableState.value });
			read[1].Recover();
			read[2].Recover();
			Assert.Equal(new[] { "Tom", "Winger", "" }, new[] { read[1].StringField[0], read[1].StringField[1], read[2].StringField[0] });
		}

		/// <summary>
		/// Points, then goal difference, rank a table; full ties keep their order. A table of wins
		/// alone is simulated and forced to one win less per place; two teams or no game make no
		/// table.
		/// </summary>
		[Fact]
		public void StandingsOrder()
		{
			StandingList list = new StandingList(typeof(Standing));
			// Each row holds the team id and then the values written to int fields 4, 5, 7 and 8;
			// fields 4 and 5 are the wins and draws that the loops below clear.
			int[][] rows = { new[] { 1, 1, 0, 2, 1 }, new[] { 2, 2, 2, 0, 0 }, new[] { 3, 2, 2, 1, 0 }, new[] { 4, 1, 0, 4, 4 } };
			foreach (int[] row in rows)
			{
				Record r = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.team_lookup]);
				// Every key shares the 0x200000 base passed to Rtsg below.
				r.KeyField[0] = 0x200000 + row[0] - 1;
				r.IntField[0] = row[0];
				r.IntField[4] = row[1];
				r.IntField[5] = row[2];
				r.IntField[7] = row[3];
				r.IntField[8] = row[4];
				list.Add(new Standing(r));
			}
			// Teams 3 and 2 tie on wins and draws, and 1 minus 0 beats 0 minus 0; teams 1 and 4
			// tie, and 2 minus 1 beats 4 minus 4.
			Assert.Equal(new[] { 3, 2, 1, 4 }, Array.ConvertAll(list.SortByPoints(), s => s.m_team_id));
			Classifica table = new Classifica(list, new Rtsg(0x200000));
			Assert.False(table.IsSimulated());
			// With draws present the table is a real one, and ClassificaList finds a single table.
			Assert.Single(new ClassificaList(list));

			foreach (Standing s in list)
				s.m_num_draws = 0;
			table = new Classifica(list, new Rtsg(0x200000));
			Assert.True(table.IsSimulated());
			// With draws cleared, only wins vary, so the table is simulated: the top team keeps 2
			// and each place drops one, down to -1.
			Assert.Equal(new[] { 2, 1, 0, -1 }, Array.ConvertAll(table.m_LeagueStanding, s => s.m_num_wins));
			list.RemoveRange(2, 2);
			// Only two teams are left, which makes no table.
			Assert.Empty(new ClassificaList(list));
			foreach (Standing s in list)
				s.m_num_wins = 0;
			// With no wins at all, no game has been played, so the table is not simulated.
			Assert.False(new Classifica(list, new Rtsg(0x200000)).IsSimulated());
		}

		/// <summary>
		/// A game number is the date above ten bits of index; today's number orders the fixtures
		/// into past and future (none yet: the first date, index 0); only future fixtures move, to
		/// the end of the new day, and the day they left closes up.
		/// </summary>
		[Fact]
		public void FixtureGameNumbers()
		{
			// The index keeps only its low ten bits: 1029 - 1024 = 5.
			int number = Fixture.CreateGameNumber(1029, new DateTime(2007, 8, 18));
			Assert.Equal(new object[] { new DateTime(2007, 8, 18), 5 }, new object[] { Fixture.ExtractDateFromGameNumber(number), Fixture.ExtractIndexFromGameNumber(number) });
			Fixture played = (Fixture)FifaEnvironment.Fixtures[0], first = (Fixture)FifaEnvironment.Fixtures[1], second = (Fixture)FifaEnvironment.Fixtures[2];
			// Played equals today's number (11 Aug, index 0), so it is neither past nor future.
			Assert.False(played.IsPast() || played.IsFuture());
			// Setting 0 resets today to the first date, index 0.
			Fixture.TodayGameNumber = 0;
			Assert.Equal(GameNumber(11, 0), Fixture.TodayGameNumber);
			// Today is now 11 Aug index 1, so played (index 0) is past and first (18 Aug) is
			// future.
			Fixture.TodayGameNumber = GameNumber(11, 1);
			Assert.True(played.IsPast() && first.IsFuture());

			// Played is past, so ChangeDate leaves its number unchanged.
			FifaEnvironment.Fixtures.ChangeDate(played, new DateTime(2007, 8, 25));
			// First moves to the end of 11 Aug (index 1, after played), and second closes up from
			// index 1 to 0 on 18 Aug.
			FifaEnvironment.Fixtures.ChangeDate(first, new DateTime(2007, 8, 11));
			Assert.Equal(new[] { GameNumber(11, 0), GameNumber(11, 1), GameNumber(18, 0) }, new[] { played.m_game_number, first.m_game_number, second.m_game_number });
			Assert.Same(first, FifaEnvironment.Fixtures[1]);
			FifaEnvironment.Fixtures.ComputeGamesLeft();
			// The games left count down in list order: 3, 2, 1.
			Assert.Equal(new[] { 3, 2, 1 }, new[] { played.m_num_games_left_in_group, first.m_num_games_left_in_group, second.m_num_games_left_in_group });
		}
	}
}
