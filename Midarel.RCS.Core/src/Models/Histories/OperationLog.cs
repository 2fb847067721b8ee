/*
 * A single operation-history record holding its time, event type and message keywords, serialized
 * by DataContract with no XML namespace. The Order values fix the serialized sequence: Created,
 * Type, Keywords.
 */
using System;
using System.Runtime.Serialization;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// 操作履歴の 1 件を表します。
    /// </summary>
    [DataContract(Namespace = "")]
    public class OperationLog
    {
        /// <summary>
        /// 指定した値で初期化します。
        /// </summary>
        /// <param name="created">記録した日時。</param>
        /// <param name="type">イベントの種類。</param>
        /// <param name="keywords">メッセージに埋め込むキーワード。</param>
        public OperationLog(DateTime created, EventType type, string[] keywords)
        {
            this.Created = created;
            this.Type = type;
            // The array reference is stored as given, so later changes to the caller's array show
            // in this record.
            this.Keywords = keywords;
        }

        /// <summary>記録した日時を取得します。</summary>
        [DataMember(Order = 0)]
        public DateTime Created { get; private set; }

        /// <summary>イベントの種類を取得します。</summary>
        [DataMember(Order = 1)]
        public EventType Type { get; private set; }

        /// <summary>メッセージに埋め込むキーワードを取得します。</summary>
        [DataMember(Order = 2)]
        public string[] Keywords { get; private set; }
    }
}
