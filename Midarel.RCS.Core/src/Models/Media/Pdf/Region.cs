using System;
using System.Globalization;
using System.Text;

namespace Midarel.RCS.Models.Media.Pdf {

    /// <summary>
    /// 射影領域を表現します。
    /// </summary>
    public struct Region {

        #region Field

        /// <summary>
        /// All four coordinates are zero-based, so "C10" is stored as column 2, row 9; the text
        /// form is one-based.
        /// </summary>
        private readonly int _firstColumn;
        private readonly int _firstRow;
        private readonly int _lastColumn;
        private readonly int _lastRow;

        #endregion

        #region Property

        /// <summary>
        /// Xの開始座標を取得します。
        /// </summary>
        public int FirstColumn {
            get {
                return this._firstColumn;
            }
        }

        /// <summary>
        /// Yの開始座標を取得します。
        /// </summary>
        public int FirstRow {
            get {
                return this._firstRow;
            }
        }

        /// <summary>
        /// Xの終了座標を取得します。
        /// </summary>
        public int LastColumn {
            get {
                return this._lastColumn;
            }
        }

        /// <summary>
        /// Yの終了座標を取得します。
        /// </summary>
        public int LastRow {
            get {
                return this._lastRow;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// 領域を表す文字列 (例: "C10:I40") から Region オブジェクトを生成します。
        /// </summary>
        /// <param name="regionString"> 領域を表す文字列 (例: "C10:I40") </param>
        public Region(string regionString)
                : this(
                    FromAlphabet(DeleteNumericChar(regionString.Split(':')[0])) - 1,
                    int.Parse(ExtractNumericChar(regionString.Split(':')[0])) - 1,
                    FromAlphabet(DeleteNumericChar(regionString.Split(':')[1])) - 1,
                    int.Parse(ExtractNumericChar(regionString.Split(':')[1])) - 1) { }

        /// <summary>
        /// Xの開始座標、Yの開始座標、Xの終了座標、Yの終了座標、を指定して
        /// Region オブジェクトを生成します。
        /// </summary>
        /// <param name="firstColumn"> Xの開始座標 </param>
        /// <param name="firstRow"> Yの開始座標 </param>
        /// <param name="lastColumn"> Xの終了座標 </param>
        /// <param name="lastRow"> Yの終了座標 </param>
        public Region(int firstColumn, int firstRow, int lastColumn, int lastRow) {
            this._firstColumn = firstColumn;
            this._firstRow = firstRow;
            this._lastColumn = lastColumn;
            this._lastRow = lastRow;
        }

        #endregion
        #region Method

        /// <summary>
        /// この領域を表す文字列に変換します。
        /// </summary>
        /// <returns> この領域を表す文字列 </returns>
        public override string ToString() {
            // Inverse of the string constructor, adding 1 back to each coordinate: columns 2..8
            // and rows 9..39 give "C10:I40".
            return string.Format(
                    "{0}{1}:{2}{3}",
                    ToAlphabet(this.FirstColumn + 1),
                    this.FirstRow + 1,
                    ToAlphabet(this.LastColumn + 1),
                    this.LastRow + 1);
        }

        /// <summary>
        /// 領域を表す文字列 (例: "C10:I40") から Region オブジェクトを生成します。
        /// </summary>
        /// <param name="regionString"> 領域を表す文字列 (例: "C10:I40") </param>
        /// <returns> 領域を表す文字列から生成された Region オブジェクト </returns>
        public static Region Parse(string regionString) {
            // Throws rather than returning a failure value; text without a colon, without digits
            // or with a digit count beyond int range fails inside the constructor.
            return new Region(regionString);
        }

        /// <summary>
        /// 数字を削除し、数字以外の文字のみを返却します。
        /// </summary>
        /// <param name="source"> 査定対象文字配列 </param>
        /// <returns> 数字以外の文字のみ </returns>
        private static string DeleteNumericChar(string source) {
            // The parsed value is discarded; only whether a single character parses as a digit
            // matters here.
            int result = 0;
            return ExtractChar(source, c => {
                return !int.TryParse(c.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            });
        }

        /// <summary>
        /// 数字以外の文字を削除し、数字のみを返却します。
        /// </summary>
        /// <param name="source"> 査定対象文字配列 </param>
        /// <returns> 数字のみ </returns>
        private static string ExtractNumericChar(string source) {
            // Keeps every digit wherever it sits, so "C1D0" yields "10" and letters are not
            // required to come first.
            int result = 0;
            return ExtractChar(source, c => {
                return int.TryParse(c.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
            });
        }

        /// <summary>
        /// Keeps source order; an empty source gives an empty string.
        /// </summary>
        private static string ExtractChar(string source, Predicate<char> condition) {
            var builder = new StringBuilder();
            for (var i = 0; i <= source.Length - 1; i++) {
                if (condition(source[i])) {
                    builder.Append(source[i]);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 対象のアルファベットの整数値を返却します。
        /// 変換式：𝑎1 × 26ⁿ − 1 ＋ a2 × 26ⁿ − 2 ＋ ... ＋ ai × 26ⁿ − 𝑖
        /// 　　　𝑎𝑖 はそれぞれの文字に対応する数字 (1 から 26)、n は文字数
        /// </summary>
        /// <param name="alphabet"> 対象アルファベット </param>
        /// <returns> 対象アルファベットの整数値 </returns>
        private static int FromAlphabet(string alphabet) {
            // Upper-casing first makes "c10:i40" parse the same as "C10:I40".
            var alphabetUpper = alphabet.ToUpperInvariant();
            var result = 0;
            for (var i = 0; i <= alphabetUpper.Length - 1; i++) {
                // Walks from the rightmost letter, so position i weighs 26 to the power i: "AB" is
                // 2 + 1 × 26 = 28.
                var reverseIndex = alphabetUpper.Length - 1 - i;
                // Characters outside A to Z are not rejected and yield values outside 1 to 26; an
                // empty string yields 0, so the column becomes -1.
                result += 
                        (char.ConvertToUtf32(alphabetUpper, reverseIndex)
                                - char.ConvertToUtf32("A", 0) + 1)
                        * Convert.ToInt32(Math.Pow(26, i));
            }
            return result;
        }

        /// <summary>
        /// 対象の整数を アルファベットに変換して返却します。
        /// </summary>
        /// <param name="value"> 対象整数 </param>
        /// <returns> 対象整数のアルファベット </returns>
        private static string ToAlphabet(int value) {
            // Takes a one-based value; callers add 1 to the stored zero-based column first.
            return VALRIVIA.Framework.Util.StringUtils.ToAlphabet(value).ToUpperInvariant();
        }

        #endregion
    }
}
