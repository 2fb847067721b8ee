using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MidarelRCS.Tests.Controls
{
    /// <summary>Clicks a calendar cell as a mouse click does (OnClick toggles a check box, then raises Click).</summary>
    internal static class ControlClick
    {
        private static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void Click(Control control)
        {
            OnClick.Invoke(control, new object[] { EventArgs.Empty });
        }

        public static CheckBox Cell(System.Collections.Generic.IEnumerable<Control> cells, DateTime date)
        {
            return cells.OfType<CheckBox>().Single(c => (DateTime)c.Tag == date && c.Text != "");
        }
    }
}
