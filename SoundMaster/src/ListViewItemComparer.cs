/*
 * Orders ListView rows by the text of one subitem column, either as strings or as whole numbers,
 * and reverses the result for descending order. It can be assigned as a list's item sorter.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SoundMaster
{
  /// <summary>
  /// Implements the manual sorting of items by columns.
  /// </summary>
  public class ListViewItemComparer : IComparer
  {
    private bool m_Numeric;
    private int m_Col;
    private SortOrder m_Sorting = SortOrder.Ascending;
    public ListViewItemComparer()
    {
      m_Col = 0;
    }
    public ListViewItemComparer(int column)
    {
      m_Col = column;
    }

    public ListViewItemComparer(int column, SortOrder sorting)
    {
      m_Col = column;
      m_Sorting = sorting;
      m_Numeric = false;
    }

    public ListViewItemComparer(int column, SortOrder sorting, bool numeric)
    {
      m_Col = column;
      m_Sorting = sorting;
      m_Numeric = numeric;
    }

    /// <summary>
    /// Casts both arguments to ListViewItem and reads the subitem at m_Col, so that column must
    /// exist in every row. In numeric mode, Convert.ToInt32 throws on text that is not an integer.
    /// </summary>
    public int Compare(object x, object y)
    {
      int returnVal = 0;
      string xValue = ((ListViewItem)x).SubItems[m_Col].Text;
      string yValue = ((ListViewItem)y).SubItems[m_Col].Text;

      if (m_Numeric)
      {
        int i = Convert.ToInt32(xValue);
        int j = Convert.ToInt32(yValue);
        returnVal = i - j;
      }
      else
        returnVal = String.Compare(xValue, yValue);

      // Any order other than Ascending, including None, negates the result, so it sorts
      // descending.
      if (m_Sorting == SortOrder.Ascending)
        return returnVal;
      else
        return -returnVal;
    }
  }
}
