/*
 * Builds the appearance of a unit-price item from two view models: ItemAppearanceFactory.Create
 * receives true and a flag that is set when the original unit price differs from the edited one.
 */
using RCS.Library.Controls;
using Midarel.RCS.Extensions;
namespace Midarel.RCS.ViewModels {

    public class ChargingRegisterItemViewModel {

        ChargingUnitPriceViewModel originalViewModel;
        ChargingUnitPriceViewModel editViewModel;

        public ChargingRegisterItemViewModel(ChargingUnitPriceViewModel originalViewModel, ChargingUnitPriceViewModel editViewModel) {
            this.originalViewModel = originalViewModel;
            this.editViewModel = editViewModel;
        }

        public ItemAppearance UnitPrice {
            get {
                // With no original view model, Maybe's fallback of false is used, so the flag is
                // false.
                return ItemAppearanceFactory.Create(true,
                    this.originalViewModel.Maybe(vm => vm.UnitPrice != editViewModel.UnitPrice, false));
            }
        }

    }

}
