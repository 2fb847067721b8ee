namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 確認画面の情報を定義するクラスです。
    /// </summary>
    /// <typeparam name="T">確認の対象となるインスタンスの型を指定します。</typeparam>
    public class Confirmation<T>
    {
        /// <summary>
        /// 確認の結果を取得または設定します。
        /// </summary>
        public bool Confirmed { get; set; }

        /// <summary>
        /// 確認の対象となるインスタンスを取得または設定します。
        /// </summary>
        public T Content { get; set; }

        /// <summary>
        /// 確認画面のタイトルを取得または設定します。
        /// </summary>
        public string Title { get; set; }
    }
}
