/*
 * Wraps two WinForms RadioButtons as an Infragistics ControlContainerEditor. One button only draws
 * the cell and the other is hosted while the cell is edited. Both are bound through their Checked
 * property, and the value overrides map null to unchecked and otherwise expect a bool.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Midarel.RCS
{
    /// <summary>
    /// Infragistics による表示用ラジオボタンの行動を定義します。
    /// </summary>
    public class RadioButtonEditor : ControlContainerEditor
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public RadioButtonEditor(RadioButton renderingRadioButton, RadioButton editingRadioButton)
        {
            this.renderingRadioButton = renderingRadioButton;
            this.editingRadioButton = editingRadioButton;

            this.RenderingControl = renderingRadioButton;
            this.EditingControl = editingRadioButton;

            // Both controls exchange their value through Checked, which the overrides below read
            // and write directly.
            this.RenderingControlPropertyName = "Checked";
            this.EditingControlPropertyName = "Checked";

            // A single click enters edit mode and passes the click on to the hosted button, so one
            // click is enough to toggle it.
            this.EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick;
        }

        /// <summary>
        /// 表示コントロールの値を取得または設定します。
        /// </summary>
        protected override object RendererValue
        {
            get
            {
                return this.renderingRadioButton.Checked;
            }
            set
            {
                // A non-null value is cast to bool; a null value, such as an empty cell, shows as
                // unchecked.
                if (value != null)
                {
                    this.renderingRadioButton.Checked = (bool)value;
                    return;
                }

                // null の場合は False を設定する。
                this.renderingRadioButton.Checked = false;
            }
        }

        /// <summary>
        /// 編集コントロールの値を取得または設定します。
        /// </summary>
        protected override object EditorValue
        {
            get
            {
                return this.editingRadioButton.Checked;
            }
            set
            {
                // Same mapping as the renderer: a bool sets Checked, and null clears it.
                if (value != null)
                {
                    this.editingRadioButton.Checked = (bool)value;
                    return;
                }

                // null の場合は False を設定する。
                this.editingRadioButton.Checked = false;
            }
        }

        /// <summary>
        /// Typed references let the overrides use Checked without casting the base class's control
        /// properties.
        /// </summary>
        private readonly RadioButton renderingRadioButton;
        private readonly RadioButton editingRadioButton;
    }
}
