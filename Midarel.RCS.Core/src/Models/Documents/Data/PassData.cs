using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 通行データ: one fixed-width record per unit of the list that is not excluded, holding the
    /// unit's usage time of the month (<see cref="IListItemData.PassDataOperationTime"/>).
    /// </summary>
    public class PassData : IPassData
    {
        public PassData(IListData listData, SystemSetting systemSetting)
        {
            this.Items = listData.Items
                .Where(item => !item.IsExcluded)
                .Select(item => (IPassItemData)new PassItemData(listData, item, systemSetting))
                .ToList();
        }

        public IEnumerable<IPassItemData> Items { get; private set; }

        public void ThrowIfInvalidFormatRange()
        {
            foreach (IPassItemData item in this.Items)
            {
                item.ThrowIfInvalidFormatRange();
            }
        }
    }
}
