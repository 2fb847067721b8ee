/*
 * Holds what a report run covers: document type, source file for monthly reports, date range, and
 * the reading-number ranges at each end. Three constructors cover a monthly report file, a single
 * day, and a period; only the period form takes reading ranges, while the others use
 * MeterReadingRange.Empty. MeterReadingPeriod yields each day of the range. A reversed range
 * yields no days, which ThrowIfInvalidDateRange turns into an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 帳票の出力条件（月報・日報・期間指定）を表します。
    /// </summary>
    public class OutputCondition : IOutputCondition
    {
        /// <summary>月報の出力条件を、報告書ファイル (M_yyyyMM...) から初期化します。対象期間はその月です。</summary>
        public OutputCondition(string sourceFile)
        {
            this.SourceFile = sourceFile;
            // The type is read from the file through MonthlyReportRecognizer, not from the name
            // pattern below.
            this.Type = MonthlyReportRecognizer.RecognizeType(sourceFile);
            // The name must start with M_ and six digits. A null name from
            // GetFileNameWithoutExtension is replaced by an empty string so Regex.Match does not
            // throw.
            var match = Regex.Match(Path.GetFileNameWithoutExtension(sourceFile) ?? "", @"^M_(?<MONTH>\d{6})");
            DateTime month;
            // If the name does not match or the digits are not a real month (e.g. month 13),
            // BeginDate and EndDate stay at DateTime.MinValue.
            if (match.Success && DateTime.TryParseExact(match.Groups["MONTH"].Value, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month))
            {
                this.BeginDate = month;
                // The end is the first day of the next month minus one day, so it is the month's
                // last day, including February in leap years.
                this.EndDate = month.AddMonths(1).AddDays(-1);
            }
            this.BeginReadingRange = MeterReadingRange.Empty;
            this.EndReadingRange = MeterReadingRange.Empty;
        }

        /// <summary>日報の出力条件を初期化します。</summary>
        public OutputCondition(DateTime reportDate)
        {
            this.SourceFile = "";
            this.Type = DocumentType.Daily;
            // .Date drops the time of day, so the range holds whole days for MeterReadingPeriod.
            this.BeginDate = reportDate.Date;
            this.EndDate = reportDate.Date;
            this.BeginReadingRange = MeterReadingRange.Empty;
            this.EndReadingRange = MeterReadingRange.Empty;
        }

        /// <summary>期間指定の出力条件を初期化します。</summary>
        public OutputCondition(DateTime beginDate, DateTime endDate, MeterReadingRange beginReadingRange, MeterReadingRange endReadingRange)
        {
            this.SourceFile = "";
            this.Type = DocumentType.Period;
            this.BeginDate = beginDate.Date;
            this.EndDate = endDate.Date;
            this.BeginReadingRange = beginReadingRange;
            this.EndReadingRange = endReadingRange;
        }

        /// <inheritdoc/>
        public DocumentType Type { get; private set; }

        /// <inheritdoc/>
        public string SourceFile { get; private set; }

        /// <inheritdoc/>
        public DateTime BeginDate { get; private set; }

        /// <inheritdoc/>
        public DateTime EndDate { get; private set; }

        /// <inheritdoc/>
        public MeterReadingRange BeginReadingRange { get; private set; }

        /// <inheritdoc/>
        public MeterReadingRange EndReadingRange { get; private set; }

        /// <summary>開始日から終了日までの各日。</summary>
        public IEnumerable<DateTime> MeterReadingPeriod
        {
            get
            {
                // Both ends are included: equal begin and end dates yield one day, and a begin
                // after the end yields none.
                for (var date = this.BeginDate; date <= this.EndDate; date = date.AddDays(1))
                    yield return date;
            }
        }

        /// <summary>月報は報告書ファイルの種別を読み直します。</summary>
        public void Refresh()
        {
            // Daily and period conditions have no source file and keep their type.
            if (this.IsMonthly())
                this.Type = MonthlyReportRecognizer.RecognizeType(this.SourceFile);
        }

        /// <inheritdoc/>
        public bool IsMonthly()
        {
            return this.Type == DocumentType.Scheduled || this.Type == DocumentType.SufScheduled || this.Type == DocumentType.Manually;
        }

        /// <inheritdoc/>
        public bool IsDaily()
        {
            return this.Type == DocumentType.Daily;
        }

        /// <summary>開始日が終了日より後なら <see cref="InvalidDataException"/> を投げます。</summary>
        public void ThrowIfInvalidDateRange()
        {
            // Equal dates are allowed; only a begin strictly after the end throws.
            if (this.BeginDate > this.EndDate)
                throw new InvalidDataException(string.Format("開始日 {0:d} が終了日 {1:d} より後です。", this.BeginDate, this.EndDate));
        }
    }
}
