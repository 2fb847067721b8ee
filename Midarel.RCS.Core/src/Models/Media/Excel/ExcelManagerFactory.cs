/*
 * Creates a new SpreadsheetGearManager on each call, exposed only as IExcelManager.
 */
namespace Midarel.RCS.Models.Media.Excel {
    public static class ExcelManagerFactory {
        public static IExcelManager Create() {
            return new SpreadsheetGearManager();
        }
    }
}
