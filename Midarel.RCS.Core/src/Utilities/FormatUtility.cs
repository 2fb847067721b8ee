/*
 * Extension that sets the bracketed unit at the end of a label, replacing any existing one.
 */
using System;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 書式用のユーティリティクラス。
    /// </summary>
    public static class FormatUtility
    {
        /// <summary>
        /// 単位情報を付加または置換した文字列を返します。
        /// </summary>
        /// <param name="baseText">元の文字列</param>
        /// <param name="mark">単位</param>
        /// <param name="format">置換済みの文字列の形式</param>
        /// <returns>単位情報を付加または置換した文字列</returns>
        public static string GetTextWithUnit(this string baseText, string mark, string format = "{0}[{1}]")
        {
            var text = baseText;

            if (baseText.Contains("[") && baseText.Contains("]"))
            {
                // Cuts at the last '[' once both brackets appear anywhere: "Flow[m3]" with mark
                // "L" gives "Flow[L]", and a blank mark gives "Flow"; a null baseText throws.
                var leftIndex = baseText.LastIndexOf('[');

                text = baseText.Substring(0, leftIndex);
            }

            if (!String.IsNullOrWhiteSpace(mark))
            {
                return String.Format(format, text, mark);
            }
            else
            {
                return text;
            }
        }
    }
}
