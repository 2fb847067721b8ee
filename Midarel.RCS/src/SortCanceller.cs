/*
 * Compares two grid cells by the Index of their rows, so a sort that uses it orders cells by row
 * position rather than by value.
 */
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Midarel.RCS
{
    public class SortCanceller : IComparer
    {
        #region IComparer メンバ

        int IComparer.Compare(object x, object y)
        {
            UltraGridCell cellX = (UltraGridCell)x;
            UltraGridCell cellY = (UltraGridCell)y;
            return cellX.Row.Index - cellY.Row.Index;
        }

        #endregion
    }
}
