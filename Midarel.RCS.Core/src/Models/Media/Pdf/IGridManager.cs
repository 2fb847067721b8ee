/*
 * Writes one value into a PDF grid cell, with its font, color and both alignments given as ints.
 */
using System.Drawing;

namespace Midarel.RCS.Models.Media.Pdf
{
    public interface IGridManager
    {
        void SetValue(int columnIndex, int rowIndex, object value, string family, bool bold, float size, Color color, int horizontalAlignment, int verticalAlignment);
    }
}
