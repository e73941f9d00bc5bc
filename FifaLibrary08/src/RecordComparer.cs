using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// Orders records by their key fields, first key first.
    /// </summary>
    public class RecordComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            Record a = (Record)x;
            Record b = (Record)y;
            int n = a.KeyField.Length < b.KeyField.Length ? a.KeyField.Length : b.KeyField.Length;
            for (int i = 0; i < n; i++)
            {
                int c = a.KeyField[i].CompareTo(b.KeyField[i]);
                if (c != 0)
                    return c;
            }
            return 0;
        }
    }
}
