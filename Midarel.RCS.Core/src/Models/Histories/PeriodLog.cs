/*
 * Rebuilds the history of period reports from the files in a folder. PeriodReportRecognizer parses
 * each file name into a date and reading range, and files with the same range form one entry. An
 * entry's time is the newest last-write time among its files. PeriodLog is the resulting read-only
 * record, and the entries are returned newest first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Documents;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// 期間指定帳票の作成履歴の 1 件を表します。
    /// </summary>
    public class PeriodLog
    {
        /// <summary>指定した値で初期化します。</summary>
        public PeriodLog(DateTime created, DateTime beginDate, DateTime endDate, MeterReadingRange beginReadingRange, MeterReadingRange endReadingRange)
        {
            this.Created = created;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.BeginReadingRange = beginReadingRange;
            this.EndReadingRange = endReadingRange;
        }

        /// <summary>作成日時。</summary>
        public DateTime Created { get; private set; }

        /// <summary>開始日。</summary>
        public DateTime BeginDate { get; private set; }

        /// <summary>終了日。</summary>
        public DateTime EndDate { get; private set; }

        /// <summary>開始日の読取No範囲。</summary>
        public MeterReadingRange BeginReadingRange { get; private set; }

        /// <summary>終了日の読取No範囲。</summary>
        public MeterReadingRange EndReadingRange { get; private set; }
    }

    /// <summary>
    /// フォルダ内の期間指定帳票ファイルから作成履歴を再現します。
    /// </summary>
    public class PeriodLogProducer
    {
        /// <summary>
        /// 指定したフォルダにある期間指定帳票（開始日_範囲-終了日_範囲 の名前）の作成履歴を、新しい順に返します。
        /// </summary>
        /// <param name="directory">帳票のフォルダ。</param>
        public IEnumerable<PeriodLog> Reproduce(string directory)
        {
            // A missing folder gives an empty history rather than an exception.
            if (!Directory.Exists(directory))
                return Enumerable.Empty<PeriodLog>();

            // Files whose names give an empty period are skipped. Grouping uses the period value's
            // equality, so two files with the same range but different extensions become one
            // entry. ToList reads the folder and file times now rather than on enumeration.
            return Directory.GetFiles(directory)
                .Select(file => new { File = file, Period = PeriodReportRecognizer.RecognizePeroid(file) })
                .Where(a => !a.Period.IsEmpty())
                .GroupBy(a => a.Period)
                .Select(g => new PeriodLog(g.Max(a => File.GetLastWriteTime(a.File)), g.Key.BeginDate, g.Key.EndDate, g.Key.BeginReadingRange, g.Key.EndReadingRange))
                .OrderByDescending(log => log.Created)
                .ToList();
        }
    }
}
