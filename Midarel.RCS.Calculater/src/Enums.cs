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

		/// <summary>
		/// 通常(インターフェース制御方式: AC_MAPのユニット種類2)
		/// </summary>
		Normal = 2,

		/// <summary>
		/// ビル用マルチグループ(インターフェース制御方式: AC_MAPのユニット種類3)
		/// </summary>
		BuildingMultiGroup = 3,
	}

	/// <summary>
	/// 電力種別(NO_USE_PULSECOUNTER_SETTINGの添字)
	/// </summary>
	public enum DefPowerType : int
	{
		/// <summary>
		/// 時間外(按分合計を回線ごとに持つか: 1で回線ごと)
		/// </summary>
		OutTime = 1,

		/// <summary>
		/// 時間内(1:時間内外 2:時間内のみ 3:時間外のみ)
		/// </summary>
		InTime = 2,

		/// <summary>
		/// 室内機(1:室内外 2:室内機のみ 3:室外機のみ)
		/// </summary>
		IndoorUnit = 3,
	}

	/// <summary>
	/// 推定電力の演算区分(NO_USE_PULSECOUNTER_SETTINGの値)
	/// </summary>
	public enum DefCalcEnergyType : int
	{
		/// <summary>
		/// 優先(回線ごとに集計する)
		/// </summary>
		Priority = 1,

		/// <summary>
		/// 対象なし(時間内のみ・室内機のみの時、時間外・室外機は演算しない)
		/// </summary>
		Nothing = 2,

		/// <summary>
		/// 処理対象(時間外のみ・室外機のみの時、時間内・室内機は演算しない)
		/// </summary>
		ProcessingTarget = 3,

		/// <summary>
		/// 融合モード(ANBUN_MODE: 運転時間で按分する)
		/// </summary>
		Bridge = 2,
	}

	/// <summary>
	/// 電力量計の集計方法(SUM_PLS)
	/// </summary>
	public enum DefPLS : int
	{
		/// <summary>
		/// 親メータ(全ての電力量計を電力量計番号1で合算する)
		/// </summary>
		PLS_MAIN = 2,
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
