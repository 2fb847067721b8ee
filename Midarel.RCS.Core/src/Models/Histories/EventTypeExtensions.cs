/*
 * Maps each EventType value to facts fixed per type: a message key derived from the member's name,
 * how many keywords it needs, whether it counts as an error, and whether it may be force-output.
 * Each answer is a fixed switch over members, so a new EventType member falls to that switch's
 * default until it is added.
 */
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Histories
{
	public static class EventTypeExtensions
	{
		/// <summary>
		/// The key is built from the enum member's name text through ToSnakeCamel, so renaming a
		/// member changes its key.
		/// </summary>
		public static string GetMessageKey(this EventType self)
		{
			return self.ToString().ToSnakeCamel();
		}

		/// <summary>
		/// None needs zero keywords. Any member not listed here falls to the default and needs
		/// exactly one.
		/// </summary>
		public static int GetRequiredKeywordCount(this EventType self)
		{
			switch (self)
			{
				case EventType.None:
					return 0;
				case EventType.DailyReportCreationFailure:
				case EventType.MonthlyReportCreationFailure:
				case EventType.MonthlyReportFileMissing:
				case EventType.DebugDownloadFile:
				case EventType.DebugLoadFile:
				case EventType.DiagnosisReportCreationSuccess:
				case EventType.DiagnosisReportCreationFailure:
				case EventType.DiagnosisApplicationRun:
				case EventType.DiagnosisApplicationShutdown:
					return 2;
				case EventType.DailyReportFileCreationFailure:
				case EventType.MonthlyReportFileCreationFailure:
				case EventType.ManuallyReportFileCreationFailure:
				case EventType.DebugDivideCalculation:
				case EventType.DiagnosisApplicationEnvironment:
					return 3;
				case EventType.DebugActionExecution:
					return 4;
				case EventType.DebugActionExecutionFailure:
					return 5;
				default:
					return 1;
			}
		}

		/// <summary>
		/// Cancel members count as errors here just like Failure members. Every other member, None
		/// included, returns false.
		/// </summary>
		public static bool IsError(this EventType self)
		{
			switch (self)
			{
				case EventType.AutomaticBackupFailure:
				case EventType.AutomaticBackupCancel:
				case EventType.AutomaticDownloadFailure:
				case EventType.AutomaticDownloadCancel:
				case EventType.ManualBackupFailure:
				case EventType.ManualBackupCancel:
				case EventType.ManualDownloadFailure:
				case EventType.ManualDownloadCancel:
				case EventType.DailyReportCreationFailure:
				case EventType.DailyReportFileCreationFailure:
				case EventType.MonthlyReportCreationFailure:
				case EventType.MonthlyReportFileMissing:
				case EventType.MonthlyReportFileCreationFailure:
				case EventType.ManuallyReportFileCreationFailure:
				case EventType.DebugActionExecutionFailure:
				case EventType.DiagnosisReportCreationFailure:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Only the three diagnosis application members return true. Every other type returns
		/// false.
		/// </summary>
		public static bool CanForceOutput(this EventType self)
		{
			switch (self)
			{
				case EventType.DiagnosisApplicationRun:
				case EventType.DiagnosisApplicationShutdown:
				case EventType.DiagnosisApplicationEnvironment:
					return true;
				default:
					return false;
			}
		}
	}
}
