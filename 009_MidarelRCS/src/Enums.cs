namespace Midarel.RCS
{
	/// <summary>
	/// 按分モード
	/// </summary>
	public enum AnbunModes : int
	{
		/// <summary>
		/// 要求能力
		/// </summary>
		RequestCapacity = 1,

		/// <summary>
		/// 運転時間
		/// </summary>
		OperationTime = 2,
	}

	/// <summary>
	/// ユニット種別
	/// </summary>
	public enum DefUnitType : int
	{
		/// <summary>
		/// マルチ
		/// </summary>
		Multi = 0,

		/// <summary>
		/// カスタム
		/// </summary>
		Custom = 1,

		/// <summary>
		/// マルチ(内部用)
		/// </summary>
		MultiForInternal = 10,

		/// <summary>
		/// カスタム(内部用)
		/// </summary>
		CustomForInternal = 11,

		/// <summary>
		/// 熱交換
		/// </summary>
		HeatExchange = 5,

		/// <summary>
		/// インターフェイス
		/// </summary>
		Interface = 6,
	}

	/// <summary>
	/// 読込方法
	/// </summary>
	public enum ReadMethod : int
	{
		/// <summary>
		/// 必須
		/// </summary>
		Must = 0,

		/// <summary>
		/// 任意
		/// </summary>
		Option = 1,
	}

	/// <summary>
	/// シート種別
	/// </summary>
	public enum SheetType : int
	{
		/// <summary>
		/// 月報
		/// </summary>
		Gepou = 0,

		/// <summary>
		/// ブロック
		/// </summary>
		Block = 1,

		/// <summary>
		/// ライン
		/// </summary>
		Line = 2,
	}

	/// <summary>
	/// 時間集計の方法
	/// </summary>
	public enum TimeCalculationMethod : int
	{
		/// <summary>
		/// 平均
		/// </summary>
		Average = 1,

		/// <summary>
		/// 合計
		/// </summary>
		Sum = 2,
	}
}
