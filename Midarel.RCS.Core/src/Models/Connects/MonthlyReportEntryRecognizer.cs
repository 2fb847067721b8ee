/*
 * Chooses which server list entries are monthly report files to download. An entry counts as
 * monthly when its name contains M_ followed by a four-digit year and a two-digit month. A new
 * download takes all monthly entries. Otherwise, if any output condition is monthly, it takes only
 * the entries whose first eight name characters match a monthly condition's source file. Otherwise
 * it takes the monthly entries that have no matching file in the KIOKU folder under the data
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;
using Midarel.RCS.Repositories;
using VALRIVIA.Framework.Net.Ftp;
using System.IO;
using System.Text.RegularExpressions;

namespace Midarel.RCS.Models.Connects
{
    public class MonthlyReportEntryRecognizer : IReportEntryRecognizer
    {
        private SystemSetting systemSetting;

        public MonthlyReportEntryRecognizer(SystemSetting systemSetting)
        {
            this.systemSetting = systemSetting;
        }

        public IEnumerable<ListEntry> GetDownloadableEntries(IEnumerable<ListEntry> serverSource, OperatingCondition conditions)
        {
            // 指定した条件で、どのファイルをダウンロード対象にすべきか
            if (conditions.IsNewDownload)
            {
                // 全てダウンロード対象
                return GetAllMonthlyEntries(serverSource);
            }

            // The conditions are materialized once, because IsSelectedMonthlyReport and every
            // HasSameMonth call enumerate them again.
            var outputConditions = conditions.OutputConditions.ToArray();
            if (IsSelectedMonthlyReport(outputConditions))
            {
                // 指定した月のみ
                return GetSelectedMonthlyEntries(serverSource, outputConditions);
            }
            // ダウンロードフォルダにないものをすべて
            return GetNotDownloadedFileEntries(serverSource);
        }

        private static bool IsSelectedMonthlyReport(IOutputCondition[] outputConditions)
        {
            return outputConditions.Any(cond => cond.IsMonthly());
        }

        private bool HasSameMonth(ListEntry entry, IEnumerable<IOutputCondition> outputConditions)
        {
            // Compares the first eight characters of both names, the length of M_yyyyMM, ignoring
            // case; for example, M_202404_A and m_202404.csv match.
            return outputConditions.Any(cond => cond.IsMonthly() && string.Equals(ExtractPrefix(entry.Name), ExtractPrefix(cond.SourceFile), StringComparison.InvariantCultureIgnoreCase));
        }

        private IEnumerable<ListEntry> GetAllMonthlyEntries(IEnumerable<ListEntry> serverSource)
        {
            return serverSource
                .Select(entry => new { entry, date = ExtractDateTime(entry.Name) }) // 月次のみ
                .Where(a => a.date != null) // 日時が不明なファイルは除外
                .Select(a => a.entry);
        }

        private IEnumerable<ListEntry> GetSelectedMonthlyEntries(IEnumerable<ListEntry> serverSource, IOutputCondition[] outputConditions)
        {
            return serverSource
                .Select(entry => new { entry, date = ExtractDateTime(entry.Name) }) // 月次のみ
                .Where(a => a.date != null && HasSameMonth(a.entry, outputConditions)) // 該当する月のみとする
                .Select(a => a.entry);
        }

        private IEnumerable<ListEntry> GetNotDownloadedFileEntries(IEnumerable<ListEntry> serverSource)
        {
            var dir = Path.Combine(systemSetting.DataDirectory, "KIOKU");
            // Directory.GetFiles returns full paths and throws if the folder does not exist;
            // EqualsPath therefore compares file names only.
            var localFiles = Directory.GetFiles(dir);

            // Each server entry is checked against every local file, so the cost grows with both
            // counts.
            return serverSource.Where(entry => ExtractDateTime(entry.Name) != null && localFiles.All(file => !EqualsPath(entry.Name, file)));
        }

        private DateTime? ExtractDateTime(string fromFileName)
        {
            // Only the first match is used and the day is fixed to 1; a month such as 13 makes the
            // DateTime constructor throw.
            var match = Regex.Match(fromFileName, @"M_(?<YEAR>\d{4})(?<MONTH>\d{2})");
            return match.Success
                ? new DateTime(int.Parse(match.Result("${YEAR}")), int.Parse(match.Result("${MONTH}")), 1)
                : (DateTime?)null;
        }
        private string ExtractPrefix(string fromFileName)
        {
            // A name shorter than eight characters makes Substring throw.
            return Path.GetFileName(fromFileName).Substring(0, "M_yyyyMM".Length);
        }

        private static bool EqualsPath(string entryName, string filePath)
        {
            // A local file counts as downloaded when its plain name or its converted name equals
            // the entry name, ignoring case.
            return string.Equals(entryName, Path.GetFileName(filePath), StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(entryName, GetConvertedFileName(filePath), StringComparison.InvariantCultureIgnoreCase);
        }

        private static string GetConvertedFileName(string filePath)
        {
            string body = Path.GetFileNameWithoutExtension(filePath);
            string extensionPart = Path.GetExtension(filePath);

            // Drops the last extension character and appends an underscore: M_202404.CSV gives
            // M_202404.CS_, and a file with no extension gives M_202404_ because Aggregate returns
            // the seed when the sequence is empty.
            return extensionPart.Take(extensionPart.Count() - 1).Aggregate((string)body, (s, c) => s + c) + "_";
        }
    }
}
