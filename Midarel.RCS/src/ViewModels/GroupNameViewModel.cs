/*
 * Editable copy of the five group captions (line, floor, tenant, area and none) held in a
 * SystemSetting's Group. The constructor copies the captions into local fields, and the bound
 * properties change only that copy. Register writes all five back onto the Group, so edits are
 * lost unless Register is called. LoadDefinition can overwrite the floor, tenant and area captions
 * from a group-name definition file in the system's data folder.
 */
using Midarel.RCS.Preferences;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Utilities;
using System.IO;

namespace Midarel.RCS.ViewModels
{
    public class GroupNameViewModel : ViewModelBase
    {
        /// <summary>
        /// This setting's Group is both the source read at construction and the target written by
        /// Register.
        /// </summary>
        private SystemSetting systemSetting;

        private string lineName;
        private string floorName;
        private string tenantName;
        private string areaName;
        private string noneName;

        public GroupNameViewModel(SystemSetting systemSetting)
        {
            this.systemSetting = systemSetting;

            InitializeFields();
        }

        public string LineName
        {
            get
            {
                return this.lineName;
            }
            set
            {
                // An equal value returns early, so bindings see no change notification.
                if (this.lineName == value)
                {
                    return;
                }

                this.lineName = value;
                OnPropertyChanged("LineName");
            }
        }

        public string FloorName
        {
            get
            {
                return this.floorName;
            }
            set
            {
                if (this.floorName == value)
                {
                    return;
                }

                this.floorName = value;
                OnPropertyChanged("FloorName");
            }
        }

        public string TenantName
        {
            get
            {
                return this.tenantName;
            }
            set
            {
                if (this.tenantName == value)
                {
                    return;
                }

                this.tenantName = value;
                OnPropertyChanged("TenantName");
            }
        }

        public string AreaName
        {
            get
            {
                return this.areaName;
            }
            set
            {
                if (this.areaName == value)
                {
                    return;
                }

                this.areaName = value;
                OnPropertyChanged("AreaName");
            }
        }

        public string NoneName
        {
            get
            {
                return this.noneName;
            }
            set
            {
                if (this.noneName == value)
                {
                    return;
                }

                this.noneName = value;
                OnPropertyChanged("NoneName");
            }
        }

        private void InitializeFields()
        {
            this.lineName = systemSetting.Group.LineName;
            this.floorName = systemSetting.Group.FloorName;
            this.tenantName = systemSetting.Group.TenantName;
            this.areaName = systemSetting.Group.AreaName;
            this.noneName = systemSetting.Group.NoneName;
        }

        /// <summary>
        /// Copies all five local captions back, overwriting whatever the Group held, including
        /// captions the user did not touch.
        /// </summary>
        public void Register()
        {
            systemSetting.Group.LineName = this.lineName;
            systemSetting.Group.FloorName = this.floorName;
            systemSetting.Group.TenantName = this.tenantName;
            systemSetting.Group.AreaName = this.areaName;
            systemSetting.Group.NoneName = this.noneName;
        }

        /// <summary>
        /// A null, empty or whitespace-only argument leaves that caption as it is, so a file with
        /// no tenant name keeps the current tenant caption. The fields are written directly, so no
        /// PropertyChanged is raised here.
        /// </summary>
        public void SetName(string floor, string tenant, string area)
        {
            if (!string.IsNullOrWhiteSpace(floor))
            {
                this.floorName = floor;
            }

            if (!string.IsNullOrWhiteSpace(tenant))
            {
                this.tenantName = tenant;
            }

            if (!string.IsNullOrWhiteSpace(area))
            {
                this.areaName = area;
            }
        }

        /// <summary>
        /// グループ名定義ファイルを読み込み、階数、テナント名および面積名を初期化します。
        /// </summary>
        /// <param name="dataDirectory">保護されたデータフォルダの絶対パス。</param>
        /// <param name="systemModel">読み込み先システムの定義を指定します。</param>
        public void LoadDefinition(string dataDirectory, ModelKey systemModel)
        {
            if (string.IsNullOrWhiteSpace(dataDirectory))
            {
                return;
            }

            // The file name comes from the application setting named GroupName and is combined
            // with the data folder. If that file does not exist, the captions stay unchanged.
            var groupNameFileName = Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting("GroupName"));
            if (File.Exists(groupNameFileName))
            {
                // The reader is built for the system's type and server type. Only the floor,
                // tenant and area names from the file are applied; the line and none captions are
                // not loaded here.
                var groupNameDef = new GroupNameFile(systemModel.SystemType, systemModel.ServerType);
                var groupNameData = groupNameDef.Read(groupNameFileName);
                SetName(groupNameData.GroupNameFloor, groupNameData.GroupNameTenant, groupNameData.GroupNameArea);
            }
        }
    }
}
