/*
 * Groups the rules that decide which report files exist and whether inputs are acceptable. Report
 * lookups choose the monthly folder for names beginning with M_ and the daily folder otherwise,
 * try the exact file name first and then a case-insensitive match, and give an empty string when
 * nothing is found; callers test Length, not null. The readiness, selectability and rename rules
 * are built on these file lookups. The remaining classes validate addresses, system names,
 * currency text and RPT records.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Midarel.RCS.Entity;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Specifications
{
    /// <summary>
    /// 一つの報告書の RPT / HET / WHM ファイルのパスです。ないファイルは空文字列です。
    /// </summary>
    public class ReportFileSet
    {
        /// <summary>運転データ (RPT) 。</summary>
        public string Rpt { get; set; }

        /// <summary>暖房データ (HET) 。</summary>
        public string Het { get; set; }

        /// <summary>電力量計データ (WHM) 。</summary>
        public string Whm { get; set; }
    }

    /// <summary>
    /// 按分計算の元となる報告書がそろっているかの規則です。
    /// 月報 (M_ で始まる名前) は月報フォルダ、それ以外は日報フォルダ（アプリケーション設定 MonthlyReportDirectory / DailyReportDirectory）にあります。
    /// </summary>
    public class DivideTargetableSpecification
    {
        /// <summary>報告書のファイルを返します。</summary>
        public ReportFileSet GetReportFiles(string directory, string fileNameWithoutExtension)
        {
            // Example: "M_000703" with no MonthlyReportDirectory setting resolves to
            // directory\KIOKU; a name such as "12345678" goes to the daily folder instead.
            var folder = Path.Combine(directory, fileNameWithoutExtension.StartsWith("M_")
                ? (ApplicationUtility.GetApplicationSetting("MonthlyReportDirectory") ?? "KIOKU")
                : DivideTargetsCreator.GetDailyReportDirectory());
            // Each path is either a real file or "", never null.
            return new ReportFileSet
            {
                Rpt = FindFile(folder, fileNameWithoutExtension, ".RPT"),
                Het = FindFile(folder, fileNameWithoutExtension, ".HET"),
                Whm = FindFile(folder, fileNameWithoutExtension, ".WHM"),
            };
        }

        /// <summary>
        /// 按分できるかどうか。運転時間だけの帳票なら RPT が、そうでなければ RPT と WHM がいります。
        /// </summary>
        public bool IsReady(string directory, string fileNameWithoutExtension, bool onlyOperationTime)
        {
            var files = this.GetReportFiles(directory, fileNameWithoutExtension);
            // With onlyOperationTime true, an RPT alone is enough; otherwise a missing WHM makes
            // the report not ready even when the RPT is present.
            return files.Rpt.Length != 0 && (onlyOperationTime || files.Whm.Length != 0);
        }

        /// <summary>出力条件のすべての按分対象が按分できるかどうか。</summary>
        public bool IsReady(string directory, IEnumerable<IOutputCondition> conditions, bool onlyOperationTime)
        {
            var creator = new DivideTargetsCreator();
            // Every condition is expanded into its divide targets, and each target name is checked
            // as a report; when there are no targets at all, All returns true.
            return conditions.SelectMany(cond => creator.Create(directory, cond, onlyOperationTime))
                .All(target => this.IsReady(directory, target.Name, onlyOperationTime));
        }

        /// <summary>出力条件のすべての按分対象に RPT があるかどうか。</summary>
        public bool HasAllFiles(string directory, IEnumerable<IOutputCondition> conditions)
        {
            // Passing true turns the readiness check into a check for RPT files only.
            return this.IsReady(directory, conditions, true);
        }

        /// <summary>報告書のファイルが一つもないかどうか。</summary>
        public bool HasNoFiles(string directory, string fileNameWithoutExtension)
        {
            var files = this.GetReportFiles(directory, fileNameWithoutExtension);
            // HET counts here, although IsReady never looks at it.
            return files.Rpt.Length == 0 && files.Het.Length == 0 && files.Whm.Length == 0;
        }

        private static string FindFile(string folder, string name, string extension)
        {
            // The exact name is tried first, which avoids listing the folder in the common case.
            var path = Path.Combine(folder, name + extension);
            if (File.Exists(path))
                return path;
            // 大文字小文字の違う名前も探す
            if (!Directory.Exists(folder))
                return "";
            // The comparison is on the file name only and ignores case, so "name.rpt" is found for
            // ".RPT"; the first match in listing order wins.
            return Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), name + extension, StringComparison.OrdinalIgnoreCase)) ?? "";
        }
    }

    /// <summary>日報の日付ごとの選択可否の規則です。</summary>
    public class DailySelectableSpecification
    {
        /// <summary>その日の日報 (RPT) があれば Valid 、読取No 付きの日報があれば MeterReading を返します。</summary>
        public SelectableStyle GetSelectableStyle(string dataDirectory, DateTime date)
        {
            var style = SelectableStyle.None;
            var spec = new DivideTargetableSpecification();
            // The daily report name is the date formatted as yyyyMMdd with the invariant culture.
            var name = date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            if (spec.GetReportFiles(dataDirectory, name).Rpt.Length != 0)
                style |= SelectableStyle.Valid;
            var folder = Path.Combine(dataDirectory, DivideTargetsCreator.GetDailyReportDirectory());
            // The wildcard ?? stands for the two-character reading number after the underscore.
            // Both flags can be set on the same date.
            if (Directory.Exists(folder) && Directory.GetFiles(folder, name + "_??.RPT").Any())
                style |= SelectableStyle.MeterReading;
            return style;
        }
    }

    /// <summary>月報の選択可否の規則です。</summary>
    public class MonthlySelectableSpecification
    {
        /// <summary>その月の月報 (M_yyyyMM*.RPT) を返します。</summary>
        public IEnumerable<string> GetReportFiles(string dataDirectory, int year, int month)
        {
            // The monthly folder is resolved in the same way as in DivideTargetableSpecification.
            var folder = Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting("MonthlyReportDirectory") ?? "KIOKU");
            if (!Directory.Exists(folder))
                return Enumerable.Empty<string>();
            // Year and month are zero-padded; for example, year 7 and month 3 give the pattern
            // "M_000703*.RPT". The results are sorted by full path, ignoring case.
            return Directory.GetFiles(folder, string.Format(CultureInfo.InvariantCulture, "M_{0:0000}{1:00}*.RPT", year, month)).OrderBy(f => f, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>その月の月報があるかどうか。</summary>
        public bool HasReportFiles(string dataDirectory, int year, int month)
        {
            return this.GetReportFiles(dataDirectory, year, month).Any();
        }
    }

    /// <summary>期間指定帳票を作れるかの規則です。</summary>
    public class PeriodReportCreationSpecification
    {
        /// <summary>日報フォルダに日報 (RPT) が一つでもあるかどうか。</summary>
        public bool IsSatisfied(string dataDirectory, bool onlyOperationTime = false)
        {
            var folder = Path.Combine(dataDirectory, DivideTargetsCreator.GetDailyReportDirectory());
            // A missing daily folder returns false instead of throwing from GetFiles.
            return Directory.Exists(folder) && Directory.GetFiles(folder, "*.RPT").Any();
        }
    }

    /// <summary>データ・帳票のフォルダがあるかの規則です。</summary>
    public class DirectoryPresenceSpecification
    {
        /// <summary>データのフォルダがあるかどうか。</summary>
        public bool CanFindDataDirectory(SystemSetting systemSetting)
        {
            // A blank path is rejected before the disk is touched.
            return !string.IsNullOrWhiteSpace(systemSetting.DataDirectory) && Directory.Exists(systemSetting.DataDirectory);
        }

        /// <summary>帳票のフォルダがあるかどうか。</summary>
        public bool CanFindReportDirectory(SystemSetting systemSetting)
        {
            return !string.IsNullOrWhiteSpace(systemSetting.ReportDirectory) && Directory.Exists(systemSetting.ReportDirectory);
        }
    }

    /// <summary>コピー元にできるフォルダの規則です。</summary>
    public static class CopyableDirectorySpecification
    {
        /// <summary>報告書のフォルダ (KIOKU) を持つフォルダかどうか。</summary>
        public static bool IsSatisfied(string directory)
        {
            // A folder counts only if it has a KIOKU subfolder.
            return Directory.Exists(Path.Combine(directory, "KIOKU"));
        }
    }

    /// <summary>
    /// ダウンロードした報告書の名前を戻す規則です。ローカルでは拡張子の最後の文字が _ の名前 (yyyyMMdd.RP_) で置かれます。
    /// </summary>
    public class RenameSpecification
    {
        /// <summary>
        /// The pattern is eight digits, an optional _NN, then RP, HE or WH followed by an
        /// underscore, ignoring case; for example, "12345678_03.rp_" matches.
        /// </summary>
        private static readonly Regex Pattern = new Regex(@"^(?<NAME>\d{8}(_\d{2})?)\.(?<EXT>RP|HE|WH)_$", RegexOptions.IgnoreCase);

        /// <summary>名前を戻すファイルかどうか。</summary>
        public bool IsSatisfied(string file, string dataDirectory)
        {
            return Pattern.IsMatch(Path.GetFileName(file));
        }

        /// <summary>戻した名前を返します (RP_ は RPT 、HE_ は HET 、WH_ は WHM)。</summary>
        public string GetNewName(string file)
        {
            var match = Pattern.Match(Path.GetFileName(file));
            var extension = match.Groups["EXT"].Value.ToUpperInvariant();
            // The extension is uppercased first, so "he_" becomes "HET" and "wh_" becomes "WHM".
            // Call this only when IsSatisfied holds, because on a failed match both groups are
            // empty.
            var last = extension == "RP" ? "T" : extension == "HE" ? "T" : "M";
            return match.Groups["NAME"].Value + "." + extension + last;
        }
    }

    /// <summary>入力値の規則です。</summary>
    public class AddressSpecification
    {
        /// <summary>空（オフラインのシステム）または IPv4 のアドレス (a.b.c.d) かどうか。</summary>
        public bool IsValid(string address)
        {
            IPAddress parsed;
            // && binds tighter than ||, so a blank address passes alone; otherwise the address
            // needs exactly four dot-separated parts and must parse as IPv4. TryParse also accepts
            // forms with fewer parts, which the part count rejects.
            return string.IsNullOrWhiteSpace(address) || address.Split('.').Length == 4
                && IPAddress.TryParse(address, out parsed) && parsed.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
        }
    }

    /// <summary>システム名の規則です。</summary>
    public class SystemNameSpecification
    {
        /// <summary>フォルダ名に使えない文字を含むかどうか。</summary>
        public bool IsProhibited(string name)
        {
            // A null or empty name is not reported as prohibited.
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        /// <summary>登録済みのシステム名と重なるかどうか（元の名前 <paramref name="allowedName"/> は除く）。</summary>
        public bool IsDuplicated(string name, string allowedName)
        {
            // The names are compared with ==, which is ordinal and case-sensitive. Keeping the
            // original name during an edit is never a duplicate.
            return name != allowedName && DomainContext.Parameter.SystemSettings.Any(s => s.Name == name);
        }
    }

    /// <summary>通貨の記号の規則です。</summary>
    public class CurrencySpecification
    {
        /// <summary>CSV の区切りや引用符になる文字を含むかどうか。</summary>
        public bool IsProhibited(string currencyText)
        {
            // A comma, double quote or tab would break a CSV field, so text containing any of them
            // is rejected.
            return !string.IsNullOrEmpty(currencyText) && currencyText.IndexOfAny(new[] { ',', '"', '\t' }) >= 0;
        }
    }

    /// <summary>按分から除く RPT レコードの規則です。</summary>
    public static class IgnoreRptRecordSpecification
    {
        /// <summary>室内機マップにない室内機のレコードかどうか。</summary>
        public static bool IsSatisfied(RptEntity record, CalculateDataEntity data)
        {
            // An empty map excludes nothing; otherwise, a record is skipped when its unit number
            // has no map entry.
            return data.AcMapDef.Count != 0 && data.AcMapDef.GetEntity(record.No) == null;
        }
    }
}
