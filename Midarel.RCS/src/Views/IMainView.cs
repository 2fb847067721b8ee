using Midarel.RCS.ViewModels;

namespace Midarel.RCS.Views
{
    using Presenter;

    /// <summary>
    /// メイン画面インターフェイス
    /// </summary>
    public interface IMainView:IManuallyRunnableView
    {
        #region メソッド

        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="viewModel">ViewModel。</param>
        void ShowViewModel(MainViewModel viewModel);

        /// <summary>
        /// システム登録画面表示要求
        /// </summary>
        bool ShowSystemRegisterDialog();

        /// <summary>
        /// システム母リスト表示要求
        /// </summary>
        /// <param name="guid">プロセス毎にユニークなID</param>
        bool ShowSystemListDialog(string guid);

        /// <summary>
        /// バックアップ登録画面表示要求
        /// </summary>
        bool ShowBackupRegisterDialog();

        /// <summary>
        /// バックアップ母リスト表示要求
        /// </summary>
        /// <param name="guid">プロセス毎にユニークなID</param>
        bool ShowBackupListDialog(string guid);

        /// <summary>
        /// 帳票定義画面を表示します。
        /// </summary>
        void ShowReportMaster(ReportParentViewModel reportMaster);

        /// <summary>
        /// 期間集計画面を表示し、作成確認に回答を用意します。
        /// </summary>
         Confirmation<CreationHistoryItemViewModel> ShowPeriodSummaryDialog();

         /// <summary>
         /// コピー用のソース画面を開きます。
         /// </summary>
        bool ShowCopySourceBrowser();

        /// <summary>
        /// データ取得確認
        /// </summary>
        /// <param name="allowNewDownload">取得ジョブ重複を許可するかどうか。</param>
         Confirmation<bool> ConfirmDownload(bool allowNewDownload = true);

        /// <summary>
        /// 手動汎用帳票受け取り開始
        /// </summary>
        /// <param name="confirm">作成確認に対する回答。</param>
        void StartDownload(Confirmation<bool> confirm);

        /// <summary>
        /// 手動汎用帳票受け取り完了
        /// </summary>
        void EndDownload();

        /// <summary>
        /// 手動汎用帳票受け取り失敗メッセージ表示
        /// </summary>
        void ShowDownloadError(System.AggregateException ex);

        /// <summary>
        /// 手動データ取得中断
        /// </summary>
        void CancelProcess();

        /// <summary>
        /// 帳票バイナリファイルが見つからない旨のメッセージを表示します。
        /// </summary>
        void ShowDirectoryNothingError(MessageID messageID);

        /// <summary>
        /// 作成を継続するか確認の上、回答を返します。
        /// </summary>
        bool ConfirmContinueCreation();

        /// <summary>
        /// 手動汎用帳票作成開始を表示します。
        /// </summary>
        /// <param name="confirm">作成確認に対する回答。</param>
        /// <param name="isCreationAll">実行種類フラグ。</param>
        void StartCreation(Confirmation<bool> confirm, bool isCreationAll);

        /// <summary>
        /// 帳票作成完了を表示します。
        /// </summary>
        void EndCreation();

        /// <summary>
        /// 帳票作成失敗を表示します。
        /// </summary>
        void ShowCreationError(System.AggregateException ex);

        /// <summary>
        /// パソコン内の帳票定義数が上限値を超えた場合の警告を表示します。
        /// </summary>
        void ShowReportLimit();

        /// <summary>
        /// 言語切替中であることを表示します。
        /// </summary>
        void ShowChangingLanguage();

        /// <summary>
        /// 認証ダイアログを表示し、認証が成功したか否かを回答します。
        /// </summary>
        bool Authenticate();

        /// <summary>
        /// デバッグ画面を表示します。
        /// </summary>
        void ShowDebugWindow();

        /// <summary>
        /// 終了確認を表示し、回答を得ます。
        /// </summary>
        bool ConfirmTermination();

        /// <summary>
        /// 自動取得状態の変更を表示します。
        /// </summary>
        void ChangeRecommendationState(bool recommended);
        #endregion
    }
}
