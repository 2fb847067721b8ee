/*
 * Lets a MessageManager fill ProgressMessage's key-to-message table by handing over its GetMessage
 * method as the ID-to-text lookup.
 */
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS
{
    public partial class ProgressMessage
    {
        /// <summary>
        /// 引数の<see cref="MessageManager"/>に紐付くメッセージ情報をセットする。
        /// </summary>
        public static void SetCurrentMessage<T>(MessageManager messageManager) where T : struct
        {
            SetCurrentMessage<T>(messageManager.GetMessage);
        }
    }
}
