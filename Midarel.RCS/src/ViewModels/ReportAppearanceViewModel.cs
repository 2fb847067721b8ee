/*
 * Turns one SystemSettingViewModel into display settings for report views: a currency label, two
 * number formats, and a Hidden flag for each column of the list, Summary1 and Summary2 layouts.
 * Each layout is split into overall, in-band and out-of-band groups. Every flag follows one
 * pattern: a column is hidden when its own toggle is off, and band columns are also hidden when
 * their group's view toggle is off. DivideResult set to Percent hides energy, charge and taxable
 * charge, and the ratio column shows only in that mode. Every value is computed on each read, and
 * this class raises no change notifications itself.
 */
using Midarel.RCS.Preferences;

namespace Midarel.RCS.ViewModels
{
    public class ReportAppearanceViewModel : ViewModelBase
    {
        /// <summary>
        /// Everything is read from this setting at call time and nothing is cached, so the flags
        /// always match its current values.
        /// </summary>
        private readonly SystemSettingViewModel baseSetting;

        public ReportAppearanceViewModel(SystemSettingViewModel baseSetting)
        {
            this.baseSetting = baseSetting;
        }

        public string Currency
        {
            get
            {
                // The currency text comes from the default setting's GetCurrencyUnitOr, given the
                // system's primary currency.
                return DomainContext.DefaultSetting.GetCurrencyUnitOr(this.baseSetting.PrimaryCurrency);
            }
        }

        /// <summary>
        /// Builds a custom numeric format with group separators and fixed decimals. An
        /// AuxiliaryCurrencyUnit of 2 gives "#,##0.00", so 1234.5 shows as 1,234.50 with comma
        /// grouping; 0 gives "#,##0" with no decimal point.
        /// </summary>
        public string CurrencyFormat
        {
            get
            {
                // auxiliaryCurrencyUnit < 0 ならセッティング側でエラーになっていないと齟齬が発生
                return this.baseSetting.AuxiliaryCurrencyUnit == 0
                    ? "#,##0"
                    : "#,##0." + new string('0', this.baseSetting.AuxiliaryCurrencyUnit);
            }
        }

        public string TotalFormat
        {
            get
            {
                // Unlike CurrencyFormat, this is a composite format string for string.Format. A
                // unit of 2 gives "{0:n2}", the standard N format with the culture's group
                // separators and two decimals, and 0 gives "{0:n0}".
                return "{0:n" + this.baseSetting.AuxiliaryCurrencyUnit + "}";
            }
        }

        #region 全月用
        public bool ListOperationTimeHidden
        {
            get
            {
                // Operation time depends only on its toggle; percent mode leaves it visible.
                return this.baseSetting.ListOperationTime == false;
            }
        }

