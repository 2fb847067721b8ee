/*
 * Builds a two-level grouping key from one list row. The summary number picks a classification
 * from the system settings, and each of its two keys selects which of the row's number and name
 * pairs (line, floor, tenant, area, unit) is copied in. Keys sort by number 1, name 1, number 2,
 * then name 2, with null numbers first. Equality and hashing follow the same comparison, so keys
 * can be both sorted and used as dictionary keys.
 */
using System;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 集計表で一覧表の行をまとめるキー（集計キー 1 と 2 の番号と名称）を表します。
    /// </summary>
    public class SummaryGroup : IComparable, IComparable<SummaryGroup>, IEquatable<SummaryGroup>
    {
        /// <summary>一覧表の行から、集計表 No の分類で集計キーを作ります。</summary>
        public SummaryGroup(IListItemData item, SystemSetting systemSetting, int summaryNo)
        {
            var classification = GetClassification(systemSetting, summaryNo);
            this.GroupNo1 = GetNo(item, classification.GroupKey1);
            this.GroupName1 = GetName(item, classification.GroupKey1);
            this.GroupNo2 = GetNo(item, classification.GroupKey2);
            this.GroupName2 = GetName(item, classification.GroupKey2);
        }

        /// <summary>集計キー 1 の番号。</summary>
        public int? GroupNo1 { get; private set; }

        /// <summary>集計キー 1 の名称。</summary>
        public string GroupName1 { get; private set; }

        /// <summary>集計キー 2 の番号。</summary>
        public int? GroupNo2 { get; private set; }

        /// <summary>集計キー 2 の名称。</summary>
        public string GroupName2 { get; private set; }

        /// <summary>集計表 No （1 または 2）の分類を返します。</summary>
        internal static Classification GetClassification(SystemSetting systemSetting, int summaryNo)
        {
            // Only 1 selects summary 1. Every other value, 2 but also 0 or 3, falls to the
            // summary-2 classification.
            return summaryNo == 1 ? systemSetting.Summary1Classification : systemSetting.Summary2Classification;
        }

        /// <summary>
        /// Maps a classification type to the row's number. A type not listed gives null, which
        /// sorts before every number in CompareTo.
        /// </summary>
        private static int? GetNo(IListItemData item, ClassificationType type)
        {
            switch (type)
            {
                case ClassificationType.Line: return item.LineNo;
                case ClassificationType.Floor: return item.FloorNo;
                case ClassificationType.Tenant: return item.TenantNo;
                case ClassificationType.Area: return item.AreaNo;
                case ClassificationType.Unit: return item.UnitNo;
                default: return null;
            }
        }

        /// <summary>
        /// Name counterpart of GetNo. An unlisted type gives an empty string rather than null, so
        /// two keys without that level compare equal on the name.
        /// </summary>
        private static string GetName(IListItemData item, ClassificationType type)
        {
            switch (type)
            {
                case ClassificationType.Line: return item.LineName;
                case ClassificationType.Floor: return item.FloorName;
                case ClassificationType.Tenant: return item.TenantName;
                case ClassificationType.Area: return item.AreaName;
                case ClassificationType.Unit: return item.UnitName;
                default: return "";
            }
        }

        /// <inheritdoc/>
        public int CompareTo(SummaryGroup other)
        {
            // A null other makes this key the greater, so null entries sort first.
            if (other == null)
                return 1;
            // Nullable.Compare puts a null number before any value, e.g. null against 3 gives a
            // negative result. Each later field is consulted only to break a tie.
            int result = Nullable.Compare(this.GroupNo1, other.GroupNo1);
            if (result == 0)
                result = string.CompareOrdinal(this.GroupName1, other.GroupName1);
            if (result == 0)
                result = Nullable.Compare(this.GroupNo2, other.GroupNo2);
            if (result == 0)
                result = string.CompareOrdinal(this.GroupName2, other.GroupName2);
            return result;
        }

        /// <inheritdoc/>
        public int CompareTo(object obj)
        {
            return this.CompareTo(obj as SummaryGroup);
        }

        /// <inheritdoc/>
        public bool Equals(SummaryGroup other)
        {
            // Equality goes through CompareTo, so sorting and equality agree: same numbers and
            // ordinally identical names.
            return other != null && this.CompareTo(other) == 0;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as SummaryGroup);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // A null number counts as -1 and a null name as empty. The second number is shifted
            // left 8 bits so swapped pairs differ: 1 and 2 give 1^512 = 513, while 2 and 1 give
            // 2^256 = 258.
            return (this.GroupNo1 ?? -1) ^ ((this.GroupNo2 ?? -1) << 8) ^ (this.GroupName1 ?? "").GetHashCode() ^ (this.GroupName2 ?? "").GetHashCode();
        }
    }
}
