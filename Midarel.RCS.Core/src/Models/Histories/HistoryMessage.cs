/*
 * Static lookup from history message keys to message text. SetCurrentMessage builds the table from
 * an enum whose values carry HistoryMessageAttribute keys, asking the callback for the text of
 * each value's integer ID. The lookup methods all read that one shared table. The table starts
 * null, so SetCurrentMessage must run before any lookup, and each call replaces the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Attributes;
using Midarel.RCS.Extensions;

namespace Midarel.RCS.Models.Histories
{
    /// <summary>
    /// ログメッセージのキーからメッセージを取得するクラス
    /// </summary>
    public partial class HistoryMessage
    {
        #region プライベートデータ

        /// <summary>
        /// 現在のメッセージ情報
        /// </summary>
        private static IDictionary<string, string> currentMessage;

        #endregion
        #region public static method

        /// <summary>
        /// 引数の<see cref="MessageManager"/>に紐付くメッセージ情報をセットする。
        /// </summary>
        /// <typeparam name="T"><see cref="HistoryMessageAttribute"/>のついた列挙型</typeparam>
        /// <param name="getMessage">メッセージIDからメッセージを取り出す処理。</param>
        public static void SetCurrentMessage<T>(Func<int, string> getMessage) where T : struct
        {
            // T must be an enum type, or Enum.GetValues throws ArgumentException. Values with
            // blank or whitespace keys are left out. Two values that share a key make ToDictionary
            // throw ArgumentException.
            currentMessage = (from element in Enum.GetValues(typeof(T)).OfType<Enum>()
                              // 履歴用メッセージを取ってくる
                              let message = new
                              {
                                  element,
                                  key = HistoryMessageAttribute.GetHistoryMessageKey(element)
                              }
                              // 存在するものだけ
                              where !string.IsNullOrWhiteSpace(message.key)
                              // メッセージを取ってくる
                              let pair = new
                              {
                                  message.key,
                                  value = getMessage(message.element.ToInt())
                              }
                              select pair).ToDictionary(pair => pair.key, pair => pair.value);

        }

        /// <summary>
        /// キーからメッセージを取得する。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetMessage(string key)
        {
            // Throws KeyNotFoundException for an unknown key; use GetMessageOrDefault when the key
            // may be absent.
            return currentMessage[key];
        }

        /// <summary>
        /// キーからメッセージを取得、もしくはデフォルトメッセージを返す。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultMessage"></param>
        /// <returns></returns>
        public static string GetMessageOrDefault(string key, string defaultMessage = "")
        {
            // The default is an empty string, which DiagnosisLogWriter then uses as its format for
            // unmapped log types.
            if (!ContainsKey(key))
                return defaultMessage;
            return GetMessage(key);
        }

        /// <summary>
        /// キーが存在するかどうか
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool ContainsKey(string key)
        {
            // A null key throws ArgumentNullException from the dictionary.
            return currentMessage.ContainsKey(key);
        }
        #endregion
    }
}
