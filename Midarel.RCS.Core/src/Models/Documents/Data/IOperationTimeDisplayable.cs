/*
 * Operation times already formatted as strings for the whole, in-time and out-time bands.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IOperationTimeDisplayable
    {
        string OperationTime { get; }

        string InTimeOperationTime { get; }

        string OutTimeOperationTime { get; }
    }
}
