/*
 * Wraps one OperationLog for a history list, adding a selection flag and a message text that is
 * built once in the constructor.
 */
using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.ViewModels
{
    using System;
    using System.Linq;

    public class OperationHistoryItemViewModel : ViewModelBase
    {
        private bool selected;
        private OperationLog baseLog;

        public OperationHistoryItemViewModel(OperationLog baseLog)
        {
            this.baseLog = baseLog;

            // A missing message key gives an empty format and so an empty Content. OfType<Object>
            // skips null keywords, so the remaining keywords fill the placeholders in order.
            var messageFormat = HistoryMessage.GetMessageOrDefault(baseLog.Type.GetMessageKey(), "");
            this.Content = String.Format(messageFormat, baseLog.Keywords.OfType<Object>().ToArray());
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        public DateTime Date
        {
            get { return this.baseLog.Created; }
        }

        public String Content
        {
            get;
            private set;
        }

        public bool IsError
        {
            get { return this.baseLog.Type.IsError(); }
        }

        public OperationLog Model
        {
            get { return this.baseLog; }
        }
    }
}
