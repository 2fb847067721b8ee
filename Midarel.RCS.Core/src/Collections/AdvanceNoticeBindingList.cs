/*
 * Raises ListChanging before each insert, replace, removal or clear reaches the underlying
 * BindingList, so handlers see the list as it was before the change, and ListChanged still follows
 * afterwards. ListChangingEventArgs carries the kind of change, the index and the item involved.
 */
namespace Midarel.RCS.Collections
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// 変更される前にその内容を通知する <see cref="BindingList{T}"/> です。
    /// </summary>
    /// <typeparam name="T">要素の型。</typeparam>
    public class AdvanceNoticeBindingList<T> : BindingList<T>
    {
        /// <summary>一覧が変更される直前に発生します。</summary>
        public event EventHandler<ListChangingEventArgs<T>> ListChanging;

        /// <inheritdoc/>
        protected override void InsertItem(int index, T item)
        {
            // Raised before base.InsertItem, so Count and the item at this index are still the old
            // ones; Add and AddNew also come through here.
            this.OnListChanging(new ListChangingEventArgs<T>(ListChangingType.ItemAdding, index, item));
            base.InsertItem(index, item);
        }

        /// <inheritdoc/>
        protected override void RemoveItem(int index)
        {
            // The item is read before removal, because afterwards the index points to the next
            // item or is out of range.
            this.OnListChanging(new ListChangingEventArgs<T>(ListChangingType.ItemDeleting, index, this[index]));
            base.RemoveItem(index);
        }

        /// <inheritdoc/>
        protected override void SetItem(int index, T item)
        {
            // NewItem is the incoming item, while the item being replaced is still this[index] for
            // the handler.
            this.OnListChanging(new ListChangingEventArgs<T>(ListChangingType.ItemChanging, index, item));
            base.SetItem(index, item);
        }

        /// <inheritdoc/>
        protected override void ClearItems()
        {
            // 消える要素ごとに削除を通知する
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Runs from the last index down, so every reported index matches an item still in
                // the list. Handlers get one ItemDeleting per item, none for an empty list, and
                // the base then sends a single Reset.
                this.OnListChanging(new ListChangingEventArgs<T>(ListChangingType.ItemDeleting, i, this[i]));
            }
            base.ClearItems();
        }

        /// <summary><see cref="ListChanging"/> を発生させます。</summary>
        protected virtual void OnListChanging(ListChangingEventArgs<T> e)
        {
            // Copies the delegate first so that a handler removed between the null check and the
            // call cannot leave a null to invoke.
            var handler = this.ListChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// <see cref="AdvanceNoticeBindingList{T}.ListChanging"/> のデータです。
    /// </summary>
    public class ListChangingEventArgs<T> : EventArgs
    {
        /// <summary>初期化します。</summary>
        public ListChangingEventArgs(ListChangingType listChangingType, int index, T newItem)
        {
            this.ListChangingType = listChangingType;
            this.Index = index;
            this.NewItem = newItem;
        }

        /// <summary>変更の種類。</summary>
        public ListChangingType ListChangingType { get; private set; }

        /// <summary>変更される位置。</summary>
        public int Index { get; private set; }

        /// <summary>変更の対象となる要素（削除ではその要素）。</summary>
        public T NewItem { get; private set; }
    }
}
