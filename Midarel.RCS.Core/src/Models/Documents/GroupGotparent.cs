/*
 * Resolves the display name for a grouping classification. Line and None names come straight from
 * the default setting. Floor, tenant and area names are first read from a group name file in the
 * data directory, falling back to the default setting when the file value is empty or whitespace.
 * The file is parsed by GroupNameFile, configured from the system and server types, and the parsed
 * result is cached per instance. Any classification not handled yields an empty string.
 */
using System.IO;
using Midarel.RCS.Entity;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Documents {
    /// <summary>
    /// グループ名を返却します。
    /// </summary>
    public class GroupGotparent {

        #region フィールド
        private readonly SystemSetting systemSetting;           // システム設定ファイル
        private readonly string dataDirectory;                  // グループ名ファイルを配置するフォルダのパス
        /// <summary>
        /// Set only after a successful read. While the directory or file is missing it stays null,
        /// so each lookup checks the disk again. Once set it is never refreshed, so later edits to
        /// the file are not seen by this instance.
        /// </summary>
        private GroupNameEntity groupNameCache;                 // グループ名ファイルのキャッシュ
        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// GroupGotparent クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GroupGotparent(SystemSetting systemSetting) : this(systemSetting, systemSetting.DataDirectory) {
        }

        /// <summary>
        /// GroupGotparent クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="dataDirectory">グループ名ファイルを配置するフォルダ</param>
        public GroupGotparent(SystemSetting systemSetting, string dataDirectory) {
            this.systemSetting = systemSetting;
            // The single-argument constructor passes systemSetting.DataDirectory here, so both
            // constructors end with the same two fields set.
            this.dataDirectory = dataDirectory;
        }
        #endregion コンストラクタ


        /// <summary>
        /// 指定した種別のグループ名を返却します。
        /// </summary>
        /// <param name="type">グループ分類フラグ</param>
        public string GetName(ClassificationType type) {
            switch (type) {
                case ClassificationType.Line:
                    return DomainContext.DefaultSetting.LineName;
                case ClassificationType.Floor:
                    return GetGroupName(g => g.GroupNameFloor, d => d.FloorName);
                case ClassificationType.Tenant:
                    return GetGroupName(g => g.GroupNameTenant, d => d.TenantName);
                case ClassificationType.Area:
                    return GetGroupName(g => g.GroupNameArea, d => d.AreaName);
                case ClassificationType.None:
                    return DomainContext.DefaultSetting.NoneName;
                default:
                    return "";
            }
        }

        /// <summary>
        /// グループ名を取得します。
        /// </summary>
        /// <param name="getNameFromFile">グループ名ファイルから名称を取得する関数</param>
        /// <param name="getNameFromDefault">デフォルト設定から名称を取得する関数</param>
        /// <returns>グループ名</returns>
        private string GetGroupName(System.Func<GroupNameEntity, string> getNameFromFile, System.Func<IDefaultSetting, string> getNameFromDefault) {

            // グループ名ファイルを読み込む
            GroupNameEntity groupName = ReadGroupNameFile();
            // The file value wins only if it has non-whitespace content; an entry left blank in
            // the file yields the default name instead.
            if (!string.IsNullOrWhiteSpace(getNameFromFile(groupName))) {
                return getNameFromFile(groupName);
            }
            return getNameFromDefault(DomainContext.DefaultSetting);
        }

        /// <summary>
        /// グループ名ファイルを読み込みます。
        /// </summary>
        /// <returns>ユーザー変更グループ名</returns>
        private GroupNameEntity ReadGroupNameFile() {
            if (groupNameCache != null) {
                return groupNameCache;
            }

            // ディレクトリが存在しない場合は新規の０容量を返却
            if (!Directory.Exists(dataDirectory)) {
                // Returned without caching, so the existence check repeats on the next lookup.
                return new GroupNameEntity();
            }
            // The file name is taken from the "GroupName" application setting and resolved under
            // the data directory.
            string groupNameFilePath = Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting("GroupName"));

            // ファイルが存在しない場合は新規の０容量を返却
            if (!File.Exists(groupNameFilePath)) {
                return new GroupNameEntity();
            }

            // ファイルを読み込み
            GroupNameFile groupNameFileModel = new GroupNameFile(systemSetting.SystemType, systemSetting.ServerType);
            // If Read throws, the exception propagates and the cache stays null, so the next
            // lookup tries the file again.
            groupNameCache = groupNameFileModel.Read(groupNameFilePath);
            return groupNameCache;
        }
    }
}
