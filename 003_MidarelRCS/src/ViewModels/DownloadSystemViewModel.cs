/*
 * Holds editable Item, SystemName and LastExecutionDate values for one download entry, raising a
 * change notification for each only when the new value differs.
 */
using System;

namespace Midarel.RCS.ViewModels
{
    public class DownloadSystemViewModel : ViewModelBase
    {
        private string item;
        private string systemName;
        private DateTime lastExecutionDate;

        public DownloadSystemViewModel()
        {
            // The date starts as the local time at construction rather than DateTime.MinValue; the
            // two strings start as null.
            this.lastExecutionDate = DateTime.Now;
        }

        public string Item
        {
            get
            {
                return this.item;
            }
            set
            {
                // Strings compare by value, so assigning an equal string raises no notification.
                if (this.item != value)
                {
                    this.item = value;
                    this.OnPropertyChanged("Item");
                }
            }
        }

        public string SystemName
        {
            get
            {
                return this.systemName;
            }
            set
            {
                if (this.systemName != value)
                {
                    this.systemName = value;
                    this.OnPropertyChanged("SystemName");
                }
            }
        }

        public DateTime LastExecutionDate
        {
            get
            {
                return this.lastExecutionDate;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged.
                if (this.lastExecutionDate != value)
                {
                    this.lastExecutionDate = value;
                    this.OnPropertyChanged("LastExecutionDate");
                }
            }
        }
    }
}
