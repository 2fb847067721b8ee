namespace Midarel.RCS.Views
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// スレーブ画面の共通機能を定義します。
    /// </summary>
    public interface IBackupListView : ISettingListView, IManuallyRunnableView
    {
        /// <summary>
        /// 予約バックアップ一覧のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        void ShowViewModel(Midarel.RCS.ViewModels.BackupListViewModel viewModel);

        /// <summary>
        /// 予約バックアップの作成ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <remarks>
        /// ダイアログはモーダレス。
        /// </remarks>
        /// <returns>ダイアログがOKで閉じられた場合true、それ以外はfalse</returns>
        bool ShowCreateDialog();

        /// <summary>
        /// 予約バックアップの編集ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <remarks>
        /// ダイアログはモーダレス。
        /// </remarks>
        /// <returns>ダイアログがOKで閉じられた場合true、それ以外はfalse</returns>
        bool ShowEditDialog(Midarel.RCS.ViewModels.BackupSettingViewModel setting);

        /// <summary>
        /// 予約バックアップの削除確認ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <returns></returns>
        bool IsAllowedDeletion();

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="systemTypeViewModel">システム区分のビューモデル</param>
        /// <param name="modelTypeViewModel">機種のビューモデル</param>
        void SetValueList(Midarel.RCS.ViewModels.ValueListViewModel systemTypeViewModel, Midarel.RCS.ViewModels.ValueListViewModel modelTypeViewModel);

        /// <summary>
        /// 予約バックアップ一覧の選択された行の表示状態をリセットします。
        /// </summary>
        void ResetSelectedStatus();

        /// <summary>
        /// 予約バックアップ一覧の登録終了を通知にします。
        /// </summary>
        /// <param name="isChanged">登録結果がDBに保存されたか否かを表すTrue|False</param>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndRegister(bool isChanged);

        /// <summary>
        /// 即時バックアップの開始に対する確認を行います。
        /// </summary>
        /// <returns>True|False</returns>
        /// <remarks>
        /// このメソッド内でバックアップ処理を行いません。
        /// </remarks>
        bool ConfirmBackup();

        /// <summary>
        /// 即時バックアップを開始したことを通知します。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターが行なうことを想定しています。
        /// このメソッド内でバックアップ処理を行いません。
        /// </remarks>
        void StartBackup();
        
        /// <summary>
        /// 即時バックアップの終了を通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndBackup();

        /// <summary>
        /// バックアップ中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowBackupError(AggregateException ex);

        /// <summary>
        /// 即時バックアップ中の中断要求を通知にします。
        /// </summary>
        void CancelProcess();
    }

    /// <summary>
    /// 予約バックアップ登録画面の共通機能を定義します。
    /// </summary>
    public interface IBackupRegisterView : ISettingRegisterView, IManuallyRunnableView
    {
        /// <summary>
        /// 予約バックアップ対象のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        void ShowViewModel(Midarel.RCS.ViewModels.BackupRegisterViewModel viewModel);

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="systemTypeViewModel">システム区分のビューモデル</param>
        void SetSystemTypeList(Midarel.RCS.ViewModels.ValueListViewModel systemTypeViewModel);

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="modelNameViewModel">機種のビューモデル</param>
        void SetModelNameList(Midarel.RCS.ViewModels.ValueListViewModel modelNameViewModel);

        /// <summary>
        /// システム一覧の項目属性をセットします
        /// </summary>
        /// <param name="appearance">システム一覧の項目属性</param>
        void SetItemAppearance(Midarel.RCS.ViewModels.BackupRegisterItemViewModel appearance);

        /// <summary>
        /// 変更された項目の破棄の二度押しに対する確認を行います。
        /// </summary>
        bool ConfirmDiscard();
  
        /// <summary>
        /// 予約バックアップ対象の登録を終了します。
        /// </summary>
        void EndRegister();

        /// <summary>
        /// システム接続を開始したことを通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターが行なうことを想定しています。
        /// このメソッド内でシステム接続を行いません。
        /// </remarks>
        void StartConnect();

        /// <summary>
        /// システム接続成功を通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndConnect();

        /// <summary>
        /// システム接続中の中断要求を通知にします。
        /// </summary>
        void CancelProcess();
     
        /// <summary>
        /// システム接続中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowConnectingError(AggregateException ex);
    }

    /// <summary>
    /// デバック画面の共通機能を定義します。
    /// </summary>
    public interface IDebugView
    {
        /// <summary>
        /// デバックのビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.DebugViewModel dataSource);
    }
    
    /// <summary>
    /// 履歴画面の共通機能を定義します。
    /// </summary>
    public interface IHistoryView
    {
        /// <summary>
        /// 一覧のビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.HistoryViewModel dataSource);

        /// <summary>
        /// 履歴の削除確認ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <returns></returns>
        bool IsAllowedDeletion();
    }
    
    /// <summary>
    /// メイン画面の共通機能を定義します。
    /// </summary>
    public interface IMainView : IManuallyRunnableView
    {
        /// <summary>
        /// メイン画面のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        void ShowViewModel(Midarel.RCS.ViewModels.MainViewModel viewModel);

        /// <summary>
        /// システム登録画面を表示します。
        /// </summary>
        /// <returns>ダイアログがOKで閉じられた場合true、それ以外はfalse</returns>
        bool ShowSystemRegisterDialog();

        /// <summary>
        /// システム一覧を表示します。
        /// </summary>
        /// <remarks>
        /// ダイアログがOKで閉じられた場合、ビューモデルをバインドし直して再表示
        /// </remarks>
        bool ShowSystemListDialog();

        /// <summary>
        /// 予約バックアップ登録画面を表示します。
        /// </summary>
        /// <returns>ダイアログがOKで閉じられた場合true、それ以外はfalse</returns>
        bool ShowBackupRegisterDialog();

        /// <summary>
        /// 予約バックアップ一覧を表示します。
        /// </summary>
        /// <remarks>
        /// ダイアログがOKで閉じられた場合、ビューモデルをバインドし直して再表示
        /// </remarks>
        bool ShowBackupListDialog();

        /// <summary>
        /// レポーティングのマスター画面をメイン画面に埋め込んで表示します。
        /// </summary>
        void ShowReportMaster(Midarel.RCS.ViewModels.ReportParentViewModel reportMaster);
        
        /// <summary>
        /// 期間レポート作成画面を表示します。
        /// </summary>
        /// <returns>作成ボタンがクリックされた場合は確認のパラメータ、それ以外はnull</returns>
        Midarel.RCS.Presenter.Confirmation<ViewModels.CreationHistoryItemViewModel> ShowPeriodSummaryDialog();

        /// <summary>
        /// 即時ダウンロードの開始に対する確認を行います。
        /// </summary>
        /// <param name="allowNewDownload">新規取得を許可するか</param>
        /// <returns>確認された場合は確認のパラメータ、それ以外はnull</returns>
        /// <remarks>
        /// このメソッド内でダウンロード処理を行いません。
        /// </remarks>
        Midarel.RCS.Presenter.Confirmation<bool> ConfirmDownload(bool allowNewDownload = true);

        /// <summary>
        /// 即時ダウンロードを開始したことを通知します。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターが行なうことを想定しています。
        /// このメソッド内でダウンロード処理を行いません。
        /// </remarks>
        void StartDownload(Midarel.RCS.Presenter.Confirmation<bool> confirm);

        /// <summary>
        /// 即時ダウンロードの終了を通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndDownload();

        /// <summary>
        /// ダウンロード中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowDownloadError(AggregateException ex);
                
        /// <summary>
        /// 即時ダウンロード中の中断要求を通知にします。
        /// </summary>
        void CancelProcess();

        /// <summary>
        /// 集計・帳票作成処理中、指定されたフォルダにデータファイルが存在しない旨のメッセージを表示します。
        /// </summary>
        /// <param name="messageID"></param>
        void ShowDirectoryNothingError(MessageID messageID);

        /// <summary>
        /// 継続確認に対する確認を行います。
        /// </summary>
        /// <returns>True:作成する、False:作成しない</returns>
        bool ConfirmContinueCreation();

        /// <summary>
        /// 集計・帳票作成を開始したことを通知します。
        /// </summary>
        /// <param name="confirm">確認されたオプション</param>
        /// <param name="isCreationAll">処理対象の種別</param> 
        void StartCreation(Midarel.RCS.Presenter.Confirmation<bool> confirm, bool isCreationAll);

        /// <summary>
        /// 集計・帳票作成の終了を通知にします。
        /// </summary>
        void EndCreation();

        /// <summary>
        /// 集計・帳票作成中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowCreationError(AggregateException ex);

        /// <summary>
        /// 当日分作成上限のメッセージを表示します。
        /// </summary>
        void ShowReportLimit();

        /// <summary>
        /// 言語変更のメッセージを表示します。
        /// </summary>
        void ShowChangingLanguage();

        /// <summary>
        /// 認証を行います。
        /// </summary>
        /// <returns>DEBUGモードのログイン情報有効=True、無効=False</returns>
        bool Authenticate();

        /// <summary>
        /// デバック画面を表示します。
        /// </summary>
        void ShowDebugWindow();

        /// <summary>
        /// 終了確認ダイアログを表示します。
        /// </summary>
        /// <returns>True:確認された、False:確認されていない</returns>
        bool ConfirmTermination();

        /// <summary>
        /// 定義内容の推奨状態を更新します。
        /// </summary>
        /// <param name="recommended">定義内容が推奨されればTrue、されていなければFalse</param>
        void ChangeRecommendationState(bool recommended);

    }
    
    /// <summary>
    /// マニュアル実行可能な画面の共通機能を定義します。
    /// </summary>
    public interface IManuallyRunnableView
    {
        /// <summary>
        /// 禁止時間実行の警告を表示します。
        /// </summary>
        void ShowProhibitedTimeWarning();

        /// <summary>
        /// 処理属性が不適切な場合の警告を表示します。
        /// </summary>
        /// <param name="messageID"></param>
        void ShowOperationWarning(MessageID messageID);
    }
    
    /// <summary>
    /// 検針値選択画面の共通機能を定義します。
    /// </summary>
    public interface IMeterReadingSelectionView
    {
        /// <summary>
        /// 検針値選択のビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.MeterReadingViewModel dataSource);
    }
    
    /// <summary>
    /// 期間レポート作成画面の共通機能を定義します。
    /// </summary>
    public interface IPeriodReportCreationView : IManuallyRunnableView
    {
        /// <summary>
        /// 検針値選択のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.PeriodReportCreationViewModel viewModel);

        /// <summary>
        /// 集計作成中、指定されたフォルダにデータファイルが存在しない旨のメッセージを表示します。
        /// </summary>
        /// <param name="messageID"></param>
        void ShowDirectoryNothingError(MessageID messageID);

        /// <summary>
        /// 検針値選択画面を表示します。
        /// </summary>
        /// <returns>保存ボタンがクリックされた場合True、キャンセルボタンがクリックされた場合False</returns>
        bool ShowMeterReadingSelectionDialog(Midarel.RCS.ViewModels.MeterReadingViewModel viewModel);

        /// <summary>
        /// 継続確認に対する確認を行います。
        /// </summary>
        /// <returns>True:作成する、False:作成しない</returns>
        bool ConfirmContinueCreation();

        /// <summary>
        /// 集計を開始したことを通知します。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターが行なうことを想定しています。
        /// このメソッド内で集計処理を行いません。
        /// </remarks>
        void StartCreation();

        /// <summary>
        /// 集計作成の終了を通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndCreation();

        /// <summary>
        /// 集計作成中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowCreationError(AggregateException ex);

        /// <summary>
        /// 即時集計作成中の中断要求を通知にします。
        /// </summary>
        void CancelProcess();
    }
    
    /// <summary>
    /// レポーティングの個別画面の共通機能を定義します。
    /// </summary>
    public interface IReportChildView
    {
        /// <summary>
        /// レポーティングのビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.ReportChildViewModel dataSource);

        /// <summary>
        /// レポート印刷の確認を行います。
        /// </summary>
        /// <param name="document"></param>
        /// <remarks>
        /// 確認画面は、モーダル表示されます。
        /// </remarks>
        /// <returns></returns>
        bool ConfirmPrint(System.Drawing.Printing.PrintDocument document);

        /// <summary>
        /// レポートプレビューを表示します。
        /// </summary>
        /// <param name="document"></param>
        /// <remarks>
        /// レポート画面は、モーダレスで表示されます。
        /// </remarks>
        /// <returns></returns>
        bool ShowPreview(System.Drawing.Printing.PrintDocument document);
    }
    
    /// <summary>
    /// レポーティングのマスター画面の共通機能を定義します。
    /// </summary>
    public interface IReportMasterView
    {
        /// <summary>
        /// レポーティングのビューモデルを表示します。
        /// </summary>
        /// <param name="dataSource">ビューモデル</param>
        void ShowViewModel(Midarel.RCS.ViewModels.ReportParentViewModel dataSource);

        /// <summary>
        /// 個別帳票画面を表示します。
        /// </summary>
        /// <param name="reportChild">個別帳票のビューモデル</param>
        void ShowReport(Midarel.RCS.ViewModels.ReportChildViewModel reportChild);
    }
    
    /// <summary>
    /// 設定登録・編集画面の共通機能を定義します。
    /// </summary>
    public interface ISettingRegisterView
    {
        /// <summary>
        /// 更新の確認を行います。
        /// </summary>
        /// <returns></returns>
        Midarel.RCS.Presenter.Confirmation<bool> ConfirmUpdate();
    }

    /// <summary>
    /// スレーブ画面の共通機能を定義します。
    /// </summary>
    public interface ISystemListView : ISettingListView,IManuallyRunnableView
    {
        /// <summary>
        /// システム一覧のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        void ShowViewModel(Midarel.RCS.ViewModels.SystemListViewModel viewModel);

        /// <summary>
        /// システム属性の新規登録ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <remarks>
        /// ダイアログはモーダレス。
        /// </remarks>
        /// <returns>ダイアログがOKで閉じられた場合True、それ以外はFalse</returns>
        bool ShowCreateDialog();

        /// <summary>
        /// システム属性の編集ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <remarks>
        /// ダイアログはモーダレス。
        /// </remarks>
        /// <returns>ダイアログがOKで閉じられた場合True、それ以外はFalse</returns>
        bool ShowEditDialog(Midarel.RCS.ViewModels.SystemSettingViewModel setting);

        /// <summary>
        /// システム属性の削除確認ダイアログの表示をコントローラーに要請します。
        /// </summary>
        /// <returns></returns>
        bool IsAllowedDeletion();

        /// <summary>
        /// システム一覧の項目属性をセットします
        /// </summary>
        /// <param name="appearance">システム一覧の項目属性</param>
        void SetItemAppearance(Midarel.RCS.ViewModels.SystemListItemViewModel appearance);

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="systemTypeViewModel">システム区分のビューモデル</param>
        /// <param name="modelTypeViewModel">機種のビューモデル</param>
        void SetValueList(Midarel.RCS.ViewModels.ValueListViewModel systemTypeViewModel, Midarel.RCS.ViewModels.ValueListViewModel modelTypeViewModel);

        /// <summary>
        /// システム一覧の選択された行の表示状態をリセットします。
        /// </summary>
        void ResetSelectedStatus();

        /// <summary>
        /// システム一覧の登録終了を通知にします。
        /// </summary>
        /// <param name="isChanged">登録結果がDBに保存されたか否かを表すTrue|False</param>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndRegister(bool isChanged);
    }
    
    /// <summary>
    /// システム登録画面の共通機能を定義します。
    /// </summary>
    public interface ISystemRegisterView : ISettingRegisterView, IManuallyRunnableView
    {
        /// <summary>
        /// システム属性のビューモデルを表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        void ShowViewModel(Midarel.RCS.ViewModels.SystemRegisterViewModel viewModel);

        /// <summary>
        /// 料金単価情報画面を表示します。
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        bool ShowUnitPriceDialog(Midarel.RCS.ViewModels.ChargingUnitPriceViewModel viewModel);

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="systemTypeViewModel">システム区分のビューモデル</param>
        void SetSystemTypeList(Midarel.RCS.ViewModels.ValueListViewModel systemTypeViewModel);

        /// <summary>
        /// 値リストのビューモデルをビューにセットします
        /// </summary>
        /// <param name="modelNameViewModel">機種のビューモデル</param>
        void SetModelNameList(Midarel.RCS.ViewModels.ValueListViewModel modelNameViewModel);

        /// <summary>
        /// システム登録画面の項目属性をセットします
        /// </summary>
        /// <param name="appearance">システム登録画面の項目属性</param>
        void SetItemAppearance(Midarel.RCS.ViewModels.SystemRegisterItemViewModel appearance);

        /// <summary>
        /// 料金項目一覧画面の項目属性をセットします
        /// </summary>
        /// <param name="appearances">料金項目一覧画面の項目属性リスト</param>
        void SetUnitPriceAppearance(IEnumerable<ViewModels.ChargingRegisterItemViewModel> appearances);

        /// <summary>
        /// 変更された項目の破棄の二度押しに対する確認を行います。
        /// </summary>
        bool ConfirmDiscard();

        /// <summary>
        /// システム属性の変更登録を終了します。
        /// </summary>
        void EndRegister();

        /// <summary>
        /// システム接続を開始したことを通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターが行なうことを想定しています。
        /// このメソッド内でシステム接続を行いません。
        /// </remarks>
        void StartConnect();

        /// <summary>
        /// システム接続成功を通知にします。
        /// </summary>
        /// <remarks>
        /// 呼び出しはプレゼンターから行われることを想定しています。
        /// </remarks>
        void EndConnect();

        /// <summary>
        /// システム接続中の中断要求を通知にします。
        /// </summary>
        void CancelProcess();
     
        /// <summary>
        /// システム接続中に発生した不正な例外を開示します。
        /// </summary>
        /// <param name="ex"></param>
        void ShowConnectingError(AggregateException ex);
    }
}
