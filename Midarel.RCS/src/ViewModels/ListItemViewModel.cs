/*
 * Adapts one row of list data for display: the number and the floor, tenant, area and unit names.
 * It also exposes operation time, energy, ratio, charge and tax-inclusive amounts, each in a
 * total, in-time and out-time variant. Values are read from the wrapped object on every get, with
 * no caching or notification. The object is stored as IListItemData, but other getters cast it to
 * IOperationTimeDisplayable or IItemData, so it must implement all three.
 */
using Midarel.RCS.Models.Documents.Data;

namespace Midarel.RCS.ViewModels
{
    public class ListItemViewModel : ViewModelBase
    {
        private IListItemData baseData;

        public ListItemViewModel(IListItemData baseData)
        {
            this.baseData = baseData;
        }

        public int No
        {
            get { return this.baseData.No; }
        }

        public string Floor
        {
            get { return this.baseData.FloorName; }
        }

        public string Tenant
        {
            get { return ((IListItemData)baseData).TenantName; }
        }

        public string Area
        {
            get { return ((IListItemData)baseData).AreaName; }
        }

        public string Unit
        {
            get { return ((IListItemData)baseData).UnitName; }
        }

        /// <summary>
        /// The cast throws InvalidCastException when this property is read if the row object does
        /// not implement IOperationTimeDisplayable. The constructor does not check this.
        /// </summary>
        public string OperationTime
        {
            get { return ((IOperationTimeDisplayable)baseData).OperationTime; }
        }

        /// <summary>
        /// These amounts are nullable, so a null value passes through to the view unchanged.
        /// </summary>
        public float? ElectricEnergy
        {
            get { return ((IItemData)baseData).ElectricEnergy; }
        }

        public float? Ratio
        {
            get { return ((IItemData)baseData).Ratio; }
        }

        public float? ChargeAmount
        {
            get { return ((IItemData)baseData).ChargeAmount; }
        }

        public float? IncludingTax
        {
            get { return ((IItemData)baseData).IncludingTax; }
        }

        public string InTimeOperationTime
        {
            get { return ((IOperationTimeDisplayable)baseData).InTimeOperationTime; }
        }

        public float? InTimeElectricEnergy
        {
            get { return ((IItemData)baseData).InTimeElectricEnergy; }
        }

        public float? InTimeRatio
        {
            get { return ((IItemData)baseData).InTimeRatio; }
        }

        public float? InTimeChargeAmount
        {
            get { return ((IItemData)baseData).InTimeChargeAmount; }
        }

        public float? InTimeIncludingTax
        {
            get { return ((IItemData)baseData).InTimeIncludingTax; }
        }

        public string OutTimeOperationTime
        {
            get { return ((IOperationTimeDisplayable)baseData).OutTimeOperationTime; }
        }

        public float? OutTimeElectricEnergy
        {
            get { return ((IItemData)baseData).OutTimeElectricEnergy; }
        }

        public float? OutTimeRatio
        {
            get { return ((IItemData)baseData).OutTimeRatio; }
        }

        public float? OutTimeChargeAmount
        {
            get { return ((IItemData)baseData).OutTimeChargeAmount; }
        }

        public float? OutTimeIncludingTax
        {
            get { return ((IItemData)baseData).OutTimeIncludingTax; }
        }
    }
}
