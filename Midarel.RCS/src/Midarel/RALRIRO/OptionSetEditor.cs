/*
 * Lets a grid cell show and edit a choice among options, drawing with one UltraOptionSet and
 * editing with a second. Values pass through both properties as the checked option's index, with
 * null mapped to -1, meaning no option is checked.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Resources;
using Infragistics.Win.UltraWinEditors;

namespace Midarel.RALRIRO
{
    public class OptionSetEditor : ControlContainerEditor
    {
        /// <summary>
        /// Used to draw cells that are not in edit mode.
        /// </summary>
        private UltraOptionSet renderingOptionSet;
        private UltraOptionSet editingOptionSet;

        public OptionSetEditor(UltraOptionSet renderingOptionSet, UltraOptionSet editingOptionSet)
        {
            this.renderingOptionSet = renderingOptionSet;
            this.editingOptionSet = editingOptionSet;
            this.RenderingControl = renderingOptionSet;
            this.EditingControl = editingOptionSet;
            // The click that enters edit mode also reaches the editing control, so one click can
            // pick an option.
            this.EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick;
        }

        protected override object RendererValue
        {
            get
            {
                return renderingOptionSet.CheckedIndex;
            }
            set
            {
                if (value != null)
                {
                    // The value must be a boxed int, or the cast throws InvalidCastException.
                    renderingOptionSet.CheckedIndex = (int)value;
                }
                else
                {
                    renderingOptionSet.CheckedIndex = -1;
                }
            }
        }

        protected override object EditorValue
        {
            get
            {
                return editingOptionSet.CheckedIndex;
            }
            set
            {
                if (value != null)
                {
                    // As with the renderer, a non-int value throws InvalidCastException.
                    editingOptionSet.CheckedIndex = (int)value;
                }
                else
                {
                    editingOptionSet.CheckedIndex = -1;
                }
            }
        }
    }
}
