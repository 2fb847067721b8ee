/*
 * Holds a bindable list of operation history item view models for a debug view. The list starts
 * empty and is created once, in the constructor.
 */
using System.ComponentModel;

namespace Midarel.RCS.ViewModels
{
    public class DebugViewModel
    {
        private BindingList<OperationHistoryItemViewModel> items;

        public DebugViewModel()
        {
            InitializeFields();
        }

        public BindingList<OperationHistoryItemViewModel> Items { get { return this.items; } }

        private void InitializeFields()
        {
            this.items = new BindingList<OperationHistoryItemViewModel>();
        }
    }
}
