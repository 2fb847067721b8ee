/*
 * Stores the operation log as one serialized collection in a file inside the given log folder,
 * named by the "OperationLog" application setting. Add reads the whole file, appends the entry and
 * rewrites the file, keeping entries newest first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// ファイル入出力をするクラス
    /// </summary>
    public class OperationLogSerializer
    {
        #region フィールド変数
        /// <summary>
        /// ログを出力するフォルダ
        /// </summary>
        private string logDirectory;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logDirectory">ログを保存するフォルダ</param>
        public OperationLogSerializer(string logDirectory)
        {
            this.logDirectory = logDirectory;
        }
        #endregion

        /// <summary>
        /// ファイルから復元する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<OperationLog> Read()
        {
            var serializer = new GenericDataContractSerializer<IEnumerable<OperationLog>>();
            var result = serializer.ReadObject(this.GetDefaultPath());
            // A null result from the serializer becomes an empty sequence, so Add starts from an
            // empty list when nothing is read.
            return result ?? Enumerable.Empty<OperationLog>();
        }

        /// <summary>
        /// 追加してWriteする
        /// </summary>
        /// <param name="log">追加するログ</param>
        public void Add(OperationLog log)
        {
            var currentList = this.Read().ToList();
            currentList.Add(log);
            // Each Add re-sorts the whole list by Created, newest first. Entries with equal
            // Created values keep their relative order, and the cost grows with the file's length.
            // OrderByDescending is lazy and is enumerated by the serializer while it writes.
            this.Write(currentList.OrderByDescending(p => p.Created));
        }

        /// <summary>
        /// ファイルに書き込む。
        /// </summary>
        /// <param name="list"></param>
        public void Write(IEnumerable<OperationLog> list)
        {
            var serializer = new GenericDataContractSerializer<IEnumerable<OperationLog>>();
            serializer.WriteObject(this.GetDefaultPath(), list);
        }

        /// <summary>
        /// デフォルトのパスを取得する。
        /// </summary>
        /// <returns></returns>
        private string GetDefaultPath()
        {
            return Path.Combine(this.logDirectory,
                ApplicationUtility.GetApplicationSetting("OperationLog"));
        }
    }
}
