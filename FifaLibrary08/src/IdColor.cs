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
            m_Color = Color.FromArgb(r.GetAndCheckIntField(FI.coloridtorgb_red), r.GetAndCheckIntField(FI.coloridtorgb_green), r.GetAndCheckIntField(FI.coloridtorgb_blue));
        }
    }
}
