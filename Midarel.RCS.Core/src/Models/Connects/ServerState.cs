using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;


namespace Midarel.RCS.Models.Connects
{
	#region ServerStateToken

	/// <summary>
	/// サーバの状態をあらわすクラスです。
	/// </summary>
	public class ServerStateToken
	{
		#region Fields

		/// <summary>
		/// システム設定を取得または設定します。
		/// </summary>
		private SystemSetting systemSetting;

		/// <summary>
		/// サーバが行っている処理を取得または設定します。
		/// </summary>
		private ServerOperation operation;

		/// <summary>
		/// ダウンロードが保留されているかどうかを取得または設定します。
		/// </summary>
		private bool isDownloadPreserved;

		/// <summary>
		/// バックアップが保留されているかどうかを取得または設定します。
		/// </summary>
		private bool isBackupPreserved;

		/// <summary>
		/// 処理が終了しているかどうかを表します。
		/// </summary>
		private System.Threading.ManualResetEvent manualEvent;

		/// <summary>
		/// sql作成したときのエラーを保持するリストを設定します。
		/// </summary>
		private List<CreationErrorToken> errorTokens;

		#endregion
		#region Constructors

		/// <summary>
		/// クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="systemSetting">サーバに対しての動作を記述したシステム設定です。</param>
		public ServerStateToken(SystemSetting systemSetting)
		{
			this.systemSetting = systemSetting;

			operation = ServerOperation.None;
			errorTokens = new List<CreationErrorToken>();
		}

		#endregion
		#region Properties

		public IEnumerable<CreationErrorToken> ErrorTokens => errorTokens;

		public ExceptionEvaluation CreationExceptionEvaluation { get; private set; }

		#endregion
		#region Methods

		#region IsDownloadable

		/// <summary>
		/// ダウンロードが可能かどうかを評価します。
		/// </summary>
		/// <param name="target">評価対象の時刻です。</param>
		/// <param name="auto">自動ダウンロードかどうかです。</param>
		/// <returns>ダウンロードが可能です。ただし、現在取得している時刻が、ダウンロード禁止時刻として定められた時刻であればダウンロード不可能です。</returns>
		public bool IsDownloadable(DateTime target, bool auto)
		{
			// The prohibited window is checked before the schedule, so a held-over run also waits
			// until the window ends.
			if (this.IsDownloadProhibitedTime(target))
			{
				// ダウンロード禁止時間なら、ダウンロード不可能
				return false;
			}

			if (auto)
			{
				// 自動ダウンロードなら、条件を満たすとダウンロード可能
				return this.IsAutomaticallyDownloadable(target);
			}
			else
			{
				// 手動ダウンロードなら、条件を満たすとダウンロード可能
				return this.IsManuallyDownloadable();
			}
		}

		/// <summary>
		/// 手動実行の場合、ダウンロード可能かどうかを評価します。
		/// </summary>
		/// <returns>ダウンロード可能であれば true 。そうでない場合は false 。</returns>
		private bool IsManuallyDownloadable()
		{
			// 実行していないならダウンロード可能
			return !operation.IsRunning();
		}

		/// <summary>
		/// 自動実行の場合、ダウンロードが可能かどうかを評価します。
		/// </summary>
		/// <param name="target">評価対象の日時。</param>
		/// <returns>ダウンロードが可能であれば true 。そうでない場合は false 。</returns>
		private bool IsAutomaticallyDownloadable(DateTime target)
		{
			var start = DateTime.Parse(
				systemSetting.DownloadStartTime,
				System.Globalization.CultureInfo.InvariantCulture);

			if (start.Hour == target.Hour && start.Minute == target.Minute)
			{
				if (operation.IsRunning())
				{
					// 実行中なら待機
					this.isDownloadPreserved = (operation == ServerOperation.AutomaticDownload) ? false : true;
					return false;
				}
				else
				{
					// 実行していないならダウンロードを行う
					return true;
				}
			}
			else
			{
				// 自動ダウンロードを試行していない 且つ 実行されていない であれば実行
				// 自動ダウンロードとして期待する時間でないなら実行しない
				if (this.isDownloadPreserved && operation.IsRunning() == false)
				{
					// The held-over run is consumed here, so a missed schedule fires once and is
					// not repeated.
					this.isDownloadPreserved = false;
					return true;
				}

				return false;
			}
		}

