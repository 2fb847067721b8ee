/*
 * Resolves header names for lists and summaries. ListHeader prefers the name in the system
 * setting's group setting and otherwise falls back to the first record of GROUP_NAME.DEF, read
 * once when the object is built. SummaryHeader asks a list header for the names of one summary's
 * two group keys.
 */
using System.IO;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 一覧表の見出し名称を表します。システム設定の分類名称（<see cref="SystemSetting.Group"/>）が空の項目は、
    /// データディレクトリの集計名定義 (GROUP_NAME.DEF: 階,テナント,エリア の名称) を使います。
    /// </summary>
    public class ListHeader : IListHeader
    {
        private readonly GroupSetting group;
        /// <summary>
        /// Fields of the file's first non-comment line; empty when the file is missing.
        /// </summary>
        private readonly string[] groupNames;

        /// <summary>初期化します。</summary>
        public ListHeader(SystemSetting systemSetting, string dataDirectory)
        {
            this.group = systemSetting.Group;
            this.groupNames = DisplayDivisionManager.ReadFirstRecord(
                Path.Combine(DisplayDivisionManager.GetDefDirectory(dataDirectory), "GROUP_NAME.DEF"));
        }

        /// <inheritdoc/>
        public string FloorName => this.GetName(ClassificationType.Floor);

        /// <inheritdoc/>
        public string TenantName => this.GetName(ClassificationType.Tenant);

        /// <inheritdoc/>
        public string AreaName => this.GetName(ClassificationType.Area);

        /// <inheritdoc/>
        public string GetName(ClassificationType type)
        {
            var name = this.group.GetName(type);
            if (!string.IsNullOrEmpty(name))
                return name;
            // Floor, Tenant and Area map to columns 0, 1 and 2; any other type gets -1 and so an
            // empty name.
            int index = type == ClassificationType.Floor ? 0 : type == ClassificationType.Tenant ? 1 : type == ClassificationType.Area ? 2 : -1;
            // A short record such as "Floor,Tenant" gives an empty area name.
            return (0 <= index && index < this.groupNames.Length) ? this.groupNames[index] : "";
        }
    }

    /// <summary>
    /// 集計表の見出し名称を表します。集計表 No の分類キー（集計表 1 は <see cref="SystemSetting.Summary1Classification"/>）の名称を返します。
    /// </summary>
    public class SummaryHeader : ISummaryHeader
    {
        /// <summary>初期化します。</summary>
        public SummaryHeader(IListHeader listHeader, SystemSetting systemSetting, int summaryNo)
        {
            // Both names are resolved once here, so later changes to the settings are not seen.
            var classification = SummaryGroup.GetClassification(systemSetting, summaryNo);
            this.GroupName1 = listHeader.GetName(classification.GroupKey1);
            this.GroupName2 = listHeader.GetName(classification.GroupKey2);
        }

        /// <inheritdoc/>
        public string GroupName1 { get; private set; }

        /// <inheritdoc/>
        public string GroupName2 { get; private set; }
    }
}
