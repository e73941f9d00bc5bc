using System.Drawing;

namespace FifaLibrary08
{
    /// <summary>
    /// A fieldpositionboundingboxes record: the pitch area of a role (Id = ERole value) as four
    /// corner points.
    /// </summary>
    public class Role : IdObject
    {
        public Point[] m_Points = new Point[4];

        public ERole RoleId
        {
            get { return (ERole)Id; }
        }

        public Role(Record r)
            : base(r.KeyField[0])
        {
            for (int i = 0; i < 4; i++)
                m_Points[i] = new Point(r.GetAndCheckIntField(2 * i), r.GetAndCheckIntField(2 * i + 1));
        }

        public void SaveRole(Record r)
        {
            r.KeyField[0] = Id;
            for (int i = 0; i < 4; i++)
            {
                r.IntField[2 * i] = m_Points[i].X;
                r.IntField[2 * i + 1] = m_Points[i].Y;
            }
        }

        public Point GetCenter()
        {
            int x = 0;
            int y = 0;
            foreach (Point p in m_Points)
            {
                x += p.X;
                y += p.Y;
            }
            return new Point(x / 4, y / 4);
        }
    }
}
