/*
 * Maps a date layout to the separator string placed between its fields, grouping the layouts by
 * slash, dot and hyphen.
 */
namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 年月日の並び順を示す列挙型の拡張メソッド。
    /// </summary>
    public static class DateFormatTypeExtensions
    {
        /// <summary>
        /// 年月日の区切り文字を取得します。
        /// </summary>
        /// <param name="type">年月日の並び順</param>
        /// <returns>区切り文字</returns>
        public static string GetSeparator(this DateFormatType type)
        {
            switch (type)
            {
                case DateFormatType.YearMonthDaySlash:
                case DateFormatType.DayMonthYearSlash:
                case DateFormatType.MonthDayYearSlash:
                case DateFormatType.DayMonthNameSlash:
                case DateFormatType.MonthNameDaySlash:
                    // This is a backslash followed by a slash; in a .NET custom DateTime format
                    // pattern the backslash makes the slash literal instead of the current
                    // culture's date separator.
                    return "\\/";
                case DateFormatType.YearMonthDayDot:
                case DateFormatType.DayMonthYearDot:
                case DateFormatType.MonthDayYearDot:
                case DateFormatType.DayMonthNameDot:
                case DateFormatType.MonthNameDayDot:
                    return ".";
                case DateFormatType.YearMonthDayHyphen:
                case DateFormatType.DayMonthYearHyphen:
                case DateFormatType.MonthDayYearHyphen:
                case DateFormatType.DayMonthNameHyphen:
                case DateFormatType.MonthNameDayHyphen:
                    return "-";
                // MonthNameCommaDay, and any value outside the enum, falls here and gets no
                // separator rather than an exception.
                default:
                    return "";
            }
        }
    }
}
