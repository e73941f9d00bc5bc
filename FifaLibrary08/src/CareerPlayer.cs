/*
 * Holds one player's career-mode data on top of the base player: match statistics, contract terms,
 * attribute deltas, growth experience and a 16-entry overall history. Each group is written to its
 * own table record by a Save method. Each Save method first puts the player's Id in KeyField[0],
 * then copies fields to fixed IntField or FloatField slots. The load side in CareerPlayerList
 * reads the same slots, so the two sides must change together. m_HasStats and m_HasContract record
 * whether a stats or contract record was found, and they decide which records
 * CareerPlayerList.Save writes for this player.
 */
namespace FifaLibrary08 {
	public class CareerPlayer: Player {
	    private bool m_IsInCareer;
        public bool IsInCareer {
            get { return m_IsInCareer; }
            set { m_IsInCareer = value; }
        }

		/// <summary>
		/// Set when a playerstats record matched this player; with m_HasContract it decides whether
		/// a stats row is written on save.
		/// </summary>
		public bool m_HasStats;

		public int m_totalredcards;
	    /// <summary>
	    /// Kept as a bool but saved as 1 or 0, and any nonzero stored value loads as true, so a
	    /// stored 2 comes back as 1.
	    /// </summary>
	    public bool m_redcards;
	    public bool m_redcardsinternational;
		public int m_totalyellowcards;
		public int m_yellowcards;
	    public int m_yellowcardsinternational;
        public int m_appearances;
        public int m_appearancescup;
        public int m_gamesplayedatposition;
        public int m_goals;
        public int m_goalscup;
        public int m_cleansheets;
		public int m_assists;
		public int m_assistscup;
		public int m_injurytype;
		public int m_injurydaysout;
		public int m_fatigue;
		public int m_form;
		public int m_morale;
		

		/// <summary>
		/// Set when an extra user team info record matched; only players with it get contract, xp,
		/// delta and overall history rows on save.
		/// </summary>
		public bool m_HasContract;
		public float m_wage;
		public float m_bonus;
		public int m_bonus_type;
		/// <summary>
		/// Capped at 3 on load, so a stored 5 reads back and saves as 3.
		/// </summary>
		public int m_contract_status;

		/// <summary>
		/// Delta slot layout shared with FillFromPlayersGrownAttributes: acceleration to strength
		/// take slots 0 to 4, weak foot ability takes 5, marking to player composure take 6 to 23,
		/// and leadership, injury prone, potential and positioning take 24 to 27.
		/// </summary>
		public int m_weakfootability_delta;
		public int m_leadership_delta;
		public int m_injuryprone_delta;
		public int m_potential_delta;
		public int m_positioning_delta;
		public int m_acceleration_delta;
		public int m_aggression_delta;
		public int m_sprintspeed_delta;
		public int m_stamina_delta;
		public int m_strength_delta;
		public int m_marking_delta;
		public int m_tackling_delta;
		public int m_ballcontrol_delta;
		public int m_dribbling_delta;
		public int m_crossing_delta;
		public int m_heading_delta;
		public int m_shortpassing_delta;
		public int m_longpassing_delta;
		public int m_longshotaccuracy_delta;
		public int m_finishing_delta;
		public int m_shotpower_delta;
		public int m_reactions_delta;
		public int m_reflexes_delta;
		public int m_gkdiving_delta;
		public int m_handling_delta;
		public int m_gkpositioning_delta;
        public int m_freekicks_delta;
        public int m_playercomposure_delta;

		/// <summary>
		/// In the xp record level-up xp takes slot 0 and each attribute sits one slot higher than
		/// in the delta record, so acceleration is slot 1 here but slot 0 there.
		/// </summary>
		public int m_level_up_xp;
		public int m_acceleration_xp;
		public int m_aggression_xp;
		public int m_sprintspeed_xp;
		public int m_stamina_xp;
		public int m_strength_xp;
		public int m_marking_xp;
		public int m_tackling_xp;
		public int m_ballcontrol_xp;
		public int m_dribbling_xp;
		public int m_crossing_xp;
		public int m_heading_xp;
		public int m_shortpassing_xp;
		public int m_longpassing_xp;
		public int m_longshotaccuracy_xp;
		public int m_finishing_xp;
		public int m_shotpower_xp;
		public int m_reactions_xp;
		public int m_reflexes_xp;
		public int m_gkdiving_xp;
		public int m_handling_xp;
		public int m_gkpositioning_xp;
        public int m_freekicks_xp;
        public int m_playercomposure_xp;

	    public int m_season0;
	    public int m_season1;
	    public int m_season2;
	    public int m_season3;
	    public int m_season4;
	    public int m_season5;
	    public int m_season6;
	    public int m_season7;
	    public int m_season8;
	    public int m_season9;
	    public int m_season10;
	    public int m_season11;
	    public int m_season12;
	    public int m_season13;
	    public int m_season14;
	    public int m_season15;

	    /// <summary>
	    /// Overall value per season, indexed 0 to 15; both SaveOverallHistory and
	    /// FillFromOverallHistory copy all 16 entries, so the array must keep at least 16 slots.
	    /// </summary>
	    public int[] m_seasons = new int[16];

	    /// <summary>
	    /// The non-zero defaults set here remain when no later stats or grown-attributes record
	    /// overwrites them, so such a player saves form and morale of 50 and injury prone and
	    /// potential deltas of -31 and 6.
	    /// </summary>
	    public CareerPlayer(Record r) : base(r) {
			m_injuryprone_delta = -31;
			m_potential_delta = 6;
			m_form = 50;
			m_morale = 50;
		}

