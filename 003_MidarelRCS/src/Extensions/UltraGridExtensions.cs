/*
 * Keeps a grid's value lists in step with a view model and binds them to band-0 columns.
 * AddOrUpdateValueList reuses or creates the list named by source.Key and replaces its items.
 * AllocateValueList then looks a list up by key and assigns it to a column.
 */
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Extensions
{
	/// <summary>
	/// Infragistics UltraGrid の拡張メソッドを提供します。
	/// </summary>
	public static class UltraGridExtensions
	{
		/// <summary>
		/// 指定された値リストに基づき、値リストの追加または値リストの更新を実行します。
		/// </summary>
		/// <param name="grid">値リストが定義されているデータグリッド</param>
		/// <param name="source">設定するキー、値リストの項目に対応する値がある値リストに紐づいた列</param>
		public static void AddOrUpdateValueList(this UltraGrid grid, ValueListViewModel source)
		{
			var active = grid.ActiveCell;
			// Skips the update while the user is editing a cell in the column whose key equals the
			// list key, so the items under an open editor are not replaced mid-edit.
			if (active != null && active.Column.Key == source.Key && active.IsInEditMode) return;

			var list = grid.DisplayLayout.ValueLists.Exists(source.Key) ? grid.DisplayLayout.ValueLists[source.Key] : grid.DisplayLayout.ValueLists.Add(source.Key);
			// Clearing before AddRange makes each call a full replacement; without it, repeated
			// calls would pile up duplicate items.
			list.ValueListItems.Clear();
			list.ValueListItems.AddRange(source.Items.Select(v => new ValueListItem(v.DataValue, v.DisplayText)).ToArray());
		}

		/// <summary>
		/// 指定されたコード値に基づき、データグリッドの指定された列に指定された値リストを割り当てます。
		/// </summary>
		/// <param name="grid">割り当て先のデータグリッド</param>
		/// <param name="columnKey">割り当て対象のデータグリッドの列の名前</param>
		/// <param name="valueListKey">割り当て対象の値リストの名前</param>
		public static void AllocateValueList(this UltraGrid grid, string columnKey, string valueListKey)
		{
			// Assigns the list currently stored under valueListKey, including any items loaded by
			// an earlier AddOrUpdateValueList call.
			grid.DisplayLayout.Bands[0].Columns[columnKey].ValueList = grid.DisplayLayout.ValueLists[valueListKey];
		}
	}
}
