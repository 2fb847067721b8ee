/*
 * Base class that lists the data files a report reads, as FileTarget entries. Create chooses one
 * of two plans by document type. One covers whole days across the reading period. The other splits
 * by reading number on the first and last dates and covers the days in between as whole days.
 * Derived classes supply the file names and paths through the four abstract methods, which run
 * while the results are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// 対象のファイルパスを作成する基底クラス
    /// </summary>
    public abstract class FileTargetCreator
    {
        #region フィールド変数

        /// <summary>
        /// 日別手動ファイルのフォーマット
        /// </summary>
        protected readonly string dailyManuallyReportFormat;
        #endregion

        #region コンストラクタ 
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected FileTargetCreator()
        {
            // Read from the "DailyManuallyReport" application setting once per instance, so a
            // later change to the setting needs a new instance to take effect.
            this.dailyManuallyReportFormat = ApplicationUtility.GetApplicationSetting("DailyManuallyReport");
        }
        #endregion

        #region 継承クラスで実装するメソッド
        /// <summary>
        /// 月次手動ファイル名を取得
        /// </summary>
        /// <returns></returns>
        protected abstract string GetMonthlyManuallyFileName(IOutputCondition cond);

        /// <summary>
        /// 日付からファイル名を取得
        /// </summary>
        protected abstract string GetDailyFileName(DateTime date);

        /// <summary>
        /// 日付から手動ファイル名を取得
        /// </summary>
        protected abstract IEnumerable<string> GetDailyManuallyFileNames(string dataDirectory, DateTime targetDate, bool onlyOperationTime);

        /// <summary>
        /// 読取日と読取No.からファイルパスを取得
        /// </summary>
        protected abstract string GetReadingFilePath(string dataDirectory, DateTime targetDate, int readingNo);
        #endregion

        /// <summary>
        /// 対象のファイルパスを作成
        /// </summary>
        /// <param name="dataDirectory"></param>
        /// <param name="cond"></param>
        /// <returns></returns>
        public IEnumerable<FileTarget> Create(string dataDirectory, IOutputCondition cond, bool onlyOperationTime)
        {
            // 読取Noを指定できない場合
            if (!cond.Type.IsSpecifiableReadingNo())
                return this.CreateDailyDivideTarget(dataDirectory, cond.MeterReadingPeriod, cond.Type == DocumentType.Daily, onlyOperationTime);
            // 読取Noを分ける場合
            return this.CreateReadingDivideTarget(dataDirectory, cond, onlyOperationTime);
        }

        /// <summary>
        /// 読取Noで分割する時の出力対象ファイル情報を作成する
        /// </summary>
        private IEnumerable<FileTarget> CreateReadingDivideTarget(string dataDirectory, IOutputCondition cond, bool onlyOperationTime)
        {
            // This is an iterator, so nothing runs until the result is enumerated. A monthly
            // manual request with both reading ranges empty yields exactly one target, the monthly
            // manual file, and then stops.
            if (cond.Type == DocumentType.Manually && cond.BeginReadingRange.IsEmpty() && cond.EndReadingRange.IsEmpty())
            {
                // 月次手動の場合
                yield return new FileTarget(cond.Type, this.GetMonthlyManuallyFileName(cond));
                yield break;
            }

            // 先頭の読取Noを1日按分ファイルに加算する
            for (var no = cond.BeginReadingRange.FirstNo; no <= cond.BeginReadingRange.LastNo; no++)
                yield return new FileTarget(DocumentType.Daily, this.GetReadingFilePath(dataDirectory, cond.BeginDate, no));

            // 残り1日按分を加算する
            var dailyRange = cond.MeterReadingPeriod
                .SkipWhile(date => date == cond.BeginDate)
                .TakeWhile(date => date != cond.EndDate);
            // dailyRange drops leading entries equal to BeginDate and stops at the first EndDate.
            // Example: a period from the 1st to the 4th with begin on the 1st and end on the 4th
            // gives the 2nd and 3rd as whole days, including their manual files.
            foreach (var target in this.CreateDailyDivideTarget(dataDirectory, dailyRange, true, onlyOperationTime))
                yield return target;

            // 2つの条件が同じ日で、かつ始点で読取Noを入力している場合は
            // 重複を省くために省略。
            if (cond.BeginDate == cond.EndDate &&
                cond.BeginReadingRange != MeterReadingRange.Empty && cond.EndReadingRange == MeterReadingRange.Empty)
                yield break;

            // 終端を読み取りNoで分割する
            for (var no = cond.EndReadingRange.FirstNo; no <= cond.EndReadingRange.LastNo; no++)
            {
                // When both ends fall on the same day, numbers already yielded from the begin
                // range are skipped. Example: begin range 1 to 3 and end range 2 to 5 on one day
                // yield only 4 and 5 here.
                if (cond.BeginDate == cond.EndDate &&
                    /* 範囲内にある場合 */
                    cond.BeginReadingRange.FirstNo <= no && no <= cond.BeginReadingRange.LastNo)
                {
                    // 入力済みだからskip
                    continue;
                }
                yield return new FileTarget(DocumentType.Daily, this.GetReadingFilePath(dataDirectory, cond.EndDate, no));
            }
        }

        /// <summary>
        /// 読み取りNoが分割不可の場合における出力対象ファイル情報を作成する。
        /// </summary>
        private IEnumerable<FileTarget> CreateDailyDivideTarget(string dataDirectory, IEnumerable<DateTime> dateRange, bool includeManuallyFile, bool onlyOperationTime)
        {
            // 1日按分のファイルたち
            var targets = dateRange.Select(date => new
            {
                Date = date,
                Target = new FileTarget(DocumentType.Daily, this.GetDailyFileName(date))
            }).ToArray();
            // 手動ファイルの情報
            var others = includeManuallyFile ?
                targets.SelectMany(t =>
                    this.GetDailyManuallyFileNames(dataDirectory, t.Date, onlyOperationTime))
                        .Select(file => new FileTarget(DocumentType.Daily, file))
                        : Enumerable.Empty<FileTarget>();
            // Union yields the manual files first and then the daily files, dropping any entry
            // already yielded as judged by FileTarget's equality. The ToArray above makes
            // GetDailyFileName run once per date at call time, while the manual names are fetched
            // lazily.
            return others.Union(targets.Select(t => t.Target));
        }
    }
}
