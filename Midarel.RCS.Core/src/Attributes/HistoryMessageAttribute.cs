/*
 * Lets an enum member carry the key of its operation-history message, which is read back by
 * reflection from that member's field.
 */
namespace Midarel.RCS.Attributes
{
    using System;

    /// <summary>
    /// 列挙値に操作履歴用メッセージのキーを関連付けます。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class HistoryMessageAttribute : Attribute
    {
        /// <summary>
        /// 指定したキーで初期化します。
        /// </summary>
        /// <param name="key">履歴メッセージのキー。</param>
        public HistoryMessageAttribute(string key)
        {
            this.Key = key;
        }

        /// <summary>履歴メッセージのキーを取得します。</summary>
        public string Key { get; private set; }

        /// <summary>
        /// 列挙値に付けられた履歴メッセージのキーを取得します。
        /// </summary>
        /// <param name="element">列挙値。</param>
        /// <returns>キー。属性がなければ null 。</returns>
        public static string GetHistoryMessageKey(Enum element)
        {
            // Finds the field named after the value. A value that names no member, such as an
            // undefined number, gives a null name, and GetField then throws.
            var enumType = element.GetType();
            var valuesName = Enum.GetName(enumType, element);
            var customAttributes = (HistoryMessageAttribute[])enumType.GetField(valuesName).GetCustomAttributes(typeof(HistoryMessageAttribute), false);
            // Since AllowMultiple is false, at most one attribute is found, so the first is the
            // only one; a member without it gives null.
            return 0 < customAttributes.Length
                ? customAttributes[0].Key : null;
        }
    }
}
