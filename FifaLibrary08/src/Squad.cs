/*
 * Represents one slot in a group, with its own packed Rtsg and three further Rtsg links for where
 * it moves to, moves from and qualifies from. The constructor gives each link its own Rtsg object,
 * so they change independently of each other and of m_Rtsg. The MoveFromRtsg and QualifyFromRtsg
 * setters work together so that, while move-from points at the squad itself, qualify-from is not
 * left at -1.
 */
namespace FifaLibrary08
{
    public class Squad
    {
        public Rtsg m_Rtsg;

        public int m_SquadId;

        public Group m_Group;

        public int m_TeamId;

        private Rtsg m_MoveToRtsg;

        private Rtsg m_MoveFromRtsg;

        private Rtsg m_QualifyFromRtsg;

        public string m_MediumName;

        public string m_String;

        public Rtsg MoveToRtsg
        {
            get
            {
                return this.m_MoveToRtsg;
            }
            set
            {
                this.m_MoveToRtsg = value;
            }
        }

        public Rtsg MoveFromRtsg
        {
            get
            {
                return this.m_MoveFromRtsg;
            }
            set
            {
                this.m_MoveFromRtsg = value;
                if (this.m_MoveFromRtsg.RtsgId == this.m_Rtsg.RtsgId && this.m_QualifyFromRtsg.RtsgId == -1)
                {
                    this.m_QualifyFromRtsg.RtsgId = this.m_Rtsg.RtsgId;
                }
            }
        }

        public Rtsg QualifyFromRtsg
        {
            get
            {
                return this.m_QualifyFromRtsg;
            }
            set
            {
                // Only assignment through these setters is checked; writing RtsgId on the returned
                // objects, as Group.AddSquad and Turn.Randomize do, bypasses it.
                if (value.RtsgId == -1 && this.m_MoveFromRtsg.RtsgId == this.m_Rtsg.RtsgId)
                {
                    return;
                }
                this.m_QualifyFromRtsg = value;
            }
        }

        public Squad(Rtsg rtsg)
        {
            this.m_Rtsg = rtsg;
            this.m_MoveFromRtsg = new Rtsg(rtsg.RtsgId);
            this.m_MoveToRtsg = new Rtsg(rtsg.RtsgId);
            this.m_QualifyFromRtsg = new Rtsg(rtsg.RtsgId);
        }

        public override string ToString()
        {
            // Slot 0 gets the winner label, slot 1 of a two-squad group the other two-way label,
            // and other slots are numbered from 1, e.g. m_SquadId 2 gives "3. classified ";
            // m_Group must be set for nonzero slots.
            if (this.m_SquadId == 0)
            {
                this.m_String = "Winner ";
            }
            else
            {
                if (this.m_Group.m_NSquads == 2)
                {
                    this.m_String = "Looser ";
                }
                else
                {
                    this.m_String = (this.m_SquadId + 1).ToString() + ". classified ";
                }
            }
            return this.m_String;
        }
    }
}
