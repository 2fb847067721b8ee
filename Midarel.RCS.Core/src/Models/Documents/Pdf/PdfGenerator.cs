using System.IO;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Documents.Excel;
using Midarel.RCS.Models.Media.Excel.Layouts;
using Midarel.RCS.Models.Media.Pdf;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Pdf
{
    /// <summary>
    /// PDFの生成を提供します。One file holds one part of the report (List, Summary1 or
    /// Summary2), laid out from the same layout as the Excel sheet.
    /// </summary>
    public class PdfGenerator : IGenerator
    {
        public void Generate(string destination, SubjectType subjectType, IListData listData, SystemSetting systemSetting)
        {
            if (!Directory.Exists(Path.GetDirectoryName(destination))) Directory.CreateDirectory(Path.GetDirectoryName(destination));

            ILayoutBuilder builder = new ReportLayoutBuilder(subjectType, listData, systemSetting, true);
            foreach (SheetLayoutEntity layout in builder.GetLayout())
            {
                AdvantageGridManager manager = new AdvantageGridManager();
                new GridLayoutSolver(manager, layout).Create();
                manager.Save(destination);
            }
        }
    }
}