		#endregion
		#region IsBackable

		/// <summary>
		/// バックアップが可能かどうかを評価します。
		/// </summary>
		/// <param name="target">評価対象の時刻です。</param>
		/// <returns>バックアップ可能であれば true 。そうでない場合は false 。</returns>
		/// <remarks>現在日時が制限時間内であれば，バックアップ不可能とします(サーバ側の処理都合)．</remarks>
		public bool IsBackable(DateTime target, bool auto)
		{
			if (this.IsBackupProhibitedTime(target))
			{
				// バックアップ禁止時間なら、バックアップ不可能
				return false;
			}

			if (auto)
			{
				return this.IsAutomaticallyBackable(target);
			}
			else
			{
				return this.IsManuallyBackable();
			}
		}

		private bool IsManuallyBackable()
		{
			// 実行していないならバックアップ可能
			return !operation.IsRunning();
		}

		private bool IsAutomaticallyBackable(DateTime target)
		{
			var time = DateTime.MinValue;

			if (this.systemSetting.BackupSchedule.Daily.Use)
			{
				time = DateTime.Parse(
					this.systemSetting.BackupSchedule.Daily.StartTime,
					System.Globalization.CultureInfo.InvariantCulture);
			}
			else if (this.systemSetting.BackupSchedule.Weekly.Use)
			{
				var dayOfWeek = target.DayOfWeek;

				// Compares the weekday through ToInt against the configured Weekly.Target number.
				if (dayOfWeek.ToInt() != this.systemSetting.BackupSchedule.Weekly.Target)
				{
					return false;
				}

				time = DateTime.Parse(
					this.systemSetting.BackupSchedule.Weekly.StartTime,
					System.Globalization.CultureInfo.InvariantCulture);
			}
			else if (this.systemSetting.BackupSchedule.Monthly.Use)
			{
				// Clamps the configured day to the month length, so a target of 31 runs on 30
				// April and on 28 or 29 February.
				int targetDayOfMonth = Math.Min(
					DateTime.DaysInMonth(target.Year, target.Month),
					this.systemSetting.BackupSchedule.Monthly.Target);

				if (target.Day != targetDayOfMonth)
				{
					return false;
				}

				time = DateTime.Parse(
					this.systemSetting.BackupSchedule.Monthly.StartTime,
					System.Globalization.CultureInfo.InvariantCulture);
			}

			// The run is due only when hour and minute match exactly, so this is polled at least
			// once a minute. If none of the daily, weekly or monthly schedules is in use, time
			// stays DateTime.MinValue (00:00) and the run becomes due at midnight every day.
			if (time.Hour == target.Hour && time.Minute == target.Minute)
			{
				if (operation.IsRunning())
				{
					// 実行中なら待機
					this.isBackupPreserved = (operation == ServerOperation.AutomaticBackup) ? false : true;
					return false;
				}
				else
				{
					// 実行していないならバックアップを行う
					return true;
				}
			}
			else
			{
				// 自動バックアップを試行していない 且つ 実行されていない であれば実行
				// 自動バックアップとして期待する時間でないなら実行しない
				if (isBackupPreserved && operation.IsRunning() == false)
				{
					this.isBackupPreserved = false;
					return true;
				}

				return false;
			}
		}
		#endregion
		#region IsProhibitedTime

		/// <summary>
		/// 禁止時間かどうかを評価します。
		/// </summary>
		/// <param name="targetDate">評価対象の日時。</param>
		/// <returns>対象がダウンロードまたはバックアップができない時間ならば true 。そうでない場合は false 。</returns>
		public bool IsProhibitedTime(DateTime targetDate)
		{
			return this.IsDownloadProhibitedTime(targetDate) || this.IsBackupProhibitedTime(targetDate);
		}

