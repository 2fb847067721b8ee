/*
 * Holds, for one meter, grand totals of the apportioning coefficients for the in-hours and
 * out-of-hours periods, their heater counterparts, and a total pulse count. Instances are ordered
 * by MetorNo through the generic IComparable only; unlike the other entities here, there is no
 * CompareTo(object) overload.
 */
using System;
using VALRIVIA.Framework.Collections;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 電力量計ごとの按分合計値のEntityクラスです。
	/// </summary>
	public class SumAnbunTotalEntity : BasicEntity, IComparable<SumAnbunTotalEntity>
	{
		#region フィールド
		/// <summary>
		/// The sole key for ordering and for SumAnbunTotalCollection lookups.
		/// </summary>
		private int _metorNo;
		/// <summary>
		/// 電力量計番号
		/// </summary>
		[Debuggable(true, "電力量計番号")]
		public int MetorNo { get { return _metorNo; } set { _metorNo = value; } }
		/// <summary>
		/// The four grand totals are kept as assigned; nothing here sums the per-line coefficients
		/// into them.
		/// </summary>
		private float _allTotalInTime;
		/// <summary>
		/// 時間内：按分計数合計値
		/// </summary>
		[Debuggable(true, "時間内：按分計数合計値")]
		public float AllTotalInTime { get { return _allTotalInTime; } set { _allTotalInTime = value; } }
		private float _allTotalInTimeHeater;
		/// <summary>
		/// 時間内：ヒータ按分係数合計値
		/// </summary>
		[Debuggable(true, "時間内：ヒータ按分係数合計値")]
		public float AllTotalInTimeHeater { get { return _allTotalInTimeHeater; } set { _allTotalInTimeHeater = value; } }
		private float _allTotalOutTime;
		/// <summary>
		/// 時間外：按分計数合計値
		/// </summary>
		[Debuggable(true, "時間外：按分計数合計値")]
		public float AllTotalOutTime { get { return _allTotalOutTime; } set { _allTotalOutTime = value; } }
		private float _allTotalOutTimeHeater;
		/// <summary>
		/// 時間外：ヒータ按分係数合計値
		/// </summary>
		[Debuggable(true, "時間外：ヒータ按分係数合計値")]
		public float AllTotalOutTimeHeater { get { return _allTotalOutTimeHeater; } set { _allTotalOutTimeHeater = value; } }
		/// <summary>
		/// The pulse total is held as a float and is not involved in comparisons.
		/// </summary>
		private float _totalPulse;
		/// <summary>
		/// 合計パルス数
		/// </summary>
		[Debuggable(true, "電力量計番号")]
		public float TotalPulse { get { return _totalPulse; } set { _totalPulse = value; } }
		#endregion

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunTotalEntity() : this(0)	{ }
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunTotalEntity(int metorNo)
		{
			// Only the meter number is set; the totals and the pulse count start at zero.
			_metorNo = metorNo;
		}

		#region IComparable<SumAnbunTotalEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(SumAnbunTotalEntity other)
		{
			// Orders by meter number alone, e.g. meter 3 against meter 7 gives a negative result.
			return MetorNo.CompareTo(other.MetorNo);
		}
		#endregion

	}
}
