/*
 * Holds the apportioning data for one air-conditioner line and tenant. It stores in-hours,
 * out-of-hours and total operation times, and for each period the coefficients for indoor unit,
 * indoor heater, outdoor unit and outdoor heater. It also owns two collections of per-meter
 * coefficient sums, one for indoor meters and one for outdoor meters. Entities order by No and
 * then TenantNo, which is the key SumAnbunDataCollection.GetEntity searches on.
 */
using System;
using Midarel.RCS.Attribute;
namespace Midarel.RCS.Entity
{
	///<summary>
	/// SumAnbunDataテーブルにアクセスする為のEntityクラスです。
	/// </summary>
	public class SumAnbunDataEntity : BasicEntity, IComparable, IComparable<SumAnbunDataEntity>
	{
		#region フィールド

		/// <summary>
		/// With _tenantNo this forms the identity that CompareTo and collection lookups use.
		/// </summary>
		private int _no;
		/// <summary>
		/// 空調機系統番号
		/// </summary>
		[Debuggable(true, "空調機系統番号")]
		public int No { get { return _no; } set { _no = value; } }
		/// <summary>
		/// TenantNo has no setter, so the constructor is the only place it is set; to change
		/// tenant, build a new entity.
		/// </summary>
		private int _tenantNo;
		/// <summary>
		/// テナント番号
		/// </summary>
		[Debuggable(true, "テナント番号")]
		public int TenantNo { get { return _tenantNo; } }
		private float _inTimeOperationTime;
		/// <summary>
		/// 時間内：運転時間
		/// </summary>
		[Debuggable(true, "時間内：運転時間")]
		public float InTimeOperationTime { get { return _inTimeOperationTime; } set { _inTimeOperationTime = value; } }
		private float _outTimeOperationTime;
		/// <summary>
		/// 時間外：運転時間
		/// </summary>
		[Debuggable(true, "時間外：運転時間")]
		public float OutTimeOperationTime { get { return _outTimeOperationTime; } set { _outTimeOperationTime = value; } }
		/// <summary>
		/// Stored independently; nothing here computes it from the in-hours and out-of-hours times.
		/// </summary>
		private float _totalOperationTime;
		/// <summary>
		/// 合計値：運転時間
		/// </summary>
		[Debuggable(true, "合計値：運転時間")]
		public float TotalOperationTime { get { return _totalOperationTime; } set { _totalOperationTime = value; } }
		/// <summary>
		/// These eight coefficients, four per period, are kept as assigned with no checks or
		/// relation between them.
		/// </summary>
		private float _inTimeIndoor;
		/// <summary>
		/// 時間内：室内機按分計数
		/// </summary>
		[Debuggable(true, "時間内：室内機按分計数")]
		public float InTimeIndoor { get { return _inTimeIndoor; } set { _inTimeIndoor = value; } }
		private float _inTimeIndoorHeater;
		/// <summary>
		/// 時間内：室内ヒータ按分係数
		/// </summary>
		[Debuggable(true, "時間内：室内ヒータ按分係数")]
		public float InTimeIndoorHeater { get { return _inTimeIndoorHeater; } set { _inTimeIndoorHeater = value; } }
		private float _inTimeOutdoor;
		/// <summary>
		/// 時間内：室外機按分計数
		/// </summary>
		[Debuggable(true, "時間内：室外機按分計数")]
		public float InTimeOutdoor { get { return _inTimeOutdoor; } set { _inTimeOutdoor = value; } }
		private float _inTimeOutdoorHeater;
		/// <summary>
		/// 時間内：室外ヒータ按分係数
		/// </summary>
		[Debuggable(true, "時間内：室外ヒータ按分係数")]
		public float InTimeOutdoorHeater { get { return _inTimeOutdoorHeater; } set { _inTimeOutdoorHeater = value; } }
		private float _outTimeIndoor;
		/// <summary>
		/// 時間外：室内機按分係数
		/// </summary>
		[Debuggable(true, "時間外：室内機按分計数")]
		public float OutTimeIndoor { get { return _outTimeIndoor; } set { _outTimeIndoor = value; } }
		private float _outTimeIndoorHeater;
		/// <summary>
		/// 時間外：室内ヒータ按分係数
		/// </summary>
		[Debuggable(true, "時間外：室内ヒータ按分係数")]
		public float OutTimeIndoorHeater { get { return _outTimeIndoorHeater; } set { _outTimeIndoorHeater = value; } }
		private float _outTimeOutdoor;
		/// <summary>
		/// 時間外：室外機按分計数
		/// </summary>
		[Debuggable(true, "時間外：室外機按分計数")]
		public float OutTimeOutdoor { get { return _outTimeOutdoor; } set { _outTimeOutdoor = value; } }
		private float _outTimeOutdoorHeater;
		/// <summary>
		/// 時間外：室外ヒータ按分係数
		/// </summary>
		[Debuggable(true, "時間外：室外ヒータ按分係数")]
		public float OutTimeOutdoorHeater { get { return _outTimeOutdoorHeater; } set { _outTimeOutdoorHeater = value; } }

		/// <summary>
		/// Each entity starts with its own empty collection, so the getter returns null only if a
		/// caller assigns null. The setter replaces the whole collection instead of merging into
		/// it.
		/// </summary>
		private SumAnbunMetorCollection _sumAnbunMetorIndoorCollection = new SumAnbunMetorCollection();
		/// <summary>
		/// 室内機電力量計コレクション
		/// </summary>
		public SumAnbunMetorCollection SumAnbunMetorIndoorCollection { get { return _sumAnbunMetorIndoorCollection; } set { _sumAnbunMetorIndoorCollection = value; } }

		/// <summary>
		/// Outdoor meters live in a collection separate from the indoor one, and each is searched
		/// on its own by meter number.
		/// </summary>
		private SumAnbunMetorCollection _sumAnbunMetorOutdoorCollection = new SumAnbunMetorCollection();
		/// <summary>
		/// 室外機電力量計コレクション
		/// </summary>
		public SumAnbunMetorCollection SumAnbunMetorOutdoorCollection { get { return _sumAnbunMetorOutdoorCollection; } set { _sumAnbunMetorOutdoorCollection = value; } }
		#endregion

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunDataEntity()
			: this(0, 0)
		{ }

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public SumAnbunDataEntity(int no, int tenantNo)
		{
			// A default-built entity has No 0 and TenantNo 0, with all coefficients and times at
			// zero.
			_no = no;
			_tenantNo = tenantNo;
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
			if(!(obj is SumAnbunDataEntity)) throw new ArgumentException("obj");
			return CompareTo((SumAnbunDataEntity)obj);
		}
		#endregion

		#region IComparable<SumAnbunDataEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(SumAnbunDataEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");

			// No decides first and TenantNo breaks ties, e.g. (2,9) sorts before (3,1).
			int val = No.CompareTo(other.No);
			if (val != 0) return val;

			return TenantNo.CompareTo(other.TenantNo);
		}
		#endregion

	}




}
