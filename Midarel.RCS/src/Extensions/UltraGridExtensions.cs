/*
 * Fills Infragistics UltraGrid value lists from a ValueListViewModel and attaches them to columns
 * of the first band. AllocateValueList looks a list up by key, so AddOrUpdateValueList must have
 * created that key first.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Extensions
{
    public static class UltraGridExtensions
    {
        /// <summary>
        /// 指定されたグリッドのドロップダウンリストを設定（または再設定）します。
        /// 現在ドロップダウンリストがオープンしている場合は処理を終了します。
        /// </summary>
        public static void AddOrUpdateValueList(this UltraGrid grid, ValueListViewModel source)
        {
            var cell = grid.ActiveCell;
            // Skips the rebuild while the active cell of the list's column is being edited. The
            // test compares the column key with the list key, so it only applies where both keys
            // match.
            if ((cell != null) && (cell.Column.Key == source.Key) && (cell.IsInEditMode)) return;

            // Reuses the list with this key if there is one, otherwise adds it, so repeated calls
            // never create duplicate lists.
            var valueList = (grid.DisplayLayout.ValueLists.Exists(source.Key)) ? grid.DisplayLayout.ValueLists[source.Key] : grid.DisplayLayout.ValueLists.Add(source.Key);
            valueList.ValueListItems.Clear();
            valueList.ValueListItems.AddRange(source.Items.Select(v => new ValueListItem(v.DataValue, v.DisplayText)).ToArray());

        }

        /// <summary>
        /// 指定された列にドロップダウンリストを割り当てます。
        /// </summary>
        public static void AllocateValueList(this UltraGrid grid, string columnKey, string valueListKey)
        {
            grid.DisplayLayout.Bands[0].Columns[columnKey].ValueList = grid.DisplayLayout.ValueLists[valueListKey];
        }

    }

}
