/*
 * Holds the colour of the selected month for ReportSelector, and the ExpandableObjectConverter
 * lets the property grid expand it.
 */
using System.ComponentModel;
using System.Drawing;

namespace Midarel.RALRIRO.Controls {
    /// <summary>
    /// <see cref="ReportSelector"/> の表示色を表すクラスです。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ReportSelectorAppearance {
        /// <summary>
        /// 選択された月の背景色を取得または設定します。
        /// </summary>
        public Color SelectedBackColor { get; set; } = Color.Orange;

        /// <summary>
        /// Returns empty so the collapsed row in the property grid shows no type name beside its
        /// expandable entries.
        /// </summary>
        public override string ToString() {
            return string.Empty;
        }
    }
}
