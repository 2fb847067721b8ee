/*
 * Formats an operation time span with a format string from the default setting, passing whole or
 * fractional values that depend on the chosen unit.
 */
using System;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 運転時間を表示する項目の拡張メソッドを提供します。
    /// </summary>
    public static class OperationTimeDisplayableExtensions
    {
        /// <summary>
        /// 運転時間を、既定の設定（<see cref="IDefaultSetting.GetOperationTimeFormat"/>）の書式で文字列にします。
        /// 書式には時間単位では時間数 ({0}) 、時分では時 ({0}) と分 ({1}) 、分単位では分数 ({0}) が渡されます。
        /// </summary>
        public static string GetFormattedTime(this IOperationTimeDisplayable self, TimeSpan raw, TimeFormatType format)
        {
            var text = DomainContext.DefaultSetting.GetOperationTimeFormat(format);
            switch (format)
            {
                case TimeFormatType.Hour:
                    // string.Format without a provider formats the numbers with the current
                    // culture.
                    return string.Format(text, raw.TotalHours);
                case TimeFormatType.HourAndMinute:
                    // For example, 1 hour 30 minutes gives 1.5 for Hour, 1 and 30 here, and 90 for
                    // the default. Because TotalHours is truncated instead of using Hours, hours
                    // beyond 24 stay in the first value.
                    return string.Format(text, (int)raw.TotalHours, raw.Minutes);
                default:
                    return string.Format(text, raw.TotalMinutes);
            }
        }
    }
}
