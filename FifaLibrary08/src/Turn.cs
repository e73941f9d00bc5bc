/*
 * Represents one round of a tournament as up to 256 groups, the first m_NGroups of which are in
 * use. AddGroup creates a group holding two squads whose Rtsg ids derive from this turn. Randomize
 * shuffles where each squad's team comes from across all groups. ToString names the round and, as
 * a side effect, sets m_TurnType, which Group.ToString reads.
 */
using System;

namespace FifaLibrary08
{
    public class Turn
    {
        public int m_TurnId;

        public int m_NGroups;

        public Tournament m_Tournament;

        public Group[] m_Groups = new Group[256];

        public int m_Stage;

        public int m_NGames;

        public bool m_StartNextYear;

        public int m_StartMonth;

        public int m_StartWeek;

        public bool m_EndNextYear;

        public int m_EndMonth;

        public int m_EndWeek;

        public int m_Monday;

        public int m_Tuesday;

        public int m_Wednesday;

        public int m_Thursday;

        public int m_Friday;

        public int m_Saturday;

        public int m_Sunday;

        public bool m_UseAwayGoalRule = true;

        public string m_String;

        /// <summary>
        /// Set by ToString: 0 for leagues, 1 for named rounds of two-squad groups, 2 when any group
        /// has more than two squads, 3 when the group count does not fit the stage.
        /// </summary>
        public int m_TurnType;

        public void Randomize()
        {
            // Gathers every live squad into one flat array in group order; more than 512 squads
            // overflows it.
            int nSquads = 0;
            Squad[] squads = new Squad[512];
            int groupIndex = 0;
            Group group;
            while (groupIndex < this.m_NGroups)
            {
                group = this.m_Groups[groupIndex];
                int squadIndex = 0;
                while (squadIndex < group.m_NSquads)
                {
                    squads[nSquads] = group.m_Squads[squadIndex];
                    nSquads++;
                    squadIndex++;
                }
                groupIndex++;
            }
            Random random = new Random();
            int swap = 0;
            // Performs nSquads random pair exchanges; when both picks coincide, the saved values
            // are written back and nothing changes.
            while (swap < nSquads)
            {
                int index = random.Next(nSquads);
                int index2 = random.Next(nSquads);
                // A squad's source is its MoveFromRtsg when that points at another squad,
                // otherwise its QualifyFromRtsg and team id; the first pick's values are saved
                // because they are overwritten before the second pick takes them.
                int ownRtsgId = squads[index].m_Rtsg.RtsgId;
                int moveFromRtsgId = squads[index].MoveFromRtsg.RtsgId;
                int qualifyFromRtsgId = squads[index].QualifyFromRtsg.RtsgId;
                int teamId = squads[index].m_TeamId;
                // If the second pick moves from another squad, the first takes that link;
                // otherwise the first becomes self-sourced and takes the second's qualify-from and
                // team, and fields of the unused branch keep their old values.
                if (squads[index2].MoveFromRtsg.RtsgId != squads[index2].m_Rtsg.RtsgId)
                {
                    squads[index].MoveFromRtsg.RtsgId = squads[index2].MoveFromRtsg.RtsgId;
                }
                else
                {
                    squads[index].MoveFromRtsg.RtsgId = squads[index].m_Rtsg.RtsgId;
                    squads[index].QualifyFromRtsg.RtsgId = squads[index2].QualifyFromRtsg.RtsgId;
                    squads[index].m_TeamId = squads[index2].m_TeamId;
                }
                if (ownRtsgId != moveFromRtsgId)
                {
                    squads[index2].MoveFromRtsg.RtsgId = moveFromRtsgId;
                }
                else
                {
                    squads[index2].MoveFromRtsg.RtsgId = squads[index2].m_Rtsg.RtsgId;
                    squads[index2].QualifyFromRtsg.RtsgId = qualifyFromRtsgId;
                    squads[index2].m_TeamId = teamId;
                }
                swap++;
            }
            int slot = 0;
            // Walks groups and slots in the same order as the gathering loop, so each slot
            // receives the squad object it held, with only its links and team changed.
            for (int i = 0; i < this.m_NGroups; i++)
            {
                Group group2 = this.m_Groups[i];
                for (int j = 0; j < group2.m_NSquads; j++)
                {
                    group2.m_Squads[j] = squads[slot];
                    slot++;
                }
            }
        }

        public override string ToString()
        {
            if (this.m_NGroups == 0)
            {
                return "Error: No Group Specified ";
            }
            if (this.m_Tournament.m_IsLeague)
            {
                this.m_TurnType = 0;
                if (this.m_NGroups == 1)
                {
                    return "League ";
                }
                return "Leagues ";
            }
            else
            {
                // Any group with more than two squads makes the turn a group stage; roundsToGo
                // counts from this turn to m_NTurns.
                int maxSquads = 0;
                for (int i = 0; i < this.m_NGroups; i++)
                {
                    if (this.m_Groups[i].m_NSquads > maxSquads)
                    {
                        maxSquads = this.m_Groups[i].m_NSquads;
                    }
                }
                int roundsToGo = this.m_Tournament.m_NTurns - this.m_TurnId;
                if (maxSquads > 2)
                {
                    this.m_TurnType = 2;
                    return "Group Stage " + roundsToGo.ToString() + " ";
                }
                this.m_TurnType = 1;
                // Stage 0 gives the final whatever the group count; stages 1 to 6 keep their name
                // only with 1, 2, 4, 8, 16 or 32 groups respectively, otherwise the break falls
                // through to type 3, e.g. stage 3 with 3 groups, m_NTurns 5 and m_TurnId 2 gives
                // "Qualifying Round  3 ". Other stages return with type 1.
                switch (this.m_Stage)
                {
                    case 0:
                        return "Final ";
                    case 1:
                        if (this.m_NGroups == 1)
                        {
                            return "3rd Place Final ";
                        }
                        break;
                    case 2:
                        if (this.m_NGroups == 2)
                        {
                            return "Semi-Finals ";
                        }
                        break;
                    case 3:
                        if (this.m_NGroups == 4)
                        {
                            return "Quarter-Finals ";
                        }
                        break;
                    case 4:
                        if (this.m_NGroups == 8)
                        {
                            return "Eigth-Finals ";
                        }
                        break;
                    case 5:
                        if (this.m_NGroups == 16)
                        {
                            return "32 Teams Round ";
                        }
                        break;
                    case 6:
                        if (this.m_NGroups == 32)
                        {
                            return "64 Teams Round ";
                        }
                        break;
                    default:
                        return "Qualification Round ";
                }
                this.m_TurnType = 3;
                return "Qualifying Round  " + roundsToGo.ToString() + " ";
            }
        }

        public Group AddGroup(int nGroups)
        {
            // nGroups is the new 1-based count, so AddGroup(3) fills slot 2 and sets m_NGroups to
            // 3.
            Group group = new Group();
            group.m_Rtsg = new Rtsg(0);
            group.m_Rtsg.TournamentId = this.m_Tournament.Id;
            group.m_Rtsg.TurnId = this.m_TurnId;
            group.m_Rtsg.GroupId = nGroups - 1;
            group.m_Rtsg.SquadId = 0;
            group.m_GroupId = nGroups - 1;
            group.m_NSquads = 0;
            // m_Turn must be set before AddSquad, which reads the tournament and turn ids through
            // it; each new group starts with two squads.
            group.m_Turn = this;
            group.AddSquad(1);
            group.AddSquad(2);
            this.m_Groups[nGroups - 1] = group;
            this.m_NGroups = nGroups;
            return group;
        }
    }
}
