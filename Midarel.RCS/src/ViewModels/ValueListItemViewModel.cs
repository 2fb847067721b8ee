/*
 * Holds one entry of a value list as a pair: the text to show and the value behind it. Both can be
 * set after construction, or together through the two-argument constructor.
 */
namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 値リストの一項目（表示文字列と値）を表します。
    /// </summary>
    public class ValueListItemViewModel
    {
        public ValueListItemViewModel()
        {
        }

        public ValueListItemViewModel(string displayText, object dataValue)
        {
            this.DisplayText = displayText;
            this.DataValue = dataValue;
        }

        /// <summary>
        /// 表示文字列を取得または設定します。
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// 値（int または ModelKey）を取得または設定します。
        /// </summary>
        public object DataValue { get; set; }
    }
}
