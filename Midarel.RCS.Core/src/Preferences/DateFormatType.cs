/*
 * Sixteen date layouts, each naming field order and separator;
 * DateFormatTypeExtensions.GetSeparator reads the separator, and MonthNameCommaDay names none, so
 * it gets an empty one.
 */
namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 年月日の並び順を示す列挙型
    /// </summary>
    public enum DateFormatType
    {
        YearMonthDaySlash,
        YearMonthDayHyphen,
        YearMonthDayDot,
        DayMonthYearSlash,
        DayMonthYearHyphen,
        DayMonthYearDot,
        MonthDayYearSlash,
        MonthDayYearHyphen,
        MonthDayYearDot,
        DayMonthNameSlash,
        DayMonthNameHyphen,
        DayMonthNameDot,
        MonthNameDaySlash,
        MonthNameDayHyphen,
        MonthNameDayDot,
        MonthNameCommaDay,
    }
}
