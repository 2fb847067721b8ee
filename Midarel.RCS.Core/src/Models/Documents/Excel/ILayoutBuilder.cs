/*
 * Produces the sheet layouts that a spreadsheet report is built from.
 */
using System.Collections.Generic;
using Midarel.RCS.Models.Media.Excel.Layouts;

namespace Midarel.RCS.Models.Documents.Excel
{
    public interface ILayoutBuilder
    {
        IEnumerable<SheetLayoutEntity> GetLayout();
    }
}