		/// <summary>
		/// Unlike the record constructor, this one leaves form, morale and every delta at zero.
		/// </summary>
		public CareerPlayer(int id) : base(id) {
		}

		/// <summary>
		/// Writes the 24 xp values to slots 0 to 23, so r needs at least 24 IntField slots.
		/// </summary>
		public void SaveXp(Record r) {
			r.KeyField[0] = Id;
			r.IntField[0] = m_level_up_xp;
			r.IntField[1] = m_acceleration_xp;
			r.IntField[2] = m_aggression_xp;
			r.IntField[3] = m_sprintspeed_xp;
			r.IntField[4] = m_stamina_xp;
			r.IntField[5] = m_strength_xp;
			r.IntField[6] = m_marking_xp;
			r.IntField[7] = m_tackling_xp;
			r.IntField[8] = m_ballcontrol_xp;
			r.IntField[9] = m_dribbling_xp;
			r.IntField[10] = m_crossing_xp;
			r.IntField[11] = m_heading_xp;
			r.IntField[12] = m_shortpassing_xp;
			r.IntField[13] = m_longpassing_xp;
			r.IntField[14] = m_longshotaccuracy_xp;
			r.IntField[15] = m_finishing_xp;
			r.IntField[16] = m_shotpower_xp;
			r.IntField[17] = m_reactions_xp;
			r.IntField[18] = m_reflexes_xp;
			r.IntField[19] = m_gkdiving_xp;
			r.IntField[20] = m_handling_xp;
			r.IntField[21] = m_gkpositioning_xp;
			r.IntField[22] = m_freekicks_xp;
			r.IntField[23] = m_playercomposure_xp;
		}

		/// <summary>
		/// Slots are assigned out of numeric order to mirror FillFromPlayersGrownAttributes; all 28
		/// slots 0 to 27 are written.
		/// </summary>
		public void SaveDelta(Record r) {
			r.KeyField[0] = Id;
			r.IntField[5] = m_weakfootability_delta;
			r.IntField[24] = m_leadership_delta;
			r.IntField[25] = m_injuryprone_delta;
			r.IntField[26] = m_potential_delta;
			r.IntField[27] = m_positioning_delta;
			r.IntField[0] = m_acceleration_delta;
			r.IntField[1] = m_aggression_delta;
			r.IntField[2] = m_sprintspeed_delta;
			r.IntField[3] = m_stamina_delta;
			r.IntField[4] = m_strength_delta;
			r.IntField[6] = m_marking_delta;
			r.IntField[7] = m_tackling_delta;
			r.IntField[8] = m_ballcontrol_delta;
			r.IntField[9] = m_dribbling_delta;
			r.IntField[10] = m_crossing_delta;
			r.IntField[11] = m_heading_delta;
			r.IntField[12] = m_shortpassing_delta;
			r.IntField[13] = m_longpassing_delta;
			r.IntField[14] = m_longshotaccuracy_delta;
			r.IntField[15] = m_finishing_delta;
			r.IntField[16] = m_shotpower_delta;
			r.IntField[17] = m_reactions_delta;
			r.IntField[18] = m_reflexes_delta;
			r.IntField[19] = m_gkdiving_delta;
			r.IntField[20] = m_handling_delta;
			r.IntField[21] = m_gkpositioning_delta;
			r.IntField[22] = m_freekicks_delta;
			r.IntField[23] = m_playercomposure_delta;
		}

		/// <summary>
		/// The float slots hold wage and bonus, the int slots bonus type and contract status.
		/// </summary>
		public void SaveContract(Record r) {
			r.KeyField[0] = Id;
			r.FloatField[0] = m_wage;
			r.FloatField[1] = m_bonus;
			r.IntField[0] = m_bonus_type;
			r.IntField[1] = m_contract_status;
		}

		/// <summary>
		/// Copies from m_seasons, not from the separate m_seasonN fields.
		/// </summary>
		public void SaveOverallHistory(Record r) {
			r.KeyField[0] = Id;
			for (int i = 0; i <= 15; i++) {
				r.IntField[i] = m_seasons[i];
			}
		}

		/// <summary>
		/// Slots 0 to 18 match FillFromPlayerstats one for one, so a saved and reloaded value lands
		/// back in the same field.
		/// </summary>
		public void SaveStats(Record r) {
			r.KeyField[0] = Id;
			r.IntField[0] = m_totalredcards;
			r.IntField[1] = m_totalyellowcards;
			r.IntField[2] = m_injurytype;
			r.IntField[3] = m_injurydaysout;
			r.IntField[4] = m_yellowcards;
			r.IntField[5] = m_yellowcardsinternational;
			r.IntField[6] = m_fatigue;
			r.IntField[7] = m_goals;
			r.IntField[8] = m_goalscup;
			r.IntField[9] = m_appearances;
			r.IntField[10] = m_appearancescup;
			r.IntField[11] = m_cleansheets;
			r.IntField[12] = m_form;
			r.IntField[13] = m_morale;
			r.IntField[14] = m_redcards ? 1 : 0;
			r.IntField[15] = m_redcardsinternational ? 1 : 0;
            r.IntField[16] = m_gamesplayedatposition;
			r.IntField[17] = m_assists;
			r.IntField[18] = m_assistscup;
		}
	}
}
