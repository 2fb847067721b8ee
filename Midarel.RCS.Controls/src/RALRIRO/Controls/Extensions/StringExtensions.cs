/*
 * Builds an input mask in which only '#' stays a digit placeholder and every other character gets
 * a backslash in front, making it literal text.
 */
using System.Text;

namespace Midarel.RALRIRO.Controls.Extensions {
    /// <summary>
    /// <see cref="string"/> の拡張メソッドを定義します。
    /// </summary>
    public static class StringExtensions {
        /// <summary>
        /// 入力マスクの数字プレースホルダー '#' 以外の文字をすべてリテラルとしてエスケープします。
        /// 固定の年などの数字や日付文字も入力位置ではなく表示文字になります。
        /// 例: "####-2024" → "####\-\2\0\2\4"。
        /// </summary>
        public static string EscapeLiteralIncludeFixDateTime(this string mask) {
            var escaped = new StringBuilder();
            foreach (var ch in mask) {
                // A backslash in the mask is escaped as well, so "\" becomes "\\"; an empty mask
                // gives an empty string.
                if (ch != '#') {
                    escaped.Append('\\');
                }
                escaped.Append(ch);
            }
            return escaped.ToString();
        }
    }
}
