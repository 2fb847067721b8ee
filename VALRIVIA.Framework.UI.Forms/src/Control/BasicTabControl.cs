using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// フレームワークの標準タブコントロールです。
    /// </summary>
    public class BasicTabControl : TabControl
    {
    }
}
