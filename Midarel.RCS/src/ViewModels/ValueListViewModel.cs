/*
 * Pairs a key with the items of a value list. Both are set once in the constructor behind private
 * setters.
 */
using System.Collections.Generic;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 値リストを表します。
    /// </summary>
    public class ValueListViewModel
    {
        /// <summary>
        /// 値リストを初期化するためのキーを取得します。
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// 値リストを構成するアイテム群を取得します。
        /// </summary>
        public IEnumerable<ValueListItemViewModel> Items { get; private set; }

        public ValueListViewModel(string key, IEnumerable<ValueListItemViewModel> items)
        {
            this.Key = key;
            // The sequence reference is stored as given, so a deferred query would be evaluated
            // again each time Items is enumerated.
            this.Items = items;
        }
    }
}