        public bool ListElectricEnergyHidden
        {
            get
            {
                // Example: with ListElectricEnergy true and DivideResult Percent the column is
                // still hidden, since energy, charge and taxable charge give way to the ratio in
                // that mode.
                return this.baseSetting.ListElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListRatioHidden
        {
            get
            {
                // The ratio column has no toggle of its own and is shown exactly when DivideResult
                // equals Percent.
                return this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool ListChargeAmountHidden
        {
            get
            {
                // Charge follows the energy pattern, so in percent mode neither money column
                // (charge or taxable charge) shows in the overall list group.
                return this.baseSetting.ListChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListIncludingTaxHidden
        {
            get
            {
                return this.baseSetting.ListIncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間内
        public bool ListInTimeOperationTimeHidden
        {
            get
            {
                // In-band columns add ListInTimeView in front, so turning it off hides all five
                // in-band columns at once, whatever the per-measure toggles say.
                return this.baseSetting.ListInTimeView == false ||
                    this.baseSetting.ListOperationTime == false;
            }
        }

        public bool ListInTimeElectricEnergyHidden
        {
            get
            {
                // This column shows only when ListInTimeView is true, ListElectricEnergy is true
                // and DivideResult is not Percent.
                return this.baseSetting.ListInTimeView == false ||
                    this.baseSetting.ListElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListInTimeRatioHidden
        {
            get
            {
                // The in-band ratio shows only when the band view is on and results are in
                // percent; the energy toggle plays no part.
                return this.baseSetting.ListInTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool ListInTimeChargeAmountHidden
        {
            get
            {
                // The per-measure toggles are shared across the overall, in-band and out-of-band
                // groups, so switching ListChargeAmount off hides the charge in all three.
                return this.baseSetting.ListInTimeView == false ||
                    this.baseSetting.ListChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListInTimeIncludingTaxHidden
        {
            get
            {
                return this.baseSetting.ListInTimeView == false ||
                    this.baseSetting.ListIncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間外
        public bool ListOutTimeOperationTimeHidden
        {
            get
            {
                // Out-of-band flags mirror the in-band ones, with ListOutTimeView as the group
                // switch. The two band views are independent, so either band can be shown alone.
                return this.baseSetting.ListOutTimeView == false ||
                    this.baseSetting.ListOperationTime == false;
            }
        }

        public bool ListOutTimeElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.ListOutTimeView == false ||
                    this.baseSetting.ListElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListOutTimeRatioHidden
        {
            get
            {
                // Example: ListOutTimeView true and DivideResult Percent give false here, while
                // ListOutTimeElectricEnergyHidden is true.
                return this.baseSetting.ListOutTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool ListOutTimeChargeAmountHidden
        {
            get
            {
                return this.baseSetting.ListOutTimeView == false ||
                    this.baseSetting.ListChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool ListOutTimeIncludingTaxHidden
        {
            get
            {
                return this.baseSetting.ListOutTimeView == false ||
                    this.baseSetting.ListIncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 所定①用
        public bool Summary1OperationTimeHidden
        {
            get
            {
                // Summary1 reads its own Summary1 toggles, separate from the list ones, so a
                // measure can be hidden in the list and still shown in Summary1.
                return this.baseSetting.Summary1OperationTime == false;
            }
        }

        public bool Summary1ElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary1ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1RatioHidden
        {
            get
            {
                // DivideResult is one setting shared by the list and both summaries, so percent
                // mode swaps money and energy columns for ratios in all three layouts together.
                return this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary1ChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary1ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1IncludingTaxHidden
        {
            get
            {
                return this.baseSetting.Summary1IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間内
        public bool Summary1InTimeOperationTimeHidden
        {
            get
            {
                // Summary1 band columns follow the list rule, with Summary1InTimeView as their
                // group switch.
                return this.baseSetting.Summary1InTimeView == false ||
                    this.baseSetting.Summary1OperationTime == false;
            }
        }

        public bool Summary1InTimeElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary1InTimeView == false ||
                    this.baseSetting.Summary1ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1InTimeRatioHidden
        {
            get
            {
                // Example: Summary1InTimeView false hides this ratio even in percent mode.
                return this.baseSetting.Summary1InTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary1InTimeChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary1InTimeView == false ||
                    this.baseSetting.Summary1ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1InTimeIncludingTaxHidden
        {
            get
            {
                return this.baseSetting.Summary1InTimeView == false ||
                    this.baseSetting.Summary1IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間外
        public bool Summary1OutTimeOperationTimeHidden
        {
            get
            {
                // Out-of-band Summary1 columns depend on Summary1OutTimeView, independently of the
                // in-band switch.
                return this.baseSetting.Summary1OutTimeView == false ||
                    this.baseSetting.Summary1OperationTime == false;
            }
        }

        public bool Summary1OutTimeElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary1OutTimeView == false ||
                    this.baseSetting.Summary1ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1OutTimeRatioHidden
        {
            get
            {
                return this.baseSetting.Summary1OutTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary1OutTimeChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary1OutTimeView == false ||
                    this.baseSetting.Summary1ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary1OutTimeIncludingTaxHidden
        {
            get
            {
                // Like every money and energy flag, this column shows only when both its group
                // view and its measure toggle are on and the mode is not Percent.
                return this.baseSetting.Summary1OutTimeView == false ||
                    this.baseSetting.Summary1IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 所定②用
        public bool Summary2OperationTimeHidden
        {
            get
            {
                // Summary2 repeats the Summary1 rules with Summary2 toggles, so the two summaries
                // can show different columns while sharing DivideResult.
                return this.baseSetting.Summary2OperationTime == false;
            }
        }

        public bool Summary2ElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary2ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2RatioHidden
        {
            get
            {
                // This uses the same Percent-only rule as ListRatioHidden and Summary1RatioHidden,
                // so all three overall ratio columns appear and disappear together.
                return this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary2ChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary2ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2IncludingTaxHidden
        {
            get
            {
                return this.baseSetting.Summary2IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間内
        public bool Summary2InTimeOperationTimeHidden
        {
            get
            {
                // Summary2InTimeView gates all five in-band Summary2 columns.
                return this.baseSetting.Summary2InTimeView == false ||
                    this.baseSetting.Summary2OperationTime == false;
            }
        }

        public bool Summary2InTimeElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary2InTimeView == false ||
                    this.baseSetting.Summary2ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2InTimeRatioHidden
        {
            get
            {
                return this.baseSetting.Summary2InTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary2InTimeChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary2InTimeView == false ||
                    this.baseSetting.Summary2ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2InTimeIncludingTaxHidden
        {
            get
            {
                return this.baseSetting.Summary2InTimeView == false ||
                    this.baseSetting.Summary2IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion

        #region 分帯時間外
        public bool Summary2OutTimeOperationTimeHidden
        {
            get
            {
                // Summary2OutTimeView gates the five out-of-band Summary2 columns, independently
                // of Summary2InTimeView.
                return this.baseSetting.Summary2OutTimeView == false ||
                    this.baseSetting.Summary2OperationTime == false;
            }
        }

        public bool Summary2OutTimeElectricEnergyHidden
        {
            get
            {
                return this.baseSetting.Summary2OutTimeView == false ||
                    this.baseSetting.Summary2ElectricEnergy == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2OutTimeRatioHidden
        {
            get
            {
                return this.baseSetting.Summary2OutTimeView == false ||
                    this.baseSetting.DivideResult != (int)ListType.Percent;
            }
        }

        public bool Summary2OutTimeChargeAmountHidden
        {
            get
            {
                return this.baseSetting.Summary2OutTimeView == false ||
                    this.baseSetting.Summary2ChargeAmount == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }

        public bool Summary2OutTimeIncludingTaxHidden
        {
            get
            {
                // This is the last flag of the set: with Summary2OutTimeView and
                // Summary2IncludingTax on and DivideResult not Percent, it returns false and the
                // column shows.
                return this.baseSetting.Summary2OutTimeView == false ||
                    this.baseSetting.Summary2IncludingTax == false ||
                    this.baseSetting.DivideResult == (int)ListType.Percent;
            }
        }
        #endregion
    }
}
