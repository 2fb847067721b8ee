namespace Midarel.RCS.Controls
{
	/// <summary>
	/// カレンダーの選択モードを表します。
	/// </summary>
	public enum CalendarMode
	{
		/// <summary>一日だけ選択できます。</summary>
		Single,

		/// <summary>複数の日を選択できます。</summary>
		Multiple,
	}
}
