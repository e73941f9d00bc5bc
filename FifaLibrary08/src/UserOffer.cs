/*
 * Represents one offer record keyed by the player's id. It holds bid, wage and bonus amounts, the
 * bidding team's id, and integer codes for offer type, contract length, bonus type, status and
 * ratings. The constructor loads the fields, and LinkTeams and LinkPlayers resolve ids to objects
 * after those lists exist.
 */
namespace FifaLibrary08
{
    class UserOffer : IdObject
    {
        public Player m_Player;
        public float m_bid_value;
        public float m_wage_value;
        public float m_bonus;
        public int m_bidteamid;
        public Team m_BidTeam;
        public int m_offer_type;
        public bool m_double_time_offer;
        public int m_contract_length;
        public int m_bonus_type;
        public int m_bid_status;
        public int m_club_bid_rating;
        public int m_player_bid_rating;

        public UserOffer(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        public void Load(Record r)
        {
            // Floats and ints are indexed separately by position, so FloatField 0 to 2 and
            // IntField 0 to 7 must follow the table's column order.
            m_bid_value = r.FloatField[0];
            m_wage_value = r.FloatField[1];
            m_bonus = r.FloatField[2];
            m_bidteamid = r.IntField[0];
            m_offer_type = r.IntField[1];
            // Any nonzero value marks a double-time offer.
            m_double_time_offer = (r.IntField[2] != 0);
            m_contract_length = r.IntField[3];
            m_bonus_type = r.IntField[4];
            m_bid_status = r.IntField[5];
            m_club_bid_rating = r.IntField[6];
            m_player_bid_rating = r.IntField[7];
        }

        public void LinkTeams(TeamList teamList)
        {
            m_BidTeam = (Team)teamList.SearchId(m_bidteamid);
        }

        public void LinkPlayers(PlayerList playerList)
        {
            // Id, taken from the record's first key, is looked up as a player id.
            m_Player = (Player)playerList.SearchId(Id);
        }
    }


}
