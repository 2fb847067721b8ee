/*
 * Holds one operation-record row keyed by indoor unit group number and tenant number. The row has
 * a start/stop count, a total run time, and for each of the in-hours and out-of-hours periods a
 * run time, compressor and fan run-time conversion values, and indoor and outdoor heater energized
 * times. Key renders the identity pair as text, CompareTo orders by the pair, and AllZero reports
 * whether every counter and time is zero. RptCollection finds entries by building a probe
 * RptEntity from the pair and binary-searching with this ordering.
 */
using System;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	///<summary>
	/// 運転実績データのEntityクラスです。
	/// </summary>
	public class RptEntity : BasicEntity, IComparable, IComparable<RptEntity>
	{
		/// <summary>
		/// Date, like RecordNo and the measured values, takes no part in Key or in ordering.
		/// </summary>
		private DateTime _date;
		/// <summary>
		/// 日付を取得・設定します。
		/// </summary>
		public DateTime Date { get { return _date; } set { _date = value; } }

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public string Key { get { return string.Format("{0}_{1}", _no, _tenantNo); } }

		/// <summary>
		/// 記録数を取得・設定します。
		/// </summary>
		public int RecordNo { get; set; }

		/// <summary>
		/// With _tenantNo this is the identity of the row. Key formats the pair as "no_tenantNo",
		/// e.g. 12 and 3 give "12_3", and CompareTo compares the two in that order.
		/// </summary>
		private int _no;
		/// <summary>
		/// 室内機グループ番号
		/// </summary>
		[Debuggable(true, "室内機グループ番号")]
		public int No { get { return _no; } set { _no = value; } }

		private int _tenantNo;
		/// <summary>
		/// テナント番号
		/// </summary>
		[Debuggable(true, "テナント番号")]
		public int TenantNo { get { return _tenantNo; } set { _tenantNo = value; } }

		/// <summary>
		/// The only integer measure, and the only one AllZero compares against an int 0.
		/// </summary>
		private int _stopCount;
		/// <summary>
		/// 発停回数
		/// </summary>
		[Debuggable(true, "発停回数")]
		public int StopCount { get { return _stopCount; } set { _stopCount = value; } }

		/// <summary>
		/// Kept on its own; nothing here makes it the sum of the in-hours and out-of-hours run
		/// times.
		/// </summary>
		private float _runTime;
		/// <summary>
		/// 運転時間
		/// </summary>
		[Debuggable(true, "運転時間")]
		public float RunTime { get { return _runTime; } set { _runTime = value; } }

		private float _inTimeRumTime;
		/// <summary>
		/// 時間内：運転時間
		/// </summary>
		[Debuggable(true, "時間内：運転時間")]
		public float InTimeRumTime { get { return _inTimeRumTime; } set { _inTimeRumTime = value; } }

		/// <summary>
		/// The conversion values and heater times are stored as supplied, with no range checks.
		/// </summary>
		private float _inTimeCompRunTimeConversion;
		/// <summary>
		/// 時間内：コンプ運転時間換算値
		/// </summary>
		[Debuggable(true, "時間内：コンプ運転時間換算値")]
		public float InTimeCompRunTimeConversion { get { return _inTimeCompRunTimeConversion; } set { _inTimeCompRunTimeConversion = value; } }

		private float _inTimeFanRunTimeConversion;
		/// <summary>
		/// 時間内：ファン運転時間換算値
		/// </summary>
		[Debuggable(true, "時間内：ファン運転時間換算値")]
		public float InTimeFanRunTimeConversion { get { return _inTimeFanRunTimeConversion; } set { _inTimeFanRunTimeConversion = value; } }

		private float _inTimeIndoorHeaterTime;
		/// <summary>
		/// 時間内：室内ヒータ通電時間
		/// </summary>
		[Debuggable(true, "時間内：室内ヒータ通電時間")]
		public float InTimeIndoorHeaterTime { get { return _inTimeIndoorHeaterTime; } set { _inTimeIndoorHeaterTime = value; } }

		private float _inTimeOutdoorHeaterTime;
		/// <summary>
		/// 時間内：室外ヒータ通電時間
		/// </summary>
		[Debuggable(true, "時間内：室外ヒータ通電時間")]
		public float InTimeOutdoorHeaterTime { get { return _inTimeOutdoorHeaterTime; } set { _inTimeOutdoorHeaterTime = value; } }

		private float _outTimeRunTime;
		/// <summary>
		/// 時間外：運転時間
		/// </summary>
		[Debuggable(true, "時間外：運転時間")]
		public float OutTimeRunTime { get { return _outTimeRunTime; } set { _outTimeRunTime = value; } }

		private float _outTimeCompRunTimeConversion;
		/// <summary>
		/// 時間外：コンプ運転時間換算値
		/// </summary>
		[Debuggable(true, "時間外：コンプ運転時間換算値")]
		public float OutTimeCompRunTimeConversion { get { return _outTimeCompRunTimeConversion; } set { _outTimeCompRunTimeConversion = value; } }

		private float _outTimeFanRunTimeConversion;
		/// <summary>
		/// 時間外：ファン運転時間換算値
		/// </summary>
		[Debuggable(true, "時間外：ファン運転時間換算値")]
		public float OutTimeFanRunTimeConversion { get { return _outTimeFanRunTimeConversion; } set { _outTimeFanRunTimeConversion = value; } }

		private float _outTimeIndoorHeaterTime;
		/// <summary>
		/// 時間外：室内ヒータ通電時間
		/// </summary>
		[Debuggable(true, "時間外：室内ヒータ通電時間")]
		public float OutTimeIndoorHeaterTime { get { return _outTimeIndoorHeaterTime; } set { _outTimeIndoorHeaterTime = value; } }

		private float _outTimeOutdoorHeaterTime;
		/// <summary>
		/// 時間外：室外ヒータ通電時間
		/// </summary>
		[Debuggable(true, "時間外：室外ヒータ通電時間")]
		public float OutTimeOutdoorHeaterTime { get { return _outTimeOutdoorHeaterTime; } set { _outTimeOutdoorHeaterTime = value; } }

		/// <summary>
		/// 全て０か判定します。
		/// </summary>
		public bool AllZero
		{
			// Checks the start/stop count and all eleven times but not Date, RecordNo, No or
			// TenantNo, so a default-built entity reports true.
			get
			{
				// Each float is tested for exact equality with 0.0f: 0.0001f gives false, -0.0f
				// counts as zero, and NaN gives false.
				return this.StopCount == 0
					&& 0.0f == this.RunTime
					&& 0.0f == this.InTimeRumTime
					&& 0.0f == this.InTimeCompRunTimeConversion
					&& 0.0f == this.InTimeFanRunTimeConversion
					&& 0.0f == this.InTimeIndoorHeaterTime
					&& 0.0f == this.InTimeOutdoorHeaterTime
					&& 0.0f == this.OutTimeRunTime
					&& 0.0f == this.OutTimeCompRunTimeConversion
					&& 0.0f == this.OutTimeFanRunTimeConversion
					&& 0.0f == this.OutTimeIndoorHeaterTime
					&& 0.0f == this.OutTimeOutdoorHeaterTime;
			}
		}
		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public RptEntity() : this(0, 0) { }
		/// <summary>
		/// 引数付きのコンストラクタです。
		/// </summary>
		public RptEntity(int no, int tenantNo)
		{
			// Only the identity pair is set, which is all a search probe needs; every measure
			// starts at zero.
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
			// Null also fails the is test, so null and foreign types both throw ArgumentException.
			if(!(obj is RptEntity)) throw new ArgumentException("obj");
			return CompareTo((RptEntity)obj);
		}
		#endregion

		#region IComparable<RptEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(RptEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");

			// No decides first and TenantNo breaks ties, e.g. (5,2) before (5,4) before (6,0).
			int val = No.CompareTo(other.No);
			if (val != 0) return val;

			return TenantNo.CompareTo(other.TenantNo);
		}
		#endregion

	}
}