		/// <summary>
		/// ダウンロード禁止時間かどうかを評価します。
		/// </summary>
		/// <param name="targetDate">評価対象の日時。</param>
		/// <returns>対象がダウンロード禁止時間ならば true 。そうでない場合は false 。</returns>
		public bool IsDownloadProhibitedTime(DateTime targetDate)
		{
			var spec = new DownloadSpecification();

			// Only hour and minute are compared against the prohibited schedule, so the date and
			// seconds are ignored.
			return spec.IsProhibited(
				targetDate.ToString(@"HH\:mm"),
				this.systemSetting.ScheduleTime);
		}

		/// <summary>
		/// バックアップ禁止時間かどうかを評価します。
		/// </summary>
		/// <param name="targetDate">評価対象の日時。</param>
		/// <returns>対象がバックアップ禁止時間ならば true 。そうでない場合は false 。</returns>
		public bool IsBackupProhibitedTime(DateTime targetDate)
		{
			var spec = new BackupSpecification();

			return spec.IsProhibited(
				targetDate.ToString(@"HH\:mm"),
				this.systemSetting.ScheduleTime);
		}

		#endregion
		#region IsRunning

		/// <summary>
		/// 手動運転によって実行中であるかどうかを取得します。
		/// </summary>
		/// <returns>手動運転によって実行中ならば true 。そうでない場合は false 。</returns>
		public bool IsManuallyRunning()
		{
			return this.operation.IsRunning() && !this.operation.IsAuto();
		}

		/// <summary>
		/// 自動運転によって実行中であるかどうかを取得します。
		/// </summary>
		/// <returns>自動運転によって実行中ならば true 。そうでない場合は false 。</returns>
		public bool IsAutomaticallyRunning()
		{
			return this.operation.IsRunning() && this.operation.IsAuto();
		}

		#endregion

		/// <summary>
		/// 現在の処理状態が開放されるまで現在のスレッドを待機させます。
		/// </summary>
		public void WaitForCompletion()
		{
			// シグナルを受け取るまで待機
			manualEvent.WaitOne();
		}

		/// <summary>
		/// 操作を手動運転によって実行中であると設定します。
		/// </summary>
		public void SetManuallyRunning(ExceptionEvaluation evaluation)
		{
			this.operation = ServerOperation.ManualOperation;
			// A new unsignalled event is created for each run. WaitForCompletion blocks until
			// SetWaiting signals it, and must not be called before any Set…Running call, because
			// the event is null until then.
			this.manualEvent = new System.Threading.ManualResetEvent(false);
			this.CreationExceptionEvaluation = evaluation;
		}

		/// <summary>
		/// 操作を自動運転によって実行中であると設定します。
		/// </summary>
		/// <param name="targetOperation">実行ターゲットの操作を指す構造体</param>
		/// <exception cref="ArgumentException">targetOperationに自動運転が設定されていない</exception>
		public void SetAutomaticallyRunning(ServerOperation targetOperation)
		{
			if (targetOperation.IsAuto() == false)
			{
				// Only automatic operations are accepted, so the IsAutomaticallyRunning and
				// IsManuallyRunning split stays consistent.
				throw new ArgumentException($"自動処理ではない操作 {targetOperation} が指定されました。", nameof(targetOperation));
			}

			this.operation = targetOperation;
			this.manualEvent = new System.Threading.ManualResetEvent(false);
			this.CreationExceptionEvaluation = ExceptionEvaluation.NonStrict;
		}

		/// <summary>
		/// 操作を実行していないと設定します。
		/// </summary>
		public void SetWaiting()
		{
			this.operation = ServerOperation.None;
			// Signals any waiters on the current run. Collected creation errors and the evaluation
			// mode are reset, so errors must be read before this call.
			this.manualEvent?.Set();

			this.errorTokens.Clear();
			this.CreationExceptionEvaluation = ExceptionEvaluation.NonStrict;
		}

		#region Notify

