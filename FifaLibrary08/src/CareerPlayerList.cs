/*
 * Builds the list of career players from a career file and writes it back. Load creates one player
 * per players-table record. Each Fill method then walks another table and copies every record into
 * the player found by KeyField[0], setting m_HasStats or m_HasContract on the way. Save first
 * counts how many rows each output table needs and resizes those tables. It then walks the list
 * again in the same order and fills rows one after another, so the counting conditions and the
 * writing conditions must stay identical. Players with an m_assetid of 0 are left out of every
 * table on save.
 */
namespace FifaLibrary08 {
	using System;
	using System.Collections.Generic;

	public class CareerPlayerList: PlayerList {
		#region Load / Save

		public CareerPlayerList(CareerFile careerFile)
            : base(typeof(CareerPlayer)) {

			Load(careerFile);
		}

		/// <summary>
		/// The players table must load first. Every later Fill looks players up by Id, and records
		/// with no matching player are skipped. Players without growth records keep the constructor
		/// values of their delta, xp and season fields.
		/// </summary>
		public void Load(CareerFile careerFile) {
			// These bounds are handed to the list's MinId and MaxId unchanged.
			int minId = 50000;
			int maxId = 199999;
			CareerTable t;
			Table t2;

			t = careerFile.CareerTables[CTI.players];
			Load(t, minId, maxId);

			t2 = careerFile.FifaDbFile.Table[TI.jerseynames];
			FillFromJerseyname(t2);

			t = careerFile.CareerTables[CTI.playerstats];
			FillFromPlayerstats(t);

			t = careerFile.CareerTables[CTI.career_extra_user_team_info];
			FillFromExtraUserTeamInfo(t);

			// These three fills need only the loaded players and do not read what the contract
			// fill set.
			FillFromPlayersGrownAttributes(careerFile.CareerTables[CTI.career_players_grown_attributes]);
			FillFromPlayerGrowthXp(careerFile.CareerTables[CTI.career_player_growth_xp]);
			FillFromOverallHistory(careerFile.CareerTables[CTI.career_overall_history]);
		}

		public void Load(Table table, int minId, int maxId) {
			this.MinId = minId;
			this.MaxId = maxId;
			// One player per record; an empty table leaves the list empty.
			CareerPlayer[] players = new CareerPlayer[table.NRecords];

			// Clearing before AddRange makes a repeated Load replace the list rather than append
			// to it.
			this.Clear();

			for (int i = 0; i < table.NRecords; i++) {
				players[i] = new CareerPlayer(table.Records[i]);
			}

			this.AddRange(players);
		}

		public void FillFromPlayerstats(CareerTable t) {
			for (int i = 0; i < t.NRecords; i++) {
				Record r = t.Records[i];
				int id = r.KeyField[0];
				CareerPlayer p = (CareerPlayer)this.SearchId(id);
				if (p != null) {
					// Set even when every value is zero, so the player still gets a stats row on
					// save.
					p.m_HasStats = true;
					p.m_totalredcards = r.IntField[0];
					p.m_totalyellowcards = r.IntField[1];
					p.m_injurytype = r.IntField[2];
                    // Injury types above 41 are reset to 0; a stored 45 loads, and later saves, as
                    // 0.
                    if (p.m_injurytype > 41)
                        p.m_injurytype = 0;
					p.m_injurydaysout = r.IntField[3];
					p.m_yellowcards = r.IntField[4];
				    p.m_yellowcardsinternational = r.IntField[5];
					p.m_fatigue = r.IntField[6];
					p.m_goals = r.IntField[7];
				    p.m_goalscup = r.IntField[8];
					p.m_appearances = r.IntField[9];
				    p.m_appearancescup = r.IntField[10];
					p.m_cleansheets = r.IntField[11];
					p.m_form = r.IntField[12];
					p.m_morale = r.IntField[13];
					// Only zero versus nonzero survives the conversion to bool.
					p.m_redcards = (r.IntField[14] != 0);
					p.m_redcardsinternational = (r.IntField[15] != 0);
                    p.m_gamesplayedatposition = r.IntField[16];
					p.m_assists = r.IntField[17];
					p.m_assistscup = r.IntField[18];
				}
			}
		}

