/*
 * Names for the two grouping levels of a summary report.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface ISummaryHeader
    {
        string GroupName1 { get; }

        string GroupName2 { get; }
    }
}
