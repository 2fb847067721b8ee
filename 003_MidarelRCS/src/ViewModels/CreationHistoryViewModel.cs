/*
 * Keeps the creation history list for the selected system and tracks which entries the user has
 * ticked. Changing SelectedSystem replaces Items with a new Lazy list and clears the selection.
 * That list is empty when there is no system or its report directory does not exist. Otherwise
 * PeriodLogProducer builds it from that directory the first time Items is read. Each produced
 * item's PropertyChanged is hooked, so toggling its Selected flag adds it to SelectedHistories or
 * removes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences.UnitSystem;

namespace Midarel.RCS.ViewModels
{
    public class CreationHistoryViewModel : ViewModelBase
    {
        private SystemSettingViewModel selectedSystem;
        /// <summary>
        /// Lazy defers reading the report directory until the binding first reads Items. The whole
        /// Lazy is replaced on each update and never reset.
        /// </summary>
        private Lazy<BindingList<CreationHistoryItemViewModel>> items;
        private ObservableCollection<CreationHistoryItemViewModel> selectedHistories;

        public CreationHistoryViewModel()
        {
            this.InitializeFields();
        }

        public SystemSettingViewModel SelectedSystem
        {
            get { return this.selectedSystem; }
            set
            {
                if (this.selectedSystem != value)
                {
                    this.selectedSystem = value;
                    this.OnPropertyChanged("SelectedSystem");
                    this.UpdateHistoryItems();
                }
            }
        }

        public BindingList<CreationHistoryItemViewModel> Items
        {
            get { return this.items.Value; }
        }

        public ObservableCollection<CreationHistoryItemViewModel> SelectedHistories
        {
            get { return this.selectedHistories; }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes of the Selected flag affect the selection collection. Every other
            // property change is ignored.
            if (e.PropertyName != "Selected")
            {
                return;
            }
            var history = (CreationHistoryItemViewModel)sender;

            if (history.Selected)
            {
                this.selectedHistories.Add(history);
            }
            else
            {
                this.selectedHistories.Remove(history);
            }
        }

        private void InitializeFields()
        {
            this.items = this.CreateEmptyLazy();
            this.selectedHistories = new ObservableCollection<CreationHistoryItemViewModel>();
        }

        public void UpdateHistoryItems()
        {
            this.items = this.IsAvailableHistory() ? this.CreateProducingLazy() : this.CreateEmptyLazy();
            // The old items are discarded, so any selection referring to them is dropped too.
            this.selectedHistories.Clear();

            // Notifies the binding so it reads the new Lazy, which is what triggers the log
            // production.
            this.OnPropertyChanged("Items");
        }

        private bool IsAvailableHistory()
        {
            // Both conditions are needed. Without a system there is no directory to check, and a
            // missing directory gives the empty list instead of a read attempt.
            return this.selectedSystem != null && Directory.Exists(this.selectedSystem.ReportDirectory);
        }

        private Lazy<BindingList<CreationHistoryItemViewModel>> CreateEmptyLazy()
        {
            return new Lazy<BindingList<CreationHistoryItemViewModel>>(() => new BindingList<CreationHistoryItemViewModel>());
        }

        private Lazy<BindingList<CreationHistoryItemViewModel>> CreateProducingLazy()
        {
            return new Lazy<BindingList<CreationHistoryItemViewModel>>(() =>
            {
                var producer = new PeriodLogProducer();
                List<CreationHistoryItemViewModel> histories = producer
                    .Reproduce(this.selectedSystem.ReportDirectory)
                    .Select(log => new CreationHistoryItemViewModel(log, this.selectedSystem))
                    .ToList();

                // Hooks every produced item so its Selected changes reach Item_PropertyChanged.
                histories.ForEach(log => log.PropertyChanged += this.Item_PropertyChanged);

                return new BindingList<CreationHistoryItemViewModel>(histories);
            });
        }

        public void ClearSelectedItems()
        {
            // Reading items.Value here forces the history to be produced if it was not read yet.
            // The Clear that follows leaves SelectedHistories empty even if the handler has
            // already removed each item.
            this.items.Value.Iterate(item => item.Selected = false);
            this.selectedHistories.Clear();
        }
    }
}
