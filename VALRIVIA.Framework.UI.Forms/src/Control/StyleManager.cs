/*
 * Applies font, colour, padding and margin settings from a StyleCollection to a form and its
 * controls, and records a grid's font name back into the collection. Load() walks Target's control
 * tree depth-first and looks each control up by (form name, control name). ApplicableTarget is a
 * set of flags, and each kind of setting is applied only when its flag is set. Grids also get
 * Load(grid), which always rebuilds the grid's font; Save(grid) stores that font name under the
 * same kind of key.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using VALRIVIA.Framework.UI.Forms;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// コントロールのスタイル設定を管理するクラスです。
    /// </summary>
    public class StyleManager
    {
        /// <summary>
        /// コントロールのスタイル設定収集クラスを取得または設定します。
        /// </summary>
        private StyleCollection _style = null;

        /// <summary>
        /// コントロールのスタイル設定収集クラスを取得または設定します。
        /// </summary>
        public StyleCollection Style
        {
            get { return this._style; }
            set { this._style = value; }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public StyleManager() : this(null) { }

        /// <summary>
        /// 指定された引数を利用して初期化を行います。
        /// </summary>
        /// <param name="style">Style（コントロールのスタイル設定収集クラス）をセットします。</param>
        public StyleManager(StyleCollection style)
        {
            this._style = style;
        }

        /// <summary>
        /// 設定を適用するフォームを取得または設定します。
        /// </summary>
        public System.Windows.Forms.Control Target { get; set; }

        /// <summary>
        /// 適用する設定の種類を取得または設定します。
        /// </summary>
        public ApplicableTarget ApplicableTarget { get; set; } = ApplicableTarget.All;

        /// <summary>
        /// Target のフォームとそのコントロールに、ApplicableTarget の種類のスタイルを適用します。
        /// グリッドのフォントは Load(grid) で設定します。
        /// </summary>
        public void Load()
        {
            if (this.Style == null || this.Target == null) { return; }

            this.SetEntity(this.Target);
            this.LoadControls(this.Target.Controls);
        }

        private void LoadControls(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                // SetEntity still runs for a grid after Load(grid), so the colour, padding and
                // margin flags apply to grids as well.
                if (control is UltraGrid && (this.ApplicableTarget & ApplicableTarget.Font) != 0)
                {
                    this.Load(control);
                }
                this.SetEntity(control);
                this.LoadControls(control.Controls);
            }
        }

        private void SetEntity(System.Windows.Forms.Control control)
        {
            // Every key uses Target.Name as its window part, at any nesting depth.
            StyleEntity entity = this.Style.GetStyleEntity(new StyleEntity(this.Target.Name, control.Name));
            if (entity == null) { return; }

            if ((this.ApplicableTarget & ApplicableTarget.Font) != 0 && !string.IsNullOrEmpty(entity.FontName))
            {
                // Only the font family changes; size and style are taken from the control's
                // current font.
                control.Font = new System.Drawing.Font(entity.FontName, control.Font.Size, control.Font.Style);
            }
            if ((this.ApplicableTarget & ApplicableTarget.Color) != 0)
            {
                // FromHtml accepts forms such as "#RRGGBB" or a colour name; an empty or null
                // string skips that property.
                if (!string.IsNullOrEmpty(entity.BackColor)) { control.BackColor = System.Drawing.ColorTranslator.FromHtml(entity.BackColor); }
                if (!string.IsNullOrEmpty(entity.ForeColor)) { control.ForeColor = System.Drawing.ColorTranslator.FromHtml(entity.ForeColor); }
            }
            if ((this.ApplicableTarget & ApplicableTarget.Padding) != 0 && entity.Padding.HasValue)
            {
                // The single value is used for all four sides.
                control.Padding = new Padding(entity.Padding.Value);
            }
            if ((this.ApplicableTarget & ApplicableTarget.Margin) != 0 && entity.Margin.HasValue)
            {
                control.Margin = new Padding(entity.Margin.Value);
            }
        }

        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Load(System.Windows.Forms.Control baseControl)
        {
            if (this.Style == null) { return; }

            UltraGrid control = (UltraGrid)baseControl;
            // The grid's font is rebuilt even when it has no style entry. The family comes from
            // the form's font, while size, style, unit and character-set settings come from the
            // grid, so a grid with its own family takes the form's.
            System.Drawing.Font font = new System.Drawing.Font(control.FindForm().Font.Name, control.Font.Size, control.Font.Style, control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);

            StyleEntity styleEntity = this.Style.GetStyleEntity(new StyleEntity(control.FindForm().Name, control.Name));
            if (styleEntity != null && !string.IsNullOrEmpty(styleEntity.FontName))
            {
                // A FontName in the grid's own entry replaces the form's family.
                font = new System.Drawing.Font(styleEntity.FontName, control.Font.Size, control.Font.Style, control.Font.Unit, control.Font.GdiCharSet, control.Font.GdiVerticalFont);
            }
            control.Font = font;
        }

        /// <summary>
        /// コントロールの設定を行います。
        /// </summary>
        public void Save(System.Windows.Forms.Control baseControl)
        {
            if (this.Style == null)
            {
                return;
            }

            UltraGrid control = (UltraGrid)baseControl;
            // Only the window, control and font name are set on the entry; colours, padding and
            // margin are not recorded.
            StyleEntity styleEntity = new StyleEntity();
            styleEntity.Window = control.FindForm().Name;
            styleEntity.Control = control.Name;
            styleEntity.FontName = control.Font.Name;
            // As in Load, nothing is stored when no style collection has been set.
            this.Style.Add(styleEntity);
        }
    }
}
