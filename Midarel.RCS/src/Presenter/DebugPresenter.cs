/*
 * Shows operation logs in a debug dialog as Logger raises them. Log events may arrive on any
 * thread and are put into a concurrent buffer. A one-second timer drains that buffer into the view
 * model's item list, newest first, and trims the list to the configured maximum. Initialize must
 * run first, since it creates the buffer and timer and subscribes to Logger. Terminate detaches
 * both and stops the UI update from being invoked.
 */
namespace Midarel.RCS.Presenter
{
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Timers;
    using Midarel.RCS.ViewModels;
    using Midarel.RCS.Models.Connects;
    using Midarel.RCS.Models.Histories;
    using Midarel.RCS.Views;
    using Extensions;

    /// <summary>
    /// 運転ログダイアログのプレゼンタクラスです。
    /// </summary>
    public class DebugPresenter
    {
        /// <summary> 運転ログダイアログを取得または設定します。 </summary>
        private IDebugView view;
        /// <summary> ViewModelの更新を伝えるSynchronizeInvokeインターフェイスを取得または設定します。 </summary>
        private ISynchronizeInvoke synchronizeObject;
        private DebugViewModel viewModel;
        /// <summary>
        /// Filled from Logger events on any thread and drained on timer ticks; ConcurrentBag keeps
        /// no order, so logs taken in one tick may not be inserted in arrival order.
        /// </summary>
        private ConcurrentBag<OperationLog> logBuffer;
        private Timer updateTimer;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">運転ログダイアログを指定します。 </param>
        /// <param name="synchronizeObject">ISynchronizeInvokeインターフェイスを指定します。</param>
        public DebugPresenter(IDebugView view, ISynchronizeInvoke synchronizeObject)
        {
            this.view = view;
            this.synchronizeObject = synchronizeObject;
        }

        private void UpdateTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping during the drain keeps ticks from overlapping when a drain takes longer
                // than the interval; finally restarts the timer even if the drain throws.
                this.updateTimer.Stop();
                this.AddDebugLog();
            }
            finally
            {
                this.updateTimer.Start();
            }

            return;
        }

        /// <summary>
        /// バックグラウンドで動作している運転ログに動作ログを追加する処理を行います。
        /// </summary>
        private void DebugLogAdded(object sender, OperationLogEventArgs e)
        {
            this.logBuffer.Add(e.Log);
            return;
        }

        /// <summary>
        /// 運転ログダイアログを初期化します。
        /// </summary>
        public void Initialize()
        {
            this.logBuffer = new ConcurrentBag<OperationLog>();
            // This System.Timers.Timer has no SynchronizingObject, so Elapsed runs on a
            // thread-pool thread; Interval is in milliseconds.
            this.updateTimer = new Timer
            {
                Enabled = true,
                Interval = 1000f,
            };
            this.updateTimer.Elapsed += this.UpdateTimerElapsed;

            Logger.DebugLogAdded += this.DebugLogAdded;
            this.viewModel = new DebugViewModel();
            this.view.ShowViewModel(this.viewModel);
            return;
        }

        /// <summary>
        /// バックグラウンドで動作している運転ログに動作ログを追加します。
        /// </summary>
        private void AddDebugLog()
        {
            try
            {
                this.viewModel.Items.BeginUpdate();

                // Trimming happens before new logs are inserted, so the count can exceed the
                // maximum until the next tick. With a maximum of 100, 100 items and 5 buffered
                // logs, this tick leaves 105 and the next one trims back to 100.
                while (this.viewModel.Items.Count > DomainContext.RestrictionSetting.DebugLogMaxCount)
                {
                    // The oldest entries are at the end, because new ones are inserted at index 0.
                    this.viewModel.Items.RemoveAt((this.viewModel.Items.Count - 1));
                }

                OperationLog log;
                while (this.logBuffer.TryTake(out log))
                {
                    this.viewModel.Items.Insert(0, new OperationHistoryItemViewModel(log));
                }
            }
            finally
            {
                // EndUpdate is marshalled through the synchronizing object; once Terminate has set
                // it to null, the call is skipped.
                this.synchronizeObject?.Invoke(new Action(() => { this.viewModel.Items.EndUpdate(); }), null);
            }

            return;
        }

        /// <summary>
        /// Windowを終了します
        /// </summary>
        public void Terminate()
        {
            // Cleared first, so a tick that is already running skips the UI invoke.
            this.synchronizeObject = null;
            this.updateTimer.Elapsed -= this.UpdateTimerElapsed;
            this.updateTimer.Dispose();
            // Unsubscribing stops Logger's event from calling this presenter after the dialog
            // ends.
            Logger.DebugLogAdded -= this.DebugLogAdded;

            return;
        }
    }
}
