using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FifaLibrary08;
using Microsoft.Win32;
using Xunit;
using Record = FifaLibrary08.Record;

namespace Tests
{
	/// <summary>
	/// The game database and its object model, through FifaEnvironment as the programs
	/// call it (the sample rows are listed in GameFolder.Database.cs), then the rules underneath.
	/// </summary>
	public class DatabaseTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from its own GameFolder
		/// and edits never carry over.
		/// </summary>
		private readonly GameFolder m_Game = new GameFolder();

		/// <summary>
		/// FifaEnvironment is reached only through static calls, so its state is shared by the
		/// whole process.
		/// </summary>
		public DatabaseTests()
		{
			// Messages are switched on and off for the whole process; these tests expect them shown.
			new UserMessage().EnableMessages(true);
		}

		private string FifaDb
		{
			get { return Path.Combine(m_Game.Data, "cmn", "fifa.db"); }
		}

		private string LangDb
		{
			get { return Path.Combine(m_Game.Data, "cmn", "fe", "eng.db"); }
		}

		/// <summary>
		/// Closes the static environment so the next test does not find this test's databases still
		/// open.
		/// </summary>
		public void Dispose()
		{
			FifaEnvironment.Close();
		}

		/// <summary>
		/// Opens the sample game as 001 and 007 do; no message may show on the way.
		/// </summary>
		private static void Open()
		{
			// Ui.Answering returns the caption of each message shown while the delegate runs; an
			// empty result means none appeared.
			Assert.Empty(Ui.Answering(delegate
			{
				FifaEnvironment.Initialize();
				Assert.True(FifaEnvironment.OpenFat());
				Assert.True(FifaEnvironment.OpenFifaDb());
				Assert.True(FifaEnvironment.OpenLangDb());
				FifaEnvironment.LoadLists();
			}));
		}

		/// <summary>
		/// SaveLists runs first, so the object edits are in the tables before SaveFifaDb and
		/// SaveLangDb write the files.
		/// </summary>
		private static void SaveAndClose()
		{
			FifaEnvironment.SaveLists();
			FifaEnvironment.SaveFifaDb();
			FifaEnvironment.SaveLangDb();
			FifaEnvironment.Close();
		}

		/// <summary>
		/// The cast throws InvalidCastException if the id belongs to an object of another type.
		/// </summary>
		private static T Get<T>(IdArrayList list, int id) where T : IdObject
		{
			return (T)list.SearchId(id);
		}

		private static int[] Ids(System.Collections.IEnumerable list)
		{
			return list.Cast<IdObject>().Select(o => o.Id).ToArray();
		}

		/// <summary>
		/// Both files go into one DataSet, so a single Diff also covers the language table (see the
		/// "language 20000012" line).
		/// </summary>
		private DataSet Tables()
		{
			DataSet set = new DbFile(FifaDb).ConvertToDataSet();
			set.Merge(new DbFile(LangDb).ConvertToDataSet());
			return set;
		}

		/// <summary>
		/// Each changed cell as "table key column: old > new", each changed row count as "table rows".
		/// </summary>
		private static string[] Diff(DataSet a, DataSet b)
		{
			List<string> d = new List<string>();
			foreach (DataTable x in a.Tables)
			{
				DataTable y = b.Tables[x.TableName];
				// If the counts differ, only "rows" is reported; the cells of that table are not
				// compared.
				if (x.Rows.Count != y.Rows.Count)
					d.Add(x.TableName + " rows");
				else
					for (int r = 0; r < x.Rows.Count; r++)
						for (int c = 0; c < x.Columns.Count; c++)
							if (!Equals(x.Rows[r][c], y.Rows[r][c]))
								d.Add(x.TableName + " " + x.Rows[r][0] + " " + x.Columns[c].ColumnName + ": " + x.Rows[r][c] + " > " + y.Rows[r][c]);
			}
			return d.ToArray();
		}

