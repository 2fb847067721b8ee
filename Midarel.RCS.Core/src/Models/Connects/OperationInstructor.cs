/*
 * Runs a background loop that starts automatic downloads and backups for configured servers about
 * once a minute. In each pass it holds the shared settings lock and picks the servers that have an
 * address, have the matching auto flag on, and whose state says the operation is due. It then
 * starts one task per server, one second apart. Each task waits out any operation already running
 * on that server and marks the server as automatically running. It refuses prohibited times, runs
 * the connection script (and, for downloads, the creation script) with retries, then records the
 * pass time and saves the parameters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Repositories.Local;
using Midarel.RCS.Repositories;
using System.Diagnostics;

namespace Midarel.RCS.Models.Connects
{
    public class OperationInstructor
    {
        private Task task;

        /// <summary>
        /// Created by Start and read by Stop, the loop and every retry, so Start must run before
        /// Stop.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// 操作の指示を開始するとき
        /// </summary>
        public void Start()
        {
            cts = new CancellationTokenSource();
            // LongRunning asks the scheduler for a dedicated thread, since this loop blocks in
            // Thread.Sleep for most of its life.
            task = Task.Factory.StartNew(InstructOperation,
                cts.Token,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default);
        }

        /// <summary>
        /// 操作の指示を終了するとき
        /// </summary>
        public void Stop()
        {
            // Cancellation is noticed only at the top of a pass or of a retry attempt, or inside
            // controller calls given the token; a sleep already in progress is not cut short.
            cts.Cancel();
        }

        /// <summary>
        /// サーバー操作を指示する
        /// </summary>
        private void InstructOperation()
        {
            // Milliseconds spent on the one-second staggers in the last pass, taken off the next
            // wait so passes start about a minute apart; for example, three servers add 3000, so
            // the next wait is MinuteTime minus 3000.
            int waitForEnd = 0;
            while (true)
            {
                try
                {
                    cts.Token.ThrowIfCancellationRequested();

                    // If a pass staggered more than a minute's worth of servers, this argument
                    // would go negative; Thread.Sleep accepts only -1 or above, so the wait is
                    // held at zero.
                    Thread.Sleep(Math.Max(0, DateTimeExtension.MinuteTime - waitForEnd));
                    waitForEnd = 0;

                    var settings = DomainContext.Parameter.SystemSettings;
                    // RecommendationNotifier locks this same list, and the lock stays held through
                    // the one-second staggers below.
                    lock (settings)
                    {
                        // One timestamp per pass, so every server is judged against the same
                        // moment.
                        var now = DateTime.Now;

                        foreach (var settingServer
                            in settings.Where(s => IsRunnableServer(s, now, server => server.AutoDownload, state => state.IsDownloadable)))
                        {
                            // Staggers the task starts by one second per server.
                            Thread.Sleep(1000);
                            waitForEnd += 1000;
                            // The setting is passed as task state and the task is not tracked, so
                            // a later pass can start a new task while an earlier one for the same
                            // server is still running; Execute then waits on that server's state.
                            Task.Factory.StartNew(o =>
                                Execute(ServerOperation.AutomaticDownload,
                                    (SystemSetting)o,
                                    state => state.IsDownloadProhibitedTime,
                                    ExecuteDownload, ExecuteCreation,
                                    (s, t) => s.LatestDownloadTime = t), settingServer);
                        }

                        foreach (var settingServer
                            in settings.Where(s => IsRunnableServer(s, now, server => server.AutoBackup, state => state.IsBackable)))
                        {
                            Thread.Sleep(1000);
                            waitForEnd += 1000;
                            // Backups pass null as the creation script, so only the connection
                            // script runs for them.
                            Task.Factory.StartNew(o =>
                                Execute(ServerOperation.AutomaticBackup,
                                    (SystemSetting)o,
                                    state => state.IsBackupProhibitedTime,
                                    ExecuteBackup, null,
                                    (s, t) => s.LatestBackupTime = t), settingServer);
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // 切断のタイミングで飛んでくる
                    break;
                }
                catch (Exception ex)
                {
                    // Any other failure is traced, and the loop goes on to the next wait.
                    Trace.TraceError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Servers with a blank address or the auto setting off are never checked. Otherwise the
        /// check returned by runable is run under the server's state lock, always with true as its
        /// second argument.
        /// </summary>
        private bool IsRunnableServer(SystemSetting server, DateTime now, Func<SystemSetting, bool> autoSetting, Func<ServerStateToken, Func<DateTime, bool, bool>> runable)
        {
            if (!string.IsNullOrWhiteSpace(server.Address) && autoSetting(server))
            {
                ServerStateToken state = ServerState.GetState(server);
                lock (state)
                {
                    return runable(state)(now, true);
                }
            }
            return false;
        }

        //   (9)運用事前条件
        //    以下のいずれかを満たす場合に実行する。
        //        以前の自動連絡（自動ダウンロードと自動バックアップ）が完了している。
        //        自動設定の同期に遅延が生じている。
        // <summary>
        // サーバー操作を指示する
        // </summary>
        private void Execute(ServerOperation operation, SystemSetting server,
            Func<ServerStateToken, Func<DateTime, bool>> validateProhibitedTime,
            Action<SystemSetting> connectionScript, Action<SystemSetting> creationScript, Action<SystemSetting, DateTime> updateLatest)
        {
            // This state object is both the per-server lock and the status that IsRunnableServer
            // and RecommendationNotifier read through ServerState.GetState.
            ServerStateToken serverState = ServerState.GetState(server);
            try
            {
                bool isRunning;
                lock (serverState)
                {
                    isRunning = serverState.IsAutomaticallyRunning() || serverState.IsManuallyRunning();
                }
                // The wait happens outside the lock, because the running operation resets the
                // state inside lock(serverState), as the finally block below does.
                if (isRunning)
                {
                    // 自動設定の同期などの処理が侵入していることがある
                    serverState.WaitForCompletion();
                }
                lock (serverState)
                {
                    serverState.SetAutomaticallyRunning(operation);
                }

                var now = DateTime.Now;
                // A prohibited time throws, so the empty catch ends the run quietly and the latest
                // time is not updated.
                if (validateProhibitedTime(serverState)(now))
                {
                    // 禁止
                    throw new Exception("now is in the forbidden time zone.");
                }

                // Retry counts come from the restriction settings, one for connection and one for
                // creation.
                InvokeOperation(connectionScript, server, DomainContext.RestrictionSetting.Waiting.ConnectionRetry);

                if (creationScript != null)
                {
                    InvokeOperation(creationScript, server, DomainContext.RestrictionSetting.Waiting.CreationRetry);
                }

                // Reached only if every script succeeded. The stored time is the one taken before
                // the scripts ran, not when they finished.
                ExecuteUpdateLatest(updateLatest, server, now);

                // Completion is logged only on success.
                Logger.Add(EventType.AutomaticProcessingCompletion, server.Name);
            }
            catch (Exception)
            {
                // 失敗
            }
            finally
            {
                // Runs after success, failure, cancellation or a prohibited time, so the server is
                // always put back to waiting.
                lock(serverState)
                {
                    // サーバーの状態の更新
                    serverState.SetWaiting();
                }
            }
        }
        
        private void InvokeOperation(Action<SystemSetting> invokeScript, SystemSetting server, int retryCount)
        {
            // retryCount is the total number of attempts: with 3, the script runs up to three
            // times with five-minute pauses, and the third failure is rethrown; with 0 or 1 it
            // runs once.
            int count = retryCount;
            while (true)
            {
                cts.Token.ThrowIfCancellationRequested();

                try
                {
                    // OperationCanceledException from the script is passed on to the caller
                    // without retrying.
                    invokeScript(server);
                }
                catch (OperationCanceledException)
                {
                    // 強制切断時のタイミングで飛んで来る
                    throw;
                }
                catch (Exception)
                {
                    count--;
                    if (count > 0)
                    {
                        // This five-minute pause does not observe the token; cancellation is seen
                        // only at the next attempt.
                        Thread.Sleep(DateTimeExtension.MinuteTime * 5);
                        continue;
                    }
                    throw;
                }
                break;
            }
        }

        private void ExecuteDownload(SystemSetting server)
        {
            ControllerAdapter service = new ControllerAdapter();

            // Both automatic steps use an empty condition list with IsNewDownload false.
            OperatingCondition condition = new OperatingCondition(Enumerable.Empty<Models.Documents.IOutputCondition>(), false);
            Progress.DummyProgress progress = new Progress.DummyProgress();
            service.DownloadFile(server, condition, progress, cts.Token);
        }

        private void ExecuteCreation(SystemSetting server)
        {
            ControllerAdapter service = new ControllerAdapter();

            OperatingCondition condition = new OperatingCondition(Enumerable.Empty<Models.Documents.IOutputCondition>(), false);
            Progress.DummyProgress progress = new Progress.DummyProgress();
            service.CreateReport(server, condition, progress, cts.Token);
        }

        private void ExecuteBackup(SystemSetting server)
        {
            ControllerAdapter service = new ControllerAdapter();

            Progress.DummyProgress progress = new Progress.DummyProgress();
            service.BackupFile(server, progress, cts.Token);
        }

        private void ExecuteUpdateLatest(Action<SystemSetting, DateTime> updateLatest,
            SystemSetting server, DateTime latest)
        {
            // 指定した時刻よりも前に完了済み
            updateLatest(server, latest);
            // The whole parameter set is saved right away so the new latest time is kept.
            DomainContext.Parameter.Save();
        }
    }
}
