/*
 * Kinds of change a list reports. Added and Removed share the values of ItemAdding and
 * ItemDeleting, so either name compares equal.
 */
namespace Midarel.RCS.Collections
{
    public enum ListChangingType
    {
        Reset,
        ItemAdding,
        ItemDeleting,
        ItemMovng,
        ItemChanging,

        /// <summary>要素の追加（<see cref="ItemAdding"/> と同じ）。</summary>
        Added = ItemAdding,

        /// <summary>要素の削除（<see cref="ItemDeleting"/> と同じ）。</summary>
        Removed = ItemDeleting,
    }
}
