/*
 * Picks the loader that matches a control's type; each factory keeps one instance of each loader
 * and hands the same one out on every call.
 */
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    public class LayoutLoaderFactory
    {
        private ILayoutLoader _labelLayoutLoader = new LabelLayoutLoader();
        private ILayoutLoader _splitContainerLayoutLoader = new SplitContainerLayoutLoader();
        private ILayoutLoader _standardLayoutLoader = new StandardLayoutLoader();

        public ILayoutLoader Create(System.Windows.Forms.Control ctl)
        {
            if (ctl is Label) return _labelLayoutLoader;
            else if (ctl is SplitContainer) return _splitContainerLayoutLoader;
            // Any control that is neither a Label nor a SplitContainer, null included, gets the
            // standard loader.
            return _standardLayoutLoader;
        }
    }
}
