/*
 * Extends Sponsor with career-mode payment amounts, bonus conditions and per-season status values,
 * all copied from one database record. The constructor first runs the base Sponsor(Record)
 * constructor, which loads the common sponsor fields and localized text from the same record. It
 * then copies key field 0, float fields 0 to 8 and int fields 0 to 14 into private fields.
 * IsInCareer is the only member exposed beyond the base class.
 */
using System.Windows.Forms;

namespace FifaLibrary08
{
    public class CareerSponsor : Sponsor
    {
        /// <summary>
        /// Taken from key field 0, the same value the base constructor stores as Id.
        /// </summary>
        private int m_sponsorid;

        /// <summary>
        /// Money amounts read from float fields 0 to 6, one per payment or bonus kind, in the order
        /// declared here.
        /// </summary>
        private float m_pergame;
        private float m_winbonus;
        private float m_loyaltybonus;
        private float m_extrabonus;
        private float m_leaguebonus;
        private float m_domcupbonus;
        private float m_eurobonus;

        /// <summary>
        /// Float fields 7 and 8, the last float slots this constructor reads.
        /// </summary>
        private float m_weeksbonuspayout;
        private float m_weeksgamepayout;

        /// <summary>
        /// Thresholds for each bonus kind, read from int fields 0 to 4 in declaration order.
        /// </summary>
        private int m_loyaltycondition;
        private int m_extracondition;
        private int m_leaguecondition;
        private int m_domcupcondition;
        private int m_eurocondition;

        /// <summary>
        /// Status values read from int fields 5 to 14, including the previous league position in
        /// the last slot.
        /// </summary>
        private int m_loyaltymet;
        private int m_extramet;
        private int m_leaguemet;
        private int m_domcupmet;
        private int m_eurocupmet;
        private int m_waschampion;
        private int m_waspromoted;
        private int m_isinecc;
        private int m_isinefa;
        private int m_prev_league_pos;

        /// <summary>
        /// Not loaded from the record, so it is false after construction until a caller sets it.
        /// </summary>
        private bool m_IsInCareer;

        public bool IsInCareer
        {
            get
            {
                return m_IsInCareer;
            }
            set
            {
                m_IsInCareer = value;
            }
        }

        //---------------------------------------------------------------------

        public CareerSponsor(Record r)
            : base(r)
        {
            // The base constructor has already run at this point, so these assignments add to the
            // shared sponsor fields rather than replace them.
            m_sponsorid = r.KeyField[0];

            m_pergame = r.FloatField[0];
            m_winbonus = r.FloatField[1];
            m_loyaltybonus = r.FloatField[2];
            m_extrabonus = r.FloatField[3];
            m_leaguebonus = r.FloatField[4];
            m_domcupbonus = r.FloatField[5];
            m_eurobonus = r.FloatField[6];

            m_weeksbonuspayout = r.FloatField[7];
            m_weeksgamepayout = r.FloatField[8];

            m_loyaltycondition = r.IntField[0];
            m_extracondition = r.IntField[1];
            m_leaguecondition = r.IntField[2];
            m_domcupcondition = r.IntField[3];
            m_eurocondition = r.IntField[4];

            m_loyaltymet = r.IntField[5];
            m_extramet = r.IntField[6];
            m_leaguemet = r.IntField[7];
            m_domcupmet = r.IntField[8];
            m_eurocupmet = r.IntField[9];
            m_waschampion = r.IntField[10];
            m_waspromoted = r.IntField[11];
            m_isinecc = r.IntField[12];
            m_isinefa = r.IntField[13];
            m_prev_league_pos = r.IntField[14];
        }
    }
}
