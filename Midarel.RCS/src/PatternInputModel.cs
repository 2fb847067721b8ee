namespace Midarel.RCS
{
	/// <summary>
	/// 料金パターン編集ダイアログの入力内容です。開始と終了の時刻、および入力が確定されたかどうかを表します。
	/// </summary>
	public class PatternInputModel
	{
		/// <summary>
		/// 開始時を取得または設定します。
		/// </summary>
		public int StartHour { get; set; }

		/// <summary>
		/// 開始分を取得または設定します。
		/// </summary>
		public int StartMin { get; set; }

		/// <summary>
		/// 終了時を取得または設定します。
		/// </summary>
		public int EndHour { get; set; }

		/// <summary>
		/// 終了分を取得または設定します。
		/// </summary>
		public int EndMin { get; set; }

		/// <summary>
		/// ダイアログで入力が確定された（OK で閉じられた）かどうかを取得または設定します。
		/// </summary>
		public bool IsEdited { get; set; }
	}
}
