/*
 * Draws a button from an image chosen by its current state. Two flags track pointer hover and
 * press; the mouse overrides set and clear them and invalidate the button, so the next paint picks
 * the image again. When neither the state's image nor NormalImage is set, painting falls back to
 * the standard button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// 状態（通常、マウスオーバー、押下、無効、フォーカス）ごとのイメージを描画するボタンです。
    /// イメージのない状態は通常のイメージを描画します。
    /// </summary>
    public class GraphicalButton : Button
    {
        private bool _entered;
        private bool _downed;

        public Image NormalImage { get; set; }

        public Image EnteredImage { get; set; }

        public Image DownedImage { get; set; }

        public Image DisabledImage { get; set; }

        public Image FocusedImage { get; set; }

        private Image CurrentImage
        {
            get
            {
                Image image = null;
                // Disabled comes before pressed, pressed before hover, and hover before focus. For
                // example, a pressed button under the pointer shows DownedImage, or NormalImage if
                // DownedImage is null.
                if (!this.Enabled) { image = this.DisabledImage; }
                else if (this._downed) { image = this.DownedImage; }
                else if (this._entered) { image = this.EnteredImage; }
                else if (this.Focused) { image = this.FocusedImage; }
                return image ?? this.NormalImage;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = this.CurrentImage;
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            // The image is stretched over the whole client area, then the text is drawn on top in
            // the button's font and fore color.
            e.Graphics.DrawImage(image, this.ClientRectangle);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor);
        }

        protected override void OnMouseEnter(EventArgs e) { this._entered = true; this.Invalidate(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { this._entered = false; this.Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { this._downed = true; this.Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { this._downed = false; this.Invalidate(); base.OnMouseUp(e); }
    }
}
