/*
 * Contract for a spreadsheet workbook. Load and Save move it to and from a file, and Sheet exposes
 * a sheet as an untyped object. The other calls add, copy, test for and remove sheets, and read,
 * write, size, hide, style, merge and autofit cells. Cell calls take the column index before the
 * row index, while formatting calls address cells with a range string. Printing goes through
 * PrintOptions and GetPrintDocument.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Midarel.RCS.Models.Media.Excel
{
    public interface IExcelManager
    {
        int MaxSheets { get; }

        int MaxColumns { get; }

        int MaxRows { get; }

        object Sheet { get; set; }

        IExcelPrintOptions PrintOptions { get; }

        void Load(string filePath);

        void Save(string filePath);

        void Add(string sheetName);

        /// <summary>
        /// Source and destination are named by string, and the copied rectangle runs from the start
        /// column and row to the final column and row.
        /// </summary>
        void Copy(string source, string destination, int startColumn, int startRow, int finalColumn, int finalRow);

        void Remove();

        bool Exists(string sheetName);

        object GetValue(int columnIndex, int rowIndex);

        void SetValue(int columnIndex, int rowIndex, object value);

        void SetPicture(int columnIndex, int rowIndex, string filePath, float zoom);

        void SetPicture(int columnIndex, int rowIndex, Image bitmap, float zoom);

        void SetSheetVisible(bool visible);

        void SetColumnWidth(int firstIndex, int lastIndex, float width);

        void SetRowHeight(int firstIndex, int lastIndex, float height);

        bool GetColumnVisible(int columnIndex);

        void SetColumnVisible(int firstIndex, int lastIndex, bool visible);

        void SetRowVisible(int firstIndex, int lastIndex, bool visible);

        void SetBoderStyle(string range, BorderLineIndex index, BorderLineStyle style, Color color);

        /// <summary>
        /// Fill pattern, both alignments and the page break type are plain ints here, while border
        /// styling takes the BorderLineIndex and BorderLineStyle enums.
        /// </summary>
        void SetBackColor(string range, int pattern, Color color);

        void SetFontStyle(string range, string family, bool bold, float size, Color color);

        void SetAlignment(string range, int horizontal, int vertical);

        void SetFormatString(string range, string formatString);

        void SetWrapText(string range, bool wrapText);

        void SetShrinkToFit(string range, bool shrinkToFit);

        void SetHyperlinks(int columnIndex, int rowIndex, object value, string address);

        void SetPageBreak(int columnIndex, int rowIndex, int type);

        void MergeRange(string range);

        void AutofitColumn(int firstIndex, int lastIndex);

        void AutofitRow(int firstIndex, int lastIndex);

        void AdjustCell(string range);

        PrintDocument GetPrintDocument();
    }
}
