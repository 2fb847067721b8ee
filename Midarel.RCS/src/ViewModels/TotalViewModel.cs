/*
 * Exposes a totals row to the view as read-only properties, and each one forwards every read to
 * the wrapped ITotalData. The properties cover operation time, energy, ratio, charge and tax
 * overall, then the same five for the daytime and night-time periods. Nothing is cached or
 * computed, so each read reflects the data object's current values.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 合計行のビューモデルを表します。
    /// </summary>
    public class TotalViewModel : ViewModelBase
    {
        /// <summary>
        /// The constructor makes no null check, so a null value surfaces as a
        /// NullReferenceException on the first property read.
        /// </summary>
        private readonly ITotalData baseData;

        public TotalViewModel(ITotalData baseData)
        {
            this.baseData = baseData;
        }

        /// <summary>
        /// 稼働時間を取得します。
        /// </summary>
        public string OperationTime
        {
            // Operation time is passed through as text, not as a numeric duration.
            get { return baseData.OperationTime; }
        }

        /// <summary>
        /// 電力量[kwh]を取得します。
        /// </summary>
        public float? ElectricEnergy
        {
            // A null from the data object is returned unchanged, so a missing value stays
            // distinguishable from zero.
            get { return baseData.ElectricEnergy; }
        }

        /// <summary>
        /// 比率を取得します。
        /// </summary>
        public float? Ratio
        {
            get { return baseData.Ratio; }
        }

        /// <summary>
        /// 料金を取得します。
        /// </summary>
        public float? ChargeAmount
        {
            get { return baseData.ChargeAmount; }
        }

        /// <summary>
        /// 消費税を取得します。
        /// </summary>
        public float? IncludingTax
        {
            get { return baseData.IncludingTax; }
        }

        /// <summary>
        /// 稼働時間[昼間]を取得します。
        /// </summary>
        public string InTimeOperationTime
        {
            // The InTime and OutTime properties read separate fields of the data object, and
            // nothing here checks that they add up to the overall totals.
            get { return baseData.InTimeOperationTime; }
        }

        /// <summary>
        /// 電力量[昼間][kwh]を取得します。
        /// </summary>
        public float? InTimeElectricEnergy
        {
            get { return baseData.InTimeElectricEnergy; }
        }

        /// <summary>
        /// 比率[昼間]を取得します。
        /// </summary>
        public float? InTimeRatio
        {
            get { return baseData.InTimeRatio; }
        }

        /// <summary>
        /// 料金[昼間]を取得します。
        /// </summary>
        public float? InTimeChargeAmount
        {
            get { return baseData.InTimeChargeAmount; }
        }

        /// <summary>
        /// 消費税[昼間]を取得します。
        /// </summary>
        public float? InTimeIncludingTax
        {
            get { return baseData.InTimeIncludingTax; }
        }

        /// <summary>
        /// 稼働時間[夜間]を取得します。
        /// </summary>
        public string OutTimeOperationTime
        {
            get { return baseData.OutTimeOperationTime; }
        }

        /// <summary>
        /// 電力量[夜間][kwh]を取得します。
        /// </summary>
        public float? OutTimeElectricEnergy
        {
            get { return baseData.OutTimeElectricEnergy; }
        }

        /// <summary>
        /// 比率[夜間]を取得します。
        /// </summary>
        public float? OutTimeRatio
        {
            get { return baseData.OutTimeRatio; }
        }

        /// <summary>
        /// 料金[夜間]を取得します。
        /// </summary>
        public float? OutTimeChargeAmount
        {
            get { return baseData.OutTimeChargeAmount; }
        }

        /// <summary>
        /// 消費税[夜間]を取得します。
        /// </summary>
        public float? OutTimeIncludingTax
        {
            get { return baseData.OutTimeIncludingTax; }
        }
    }
}
