/*
 * Read-only contents shared by report data: building and report names, the period and creation
 * date as strings, rows of TItem, totals, meter totals, and currency with in-time and out-time
 * unit prices.
 */
using System.Collections.Generic;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// TItem is covariant, so data with a derived item type can stand in for data with its base
    /// type.
    /// </summary>
    public interface IData<out TItem>
    {
        DivideResult ResultType { get; }

        string BuildingName { get; }

        string ReportName { get; }

        string BeginDate { get; }

        string EndDate { get; }

        string CreateDate { get; }

        IEnumerable<TItem> Items { get; }

        ITotalData Total { get; }

        IMeterTotal Meter { get; }

        string Currency { get; }

        float InTimeUnitPrice { get; }

        float OutTimeUnitPrice { get; }

        bool AvailableOutCrank { get; }
    }
}
