/*
 * Picks, from an operation and whether it ran automatically, the four history event types logged
 * when it starts, succeeds, fails or is cancelled.
 */
using System;

using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.Models.Connects
{
	/// <summary>
	/// 操作判定がもつイベント種別を提供します。
	/// </summary>
	public struct OperationEventTypes
	{
		/// <summary>
		/// 処理開始時のイベント種別。
		/// </summary>
		public readonly EventType Start;

		/// <summary>
		/// 処理成功時のイベント種別。
		/// </summary>
		public readonly EventType Success;

		/// <summary>
		/// 処理失敗時のイベント種別。
		/// </summary>
		public readonly EventType Failure;

		/// <summary>
		/// 処理中断時のイベント種別。
		/// </summary>
		public readonly EventType Cancel;

		/// <summary>
		/// 構造体の新しいインスタンスを指定された実行種別と自動フラグを使用して初期化します。
		/// </summary>
		/// <param name="operation">実行種別</param>
		/// <param name="isAuto">自動かどうか</param>
		/// <exception cref="ArgumentException"><paramref name="operation" /> に対応していない <see cref="Operation" /> の値が設定されました。</exception>
		public OperationEventTypes( Operation operation, bool isAuto )
		{
			// A struct constructor must assign every readonly field, so each supported case sets
			// all four, and any other value throws instead.
			switch ( operation )
			{
				case Operation.Backup:

					// For example, Backup with isAuto true yields AutomaticBackupStart,
					// AutomaticBackupSuccess, AutomaticBackupFailure and AutomaticBackupCancel,
					// while isAuto false yields the Manual counterparts.
					this.Start = isAuto ? EventType.AutomaticBackupStart : EventType.ManualBackupStart;
					this.Success = isAuto ? EventType.AutomaticBackupSuccess : EventType.ManualBackupSuccess;
					this.Failure = isAuto ? EventType.AutomaticBackupFailure : EventType.ManualBackupFailure;
					this.Cancel = isAuto ? EventType.AutomaticBackupCancel : EventType.ManualBackupCancel;
					break;

				case Operation.Download:
					this.Start = isAuto ? EventType.AutomaticDownloadStart : EventType.ManualDownloadStart;
					this.Success = isAuto ? EventType.AutomaticDownloadSuccess : EventType.ManualDownloadSuccess;
					this.Failure = isAuto ? EventType.AutomaticDownloadFailure : EventType.ManualDownloadFailure;
					this.Cancel = isAuto ? EventType.AutomaticDownloadCancel : EventType.ManualDownloadCancel;
					break;

				default:
					// Any Operation value other than Backup or Download ends here, including a
					// numeric value cast to Operation that matches no named member.
					throw new ArgumentException( string.Format( "対応していない処理種別 {0} が指定されました。", operation ), "operation" );
			}
		}
	}
}
