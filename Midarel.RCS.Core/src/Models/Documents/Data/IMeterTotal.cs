/*
 * Totals of OutCrankEnergy over the whole, in-time and out-time bands.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IMeterTotal
    {
        float OutCrankEnergy { get; }

        float InTimeOutCrankEnergy { get; }

        float OutTimeOutCrankEnergy { get; }
    }
}
