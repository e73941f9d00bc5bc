namespace FifaLibrary08
{
    /// <summary>
    /// One of the 11 places of a formation: Id is the role (ERole value) of the place, with its
    /// offset on the pitch and its offensive and defensive directions.
    /// </summary>
    public class PlayingRole : IdObject
    {
        public Role Role;
        public int m_offsetx;
        public int m_offsety;
        public int m_offensivedir0;
        public int m_offensivedir1;
        public int m_defensivedir0;
        public int m_defensivedir1;

        public PlayingRole(int roleId)
            : base(roleId)
        {
        }

        // Place k (0..10) of a formations record: position k, offsets 13 + 2k and 14 + 2k,
        // offensive directions 35 + k and 46 + k, defensive directions 57 + k and 68 + k.
        public PlayingRole(Record r, int k)
            : base(r.GetAndCheckIntField(k))
        {
            m_offsetx = r.GetAndCheckIntField(13 + 2 * k);
            m_offsety = r.GetAndCheckIntField(14 + 2 * k);
            m_offensivedir0 = r.GetAndCheckIntField(35 + k);
            m_offensivedir1 = r.GetAndCheckIntField(46 + k);
            m_defensivedir0 = r.GetAndCheckIntField(57 + k);
            m_defensivedir1 = r.GetAndCheckIntField(68 + k);
        }

        public void SavePlayingRole(Record r, int k)
        {
            r.IntField[k] = Id;
            r.IntField[13 + 2 * k] = m_offsetx;
            r.IntField[14 + 2 * k] = m_offsety;
            r.IntField[35 + k] = m_offensivedir0;
            r.IntField[46 + k] = m_offensivedir1;
            r.IntField[57 + k] = m_defensivedir0;
            r.IntField[68 + k] = m_defensivedir1;
        }

        public void LinkRole(RoleList roleList)
        {
            Role = roleList == null ? null : (Role)roleList.SearchId(Id);
        }
    }
}
