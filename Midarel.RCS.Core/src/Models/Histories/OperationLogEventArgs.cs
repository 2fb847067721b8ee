/*
 * Event data that carries the OperationLog just added. The log is fixed at construction because
 * the setter is private.
 */
using System;
using Midarel.RCS.Models.Histories;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// ログを追加した時のイベント引数
    /// </summary>
    public class OperationLogEventArgs : EventArgs
    {
        /// <summary>
        /// ：コンストラクタ：
        /// </summary>
        /// <param name="log"></param>
        public OperationLogEventArgs(OperationLog log)
        {
            this.Log = log;
        }

        public OperationLog Log { get; private set; }
    }
}
