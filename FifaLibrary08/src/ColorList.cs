using System.Drawing;

namespace FifaLibrary08
{
    /// <summary>
    /// The colours of coloridtorgb in id order; colour id n is at index n - 1.
    /// </summary>
    public class ColorList : IdArrayList
    {
        public ColorList(DbFile fifaDbFile)
            : base(typeof(IdColor))
        {
            Table t = fifaDbFile.Table[TI.coloridtorgb];
            MinId = 1;
            for (int i = 0; i < t.NRecords; i++)
                Add(new IdColor(t.Records[i]));
        }

        public new IdColor this[int index]
        {
            get { return (IdColor)base[index]; }
        }

        public Color[] Palette()
        {
            Color[] palette = new Color[Count];
            for (int i = 0; i < Count; i++)
                palette[i] = this[i].Color;
            return palette;
        }
    }
}
