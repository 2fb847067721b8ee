using System;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// 出力条件の実体生成を行うファクトリクラスです。
    /// </summary>
    public static class OutputConditionFactory {

        #region 静的メソッド

        /// <summary>
        /// 月報印刷処理の出力条件を実体化します。
        /// </summary>
        /// <param name="sourceFile">出力対象ファイル</param>
        /// <returns>実体化した出力条件</returns>
        public static IOutputCondition CreateMonthlyCondition(string sourceFile) {
            // Monthly conditions carry only the source file; dates and ranges are left to the
            // condition type.
            return new OutputCondition(sourceFile);
        }

        /// <summary>
        /// 日報印刷処理の出力条件を実体化します。
        /// </summary>
        /// <param name="reportDate">日付</param>
        /// <returns>実体化した出力条件</returns>
        public static IOutputCondition CreateDailyCondition(DateTime reportDate) {
            return new OutputCondition(reportDate);
        }

        /// <summary>
        /// 期間印刷処理の出力条件を実体化します。
        /// </summary>
        /// <param name="beginDate">期間開始日付</param>
        /// <param name="endDate">期間終了日付</param>
        /// <param name="beginReadingRange">指針範囲(開始日付)</param>
        /// <param name="endReadingRange">指針範囲(終了日付)</param>
        /// <returns>実体化した出力条件</returns>
        public static IOutputCondition CreatePeriodCondition(DateTime beginDate, DateTime endDate, MeterReadingRange beginReadingRange, MeterReadingRange endReadingRange) {
            // Period conditions carry both dates and the reading range at each end, which feed the
            // period file name format.
            return new OutputCondition(beginDate, endDate, beginReadingRange, endReadingRange);
        }
        #endregion 静的メソッド
    }
}
