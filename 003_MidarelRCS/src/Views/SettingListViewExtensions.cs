/*
 * Lets any ISettingListView end itself. When the view is a Windows Forms Form it is closed, and
 * any other implementation is left untouched.
 */
namespace Midarel.RCS.Views
{
    using valriviaFramework.UI.Forms;

    /// <summary>
    /// ISettingListViewの拡張メソッドを定義します。
    /// </summary>
    /// <remarks>
    /// <para>見直しが必要な拡張メソッドが存在する場合は、インターフェースへの定義を推奨します。</para>
    /// </remarks>
    public static class SettingListViewExtensions
    {
        /// <summary>
        /// [Event☆]設定一覧終了処理要求を行います。
        /// </summary>
        /// <param name="view"></param>
        public static void EndSetting(this ISettingListView view)
        {
            System.Windows.Forms.Form form = view as System.Windows.Forms.Form;
            // A null view also yields null here, so Close is skipped.
            if (form != null)
            {
                form.Close();
            }
        }
    }
}
