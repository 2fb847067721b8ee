/*
 * Holds a list of system setting view models and tracks which one is active, so a view can page
 * through them, edit them or delete them. The constructor copies the incoming items into a binding
 * list and picks the starting active item. The Can* properties read the active item's index, and
 * the Select and Delete methods move that index through the ActiveItem setter, which raises change
 * notifications. Direction drives IsHorizontal, IsVertical and Title, and is chosen from the item
 * count at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALRIVIA.Framework.UI.Forms.Control;
using System.Collections.ObjectModel;
using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
    public class SystemListViewModel : ViewModelBase
    {
        private BindingList<SystemSettingViewModel> items;
        private MessageManager messageManager;
        private SystemSettingViewModel activeItem;
        private ViewDirection direction;

        public SystemListViewModel(
            IEnumerable<SystemSettingViewModel> items,
            string initialActivatedGuid,
            MessageManager messageManager)
        {
            // The items are copied into a new list, so later adds and removes here do not touch
            // the caller's sequence.
            this.items = new BindingList<SystemSettingViewModel>(items.ToList());
            this.messageManager = messageManager;
            // Two or more items start horizontal, while one item or none starts vertical.
            this.direction = this.items.Count > 1
                ? ViewDirection.Horizontal
                : ViewDirection.Vertical;
            // The item whose Guid matches is preferred; an empty list yields no match and no first
            // item.
            this.activeItem = this.items.FirstOrDefault(item => item.Guid == initialActivatedGuid)
                .Maybe(item => item, this.items.FirstOrDefault());
        }

        #region Properties

        public bool CanEdit
        {
            get
            {
                return this.activeItem != null;
            }
        }

        public bool CanDelete
        {
            get
            {
                return this.activeItem != null;
            }
        }

        public bool CanSelectPrevious
        {
            get
            {
                // IndexOf gives -1 when no item is active, so this is false then, as it is at
                // index 0.
                return this.items.IndexOf(this.activeItem) > 0;
            }
        }

        public bool CanSelectNext
        {
            get
            {
                int index = this.items.IndexOf(this.activeItem);
                // With 3 items, index 2 fails 2 < 2; the lower bound excludes -1 when nothing is
                // active.
                return 0 <= index && index < this.items.Count - 1;
            }
        }

        public ViewDirection Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                if (this.direction != value)
                {
                    this.direction = value;
                    this.OnPropertyChanged("Direction");
                }
            }
        }

        public bool IsHorizontal
        {
            get
            {
                return this.direction == ViewDirection.Horizontal;
            }
        }

        public bool IsVertical
        {
            get
            {
                return this.direction == ViewDirection.Vertical;
            }
        }

        public string Title
        {
            get
            {
                // The message id depends only on the current direction.
                return this.IsHorizontal
                    ? this.messageManager.GetMessage(702)
                    : this.messageManager.GetMessage(703);
            }
        }

        public IBindingList Items
        {
            get
            {
                return this.items;
            }
        }

        public SystemSettingViewModel ActiveItem
        {
            get
            {
                return this.activeItem;
            }
            set
            {
                if (this.activeItem != value)
                {
                    this.activeItem = value;
                    this.OnPropertyChanged("ActiveItem");
                }
            }
        }

        public IEnumerable<SystemSettingViewModel> VerticalItems
        {
            get
            {
                // This always yields a one-element sequence, which holds null when nothing is
                // active.
                return new[] { this.activeItem };
            }
        }

        public IEnumerable<ChargingUnitPriceViewModel> UnitPrices
        {
            get
            {
                // An empty collection stands in so bindings get a sequence even without an active
                // item.
                return this.activeItem == null
                    ? new ObservableCollection<ChargingUnitPriceViewModel>()
                    : this.activeItem.UnitPrices;
            }
        }

        #endregion

        #region Methods

        public void DeleteSelectedItems()
        {
            // The index must be read before removal, because IndexOf returns -1 once the item is
            // gone. Callers must ensure an item is active, as CanDelete reports.
            int selectedItemIndex = this.items.IndexOf(this.activeItem);
            this.activeItem.Delete();
            this.items.Remove(this.activeItem);
            DomainContext.Parameter.Save();

            // Deleting index 2 of 4 selects index 1; deleting index 0 selects the new index 0, or
            // null when the list is empty.
            int newSelectedIndex = Math.Max(selectedItemIndex - 1, 0);
            this.ActiveItem = this.items.Count > 0
                ? this.items[newSelectedIndex]
                : null;
        }

        public void SelectPrevious()
        {
            int index = this.items.IndexOf(this.activeItem);
            // Callers should check CanSelectPrevious first, because index 0 or -1 gives an
            // out-of-range index here.
            this.ActiveItem = this.items[index - 1];
        }

        public void SelectNext()
        {
            int index = this.items.IndexOf(this.activeItem);
            // Callers should check CanSelectNext first, because the last index plus one is past
            // the end.
            this.ActiveItem = this.items[index + 1];
        }

        #endregion
    }
}
