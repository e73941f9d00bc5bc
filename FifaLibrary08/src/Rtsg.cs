/*
 * Packs a tournament, turn, group and squad index into one int and keeps the packed id and the
 * four parts in step. Setting RtsgId decodes the parts with shifts and masks; setting any part
 * re-encodes all four through ComputeRtsg. For example tournament 5, turn 2, group 3 and squad 1
 * pack to 5374721, which decodes back to the same parts.
 */
namespace FifaLibrary08
{
    public class Rtsg
    {
        private int m_RtsgId;

        private int m_TournamentId;

        private int m_TurnId;

        private int m_GroupId;

        private int m_SquadId;

        public Rtsg(int v)
        {
            this.RtsgId = v;
        }

        public int RtsgId
        {
            get
            {
                return this.m_RtsgId;
            }
            set
            {
                this.m_RtsgId = value;
                // Bits 20-31 hold the tournament (12 bits), 16-19 the turn, 8-15 the group and 0-7
                // the squad; an id of -1 decodes to 4095, 15, 255 and 255.
                this.m_TournamentId = this.m_RtsgId >> 20 & 4095;
                this.m_TurnId = (this.m_RtsgId >> 16 & 15);
                this.m_GroupId = (this.m_RtsgId >> 8 & 255);
                this.m_SquadId = (this.m_RtsgId & 255);
            }
        }

        public int TournamentId
        {
            get
            {
                return this.m_TournamentId;
            }
            set
            {
                this.m_TournamentId = value;
                this.m_RtsgId = this.ComputeRtsg();
            }
        }

        public int TurnId
        {
            get
            {
                return this.m_TurnId;
            }
            set
            {
                this.m_TurnId = value;
                this.m_RtsgId = this.ComputeRtsg();
            }
        }

        public int GroupId
        {
            get
            {
                return this.m_GroupId;
            }
            set
            {
                this.m_GroupId = value;
                this.m_RtsgId = this.ComputeRtsg();
            }
        }

        public int SquadId
        {
            get
            {
                return this.m_SquadId;
            }
            set
            {
                this.m_SquadId = value;
                this.m_RtsgId = this.ComputeRtsg();
            }
        }

        public bool IsEqual(Rtsg rtsg)
        {
            return rtsg.RtsgId == this.m_RtsgId;
        }

        private int ComputeRtsg()
        {
            // Parts are added without masking, so a part wider than its field spills into the next
            // one, and a tournament above 2047 sets the sign bit.
            return this.m_SquadId + (this.m_GroupId << 8) + (this.m_TurnId << 16) + (this.m_TournamentId << 20);
        }
    }
}
