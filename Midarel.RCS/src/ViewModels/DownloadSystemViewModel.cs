/*
 * Bindable record of one download target: an item text, a system name and the time it last ran.
 * Each setter stores the value and raises PropertyChanged with the property's name only when the
 * new value differs, so assigning the same value again produces no notification.
 */
using System;

namespace Midarel.RCS.ViewModels
{
    public class DownloadSystemViewModel : ViewModelBase
    {
        private string item;
        private string systemName;
        private DateTime lastExecutionDate;

        /// <summary>
        /// The last execution date starts as the current local time rather than DateTime.MinValue,
        /// so a new instance shows the moment it was created.
        /// </summary>
        public DownloadSystemViewModel()
        {
            this.lastExecutionDate = DateTime.Now;
            return;
        }

        public string Item
        {
            get
            {
                return this.item;
            }
            set
            {
                if (this.item != value)
                {
                    this.item = value;
                    OnPropertyChanged("Item");
                }
                return;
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
                    OnPropertyChanged("SystemName");
                }
                return;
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
                if (this.lastExecutionDate != value)
                {
                    this.lastExecutionDate = value;
                    OnPropertyChanged("LastExecutionDate");
                }
                return;
            }
        }
    }
}
