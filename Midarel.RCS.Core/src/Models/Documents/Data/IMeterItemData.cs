/*
 * One item's OutCrankEnergy across the whole, in-time and out-time bands.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IMeterItemData
    {
        int No { get; }

        float OutCrankEnergy { get; }

        float InTimeOutCrankEnergy { get; }

        float OutTimeOutCrankEnergy { get; }
    }
}
