using System;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	///<summary>
	/// 電力量計データのEntityクラスです。
	/// </summary>
	public class WhmEntity : BasicEntity, IComparable, IComparable<WhmEntity>
	{
		#region フィールド
		private DateTime _date;
		/// <summary>
		/// 日付を取得・設定します。
		/// </summary>
		public DateTime Date { get { return _date; } set { _date = value; } }

		/// <summary>
		/// The meter number is the only comparison key. Date does not take part, so readings on
		/// different dates for the same meter compare as 0.
		/// </summary>
		private int _meterNo;
		/// <summary>
		/// 電力量計番号
		/// </summary>
		[Debuggable(true, "電力量計番号")]
		public int MeterNo { get { return _meterNo; } set { _meterNo = value; } }

		/// <summary>
		/// Stored as int, so pulse counts above int.MaxValue cannot be held.
		/// </summary>
		private int _pulse;
		/// <summary>
		/// 電力量パルス数
		/// </summary>
		[Debuggable(true, "電力量パルス数")]
		public int Pulse { get { return _pulse; } set { _pulse = value; } }
		#endregion
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public WhmEntity() : this(0)	{ }
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public WhmEntity(int metorNo)
		{
			// Setting only the key makes an instance usable as a search probe.
			_meterNo = metorNo;
		}



		#region IComparable メンバ
		/// <summary>
		/// 現在のインスタンスと、指定したオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="obj">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			// Null and non-matching types raise ArgumentException.
			if(!(obj is WhmEntity)) throw new ArgumentException("obj");
			return CompareTo((WhmEntity)obj);
		}
		#endregion

		#region IComparable<WhmEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(WhmEntity other)
		{
			// Null arguments throw instead of sorting first.
			if (other == null) throw new ArgumentNullException("other");
			return MeterNo.CompareTo(other.MeterNo);
		}
		#endregion

	}
}
