/*
 * Builds the grouping choices a view lists from the group names in a SystemSettingViewModel, each
 * pairing a display name with a numeric key. The key-1 list optionally starts with the all-lines
 * item (4) and then reuses the key-2 list of floor (3), tenant (2) and area (1); the none item
 * uses 0. The lists are iterators, so names are read when enumerated.
 */
using System.Collections.Generic;

using Midarel.RCS.Library.Forms.Customizer;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.ViewModels
{
	/// <summary>
	/// グループ選択が可能な ViewModel に対する拡張メソッド集です。
	/// </summary>
	public static class GroupSelectableViewModelExtensions
	{
		#region Methods

		/// <summary>
		/// エリア、テナント、フロア番号の項目を作成します。
		/// </summary>
		/// <param name="self">グループ選択が可能なオブジェクト。</param>
		/// <param name="activeViewModel">基準項目への参照。</param>
		/// <returns>作成された項目の反復子。</returns>
		public static IEnumerable<ValueListItemViewModel> CreateGroupKey1Items( this IGroupSelectableViewModel self, SystemSettingViewModel activeViewModel )
		{
			// Only a DivideResult of exactly 1 adds the key-4 item; any other value leaves just
			// the key-2 items.
			if ( activeViewModel.DivideResult == 1 )
			{
				// 指示書分割を有効にしている場合のみ全無線合算を表示する。
				yield return new ValueListItemViewModel()
				{
					DisplayText = activeViewModel.Group.LineName,
					DataValue = 4
				};
			}

			// Reusing the key-2 list keeps both lists in the same order: with DivideResult 1 the
			// keys run 4, 3, 2, 1; otherwise 3, 2, 1.
			foreach ( var item in self.CreateGroupKey2Items( activeViewModel ) )
			{
				yield return item;
			}
		}

		/// <summary>
		/// エリア、テナント、フロア番号の項目を作成します。
		/// </summary>
		/// <param name="self">グループ選択が可能なオブジェクト。</param>
		/// <param name="activeViewModel">基準項目への参照。</param>
		/// <returns>作成された項目の反復子。</returns>
		public static IEnumerable<ValueListItemViewModel> CreateGroupKey2Items( this IGroupSelectableViewModel self, SystemSettingViewModel activeViewModel )
		{
			// Items are yielded from the largest key down, and because of deferred execution the
			// Group names are read on each enumeration rather than at the call.
			yield return new ValueListItemViewModel()
			{
				DisplayText = activeViewModel.Group.FloorName,
				DataValue = 3,
			};

			yield return new ValueListItemViewModel()
			{
				DisplayText = activeViewModel.Group.TenantName,
				DataValue = 2,
			};

			yield return new ValueListItemViewModel()
			{
				DisplayText = activeViewModel.Group.AreaName,
				DataValue = 1,
			};
		}

		/// <summary>
		/// 未選択の項目を作成します。
		/// </summary>
		/// <param name="self">グループ選択が可能なオブジェクト。</param>
		/// <param name="activeViewModel">基準項目への参照。</param>
		/// <returns>作成された項目。</returns>
		public static ValueListItemViewModel CreateNoneItem( this IGroupSelectableViewModel self, SystemSettingViewModel activeViewModel )
		{
			// The key 0 is outside the 1 to 4 range the other lists use.
			return new ValueListItemViewModel( activeViewModel.Group.NoneName, 0 );
		}

		#endregion
	}
}
