/*
 * Parses a data file name into a Period. The name without its extension must start with: begin
 * date, underscore, begin range, hyphen, end date, underscore, end range. Each range is split in
 * half into a first and a last number. Any mismatch or unparsable part returns Period.Empty
 * instead of throwing, so callers must test for that value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// 月報情報を識別するクラスです。
    /// </summary>
    public static class PeriodReportRecognizer {

        #region 静的メソッド

        /// <summary>
        /// ファイル名から期間を認識します。
        /// </summary>
        /// <param name="sourceFile">電力量データファイル名</param>
        /// <returns>電力量データ期間</returns>
        public static Period RecognizePeroid(string sourceFile) {
            // The pattern is anchored only at the start, so any text after the end range is
            // accepted and ignored. Ranges have 4 to 6 digits.
            string pattern = @"^(?<BEGINDATE>\d{8})_(?<BEGINRANGE>\d{4,6})-(?<ENDDATE>\d{8})_(?<ENDRANGE>\d{4,6})";
            Match m = Regex.Match(Path.GetFileNameWithoutExtension(sourceFile), pattern);

            // 認識パターンにマッチしない場合
            if (m.Success == false) {
                return Period.Empty;
            }

            // 開始日付の取得処理---------------------------------------------
            DateTime beginDate;
            // The pattern only guarantees eight digits; TryParseExact also rejects impossible
            // dates, such as month 13 or day 32.
            if (DateTime.TryParseExact(m.Result("${BEGINDATE}"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out beginDate) == false) {
                return Period.Empty;
            }

            // 終了日付の取得処理---------------------------------------------
            DateTime endDate;
            if (DateTime.TryParseExact(m.Result("${ENDDATE}"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out endDate) == false) {
                return Period.Empty;
            }

            // 開始指針値取得処理---------------------------------------------
            string begin = m.Result("${BEGINRANGE}");
            // The split point is half the digit count, rounded down. "0512" gives "05" and "12",
            // so 5 and 12; "12345" gives "12" and "345"; "001020" gives 1 and 20.
            int beginReadingSplit = begin.Length / 2;
            int firstNoOfBeginning;
            // In .NET, \d also matches non-ASCII decimal digits, which int.TryParse rejects, so
            // these checks can still return Period.Empty after a successful match.
            if (int.TryParse(begin.Substring(0, beginReadingSplit), NumberStyles.Integer, CultureInfo.InvariantCulture, out firstNoOfBeginning) == false) {
                return Period.Empty;
            }
            int lastNoOfBeginning;
            if (int.TryParse(begin.Substring(beginReadingSplit), NumberStyles.Integer, CultureInfo.InvariantCulture, out lastNoOfBeginning) == false) {
                return Period.Empty;
            }

            // 終了指針値取得処理---------------------------------------------
            string end = m.Result("${ENDRANGE}");
            // The end range is split on its own length, so the begin and end ranges may have
            // different digit counts.
            int endReadingSplit = end.Length / 2;
            int firstNoOfEnding;
            if (int.TryParse(end.Substring(0, endReadingSplit), NumberStyles.Integer, CultureInfo.InvariantCulture, out firstNoOfEnding) == false) {
                return Period.Empty;
            }
            int lastNoOfEnding;
            if (int.TryParse(end.Substring(endReadingSplit), NumberStyles.Integer, CultureInfo.InvariantCulture, out lastNoOfEnding) == false) {
                return Period.Empty;
            }

            // 電力量データ期間作成--------------------------------------------
            return new Period(beginDate, endDate, new MeterReadingRange(firstNoOfBeginning, lastNoOfBeginning), new MeterReadingRange(firstNoOfEnding, lastNoOfEnding));
        }
        #endregion 静的メソッド
    }
}
