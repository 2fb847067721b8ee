/*
 * Holds per-meter sums of apportioning coefficients for the in-hours and out-of-hours periods,
 * each with a separate heater sum. SumAnbunDataEntity keeps these in its indoor and outdoor
 * collections. Entities order by MetorNo alone, the key SumAnbunMetorCollection searches on.
 */
using System;
using Midarel.RCS.Attribute;
namespace Midarel.RCS.Entity
{
	///<summary>
	/// SumAnbunMetorテーブルにアクセスする為のEntityクラスです。
	/// </summary>
	public class SumAnbunMetorEntity : BasicEntity, IComparable, IComparable<SumAnbunMetorEntity>
	{
		#region フィールド
		/// <summary>
		/// The only field used for ordering and lookup; the four sums play no part in either.
		/// </summary>
		private int _metorNo;
		/// <summary>
		/// 電力量計番号
		/// </summary>
		[Debuggable(true, "電力量計番号")]
		public int MetorNo { get { return _metorNo; } set { _metorNo = value; } }
		/// <summary>
		/// The four sums are stored as assigned; nothing here accumulates them.
		/// </summary>
		private float _totalInTime;
		/// <summary>
		/// 時間内：按分係数合計値
		/// </summary>
		[Debuggable(true, "時間内：按分係数合計値")]
		public float TotalInTime { get { return _totalInTime; } set { _totalInTime = value; } }
		private float _totalInTimeHeater;
		/// <summary>
		/// 時間内：ヒータ按分係数合計値
		/// </summary>
		[Debuggable(true, "時間内：ヒータ按分係数合計値")]
		public float TotalInTimeHeater { get { return _totalInTimeHeater; } set { _totalInTimeHeater = value; } }
		private float _totalOutTime;
		/// <summary>
		/// 時間外：按分計数合計値
		/// </summary>
		[Debuggable(true, "時間外：按分計数合計値")]
		public float TotalOutTime { get { return _totalOutTime; } set { _totalOutTime = value; } }
		private float _totalOutTimeHeater;
		/// <summary>
		/// 時間外：ヒータ按分計数合計値
		/// </summary>
		[Debuggable(true, "時間外：ヒータ按分係数合計値")]
		public float TotalOutTimeHeater { get { return _totalOutTimeHeater; } set { _totalOutTimeHeater = value; } }
		#endregion

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunMetorEntity()
			: this(0)
		{ }
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunMetorEntity(int metorNo)
		{
			// Only the meter number is set, so every sum starts at zero, which is also all a
			// search probe needs.
			_metorNo = metorNo;
		}


		#region IComparable メンバ
		/// <summary>
		/// 現在のインスタンスと、指定したオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="obj">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			// Null fails the is test as well, so null and foreign types both throw
			// ArgumentException.
			if(!(obj is SumAnbunMetorEntity)) throw new ArgumentException("obj");
			return CompareTo((SumAnbunMetorEntity)obj);
		}
		#endregion

		#region IComparable<SumAnbunMetorEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(SumAnbunMetorEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");
			// Compares numerically, so meter 4 sorts before meter 10.
			return MetorNo.CompareTo(other.MetorNo);
		}
		#endregion

	}
}
