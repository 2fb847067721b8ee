namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 確認ダイアログの結果を表します。
    /// </summary>
    /// <typeparam name="T">確認結果に付随する内容の型。</typeparam>
    public class Confirmation<T>
    {
        /// <summary>
        /// 確定されたかどうかを取得または設定します。
        /// </summary>
        public bool Confirmed { get; set; }

        /// <summary>
        /// 確認結果に付随する内容を取得または設定します。
        /// </summary>
        public T Content { get; set; }

        /// <summary>
        /// タイトルを取得または設定します。
        /// </summary>
        public string Title { get; set; }
    }
}
