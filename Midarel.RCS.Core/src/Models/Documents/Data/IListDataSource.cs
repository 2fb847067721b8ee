/*
 * Raw input for list rows, keyed by AcNo and TenantNo. It holds operation time, energy, ratio and
 * OutCrankRatio for the whole, in-time and out-time bands, plus PassDataOperationTime. All of
 * these are plain floats, unlike IItemData, where times are TimeSpan values and most figures are
 * nullable.
 */
namespace Midarel.RCS.Models.Documents.Data
{
    public interface IListDataSource
    {
        int AcNo { get; }

        int TenantNo { get; }

        float OperationTime { get; }

        float ElectricEnergy { get; }

        float Ratio { get; }

        float OutCrankRatio { get; }

        float InTimeOperationTime { get; }

        float InTimeElectricEnergy { get; }

        float InTimeRatio { get; }

        float InTimeOutCrankRatio { get; }

        float OutTimeOperationTime { get; }

        float OutTimeElectricEnergy { get; }

        float OutTimeRatio { get; }

        float OutTimeOutCrankRatio { get; }

        bool AvailableOutCrank { get; }

        float PassDataOperationTime { get;  }
    }
}
