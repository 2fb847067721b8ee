/*
 * Represents one summary-table row made from a group of list rows that share a SummaryGroup key.
 * Times, energies, ratios and out-crank ratios are summed over the group on every read, with
 * nothing cached, so each access enumerates the group again. Energy, ratio and money values are
 * null when every row in the group is excluded. Each time zone's charge is its summed energy times
 * its unit price, rounded to the currency unit, and the total charge adds the two rounded zone
 * charges. Tax-inclusive amounts apply the tax rate to the unrounded charge and round only
 * afterwards.
 */
using System;
using System.Linq;
using VALRIVIA.Framework.Util;
using Midarel.RCS.Extensions;
using Midarel.RCS.Preferences;
using TimeZone = Midarel.RCS.Preferences.TimeZone;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 集計表の集計値一行分を示すクラス
    /// </summary>
    public class SummaryItemData : ISummaryItemData, IItemData, IOperationTimeDisplayable
    {
        private readonly SystemSetting systemSetting;
        /// <summary>
        /// The grouping names the row through its key and supplies the rows that every sum runs
        /// over.
        /// </summary>
        private readonly IGrouping<SummaryGroup, IListItemData> baseData;

        /// <summary>
        /// <see cref="SummaryItemData"/> オブジェクトを初期化する。
        /// </summary>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="baseData">集計項目の生データ</param>
        public SummaryItemData(SystemSetting systemSetting, IGrouping<SummaryGroup, IListItemData> baseData)
        {
            this.systemSetting = systemSetting;
            this.baseData = baseData;
        }

        /// <summary>
        /// 集計項目の名称(集計キー1)を取得する。
        /// </summary>
        public string GroupKey1 => baseData.Key.GroupName1;

        /// <summary>
        /// 集計項目の名称(集計キー2)を取得する。
        /// </summary>
        public string GroupKey2 => baseData.Key.GroupName2;

        /// <summary>
        /// 使用時間数(加算値、本体形式)を取得する。
        /// </summary>
        public TimeSpan OperationTimeRaw =>
            baseData.Sum(item => item.OperationTimeRaw);

        /// <summary>
        /// 使用時間数(加算値、表示形式)を取得する。
        /// </summary>
        /// <remarks>
        /// 形式は使用時間の表示形式設定に従う。
        /// </remarks>
        public string OperationTime =>
            this.GetFormattedTime(OperationTimeRaw, systemSetting.OperationTime.Format);

        /// <summary>
        /// 使用電力量(加算値)を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? ElectricEnergy =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.ElectricEnergy);

        /// <summary>
        /// 電力使用割合を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? Ratio =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.Ratio);

        /// <summary>
        /// 使用時間に当たる出庫時間帯の割合を取得する。
        /// </summary>
        public float OutCrankRatio =>
            baseData.Sum(item => item.OutCrankRatio);

        /// <summary>
        /// 電力料金を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? ChargeAmount =>
            IsExcluded ? default(float?) : InTimeChargeAmount + OutTimeChargeAmount;

        /// <summary>
        /// 消費税込み金額を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? IncludingTax
            => IsExcluded ? default(float?) : InTimeIncludingTax + OutTimeIncludingTax;

        /// <summary>
        /// 昼間時間の使用時間数(加算値、本体形式)を取得する。
        /// </summary>
        public TimeSpan InTimeOperationTimeRaw =>
            baseData.Sum(item => item.InTimeOperationTimeRaw);

        /// <summary>
        /// 昼間時間の使用時間数(加算値、表示形式)を取得する。
        /// </summary>
        /// <remarks>
        /// 形式は使用時間の表示形式設定に従う
        /// </remarks>
        public string InTimeOperationTime =>
            this.GetFormattedTime(InTimeOperationTimeRaw, systemSetting.OperationTime.Format);

        /// <summary>
        /// 昼間時間の使用電力量(加算値)を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? InTimeElectricEnergy =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.InTimeElectricEnergy);

        /// <summary>
        /// 昼間時間の電力使用割合を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? InTimeRatio =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.InTimeRatio);

        /// <summary>
        /// 昼間時間の部分の使用時間に当たる出庫時間帯の割合を取得する。
        /// </summary>
        public float InTimeOutCrankRatio =>
            baseData.Sum(item => item.InTimeOutCrankRatio);

        /// <summary>
        /// 昼間時間の電力料金を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? InTimeChargeAmount =>
            IsExcluded ? default(float?) : RoundCurrency(CalculateRawChargeAmount(TimeZone.InTime));

        /// <summary>
        /// 昼間時間の消費税込み金額を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? InTimeIncludingTax => IsExcluded
            ? default(float?)
            : RoundCurrency(CalculateRawChargeAmount(TimeZone.InTime) * CalculateTaxRate());

        /// <summary>
        /// 夜間時間の使用時間数(加算値、本体形式)を取得する。
        /// </summary>
        public TimeSpan OutTimeOperationTimeRaw =>
            baseData.Sum(item => item.OutTimeOperationTimeRaw);

        /// <summary>
        /// 夜間時間の使用時間数(加算値、表示形式)を取得する。
        /// </summary>
        /// <remarks>
        /// 形式は使用時間の表示形式設定に従う
        /// </remarks>
        public string OutTimeOperationTime =>
            this.GetFormattedTime(OutTimeOperationTimeRaw, systemSetting.OperationTime.Format);

        /// <summary>
        /// 夜間時間の使用電力量(加算値)を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? OutTimeElectricEnergy =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.OutTimeElectricEnergy);

        /// <summary>
        /// 夜間時間の電力使用割合を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? OutTimeRatio =>
            IsExcluded ? default(float?) : baseData.Sum(item => item.OutTimeRatio);

        /// <summary>
        /// 夜間時間の部分の使用時間に当たる出庫時間帯の割合を取得する。
        /// </summary>
        public float OutTimeOutCrankRatio =>
            baseData.Sum(item => item.OutTimeOutCrankRatio);

        /// <summary>
        /// 夜間時間の電力料金を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? OutTimeChargeAmount =>
            IsExcluded ? default(float?) : RoundCurrency(CalculateRawChargeAmount(TimeZone.OutTime));

        /// <summary>
        /// 夜間時間の消費税込み金額を取得する。
        /// </summary>
        /// <value>集計対象外の場合は null</value>
        public float? OutTimeIncludingTax => IsExcluded
            ? default(float?)
            : RoundCurrency(CalculateRawChargeAmount(TimeZone.OutTime) * CalculateTaxRate());

        /// <summary>
        /// すべての集計項目が集計対象外かどうかを示す値を取得する。
        /// </summary>
        public bool IsExcluded =>
            baseData.All(d => d.IsExcluded);

        /// <summary>
        /// Rounds a money value with NumberUtils.RoundJis to the auxiliary currency unit from the
        /// currency setting and casts the result back to float.
        /// </summary>
        private float? RoundCurrency(float? originalValue)
        {
            // Null passes through unchanged, which keeps money fields empty for excluded rows.
            return originalValue == null
                ? default(float?)
                : (float)NumberUtils.RoundJis(originalValue.Value, systemSetting.Currncy.AuxiliaryCurrencyUnit);
        }

        /// <summary>
        /// Returns energy times unit price for one time zone without rounding, so both the plain
        /// and the tax-inclusive amounts are rounded exactly once. Example: an in-time energy of
        /// 120.5 at a unit price of 20 gives 2410.
        /// </summary>
        private float? CalculateRawChargeAmount(TimeZone timeZone)
        {
            // Reads this row's own summed energy property for the zone, so its IsExcluded check
            // applies here as well.
            float? electricEnergy =
                (timeZone == TimeZone.InTime ? InTimeElectricEnergy : OutTimeElectricEnergy);
            // First throws InvalidOperationException when the charge settings have no entry for
            // this time zone.
            float unitPrice = systemSetting.ChargeAmounts.First(
                c => c.Time == timeZone).UnitPrice;

            // Null energy, as on an excluded row, gives a null charge instead of a product.
            return electricEnergy == null ? default(float?) : electricEnergy * unitPrice;
        }

        /// <summary>
        /// Turns the percentage tax rate into a multiplier: a rate of 10 gives 1.1, so the example
        /// charge of 2410 becomes 2651 before RoundCurrency is applied.
        /// </summary>
        private float CalculateTaxRate()
        {
            // Dividing by 100f keeps the arithmetic in float, so an integer rate such as 8 still
            // yields 1.08 rather than being truncated.
            return (1f + (systemSetting.Currncy.TaxRate / 100f));
        }
    }
}
