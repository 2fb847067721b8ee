/*
 * Looks up message texts by numeric id in a resource list and shows them in a message box titled
 * with the product name. Each shorter Show overload passes a default on to the next: OK, then no
 * icon, then the first button as default.
 */
using System.Windows.Forms;
using VALRIVIA.Framework.Globalization.Localizer;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// メッセージを管理するクラスです。メッセージは、Window が "Message"、Control がメッセージ ID の
    /// エントリとして、カルチャファイルの MessageResource に格納されます。
    /// </summary>
    public class MessageManager
    {
        /// <summary>
        /// メッセージ収集クラスを取得または設定します。
        /// </summary>
        public ResourceCollection Resource { get; set; }

        /// <summary>
        /// メッセージ ID のテキストを取得します。未定義の ID は空文字列を返します。
        /// </summary>
        public string GetMessage(int id)
        {
            // The id becomes the control part of a key whose window is "Message", with empty
            // column and row. For example, id 12 looks for ("Message", "12", "", ""). A null
            // Resource gives no entry.
            ResourceEntity entity = this.Resource == null ? null : this.Resource.GetResourceEntity(new ResourceEntity("Message", id.ToString()));
            // Each backslash-n pair stored in the text becomes a real line break. A missing entry
            // or null text gives an empty string.
            return entity == null || entity.Text == null ? string.Empty : entity.Text.Replace("\\n", "\n");
        }

        /// <summary>
        /// メッセージ ID のテキストの書式項目を引数で置き換えて取得します。
        /// </summary>
        public string GetMessage(int id, params object[] args)
        {
            return string.Format(this.GetMessage(id), args);
        }

        public DialogResult Show(int id)
        {
            return this.Show(id, MessageBoxButtons.OK);
        }

        public DialogResult Show(int id, MessageBoxButtons buttons)
        {
            return this.Show(id, buttons, MessageBoxIcon.None);
        }

        public DialogResult Show(int id, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return this.Show(id, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult Show(int id, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(this.GetMessage(id), Application.ProductName, buttons, icon, defaultButton);
        }
    }
}
