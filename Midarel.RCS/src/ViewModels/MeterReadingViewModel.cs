/*
 * Builds the list of meter readings that can be selected for registration, and reports the
 * selected range and whether registering is allowed. Items is filled lazily on first access from
 * the targets that a confirmation-stage MeterReadingSpecification finds for the data directory and
 * target date. FirstNo, LastNo and CanRegister all read through Items. Any change on an item is
 * passed on as a CanRegister change.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Specifications;

namespace Midarel.RCS.ViewModels
{
    public class MeterReadingViewModel : ViewModelBase
    {
        private readonly string dataDirectory;
        private readonly DateTime targetDate;
        private readonly ReadingNoSelectionStyle selectionStyle;
        private readonly int initialFirstNo;
        private readonly int initialLastNo;

        private BindingList<MeterReadingItemViewModel> items;

        public MeterReadingViewModel(string dataDirectory, DateTime targetDate, ReadingNoSelectionStyle selectionStyle, int initialFirstNo, int initialLastNo)
        {
            this.dataDirectory = dataDirectory;
            this.targetDate = targetDate;
            this.selectionStyle = selectionStyle;
            this.initialFirstNo = initialFirstNo;
            this.initialLastNo = initialLastNo;
        }

        public ReadingNoSelectionStyle SelectionStyle
        {
            get { return selectionStyle; }
        }

        public int FirstNo
        {
            get
            {
                // Takes the first selected item in list order. With items 1 to 5 and items 2 to 4
                // selected, FirstNo is 2 and LastNo is 4; both are 0 when nothing is selected.
                var firstItem = this.Items.FirstOrDefault(item => item.Selected);

                return firstItem == null ? 0 : firstItem.MeterReadingNo;
            }
        }

        public int LastNo
        {
            get
            {
                var lastItem = this.Items.LastOrDefault(item => item.Selected);

                return lastItem == null ? 0 : lastItem.MeterReadingNo;
            }
        }

        public BindingList<MeterReadingItemViewModel> Items 
        {
            get
            {
                if (items == null)
                {
                    InitializeMeterReadingItem();
                }
                return items;
            }
        }

        public bool CanRegister
        {
            get
            {
                // Needs at least one selected item, and then checks every item for errors, whether
                // it is selected or not.
                if (this.Items.Any(item => item.Selected))
                {
                    return this.Items.All(item => item.HasError == false);
                }
                else
                {
                    return false;
                }
            }
        }

        #region イベント処理
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised for every item property change whatever its name, so CanRegister is read
            // again whenever selection or errors could have changed.
            this.OnPropertyChanged("CanRegister");
        }
        #endregion

        private void InitializeMeterReadingItem()
        {
            var targets = new MeterReadingSpecification(Models.FileStage.Confirmation).GetTargets(dataDirectory, targetDate, true);

            items = new BindingList<MeterReadingItemViewModel>();
            // Each item gets the shared list that is being filled, and it is subscribed before the
            // preselection below sets Selected.
            targets.Select(t => new MeterReadingItemViewModel(t.No, items, this.selectionStyle))
                .Do(item => item.PropertyChanged += Item_PropertyChanged)
                .Iterate(items.Add);

            var firstIndex = items.IndexBy(item => item.MeterReadingNo == initialFirstNo);
            var lastIndex = items.IndexBy(item => item.MeterReadingNo == initialLastNo);

            // Selects the inclusive index range only when the first number is found at or before
            // the last. If numbers 3 and 5 are at indexes 2 and 4, indexes 2 to 4 are selected. A
            // missing number or a reversed pair selects nothing.
            if (0 <= firstIndex && firstIndex <= lastIndex)
            {
                for (int i = firstIndex; i <= lastIndex; i++)
                {
                    this.items[i].Selected = true;
                }
            }
        }
    }
}
