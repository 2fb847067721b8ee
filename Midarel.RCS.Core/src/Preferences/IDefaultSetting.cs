/*
 * Default preferences: a substitute language code, an operation hour correction and excluded and
 * anonymous unit lists. It also holds display names, path and title formats, currency, calendar
 * start, date format and pulse unit. Read-only operation time formats and units sit beside lookup
 * methods for path formats, currency units, date formats and time formats.
 */
namespace Midarel.RCS.Preferences
{
    public interface IDefaultSetting
    {
        string SubstituteLanguageCode { get; set; }

        float OperationHourCorrect { get; set; }

        string ExcludedUnit { get; set; }

        string AnonymityUnit { get; set; }

        /// <summary>
        /// One display name per DocumentType member. Below these come one name per time band and
        /// per classification level, plus NoneName.
        /// </summary>
        string ScheduledName { get; set; }

        string SufScheduledName { get; set; }

        string ManuallyName { get; set; }

        string DailyName { get; set; }

        string PeriodName { get; set; }

        string InTimeName { get; set; }

        string OutTimeName { get; set; }

        string LineName { get; set; }

        string FloorName { get; set; }

        string TenantName { get; set; }

        string AreaName { get; set; }

        string NoneName { get; set; }

        string DivideResultPathFormat { get; set; }

        string DivideResultMonthlyPathFormat { get; set; }

        string DivideResultMeterReadingDailyPattern { get; set; }

        /// <summary>
        /// Path formats form a grid of media type (CSV, spreadsheet, PDF, text) by monthly, daily
        /// or period output; GetPathFormat takes a string key instead.
        /// </summary>
        string CsvMonthlyPathFormat { get; set; }

        string CsvDailyPathFormat { get; set; }

        string CsvPeriodPathFormat { get; set; }

        string ExcelMonthlyPathFormat { get; set; }

        string ExcelDailyPathFormat { get; set; }

        string ExcelPeriodPathFormat { get; set; }

        string PdfMonthlyPathFormat { get; set; }

        string PdfDailyPathFormat { get; set; }

        string PdfPeriodPathFormat { get; set; }

        string TextMonthlyPathFormat { get; set; }

        string TextDailyPathFormat { get; set; }

        string TextPeriodPathFormat { get; set; }

        /// <summary>
        /// One title format per DocumentType member.
        /// </summary>
        string ScheduledTitleFormat { get; set; }

        string SufScheduledTitleFormat { get; set; }

        string ManuallyTitleFormat { get; set; }

        string DailyTitleFormat { get; set; }

        string PeriodTitleFormat { get; set; }

        string Currency { get; set; }

        int AuxiliaryCurrencyUnit { get; set; }

        System.DayOfWeek TopWeekday { get; set; }

        int TopMonth { get; set; }

        DateFormatType DateFormatType { get; set; }

        string PulseConstantUnit { get; set; }


        /// <summary>
        /// These formats and units are get-only, unlike the settings above. They pair with the
        /// Hour, HourAndMinute and Minute members of TimeFormatType, which GetOperationTimeFormat
        /// and GetOperationTimeUnit take.
        /// </summary>
        string OperationTimeHourFormat { get; }

        string OperationTimeHourAndMinuteFormat { get; }

        string OperationTimeMinuteFormat { get; }

        string OperationTimeHourUnit { get; }

        string OperationTimeHourAndMinuteUnit { get; }

        string OperationTimeMinuteUnit { get; }


        string GetPathFormat(string key);

        string GetCurrencyUnitOr(string key);

        /// <summary>
        /// Optional parameter defaults are compiled into each call site, so changing them here
        /// leaves existing callers with the old values until they are rebuilt. A call with only
        /// formatType passes false for every switch and 0 for indexComponent.
        /// </summary>
        string GetDateFormat(DateFormatType formatType, bool monthlyBasis = false, bool includeMinute = false, bool includeSecond = false, bool excelFormat = false, bool compositeFormatting = false, int indexComponent = 0);

        string GetEditingDateFormat(DateFormatType formatType, bool monthlyBasis = false);

        string GetOperationTimeFormat(TimeFormatType formatType);

        string GetOperationTimeUnit(TimeFormatType formatType);
    }
}
