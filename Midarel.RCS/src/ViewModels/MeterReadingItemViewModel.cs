/*
 * A selectable meter reading number within a shared list of sibling items. Depending on the
 * selection style, one selection can spread to neighbours so the chosen numbers form a continuous
 * range. Setting Selected passes the same value on to siblings on one side. Validate reports an
 * error for a selected item whenever the list holds more than one separate run of selected items.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// メータ番号データを表すビューモデルです。
    /// </summary>
    public class MeterReadingItemViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared list of sibling items, read both by the cascade and by validation.
        /// </summary>
        private readonly IList<MeterReadingItemViewModel> items;
        private readonly ReadingNoSelectionStyle selectionStyle;

        private bool selected;

        public MeterReadingItemViewModel(int meterReadingNo, IList<MeterReadingItemViewModel> items, ReadingNoSelectionStyle selectionStyle)
        {
            this.MeterReadingNo = meterReadingNo;
            this.items = items;
            this.selectionStyle = selectionStyle;
        }

        /// <summary>
        /// 選択されているかどうかを取得または設定します。
        /// </summary>
        public bool Selected
        {
            get { return this.selected; }
            set
            {
                if (this.selected == value)
                {
                    return;
                }

                this.selected = value;

                // The cascade runs before the notification. Each sibling's setter cascades again,
                // and the equality check above stops the recursion once values no longer change.
                ChangeContinuousSelected();

                OnPropertyChanged("Selected");
            }
        }

        /// <summary>
        /// メータ番号を取得します。
        /// </summary>
        [CustomValidation(typeof(MeterReadingItemViewModel), "Validate")]
        public int MeterReadingNo
        {
            get;
            private set;
        }

        private void ChangeContinuousSelected()
        {
            IEnumerable<MeterReadingItemViewModel> continuousItems = System.Linq.Enumerable.Empty<MeterReadingItemViewModel>();
            switch (this.selectionStyle)
            {
                case ReadingNoSelectionStyle.ContinuousBegin:
                    // ContinuousBegin: selecting No 5 selects every higher number, and deselecting
                    // it deselects every lower one. The selection therefore stays a run from some
                    // number upward.
                    continuousItems = (this.selected) ? this.items.Where(vm => vm.MeterReadingNo > this.MeterReadingNo) : this.items.Where(vm => vm.MeterReadingNo < this.MeterReadingNo);
                    break;

                case ReadingNoSelectionStyle.ContinuousEnd:
                    // ContinuousEnd works the other way: selecting No 5 selects every lower
                    // number, and deselecting it deselects every higher one.
                    continuousItems = (this.selected) ? this.items.Where(vm => vm.MeterReadingNo < this.MeterReadingNo) : this.items.Where(vm => vm.MeterReadingNo > this.MeterReadingNo);
                    break;

                default:
                    break;
            }

            continuousItems.Iterate(vm => vm.Selected = this.selected);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.ComponentModel.DataAnnotations.ValidationResult.#ctor(System.String)")]
        public static ValidationResult Validate(string _, ValidationContext context)
        {
            // The validated value is ignored; the check uses the instance and its shared list.
            var instance = (MeterReadingItemViewModel)context.ObjectInstance;
            if (!instance.selected)
            {
                return ValidationResult.Success;
            }

            var items = instance.items;

            var previousSelected = false;
            int count = 0;
            // Runs are counted in list order, not by number, and a run starts at a selected item
            // whose predecessor is not selected. Selections T,T,F,T give 2 runs and fail, while
            // T,T,F,F give 1 run and pass.
            foreach (var vm in items)
            {
                if (!previousSelected
                    && vm.selected)
                {
                    count++;
                }

                previousSelected = vm.selected;
            }

            if (count <= 1)
            {
                return ValidationResult.Success;
            }

            // メッセージは表示しませんので、エラーメッセージは任意です
            return new ValidationResult("!");
        }
    }
}
