using System;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// <see cref="ISummaryData"/> オブジェクトを作成するクラス
    /// </summary>
    public class SummaryDataCreator
    {
        /// <summary>
        /// <see cref="ISummaryData"/> オブジェクトを作成する。
        /// </summary>
        /// <param name="baseData">集計表の元となるデータ</param>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="summaryNo">集計表の No</param>
        /// <returns><see cref="ISummaryData"/> オブジェクト</returns>
        public ISummaryData Create(IListData baseData, SystemSetting systemSetting, int summaryNo)
        {
            // The same range check as in the SummaryData constructor, so an invalid number fails
            // before any object is created.
            if (summaryNo != 1 && summaryNo != 2)
            {
                throw new ArgumentException($"{summaryNo} は存在しない集計表の No です。", nameof(summaryNo));
            }

            // A fresh SummaryData is returned on every call; nothing is cached between summary
            // numbers.
            return new SummaryData(baseData, systemSetting, summaryNo);
        }
    }
}
