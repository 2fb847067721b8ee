/*
 * Lets an Infragistics grid show and edit a value as a group of option buttons. One UltraOptionSet
 * draws cells and the other hosts editing. The value moved in and out of either one is the checked
 * index, and null is stored as -1.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;

using Infragistics.Win.UltraWinEditors;

namespace Midarel.RCS
{
    /// <summary>
    /// オプションセットを使用して値の表示および編集を行うエディタを表します。
    /// </summary>
    public class OptionSetEditor : ControlContainerEditor
    {
        /// <summary>
        /// UI上にレンダリングされるオプションセットを表します。
        /// </summary>
        private UltraOptionSet renderingOptionSet;

        /// <summary>
        /// 編集時に使用されるオプションセットを表します。
        /// </summary>
        private UltraOptionSet editingOptionSet;

        public OptionSetEditor(UltraOptionSet renderingOptionSet, UltraOptionSet editingOptionSet)
        {
            this.renderingOptionSet = renderingOptionSet;
            this.editingOptionSet = editingOptionSet;

            RenderingControl = renderingOptionSet;
            EditingControl = editingOptionSet;

            // A click both enters edit mode and is passed on to the editing control, so a single
            // click can pick an option.
            EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick;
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
                    // The value must be a boxed int; any other type throws InvalidCastException at
                    // this cast.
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
                // Returns the boxed index, -1 when nothing is checked, so a null set through the
                // setter comes back as -1.
                return editingOptionSet.CheckedIndex;
            }
            set
            {
                if (value != null)
                {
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
