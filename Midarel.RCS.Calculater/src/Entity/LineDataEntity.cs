using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity{
	/// <summary>
	/// Running times, calculation values, totals and ratios for one air-conditioner line and
	/// tenant. The default order is by No and then TenantNo, while SortCompare gives the order by server,
	/// interface and address.
	/// </summary>
	public class LineDataEntity : BasicEntity, System.IComparable, System.IComparable<LineDataEntity> {
		#region Fields
		private int _no;
		private int _localServerNo;
		private int _interfaceNo;
		private int _lineAddress;
		private int _tenantNo;
		private int _inTimeOperationTime;
		private int _outTimeOperationTime;
		private int _totalOperationTime;
        private double _inTimeCalculateData1;
        private double _inTimeCalculateData2;
        private double _inTimeCalculateData3;
        private double _inTimeCalculateData4;
        private double _outTimeCalculateData1;
        private double _outTimeCalculateData2;
        private double _outTimeCalculateData3;
        private double _outTimeCalculateData4;
        private double _inTimeTotal;
        private double _outTimeTotal;
        private int _divisionNo;
        private double _ratioInTime;
        private double _ratioOutTime;
        private double _ratioAllTime;

		#endregion Fields

		#region Properties

		/// <summary>
		/// 空調機系統番号
		/// </summary>
		[Attribute.Debuggable(true,"空調機系統番号")]
		 public int No{
			get{ return _no; }
			set{ _no = value; }
		}

		/// <summary>
		/// ローカルサーバNo
		/// </summary>
		[Attribute.Debuggable(true,"ローカルサーバNo")]
		 public int LocalServerNo{
			get{ return _localServerNo; }
			set{ _localServerNo = value; }
		}

		/// <summary>
		/// インターフェイスNo
		/// </summary>
		[Attribute.Debuggable(true,"インターフェイスNo")]
		 public int InterfaceNo{
			get{ return _interfaceNo; }
			set{ _interfaceNo = value; }
		}

		/// <summary>
		/// 系統番号
		/// </summary>
		[Attribute.Debuggable(true,"系統番号")]
		 public int LineAddress{
			get{ return _lineAddress; }
			set{ _lineAddress = value; }
		}

		/// <summary>
		/// テナント番号
		/// </summary>
		[Attribute.Debuggable(true,"テナント番号")]
		 public int TenantNo{
			get{ return _tenantNo; }
			set{ _tenantNo = value; }
		}

		/// <summary>
		/// 時間内運転時間
		/// </summary>
		[Attribute.Debuggable(true,"時間内運転時間")]
		 public int InTimeOperationTime{
			get{ return _inTimeOperationTime; }
			set{ _inTimeOperationTime = value; }
		}

		/// <summary>
		/// 時間外運転時間
		/// </summary>
		[Attribute.Debuggable(true,"時間外運転時間")]
		 public int OutTimeOperationTime{
			get{ return _outTimeOperationTime; }
			set{ _outTimeOperationTime = value; }
		}

		/// <summary>
		/// 総運転時間
		/// </summary>
		[Attribute.Debuggable(true,"総運転時間")]
		 public int TotalOperationTime{
			get{ return _totalOperationTime; }
			set{ _totalOperationTime = value; }
		}

		/// <summary>
		/// 時間内・計算用データ１
		/// </summary>
		[Attribute.Debuggable(true,"時間内・計算用データ１")]
		 public double InTimeCalculateData1{
			get{ return _inTimeCalculateData1; }
			set{ _inTimeCalculateData1 = value; }
		}

		/// <summary>
		/// 時間内・計算用データ２
		/// </summary>
		[Attribute.Debuggable(true,"時間内・計算用データ２")]
		 public double InTimeCalculateData2{
			get{ return _inTimeCalculateData2; }
			set{ _inTimeCalculateData2 = value; }
		}

		/// <summary>
		/// 時間内・計算用データ３
		/// </summary>
		[Attribute.Debuggable(true,"時間内・計算用データ３")]
		 public double InTimeCalculateData3{
			get{ return _inTimeCalculateData3; }
			set{ _inTimeCalculateData3 = value; }
		}

		/// <summary>
		/// 時間内・計算用データ４
		/// </summary>
		[Attribute.Debuggable(true,"時間内・計算用データ４")]
		 public double InTimeCalculateData4{
			get{ return _inTimeCalculateData4; }
			set{ _inTimeCalculateData4 = value; }
		}

		/// <summary>
		/// 時間外・計算用データ１
		/// </summary>
		[Attribute.Debuggable(true,"時間外・計算用データ１")]
		 public double OutTimeCalculateData1{
			get{ return _outTimeCalculateData1; }
			set{ _outTimeCalculateData1 = value; }
		}

		/// <summary>
		/// 時間外・計算用データ２
		/// </summary>
		[Attribute.Debuggable(true,"時間外・計算用データ２")]
		 public double OutTimeCalculateData2{
			get{ return _outTimeCalculateData2; }
			set{ _outTimeCalculateData2 = value; }
		}

		/// <summary>
		/// 時間外・計算用データ３
		/// </summary>
		[Attribute.Debuggable(true,"時間外・計算用データ３")]
		 public double OutTimeCalculateData3{
			get{ return _outTimeCalculateData3; }
			set{ _outTimeCalculateData3 = value; }
		}

		/// <summary>
		/// 時間外・計算用データ４
		/// </summary>
		[Attribute.Debuggable(true,"時間外・計算用データ４")]
		 public double OutTimeCalculateData4{
			get{ return _outTimeCalculateData4; }
			set{ _outTimeCalculateData4 = value; }
		}

	    /// <summary>
	    /// 時間内の合計値
	    /// </summary>
	    [Attribute.Debuggable(true, "時間内の合計値")]
	    public double InTimeTotal {
	        get { return _inTimeTotal; }
	        set { _inTimeTotal = value; }
	    }

	    /// <summary>
	    /// 時間外の合計値
	    /// </summary>
	    [Attribute.Debuggable(true, "時間外の合計値")]
	    public double OutTimeTotal {
	        get { return _outTimeTotal; }
	        set { _outTimeTotal = value; }
	    }

	    /// <summary>
        /// 比率算出区分
        /// 0: Interval endのデータをそのまま使用
        /// 1: Interval start記録に隣接するInterval endを使用
	    /// </summary>
	    public int DivisionNo {
            get { return _divisionNo; }
            set{ _divisionNo = value; }
	    }

	    /// <summary>
	    /// 比率：時間内
	    /// </summary>
	    [Attribute.Debuggable(true, "比率：時間内")]
	    public double RatioInTime {
	        get { return _ratioInTime; }
	        set { _ratioInTime = value; }
	    }

	    /// <summary>
	    /// 比率：時間外
	    /// </summary>
	    [Attribute.Debuggable(true, "比率：時間外")]
	    public double RatioOutTime {
	        get { return _ratioOutTime; }
	        set { _ratioOutTime = value; }
	    }

	    /// <summary>
	    /// 比率：全時間
	    /// </summary>
	    [Attribute.Debuggable(true, "比率：全時間")]
	    public double RatioAllTime {
	        get { return _ratioAllTime; }
	        set { _ratioAllTime = value; }
	    }
		#endregion Properties

		/// <summary>
		/// LineDataEntityのインスタンスを生成します
		/// </summary>
		public LineDataEntity() : this(0,0) { }

		/// <summary>
		/// LineDataEntityのインスタンスを生成します
		/// </summary>
		/// <param name="no">系統番号</param>
		/// <param name="tenantNo">テナント番号</param>
		public LineDataEntity(int no, int tenantNo) {
			// Every numeric field is set to zero explicitly, so a search key made here carries no
			// values beyond No and TenantNo.
			this._no = no;
			this._tenantNo = tenantNo;
			_localServerNo = 0;
			_interfaceNo = 0;
			_lineAddress = 0;
			_inTimeOperationTime = 0;
			_outTimeOperationTime = 0;
			_totalOperationTime = 0;
			_inTimeCalculateData1 = 0;			//時間内計算値１
			_inTimeCalculateData2 = 0;			//時間内計算値２
			_inTimeCalculateData3 = 0;			//時間内計算値３
			_inTimeCalculateData4 = 0;			//時間内計算値４
			_outTimeCalculateData1 = 0;			//時間外計算値１
			_outTimeCalculateData2 = 0;			//時間外計算値２
			_outTimeCalculateData3 = 0;			//時間外計算値３
			_outTimeCalculateData4 = 0;			//時間外計算値４
            _inTimeTotal = 0;
            _outTimeTotal = 0;
            _divisionNo = 0;
            _ratioInTime = 0;
            _ratioOutTime = 0;
            _ratioAllTime = 0;
			
		}

		#region 比較演算子実装
		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、へ相対値を示す符号付き整数を返します。
		/// </summary>
		/// <param name="obj">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(object obj) {
			if (obj is LineDataEntity)
				return this.CompareTo((LineDataEntity)obj);
			else
				throw new ArgumentException("obj");
		}

		/// <summary>
		/// このインスタンスと指定したオブジェクトを比較し、関係を示す符号付き整数を返します。
		/// </summary>
		/// <param name="other">比較対象オブジェクト</param>
		/// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
		public int CompareTo(LineDataEntity other) {
			if (other == null)
				throw new ArgumentNullException("other");

			// TenantNo is compared after No, so entries that differ only by tenant are kept apart
			// when sorting and searching.
			int result = this.No.CompareTo(other.No);
			if (result != 0)
				return result;
			return this.TenantNo.CompareTo(other.TenantNo);
		}

        /// <summary>
        /// 系統運転時間集計処理用の比較メソッド
        /// </summary>
        /// <param name="x">LineDataEntity型のインスタンス1</param>
        /// <param name="y">LineDataEntity型のインスタンス2</param>
        /// <returns>ソート順で前後の場合はマイナス値。同じ場合は0。後ろの場合はプラス値。</returns>
        public int SortCompare(LineDataEntity x,LineDataEntity y){
            int result = 0;

            // A null x or y raises NullReferenceException here.
            result = x.LocalServerNo.CompareTo(y.LocalServerNo);
            if(result != 0)
                return result;

            result = x.InterfaceNo.CompareTo(y.InterfaceNo);
            if(result != 0)
                return result;

            result = x.LineAddress.CompareTo(y.LineAddress);
            if(result != 0)
                return result;
            // The final key is No, so lines sharing server, interface and address come out in line
            // number order.
            result = x.No.CompareTo(y.No);

            return result;
        }

		#endregion 比較演算子実装


	}
}
