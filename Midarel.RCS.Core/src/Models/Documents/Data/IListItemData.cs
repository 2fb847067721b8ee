/*
 * One list report row. It joins the raw figures of IItemData with the formatted times of
 * IOperationTimeDisplayable. It adds a nullable number and a name for each of the line, floor,
 * tenant, area and unit levels, plus the row's classification, exclusion and anonymity flags and
 * its PassDataOperationTime.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IListItemData : IItemData, IOperationTimeDisplayable
    {
        int No { get; }

        int? LineNo { get; }

        string LineName { get; }

        int? FloorNo { get; }

        string FloorName { get; }

        int? TenantNo { get; }

        string TenantName { get; }

        int? AreaNo { get; }

        string AreaName { get; }

        int? UnitNo { get; }

        string UnitName { get; }

        SummaryClassification Classification { get; }

        bool IsExcluded { get; }

        bool IsAnonymity { get; }

        bool AvailableOutCrank { get; }

        float PassDataOperationTime { get; }
    }
}
