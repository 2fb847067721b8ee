/*
 * Summary report data, adding a header of two group names and subtotals keyed by string.
 */
using System.Collections.Generic;

namespace Midarel.RCS.Models.Documents.Data
{
    public interface ISummaryData : IData<ISummaryItemData>
    {
        int No { get; }

        ISummaryHeader Header { get; }

        IDictionary<string, IItemData> Subtotal { get; }
    }
}
