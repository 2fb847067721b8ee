/*
 * Describes one row of the unit price grid by comparing an original ChargingUnitPriceViewModel
 * with its edited counterpart, so the grid can style the unit price cell.
 */
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS.Extensions;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// 課金単価登録グリッド行ビュー モデルを表現します。
    /// </summary>
    public class ChargingRegisterItemViewModel
    {
        #region Private Fields

        private ChargingUnitPriceViewModel originalViewModel;
        private ChargingUnitPriceViewModel editViewModel;

        #endregion

        #region Constructor & Dispose

        /// <summary>
        /// 課金単価入力ビュー モデルを初期化します。
        /// </summary>
        /// <param name="originalViewModel">課金単価の元となるビュー モデル。</param>
        /// <param name="editViewModel">編集中の課金単価ビュー モデル。</param>
        public ChargingRegisterItemViewModel(ChargingUnitPriceViewModel originalViewModel, ChargingUnitPriceViewModel editViewModel)
        {
            this.originalViewModel = originalViewModel;
            this.editViewModel = editViewModel;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 単価列の書式を取得します。
        /// </summary>
        public ItemAppearance UnitPrice
        {
            get
            {
                // Maybe supplies false as its fallback; otherwise the flag is whether the two
                // UnitPrice values differ, compared exactly as floats, so any change marks the
                // cell.
                return ItemAppearanceFactory.Create(true, this.originalViewModel.Maybe(vm => vm.UnitPrice != this.editViewModel.UnitPrice, false));
            }
        }

        #endregion
    }
}