		[Fact]
		public void EverythingLoadsAndIsLinked()
		{
			Open();
			// These are the sample rows. Id 100 lies well past 3, which leaves gaps for the id
			// tests below.
			Assert.Equal(new[] { 1, 2, 3, 100 }, Ids(FifaEnvironment.Teams));
			Assert.Equal(Enumerable.Range(1, 8), Ids(FifaEnvironment.Players));
			Team north = Get<Team>(FifaEnvironment.Teams, 1), national = Get<Team>(FifaEnvironment.Teams, 100);
			Country northland = FifaEnvironment.Countries.SearchCountry(1);
			League league = Get<League>(FifaEnvironment.Leagues, 1);
			Stadium park = Get<Stadium>(FifaEnvironment.Stadiums, 1);
			Player middleton = Get<Player>(FifaEnvironment.Players, 3);

			Assert.Equal("Northfield United", north.ToString());
			Assert.Equal("Northfield", north.m_ShortName);
			Assert.Equal(new[] { 1, 2, 3 }, north.m_Roster.Cast<TeamPlayer>().Select(p => p.m_Player.Id));
			Assert.Equal(new[] { 10, 11, 12 }, Ids(north.m_KitList));
			Assert.Same(league, north.m_League);
			Assert.Same(northland, north.m_Country);
			Assert.Same(park, north.m_Stadium);
			Assert.Same(north, park.m_HomeTeam);
			Assert.Same(Get<Team>(FifaEnvironment.Teams, 2), north.m_OpponentTeam);
			Assert.Same(middleton, north.m_PlayerCaptain);
			Assert.Same(north, north.m_DefaultFormation.m_Team);
			Assert.Same(FifaEnvironment.Roles[18], north.m_Formation.PlayingRoles[7].Role);

			Assert.Same(national, northland.m_NationalTeam);
			Assert.Same(northland, national.m_Country);
			Assert.Same(northland, league.m_Country);
			Assert.Equal(new[] { 1, 2, 3 }, Ids(league.m_PlayingTeams));
			Assert.Equal(new[] { north, national }, middleton.m_PlayingForTeams.Cast<Team>());
			Assert.Same(northland, middleton.m_Country);
			Assert.Equal("MIDDLETON", middleton.m_jerseyname);
			// Player 8 is the only sample player in no team.
			Assert.Equal(new[] { 8 }, Ids(FifaEnvironment.Players.Filter(new FreeAgent())));
			Assert.Equal(new[] { 5, 6, 7 }, Ids(FifaEnvironment.Players.Filter(FifaEnvironment.Countries.SearchCountry(2))));

			Assert.Equal(Color.FromArgb(255, 165, 0), FifaEnvironment.Colors[6].Color);
			Assert.Equal(3, FifaEnvironment.Kits.GetKit(1, 0).m_jerseycolor1);
			Assert.Same(FifaEnvironment.Kits, RefereeList.s_RefereeKits);
			Assert.Same(northland, Get<Referee>(FifaEnvironment.Referees, 1).m_Country);
			Assert.Equal("Acme", FifaEnvironment.Sponsors[0].ToString());
			Tournament cup = Get<Tournament>(FifaEnvironment.Tournaments, 1);
			Assert.Same(league, cup.m_League);
			Assert.Same(northland, cup.m_Country);
			Assert.Same(park, cup.m_FinalStadium);
			Assert.Equal("Eastbridge City", FifaEnvironment.Tournaments.SearchSquad(new Rtsg(0x100002)).m_MediumName);
		}

		[Fact]
		public void EditsAreSavedAndTheRestIsKept()
		{
			// The snapshot is taken before Open, so the diff shows only what the save wrote.
			DataSet before = Tables();
			Open();
			Team north = Get<Team>(FifaEnvironment.Teams, 1);
			// Both fields are set: the expected diff shows the name changing in the teams table
			// and in the language string.
			north.m_Name = north.m_teamname = "Northfield Athletic";
			Get<Player>(FifaEnvironment.Players, 3).m_acceleration = 60;
			FifaEnvironment.Kits.GetKit(1, 0).m_jerseycolor1 = 4;
			SaveAndClose();

			Assert.Equal(new[] { "teams 1 teamname: Northfield United > Northfield Athletic", "teamkits 1 jerseycolor1: 3 > 4",
				"players 3 acceleration: 87 > 60", "language 20000012 string: Northfield United > Northfield Athletic" }, Diff(before, Tables()));
			Open();
			Assert.Equal("Northfield Athletic", FifaEnvironment.Teams.SearchId(1).ToString());
			Assert.Equal(60, Get<Player>(FifaEnvironment.Players, 3).m_acceleration);
			// Colour numbers start at 1, so jerseycolor1 4 reads Colors[3], blue.
			Assert.Equal(Color.FromArgb(0, 0, 255), FifaEnvironment.Colors[Get<Team>(FifaEnvironment.Teams, 1).GetKit(0).m_jerseycolor1 - 1].Color);
		}