		/// <summary>
		/// ダウンロードの予定を1日以上経過したかどうかを取得します。
		/// </summary>
		/// <param name="target">評価対象の日時。</param>
		/// <returns>ダウンロードの予定を1日以上経過したのであれば true 。そうでない場合は false 。</returns>
		public bool ShouldNotifyDownload(DateTime target)
		{
			// Only checked while an automatic run cannot start now. A held-over run that
			// IsDownloadable consumes here is kept for the actual download.
			var preserved = this.isDownloadPreserved;
			if (this.systemSetting.AutoDownload && !this.IsDownloadable(target, true))
			{
				// Overdue means at least 24 hours since the last download, e.g. 09:00 the next day
				// after 09:00.
				return target.Subtract(systemSetting.LatestDownloadTime).TotalDays >= 1;
			}

			this.isDownloadPreserved = preserved;
			return false;
		}

		/// <summary>
		/// バックアップの予定を1日以上経過したかどうかを取得します。
		/// </summary>
		/// <returns>バックアップの予定を1日以上経過したのであれば true 。そうでない場合は false 。</returns>
		public bool ShouldNotifyBackup(DateTime target)
		{
			// As for downloads, a held-over backup that IsBackable consumes here is kept for the
			// actual backup.
			var preserved = this.isBackupPreserved;
			if (this.systemSetting.AutoBackup && !this.IsBackable(target, true))
			{
				var diff = target.Subtract(this.systemSetting.LatestBackupTime);

				// Stays zero when no schedule is in use, so any non-runnable moment after the last
				// backup counts as overdue.
				double diffRange = 0;

				if (this.systemSetting.BackupSchedule.Daily.Use)
				{
					diffRange = 1;
				}
				else if (this.systemSetting.BackupSchedule.Weekly.Use)
				{
					diffRange = 7;
				}
				else if (this.systemSetting.BackupSchedule.Monthly.Use)
				{
					var latestMonths = this.systemSetting.LatestBackupTime;
					latestMonths = latestMonths.AddMonths(1);
					// The monthly overdue threshold is the length of the month after the last
					// backup, e.g. a last backup on 15 January gives 31 days, and one on 31
					// January gives 29 days in a leap year (AddMonths clamps to the month end).
					diffRange = latestMonths.Subtract(this.systemSetting.LatestBackupTime).TotalDays;
				}

				return diff.TotalDays >= diffRange;
			}

			this.isBackupPreserved = preserved;
			return false;
		}

		#endregion

		#region sql作成エラーを格納

		public void AddCreationError(CreationErrorToken token)
		{
			this.errorTokens.Add(token);
		}

		#endregion
		#endregion
	}

	#endregion

	#region ServerState
	/// <summary>
	/// サーバ状態を管理するデータです。
	/// </summary>
	public static class ServerState
	{
		#region Fields

		/// <summary>
		/// サーバ状態の情報を格納するディクショナリを取得または設定します。
		/// </summary>
		private static ConcurrentDictionary<string, ServerStateToken> stateCollection;

		#endregion
		#region Constructors

		/// <summary>
		/// static型を初期化します。
		/// </summary>
		static ServerState()
		{
			stateCollection = new ConcurrentDictionary<string, ServerStateToken>();
		}

		#endregion

		#region Methods

		/// <summary>
		/// 指定したシステム設定の状態を取得します。
		/// </summary>
		/// <param name="setting">状態を取得したいシステム設定です。</param>
		/// <returns>指定したシステム設定で使用されている実行状況です。</returns>
		public static ServerStateToken GetState(SystemSetting setting)
		{
			if (setting == null)
			{
				throw new ArgumentNullException(nameof(setting));
			}

			// There is one token per setting Guid. A later setting object with the same Guid
			// reuses the token built with the first setting, so changed schedule values are not
			// seen until Clear is called.
			return stateCollection.GetOrAdd(setting.Guid, _ =>
			{
				return new ServerStateToken(setting);
			});
		}

		/// <summary>
		/// 現在の状態情報をすべて削除します。
		/// </summary>
		public static void Clear()
		{
			// Clearing drops every token, including its running state and held-over flags, and
			// threads waiting on an old token are not released.
			stateCollection.Clear();
		}

		#endregion
	}
	#endregion
}
