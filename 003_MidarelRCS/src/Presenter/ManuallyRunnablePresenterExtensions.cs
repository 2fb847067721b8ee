/*
 * Guards manual operations against clashes. TryRunning looks up the selected system's shared
 * ServerState and marks it manually running unless it is in a prohibited time window or in an
 * automatic run. ResetRunningState puts the state back to waiting, so a successful TryRunning
 * needs a later ResetRunningState to free the system again.
 */
using System;

using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 機能の手動実行が可能な画面のIPresenterインターフェイスの拡張メソッドを扱います。
    /// </summary>
    public static class ManuallyRunnablePresenterExtensions
    {
        /// <summary>
        /// 機能の手動実行を開始します。
        /// 実行不可時間帯または自動実行中の場合は中止されます。
        /// </summary>
        /// <param name="self">対象になるPresenterを表します。</param>
        /// <param name="view">機能の手動実行が可能な画面を表します。</param>
        /// <param name="cancelMessageID">処理中止メッセージ情報。</param>
        /// <param name="ignoreProhibitedTime">不可時間帯を考慮しない場合は true、それ以外の場合は false を表します。</param>
        /// <param name="evaluation">例外発生時に判断する条件を表します。</param>
        /// <returns>
        /// 手動実行を開始できた場合は true、それ以外の場合は false を返します。
        /// </returns>
        public static bool TryRunning(this IManuallyRunnablePresenter self, IManuallyRunnableView view, MessageID cancelMessageID, bool ignoreProhibitedTime = false, ExceptionEvaluation evaluation = ExceptionEvaluation.None)
        {
            var parameter = DomainContext.Parameter;
            var systemSetting = parameter.GetSystemSetting(self.GetSelectedSystemGuid());

            // When no stored setting matches the Guid, nothing is checked or marked and the run is
            // allowed; ResetRunningState skips the same case.
            if (systemSetting == null)
            {
                return true;
            }

            var state = ServerState.GetState(systemSetting);

            // Locking the shared state makes the checks and SetManuallyRunning one step, so a
            // concurrent caller locking the same object cannot get in between them.
            lock (state)
            {
                // The time is read once, inside the lock. ignoreProhibitedTime skips only the
                // time-window check; an automatic run refuses the request either way.
                var dt = DateTime.Now;

                // ステート要求前にチェックを行う
                if (!ignoreProhibitedTime && state.IsProhibitedTime(dt))
                {
                    // 実行不可時間内の場合
                    view.ShowProhibitedTimeWarning();
                    return false;
                }
                else if (state.IsAutomaticallyRunning())
                {
                    // バックアップまたはバックアップ制御情報取得が動作中は処理を中止する
                    view.ShowOperationWarning(cancelMessageID);
                    return false;
                }
                
                // Reached only when both checks pass; evaluation is passed on to the state.
                state.SetManuallyRunning(evaluation);
            }
            return true;
        }

        /// <summary>
        /// 機能の手動実行の動作状態をリセットします。
        /// </summary>
        /// <param name="self">対象となるPresenterを表します。</param>
        public static void ResetRunningState(this IManuallyRunnablePresenter self)
        {
            var parameter = DomainContext.Parameter;
            var systemSetting = parameter.GetSystemSetting(self.GetSelectedSystemGuid());

            if (systemSetting != null)
            {
                var state = ServerState.GetState(systemSetting);
                lock (state)
                {
                    state.SetWaiting();
                }
            }
        }
    }
}
