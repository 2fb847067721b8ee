/*
 * Maps document types onto the report kind used for output and tells which types accept a reading
 * number. Any type not named falls to Period.
 */
namespace Midarel.RCS.Models.Documents
{
    /// <summary>
    /// <see cref="DocumentType"/> の拡張メソッドを提供します。
    /// </summary>
    public static class DocumentTypeExtensions
    {
        /// <summary>
        /// 帳票の種類を返します。日報は Daily 、月報（定時・締め後・手動）は Monthly 、それ以外は Period です。
        /// </summary>
        public static Midarel.ReportType ToReportType(this DocumentType self)
        {
            switch (self)
            {
                case DocumentType.Daily:
                    return Midarel.ReportType.Daily;
                case DocumentType.Scheduled:
                case DocumentType.SufScheduled:
                case DocumentType.Manually:
                    return Midarel.ReportType.Monthly;
                // Every type not listed above, Period among them, is treated as a period report.
                default:
                    return Midarel.ReportType.Period;
            }
        }

        /// <summary>
        /// 読取No を指定して作成できる帳票（手動月報・期間指定）かどうかを取得します。
        /// </summary>
        public static bool IsSpecifiableReadingNo(this DocumentType self)
        {
            // Daily and scheduled monthly reports take no reading number; only manual monthly and
            // period reports do.
            return self == DocumentType.Manually || self == DocumentType.Period;
        }
    }
}
