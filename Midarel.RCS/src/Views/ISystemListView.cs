
namespace Midarel.RCS.Views
{
    using Presenter;
    using ViewModels;

    /// <summary>
    /// システム登録画面インターフェイス
    /// </summary>
    public interface ISystemListView : ISettingListView, IManuallyRunnableView
    {
        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="viewModel">ViewModel。</param>
        void ShowViewModel(SystemListViewModel viewModel);

        /// <summary>
        /// 登録ビューを表示させ、OKを押したら、登録を確定させます。
        /// </summary>
        bool ShowCreateDialog();

        /// <summary>
        /// 編集ビューを表示させます。
        /// </summary>
        bool ShowEditDialog(SystemSettingViewModel setting);

        /// <summary>
        /// ユーザの削除許可を確認します。
        /// </summary>
        bool IsAllowedDeletion();

        /// <summary>
        /// 表示項目を設定します。
        /// </summary>
        void SetItemAppearance(SystemListItemViewModel appearance);

        /// <summary>
        /// ドロップダウンリストを設定します。
        /// </summary>
        void SetValueList(ValueListViewModel systemTypeViewModel, ValueListViewModel modelTypeViewModel);

        /// <summary>
        /// 選択項目を未選択に設定
        /// </summary>
        void ResetSelectedStatus();

        /// <summary>
        /// 登録完了
        /// </summary>
        void EndRegister(bool isChanged);
    }
}