		[Fact]
		public void ListsCreateCloneAndDeleteObjects()
		{
			Open();
			TeamList teams = FifaEnvironment.Teams;
			PlayerList players = FifaEnvironment.Players;
			// With teams 1, 2, 3 and 100, the lowest free id is 4. The clone takes 9, after
			// players 1 to 8.
			Team created = (Team)teams.CreateNewId();
			Player clone = (Player)players.CloneId(players.SearchId(3));
			created.AddTeamPlayer(clone);
			Assert.Equal(4, created.Id);
			Assert.Equal(9, clone.Id);
			// The clone keeps the source's attributes but plays only for the team it was added to;
			// player 3 still has its own two teams.
			Assert.Equal(87, clone.m_acceleration);
			Assert.Equal(new[] { created }, clone.m_PlayingForTeams.Cast<Team>());
			Assert.Equal(2, Get<Player>(players, 3).m_PlayingForTeams.Count);

			teams.DeleteTeam(Get<Team>(teams, 3));
			players.DeletePlayer(Get<Player>(players, 5));
			Assert.Empty(Get<Player>(players, 6).m_PlayingForTeams);
			Assert.Equal(new[] { 1, 2 }, Ids(Get<League>(FifaEnvironment.Leagues, 1).m_PlayingTeams));
			Assert.Equal(new[] { 4 }, Get<Team>(teams, 2).m_Roster.Cast<TeamPlayer>().Select(p => p.m_Player.Id));
			SaveAndClose();

			Open();
			Assert.Equal(new[] { 1, 2, 4, 100 }, Ids(FifaEnvironment.Teams));
			Assert.Equal(new[] { 1, 2, 3, 4, 6, 7, 8, 9 }, Ids(FifaEnvironment.Players));
			Team reloaded = Get<Team>(FifaEnvironment.Teams, 4);
			Assert.Equal("Team 4", reloaded.ToString());
			Assert.Equal(new[] { 9 }, reloaded.m_Roster.Cast<TeamPlayer>().Select(p => p.m_Player.Id));
			Assert.Equal("Middleton", Get<Player>(FifaEnvironment.Players, 9).m_surname);
			Assert.Equal(new[] { 1, 2 }, Ids(Get<League>(FifaEnvironment.Leagues, 1).m_PlayingTeams));
			// Deleting the objects also removed their link rows. The first key holds the team and
			// the second the player.
			Assert.DoesNotContain(FifaEnvironment.FifaDb.Table[TI.teamplayerlinks].Records, r => r.KeyField[0] == 3 || r.KeyField[1] == 5);
		}

		[Fact]
		public void IdsComeFromTheDescriptorRangesAndTheLowestFreeId()
		{
			Open();
			// Ranges come from the table descriptors: 0x1FFFF is 131071 and 0x3FFFF is 262143.
			Assert.Equal(new[] { 1, 0x1FFFF }, new[] { FifaEnvironment.Teams.MinId, FifaEnvironment.Teams.MaxId });
			Assert.Equal(new[] { 1, 0x3FFFF }, new[] { FifaEnvironment.Players.MinId, FifaEnvironment.Players.MaxId });
			Assert.Equal(new[] { 1, 127 }, new[] { FifaEnvironment.Countries.MinId, FifaEnvironment.Countries.MaxId });
			Assert.Equal(new[] { 1, 511 }, new[] { FifaEnvironment.Stadiums.MinId, FifaEnvironment.Stadiums.MaxId });
			Assert.Equal(new[] { 1, 50 }, new[] { FifaEnvironment.Sponsors.MinId, FifaEnvironment.Sponsors.MaxId });
			Assert.Equal(4, FifaEnvironment.Teams.GetNewId());
			FifaEnvironment.Teams.RemoveId(2);
			// GetNewId returns the lowest free id, not one past the highest: once 2 is freed, it
			// comes before 4.
			Assert.Equal(2, FifaEnvironment.Teams.GetNewId());

			IdArrayList full = new IdArrayList(typeof(Country));
			full.MinId = 1;
			full.MaxId = 2;
			// InsertId keeps the list ordered by id, whatever the insertion order.
			full.InsertId(new Country(2));
			full.InsertId(new Country(1));
			Assert.Equal(new[] { 1, 2 }, Ids(full));
			// With every id from MinId to MaxId in use, GetNewId gives -1, and CreateNewId and
			// CloneId give null.
			Assert.Equal(-1, full.GetNewId());
			Assert.Null(full.CreateNewId());
			Assert.Null(full.CloneId(full.SearchId(1)));
		}

