/*
 * Summary row: item figures and formatted times, two group keys and an exclusion flag.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface ISummaryItemData : IItemData, IOperationTimeDisplayable
    {
        string GroupKey1 { get; }

        string GroupKey2 { get; }
         
        bool IsExcluded { get; }
    }
}
