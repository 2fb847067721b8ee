/*
 * Fills or clears the five group names on a SystemSetting. Provide asks a GroupGotparent built
 * from that setting for one name per classification type. Reset sets all five names to empty
 * strings.
 */
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models
{
    /// <summary>
    /// <see cref="SystemSetting.Group"/>をプロビジョニングする
    /// </summary>
    public class SystemSettingProvisioner
    {
        #region methodd
        /// <summary>
        /// <see cref="SystemSetting"/>をプロビジョニングする。
        /// </summary>
        public void Provide(SystemSetting target)
        {
            // Group is not a data member of SystemSetting and is recreated on deserialization, so
            // a loaded setting has empty names until Provide runs.
            var groupGotparent = new GroupGotparent(target);
            // グループを取得してきて
            target.Group.LineName = groupGotparent.GetName(ClassificationType.Line);
            target.Group.FloorName = groupGotparent.GetName(ClassificationType.Floor);
            target.Group.TenantName = groupGotparent.GetName(ClassificationType.Tenant);
            target.Group.AreaName = groupGotparent.GetName(ClassificationType.Area);
            target.Group.NoneName = groupGotparent.GetName(ClassificationType.None);
        }

        /// <summary>
        /// <see cref="SystemSetting"/>をリセットする。
        /// </summary>
        public void Reset(SystemSetting target)
        {
            target.Group.LineName = "";
            target.Group.FloorName = "";
            target.Group.TenantName = "";
            target.Group.AreaName = "";
            target.Group.NoneName = "";
        }
        #endregion
    }
}
