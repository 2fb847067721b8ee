/*
 * Describes one control's style as optional values keyed by form name and control name. A flag set
 * selects which kinds of setting get applied.
 */
using System;

namespace VALRIVIA.Framework.UI.Forms.Control
{
    /// <summary>
    /// フォーム名とコントロール名で指定されるコントロールのスタイル設定です。色は HTML 形式、
    /// パディングとマージンは全辺の値です。
    /// </summary>
    [Serializable]
    public class StyleEntity
    {
        /// <summary>
        /// Gives the entry empty names rather than null.
        /// </summary>
        public StyleEntity() : this(string.Empty, string.Empty) { }

        public StyleEntity(string window, string control)
        {
            this.Window = window;
            this.Control = control;
        }

        public string Window { get; set; }

        public string Control { get; set; }

        public string FontName { get; set; }

        public string BackColor { get; set; }

        public string ForeColor { get; set; }

        public int? Padding { get; set; }

        public int? Margin { get; set; }
    }

    /// <summary>
    /// StyleManager が適用する設定の種類です。
    /// </summary>
    [Flags]
    public enum ApplicableTarget
    {
        None = 0,
        Font = 1,
        Color = 2,
        Padding = 4,
        Margin = 8,
        /// <summary>
        /// Each kind is its own bit, so kinds combine. For example, Font | Padding is 5, and All is
        /// 15.
        /// </summary>
        All = Font | Color | Padding | Margin
    }
}
