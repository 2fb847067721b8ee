/*
 * Figures for one report row in three bands (whole, in-time and out-time). Each band has a raw
 * operation time, energy, ratio, OutCrankRatio, charge and tax-inclusive amount. Energy, ratio,
 * charge and tax are nullable, so a row can leave them empty, while the TimeSpan times and
 * OutCrankRatio always hold a value.
 */
using System;

namespace Midarel.RCS.Models.Documents.Data
{
    public interface IItemData
    {
        TimeSpan OperationTimeRaw { get; }

        float? ElectricEnergy { get; }

        float? Ratio { get; }

        float OutCrankRatio { get; }

        float? ChargeAmount { get; }

        float? IncludingTax { get; }

        TimeSpan InTimeOperationTimeRaw { get; }

        float? InTimeElectricEnergy { get; }

        float? InTimeRatio { get; }

        float InTimeOutCrankRatio { get; }

        float? InTimeChargeAmount { get; }

        float? InTimeIncludingTax { get; }

        TimeSpan OutTimeOperationTimeRaw { get; }

        float? OutTimeElectricEnergy { get; }

        float? OutTimeRatio { get; }

        float OutTimeOutCrankRatio { get; }

        float? OutTimeChargeAmount { get; }

        float? OutTimeIncludingTax { get; }
    }
}
