/*
 * Adds the Label-only setting to the shared layout steps inherited from StandardLayoutLoader.
 */
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    public class LabelLayoutLoader : StandardLayoutLoader
    {
        protected override void SetSpecificLayout(System.Windows.Forms.Control control, PartsEntity layout)
        {
            // An unset value leaves the label's current setting alone.
            if (layout.AutoEllipsis.HasValue)
                ((Label)control).AutoEllipsis = layout.AutoEllipsis.Value;
        }
    }
}