		[Fact]
		public void IntFieldsOutsideTheirRangeAreReportedAndClamped()
		{
			DbFile db = new DbFile(FifaDb);
			TI.InitTIAsFIFA08(db);
			Record r = db.Table[TI.teams].Records[0];
			r.IntField[1] = 40;
			r.IntField[3] = 0;
			db.Save(FifaDb);
			// Load returns false when a value is outside its range, but it still loads the
			// records.
			Assert.False(db.Load(FifaDb));
			r = db.Table[TI.teams].Records[0];
			// IntField keeps the stored value. GetAndCheckIntField clamps it to the field's range:
			// 40 becomes 31 and 0 becomes 1.
			Assert.Equal(new[] { 40, 31, 0, 1 }, new[] { r.IntField[1], r.GetAndCheckIntField(1), r.IntField[3], r.GetAndCheckIntField(3) });
			Open();
			Assert.Equal(31, Get<Team>(FifaEnvironment.Teams, 1).m_balltype);
		}

		[Fact]
		public void RecordStringsFollowPartTwoAndMoveWithLongerNames()
		{
			DbFile db = new DbFile(FifaDb);
			TI.InitTIAsFIFA08(db);
			TableDescriptor last = db.TableDescriptor[db.NTables - 1];
			// Part two ends after the last column name of the last table plus its zero terminator.
			// The first record string starts there.
			int end = last.BasePartII + last.PtrToColumnName[last.NColumns - 1] + last.ColumnName[last.NColumns - 1].Length + 1;
			Record[] teams = db.Table[TI.teams].Records;
			Assert.Equal(end, teams[0].PtrToStringField[0]);
			// Strings follow each other with a zero terminator: 17 characters plus 1 puts the next
			// one 18 bytes on.
			Assert.Equal(teams[0].PtrToStringField[0] + "Northfield United".Length + 1, teams[1].PtrToStringField[0]);
			int stadium = db.Table[TI.stadiums].Records[0].PtrToStringField[0];

			teams[0].StringField[0] = "Northfield United Football";
			string copy = FifaDb + ".copy";
			db.Save(copy);
			DbFile saved = new DbFile(copy);
			// The new name is 26 characters instead of 17, so every later string, the stadium's
			// included, moves 9 bytes.
			Assert.Equal(stadium + 9, saved.Table[TI.stadiums].Records[0].PtrToStringField[0]);
			Assert.Equal(new[] { "Northfield United Football", "Southport Rovers" }, saved.Table[TI.teams].Records.Take(2).Select(x => x.StringField[0]));
			Assert.Equal("Northfield Park", saved.Table[TI.stadiums].Records[0].StringField[0]);
		}

