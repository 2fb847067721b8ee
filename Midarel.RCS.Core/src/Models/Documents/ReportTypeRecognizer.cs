/*
 * Classifies a source file as a daily report, a monthly report, or neither, from its extension and
 * its name. Only .RPT, .HET and .WHM in any case are considered. The daily test runs before the
 * monthly one, and each requires the date in the name to be a real calendar date. A name matching
 * neither gives ReportType.None.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Midarel;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// ファイル名から出力種別を判定する処理を提供します。
    /// </summary>
    public class ReportTypeRecognizer
    {
        #region メソッド

        /// <summary>
        /// ファイル名から出力種別を判定します。
        /// </summary>
        /// <param name="sourceFile">出力元ファイル名。</param>
        /// <returns>出力種別。</returns>
        public static ReportType RecognizeType(string sourceFile)
        {
            // 拡張子がRPT、HET、WHMであるかチェックする。
            if (HasReportExtension(sourceFile) == false) return ReportType.None;

            // 日報ファイルであるかチェックする。
            if (IsDailyReport(sourceFile)) return ReportType.DailyReport;

            // 月報ファイルであるかチェックする。
            if (IsMonthlyReport(sourceFile)) return ReportType.MonthlyReport;

            // どれでもなければ見つからなかったものとする。
            return ReportType.None;
        }

        /// <summary>
        /// 出力元ファイルの拡張子がRPT、HET、WHMであるかどうかを判定します。
        /// </summary>
        /// <param name="sourceFile">出力元ファイル</param>
        private static bool HasReportExtension(string sourceFile)
        {
            // Upper-casing with the invariant culture makes ".rpt" and ".Rpt" match as well.
            string sourceFileExtenstion = Path.GetExtension(sourceFile).ToUpperInvariant();
            // 日報：RPT、HET、WHM
            if (sourceFileExtenstion == ".RPT" ||
                sourceFileExtenstion == ".HET" ||
                sourceFileExtenstion == ".WHM")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 出力元ファイルが日報ファイルであるかどうかを判定します。
        /// </summary>
        /// <param name="sourceFile">出力元ファイル</param>
        private static bool IsDailyReport(string sourceFile)
        {
            // The name must be exactly eight digits, optionally followed by groups of "_" and up
            // to two digits. "20240131" and "20240131_1_02" pass. "20240131_123" fails the
            // pattern, and "20240231" matches it but fails the exact yyyyMMdd parse.
            Match matches = Regex.Match(Path.GetFileNameWithoutExtension(sourceFile), @"(?<DATE>^\d{8})(_\d{0,2})*$");
            DateTime date;
            return matches.Success && DateTime.TryParseExact(matches.Result("${DATE}"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// 出力元ファイルが月報ファイルであるかどうかを判定します。
        /// </summary>
        /// <param name="sourceFile">出力元ファイル</param>
        private static bool IsMonthlyReport(string sourceFile)
        {
            // "M_" must be upper case here, and the "R_" prefix is not accepted. The trailing [_]*
            // also matches nothing, so any text may follow the six digits. "M_202401_03" is parsed
            // as "2024/01/1" and passes, while "M_202413" fails the parse.
            Match matches = Regex.Match(Path.GetFileNameWithoutExtension(sourceFile), @"^M_(?<YEAR>\d{4})(?<MONTH>\d{2})[_]*");
            DateTime date;
            return matches.Success && DateTime.TryParse(string.Format("{0}/{1}/{2}", matches.Result("${YEAR}"), matches.Result("${MONTH}"), 1), CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        #endregion
    }
}
