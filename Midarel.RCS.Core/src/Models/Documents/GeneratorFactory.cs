/*
 * Maps a media type to a new generator: CSV, Excel, PDF and text each get their own IGenerator
 * implementation. Each call constructs a fresh instance, so callers never share one generator
 * object. Any other value, such as an undeclared integer cast to MediaType, raises
 * ArgumentException naming the "media" parameter.
 */
using System;
using Midarel.RCS.Models.Documents.Csv;
using Midarel.RCS.Models.Documents.Excel;
using Midarel.RCS.Models.Documents.Pdf;
using Midarel.RCS.Models.Documents.Text;
using Midarel.RCS.Models.Media;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// ファイル生成クラスのファクトリクラスです。
    /// </summary>
    public static class GeneratorFactory {

        #region 静的メソッド

        /// <summary>
        /// IGeneratorを実装したクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="media">メディア種別</param>
        /// <returns>IGeneratorを実装したクラス</returns>
        /// <exception cref="ArgumentException">media が MediaType で定義されていない値の場合にスローされます。</exception>
        public static IGenerator Create(MediaType media) {
            switch (media) {
                case MediaType.Csv:
                    return new CsvGenerator();
                case MediaType.Excel:
                    return new ExcelGenerator();
                case MediaType.Pdf:
                    return new PdfGenerator();
                case MediaType.Text:
                    return new TextGenerator();
                default:
                    // Reached for enum values outside the four handled members, since a MediaType
                    // variable can hold any underlying integer.
                    throw new ArgumentException("対応しないメディアの種別です。", "media");
            }
        }
        #endregion 静的メソッド
    }
}
