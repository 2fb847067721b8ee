/*
 * Holds per-day result sets and finds one by its date.
 */
using System;

using VALRIVIA.Framework.Collections;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 日ごとにまとめた集計データのコレクションクラス
	/// </summary>
	public class DailyResultCollection : GenericCollection<DailyResultEntity>
	{
		/// <summary>
		/// 指定した日付に対応するエンティティを返す
		/// </summary>
		/// <param name="dailyDate">日付</param>
		/// <returns></returns>
		public DailyResultEntity GetEntity(DateTime dailyDate)
		{
			// The comparison uses the full DailyDate including time of day, so the collection must
			// be sorted and the date must match exactly; otherwise null is returned.
			int index = this.BinarySearch(new DailyResultEntity(dailyDate));

			if (index > -1)
			{
				return this[index];
			}

			return null;
		}
	}
}
