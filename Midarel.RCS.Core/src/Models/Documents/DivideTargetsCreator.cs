/*
 * Names the report files that division works on. DivideTargetsCreator searches the daily-report
 * folder for source reports, and IntermediateTargetsCreator searches the folder given by
 * DivideResultFile.GetPath for division results. Both name a daily report yyyyMMdd and a
 * reading-numbered daily report yyyyMMdd_NN, so a result carries the same name as its source. A
 * manual monthly report keeps the source file's name without extension. A missing folder yields an
 * empty list, not an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Midarel.RCS.Models.Documents.Data;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 按分計算の元となる報告書（日報 yyyyMMdd 、読取No 付き日報 yyyyMMdd_NN 、手動月報）を列挙します。
    /// </summary>
    public class DivideTargetsCreator : FileTargetCreator
    {
        /// <inheritdoc/>
        protected override string GetMonthlyManuallyFileName(IOutputCondition cond)
        {
            // Folder and extension are dropped, so a path ending in X.RPT gives X.
            return Path.GetFileNameWithoutExtension(cond.SourceFile);
        }

        /// <inheritdoc/>
        protected override string GetDailyFileName(DateTime date)
        {
            // Invariant culture keeps the name independent of the user's calendar and digit
            // settings.
            return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>データディレクトリの日報フォルダにある、その日の読取No 付き日報の名前。</summary>
        protected override IEnumerable<string> GetDailyManuallyFileNames(string dataDirectory, DateTime targetDate, bool onlyOperationTime)
        {
            // The folder is taken relative to the data directory, with its name supplied by
            // GetDailyReportDirectory.
            var directory = Path.Combine(dataDirectory, GetDailyReportDirectory());
            if (!Directory.Exists(directory))
                return Enumerable.Empty<string>();
            // A configured format replaces the default pattern. Either one is filled with the
            // target date by string.Format before being used as a Directory.GetFiles search
            // pattern.
            var pattern = string.IsNullOrEmpty(this.dailyManuallyReportFormat) ? "{0:yyyyMMdd}_??.RPT" : this.dailyManuallyReportFormat;
            // Names are returned without extension and sorted ignoring case, so two-digit reading
            // numbers come in ascending order (_01 before _02). ToList reads the folder now rather
            // than on enumeration.
            return Directory.GetFiles(directory, string.Format(CultureInfo.InvariantCulture, pattern, targetDate))
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(name => name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <inheritdoc/>
        protected override string GetReadingFilePath(string dataDirectory, DateTime targetDate, int readingNo)
        {
            // 読取No 0（読取No の指定なし）はその日の日報全体です。
            return readingNo == 0 ? this.GetDailyFileName(targetDate) : CreateReadingName(targetDate, readingNo);
        }

        /// <summary>
        /// The reading number is padded to two digits, so 3 gives yyyyMMdd_03, while 100 or more
        /// prints all its digits.
        /// </summary>
        internal static string CreateReadingName(DateTime targetDate, int readingNo)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMdd}_{1:00}", targetDate, readingNo);
        }

        internal static string GetDailyReportDirectory()
        {
            // The DailyReportDirectory app setting, when present, overrides the default KIOKU and
            // DAILY folders joined with the platform separator.
            return ApplicationUtility.GetApplicationSetting("DailyReportDirectory") ?? Path.Combine("KIOKU", "DAILY");
        }
    }

    /// <summary>
    /// 出力条件の帳票に使う按分結果（中間ファイル）を列挙します。名前は按分元の報告書と同じです。
    /// </summary>
    public class IntermediateTargetsCreator : FileTargetCreator
    {
        /// <inheritdoc/>
        protected override string GetMonthlyManuallyFileName(IOutputCondition cond)
        {
            return Path.GetFileNameWithoutExtension(cond.SourceFile);
        }

        /// <inheritdoc/>
        protected override string GetDailyFileName(DateTime date)
        {
            return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>ディレクトリにある、その日の読取No 付き日報の按分結果の名前。</summary>
        protected override IEnumerable<string> GetDailyManuallyFileNames(string dataDirectory, DateTime targetDate, bool onlyOperationTime)
        {
            // The name for reading 0 (yyyyMMdd_00) has _00 replaced by _??, then passes through
            // DivideResultFile.GetPath, so the search pattern takes whatever folder and file form
            // GetPath gives.
            var pattern = DivideResultFile.GetPath(dataDirectory, DivideTargetsCreator.CreateReadingName(targetDate, 0).Replace("_00", "_??"));
            var directory = Path.GetDirectoryName(pattern);
            if (!Directory.Exists(directory))
                return Enumerable.Empty<string>();
            // GetPath's file name may carry more than the reading name, so the regex keeps only
            // the date, the underscore and the first two digits. Files without two digits after
            // the underscore are dropped.
            var prefix = targetDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return Directory.GetFiles(directory, Path.GetFileName(pattern))
                .Select(file => Regex.Match(Path.GetFileName(file), prefix + @"_\d{2}"))
                .Where(m => m.Success)
                .Select(m => m.Value)
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToList();
        }

        /// <inheritdoc/>
        protected override string GetReadingFilePath(string dataDirectory, DateTime targetDate, int readingNo)
        {
            // Uses the same naming as DivideTargetsCreator, so an intermediate target names the
            // report it was divided from.
            return readingNo == 0 ? this.GetDailyFileName(targetDate) : DivideTargetsCreator.CreateReadingName(targetDate, readingNo);
        }
    }
}
