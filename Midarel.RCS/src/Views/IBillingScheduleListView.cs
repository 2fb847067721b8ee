
/*
 * Declares what a billing-schedule list screen must offer the code that drives it. It shows a
 * BillingScheduleListViewModel, asks the user yes/no questions through bool methods, and takes a
 * schedule name. It also opens a setting dialog for a schedule and reports the start, end, failure
 * or cancellation of download and upload runs.
 */
namespace Midarel.RCS.Views
{
    using ViewModels;

    /// <summary>
    /// 課金スケジュールリスト画面インターフェース
    /// </summary>
    public interface IBillingScheduleListView
    {
        /// <summary>
        /// ViewModelの表示データ側を更新します。
        /// </summary>
        /// <param name="dataSource">ViewModel。</param>
        void ShowViewModel(BillingScheduleListViewModel dataSource);

        void EndSetting();

        string InputScheduleName(string name);

        bool IsAllowedDeletion();

        bool ShowSettingDialog(BillingScheduleViewModel masterSchedule);

        bool ConfirmDiscard();

        bool ConfirmDownload();

        void StartDownload();

        void EndDownload();

        void ShowDownloadError(System.AggregateException ex);

        void UpdateHeader();

        bool ConfirmOverwrite();

        bool ConfirmUpload();

        void StartUpload();

        void EndUpload();

        void ShowUploadError(System.AggregateException ex);

        void CancelProcess();
    }
}
