/*
 * Builds list rows from indoor divide results. Records are grouped by unit and tenant, and each
 * group is summed into one row. Each row's shares are taken against the total of in-time plus
 * out-time energy over units that are not excluded.
 */
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Models.Calculater;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 室内機の按分結果から、一覧表の行となるデータを作成します。
    /// </summary>
    public class ListDataSourceCreator
    {
        /// <summary>
        /// 按分結果を室内機番号とテナント番号ごとに合計し、割使（全体の電力量に対する割合 [%]。期間内と期間外の割使の和がその行の割使）を求めます。
        /// </summary>
        public IEnumerable<IListDataSource> Create(SystemSetting systemSetting, string dataDirectory, IEnumerable<IndoorDivideResult> records, IDisplayDivisionManager divisionManager)
        {
            // Grouping by the pair means a unit spread over two tenants yields two rows.
            var groups = records.GroupBy(r => new { r.AcNo, r.TenantNo }).ToList();
            // 対象外の室内機は割使の母数に入れない
            var counted = groups.Where(g => !divisionManager.IsExcludedUnit(g.Key.AcNo)).SelectMany(g => g).ToList();
            // Excluded units still get rows, but their energy is left out of this total.
            float total = counted.Sum(r => r.InTimeElectricEnergy + r.OutTimeElectricEnergy);
            return groups.Select(g => (IListDataSource)new ListDataSource(g.Key.AcNo, g.Key.TenantNo, g.ToList(), total)).ToList();
        }

        private class ListDataSource : IListDataSource
        {
            public ListDataSource(int acNo, int tenantNo, IList<IndoorDivideResult> records, float total)
            {
                this.AcNo = acNo;
                this.TenantNo = tenantNo;
                this.InTimeOperationTime = records.Sum(r => r.InTimeOperationTime);
                this.InTimeElectricEnergy = records.Sum(r => r.InTimeElectricEnergy);
                this.OutTimeOperationTime = records.Sum(r => r.OutTimeOperationTime);
                this.OutTimeElectricEnergy = records.Sum(r => r.OutTimeElectricEnergy);
                this.OperationTime = records.Sum(r => r.OperationTime);
                this.ElectricEnergy = records.Sum(r => r.ElectricEnergy);
                // For example, a total of 200 with in-time 30 and out-time 20 gives 15 and 10, so
                // Ratio is 25. A zero total gives 0 instead of a float NaN or infinity.
                this.InTimeRatio = total == 0 ? 0 : this.InTimeElectricEnergy / total * 100f;
                this.OutTimeRatio = total == 0 ? 0 : this.OutTimeElectricEnergy / total * 100f;
                this.Ratio = this.InTimeRatio + this.OutTimeRatio;
                // The pass data time is the summed operation time of the group.
                this.PassDataOperationTime = this.OperationTime;
            }

            public int AcNo { get; private set; }

            public int TenantNo { get; private set; }

            public float OperationTime { get; private set; }

            public float ElectricEnergy { get; private set; }

            public float Ratio { get; private set; }

            /// <summary>
            /// This is always 0, since both crank shares are 0 for unit rows.
            /// </summary>
            public float OutCrankRatio => this.InTimeOutCrankRatio + this.OutTimeOutCrankRatio;

            public float InTimeOperationTime { get; private set; }

            public float InTimeElectricEnergy { get; private set; }

            public float InTimeRatio { get; private set; }

            // 室外クランク電力量は計器の結果にあり、室内機の行には配らない
            public float InTimeOutCrankRatio => 0f;

            public float OutTimeOperationTime { get; private set; }

            public float OutTimeElectricEnergy { get; private set; }

            public float OutTimeRatio { get; private set; }

            public float OutTimeOutCrankRatio => 0f;

            public bool AvailableOutCrank => false;

            public float PassDataOperationTime { get; private set; }
        }
    }
}
