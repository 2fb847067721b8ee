/*
 * Checks that a monthly report source name, extension removed, starts with "M_" or "R_" in any
 * case, and throws ArgumentException otherwise. The part after the first "_" plus six digits plus
 * "_" then chooses the type. A suffix that parses as an integer gives Manually, any other suffix
 * gives SufScheduled, and a name without that part gives Scheduled.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Midarel;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 月報ファイルの判定を提供します。
    /// </summary>
    public static class MonthlyReportRecognizer
    {
        #region メソッド

        /// <summary>
        /// 出力元ファイル名から月報ファイルの出力種別を判定します。
        /// </summary>
        /// <param name="sourceFile">出力元ファイル名。</param>
        /// <exception cref="ArgumentException">
        ///		<paramref name="sourceFile"/>が月報ファイルではない場合。
        /// </exception>
        public static DocumentType RecognizeType(string sourceFile)
        {
            string fileName = Path.GetFileNameWithoutExtension(sourceFile);
            if (IsValidMonthlyFile(fileName) == false) 
                throw new ArgumentException("月報ファイルではありません。", "sourceFile");

            return RecognizeTypeFromFileName(fileName);
        }

        /// <summary>
        /// ファイル名から月報ファイルの出力種別を判定します。
        /// </summary>
        /// <param name="fileName">出力元ファイル名。</param>
        private static DocumentType RecognizeTypeFromFileName(string fileName)
        {
            // The pattern is unanchored and lazy, so the first "_dddddd_" wins. "M_202401_03"
            // gives Manually, "M_202401_A" and "M_202401_" give SufScheduled, and "M_202401" gives
            // Scheduled.
            Match matches = Regex.Match(fileName, @".*?_\d{6}_(?<SUFFIX>.*)");
            if (matches.Success)
            {
                int suffix;
                // NumberStyles.Integer also accepts a leading sign and surrounding whitespace, so
                // a suffix of "-1" counts as manual.
                bool isManual = int.TryParse(matches.Result("${SUFFIX}"), NumberStyles.Integer, CultureInfo.InvariantCulture, out suffix);
                return (isManual ? DocumentType.Manually : DocumentType.SufScheduled);
            }
            return DocumentType.Scheduled;
        }

        /// <summary>
        /// 特定ファイルであるかを判定します。
        /// </summary>
        public static bool IsValidMonthlyFile(string fileName)
        {
            // RecognizeType passes the name without its extension; both prefix checks ignore case.
            return (fileName.StartsWith("M_", StringComparison.InvariantCultureIgnoreCase) ||
                    fileName.StartsWith("R_", StringComparison.InvariantCultureIgnoreCase));
        }

        #endregion
    }
}
