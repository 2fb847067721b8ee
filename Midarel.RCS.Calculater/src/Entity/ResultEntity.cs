/*
 * Holds one aggregated result row for an air-conditioner line and a tenant over a date range. The
 * row carries operation times split into in-hours and out-of-hours parts, their ratios, power and
 * charge amounts, an exclusion flag and a sub-item object. The power total and the charge total
 * are not stored; each is summed from its two parts on every read. Default ordering compares No
 * and then TenantNo, while SortCompare gives a second ordering by server, interface, line address
 * and No. Equals compares the keys, the dates and every stored figure, and GetHashCode XORs the
 * same fields so that equal results hash alike.
 */
using System;
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 集計結果のエンティティクラス
	/// </summary>
	public class ResultEntity : BasicEntity, IComparable, IComparable<ResultEntity>, IEquatable<ResultEntity>
	{
		#region フィールド

		/// <summary>
		/// Takes no part in Equals, GetHashCode or either comparison, so two results that differ
		/// only in this flag count as equal.
		/// </summary>
		private bool _excludeFlag;
		/// <summary>
		/// 除外フラグ
		/// </summary>
		[Debuggable(true, "除外フラグ")]
		public bool ExcludeFlag { get { return _excludeFlag; } set { _excludeFlag = value; } }
		/// <summary>
		/// 空調機系統番号
		/// </summary>
		[Debuggable(true, "空調機系統番号")]
		public int No { get { return _no; } set { _no = value; } }
		/// <summary>
		/// Together with _tenantNo this forms the key that CompareTo orders by.
		/// </summary>
		private int _no;
		/// <summary>
		/// 集計開始日付
		/// </summary>
		[Debuggable(true, "集計開始日付")]
		public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }
		private DateTime _startDate;
		/// <summary>
		/// 集計終了日付
		/// </summary>
		[Debuggable(true, "集計終了日付")]
		public DateTime FinalDate { get { return _finalDate; } set { _finalDate = value; } }
		private DateTime _finalDate;
		/// <summary>
		/// ローカルサーバNo
		/// </summary>
		[Debuggable(true, "ローカルサーバNo")]
		public int LocalServerNo { get { return _localServerNo; } set { _localServerNo = value; } }
		private int _localServerNo;
		/// <summary>
		/// インターフェイスNo
		/// </summary>
		[Debuggable(true, "インターフェイスNo")]
		public int InterfaceNo { get { return _interfaceNo; } set { _interfaceNo = value; } }
		private int _interfaceNo;
		/// <summary>
		/// 系統番号
		/// </summary>
		[Debuggable(true, "系統番号")]
		public int LineAddress { get { return _lineAddress; } set { _lineAddress = value; } }
		private int _lineAddress;
		/// <summary>
		/// テナント番号
		/// </summary>
		[Debuggable(true, "テナント番号")]
		public int TenantNo { get { return _tenantNo; } set { _tenantNo = value; } }
		private int _tenantNo;
		/// <summary>
		/// 時間内：運転時間
		/// </summary>
		[Debuggable(true, "時間内：運転時間")]
		public float InTimeOperationTime { get { return _inTimeOperationTime; } set { _inTimeOperationTime = value; } }
		private float _inTimeOperationTime;
		/// <summary>
		/// 時間外：運転時間
		/// </summary>
		[Debuggable(true, "時間外：運転時間")]
		public float OutTimeOperationTime { get { return _outTimeOperationTime; } set { _outTimeOperationTime = value; } }
		private float _outTimeOperationTime;
		/// <summary>
		/// 合計値：運転時間
		/// </summary>
		[Debuggable(true, "合計値：運転時間")]
		public float TotalOperationTime { get { return _totalOperationTime; } set { _totalOperationTime = value; } }
		/// <summary>
		/// Stored on its own; unlike the power and charge totals, nothing here derives it from the
		/// in-hours and out-of-hours times.
		/// </summary>
		private float _totalOperationTime;
		/// <summary>
		/// 比率：時間内
		/// </summary>
		[Debuggable(true, "比率：時間内")]
		public float RatioInTime { get { return _ratioInTime; } set { _ratioInTime = value; } }
		/// <summary>
		/// The three ratios are kept exactly as assigned; this class never computes them.
		/// </summary>
		private float _ratioInTime;
		/// <summary>
		/// 比率：時間外
		/// </summary>
		[Debuggable(true, "比率：時間外")]
		public float RatioOutTime { get { return _ratioOutTime; } set { _ratioOutTime = value; } }
		private float _ratioOutTime;
		/// <summary>
		/// 比率：全時間
		/// </summary>
		[Debuggable(true, "比率：全時間")]
		public float RatioAllTime { get { return _ratioAllTime; } set { _ratioAllTime = value; } }
		private float _ratioAllTime;
		/// <summary>
		/// 時間内：電力量
		/// </summary>
		[Debuggable(true, "時間内：電力量")]
		public float InTimePower { get { return _inTimePower; } set { _inTimePower = value; } }
		/// <summary>
		/// This field and _outTimePower are summed by TotalTimePower on each read, e.g. 12.5 and
		/// 3.5 give 16.0.
		/// </summary>
		private float _inTimePower;
		/// <summary>
		/// 時間外：電力量
		/// </summary>
		[Debuggable(true, "時間外：電力量")]
		public float OutTimePower { get { return _outTimePower; } set { _outTimePower = value; } }
		private float _outTimePower;
		/// <summary>
		/// 合計値：電力量
		/// </summary>
		[Debuggable(true, "合計値：電力量")]
		public float TotalTimePower { get { return _inTimePower + _outTimePower; } }
		/// <summary>
		/// 時間内：課金
		/// </summary>
		[Debuggable(true, "時間内：課金")]
		public float InTimeExpence { get { return _inTimeExpence; } set { _inTimeExpence = value; } }
		/// <summary>
		/// This field and _outTimeExpence are summed by TotalTimeExpence on each read, so the total
		/// always tracks its parts.
		/// </summary>
		private float _inTimeExpence;
		/// <summary>
		/// 時間外：課金
		/// </summary>
		[Debuggable(true, "時間外：課金")]
		public float OutTimeExpence { get { return _outTimeExpence; } set { _outTimeExpence = value; } }
		private float _outTimeExpence;
		/// <summary>
		/// 合計値：課金
		/// </summary>
		[Debuggable(true, "合計値：課金")]
		public float TotalTimeExpence { get { return _inTimeExpence + _outTimeExpence; } }
		/// <summary>
		/// 集計CSV内サブ項目
		/// </summary>
		public ResultSubItemEntity SubItem { get { return _subItem; } set { _subItem = value; } }
		/// <summary>
		/// Created for every instance, so SubItem is non-null unless a caller assigns null; it is
		/// left out of Equals and GetHashCode.
		/// </summary>
		private ResultSubItemEntity _subItem = new ResultSubItemEntity();
		#endregion

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public ResultEntity()
			: this(0, 0)
		{ }

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public ResultEntity(int no, int tenantNo)
		{
			// The parameterless constructor passes 0 and 0 here. Every other field keeps its
			// default value: zero, false, or DateTime.MinValue.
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
			// A null argument fails the is test too, so both null and a foreign type throw
			// ArgumentException instead of returning a position.
			if (!(obj is ResultEntity)) throw new ArgumentException("obj");
			return CompareTo((ResultEntity)obj);
		}
		#endregion

		#region IComparable<ResultEntity> メンバ
		/// <summary>
		/// 現在のインスタンスと、指定した別のオブジェクトを比較し、並べ替え順序でのこれらの相対位置を示す値を返します。
		/// </summary>
		/// <param name="other">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int CompareTo(ResultEntity other)
		{
			if (other == null) throw new ArgumentNullException("other");

			// Sorts by No first, and TenantNo only breaks ties: (3,7) precedes (3,9), and (3,9)
			// precedes (4,1).
			int val = No.CompareTo(other.No);
			if (val != 0) return val;

			return TenantNo.CompareTo(other.TenantNo);
		}
		/// <summary>
		/// ローカルサーバNo、インターフェイスNo、系統番号、空調機系統番号の順に比較します。
		/// </summary>
		/// <param name="x">比較するオブジェクト。</param>
		/// <param name="y">比較する相手のオブジェクト。</param>
		/// <returns></returns>
		public int SortCompare(ResultEntity x, ResultEntity y)
		{
			// Reads only x and y, never the instance it is called on, so any instance can supply
			// it, for example as a Comparison<ResultEntity>.
			int val;

			val = x.LocalServerNo.CompareTo(y.LocalServerNo);
			if (val != 0) return val;

			val = x.InterfaceNo.CompareTo(y.InterfaceNo);
			if (val != 0) return val;

			val = x.LineAddress.CompareTo(y.LineAddress);
			if (val != 0) return val;

			// TenantNo is not part of this ordering, so two results with the same four keys but
			// different tenants compare as 0.
			return x.No.CompareTo(y.No);
		}
		#endregion

		#region IEquatable<ResultEntity> メンバー
		/// <summary>
		/// 現在のインスタンスが、指定したオブジェクトと等しいかどうかを示す値を返します。
		/// </summary>
		/// <param name="obj">比較する指定したオブジェクト。</param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Returns false for null or any other type without throwing, unlike CompareTo(object).
			if (!(obj is ResultEntity)) return false;
			return this.Equals((ResultEntity)obj);
		}
		/// <summary>
		/// 現在のインスタンスが、指定したオブジェクトと等しいかどうかを示す値を返します。
		/// </summary>
		/// <param name="other">比較する指定したオブジェクト。</param>
		/// <returns>現在のインスタンスが、指定したオブジェクトと等しい場合は true。そうでない場合は false。</returns>
		public bool Equals(ResultEntity other)
		{
			if (other == null) return false;

			// Equality covers far more than the sort key. Two results with the same No and
			// TenantNo but different dates or figures are unequal even though CompareTo returns 0.
			if (!No.Equals(other.No)) return false;
			if (!StartDate.Equals(other.StartDate)) return false;
			if (!FinalDate.Equals(other.FinalDate)) return false;

			if (!LocalServerNo.Equals(other.LocalServerNo)) return false;
			if (!InterfaceNo.Equals(other.InterfaceNo)) return false;
			if (!LineAddress.Equals(other.LineAddress)) return false;
			if (!TenantNo.Equals(other.TenantNo)) return false;

			// float.Equals is an exact match, so 0.1f and 0.10001f differ, while NaN equals NaN.
			if (!InTimeOperationTime.Equals(other.InTimeOperationTime)) return false;
			if (!OutTimeOperationTime.Equals(other.OutTimeOperationTime)) return false;
			if (!TotalOperationTime.Equals(other.TotalOperationTime)) return false;

			if (!RatioInTime.Equals(other.RatioInTime)) return false;
			if (!RatioOutTime.Equals(other.RatioOutTime)) return false;
			if (!RatioAllTime.Equals(other.RatioAllTime)) return false;

			// The two derived totals are not compared, because their parts are compared here.
			if (!InTimePower.Equals(other.InTimePower)) return false;
			if (!OutTimePower.Equals(other.OutTimePower)) return false;

			if (!InTimeExpence.Equals(other.InTimeExpence)) return false;
			if (!OutTimeExpence.Equals(other.OutTimeExpence)) return false;

			return true;
		}
		/// <summary>
		/// 現在のインスタンスのハッシュ関数として機能します。
		/// </summary>
		/// <returns>現在の <see cref="T:System.Object"/> のハッシュ コード。</returns>
		public override int GetHashCode()
		{
			// XORs exactly the fields that Equals compares, so equal results get equal hashes.
			// Because every field is settable, keep a result unchanged while it is a key in a
			// hash-based collection, or it will no longer be found.
			return No.GetHashCode()
				^ StartDate.GetHashCode()
				^ FinalDate.GetHashCode()
				^ LocalServerNo.GetHashCode()
				^ InterfaceNo.GetHashCode()
				^ LineAddress.GetHashCode()
				^ TenantNo.GetHashCode()
				^ InTimeOperationTime.GetHashCode()
				^ OutTimeOperationTime.GetHashCode()
				^ TotalOperationTime.GetHashCode()
				^ RatioInTime.GetHashCode()
				^ RatioOutTime.GetHashCode()
				^ RatioAllTime.GetHashCode()
				^ InTimePower.GetHashCode()
				^ OutTimePower.GetHashCode()
				^ InTimeExpence.GetHashCode()
				^ OutTimeExpence.GetHashCode();
		}
		#endregion
	}




}