		public void FillFromExtraUserTeamInfo(CareerTable t) {
			for (int i = 0; i < t.NRecords; i++) {
				Record r = t.Records[i];
				int id = r.KeyField[0];
				CareerPlayer p = (CareerPlayer)this.SearchId(id);
				if (p != null) {
					// Marks the player for contract, xp, delta and overall history rows on save.
					p.m_HasContract = true;
					p.m_wage = r.FloatField[0];
					p.m_bonus = r.FloatField[1];
					p.m_bonus_type = r.IntField[0];
					p.m_contract_status = r.IntField[1];
					// A stored 7 becomes 3 here and is written back as 3.
					if (p.m_contract_status > 3)
						p.m_contract_status = 3;
				}
			}
		}

		public void FillFromPlayersGrownAttributes(CareerTable t) {
			for (int i = 0; i < t.NRecords; i++) {
				Record r = t.Records[i];
				int id = r.KeyField[0];
				CareerPlayer p = (CareerPlayer)this.SearchId(id);
				if (p != null) {
					// Same out-of-order slot layout that SaveDelta writes.
					p.m_weakfootability_delta = r.IntField[5];
					p.m_leadership_delta = r.IntField[24];
					p.m_injuryprone_delta = r.IntField[25];
					p.m_potential_delta = r.IntField[26];
					p.m_positioning_delta = r.IntField[27];
					p.m_acceleration_delta = r.IntField[0];
					p.m_aggression_delta = r.IntField[1];
					p.m_sprintspeed_delta = r.IntField[2];
					p.m_stamina_delta = r.IntField[3];
					p.m_strength_delta = r.IntField[4];
					p.m_marking_delta = r.IntField[6];
					p.m_tackling_delta = r.IntField[7];
					p.m_ballcontrol_delta = r.IntField[8];
					p.m_dribbling_delta = r.IntField[9];
					p.m_crossing_delta = r.IntField[10];
					p.m_heading_delta = r.IntField[11];
					p.m_shortpassing_delta = r.IntField[12];
					p.m_longpassing_delta = r.IntField[13];
					p.m_longshotaccuracy_delta = r.IntField[14];
					p.m_finishing_delta = r.IntField[15];
					p.m_shotpower_delta = r.IntField[16];
					p.m_reactions_delta = r.IntField[17];
					p.m_reflexes_delta = r.IntField[18];
					p.m_gkdiving_delta = r.IntField[19];
					p.m_handling_delta = r.IntField[20];
					p.m_gkpositioning_delta = r.IntField[21];
                    p.m_freekicks_delta = r.IntField[22];
					p.m_playercomposure_delta = r.IntField[23];
				}
			}
		}

		public void FillFromPlayerGrowthXp(CareerTable t) {
			for (int i = 0; i < t.NRecords; i++) {
				Record r = t.Records[i];
				int id = r.KeyField[0];
				CareerPlayer p = (CareerPlayer)this.SearchId(id);
				if (p != null) {
					// Slot 0 is level-up xp; attribute slots are shifted by one relative to the
					// grown-attributes table.
					p.m_level_up_xp = r.IntField[0];
					p.m_acceleration_xp = r.IntField[1];
					p.m_aggression_xp = r.IntField[2];
					p.m_sprintspeed_xp = r.IntField[3];
					p.m_stamina_xp = r.IntField[4];
					p.m_strength_xp = r.IntField[5];
					p.m_marking_xp = r.IntField[6];
					p.m_tackling_xp = r.IntField[7];
					p.m_ballcontrol_xp = r.IntField[8];
					p.m_dribbling_xp = r.IntField[9];
					p.m_crossing_xp = r.IntField[10];
					p.m_heading_xp = r.IntField[11];
					p.m_shortpassing_xp = r.IntField[12];
					p.m_longpassing_xp = r.IntField[13];
					p.m_longshotaccuracy_xp = r.IntField[14];
					p.m_finishing_xp = r.IntField[15];
					p.m_shotpower_xp = r.IntField[16];
					p.m_reactions_xp = r.IntField[17];
					p.m_reflexes_xp = r.IntField[18];
					p.m_gkdiving_xp = r.IntField[19];
					p.m_handling_xp = r.IntField[20];
					p.m_gkpositioning_xp = r.IntField[21];
					p.m_freekicks_xp = r.IntField[22];
					p.m_playercomposure_xp = r.IntField[23];
				}
			}
		}

