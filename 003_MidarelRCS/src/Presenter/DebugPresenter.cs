/*
 * Shows debug logs as they are written. Initialize creates the list model, shows it, and
 * subscribes to Logger.DebugLogAdded; each new entry is marshalled onto synchronizeObject's thread
 * and inserted into the list.
 */
using System;

using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    public class DebugPresenter
    {
        /// <summary>
        /// デバッグ画面の操作を表します。
        /// </summary>
        private IDebugView view;

        /// <summary>
        /// ログ追加処理を実施するコントロールを表します。
        /// </summary>
        private System.ComponentModel.ISynchronizeInvoke synchronizeObject;

        /// <summary>
        /// デバッグログ一覧モデルを表します。
        /// </summary>
        private DebugViewModel viewModel;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">デバッグ画面の操作を表します。</param>
        public DebugPresenter(IDebugView view, System.ComponentModel.ISynchronizeInvoke synchronizeObject)
        {
            this.view = view;
            this.synchronizeObject = synchronizeObject;
        }

        /// <summary>
        /// デバッグ画面の初期処理を行います。
        /// </summary>
        public void Initialize()
        {
            viewModel = new DebugViewModel();
            Logger.DebugLogAdded += (s, e) =>
                {
                    // BeginInvoke queues AddDebugLog on the thread that owns synchronizeObject
                    // without waiting, so the logging thread does not block and the list is
                    // changed only on that thread.
                    synchronizeObject.BeginInvoke(new Action<OperationLog>(AddDebugLog), new object[] { e.Log });
                };

            // デバッグ画面を表示
            view.ShowViewModel(viewModel);
        }

        /// <summary>
        /// デバッグログを追加します。
        /// </summary>
        /// <param name="log">ログ情報を表します。</param>
        private void AddDebugLog(OperationLog log)
        {
            // Inserting at index 0 keeps the newest entry at the top.
            viewModel.Items.Insert(0, new OperationHistoryItemViewModel(log));
        }
    }
}
