/*
 * Forwards BeginUpdate and EndUpdate under the RALRIRO namespace to the RCS ControlExtensions, so
 * callers in either namespace suspend layout, then resume it and repaint the control with its
 * children.
 */
using System.Windows.Forms;

namespace Midarel.RALRIRO.Controls.Extensions {
    /// <summary>
    /// <see cref="Control"/> の拡張メソッドを定義します。
    /// </summary>
    public static class ControlExtensions {
        public static void BeginUpdate(this Control control) {
            Midarel.RCS.Controls.Extensions.ControlExtensions.BeginUpdate(control);
        }

        public static void EndUpdate(this Control control) {
            Midarel.RCS.Controls.Extensions.ControlExtensions.EndUpdate(control);
        }
    }
}
