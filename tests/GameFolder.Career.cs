using System;
using System.IO;
using System.Linq;
using FifaLibrary08;

namespace Tests
{
	public partial class GameFolder
	{
		/// <summary>
		/// Writes the sample career save, data\career.sav, through CareerFile (the project's save
		/// layout) over the sample database, and returns its path. It holds copies of the database's
		/// players (with accessory colours 1, the first the game knows), team-player links, managers
		/// and standings (team_lookup), and:
		/// - manager 0 Bill Boss (team 1) plays on after the 11 Aug 2007 game (last game number),
		///   expects league 2 and cup 3 (cup rtsg 0x100000), sponsor 2 at 1500 a game with league
		///   condition 1; manager 1 Carl Cpu (team 2, country 2);
		/// - stats of players 1 (7 goals, form 60) and 3 (2 goals, 4 injury days, type 18);
		///   contracts of 1, 2, 3 (wage 1000 * id, status 1) with xp (level 10 * id), grown
		///   acceleration (id) and season 0 rating (60 + id);
		/// - career team 2 with overall rating 71 (70 in the database) and prestige of team 1;
		///   kit 1/0 in jersey colour 7; formation 11 "Career 4-4-2";
		/// - fixtures 1 v 2 on 11 Aug 2007, 3 v 1 and 2 v 3 on 18 Aug 2007;
		/// - standings with wins 3, 2, 1 and no other result, a simulated table;
		/// - a career_transfer_list row (player 8 to team 3), which no list loads.
		/// The texts the career editor lists (expectations, bonuses, staff, cup stages, roles,
		/// injuries) are added to eng.db as "Text id".
		/// </summary>
		public static string WriteCareerSave(string data)
		{
			DbFile langDb = new DbFile(Path.Combine(data, "cmn", "fe", "eng.db"));
			int[] texts = { 25191, 11201, 11203, 11206, 255, 256, 12516, 1592, 1593, 1598, 1599, 1604, 1605, 1609, 1620 };
			texts = texts.Concat(Enumerable.Range(12550, 18)).Concat(Enumerable.Range(12800, 20)).Concat(Enumerable.Range(1231, 8)).Concat(Enumerable.Range(5201, 6))
				.Concat(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 18, 19, 20, 21, 22, 23, 24, 25, 38, 39, 40, 41 }.Select(i => 0x1650 + i)).ToArray();
			int n = langDb.Table[0].NRecords;
			Record[] rows = langDb.Table[0].ResizeRecords(n + texts.Length);
			for (int i = 0; i < texts.Length; i++)
			{
				rows[n + i].KeyField[0] = texts[i];
				rows[n + i].StringField[0] = "Text " + texts[i];
			}
			langDb.Save(Path.Combine(data, "cmn", "fe", "eng.db"));

			DbFile db = new DbFile(Path.Combine(data, "cmn", "fifa.db"));
			TI.InitTIAsFIFA08(db);
			string path = Path.Combine(data, "career.sav");
			CareerFile save = new CareerFile(path, db, null);
			foreach (Record p in Copy(db.Table[TI.players], save, CTI.players))
				for (int i = FI.players_accessorycolor1; i <= FI.players_accessorycolor5; i += 2)
					p.IntField[i] = 1;
			Copy(db.Table[TI.teamplayerlinks], save, CTI.teamplayerlinks);
			Copy(db.Table[TI.team_lookup], save, CTI.team_lookup);
			Copy(db.Table[TI.team_manager], save, CTI.team_manager);
			Record[] r = Copy(db.Table[TI.formations], save, CTI.formations, f => f.KeyField[0] == 10);
			r[0].KeyField[0] = 11;
			r[0].StringField[0] = "Career 4-4-2";
			Copy(db.Table[TI.teamkits], save, CTI.teamkits, k => k.KeyField[0] == 1 && k.KeyField[1] == 0)[0].IntField[12] = 7;
			Copy(db.Table[TI.teams], save, CTI.teams, t => t.KeyField[0] == 2)[0].IntField[10] = 71;