		[Fact]
		public void DatabaseFilesRoundTripByteForByte()
		{
			foreach (string file in new[] { FifaDb, LangDb })
			{
				// Loading and saving an unchanged file must give the same bytes, or untouched data
				// would change on each save.
				new DbFile(file).Save(file + ".copy");
				Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(file + ".copy"));
			}
		}

		[Fact]
		public void ExpandRaisesTheLimitsOnce()
		{
			DbFile db = new DbFile(FifaDb);
			TI.InitTIAsFIFA08(db);
			// Expand returns false when it raises the limits and true when they were already
			// raised. A file saved after expanding still reports true on reload.
			Assert.False(db.Expand());
			Assert.Equal(0x200, db.Table[TI.teams].TableDescriptor.MaxValues[1]);
			Assert.Equal(0x80000, db.Table[TI.players].TableDescriptor.MaxValues[82]);
			Assert.True(db.Expand());
			// 0x150 is 336, well above the 31 this field is clamped to under the sample's own
			// limits.
			db.Table[TI.teams].Records[0].IntField[1] = 0x150;
			db.Save(FifaDb);
			DbFile saved = new DbFile(FifaDb);
			Assert.True(saved.Expand());
			Assert.Equal(0x150, saved.Table[TI.teams].Records[0].GetAndCheckIntField(1));
		}

		[Fact]
		public void DataSetConversionWorksBothWays()
		{
			DbFile db = new DbFile(FifaDb);
			TI.InitTIAsFIFA08(db);
			DataSet set = db.ConvertToDataSet();
			Assert.Equal(79, set.Tables.Count);
			Assert.Equal(new object[] { 1, "Northfield United", 1, 1 }, set.Tables["teams"].Rows[0].ItemArray.Take(4));
			// Rows come out in table order, not in the order the keys are given.
			Assert.Equal(new object[] { 1, 3 }, db.Table[TI.teams].ConvertToDataTable(new[] { 3, 1 }).Rows.Cast<DataRow>().Select(r => r[0]));
			Assert.Equal(new object[] { 5, 6, 7 }, db.Table[TI.players].ConvertToDataTableUsingIntField(new[] { 2 }, FI.players_nationality).Rows.Cast<DataRow>().Select(r => r[0]));

			// Converting back unchanged must also give identical bytes.
			db.ConvertFromDataSet(set);
			db.Save(FifaDb + ".copy");
			Assert.Equal(File.ReadAllBytes(FifaDb), File.ReadAllBytes(FifaDb + ".copy"));

			set.Tables["teams"].Rows[1]["teamname"] = "Southport Athletic";
			set.Tables["players"].Rows[3]["acceleration"] = 61;
			StringWriter xml = new StringWriter();
			// The schema is written so that ReadXml restores column types. Without it, every
			// column would be read back as a string.
			set.WriteXml(xml, XmlWriteMode.WriteSchema);
			DataSet patch = new DataSet();
			patch.ReadXml(new StringReader(xml.ToString()));
			db.ConvertFromDataSet(patch);
			db.Save(FifaDb + ".patched");
			DbFile patched = new DbFile(FifaDb + ".patched");
			Assert.Equal("Southport Athletic", patched.Table[TI.teams].Records[1].StringField[0]);
			Assert.Equal(61, patched.Table[TI.players].Records[3].IntField[FI.players_acceleration]);
		}

		[Fact]
		public void MessagesShowUntilDisabledAndAgainWhenEnabled()
		{
			FifaEnvironment.Initialize();
			DialogResult result = DialogResult.None;
			// Answers are given in order; ShowMessage returns the one given, here No.
			Assert.Equal(new[] { "Fifa Master 08" }, Ui.Answering(() => result = FifaEnvironment.UserMessages.ShowMessage(12), DialogResult.No));
			Assert.Equal(DialogResult.No, result);
			File.Delete(FifaDb);
			Assert.Single(Ui.Answering(() => Assert.False(FifaEnvironment.OpenFifaDb()), DialogResult.OK));

			// The setting is process-wide, so the finally block turns messages back on for later
			// tests.
			FifaEnvironment.UserMessages.EnableMessages(false);
			try
			{
				FifaEnvironment.Initialize();
				Assert.Empty(Ui.Answering(() => result = FifaEnvironment.UserMessages.ShowMessage(12)));
				// With messages off, no dialog appears and ShowMessage returns OK.
				Assert.Equal(DialogResult.OK, result);
				Assert.Empty(Ui.Answering(() => FifaEnvironment.OpenFifaDb()));
			}
			finally
			{
				FifaEnvironment.UserMessages.EnableMessages(true);
			}
			// Enabling again takes effect at once, without a new Initialize.
			Assert.Single(Ui.Answering(() => FifaEnvironment.OpenFifaDb(), DialogResult.OK));
		}

		[Fact]
		public void OptionsChosenInTheDialogAreReadByTheNextInitialize()
		{
			FifaEnvironment.Initialize();
			try
			{
				Assert.Single(Ui.Handling(FifaEnvironment.ShowOptions, form =>
				{
					Ui.Find<CheckBox>(form, c => c.Text == "Save the database").Checked = false;
					Ui.Find<CheckBox>(form, c => c.Text == "Import into a specific zdata archive").Checked = true;
					Ui.Find<NumericUpDown>(form, c => true).Value = 50;
					((Button)form.AcceptButton).PerformClick();
				}));
				FifaEnvironment.Initialize();
				UserOptions options = FifaEnvironment.UserOptions;
				Assert.Equal(new object[] { false, true, 50 }, new object[] { options.m_SaveDatabase, options.m_SpecificZdata, options.m_ZdataNumber });
				Assert.True(FifaEnvironment.OpenFifaDb());
				Assert.Single(Ui.Answering(FifaEnvironment.SaveFifaDb, DialogResult.OK));
				// With saving switched off, SaveFifaDb shows one message and leaves no .bak beside
				// fifa.db.
				Assert.False(File.Exists(FifaDb + ".bak"));
			}
			finally
			{
				// Options live under this HKCU key. Deleting it, with no exception if it is
				// absent, gives later tests the defaults back, as the check below shows.
				Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Fifa Master\FifaLibrary08", false);
			}
			FifaEnvironment.Initialize();
			Assert.True(FifaEnvironment.UserOptions.m_SaveDatabase);
		}
	}
}
