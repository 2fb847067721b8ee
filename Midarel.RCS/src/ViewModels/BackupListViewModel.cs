/*
 * Drives a paged view over a list of backup settings, one of which is active. The constructor
 * wraps the given items in a notifying list that hooks each item's PropertyChanged as it is added,
 * then picks the starting item and layout direction. The Can... properties derive from the active
 * item and its index, and the ActiveItem setter re-raises them all, so navigation and deletion go
 * through that setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Collections;
using Midarel.RCS.Extensions;
using System.ComponentModel;
using System.IO;

namespace Midarel.RCS.ViewModels
{
	public class BackupListViewModel : ViewModelBase
	{
		private AdvanceNoticeBindingList<BackupSettingViewModel> items;

		private MessageManager messageManager;

		private BackupSettingViewModel activeItem;

		private ViewDirection direction;

		public BackupListViewModel(IEnumerable<BackupSettingViewModel> baseItems, string initialActivatedGuid, MessageManager messageManager)
		{
			this.items = new AdvanceNoticeBindingList<BackupSettingViewModel>();

			// The handler is attached before the items below are added, so every item from
			// baseItems gets subscribed.
			this.items.ListChanging += (s, e) =>
			{
				switch (e.ListChangingType)
				{
					case ListChangingType.Added:
						{
							e.NewItem.PropertyChanged += this.Item_PropertyChanged;
							break;
						}

					case ListChangingType.Removed:
						{
							e.NewItem.PropertyChanged -= this.Item_PropertyChanged;
							break;
						}
				}
			};

			baseItems.Iterate(this.items.Add);

			this.messageManager = messageManager;

			// Starts in vertical layout when there is more than one item. For example, 3 items
			// give Vertical, while 0 or 1 give Horizontal.
			this.direction = this.items.Count > 1
				? ViewDirection.Vertical
				: ViewDirection.Horizontal;

			// Looks up the item whose Guid matches initialActivatedGuid and passes the first item
			// to Maybe as the alternative.
			this.activeItem = this.items.FirstOrDefault(item => item.Guid == initialActivatedGuid).Maybe(item => item, this.items.FirstOrDefault());
		}

		public bool CanEdit => this.activeItem != null;

		public bool CanDelete => this.activeItem != null;

		/// <summary>
		/// Immediate backup needs an online (FTP) item with a schedule whose backup directory
		/// currently exists on disk.
		/// </summary>
		public bool CanBackup =>
			this.activeItem != null &&
			this.activeItem.GetMethod == ReportGetMethod.Online &&
			this.activeItem.HasSchedule &&
			Directory.Exists(this.activeItem.BackupDirectory);

		public bool CanSelectPrevious => this.items.IndexOf(this.activeItem) > 0;

		public bool CanSelectNext
		{
			get
			{
				int index = this.items.IndexOf(this.activeItem);

				// IndexOf gives -1 when there is no active item, so this is false then, as well as
				// on the last item.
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

					this.OnPropertyChanged(nameof(Direction));
				}
			}
		}

		public bool IsHorizontal => this.direction == ViewDirection.Horizontal;

		public bool IsVertical => this.direction == ViewDirection.Vertical;

		public string Title
		{
			get
			{
				return this.IsHorizontal
					? this.messageManager.GetMessage(702)
					: this.messageManager.GetMessage(703);
			}
		}

		public IBindingList Items => this.items;

		public BackupSettingViewModel ActiveItem
		{
			get
			{
				return this.activeItem;
			}
			set
			{
				// Notifications are raised only on a real change. Each dependent property is
				// raised so commands and the single-item view re-evaluate.
				if (this.activeItem != value)
				{
					this.activeItem = value;

					this.OnPropertyChanged(nameof(ActiveItem));
					this.OnPropertyChanged(nameof(CanEdit));
					this.OnPropertyChanged(nameof(CanDelete));
					this.OnPropertyChanged(nameof(CanBackup));
					this.OnPropertyChanged(nameof(CanSelectPrevious));
					this.OnPropertyChanged(nameof(CanSelectNext));
					this.OnPropertyChanged(nameof(VerticalItems));
				}
			}
		}

		/// <summary>
		/// A one-element sequence holding the active item, which may be null.
		/// </summary>
		public IEnumerable<BackupSettingViewModel> VerticalItems => new BackupSettingViewModel[] { this.activeItem };

		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// CanBackup reads the active item's method, schedule and directory, so any item change
			// re-checks it.
			this.OnPropertyChanged(nameof(CanBackup));
		}

		/// <summary>
		/// Expects an active item (see CanDelete). After removing index i, the selection moves to
		/// i-1, or stays at 0 when i was 0. Deleting index 2 of 4 selects index 1, and deleting the
		/// only item sets null.
		/// </summary>
		public void DeleteSelectedItems()
		{
			int activeIndex = this.items.IndexOf(this.activeItem);

			this.activeItem.Delete();

			this.items.Remove(this.activeItem);

			DomainContext.Parameter.Save();

			int nextIndex = Math.Max(activeIndex - 1, 0);

			this.ActiveItem = this.items.Count == 0 ? null : this.items[nextIndex];
		}

		/// <summary>
		/// Callers check CanSelectPrevious first, because at index 0 the lookup would go out of
		/// range.
		/// </summary>
		public void SelectPrevious()
		{
			int activeIndex = this.items.IndexOf(this.activeItem);

			this.ActiveItem = this.items[activeIndex - 1];
		}

		public void SelectNext()
		{
			int activeIndex = this.items.IndexOf(this.activeItem);

			this.ActiveItem = this.items[activeIndex + 1];
		}
	}
}
