/*
 * Shows the operation log stored in a directory as a selectable list and lets the user delete
 * entries. The log is read once at construction, and each entry is wrapped in an item view model.
 * Every delete removes the items from the list, then rewrites the remaining entries through the
 * serializer. CanDelete is computed on each read and announced again when an item's Selected
 * changes or a delete finishes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels
{
    public class HistoryViewModel : ViewModelBase
    {
        private BindingList<OperationHistoryItemViewModel> items;

        private string logDirectory;

        /// <summary>
        /// Defaults to the per-user local data path from ApplicationUtility.
        /// </summary>
        public HistoryViewModel()
            : this(ApplicationUtility.GetLocalUsersDataPath())
        {
        }

        public HistoryViewModel(string logDirectory)
        {
            this.logDirectory = logDirectory;

            InitializeFields();
        }

        public bool CanDelete
        {
            get
            {
                return this.items.Any(vm => vm.Selected);
            }
        }

        public string DateFormat
        {
            get
            {
                var format = DomainContext.DefaultSetting.DateFormatType;
                return DomainContext.DefaultSetting.GetDateFormat(format, includeSecond: true);
            }
        }

        public BindingList<OperationHistoryItemViewModel> Items
        {
            get
            {
                return this.items;
            }
        }

        private void Item_PropertyChangedEventArgs(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
            {
                OnPropertyChanged("CanDelete");
            }
        }

        private void InitializeFields()
        {
            var serializer = new OperationLogSerializer(this.logDirectory);
            var models = serializer.Read();
            var viewModels = models.Select(log =>
            {
                var vm = new OperationHistoryItemViewModel(log);
                // This subscription keeps CanDelete current as items are selected and deselected.
                vm.PropertyChanged += Item_PropertyChangedEventArgs;
                return vm;
            }).ToList();

            this.items = new BindingList<OperationHistoryItemViewModel>(viewModels);
        }

        public void DeleteSelectedItems()
        {
            // ToArray takes a snapshot of the selection first, because DeleteItems removes items
            // from the same list this query reads.
            var deleteItems = this.items.Where(vm => vm.Selected).ToArray();
            DeleteItems(deleteItems);
        }

        public void DeleteAllItems()
        {
            DeleteItems(this.items.ToArray());
        }

        private void DeleteItems(IEnumerable<OperationHistoryItemViewModel> targetItems)
        {
            foreach (var vm in targetItems)
            {
                this.items.Remove(vm);
            }

            // Write is called with whatever remains, even when every item has been removed.
            var serializer = new OperationLogSerializer(this.logDirectory);
            var models = this.items.Select(vm => vm.Model);
            serializer.Write(models);

            OnPropertyChanged("CanDelete");
        }
    }
}
