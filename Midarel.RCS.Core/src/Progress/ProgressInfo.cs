/*
 * Immutable pair of a completion percentage and a display message passed to progress reporters.
 */
using System;

namespace Midarel.RCS.Progress
{
    /// <summary>
    /// スレッドへ通知する情報を示す構造体。
    /// </summary>
    public struct ProgressInfo
    {
        private readonly Int32 percentage;
        private readonly String message;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ProgressInfo(Int32 percentage, String message)
        {
            // No range check is made on percentage, and default(ProgressInfo) has percentage 0 and
            // a null message.
            this.percentage = percentage;
            this.message = message;
        }

        /// <summary>
        /// パーセント。
        /// </summary>
        public Int32 Percentage { get { return this.percentage; } }

        /// <summary>
        /// 表示メッセージ。
        /// </summary>
        public String Message { get { return this.message; } }
    }
}
