/*
 * Excluded is -1 and NotApplicable is 0, so only Union and Tenant are positive.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public enum SummaryClassification
    {
        Excluded = -1,

        NotApplicable = 0,

        /// <summary>集計対象外（<see cref="NotApplicable"/> と同じ）。</summary>
        None = NotApplicable,

        Union = 1,

        Tenant = 2,
    }
}
