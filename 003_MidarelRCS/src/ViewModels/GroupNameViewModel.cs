/*
 * Edits the five group names of a SystemSetting. The constructor copies them from its Group into
 * fields, the setters raise change notifications, and Register writes all five back.
 * LoadDefinition can fill the floor, tenant and area names from a definition file through SetName
 * before Register is called. SetName writes the fields directly, so no notification fires, and
 * Register copies whatever the fields hold at that point.
 */
using System.IO;
using Midarel.RCS.Entity;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.ViewModels {

    public class GroupNameViewModel : ViewModelBase {

        SystemSetting systemSetting;

        string lineName;
        string floorName;
        string tenantName;
        string areaName;
        string noneName;

        public GroupNameViewModel(SystemSetting systemSetting) {
            this.systemSetting = systemSetting;
            InitializeFields();
        }

        public string LineName {
            get { return lineName; }
            set {
                if(lineName != value) {
                    lineName = value;
                    OnPropertyChanged(nameof(LineName));
                }
            }
        }

        public string FloorName {
            get { return floorName; }
            set {
                if(floorName != value) {
                    floorName = value;
                    OnPropertyChanged(nameof(FloorName));
                }
            }
        }

        public string TenantName {
            get { return tenantName; }
            set {
                if(tenantName != value) {
                    tenantName = value;
                    OnPropertyChanged(nameof(TenantName));
                }
            }
        }

        public string AreaName {
            get { return areaName; }
            set {
                if(areaName != value) {
                    areaName = value;
                    OnPropertyChanged(nameof(AreaName));
                }
            }
        }

        public string NoneName {
            get { return noneName; }
            set {
                if(noneName != value) {
                    noneName = value;
                    OnPropertyChanged(nameof(NoneName));
                }
            }
        }

        /// <summary>
        /// Values are copied from Group as they are, with no checks.
        /// </summary>
        void InitializeFields() {
            lineName = this.systemSetting.Group.LineName;
            floorName = this.systemSetting.Group.FloorName;
            tenantName = this.systemSetting.Group.TenantName;
            areaName = this.systemSetting.Group.AreaName;
            noneName = this.systemSetting.Group.NoneName;
        }

        /// <summary>
        /// All five names are written, including any left unchanged.
        /// </summary>
        public void Register() {
            this.systemSetting.Group.LineName = this.lineName;
            this.systemSetting.Group.FloorName = this.floorName;
            this.systemSetting.Group.TenantName = this.tenantName;
            this.systemSetting.Group.AreaName = this.areaName;
            this.systemSetting.Group.NoneName = this.noneName;
        }

        /// <summary>
        /// グループ名を設定します。
        /// </summary>
        public void SetName(string floor, string tenant, string area) {
            // Blank or null input keeps the current name, so a definition file can fill some names
            // and leave the others as they are.
            if(!string.IsNullOrWhiteSpace(floor)) {
                this.floorName = floor;
            }
            if(!string.IsNullOrWhiteSpace(tenant)) {
                this.tenantName = tenant;
            }
            if(!string.IsNullOrWhiteSpace(area)) {
                this.areaName = area;
            }
        }

        /// <summary>
        /// 定義ファイルを読み込みます。
        /// </summary>
        /// <param name="dataDirectory">定義ファイルを含むディレクトリを指定します。</param>
        /// <param name="systemModel">システム型式を指定します。</param>
        public void LoadDefinition(string dataDirectory, ModelKey systemModel) {
            // A blank directory loads nothing.
            if (string.IsNullOrWhiteSpace(dataDirectory)) {
                return;
            }

            // The file name comes from the GroupName application setting and is joined to the
            // directory.
            var systemUserPath = Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting("GroupName"));
            // A missing file leaves the names untouched and raises no error.
            if (File.Exists(systemUserPath)) { 

                // The reader is built for the system and server type of the given model.
                var fileSerializer = new GroupNameFile(systemModel.SystemType, systemModel.ServerType);
                GroupNameEntity entity = fileSerializer.Read(systemUserPath);

                // The names go through SetName, so blank entries in the file do not overwrite
                // current names and no notification is raised; a bound view sees the new names
                // only when it re-reads them.
                SetName(entity.GroupNameFloor,
                        entity.GroupNameTenant,
                        entity.GroupNameArea);
            }
        }

    }

}
