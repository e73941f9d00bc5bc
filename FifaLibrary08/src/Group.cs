/*
 * Holds one group of a turn: a 32-slot squad array whose first m_NSquads entries are in use, plus
 * a back-reference to the owning Turn. AddSquad builds each squad's packed Rtsg from that turn's
 * ids and this group's id. ToString labels the group from the turn type that Turn.ToString sets.
 */
namespace FifaLibrary08
{
    public class Group
    {
        public Rtsg m_Rtsg;

        public int m_GroupId;

        public int m_NSquads;

        public Squad[] m_Squads = new Squad[32];

        public Turn m_Turn;

        private string m_String;

        public override string ToString()
        {
            if (this.m_Turn.m_NGroups == 1)
            {
                return " ";
            }
            // m_TurnType is set only by Turn.ToString, so that must run first; under type 0 or 1,
            // group id 1 of 4 groups gives "2/4 ".
            switch (this.m_Turn.m_TurnType)
            {
                case 0:
                case 1:
                    this.m_String = ((this.m_GroupId + 1).ToString() + "/" + this.m_Turn.m_NGroups.ToString() + " ");
                    break;
                case 2:
                    this.m_String = "Group " + ((this.m_GroupId + 1).ToString() + " ");
                    break;
                case 3:
                    this.m_String = "Q" + (this.m_GroupId + 1).ToString() + "/" + this.m_Turn.m_NGroups.ToString() + " ";
                    break;
            }
            return this.m_String;
        }

        /// <summary>
        /// nSquads is the new 1-based count, so AddSquad(2) fills slot 1 and sets m_NSquads to 2;
        /// values outside 1..32 throw IndexOutOfRangeException.
        /// </summary>
        public Squad AddSquad(int nSquads)
        {
            Rtsg rtsg = new Rtsg(0);
            Squad squad = new Squad(rtsg);
            squad.m_Rtsg.TournamentId = this.m_Turn.m_Tournament.Id;
            squad.m_Rtsg.TurnId = this.m_Turn.m_TurnId;
            squad.m_Rtsg.GroupId = this.m_GroupId;
            squad.m_Rtsg.SquadId = nSquads - 1;
            squad.m_Group = this;
            // The three links get the squad's own id by writing RtsgId on the existing objects, so
            // Squad's property setters do not run.
            squad.MoveFromRtsg.RtsgId = squad.m_Rtsg.RtsgId;
            squad.MoveToRtsg.RtsgId = squad.m_Rtsg.RtsgId;
            squad.QualifyFromRtsg.RtsgId = squad.m_Rtsg.RtsgId;
            squad.m_SquadId = nSquads - 1;
            squad.m_TeamId = -1;
            this.m_Squads[nSquads - 1] = squad;
            this.m_NSquads = nSquads;
            return squad;
        }
    }
}
