/*
 * Guards manual operations against automatic collection: TryRunning claims a system's server state
 * and ResetRunningState releases it. Both look up the presenter's selected system and work under a
 * lock on its server state, so each check and state change happen together.
 */
using System;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public static class ManuallyRunnablePresenterExtensions
    {
        /// <param name="ignoreProhibitedTime">終了間際時間チェックを無視するならTrue</param>
        public static bool TryRunning(
            this IManuallyRunnablePresenter self, IManuallyRunnableView view, MessageID cancelMessageID,
            bool ignoreProhibitedTime = false, ExceptionEvaluation evaluation = ExceptionEvaluation.Succeeded)
        {

            var setting = DomainContext.Parameter.GetSystemSetting(self.GetSelectedSystemGuid());     // 選択中のシステムを取得

            // ダウンロード未設定状態では何もせず。
            if (null == setting)
            {
                // When no setting is found, the operation proceeds without any state being
                // claimed.
                return true;
            }

            var serverState = ServerState.GetState(setting);

            lock (serverState)
            {
                DateTime current = DateTime.Now;

                // The prohibited-time check comes first and can be skipped; the automatic-run
                // check cannot.
                if (!ignoreProhibitedTime && serverState.IsProhibitedTime(current))    // 日次処理中以外
                {
                    view.ShowProhibitedTimeWarning(); //禁止時間メッセージ表示
                    return false;

                }
                if (serverState.IsAutomaticallyRunning())                             // 定時データ収集中の場合
                {
                    view.ShowOperationWarning(cancelMessageID);                       // 警告を表示
                    return false;
                }

                // A true result means the caller now holds the manual state and must release it
                // with ResetRunningState.
                serverState.SetManuallyRunning(evaluation);                                     // 実行中をセット
                return true;
            }
        }

        public static void ResetRunningState(this IManuallyRunnablePresenter self)
        {

            var setting = DomainContext.Parameter.GetSystemSetting(self.GetSelectedSystemGuid());

            if (null != setting)
            {             
                var serverState = ServerState.GetState(setting);

                lock (serverState)
                {
                    serverState.SetWaiting();
                }

            }
        }
    }
}
