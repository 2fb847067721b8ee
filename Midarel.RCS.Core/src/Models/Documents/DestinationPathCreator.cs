/*
 * Builds the full output path for a generated report file. A format key is formed from the media
 * type and the kind of condition (monthly, daily or period) and resolved through
 * DomainContext.DefaultSetting.GetPathFormat. The format is filled either with the source file's
 * base name or with the dates and reading ranges. PDF names then get a suffix per subject type and
 * text names drop a prefix, before the name is joined onto the destination directory.
 */
using System.IO;
using Midarel.RCS.Models.Media;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// 生成した帳票ファイルの出力先パスを作成する処理を実装したクラスです。
    /// </summary>
    public static class DestinationPathCreator {

        /// <summary>
        /// 生成したファイルの出力先ファイル名を作成します。
        /// </summary>
        /// <param name="mediaType">メディア種別</param>
        /// <param name="subjectType">帳票種別</param>
        /// <param name="condition">出力条件</param>
        /// <returns>出力先ファイル名</returns>
        public static string Create(MediaType mediaType, SubjectType subjectType, string destinationDirectory, IOutputCondition condition) {
            // This empty value is overwritten by one of the two branches below.
            string path = "";
            // Monthly output is named after its source file. For example, media Pdf looks up
            // "PdfMonthlyPathFormat", whose {0} receives the source file name without its
            // extension.
            if (condition.IsMonthly()) {
                string format = string.Format("{0}MonthlyPathFormat", mediaType);
                path = string.Format(DomainContext.DefaultSetting.GetPathFormat(format), Path.GetFileNameWithoutExtension(condition.SourceFile));
            }
            else {
                // Daily conditions use the "DailyPathFormat" key and every other non-monthly type
                // uses "PeriodPathFormat". Both get the same six arguments: {0} begin date, {1}
                // and {2} begin range numbers, {3} end date, {4} and {5} end range numbers. A
                // format may use only some of them.
                string format = string.Format((condition.Type == DocumentType.Daily) ? "{0}DailyPathFormat" : "{0}PeriodPathFormat", mediaType);
                path = string.Format(DomainContext.DefaultSetting.GetPathFormat(format), condition.BeginDate, condition.BeginReadingRange.FirstNo, condition.BeginReadingRange.LastNo, condition.EndDate, condition.EndReadingRange.FirstNo, condition.EndReadingRange.LastNo);
            }
            // Only PDF output marks the subject in the name; any SubjectType other than the three
            // below leaves the name as formatted.
            if (mediaType == MediaType.Pdf) {
                switch (subjectType) {
                    case SubjectType.List:
                        path = PathUtility.InsertSuffix(path, "_L");
                        break;
                    case SubjectType.Summary1:
                        path = PathUtility.InsertSuffix(path, "_SS1");
                        break;
                    case SubjectType.Summary2:
                        path = PathUtility.InsertSuffix(path, "_SS2");
                        break;
                    default:
                        break;
                }
            }
            // This runs after formatting, so it acts on the name produced by the Text format key.
            if (mediaType == MediaType.Text) {
                path = PathUtility.DeletePrefix(path, "M_");
            }
            // If the formatted name is already an absolute path, Path.Combine returns it unchanged
            // and destinationDirectory is ignored.
            return Path.Combine(destinationDirectory, path);
        }
    }
}
