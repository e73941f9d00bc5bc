/*
 * Holds one formations record, its name, eleven playing roles and two extra position values, read
 * by Load and written back in the same field layout by SaveFormation. A formation can also be made
 * from scratch; LinkRoles and LinkTeam tie it to role definitions and to its team.
 */
namespace FifaLibrary08
{
    /// <summary>
    /// A formations record: name, 11 playing roles and the unused positions 12 and 13. Ids 800 to
    /// 899 are generic formations; any other id is the specific formation of the team linked to it.
    /// </summary>
    public class Formation : IdObject
    {
        /// <summary>
        /// Role i of a new formation: the goalkeeper, then the back four, the midfield four and the
        /// two strikers, each from right to left.
        /// </summary>
        private static readonly ERole[] s_DefaultRoles =
        {
            ERole.Goalkeeper, ERole.Right_Back, ERole.Right_Central_Back, ERole.Left_Central_Back, ERole.Left_Back,
            ERole.Right_Midfielder, ERole.Right_Central_Midfielder, ERole.Left_Central_Midfielder, ERole.Left_Midfielder,
            ERole.Right_Striker, ERole.Left_Striker
        };

        public string m_Name;
        public int m_position12;
        public int m_position13;
        public Team m_Team;
        private PlayingRole[] m_PlayingRoles = new PlayingRole[11];

        public PlayingRole[] PlayingRoles
        {
            get { return m_PlayingRoles; }
        }

        /// <summary>
        /// A new formation is a 4-4-2 with each place at the centre of its role.
        /// </summary>
        public Formation(int formationId)
            : base(formationId)
        {
            // Id 805 gives the name "Formation 805".
            m_Name = "Formation " + formationId.ToString();
            for (int i = 0; i < 11; i++)
                m_PlayingRoles[i] = new PlayingRole((int)s_DefaultRoles[i]);
            LinkRoles(FifaEnvironment.Roles);
            // A place whose role is not found in the role list keeps its default offsets.
            foreach (PlayingRole p in m_PlayingRoles)
                if (p.Role != null)
                {
                    p.m_offsetx = p.Role.GetCenter().X;
                    p.m_offsety = p.Role.GetCenter().Y;
                }
        }

        public Formation(Record r)
        {
            Load(r);
        }

        public void Load(Record r)
        {
            Id = r.KeyField[0];
            m_Name = r.GetAndCheckStringField(0);
            for (int i = 0; i < 11; i++)
                m_PlayingRoles[i] = new PlayingRole(r, i);
            // Int fields 11 and 12 hold positions 12 and 13; SaveFormation writes the same fields,
            // so both must keep one layout.
            m_position12 = r.GetAndCheckIntField(11);
            m_position13 = r.GetAndCheckIntField(12);
        }

        public void SaveFormation(Record r)
        {
            r.KeyField[0] = Id;
            r.StringField[0] = m_Name;
            for (int i = 0; i < 11; i++)
                m_PlayingRoles[i].SavePlayingRole(r, i);
            r.IntField[11] = m_position12;
            r.IntField[12] = m_position13;
        }

        public void LinkRoles(RoleList roleList)
        {
            foreach (PlayingRole p in m_PlayingRoles)
                p.LinkRole(roleList);
        }

        public void LinkTeam(Team team)
        {
            // FormationList.Filter compares this reference to decide which formations a team may
            // use.
            m_Team = team;
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
