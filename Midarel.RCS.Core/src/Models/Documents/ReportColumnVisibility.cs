/*
 * Decides which columns of the list report and the two summary reports are hidden. Each report has
 * its own flags for operation time, electric energy, charge amount, included tax, and in-time and
 * out-time views. The shared Divide.Result setting switches every report at once: Rate hides the
 * energy, amount and tax columns and shows the ratio columns. Floor, tenant and area columns of
 * the list are never hidden. Values are computed from the setting on every read.
 */
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents {

    /// <summary>
    /// 帳票項目の非表示を判定するクラスです。 
    /// </summary>
    public class ReportColumnVisibility {

        #region フィールド
        /// <summary>
        /// Each property evaluates its rule against this setting when read; nothing is precomputed
        /// in the constructor.
        /// </summary>
        private readonly SystemSetting baseSetting;     // システム設定
        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// ReportColumnVisibility クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="baseSetting">システム設定</param>
        public ReportColumnVisibility(SystemSetting baseSetting) {
            // There is no null check here. A null setting fails only when a property that reads it
            // is accessed; the floor, tenant and area properties never touch it.
            this.baseSetting = baseSetting;
        }
        #endregion コンストラクタ

        /// <summary>
        /// 一覧表「床」是非を判定します。
        /// </summary>
        public bool ListFloorNameHidden {
            // Constant: the floor column is shown whatever the settings say.
            get { return false; }
        }

        /// <summary>
        /// 一覧表「テナント」是非を判定します。
        /// </summary>
        public bool ListTenantNameHidden {
            get { return false; }
        }

        /// <summary>
        /// 一覧表「エリア」是非を判定します。
        /// </summary>
        public bool ListAreaNameHidden {
            get { return false; }
        }

        /// <summary>
        /// 一覧表「稼働時間」是非を判定します。
        /// </summary>
        public bool ListOperationTimeHidden {
            // Operation time ignores Divide.Result, so it stays visible in Rate mode when enabled.
            get { return !this.baseSetting.ListReport.OperationTime; }
        }

        /// <summary>
        /// 一覧表「電力量」是非を判定します。
        /// </summary>
        public bool ListElectricEnergyHidden {
            // For example, ElectricEnergy on with Result Rate gives hidden; ElectricEnergy on with
            // any other result gives shown.
            get { return !this.baseSetting.ListReport.ElectricEnergy || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 一覧表「割合」是非を判定します。
        /// </summary>
        public bool ListRatioHidden {
            // Reads only Divide.Result. It is the exact complement of the Rate condition that
            // hides energy, amount and tax, so ratio replaces those columns.
            get { return !(this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「金額」是非を判定します。
        /// </summary>
        public bool ListChargeAmountHidden {
            // Same rule as the energy column, applied to the ChargeAmount flag.
            get { return !this.baseSetting.ListReport.ChargeAmount || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 一覧表「内税」是非を判定します。
        /// </summary>
        public bool ListIncludingTaxHidden {
            // Same rule again, for the IncludingTax flag.
            get { return !this.baseSetting.ListReport.IncludingTax || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 一覧表「(時間内)稼働時間」是非を判定します。
        /// </summary>
        public bool ListInTimeOperationTimeHidden {
            // Shown only when the in-time view and operation time are both on; turning off either
            // one hides the column.
            get { return !(this.baseSetting.ListReport.InTimeView && this.baseSetting.ListReport.OperationTime); }
        }

        /// <summary>
        /// 一覧表「(時間内)電力量」是非を判定します。
        /// </summary>
        public bool ListInTimeElectricEnergyHidden {
            // All three must hold to show the column: InTimeView, ElectricEnergy, and a result
            // other than Rate. For example, InTimeView on, ElectricEnergy on, Result Rate gives
            // hidden.
            get { return !(this.baseSetting.ListReport.InTimeView && this.baseSetting.ListReport.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間内)割合」是非を判定します。
        /// </summary>
        public bool ListInTimeRatioHidden {
            // Unlike in-time energy, no per-item flag is consulted: the in-time view and Rate mode
            // together are enough to show it.
            get { return !(this.baseSetting.ListReport.InTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間内)金額」是非を判定します。
        /// </summary>
        public bool ListInTimeChargeAmountHidden {
            // Same three-part rule as in-time energy, using ChargeAmount.
            get { return !(this.baseSetting.ListReport.InTimeView && this.baseSetting.ListReport.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間内)内税」是非を判定します。
        /// </summary>
        public bool ListInTimeIncludingTaxHidden {
            // Same three-part rule, using IncludingTax.
            get { return !(this.baseSetting.ListReport.InTimeView && this.baseSetting.ListReport.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間外)稼働時間」是非を判定します。
        /// </summary>
        public bool ListOutTimeOperationTimeHidden {
            // The out-time group mirrors the in-time group using OutTimeView. The two views are
            // independent, so both, either or neither group can be shown.
            get { return !(this.baseSetting.ListReport.OutTimeView && this.baseSetting.ListReport.OperationTime); }
        }

        /// <summary>
        /// 一覧表「(時間外)電力量」是非を判定します。
        /// </summary>
        public bool ListOutTimeElectricEnergyHidden {
            // Requires OutTimeView, ElectricEnergy, and a result other than Rate.
            get { return !(this.baseSetting.ListReport.OutTimeView && this.baseSetting.ListReport.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間外)割合」是非を判定します。
        /// </summary>
        public bool ListOutTimeRatioHidden {
            // Out-time ratio needs only OutTimeView and Rate mode.
            get { return !(this.baseSetting.ListReport.OutTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間外)金額」是非を判定します。
        /// </summary>
        public bool ListOutTimeChargeAmountHidden {
            // Same rule as out-time energy, using ChargeAmount.
            get { return !(this.baseSetting.ListReport.OutTimeView && this.baseSetting.ListReport.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 一覧表「(時間外)内税」是非を判定します。
        /// </summary>
        public bool ListOutTimeIncludingTaxHidden {
            // Same rule, using IncludingTax; this completes the list report's columns.
            get { return !(this.baseSetting.ListReport.OutTimeView && this.baseSetting.ListReport.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「稼働時間」是非を判定します。
        /// </summary>
        public bool Summary1OperationTimeHidden {
            // Summary 1 repeats the list rules but reads Summary1Report. Divide.Result is still
            // the shared setting, so Rate mode affects all three reports together.
            get { return !this.baseSetting.Summary1Report.OperationTime; }
        }

        /// <summary>
        /// 集計表①「電力量」是非を判定します。
        /// </summary>
        public bool Summary1ElectricEnergyHidden {
            // Hidden when energy is off in Summary1Report or when in Rate mode.
            get { return !this.baseSetting.Summary1Report.ElectricEnergy || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表①「割合」是非を判定します。
        /// </summary>
        public bool Summary1RatioHidden {
            // Identical in value to ListRatioHidden and Summary2RatioHidden, since all three read
            // only Divide.Result.
            get { return !(this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「金額」是非を判定します。
        /// </summary>
        public bool Summary1ChargeAmountHidden {
            // Amount follows the same disable-or-Rate rule as energy.
            get { return !this.baseSetting.Summary1Report.ChargeAmount || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表①「内税」是非を判定します。
        /// </summary>
        public bool Summary1IncludingTaxHidden {
            // Tax follows the same disable-or-Rate rule.
            get { return !this.baseSetting.Summary1Report.IncludingTax || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表①「(時間内)稼働時間」是非を判定します。
        /// </summary>
        public bool Summary1InTimeOperationTimeHidden {
            // Needs Summary1Report's in-time view and operation time both on; Rate mode has no
            // effect.
            get { return !(this.baseSetting.Summary1Report.InTimeView && this.baseSetting.Summary1Report.OperationTime); }
        }

        /// <summary>
        /// 集計表①「(時間内)電力量」是非を判定します。
        /// </summary>
        public bool Summary1InTimeElectricEnergyHidden {
            // Shown only with the in-time view on, energy on, and not in Rate mode.
            get { return !(this.baseSetting.Summary1Report.InTimeView && this.baseSetting.Summary1Report.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間内)割合」是非を判定します。
        /// </summary>
        public bool Summary1InTimeRatioHidden {
            // Shown only with the in-time view on and in Rate mode.
            get { return !(this.baseSetting.Summary1Report.InTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間内)金額」是非を判定します。
        /// </summary>
        public bool Summary1InTimeChargeAmountHidden {
            // Same rule as in-time energy, using ChargeAmount.
            get { return !(this.baseSetting.Summary1Report.InTimeView && this.baseSetting.Summary1Report.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間内)内税」是非を判定します。
        /// </summary>
        public bool Summary1InTimeIncludingTaxHidden {
            // Same rule, using IncludingTax.
            get { return !(this.baseSetting.Summary1Report.InTimeView && this.baseSetting.Summary1Report.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間外)稼働時間」是非を判定します。
        /// </summary>
        public bool Summary1OutTimeOperationTimeHidden {
            // Summary 1's out-time group mirrors its in-time group using OutTimeView.
            get { return !(this.baseSetting.Summary1Report.OutTimeView && this.baseSetting.Summary1Report.OperationTime); }
        }

        /// <summary>
        /// 集計表①「(時間外)電力量」是非を判定します。
        /// </summary>
        public bool Summary1OutTimeElectricEnergyHidden {
            // Requires OutTimeView, ElectricEnergy, and a result other than Rate.
            get { return !(this.baseSetting.Summary1Report.OutTimeView && this.baseSetting.Summary1Report.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間外)割合」是非を判定します。
        /// </summary>
        public bool Summary1OutTimeRatioHidden {
            // Needs only OutTimeView and Rate mode.
            get { return !(this.baseSetting.Summary1Report.OutTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表①「(時間外)金額」是非を判定します。
        /// </summary>
        public bool Summary1OutTimeChargeAmountHidden {
            // Same rule as out-time energy, using ChargeAmount.
            get { return !(this.baseSetting.Summary1Report.OutTimeView && this.baseSetting.Summary1Report.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }
        
        /// <summary>
        /// 集計表①「(時間外)内税」是非を判定します。
        /// </summary>
        public bool Summary1OutTimeIncludingTaxHidden {
            // Same rule, using IncludingTax.
            get { return !(this.baseSetting.Summary1Report.OutTimeView && this.baseSetting.Summary1Report.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「稼働時間」是非を判定します。
        /// </summary>
        public bool Summary2OperationTimeHidden {
            // Summary 2 applies the same rules once more, reading Summary2Report, so its column
            // choices can differ from Summary 1 except for the shared Rate switch.
            get { return !this.baseSetting.Summary2Report.OperationTime; }
        }

        /// <summary>
        /// 集計表②「電力量」是非を判定します。
        /// </summary>
        public bool Summary2ElectricEnergyHidden {
            // Hidden when energy is off in Summary2Report or when in Rate mode.
            get { return !this.baseSetting.Summary2Report.ElectricEnergy || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表②「割合」是非を判定します。
        /// </summary>
        public bool Summary2RatioHidden {
            // Depends only on the shared Divide.Result setting.
            get { return !(this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「金額」是非を判定します。
        /// </summary>
        public bool Summary2ChargeAmountHidden {
            // Uses the same disable-or-Rate rule as energy.
            get { return !this.baseSetting.Summary2Report.ChargeAmount || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表②「内税」是非を判定します。
        /// </summary>
        public bool Summary2IncludingTaxHidden {
            // Uses the same disable-or-Rate rule, for tax.
            get { return !this.baseSetting.Summary2Report.IncludingTax || this.baseSetting.Divide.Result == DivideResult.Rate; }
        }

        /// <summary>
        /// 集計表②「(時間内)稼働時間」是非を判定します。
        /// </summary>
        public bool Summary2InTimeOperationTimeHidden {
            // Needs both the in-time view and operation time on.
            get { return !(this.baseSetting.Summary2Report.InTimeView && this.baseSetting.Summary2Report.OperationTime); }
        }

        /// <summary>
        /// 集計表②「(時間内)電力量」是非を判定します。
        /// </summary>
        public bool Summary2InTimeElectricEnergyHidden {
            // Needs the in-time view on, energy on, and not Rate mode.
            get { return !(this.baseSetting.Summary2Report.InTimeView && this.baseSetting.Summary2Report.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間内)割合」是非を判定します。
        /// </summary>
        public bool Summary2InTimeRatioHidden {
            // Needs the in-time view on and Rate mode.
            get { return !(this.baseSetting.Summary2Report.InTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間内)金額」是非を判定します。
        /// </summary>
        public bool Summary2InTimeChargeAmountHidden {
            // Same rule as in-time energy, using ChargeAmount.
            get { return !(this.baseSetting.Summary2Report.InTimeView && this.baseSetting.Summary2Report.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間内)内税」是非を判定します。
        /// </summary>
        public bool Summary2InTimeIncludingTaxHidden {
            // Same rule, using IncludingTax.
            get { return !(this.baseSetting.Summary2Report.InTimeView && this.baseSetting.Summary2Report.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間外)稼働時間」是非を判定します。
        /// </summary>
        public bool Summary2OutTimeOperationTimeHidden {
            // Summary 2's out-time group mirrors its in-time group using OutTimeView.
            get { return !(this.baseSetting.Summary2Report.OutTimeView && this.baseSetting.Summary2Report.OperationTime); }
        }

        /// <summary>
        /// 集計表②「(時間外)電力量」是非を判定します。
        /// </summary>
        public bool Summary2OutTimeElectricEnergyHidden {
            // Requires OutTimeView, ElectricEnergy, and a result other than Rate.
            get { return !(this.baseSetting.Summary2Report.OutTimeView && this.baseSetting.Summary2Report.ElectricEnergy && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間外)割合」是非を判定します。
        /// </summary>
        public bool Summary2OutTimeRatioHidden {
            // Needs only OutTimeView and Rate mode.
            get { return !(this.baseSetting.Summary2Report.OutTimeView && this.baseSetting.Divide.Result == DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間外)金額」是非を判定します。
        /// </summary>
        public bool Summary2OutTimeChargeAmountHidden {
            // Same rule as out-time energy, using ChargeAmount.
            get { return !(this.baseSetting.Summary2Report.OutTimeView && this.baseSetting.Summary2Report.ChargeAmount && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }

        /// <summary>
        /// 集計表②「(時間外)内税」是非を判定します。
        /// </summary>
        public bool Summary2OutTimeIncludingTaxHidden {
            // Same rule, using IncludingTax; with this, all three reports share one pattern that
            // differs only in which report settings are read.
            get { return !(this.baseSetting.Summary2Report.OutTimeView && this.baseSetting.Summary2Report.IncludingTax && this.baseSetting.Divide.Result != DivideResult.Rate); }
        }
    }
}
