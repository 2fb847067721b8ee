/*
 * Adds SplitContainer panel minimum sizes to the shared layout steps inherited from
 * StandardLayoutLoader.
 */
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    public class SplitContainerLayoutLoader : StandardLayoutLoader
    {
        protected override void SetSpecificLayout(System.Windows.Forms.Control control, PartsEntity layout) 
		{
            SplitContainer ctl = control as SplitContainer;
            // Each minimum is set only when the saved entry has a value, so a missing one keeps
            // the control's current size.
            if (layout.Panel1MinSize.HasValue) ctl.Panel1MinSize = layout.Panel1MinSize.Value;
            if (layout.Panel2MinSize.HasValue) ctl.Panel2MinSize = layout.Panel2MinSize.Value;
        }
    }
}
