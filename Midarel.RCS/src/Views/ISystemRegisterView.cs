using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// システム登録画面インターフェイス
    /// </summary>
    public interface ISystemRegisterView : ISettingRegisterView, IManuallyRunnableView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="viewModel">ViewModel。</param>
        void ShowViewModel(SystemRegisterViewModel viewModel);

        /// <summary>
        /// 料金種別詳細ダイアログを表示し、OKが押下された場合は設定の内容を返します。
        /// </summary>
        bool ShowUnitPriceDialog(ChargingUnitPriceViewModel viewModel);

        /// <summary>
        /// システムタイプドロップダウンリストを設定します。
        /// </summary>
        void SetSystemTypeList(ValueListViewModel systemTypeViewModel);

        /// <summary>
        /// 機器名称ドロップダウンリストを設定します。
        /// </summary>
        void SetModelNameList(ValueListViewModel modelNameViewModel);

        /// <summary>
        /// 表示項目を設定します。
        /// </summary>
        void SetItemAppearance(SystemRegisterItemViewModel appearance);

        /// <summary>
        /// 料金項目を設定します。
        /// </summary>
        void SetUnitPriceAppearance(System.Collections.Generic.IEnumerable<ChargingRegisterItemViewModel> appearances);

        /// <summary>
        /// 終了確認
        /// </summary>
        bool ConfirmDiscard();

        /// <summary>
        /// 登録完了
        /// </summary>
        void EndRegister();

        /// <summary>
        /// 接続チェック開始
        /// </summary>
        void StartConnect();

        /// <summary>
        /// 接続チェック完了
        /// </summary>
        void EndConnect();

        /// <summary>
        /// 接続チェック中断
        /// </summary>
        void CancelProcess();

        /// <summary>
        /// 接続エラーメッセージ表示
        /// </summary>
        void ShowConnectingError(System.AggregateException ex);

        #endregion
    }
}
