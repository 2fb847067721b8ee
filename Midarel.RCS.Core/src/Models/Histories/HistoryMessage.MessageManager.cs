/*
 * Lets a MessageManager act as the message source for history messages by passing its GetMessage
 * method to the other SetCurrentMessage overload.
 */
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.Models.Histories
{
    public partial class HistoryMessage
    {
        /// <summary>
        /// 引数の<see cref="MessageManager"/>に紐付くメッセージ情報をセットする。
        /// </summary>
        /// <typeparam name="T">メッセージIDの列挙型。</typeparam>
        /// <param name="messageManager">メッセージマネージャー。</param>
        public static void SetCurrentMessage<T>(MessageManager messageManager) where T : struct
        {
            SetCurrentMessage<T>(messageManager.GetMessage);
        }
    }
}
