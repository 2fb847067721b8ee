/*
 * Keeps the systems shown on the system registration screen in a BindingList and tracks one active
 * item that the editing, deleting and stepping members all work from. The constructor copies the
 * given items, picks the first as active and picks horizontal display when there is more than one
 * item. CanSelectPrevious and CanSelectNext look up the active item's index so the view can enable
 * stepping, and SelectPrevious, SelectNext and DeleteSelectedItems move the active item through
 * the ActiveItem setter so a change notification is raised. Title and UnitPrices are derived from
 * the display direction and the active item.
 */
namespace Midarel.RCS.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using VALRIVIA.Framework.UI.Forms.Control;

    /// <summary>
    /// システム登録画面で表示するシステム一覧項目を保持します。
    /// </summary>
    public class SystemListViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Built from a ToList copy of the constructor input, so Remove in DeleteSelectedItems
        /// changes only this list and not the caller's sequence.
        /// </summary>
        private BindingList<SystemSettingViewModel> items;
        private MessageManager messageManager;
        private SystemSettingViewModel activeItem;
        private ViewDirection direction;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="SystemListViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="items">システム一覧の要素</param>
        /// <param name="messageManager">メッセージ群の管理オブジェクト</param>
        public SystemListViewModel(IEnumerable<SystemSettingViewModel> items, MessageManager messageManager)
        {
            this.items = new BindingList<SystemSettingViewModel>(items.ToList());
            this.messageManager = messageManager;
            // Three items give Horizontal; one item or an empty list gives Vertical. The value is
            // set only here or through the Direction setter.
            this.direction = this.items.Count > 1 ? ViewDirection.Horizontal : ViewDirection.Vertical;
            // Null when the list is empty, which makes CanEdit, CanDelete and both selection
            // checks false.
            this.activeItem = this.items.FirstOrDefault();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 編集が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanEdit
        {
            get { return this.activeItem != null; }
        }

        /// <summary>
        /// 削除が可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanDelete
        {
            get { return this.activeItem != null; }
        }

        /// <summary>
        /// 前を選択可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanSelectPrevious
        {
            get
            {
                // IndexOf gives -1 when no item is active or the active item is not in the list,
                // so the result is false in those cases as well as at index 0.
                int activeItemIndex = this.items.IndexOf(this.activeItem);
                return activeItemIndex > 0;
            }
        }

        /// <summary>
        /// 次を選択可能かどうかを示す値を取得します。
        /// </summary>
        public bool CanSelectNext
        {
            get
            {
                int activeItemIndex = this.items.IndexOf(this.activeItem);
                // With three items, index 2 gives 2 < 2, which is false; -1 fails the first check.
                return 0 <= activeItemIndex && activeItemIndex < this.items.Count - 1;
            }
        }

        /// <summary>
        /// 一覧の表示方向を取得または設定します。
        /// </summary>
        public ViewDirection Direction
        {
            get
            {
                return this.direction;
            }

            set
            {
                // Assigning the current value raises no notification.
                if (this.direction != value)
                {
                    this.direction = value;
                    this.OnPropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// 横表示かどうかを示す値を取得します。
        /// </summary>
        public bool IsHorizontal
        {
            get { return this.direction == ViewDirection.Horizontal; }
        }

        /// <summary>
        /// 縦表示かどうかを示す値を取得します。
        /// </summary>
        public bool IsVertical
        {
            get { return this.direction == ViewDirection.Vertical; }
        }

        /// <summary>
        /// 一覧の表題を取得します。
        /// </summary>
        public string Title
        {
            // Message number 702 is used when horizontal and 703 otherwise.
            get { return this.messageManager.GetMessage(this.IsHorizontal ? 702 : 703); }
        }

        /// <summary>
        /// 一覧を横表示する場合の項目を取得します。
        /// </summary>
        public IBindingList Items
        {
            // Returns the live BindingList, so removals made by DeleteSelectedItems reach anything
            // bound to it.
            get { return this.items; }
        }

        /// <summary>
        /// 編集するシステムの項目を取得または設定します。
        /// </summary>
        public SystemSettingViewModel ActiveItem
        {
            get
            {
                return this.activeItem;
            }

            set
            {
                // Compares references, so assigning the item that is already active raises
                // nothing.
                if (this.activeItem != value)
                {
                    this.activeItem = value;
                    this.OnPropertyChanged("ActiveItem");
                }
            }
        }

        /// <summary>
        /// 一覧を縦表示する場合の項目を取得します。
        /// </summary>
        public IEnumerable<SystemSettingViewModel> VerticalItems
        {
            // A new one-element array is built on each read and holds null when no item is active.
            get { return new[] { this.activeItem }; }
        }

        /// <summary>
        /// 按件单价列表
        /// </summary>
        public IEnumerable<ChargingUnitPriceViewModel> UnitPrices
        {
            get 
            {
                if (this.activeItem == null)
                {
                    // Returns a new empty collection rather than null, so a binding always gets a
                    // list.
                    return new ObservableCollection<ChargingUnitPriceViewModel>();
                }

                return this.activeItem.UnitPrices;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 選択している項目を削除します。
        /// </summary>
        public void DeleteSelectedItems()
        {
            // Requires an active item, meaning CanDelete is true. The index is taken before
            // removal so a neighbour can be chosen afterwards.
            int currentIndex = this.items.IndexOf(this.activeItem);
            this.activeItem.Delete();
            this.items.Remove(this.activeItem);
            // Removing index 2 of four items selects the new index 1. Removing index 0 selects the
            // item that moved into index 0. Removing the last remaining item leaves ActiveItem
            // null.
            int nextIndex = Math.Max(currentIndex - 1, 0);
            this.ActiveItem = this.items.Count == 0 ? null : this.items[nextIndex];
        }

        /// <summary>
        /// 前のシステムを選択します。
        /// </summary>
        public void SelectPrevious()
        {
            // Requires CanSelectPrevious; at index 0 the indexer would be given -1.
            int currentIndex = this.items.IndexOf(this.activeItem);
            this.ActiveItem = this.items[currentIndex - 1];
        }

        /// <summary>
        /// 次のシステムを選択します。
        /// </summary>
        public void SelectNext()
        {
            // Requires CanSelectNext; at the last index the indexer would be given Count.
            int currentIndex = this.items.IndexOf(this.activeItem);
            this.ActiveItem = this.items[currentIndex + 1];
        }
        #endregion
    }
}
