/*
 * Wraps one transfer record, keyed by the transferred player's id. It holds the fee, destination
 * and origin team ids, rating and loan and sold flags. The constructor loads the fields, and
 * LinkTeams and LinkPlayers later turn the stored ids into objects once those lists are built.
 */
namespace FifaLibrary08
{
    class Transfer : IdObject
    {
        public Player m_Player;
        public float m_paid;
        public int m_toteamid;
        public Team m_ToTeam;
        public int m_fromteamid;
        public Team m_FromTeam;
        public int m_overall_rating;
        public bool m_is_loan;
        public bool m_sold;

        public Transfer(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        public void Load(Record r)
        {
            m_paid = r.FloatField[0];
            m_toteamid = r.IntField[0];
            m_fromteamid = r.IntField[1];
            m_overall_rating = r.IntField[2];
            // Any nonzero value counts as true, both here and for the sold flag.
            m_is_loan = (r.IntField[3] != 0);
            m_sold = (r.IntField[4] != 0);
        }

        public void LinkTeams(TeamList teamList)
        {
            m_ToTeam = (Team)teamList.SearchId(m_toteamid);
            m_FromTeam = (Team)teamList.SearchId(m_fromteamid);
        }

        public void LinkPlayers(PlayerList playerList)
        {
            // The record's key doubles as the player id.
            m_Player = (Player)playerList.SearchId(Id);
        }
    }


}
