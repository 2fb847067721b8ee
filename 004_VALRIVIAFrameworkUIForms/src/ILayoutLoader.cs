using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    /// <summary>
    /// Applies one saved PartsEntity's settings onto a control; unset values leave it unchanged.
    /// </summary>
    public interface ILayoutLoader
    {
        void Load(Control control, PartsEntity layout);
    }
}
