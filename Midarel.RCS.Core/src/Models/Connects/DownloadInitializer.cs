/*
 * Supplies the setting keys of the directories to prepare for a download: four working directories
 * normally, or only the report output directory when just results are wanted.
 */
using System.Collections.Generic;

namespace Midarel.RCS.Models.Connects
{
    public class DownloadInitializer : DirectoryInitializer
    {
        protected override IEnumerable<string> GetDirectoryKeys(bool onlyResultDirectory)
        {
            if (!onlyResultDirectory)
            {
                return new string[]{"DefDirectory", "MonthlyReportDirectory", "DailyReportDirectory", "DivideResultDirectory"};
            }
            return new string[]{"ReportOutputDirectory"};
        }
    }
}