			int day1 = FifaUtil.ConvertFromDate(new DateTime(2007, 8, 11)) << 10, day2 = FifaUtil.ConvertFromDate(new DateTime(2007, 8, 18)) << 10;
			r = save.CareerTables[CTI.fixtures].ResizeRecords(3);
			Fill(r[0], day1, 0x100000, 1, 2, 0, 1, 1500, 2, 1);
			Fill(r[1], day2, 0x100000, 3, 1, 2, 0, 1500);
			Fill(r[2], day2 + 1, 0x100000, 2, 3, 1, 2, 1500);
			r = save.CareerTables[CTI.team_lookup].Records;
			for (int i = 0; i < 3; i++)
				r[i].IntField[4] = 3 - i;

			r = save.CareerTables[CTI.team_manager].ResizeRecords(2);
			r[0].IntField[0] = day1;
			Array.Copy(r[0].IntField, r[1].IntField, r[1].IntField.Length);
			r[1].KeyField[0] = 1;
			r[1].StringField[0] = "Cpu";
			r[1].StringField[1] = "Carl";
			r[1].IntField[5] = 2;
			r[1].IntField[11] = 2;
			r = save.CareerTables[CTI.career_expectations].ResizeRecords(1);
			Fill(r[0], 0, 0, 0x100000);
			r[0].IntField[7] = 2;
			r[0].IntField[13] = 3;
			r = save.CareerTables[CTI.career_sponsor_info].ResizeRecords(1);
			Fill(r[0], 2, 0, 0, 1);
			r[0].FloatField[0] = 1500;

			r = save.CareerTables[CTI.playerstats].ResizeRecords(2);
			Fill(r[0], 1, 0, 0, 0, 0, 0, 0, 0, 7, 0, 10, 0, 4, 60, 50);
			Fill(r[1], 3, 0, 0, 18, 4, 1, 0, 0, 2, 1, 9, 2, 0, 55, 70);
			Record[] contracts = save.CareerTables[CTI.career_extra_user_team_info].ResizeRecords(3), xp = save.CareerTables[CTI.career_player_growth_xp].ResizeRecords(3),
				grown = save.CareerTables[CTI.career_players_grown_attributes].ResizeRecords(3), history = save.CareerTables[CTI.career_overall_history].ResizeRecords(3);
			for (int id = 1; id <= 3; id++)
			{
				Fill(contracts[id - 1], id, 0, 1);
				contracts[id - 1].FloatField[0] = 1000 * id;
				Fill(xp[id - 1], id, 10 * id);
				Fill(grown[id - 1], id, id);
				Fill(history[id - 1], id, 60 + id);
			}
			r = save.CareerTables[CTI.career_team_prestige].ResizeRecords(1);
			Fill(r[0], 1, 9, 7);
			r = save.CareerTables[CTI.career_transfer_list].ResizeRecords(1);
			Fill(r[0], 8, 3, 1);
			save.Save(path);
			return path;
		}

		/// <summary>
		/// The save's table becomes a copy of the database table's records (those taken).
		/// </summary>
		private static Record[] Copy(Table from, CareerFile save, int table, Predicate<Record> take = null)
		{
			Record[] rows = Array.FindAll(from.Records, x => take == null || take(x));
			Record[] to = save.CareerTables[table].ResizeRecords(rows.Length);
			for (int i = 0; i < rows.Length; i++)
			{
				Record f = rows[i];
				f.KeyField.CopyTo(to[i].KeyField, 0);
				f.FloatField.CopyTo(to[i].FloatField, 0);
				f.StringField.CopyTo(to[i].StringField, 0);
				f.IntField.CopyTo(to[i].IntField, 0);
			}
			return to;
		}

		/// <summary>
		/// The first key, then the first int fields.
		/// </summary>
		private static void Fill(Record r, int key, params int[] ints)
		{
			r.KeyField[0] = key;
			ints.CopyTo(r.IntField, 0);
		}
	}
}
