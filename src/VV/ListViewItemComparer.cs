/*
 * Orders ListView items first by a rank looked up from each item's ImageIndex, then, within equal
 * ranks, by the text of one column parsed as a date, with the later date first. If either text
 * fails to parse, the two texts are compared as plain strings instead.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace VV
{
class ListViewItemComparer : IComparer
{
    private int col;
    /// <summary>
    /// Indexed by ImageIndex, so only image indexes 0 to 25 can be compared; image 1 ranks 8 and
    /// image 3 ranks 2, so image 3 sorts first.
    /// </summary>
    private int[] orderIndex = new int[26] { 0, 8, 0, 2, 1, 10, 2, 9, 1, 3, 11, 3, 4, 12, 4, 5, 13, 5, 6, 14, 6, 7, 15, 7, 16, 17 };
    
    public ListViewItemComparer()
    {
        col = 0;
    }
    public ListViewItemComparer(int column)
    {
        col = column;
    }
    public int Compare(object x, object y)
    {
        int retVal = -1;
        int value1 = orderIndex[((System.Windows.Forms.ListViewItem)x).ImageIndex];
        int value2 = orderIndex[((System.Windows.Forms.ListViewItem)y).ImageIndex];
        if (value1 < value2)
        {
            retVal = -1;
        }
        else if (value1 > value2)
        {
            retVal = 1;
        }
        else
        {
            //The sites are in the same group. The site updated later comes first.
            try
            {
                DateTime dtX = DateTime.Parse(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text);
                DateTime dtY = DateTime.Parse(((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
                // The arguments are swapped so that the later date gives a negative result and
                // sorts first.
                retVal = DateTime.Compare(dtY, dtX);
            }
            catch
            {
                String a = ((System.Windows.Forms.ListViewItem)x).SubItems[col].Text.ToString();
                String b = ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text.ToString();
                // Ascending string order, used whenever either date fails to parse.
                retVal = String.Compare(a, b);
            }
        }

        return retVal;
    }
}
}
