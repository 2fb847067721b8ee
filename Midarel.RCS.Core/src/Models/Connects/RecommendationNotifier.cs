/*
 * Checks server states about once a minute on a background task and raises DownloadRecommended
 * only when the recommendation changes. Each pass holds the shared settings lock and looks for a
 * server that is not running and whose state says a download or backup notice is due. Finding one
 * gives Should, which is raised once and not again until it clears. None is raised only when no
 * server is running and Should was raised earlier, so a running operation holds back the clear.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Midarel.RCS.Repositories;
using Midarel.RCS.Repositories.Local;

namespace Midarel.RCS.Models.Connects
{
    /// <summary>
    /// Carries the recommendation value to DownloadRecommended handlers.
    /// </summary>
    public class DownloadRecommendedEventArgs : EventArgs
    {
        public DownloadRecommendedEventArgs(Recommendation recommendation)
        {
            Recommendation = recommendation;
        }

        public Recommendation Recommendation { get; private set; }
    }

    public class RecommendationNotifier
    {
        private Task task;

        private CancellationTokenSource cts;

        public event EventHandler<DownloadRecommendedEventArgs> DownloadRecommended;

        public void Start()
        {
            cts = new CancellationTokenSource();

            task = Task.Factory.StartNew(ConfirmOperationState,
                cts.Token,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default);

        }

        public void Stop()
        {
            cts.Cancel();
        }

        /// <summary>
        /// サーバーの状態を確認する
        /// </summary>
        private void ConfirmOperationState()
        {
            // Any exception other than cancellation also ends the loop and is discarded, so
            // checking stops until Start runs again.
            try
            {
                // Records whether Should was the last value raised, so later passes do not raise
                // it again.
                bool alreadyRecommended = false;
                var token = cts.Token;

                while (true)
                {
                    // Stop ends the wait early and the loop exits on cancellation.
                    token.WaitHandle.WaitOne(DateTimeExtension.MinuteTime);
                    token.ThrowIfCancellationRequested();

                    var settings = DomainContext.Parameter.SystemSettings;
                    lock (settings)
                    {
                        bool isRunning = false;
                        var now = DateTime.Now;

                        var recommendation = Recommendation.None;

                        // The scan stops at the first server that calls for a notice; isRunning is
                        // not used in that case.
                        foreach (var state in settings.Select((ServerState.GetState)))
                        {
                            if (state.IsAutomaticallyRunning() || state.IsManuallyRunning())
                            {
                                isRunning = true;
                            }
                            else if (state.ShouldNotifyDownload(now) || state.ShouldNotifyBackup(now))
                            {
                                recommendation = Recommendation.Should;
                                break;
                            }
                        }

                        switch (recommendation)
                        {
                            case Recommendation.None:
                                // For example, if Should was raised and the next pass finds
                                // nothing due but a server still running, nothing is raised; once
                                // all servers are idle, None is raised and the flag is cleared.
                                if (!isRunning && alreadyRecommended)
                                {
                                    OnDownloadRecommended(Recommendation.None);
                                    alreadyRecommended = false;
                                }
                                break;
                            case Recommendation.Should:
                                if (!alreadyRecommended)
                                {
                                    OnDownloadRecommended(Recommendation.Should);
                                    alreadyRecommended = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // 切断のタイミングで飛んでくる
            }
            catch (Exception)
            {
            }
        }

        protected void OnDownloadRecommended(Recommendation recommendation)
        {
            var handler = DownloadRecommended;
            if (handler != null)
            {
                // Handlers run on the background thread while the settings lock is held, so a
                // handler waiting on another thread that needs that lock would deadlock.
                handler(this, new DownloadRecommendedEventArgs(recommendation));
            }
        }

    }
}
