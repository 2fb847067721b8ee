/*
 * List report data, adding a target month and a names header.
 */
using System;

namespace Midarel.RCS.Models.Documents.Data
{
    public interface IListData : IData<IListItemData>
    {
        DateTime TargetYearMonth { get; }

        IListHeader Header { get; }
    }
}
