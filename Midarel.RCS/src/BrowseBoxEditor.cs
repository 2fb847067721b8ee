/*
 * Lets an Infragistics embeddable-editor owner, such as a grid cell, show and edit a path with two
 * BrowseBox controls. One control draws the value when not in edit mode, and the other is swapped
 * in while editing. Both exchange their value through the Path property. Any non-null value is
 * stored as its ToString() text, and null clears the path.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Midarel.RCS.Controls;

namespace Midarel.RCS {
    public class BrowseBoxEditor : ControlContainerEditor {
        private BrowseBox renderingBrowseBox;
        private BrowseBox editingBrowseBox;

        public BrowseBoxEditor(BrowseBox renderingBrowseBox, BrowseBox editingBrowseBox) {
            this.renderingBrowseBox = renderingBrowseBox;
            this.editingBrowseBox = editingBrowseBox;
            this.RenderingControl = renderingBrowseBox;
            this.EditingControl = editingBrowseBox;
            // Both names match the Path property that RendererValue and EditorValue read and
            // write.
            this.RenderingControlPropertyName = "Path";
            this.EditingControlPropertyName = "Path";
            // A single click enters edit mode and is also passed on to the editing control, so no
            // second click is needed.
            this.EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick;
        }

        #region Override

        protected override object RendererValue {
            get { return this.renderingBrowseBox.Path; }
            set {
                // Non-string values are shown as text; null is set directly instead of calling
                // ToString() on it.
                if (value != null) {
                    this.renderingBrowseBox.Path = value.ToString();
                } else {
                    this.renderingBrowseBox.Path = null;
                }
            }
        }

        protected override object EditorValue {
            get { return this.editingBrowseBox.Path; }
            set {
                if (value != null) {
                    this.editingBrowseBox.Path = value.ToString();
                } else {
                    this.editingBrowseBox.Path = null;
                }
            }
        }

        public override void ApplyValueAppearance(ref AppearanceData appData, ref AppearancePropFlags resolveFlags, object dataVal, EmbeddableEditorOwnerBase owner, object ownerContext) {
            base.ApplyValueAppearance(ref appData, ref resolveFlags, dataVal, owner, ownerContext);
            // Copies the resolved back color onto the rendering control so it matches the cell's
            // appearance.
            this.renderingBrowseBox.BackColor = appData.BackColor;
        }
        #endregion
    }
}
