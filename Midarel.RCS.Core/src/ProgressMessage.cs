/*
 * Builds a static key-to-message table from the members of a message-ID enum and answers lookups
 * against it. SetCurrentMessage must run before GetMessage, and each call replaces the whole table
 * that all callers share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Attributes;
using Midarel.RCS.Extensions;

namespace Midarel.RCS
{
    /// <summary>
    /// 進捗表示用メッセージ（<see cref="ProgressMessageAttribute"/> のキー）からメッセージを引きます。
    /// </summary>
    public partial class ProgressMessage
    {
        /// <summary>
        /// Null until SetCurrentMessage runs; ContainsKey treats null as an empty table.
        /// </summary>
        private static IDictionary<string, string> currentMessage;

        /// <summary>
        /// メッセージIDの列挙型 <typeparamref name="T"/> の各値に付いたキーと、そのIDのメッセージを対応付けます。
        /// </summary>
        /// <param name="getMessage">メッセージIDからメッセージを取り出す処理。</param>
        public static void SetCurrentMessage<T>(Func<int, string> getMessage) where T : struct
        {
            // Members with a null or blank key are skipped, and getMessage gets each member's
            // integer value. If two members carry the same key, ToDictionary throws.
            currentMessage = (from element in Enum.GetValues(typeof(T)).OfType<Enum>()
                              let key = ProgressMessageAttribute.GetProgressMessageKey(element)
                              where !string.IsNullOrWhiteSpace(key)
                              select new { key, value = getMessage(element.ToInt()) })
                             .ToDictionary(pair => pair.key, pair => pair.value);
        }

        /// <summary>キーに対応するメッセージを取得します。</summary>
        public static string GetMessage(string key)
        {
            // Throws KeyNotFoundException for an absent key, or NullReferenceException before any
            // table is set.
            return currentMessage[key];
        }

        /// <summary>キーに対応するメッセージを取得します。なければ既定のメッセージを返します。</summary>
        public static string GetMessageOrDefault(string key, string defaultMessage = "")
        {
            if (!ContainsKey(key))
                return defaultMessage;
            return GetMessage(key);
        }

        /// <summary>キーに対応するメッセージがあるかどうかを取得します。</summary>
        public static bool ContainsKey(string key)
        {
            return currentMessage != null && key != null && currentMessage.ContainsKey(key);
        }
    }
}
