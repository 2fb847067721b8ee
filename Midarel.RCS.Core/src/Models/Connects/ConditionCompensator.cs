/*
 * Builds report output conditions from the .RPT files under a directory and all its subfolders:
 * one monthly condition per monthly report, and one daily condition per daily report, dated from
 * the report's file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Midarel.RCS.Models.Documents;

namespace Midarel.RCS.Models.Connects
{
    /// <summary>
    /// 出力条件補正を行います。<para/>
    /// 出力条件設定ファイルが存在しない場合に当条件を与えます。
    /// </summary>
    public class ConditionCompensator
    {
        /// <summary>
        /// 出力条件設定ファイルが存在しない時に与える日報・月報の出力条件集合を取得します。
        /// </summary>
        /// <param name="directory">探査の起点となるパス。</param>
        public IEnumerable<IOutputCondition> CompensateFromDirectory(string directory)
        {
            // Every .RPT file is classified once for each report type, and files of any other type
            // are dropped.
            string[] reports = Directory.GetFiles(directory, "*.RPT", SearchOption.AllDirectories);

            return reports
                .Where(IsMonthlyReport)
                .Select(OutputConditionFactory.CreateMonthlyCondition)
                .Union(
                    reports
                    .Where(IsDailyReport)
                    .Select(ExtractDateTime)
                    .Select(date => OutputConditionFactory.CreateDailyCondition(date.Value)));
        }

        private bool IsMonthlyReport(string sourceFile)
        {
            return ReportTypeRecognizer.RecognizeType(sourceFile) == ReportType.Monthly;
        }

        private bool IsDailyReport(string sourceFile)
        {
            return ReportTypeRecognizer.RecognizeType(sourceFile) == ReportType.Daily;
        }

        private DateTime? ExtractDateTime(string fromFilePath)
        {
            // The first eight consecutive digits of the name are read as year, month and day. A
            // name without them yields null, and the Value call above then throws; an impossible
            // month such as 13 makes the DateTime constructor throw.
            var match = Regex.Match(Path.GetFileNameWithoutExtension(fromFilePath), @"(?<YEAR>\d{4})(?<MONTH>\d{2})(?<DAY>\d{2})");

            if (match.Success)
            {
                return new DateTime(int.Parse(match.Result("${YEAR}")), int.Parse(match.Result("${MONTH}")), int.Parse(match.Result("${DAY}")));
            }

            return default(DateTime?);
        }
    }
}
