/*
 * Supplies the group-key option lists for one system setting, for daily reports (Summary1) and
 * monthly reports (Summary2). Each property builds a new list on every read. Each key-2 list
 * leaves out the value currently chosen as key 1 and ends with a "none" item. This keeps the same
 * grouping from being picked twice and lets the second grouping be left empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 比較条件リスト・グループ選択オプションビューモデル
    /// </summary>
    public class SystemListItemViewModel : IGroupSelectableViewModel
    {
        /// <summary>
        /// The system setting whose current key-1 choices filter the key-2 lists.
        /// </summary>
        private SystemSettingViewModel activeViewModel;

        /// <summary>
        /// SystemListItemViewModel
        /// </summary>
        public SystemListItemViewModel(SystemSettingViewModel activeViewModel)
        {
            this.activeViewModel = activeViewModel;
        }

        /// <summary>
        /// グループ種類1のアイテム_日報
        /// </summary>
        public ValueListViewModel Summary1GroupKey1UnitItems
        {
            get { return new ValueListViewModel("Summary1GroupKey1", this.CreateGroupKey1Items(this.activeViewModel)); }
        }

        /// <summary>
        /// グループ種類2のアイテム_日報
        /// </summary>
        public ValueListViewModel Summary1GroupKey2UnitItems
        {
            get
            {
                var valueItems = new List<ValueListItemViewModel>();
                // object.Equals compares the values, not the references. For example, if key 1 is
                // 2, the item whose DataValue is 2 is dropped.
                valueItems.AddRange(this.CreateGroupKey2Items(this.activeViewModel).Where(item => !object.Equals(item.DataValue, this.activeViewModel.Summary1GroupKey1)));
                // The "none" item is always appended last, after the filtered items.
                valueItems.Add(this.CreateNoneItem(this.activeViewModel));
                return new ValueListViewModel("Summary1GroupKey2", valueItems);
            }
        }

        /// <summary>
        /// グループ種類1のアイテム_月報
        /// </summary>
        public ValueListViewModel Summary2GroupKey1UnitItems
        {
            get { return new ValueListViewModel("Summary2GroupKey1", this.CreateGroupKey1Items(this.activeViewModel)); }
        }

        /// <summary>
        /// グループ種類2のアイテム_月報
        /// </summary>
        public ValueListViewModel Summary2GroupKey2UnitItems
        {
            get
            {
                var valueItems = new List<ValueListItemViewModel>();
                // The same filtering as for daily reports, but against the monthly key-1 choice.
                valueItems.AddRange(this.CreateGroupKey2Items(this.activeViewModel).Where(item => !object.Equals(item.DataValue, this.activeViewModel.Summary2GroupKey1)));
                valueItems.Add(this.CreateNoneItem(this.activeViewModel));
                return new ValueListViewModel("Summary2GroupKey2", valueItems);
            }
        }
    }
}
