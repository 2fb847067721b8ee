/*
 * Wraps a single control in a settable holder and adds a typed list for collecting such holders.
 * The parameterless constructor leaves Control null.
 */
using VALRIVIA.Framework.Collections;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// ImageManager がイメージを設定するコントロールです。
    /// </summary>
    public class ControlMapping
    {
        public ControlMapping() { }

        public ControlMapping(System.Windows.Forms.Control control)
        {
            this.Control = control;
        }

        public System.Windows.Forms.Control Control { get; set; }
    }

    public class ControlMappingCollection : GenericCollection<ControlMapping>
    {
    }
}
