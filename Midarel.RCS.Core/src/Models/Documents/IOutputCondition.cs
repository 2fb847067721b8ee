/*
 * Describes what a report covers: its document type, source file, begin and end dates, the meter
 * reading ranges at both ends, and the reading dates between them. Besides Refresh, it offers
 * monthly and daily tests and a check that throws when the date range is invalid.
 */
using System;
using System.Collections.Generic;

namespace Midarel.RCS.Models.Documents
{
    public interface IOutputCondition
    {
        DocumentType Type { get; }

        string SourceFile { get; }

        DateTime BeginDate { get; }

        DateTime EndDate { get; }

        MeterReadingRange BeginReadingRange { get; }

        MeterReadingRange EndReadingRange { get; }

        IEnumerable<DateTime> MeterReadingPeriod { get; }

        void Refresh();

        bool IsMonthly();

        bool IsDaily();

        void ThrowIfInvalidDateRange();
    }
}
