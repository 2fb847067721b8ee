/*
 * One PassData record held as raw string fields, with its own check that throws on invalid format
 * or range.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IPassItemData
    {
        string BuildingCode { get; }

        string MeterNo { get; }

        string YearMonth { get; }

        string Hour { get; }

        string Minute { get; }

        string Reserve { get; }

        string Data { get; }

        void ThrowIfInvalidFormatRange();
    }
}
