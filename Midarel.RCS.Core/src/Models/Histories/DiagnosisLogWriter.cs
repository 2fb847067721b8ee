/*
 * Appends diagnosis history lines through a LogWriter named "diagnosis" in the given folder. Each
 * line is the current time in brackets, a tab, and the log type's history message filled with the
 * log's keywords.
 */
using VALRIVIA.Framework.Trace;
using System;
using System.Linq;
using System.Text;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// 診断履歴ログをファイルに出力するクラス
    /// </summary>
    public class DiagnosisLogWriter
    {
        #region フィールド変数
        /// <summary>
        /// ライター
        /// </summary>
        private LogWriter writer;
        #endregion
        #region .ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logDirectory">ログファイルの出力先</param>
        public DiagnosisLogWriter(string logDirectory)
        {
            this.writer = new LogWriter()
            {
                Location = logDirectory,
                Name = "diagnosis"
            };
        }
        #endregion

        /// <summary>
        /// ログを出力する
        /// </summary>
        public void Write(OperationLog log)
        {
            // An unmapped message key gives an empty format, so the line holds only the timestamp.
            var message = HistoryMessage.GetMessageOrDefault(log.Type.GetMessageKey());
            var buffer = new StringBuilder();
            buffer.AppendFormat("[{0}]\t", DateTime.Now);
            // OfType<object> drops null keywords, so any later keywords move to lower
            // placeholders. If the format has more placeholders than remaining arguments,
            // AppendFormat throws FormatException.
            buffer.AppendFormat(message,
                log.Keywords.OfType<object>().ToArray());
            buffer.AppendLine();
            this.writer.Write(buffer.ToString());
        }
    }
}
