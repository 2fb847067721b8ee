/*
 * Copies the set values of a saved PartsEntity onto a WinForms control, leaving each property
 * whose stored value is missing as it is. Load runs a fixed sequence: position, the sizing group,
 * margin and padding, font, then a virtual hook that subclasses override for control-specific
 * properties. The loader holds no fields, so one instance can serve any number of controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms
{
    public class StandardLayoutLoader : ILayoutLoader
    {
        public void Load(System.Windows.Forms.Control control, PartsEntity layout)
        {
            // Subclass settings run last, after the common ones.
            SetLocation(control, layout);
            SetSize(control, layout);
            SetSpace(control, layout);
            SetFont(control, layout);
            SetSpecificLayout(control, layout);
        }

        private void SetLocation(System.Windows.Forms.Control control, PartsEntity layout)
        {
            if (layout.Location.HasValue) control.Location = layout.Location.Value;
        }

        private void SetSize(System.Windows.Forms.Control control, PartsEntity layout)
        {
            // AutoSize and limits go before Size, so the explicit size is clamped by the new
            // minimum and maximum.
            if (layout.AutoSize.HasValue) control.AutoSize = layout.AutoSize.Value;
            if (layout.MinimumSize.HasValue) control.MinimumSize = layout.MinimumSize.Value;
            if (layout.MaximumSize.HasValue) control.MaximumSize = layout.MaximumSize.Value;
            if (layout.Size.HasValue) control.Size = layout.Size.Value;
        }

        private void SetSpace(System.Windows.Forms.Control control, PartsEntity layout)
        {
            if (layout.Margin.HasValue) control.Margin = layout.Margin.Value;
            if (layout.Padding.HasValue) control.Padding = layout.Padding.Value;
        }

        private void SetFont(System.Windows.Forms.Control control, PartsEntity layout)
        {
            if (layout.Font != null)
            {
                // Family and size come from the saved font; style is kept from the control's
                // current font.
                Font font = GetCompositeFont(layout.Font, control.Font);
                // A new Font object is assigned whenever the layout holds a font, even if it
                // matches the current one.
                control.Font = font;
            }
        }

        /// <summary>
        /// Empty by default, so plain controls get only the common settings; overrides receive the
        /// same layout after those steps.
        /// </summary>
        protected virtual void SetSpecificLayout(System.Windows.Forms.Control control, PartsEntity layout) { }

        protected System.Drawing.Font GetCompositeFont(
                          System.Drawing.Font layoutFont
                        , System.Drawing.Font definedFont)
        {
            // Example: a saved Arial 12pt regular font on a bold control yields Arial 12pt bold; a
            // null definedFont throws on Style.
            return new System.Drawing.Font(
                  layoutFont
                , definedFont.Style
                );
        }
    }
}
