/*
 * Lists the report subjects each media type can produce. CSV yields List; Excel yields a single
 * All; PDF yields List, Summary1 and Summary2 in that order; text yields PassData. Because the
 * method is an iterator, the ArgumentException for an unhandled media type is raised only when the
 * sequence is first enumerated, not when the method is called.
 */
using System;
using System.Collections.Generic;
using Midarel.RCS.Models.Media;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// <see cref="MediaType"/> の拡張メソッドが実装されたクラスです。
    /// </summary>
    public static class MediaTypeExtensions {

         /// <summary>
        /// 対応する帳票種別を列挙します。
        /// </summary>
        /// <param name="mediaType">メディア種別</param>
        /// <returns>できる帳票種別の列挙</returns>
        public static IEnumerable<SubjectType> CorrespondingSubject(this MediaType mediaType) {
            switch (mediaType) {
                case MediaType.Csv:
                    yield return SubjectType.List;
                    break;
                case MediaType.Excel:
                    yield return SubjectType.All;
                    break;
                case MediaType.Pdf:
                    yield return SubjectType.List;
                    yield return SubjectType.Summary1;
                    yield return SubjectType.Summary2;
                    break;
                case MediaType.Text:
                    yield return SubjectType.PassData;
                    break;
                default:
                    throw new ArgumentException("対応しないメディア種別です。", "mediaType");
            }
        }
    }
}
