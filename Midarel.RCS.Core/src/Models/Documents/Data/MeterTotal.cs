/*
 * Sums outside crank energy per meter. MeterItemDataCreator merges the meter results of many
 * divide results by meter number, and MeterTotal adds those per-meter values into one overall
 * total.
 */
using System.Collections.Generic;
using System.Linq;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 計器ごとの室外クランク電力量の合計を表します。
    /// </summary>
    public class MeterTotal : IMeterTotal
    {
        /// <summary>計器ごとのデータから合計を求めます。</summary>
        public MeterTotal(IEnumerable<IMeterItemData> items)
        {
            // Copying to a list means the source is enumerated once for all three sums.
            var list = items.ToList();
            this.InTimeOutCrankEnergy = list.Sum(item => item.InTimeOutCrankEnergy);
            this.OutTimeOutCrankEnergy = list.Sum(item => item.OutTimeOutCrankEnergy);
            this.OutCrankEnergy = list.Sum(item => item.OutCrankEnergy);
        }

        /// <inheritdoc/>
        public float OutCrankEnergy { get; private set; }

        /// <inheritdoc/>
        public float InTimeOutCrankEnergy { get; private set; }

        /// <inheritdoc/>
        public float OutTimeOutCrankEnergy { get; private set; }
    }

    /// <summary>
    /// 計器ごとの室外クランク電力量を作成します。
    /// </summary>
    public class MeterItemDataCreator
    {
        /// <summary>按分結果の計器データを計器番号ごとに合計します。</summary>
        public IEnumerable<IMeterItemData> Create(IEnumerable<Calculater.DivideResult> wholeRecords, Preferences.SystemSetting systemSetting, string dataDirectory)
        {
            // Results from all periods are pooled and the items come out in ascending meter
            // number. For example, meter 3 with 1.5 on one day and 2.0 on another gives one item
            // with 3.5.
            return wholeRecords.SelectMany(r => r.Meters)
                .GroupBy(m => m.No)
                .OrderBy(g => g.Key)
                .Select(g => (IMeterItemData)new MeterItemData(g.Key, g.Sum(m => m.OutCrankEnergy), g.Sum(m => m.InTimeOutCrankEnergy), g.Sum(m => m.OutTimeOutCrankEnergy)))
                .ToList();
        }

        private class MeterItemData : IMeterItemData
        {
            public MeterItemData(int no, float outCrankEnergy, float inTimeOutCrankEnergy, float outTimeOutCrankEnergy)
            {
                this.No = no;
                this.OutCrankEnergy = outCrankEnergy;
                this.InTimeOutCrankEnergy = inTimeOutCrankEnergy;
                this.OutTimeOutCrankEnergy = outTimeOutCrankEnergy;
            }

            public int No { get; private set; }

            public float OutCrankEnergy { get; private set; }

            public float InTimeOutCrankEnergy { get; private set; }

            public float OutTimeOutCrankEnergy { get; private set; }
        }
    }
}
