/*
 * Holds default labels, output path and title formats, currency, calendar, pulse unit and
 * operation-time strings, and turns a DateFormatType plus flags into a date format pattern.
 * DefaultSettingSerializer.Read deserializes the object from the localized "Default" path;
 * OnDeserializing first calls InitializeFields, so any member the file omits, except
 * SubstituteLanguageCode, keeps its InitializeFields value instead of null or zero. GetPathFormat,
 * GetOperationTimeFormat and GetOperationTimeUnit map a key or enum to one stored string,
 * GetCurrencyUnitOr looks up CurrencyUnit with a fallback, and GetDateFormat and
 * GetEditingDateFormat build patterns from GetStandardDateFormat.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dic = System.Collections.Generic.IDictionary<string, string>;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// Member Order values run from 0 to 48, so the serializer writes the elements in that order
    /// and expects that order when reading; a new member needs the next Order value.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DefaultSetting : IDefaultSetting
    {
        /// <summary>
        /// InitializeFields does not assign this property, so it is null unless the file supplies
        /// it.
        /// </summary>
        [DataMember(Order = 0)]
        public string SubstituteLanguageCode { get; set; }

        [DataMember(Order = 1)]
        public float OperationHourCorrect { get; set; }

        [DataMember(Order = 2)]
        public string ExcludedUnit { get; set; }

        [DataMember(Order = 3)]
        public string AnonymityUnit { get; set; }

        [DataMember(Order = 4)]
        public string ScheduledName { get; set; }

        [DataMember(Order = 5)]
        public string SufScheduledName { get; set; }

        [DataMember(Order = 6)]
        public string ManuallyName { get; set; }

        [DataMember(Order = 7)]
        public string DailyName { get; set; }

        [DataMember(Order = 8)]
        public string PeriodName { get; set; }

        [DataMember(Order = 9)]
        public string InTimeName { get; set; }

        [DataMember(Order = 10)]
        public string OutTimeName { get; set; }

        [DataMember(Order = 11)]
        public string LineName { get; set; }

        [DataMember(Order = 12)]
        public string FloorName { get; set; }

        [DataMember(Order = 13)]
        public string TenantName { get; set; }

        [DataMember(Order = 14)]
        public string AreaName { get; set; }

        [DataMember(Order = 15)]
        public string NoneName { get; set; }

        [DataMember(Order = 16)]
        public string DivideResultPathFormat { get; set; }

        [DataMember(Order = 17)]
        public string DivideResultMonthlyPathFormat { get; set; }

        [DataMember(Order = 18)]
        public string DivideResultMeterReadingDailyPattern { get; set; }

        [DataMember(Order = 19)]
        public string CsvMonthlyPathFormat { get; set; }

        [DataMember(Order = 20)]
        public string CsvDailyPathFormat { get; set; }

        [DataMember(Order = 21)]
        public string CsvPeriodPathFormat { get; set; }

        [DataMember(Order = 22)]
        public string ExcelMonthlyPathFormat { get; set; }

        [DataMember(Order = 23)]
        public string ExcelDailyPathFormat { get; set; }

        [DataMember(Order = 24)]
        public string ExcelPeriodPathFormat { get; set; }

        [DataMember(Order = 25)]
        public string PdfMonthlyPathFormat { get; set; }

        [DataMember(Order = 26)]
        public string PdfDailyPathFormat { get; set; }

        [DataMember(Order = 27)]
        public string PdfPeriodPathFormat { get; set; }

        [DataMember(Order = 28)]
        public string TextMonthlyPathFormat { get; set; }

        [DataMember(Order = 29)]
        public string TextDailyPathFormat { get; set; }

        [DataMember(Order = 30)]
        public string TextPeriodPathFormat { get; set; }

        [DataMember(Order = 31)]
        public string ScheduledTitleFormat { get; set; }

        [DataMember(Order = 32)]
        public string SufScheduledTitleFormat { get; set; }

        [DataMember(Order = 33)]
        public string ManuallyTitleFormat { get; set; }

        [DataMember(Order = 34)]
        public string DailyTitleFormat { get; set; }

        [DataMember(Order = 35)]
        public string PeriodTitleFormat { get; set; }

        [DataMember(Order = 36)]
        public string Currency { get; set; }

        /// <summary>
        /// The setter is private; InitializeFields puts an empty dictionary here, so
        /// GetCurrencyUnitOr works without a null check when the file has no CurrencyUnit element.
        /// </summary>
        [DataMember(Order = 37)]
        public Dic CurrencyUnit { get; private set; }

        [DataMember(Order = 38)]
        public int AuxiliaryCurrencyUnit { get; set; }

        [DataMember(Order = 39)]
        public DayOfWeek TopWeekday { get; set; }

        [DataMember(Order = 40)]
        public int TopMonth { get; set; }

        /// <summary>
        /// Defaults to None, for which GetStandardDateFormat returns an empty pattern.
        /// </summary>
        [DataMember(Order = 41)]
        public DateFormatType DateFormatType { get; set; }

        [DataMember(Order = 42)]
        public string PulseConstantUnit { get; set; }

        [DataMember(Order = 43)]
        public string OperationTimeHourFormat { get; set; }

        [DataMember(Order = 44)]
        public string OperationTimeHourAndMinuteFormat { get; set; }

        [DataMember(Order = 45)]
        public string OperationTimeMinuteFormat { get; set; }

        [DataMember(Order = 46)]
        public string OperationTimeHourUnit { get; set; }

        [DataMember(Order = 47)]
        public string OperationTimeHourAndMinuteUnit { get; set; }

        [DataMember(Order = 48)]
        public string OperationTimeMinuteUnit { get; set; }

        public DefaultSetting()
        {
            InitializeFields();
        }

        /// <summary>
        /// The constructor and OnDeserializing both call this, so the two creation paths share one
        /// set of defaults. Every property except SubstituteLanguageCode gets a value, mostly empty
        /// strings; the others get 1.0, an empty dictionary, 0, Sunday, month 1, None and
        /// "kWh/pulse".
        /// </summary>
        private void InitializeFields()
        {
            // 演算結果オプション
            OperationHourCorrect = 1.0f;// 要求
            ExcludedUnit = "";
            AnonymityUnit = "";

            // コース日付オプション
            ScheduledName = "";
            SufScheduledName = "";
            ManuallyName = "";
            DailyName = "";
            PeriodName = "";
            InTimeName = "";
            OutTimeName = "";

            // 分類オプション
            LineName = "";
            FloorName = "";
            TenantName = "";
            AreaName = "";
            NoneName = "";

            // 演算結果出力オプション
            DivideResultPathFormat = "";
            DivideResultMonthlyPathFormat = "";
            DivideResultMeterReadingDailyPattern = "";

            // CSV出力オプション
            CsvMonthlyPathFormat = "";
            CsvDailyPathFormat = "";
            CsvPeriodPathFormat = "";

            // EXCEL出力オプション
            ExcelMonthlyPathFormat = "";
            ExcelDailyPathFormat = "";
            ExcelPeriodPathFormat = "";

            // PDF出力オプション
            PdfMonthlyPathFormat = "";
            PdfDailyPathFormat = "";
            PdfPeriodPathFormat = "";

            // テキスト出力オプション
            TextMonthlyPathFormat = "";
            TextDailyPathFormat = "";
            TextPeriodPathFormat = "";

            // タイトルフォーマット
            ScheduledTitleFormat = "";
            SufScheduledTitleFormat = "";
            ManuallyTitleFormat = "";
            DailyTitleFormat = "";
            PeriodTitleFormat = "";

            // 通貨
            Currency = "";// 要求
            CurrencyUnit = new Dictionary<string, string>();// 要求
            AuxiliaryCurrencyUnit = 0;

            // 日付
            TopWeekday = DayOfWeek.Sunday;// 要求
            TopMonth = 1;// 要求
            DateFormatType = DateFormatType.None;// 要求

            // パルス定数
            PulseConstantUnit = "kWh/pulse";// 要求

            // 運転時間
            OperationTimeHourFormat = "";
            OperationTimeHourAndMinuteFormat = "";
            OperationTimeMinuteFormat = "";
            OperationTimeHourUnit = "";
            OperationTimeHourAndMinuteUnit = "";
            OperationTimeMinuteUnit = "";
        }

        /// <summary>
        /// The data contract serializer skips constructors, so this hook is what puts the defaults
        /// in place. It runs before any member is read, and values present in the file then
        /// overwrite them.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            InitializeFields();
        }

        /// <summary>
        /// Returns the property whose name equals key, matched exactly and case-sensitively, across
        /// fourteen path format names. Any other string, including
        /// DivideResultMeterReadingDailyPattern, or null, falls to the default branch and throws
        /// ArgumentException.
        /// </summary>
        public string GetPathFormat(string key)
        {
            switch (key)
            {
                case "DivideResultPathFormat":
                    return DivideResultPathFormat;

                case "DivideResultMonthlyPathFormat":
                    return DivideResultMonthlyPathFormat;

                case "CsvMonthlyPathFormat":
                    return CsvMonthlyPathFormat;

                case "CsvDailyPathFormat":
                    return CsvDailyPathFormat;

                case "CsvPeriodPathFormat":
                    return CsvPeriodPathFormat;

                case "ExcelMonthlyPathFormat":
                    return ExcelMonthlyPathFormat;

                case "ExcelDailyPathFormat":
                    return ExcelDailyPathFormat;

                case "ExcelPeriodPathFormat":
                    return ExcelPeriodPathFormat;

                case "PdfMonthlyPathFormat":
                    return PdfMonthlyPathFormat;

                case "PdfDailyPathFormat":
                    return PdfDailyPathFormat;

                case "PdfPeriodPathFormat":
                    return PdfPeriodPathFormat;

                case "TextMonthlyPathFormat":
                    return TextMonthlyPathFormat;

                case "TextDailyPathFormat":
                    return TextDailyPathFormat;

                case "TextPeriodPathFormat":
                    return TextPeriodPathFormat;

                default:
                    throw new ArgumentException(string.Format("{0} はパスのフォーマットのキーではありません。", key), "key");
            }
        }

        // 書式、月次のみ（編集中は「\」を消す）、分・秒を含める、EXCELの書式、複合書式、使用するインデックス
        public string GetDateFormat(DateFormatType formatType, bool monthlyBasis = false, bool includeMinute = false, bool includeSecond = false, bool excelFormat = false, bool compositeFormatting = false, int indexComponent = 0)
        {
            // The steps run in a fixed order: base pattern, day removal, time suffix, Excel
            // rewrite, composite wrapping. For example, if the separator is "-",
            // DayMonthYearHyphen with monthlyBasis, includeMinute and compositeFormatting at index
            // 1 goes dd-MM-yyyy, MM-yyyy, MM-yyyy HH:mm, {1:MM-yyyy HH:mm}.
            string format = GetStandardDateFormat(formatType);

            // Removes dd together with one adjoining separator. It takes the one after dd when the
            // pattern starts with dd (dd-MMM-yyyy to MMM-yyyy), otherwise the one before it
            // (yyyy-MM-dd to yyyy-MM, MM-dd-yyyy to MM-yyyy).
            if (monthlyBasis)
            {
                if (format.StartsWith("dd"))
                {
                    format = format.Replace("dd" + formatType.GetSeparator(), "");
                }
                else
                {
                    format = format.Replace(formatType.GetSeparator() + "dd", "");
                }
            }

            // Either flag adds the minute part, so includeSecond alone still gives HH:mm:ss. With
            // None the base is empty and the result begins with a space: " HH:mm".
            if (includeMinute || includeSecond)
            {
                format = string.Format("{0} HH:mm", format);
            }

            if (includeSecond)
            {
                format = string.Format("{0}:ss", format);
            }

            // Lowercasing turns MM into mm and HH into hh, so months and minutes share the letters
            // mm in the result; e.g. yyyy-MM-dd HH:mm becomes yyyy-mm-dd hh:mm, and then any
            // backslash is removed.
            if (excelFormat)
            {
                format = format.ToLowerInvariant().Replace(@"\", "");
            }

            // Wraps the pattern as a format item for string.Format; e.g. index 2 and yyyy-MM give
            // {2:yyyy-MM}, and an empty pattern at index 0 gives {0:}.
            if (compositeFormatting)
            {
                format = "{" + indexComponent + ":" + format + "}";
            }

            return format;
        }

        /// <summary>
        /// Returns the mapped text when key is in CurrencyUnit and key itself otherwise, so a
        /// missing entry does not throw; e.g. with no entry for "USD" the result is "USD".
        /// </summary>
        public string GetCurrencyUnitOr(string key)
        {
            if (!CurrencyUnit.ContainsKey(key))
            {
                return key;
            }
            return CurrencyUnit[key];
        }

        /// <summary>
        /// Fifteen enum values fall into five field orders with three separator variants each, and
        /// the separator text comes from GetSeparator. The day is always dd, and the month is MM,
        /// or MMM for the month-name orders. None yields an empty string and any other value throws
        /// ArgumentException.
        /// </summary>
        private string GetStandardDateFormat(DateFormatType formatType)
        {
            switch (formatType)
            {
                case DateFormatType.YearMonthDaySlash:
                case DateFormatType.YearMonthDayDot:
                case DateFormatType.YearMonthDayHyphen:
                    return string.Format(@"yyyy{0}MM{0}dd", formatType.GetSeparator());

                case DateFormatType.DayMonthYearSlash:
                case DateFormatType.DayMonthYearDot:
                case DateFormatType.DayMonthYearHyphen:
                    return string.Format(@"dd{0}MM{0}yyyy", formatType.GetSeparator());

                case DateFormatType.MonthDayYearSlash:
                case DateFormatType.MonthDayYearDot:
                case DateFormatType.MonthDayYearHyphen:
                    return string.Format(@"MM{0}dd{0}" + "yyyy", formatType.GetSeparator());

                case DateFormatType.MonthNameDaySlash:
                case DateFormatType.MonthNameDayDot:
                case DateFormatType.MonthNameDayHyphen:
                    return string.Format(@"MMM{0}dd{0}" + "yyyy", formatType.GetSeparator());

                case DateFormatType.DayMonthNameSlash:
                case DateFormatType.DayMonthNameDot:
                case DateFormatType.DayMonthNameHyphen:
                    return string.Format(@"dd{0}MMM{0}" + "yyyy", formatType.GetSeparator());

                case DateFormatType.None:
                    return "";

                default:
                    throw new ArgumentException("対応していない書式です。", "formatType");
            }
        }

        /// <summary>
        /// Gets the pattern without time or composite parts, turns MMM into MM before lowercasing,
        /// then strips backslashes. E.g. with "-" as separator, MonthNameDayHyphen gives
        /// MMM-dd-yyyy, MM-dd-yyyy, then mm-dd-yyyy.
        /// </summary>
        public string GetEditingDateFormat(DateFormatType formatType, bool monthlyBasis = false)
        {
            return GetDateFormat(formatType, monthlyBasis).Replace("MMM", "MM").ToLowerInvariant().Replace(@"\", "");
        }

        /// <summary>
        /// Maps each of the three TimeFormatType cases to its stored format string. Any other value
        /// throws ArgumentException, which carries only a message and no parameter name.
        /// </summary>
        public string GetOperationTimeFormat(TimeFormatType formatType)
        {
            switch (formatType)
            {
                case TimeFormatType.Hour:
                    return OperationTimeHourFormat;

                case TimeFormatType.HourAndMinute:
                    return OperationTimeHourAndMinuteFormat;

                case TimeFormatType.Minute:
                    return OperationTimeMinuteFormat;

                default:
                    throw new ArgumentException(string.Format("対応しない運転時間の書式 {0} が指定されました。", formatType));
            }
        }

        /// <summary>
        /// Same mapping as GetOperationTimeFormat, but to the unit strings; both switches must
        /// change together when a TimeFormatType case is added.
        /// </summary>
        public string GetOperationTimeUnit(TimeFormatType formatType)
        {
            switch (formatType)
            {
                case  TimeFormatType.Hour:
                    return OperationTimeHourUnit;

                case TimeFormatType.HourAndMinute:
                    return OperationTimeHourAndMinuteUnit;

                case TimeFormatType.Minute:
                    return OperationTimeMinuteUnit;

                default:
                    throw new ArgumentException(string.Format("対応しない運転時間の書式 {0} が指定されました。", formatType));
            }
        }
    }

    /// <summary>
    /// Loads DefaultSetting and never writes it back. ReadObject's result is returned as is,
    /// without the null check and default creation that RestrictionSettingSerializer.Read performs.
    /// </summary>
    public class DefaultSettingSerializer
    {
        public DefaultSetting Read()
        {
            var serializer = new GenericDataContractSerializer<DefaultSetting>();
            return serializer.ReadObject(GetDefaultPath());
        }

        private static string GetDefaultPath()
        {
            return LocalizeUtility.GetLocalizedPath("Default", false);
        }
    }
    
}
