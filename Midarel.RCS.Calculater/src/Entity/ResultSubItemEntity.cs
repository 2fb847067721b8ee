/*
 * Carries the sub-items of one aggregated result: in-hours and out-of-hours totals, four
 * calculation values for each period, and a group number. It is a plain property holder;
 * ResultEntity creates one for each result through its SubItem property, and nothing here
 * computes, checks or relates the values. Every value starts at zero until a caller assigns it.
 */
using Midarel.RCS.Attribute;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 集計結果サブ項目のエンティティクラス
	/// </summary>
	public class ResultSubItemEntity : BasicEntity
	{
		#region フィールド
		/// <summary>
		/// 時間内の合計値
		/// </summary>
		[Debuggable(true, "時間内の合計値")]
		public float InTimeTotal { get { return _inTimeTotal; } set { _inTimeTotal = value; } }
		/// <summary>
		/// The two totals are stored as given; nothing here keeps them equal to any sum of the
		/// calculation values.
		/// </summary>
		private float _inTimeTotal;
		/// <summary>
		/// 時間外の合計値
		/// </summary>
		[Debuggable(true, "時間外の合計値")]
		public float OutTimeTotal { get { return _outTimeTotal; } set { _outTimeTotal = value; } }
		/// <summary>
		/// The explicit 0 is the same default that every other float field here gets implicitly.
		/// </summary>
		private float _outTimeTotal = 0;
		/// <summary>
		/// 時間内・計算用データ１
		/// </summary>
		[Debuggable(true, "時間内・計算用データ１")]
		public float InTimeCalculateData1 { get { return _inTimeCalculateData1; } set { _inTimeCalculateData1 = value; } }
		/// <summary>
		/// Each numbered calculation value, in-hours and out-of-hours alike, is an independent slot
		/// with no range check and no link to the other slots.
		/// </summary>
		private float _inTimeCalculateData1;
		/// <summary>
		/// 時間内・計算用データ２
		/// </summary>
		[Debuggable(true, "時間内・計算用データ２")]
		public float InTimeCalculateData2 { get { return _inTimeCalculateData2; } set { _inTimeCalculateData2 = value; } }
		private float _inTimeCalculateData2;
		/// <summary>
		/// 時間内・計算用データ３
		/// </summary>
		[Debuggable(true, "時間内・計算用データ３")]
		public float InTimeCalculateData3 { get { return _inTimeCalculateData3; } set { _inTimeCalculateData3 = value; } }
		private float _inTimeCalculateData3;
		/// <summary>
		/// 時間内・計算用データ４
		/// </summary>
		[Debuggable(true, "時間内・計算用データ４")]
		public float InTimeCalculateData4 { get { return _inTimeCalculateData4; } set { _inTimeCalculateData4 = value; } }
		private float _inTimeCalculateData4;
		/// <summary>
		/// 時間外・計算用データ１
		/// </summary>
		[Debuggable(true, "時間外・計算用データ１")]
		public float OutTimeCalculateData1 { get { return _outTimeCalculateData1; } set { _outTimeCalculateData1 = value; } }
		private float _outTimeCalculateData1;
		/// <summary>
		/// 時間外・計算用データ２
		/// </summary>
		[Debuggable(true, "時間外・計算用データ２")]
		public float OutTimeCalculateData2 { get { return _outTimeCalculateData2; } set { _outTimeCalculateData2 = value; } }
		private float _outTimeCalculateData2;
		/// <summary>
		/// 時間外・計算用データ３
		/// </summary>
		[Debuggable(true, "時間外・計算用データ３")]
		public float OutTimeCalculateData3 { get { return _outTimeCalculateData3; } set { _outTimeCalculateData3 = value; } }
		private float _outTimeCalculateData3;
		/// <summary>
		/// 時間外・計算用データ４
		/// </summary>
		[Debuggable(true, "時間外・計算用データ４")]
		public float OutTimeCalculateData4 { get { return _outTimeCalculateData4; } set { _outTimeCalculateData4 = value; } }
		private float _outTimeCalculateData4;
		/// <summary>
		/// グループ番号
		/// </summary>
		public int DivisionNo { get { return _divisionNo; } set { _divisionNo = value; } }
		/// <summary>
		/// DivisionNo is the only property in this class without a Debuggable attribute.
		/// </summary>
		private int _divisionNo;
		#endregion
	}
}
