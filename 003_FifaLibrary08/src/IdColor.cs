using System.Drawing;

namespace FifaLibrary08
{
    /// <summary>
    /// A coloridtorgb record: colour id (from 1) and its red, blue, green components.
    /// </summary>
    public class IdColor : IdObject
    {
        private Color m_Color;

        public Color Color
        {
            get { return m_Color; }
        }

        public IdColor(Record r)
            : base(r.KeyField[0])
        {
            m_Color = Color.FromArgb(r.GetAndCheckIntField(0), r.GetAndCheckIntField(2), r.GetAndCheckIntField(1));
        }
    }
}
