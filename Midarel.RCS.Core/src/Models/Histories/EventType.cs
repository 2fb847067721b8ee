/*
 * History event kinds. One marks completion of automatic processing. Automatic and manual backup
 * and download each have start, success, failure and cancel. Daily and monthly report creation
 * have start, success and failure, plus file errors; manual reports have a file failure of their
 * own. Debug and diagnosis entries follow. Values are implicit from 0, so each name's number
 * follows its position, and inserting a member shifts every later one.
 */
namespace Midarel.RCS.Models.Histories
{
    public enum EventType
    {
        None,

        AutomaticProcessingCompletion,

        AutomaticBackupStart,

        AutomaticBackupSuccess,

        AutomaticBackupFailure,

        AutomaticBackupCancel,

        AutomaticDownloadStart,

        AutomaticDownloadSuccess,

        AutomaticDownloadFailure,

        AutomaticDownloadCancel,

        ManualBackupStart,

        ManualBackupSuccess,

        ManualBackupFailure,

        ManualBackupCancel,

        ManualDownloadStart,

        ManualDownloadSuccess,

        ManualDownloadFailure,

        ManualDownloadCancel,

        DailyReportCreationStart,

        DailyReportCreationSuccess,

        DailyReportCreationFailure,

        DailyReportFileCreationFailure,

        MonthlyReportCreationStart,

        MonthlyReportCreationSuccess,

        MonthlyReportCreationFailure,

        MonthlyReportFileMissing,

        MonthlyReportFileCreationFailure,

        ManuallyReportFileCreationFailure,

        DebugDownloadFile,

        DebugLoadFile,

        DebugDivideCalculation,

        DebugActionExecution,

        DebugActionExecutionFailure,

        DiagnosisReportCreationSuccess,

        DiagnosisReportCreationFailure,

        DiagnosisApplicationRun,

        DiagnosisApplicationShutdown,
        
        DiagnosisApplicationEnvironment,
    }
}
