/*
 * Lets callers pass a MessageID enum member wherever MessageManager takes an int message number.
 * Each overload casts the id to int and forwards the remaining arguments unchanged to the matching
 * Show or GetMessage call. It returns that call's DialogResult or string as is.
 */
using VALRIVIA.Framework.UI.Forms.Control;
using System.Windows.Forms;

namespace Midarel.RCS.Extensions
{
    public static class MessageManagerExtensions
    {
        public static DialogResult Show(this MessageManager self,MessageID id)
        {
            // The cast yields the member's underlying numeric value, and that number is what
            // MessageManager looks up.
            return self.Show((int)id);
        }

        public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons)
        {
            return self.Show((int)id, buttons);
        }

        public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return self.Show((int)id, buttons, icon);
        }

        public static DialogResult Show(this MessageManager self, MessageID id, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return self.Show((int)id, buttons, icon, defaultButton);
        }

        public static string GetMessage(this MessageManager self, MessageID id)
        {
            return self.GetMessage((int)id);
        }

        public static string GetMessage(this MessageManager self, MessageID id, params object[] args)
        {
            return self.GetMessage((int)id, args);
        } 
    }
}
