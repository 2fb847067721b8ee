using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Specifications
{
    /// <summary>
    /// A daily report with a meter-reading number (yyyyMMdd_NN.RPT in the daily report folder).
    /// </summary>
    public class MeterReadingTarget
    {
        public int No { get; set; }

        public string Path { get; set; }
    }

    /// <summary>
    /// 検針（読取No 付きの日報）の規則です。
    /// </summary>
    public class MeterReadingSpecification
    {
        public MeterReadingSpecification(FileStage stage)
        {
            this.Stage = stage;
        }

        public FileStage Stage { get; private set; }

        /// <summary>
        /// The meter readings of a day, in order of their number; none when the folder is missing.
        /// </summary>
        public IEnumerable<MeterReadingTarget> GetTargets(string dataDirectory, DateTime date, bool onlyOperationTime)
        {
            var folder = System.IO.Path.Combine(dataDirectory, DivideTargetsCreator.GetDailyReportDirectory());
            if (!Directory.Exists(folder))
                return Enumerable.Empty<MeterReadingTarget>();
            var pattern = ApplicationUtility.GetApplicationSetting("DailyManuallyReport") ?? "{0:yyyyMMdd}_??.RPT";
            return Directory.GetFiles(folder, string.Format(CultureInfo.InvariantCulture, pattern, date))
                .Select(file => new { File = file, Name = System.IO.Path.GetFileNameWithoutExtension(file) })
                .Select(x => new { x.File, Number = x.Name.Substring(x.Name.LastIndexOf('_') + 1) })
                .Where(x => x.Number.All(char.IsDigit) && x.Number.Length > 0)
                .Select(x => new MeterReadingTarget { No = int.Parse(x.Number, CultureInfo.InvariantCulture), Path = x.File })
                .OrderBy(t => t.No)
                .ToList();
        }
    }
}
