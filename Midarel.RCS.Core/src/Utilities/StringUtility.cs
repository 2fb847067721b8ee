/*
 * Extension that turns a camel-case string into lower-case snake case by putting an underscore
 * before each upper-case letter except a leading one.
 */
using System;
using System.Linq;
using System.Text;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 文字列を扱います。
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// キャメルケース形式の文字列をスネークケース形式に変換します。
        /// </summary>
        /// <param name="baseString">元となる文字列</param>
        /// <returns>スネークケース形式の文字列</returns>
        public static string ToSnakeCamel(this string baseString)
        {
            var builder = new StringBuilder();

            foreach (var c in baseString)
            {
                if (Char.IsUpper(c))
                {
                    // "MeterReading" gives "meter_reading", while "URL" gives "u_r_l"; existing
                    // underscores and digits pass through unchanged, and a null string throws.
                    if (builder.Length != 0)
                    {
                        builder.Append('_');
                    }

                    builder.Append(Char.ToLowerInvariant(c));
                }
                else
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }
    }
}
