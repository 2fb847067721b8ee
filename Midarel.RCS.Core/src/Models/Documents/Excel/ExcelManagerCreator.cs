using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Models.Media.Excel;
using Midarel.RCS.Models.Media.Excel.Layouts;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Excel
{
    /// <summary>
    /// Makes a workbook holding every part of a report (list, summary 1, summary 2), laid out
    /// from the Excel layout file.
    /// </summary>
    public class ExcelManagerCreator
    {
        public IExcelManager Create(IListData listData, SystemSetting systemSetting)
        {
            IExcelManager manager = ExcelManagerFactory.Create();
            ILayoutBuilder builder = new ReportLayoutBuilder(SubjectType.All, listData, systemSetting, false);
            new ExcelLayoutSolver(manager, builder.GetLayout()).Create();
            return manager;
        }
    }
}
