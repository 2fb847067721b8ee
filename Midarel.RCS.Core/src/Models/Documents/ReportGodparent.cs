/*
 * Builds a report's display name and title from its output type, using the name strings and title
 * formats in DomainContext.DefaultSetting. Monthly types take the first day of the year and month
 * parsed from the source file name. Daily uses BeginDate, and Period joins the begin and end
 * dates, each followed by its reading-range text. A Manually report's name gets the two digits
 * from its file name appended, and its title embeds that name. Any other type throws
 * ArgumentException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// 報告書名／報告書タイトルを生成します。
    /// </summary>
    public static class ReportGodparent
    {
        #region public static メソッド

        /// <summary>
        /// 種別に応じた報告書名を生成します。
        /// </summary>
        /// <param name="condition">出力条件。</param>
        public static string GetName(IOutputCondition condition)
        {
            switch (condition.Type)
            {
                // データベースに保存する場合

                case DocumentType.Scheduled:
                    return DomainContext.DefaultSetting.ScheduledName;
                case DocumentType.SufScheduled:
                    return DomainContext.DefaultSetting.SufScheduledName;
                case DocumentType.Manually:
                    // Takes exactly two digits after the first "_" plus six digits plus "_".
                    // "M_202401_03" yields the manual name, a space, then "03".
                    string numberString = Regex.Match(Path.GetFileNameWithoutExtension(condition.SourceFile), @".*?_\d{6}_(?<SUFFIX>\d{2})").Result("${SUFFIX}");
                    return String.Format("{0} {1}", DomainContext.DefaultSetting.ManuallyName, numberString);
                case DocumentType.Daily:
                    return DomainContext.DefaultSetting.DailyName;

                // ファイルにのみ出力する場合

                case DocumentType.Period:
                    return DomainContext.DefaultSetting.PeriodName;
                default:
                    throw new ArgumentException("予期しない出力種別が指定されています。", "condition");
            }
        }

        /// <summary>
        /// 種別に応じた報告書タイトルを生成します。
        /// </summary>
        /// <param name="condition">出力条件。</param>
        public static string GetTitle(IOutputCondition condition, DateFormatType formatType)
        {
            // The date format is chosen before the switch, so an unknown type already throws
            // inside GetDateFormat.
            string dateFormat = GetDateFormat(condition, formatType);
            switch (condition.Type)
            {
                // 月報報告書出力
                case DocumentType.Scheduled:
                    {
                        DateTime targetDate = GetMonthlyTitleDate(condition);
                        return String.Format(DomainContext.DefaultSetting.ScheduledTitleFormat, targetDate.ToString(dateFormat));
                    }
                case DocumentType.SufScheduled:
                    {
                        DateTime targetDate = GetMonthlyTitleDate(condition);
                        return String.Format(DomainContext.DefaultSetting.SufScheduledTitleFormat, targetDate.ToString(dateFormat));
                    }
                case DocumentType.Manually:
                    {
                        DateTime targetDate = GetMonthlyTitleDate(condition);
                        // The Manually title format takes two arguments, the date and the name
                        // from GetName, so that format must place {1}.
                        return String.Format(DomainContext.DefaultSetting.ManuallyTitleFormat, targetDate.ToString(dateFormat), GetName(condition));
                    }

                // 日報報告書出力
                case DocumentType.Daily:
                    return String.Format(DomainContext.DefaultSetting.DailyTitleFormat, condition.BeginDate.ToString(dateFormat));

                // 期間報告書出力
                case DocumentType.Period:
                    // Period titles take two arguments, each a date with its reading-range text
                    // appended.
                    return String.Format(DomainContext.DefaultSetting.PeriodTitleFormat,
                        GetReadingRangeString(dateFormat, condition.BeginDate, condition.BeginReadingRange),
                        GetReadingRangeString(dateFormat, condition.EndDate, condition.EndReadingRange));

                default:
                    throw new ArgumentException("対象外の報告書種別が指定されています。", "condition");
            }
        }

        #endregion

        #region private メソッド

        private static string GetDateFormat(IOutputCondition condition, DateFormatType formatType)
        {
            switch (condition.Type)
            {
                case DocumentType.Scheduled:
                case DocumentType.SufScheduled:
                case DocumentType.Manually:
                    // Monthly types pass true as the first flag, while Daily and Period pass
                    // false; all other arguments are the same.
                    return DomainContext.DefaultSetting.GetDateFormat(formatType, true, false, false, false, false, 0);
                case DocumentType.Daily:
                case DocumentType.Period:
                    return DomainContext.DefaultSetting.GetDateFormat(formatType, false, false, false, false, false, 0);

                default:
                    throw new ArgumentException("対象外の報告書種別が指定されています。", "condition");
            }
        }

        private static DateTime GetMonthlyTitleDate(IOutputCondition condition)
        {
            // Unanchored and lazy: the first "_" followed by six digits gives year and month.
            // "M_202401_03" yields 1 January 2024, while a month of 13 makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            Match matches = Regex.Match(Path.GetFileNameWithoutExtension(condition.SourceFile), @".*?_(?<YEAR>\d{4})(?<MONTH>\d{2})");
            return new DateTime(int.Parse(matches.Result("${YEAR}"), CultureInfo.InvariantCulture), int.Parse(matches.Result("${MONTH}"), CultureInfo.InvariantCulture), 1);
        }

        private static string GetReadingRangeString(string dateFormat, DateTime targetDate, MeterReadingRange readingRange)
        {
            // The range text is appended directly to the date, with no separator added here.
            return targetDate.ToString(dateFormat) + readingRange.ToAdditionalRangeString(false);
        }

        #endregion
    }
}
