namespace Midarel.RCS.Views
{
    using System.Windows.Forms;
    using ViewModels;

    /// <summary>
    /// 期間集計処理インターフェイス
    /// </summary>
    public interface IPeriodReportCreationView:IManuallyRunnableView
    {
        /// <summary>
        /// データソースを表示します。
        /// </summary>
        void ShowViewModel(PeriodReportCreationViewModel viewModel);

        /// <summary>
        /// 帳票バイナリ未取得をオペレータに呼びかけます。
        /// </summary>
        void ShowDirectoryNothingError(MessageID messageID);

        /// <summary>
        /// Opens the meter reading choice for the period report; true when the operator confirms,
        /// and the selection is written into the passed view model.
        /// </summary>
        bool ShowMeterReadingSelectionDialog(MeterReadingViewModel viewModel);

        /// <summary>
        /// 集計を続行することを確認のうえオペレータに回答を求めます。
        /// </summary>
        bool ConfirmContinueCreation();

        /// <summary>
        /// 作成開始
        /// </summary>
        void StartCreation();

        /// <summary>
        /// 完了を表示します。
        /// </summary>
        void EndCreation();

        /// <summary>
        /// 作成失敗メッセージを表示させます。
        /// </summary>
        void ShowCreationError(System.AggregateException ex);

        /// <summary>
        /// 中断を表示します。
        /// </summary>
        void CancelProcess();
    }
}
