/*
 * Adapts two WinForms radio buttons into an Infragistics control-container editor: one button
 * draws the value and the other takes edits. Both pass that value as a bool through their Checked
 * property.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Midarel.RCS
{
    public class RadioButtonEditor : ControlContainerEditor
    {
        private RadioButton renderingRadioButton;
        private RadioButton editingRadioButton;

        public RadioButtonEditor(RadioButton renderingRadioButton, RadioButton editingRadioButton)
        {

            this.renderingRadioButton = renderingRadioButton;
            this.editingRadioButton = editingRadioButton;
 
            this.RenderingControl = renderingRadioButton;
            this.EditingControl = editingRadioButton;  
      
            this.RenderingControlPropertyName = "Checked";
            this.EditingControlPropertyName = "Checked";

            // Clicking the cell puts it straight into edit mode.
            this.EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditMode;
        }

        protected override object RendererValue
        {
            get
            {
                return renderingRadioButton.Checked;
            }

            set
            {
                // A null value, such as an empty cell, shows as unchecked; any other value must be
                // a boxed bool or the cast throws InvalidCastException.
                if (value != null)
                    renderingRadioButton.Checked = (bool)value;
                else
                    renderingRadioButton.Checked = false;
            }
        }

        protected override object EditorValue
        {
            get
            {
                return editingRadioButton.Checked;
            }

            set
            {
                // Same null handling and cast rule as RendererValue, applied to the editing
                // button.
                if (value != null)
                    editingRadioButton.Checked = (bool)value;
                else
                    editingRadioButton.Checked = false;
            }
        }
    }
    
}
