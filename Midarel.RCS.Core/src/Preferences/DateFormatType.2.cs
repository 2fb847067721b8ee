/*
 * Date format choices. Values 1 to 9 put year, day or month first with slash, dot or hyphen
 * separators, and 10 to 15 use a month name. System aliases None (0) and Type01 aliases
 * YearMonthDaySlash.
 */
namespace Midarel.RCS.Preferences
{
    public enum DateFormatType
    {
        None = 0,

        YearMonthDaySlash = 1,

        DayMonthYearSlash = 2,

        MonthDayYearSlash = 3,

        YearMonthDayDot = 4,

        DayMonthYearDot = 5,

        MonthDayYearDot = 6,

        YearMonthDayHyphen = 7,

        DayMonthYearHyphen = 8,

        MonthDayYearHyphen = 9,

        DayMonthNameSlash = 10,

        MonthNameDaySlash = 11,

        DayMonthNameDot = 12,

        MonthNameDayDot = 13,

        DayMonthNameHyphen = 14,

        MonthNameDayHyphen = 15,

        System = None,

        Type01 = YearMonthDaySlash,
    }
}