		public void FillFromOverallHistory(CareerTable t) {
			for (int i = 0; i < t.NRecords; i++) {
				Record r = t.Records[i];
				int id = r.KeyField[0];
				CareerPlayer p = (CareerPlayer)this.SearchId(id);
				if (p != null) {
					// Copies slots 0 to 15, so each record needs at least 16 int fields.
					for (int k = 0; k <= 15; k++) {
						p.m_seasons[k] = r.IntField[k];
					}
				}
			}
		}

		public void Save(DbFile fifaDbFile, CareerFile careerFile) {
			CareerTable playersTable = careerFile.CareerTables[CTI.players];
			Table jerseynamesTable;
			CareerTable playerstatsTable;
			CareerTable careerExtraUserTeamInfoTable;
			CareerTable careerPlayerGrowthXpTable;
			CareerTable careerPlayersGrownAttributesTable;
			CareerTable careerOverallHistoryTable;

			// Sizing to the full list first lets rows be indexed by ia before it is known how many
			// players will be skipped.
			playersTable.ResizeRecords(this.Count);
			int p = 0;
			int q = 0;
			int o = 0;

			Record r1;
			Record r2;

			int ia = 0;
			// ia advances only for players with a nonzero m_assetid, so a skipped player's row is
			// reused by the next kept one; p, q and o count jersey names, stats rows and contract
			// rows among kept players.
			foreach (CareerPlayer p1 in this) {
				r1 = playersTable.Records[ia];
				if (p1.m_assetid != 0) {
					ia++;
					p1.SavePlayer(r1);
					if (p1.HasJerseyName())
						p++;
					// A contract alone earns a stats row, so o never exceeds q.
					if (p1.m_HasStats || p1.m_HasContract) {
						q++;
						if (p1.m_HasContract)
							o++;
					}
				}
			}
			// Trims rows left unused by skipped players; five players with one m_assetid of 0
			// leave four rows.
			playersTable.ResizeRecords(ia);

			jerseynamesTable = fifaDbFile.Table[TI.jerseynames];
			// Sized to the jersey name count from the first pass; the loop below must use the same
			// condition or it runs past the table or leaves rows unwritten.
			jerseynamesTable.ResizeRecords(p);
			ia = 0;
			foreach (CareerPlayer p1 in this) {
				if (p1.m_assetid != 0 && p1.HasJerseyName()) {
					r2 = jerseynamesTable.Records[ia];
					ia++;
					p1.SaveJerseyName(r2);
				}
			}

			playerstatsTable = careerFile.CareerTables[CTI.playerstats];
			playerstatsTable.ResizeRecords(q);

			careerExtraUserTeamInfoTable = careerFile.CareerTables[CTI.career_extra_user_team_info];
			careerPlayerGrowthXpTable = careerFile.CareerTables[CTI.career_player_growth_xp];
			careerPlayersGrownAttributesTable = careerFile.CareerTables[CTI.career_players_grown_attributes];
			careerOverallHistoryTable = careerFile.CareerTables[CTI.career_overall_history];
			// All four tables get one row per contract player, so xp, delta and history are saved
			// only for players with m_HasContract, even if such records existed for others on
			// load.
			careerExtraUserTeamInfoTable.ResizeRecords(o);
			careerPlayerGrowthXpTable.ResizeRecords(o);
			careerPlayersGrownAttributesTable.ResizeRecords(o);
			careerOverallHistoryTable.ResizeRecords(o);

			ia = 0;
			int ib = 0;
			// ia indexes the stats table and ib the four contract tables. Example: A has stats
			// only, B has a contract and C has m_assetid 0, so q is 2 and o is 1; the stats rows
			// are A then B, and B takes row 0 of each contract table.
			foreach (CareerPlayer p1 in this) {
				if (p1.m_assetid != 0 && (p1.m_HasStats || p1.m_HasContract)) {
					r2 = playerstatsTable.Records[ia];
					p1.SaveStats(r2);
					ia++;
					if (p1.m_HasContract) {
						r2 = careerExtraUserTeamInfoTable.Records[ib];
						p1.SaveContract(r2);
						r2 = careerPlayerGrowthXpTable.Records[ib];
						p1.SaveXp(r2);
						r2 = careerPlayersGrownAttributesTable.Records[ib];
						p1.SaveDelta(r2);
						r2 = careerOverallHistoryTable.Records[ib];
						p1.SaveOverallHistory(r2);
						ib++;
					}
				}
			}
		}
	    #endregion
	}
}
