/*
 * Contract for applying one saved layout entry to a control.
 */
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    public interface ILayoutLoader
    {
        void Load(System.Windows.Forms.Control control, PartsEntity layout);
    }
}
