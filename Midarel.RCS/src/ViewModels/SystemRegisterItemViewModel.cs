/*
 * Builds one ItemAppearance per setting on the system registration screen, each from
 * ItemAppearanceFactory.Create with two inputs: a condition taken from the edited
 * SystemSettingViewModel, and a change flag that compares the original view model with the edited
 * one through Maybe. Both view models sit in fields set by the constructor and are read again on
 * every property access, so nothing is cached and each getter reflects current values. Conditions
 * for the List and Summary checkbox items come from the DivideResult setting and from the private
 * IsUncheckable helpers. Those helpers scan the checkbox values that the Get*ItemCheck iterators
 * yield lazily for the same group. Four further properties build the value lists for the group-key
 * drop-downs from the edited view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.ViewModels
{
	using Extensions;
	using Preferences;

    /// <summary>
    /// 比較用ViewModelから見たシステム登録画面に対するビューモデルです。
    /// </summary>
    public class SystemRegisterItemViewModel : IGroupSelectableViewModel
    {
		#region - Constructors -
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="originalViewModel">比較先</param>
		/// <param name="editViewModel">比較元</param>
    	public SystemRegisterItemViewModel(
    		SystemSettingViewModel originalViewModel,
    		SystemSettingViewModel editViewModel)
    	{
    		// Neither argument is checked for null here; editViewModel is dereferenced directly by
    		// every getter and by the group-key lists, while originalViewModel is only used as the
    		// target of Maybe.
    		this.originalViewModel = originalViewModel;
    		this.editViewModel = editViewModel;
    	}
		#endregion

		#region - Public Properties -
		/// <summary>
        /// システム名の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance SystemName
        {
            get
            {
                // The lambda compares the original value with the edited one, and its Maybe result
                // becomes the second argument; the first argument here is the constant true. The
                // getters below follow the same two-argument pattern and differ only in the
                // property compared and in how the first argument is derived.
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.SystemName != this.editViewModel.SystemName));
            }
        }

        /// <summary>
        /// システムカテゴリーの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance SystemCategory
        {
            get
            {
                // Written as !(==) rather than !=; the two forms give the same result whenever the
                // type's == and != operators agree.
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.SystemCategory == this.editViewModel.SystemCategory)));
            }
        }

        /// <summary>
        /// 機種の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance SystemModel
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.SystemModel != this.editViewModel.SystemModel));
            }
        }

        /// <summary>
        /// IPアドレスの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance IpAddress
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.IpAddress != this.editViewModel.IpAddress));
            }
        }

        /// <summary>
        /// 自動ダウンロードの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance AutoDownload
        {
            get
            {
                // The first argument is true only when the edited GetMethod is
                // ReportGetMethod.Online and HasSchedule is true. If either is false it is false,
                // whatever AutoDownload itself holds.
                return ItemAppearanceFactory.Create(
                    this.editViewModel.GetMethod == ReportGetMethod.Online && this.editViewModel.HasSchedule,
                    this.originalViewModel.Maybe(vm => !(vm.AutoDownload == this.editViewModel.AutoDownload)));
            }
        }

        /// <summary>
        /// ダウンロード開始時刻の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance DownloadStartTime
        {
            get
            {
                // This depends on the AutoDownload property above: it reads that ItemAppearance's
                // Enabled, requires Trivalent.True, and also requires the edited AutoDownload flag
                // to be true. Changing the AutoDownload condition therefore changes this one too,
                // and an edited AutoDownload of false always yields false here.
                return ItemAppearanceFactory.Create(
                    this.AutoDownload.Enabled == Trivalent.True && this.editViewModel.AutoDownload,
                    this.originalViewModel.Maybe(vm => vm.DownloadStartTime != this.editViewModel.DownloadStartTime));
            }
        }

        /// <summary>
        /// 時刻の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ScheduleTime
        {
            get
            {
                // ScheduleTime and ScheduleDay pass a constant false as the first argument, so
                // only their change flag varies with the data.
                return ItemAppearanceFactory.Create(false, this.originalViewModel.Maybe(vm => vm.ScheduleTime != this.editViewModel.ScheduleTime));
            }
        }

        /// <summary>
        /// 曜日の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ScheduleDay
        {
            get
            {
                return ItemAppearanceFactory.Create(false, this.originalViewModel.Maybe(vm => !(vm.ScheduleDay == this.editViewModel.ScheduleDay)));
            }
        }

        /// <summary>
        /// データフォルダの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance DataDirectory
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.DataDirectory != this.editViewModel.DataDirectory));
            }
        }

        /// <summary>
        /// レポートフォルダの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ReportDirectory
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.ReportDirectory != this.editViewModel.ReportDirectory));
            }
        }

        /// <summary>
        /// 一覧_稼働時間Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListOperationTime
        {
            get
            {
                // The first argument comes from IsUncheckableListItemCheck and is true when at
                // least one other List checkbox is on in the edited view model. The string must
                // match a key yielded by GetListItemCheck; otherwise no entry is excluded and this
                // item's own value is counted.
                return ItemAppearanceFactory.Create(this.IsUncheckableListItemCheck("ListOperationTime"), this.originalViewModel.Maybe(vm => !(vm.ListOperationTime == this.editViewModel.ListOperationTime)));
            }
        }

        /// <summary>
        /// 一覧_電力量Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListElectricEnergy
        {
            get
            {
                // Both parts must hold: the edited DivideResult int differs from
                // DivideResult.Enabled converted by ToInt, and another List checkbox is on. The
                // ElectricEnergy and ChargeAmount items of every group, plus Summary1IncludingTax
                // and Summary2IncludingTax, use this same shape.
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableListItemCheck("ListElectricEnergy"), this.originalViewModel.Maybe(vm => !(vm.ListElectricEnergy == this.editViewModel.ListElectricEnergy)));
            }
        }

        /// <summary>
        /// 一覧_電力量料金Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListChargeAmount
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableListItemCheck("ListChargeAmount"), this.originalViewModel.Maybe(vm => !(vm.ListChargeAmount == this.editViewModel.ListChargeAmount)));
            }
        }

        /// <summary>
        /// 一覧_消費税の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListIncludingTax
        {
            get
            {
                // The constant is false here, yet ListIncludingTax is still yielded by
                // GetListItemCheck, so it counts as a checked item when the other List conditions
                // are computed.
                return ItemAppearanceFactory.Create(false, this.originalViewModel.Maybe(vm => !(vm.ListIncludingTax == this.editViewModel.ListIncludingTax)));
            }
        }

        /// <summary>
        /// 平日IN時限Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListInTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.ListInTimeView == this.editViewModel.ListInTimeView)));
            }
        }

        /// <summary>
        /// 平日OUT時限Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance ListOutTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.ListOutTimeView == this.editViewModel.ListOutTimeView)));
            }
        }

        /// <summary>
        /// 集計１_稼働時間Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1OperationTime
        {
            get
            {
                // This follows the same rule as ListOperationTime but is scoped to the Summary1
                // group through IsUncheckableSummary1ItemCheck; the List and Summary2 checkboxes
                // do not affect it.
                return ItemAppearanceFactory.Create(this.IsUncheckableSummary1ItemCheck("Summary1OperationTime"), this.originalViewModel.Maybe(vm => !(vm.Summary1OperationTime == this.editViewModel.Summary1OperationTime)));
            }
        }

        /// <summary>
        /// 集計１_電力量Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1ElectricEnergy
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary1ItemCheck("Summary1ElectricEnergy"), this.originalViewModel.Maybe(vm => !(vm.Summary1ElectricEnergy == this.editViewModel.Summary1ElectricEnergy)));
            }
        }

        /// <summary>
        /// 集計１_電力料金Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1ChargeAmount
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary1ItemCheck("Summary1ChargeAmount"), this.originalViewModel.Maybe(vm => !(vm.Summary1ChargeAmount == this.editViewModel.Summary1ChargeAmount)));
            }
        }

        /// <summary>
        /// 集計１_消費税の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1IncludingTax
        {
            get
            {
                // Unlike ListIncludingTax, the Summary1 tax item gets the DivideResult and
                // other-checkbox condition instead of a constant false.
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary1ItemCheck("Summary1IncludingTax"), this.originalViewModel.Maybe(vm => !(vm.Summary1IncludingTax == this.editViewModel.Summary1IncludingTax)));
            }
        }

        /// <summary>
        /// 集計１_平日IN時限の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1InTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary1InTimeView == this.editViewModel.Summary1InTimeView)));
            }
        }

        /// <summary>
        /// 集計１_平日OUT時限の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1OutTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary1OutTimeView == this.editViewModel.Summary1OutTimeView)));
            }
        }

        /// <summary>
        /// 集計２_稼働時間Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2OperationTime
        {
            get
            {
                // This is the Summary2 counterpart, and it scans only the four Summary2
                // checkboxes.
                return ItemAppearanceFactory.Create(this.IsUncheckableSummary2ItemCheck("Summary2OperationTime"), this.originalViewModel.Maybe(vm => !(vm.Summary2OperationTime == this.editViewModel.Summary2OperationTime)));
            }
        }

        /// <summary>
        /// 集計２_電力量Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2ElectricEnergy
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary2ItemCheck("Summary2ElectricEnergy"), this.originalViewModel.Maybe(vm => !(vm.Summary2ElectricEnergy == this.editViewModel.Summary2ElectricEnergy)));
            }
        }

        /// <summary>
        /// 集計２_電力量料金Aの項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2ChargeAmount
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary2ItemCheck("Summary2ChargeAmount"), this.originalViewModel.Maybe(vm => !(vm.Summary2ChargeAmount == this.editViewModel.Summary2ChargeAmount)));
            }
        }

        /// <summary>
        /// 集計２_消費税の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2IncludingTax
        {
            get
            {
                return ItemAppearanceFactory.Create(this.editViewModel.DivideResult != Midarel.RCS.Preferences.DivideResult.Enabled.ToInt() && this.IsUncheckableSummary2ItemCheck("Summary2IncludingTax"), this.originalViewModel.Maybe(vm => !(vm.Summary2IncludingTax == this.editViewModel.Summary2IncludingTax)));
            }
        }

        /// <summary>
        /// 集計２_平日IN時限の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2InTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary2InTimeView == this.editViewModel.Summary2InTimeView)));
            }
        }

        /// <summary>
        /// 集計２_平日OUT時限の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2OutTimeView
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary2OutTimeView == this.editViewModel.Summary2OutTimeView)));
            }
        }

        /// <summary>
        /// 集計１_グループ化キー１の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1GroupKey1
        {
            get
            {
                // The group-key items use a constant true; the choices offered for them come from
                // the UnitItems properties at the end of this region.
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary1GroupKey1 == this.editViewModel.Summary1GroupKey1)));
            }
        }

        /// <summary>
        /// 集計１_グループ化キー２の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary1GroupKey2
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary1GroupKey2 == this.editViewModel.Summary1GroupKey2)));
            }
        }

        /// <summary>
        /// 集計２_グループ化キー１の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2GroupKey1
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary2GroupKey1 == this.editViewModel.Summary2GroupKey1)));
            }
        }

        /// <summary>
        /// 集計２_グループ化キー２の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance Summary2GroupKey2
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.Summary2GroupKey2 == this.editViewModel.Summary2GroupKey2)));
            }
        }

        /// <summary>
        /// 通貨１の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance PrimaryCurrency
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.PrimaryCurrency != this.editViewModel.PrimaryCurrency));
            }
        }

        /// <summary>
        /// 単位の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance AuxiliaryCurrencyUnit
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.AuxiliaryCurrencyUnit == this.editViewModel.AuxiliaryCurrencyUnit)));
            }
        }

        /// <summary>
        /// 消費税率の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance TaxRate
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.TaxRate == this.editViewModel.TaxRate)));
            }
        }

        /// <summary>
        /// 電力量按分する項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance DivideResult
        {
            get
            {
                // The whole DivideResult value is compared here; the conditions of DivideMethod,
                // PowerMeter and the energy and charge checkboxes all read this same edited int.
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.DivideResult == this.editViewModel.DivideResult)));
            }
        }

        /// <summary>
        /// 按分方法の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance DivideMethod
        {
            get
            {
                // The first argument is true only when the edited DivideResult equals
                // DivideResult.Disnabled cast to int. A value matching neither Enabled nor
                // Disnabled gives false here, while it still passes the not-Enabled test used by
                // the energy and charge items.
                return ItemAppearanceFactory.Create((this.editViewModel.DivideResult == (int)Midarel.RCS.Preferences.DivideResult.Disnabled), this.originalViewModel.Maybe(vm => !(vm.DivideMethod == this.editViewModel.DivideMethod)));
            }
        }

        /// <summary>
        /// 使用電力計の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance PowerMeter
        {
            get
            {
                // PowerMeter shares the DivideMethod condition exactly, so the two items always
                // get the same first argument.
                return ItemAppearanceFactory.Create((this.editViewModel.DivideResult == (int)Midarel.RCS.Preferences.DivideResult.Disnabled), this.originalViewModel.Maybe(vm => !(vm.PowerMeter == this.editViewModel.PowerMeter)));
            }
        }

        /// <summary>
        /// 先頭の曜日の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance TopWeekday
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.TopWeekday == this.editViewModel.TopWeekday)));
            }
        }

        /// <summary>
        /// 先頭の月の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance TopMonth
        {
            get
            {
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => !(vm.TopMonth == this.editViewModel.TopMonth)));
            }
        }

        /// <summary>
        /// 日付書式の項目装飾情報を取得します。
        /// </summary>
        public ItemAppearance DateFormatType
        {
            get
            {
                // Passes Trivalent.Default, where the other items pass a bool constant or a bool
                // expression.
                return ItemAppearanceFactory.Create(Trivalent.Default, this.originalViewModel.Maybe(vm => !(vm.DateFormatType == this.editViewModel.DateFormatType)));
            }
        }

        /// <summary>
        /// 集計１_グループ化キー１の値リストを取得します。
        /// </summary>
        public ValueListViewModel Summary1GroupKey1UnitItems
        {
            // A new ValueListViewModel is built on each read. The Key1 list is taken from
            // CreateGroupKey1Items without filtering, and no none item is appended here.
            get { return new ValueListViewModel("Summary1GroupKey1", this.CreateGroupKey1Items(this.editViewModel)); }
        }

        /// <summary>
        /// 集計１_グループ化キー２の値リストを取得します。
        /// </summary>
        public ValueListViewModel Summary1GroupKey2UnitItems
        {
            get
            {
                var valueList = new List<ValueListItemViewModel>();
                // Drops whichever option equals the current Summary1GroupKey1. The static
                // object.Equals does not throw when either side is null and compares boxed values
                // through their Equals override, so the Key1 choice never appears among the Key2
                // choices.
                valueList.AddRange(this.CreateGroupKey2Items(this.editViewModel).Where(item => !object.Equals(item.DataValue, this.editViewModel.Summary1GroupKey1)));
                // The none item is appended after filtering, so it is always last and stays
                // present even when the filter removes every other option.
                valueList.Add(this.CreateNoneItem(this.editViewModel));
                return new ValueListViewModel("Summary1GroupKey2", valueList);
            }
        }

        /// <summary>
        /// 集計２_グループ化キー１の値リストを取得します。
        /// </summary>
        public ValueListViewModel Summary2GroupKey1UnitItems
        {
            // This is the Summary2 counterpart of the Key1 list; it calls the same builder with
            // the same view model, so both summaries offer the same Key1 options.
            get { return new ValueListViewModel("Summary2GroupKey1", this.CreateGroupKey1Items(this.editViewModel)); }
        }

        /// <summary>
        /// 集計２_グループ化キー２の値リストを取得します。
        /// </summary>
        public ValueListViewModel Summary2GroupKey2UnitItems
        {
            get
            {
                var valueList = new List<ValueListItemViewModel>();
                // Filters against Summary2GroupKey1, not Summary1's, so each summary's Key2 list
                // excludes only its own Key1 choice.
                valueList.AddRange(this.CreateGroupKey2Items(this.editViewModel).Where(item => !object.Equals(item.DataValue, this.editViewModel.Summary2GroupKey1)));
                valueList.Add(this.CreateNoneItem(this.editViewModel));
                return new ValueListViewModel("Summary2GroupKey2", valueList);
            }
        }
		#endregion

		#region - Private Methods -
    	/// <summary>
    	/// Reports whether some List checkbox other than propertyName is on in the edited view
    	/// model. Example: with only ListOperationTime on, the call for ListOperationTime returns
    	/// false and the call for ListElectricEnergy returns true. When all the other entries are
    	/// off, the result is false.
    	/// </summary>
    	private bool IsUncheckableListItemCheck(string propertyName)
    	{
    		return
    			this.GetListItemCheck()
    				.Where(check => check.Key != propertyName)
    				.Any(check => check.Value);
    	}

    	/// <summary>
    	/// Does the same scan over the Summary1 group. Keys are compared with string inequality,
    	/// which is ordinal and case-sensitive, so a name differing only in case is not excluded.
    	/// </summary>
    	private bool IsUncheckableSummary1ItemCheck(string propertyName)
    	{
    		return
    			this.GetSummary1ItemCheck()
    				.Where(check => check.Key != propertyName)
    				.Any(check => check.Value);
    	}

    	/// <summary>
    	/// Does the same scan over the Summary2 group; as with the others, a name not among the
    	/// yielded keys excludes nothing.
    	/// </summary>
    	private bool IsUncheckableSummary2ItemCheck(string propertyName)
    	{
    		return
    			this.GetSummary2ItemCheck()
    				.Where(check => check.Key != propertyName)
    				.Any(check => check.Value);
    	}

    	/// <summary>
    	/// This is an iterator, so each value is read from editViewModel when the sequence is
    	/// enumerated rather than when the method is called, and each IsUncheckable call sees
    	/// current values. The key strings must equal the names passed by the property getters; a
    	/// checkbox added to the group needs a yield here under that same name.
    	/// </summary>
    	private IEnumerable<KeyValuePair<string, bool>> GetListItemCheck()
    	{
			yield return new KeyValuePair<string, bool>("ListOperationTime", this.editViewModel.ListOperationTime);
			yield return new KeyValuePair<string, bool>("ListElectricEnergy", this.editViewModel.ListElectricEnergy);
			yield return new KeyValuePair<string, bool>("ListChargeAmount", this.editViewModel.ListChargeAmount);
			yield return new KeyValuePair<string, bool>("ListIncludingTax", this.editViewModel.ListIncludingTax);
    	}

    	/// <summary>
    	/// Yields the four Summary1 checkboxes, including the tax item, under the names used by the
    	/// Summary1 getters.
    	/// </summary>
    	private IEnumerable<KeyValuePair<string, bool>> GetSummary1ItemCheck()
    	{
			yield return new KeyValuePair<string, bool>("Summary1OperationTime", this.editViewModel.Summary1OperationTime);
			yield return new KeyValuePair<string, bool>("Summary1ElectricEnergy", this.editViewModel.Summary1ElectricEnergy);
			yield return new KeyValuePair<string, bool>("Summary1ChargeAmount", this.editViewModel.Summary1ChargeAmount);
			yield return new KeyValuePair<string, bool>("Summary1IncludingTax", this.editViewModel.Summary1IncludingTax);
    	}

    	/// <summary>
    	/// Yields the four Summary2 checkboxes, including the tax item, under the names used by the
    	/// Summary2 getters.
    	/// </summary>
    	private IEnumerable<KeyValuePair<string, bool>> GetSummary2ItemCheck()
    	{
    		yield return new KeyValuePair<string, bool>("Summary2OperationTime", this.editViewModel.Summary2OperationTime);
			yield return new KeyValuePair<string, bool>("Summary2ElectricEnergy", this.editViewModel.Summary2ElectricEnergy);
			yield return new KeyValuePair<string, bool>("Summary2ChargeAmount", this.editViewModel.Summary2ChargeAmount);
			yield return new KeyValuePair<string, bool>("Summary2IncludingTax", this.editViewModel.Summary2IncludingTax);
    	}
		#endregion

		#region - Private Fields -
    	/// <summary>
    	/// Holds the settings being compared against; in this class it is used only as the target
    	/// of Maybe and is never dereferenced directly.
    	/// </summary>
    	private SystemSettingViewModel originalViewModel;
        /// <summary>
        /// Holds the edited settings: the source of every condition, the edited side of each change
        /// comparison, and the input to the group-key lists. Within this class it is assigned only
        /// in the constructor.
        /// </summary>
        private SystemSettingViewModel editViewModel;
    	#endregion
    }
}
