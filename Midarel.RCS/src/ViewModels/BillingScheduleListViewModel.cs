/*
 * Builds the list of per-unit billing schedules and runs create, copy, paste, delete, rename and
 * save on the rows the user selects. Construction reads the group-name file and the unit
 * definitions. It pairs each unit with its stored enabled master schedule, or a fresh one, and
 * wraps each pair in a BillingScheduleViewModel. The result is written straight back through
 * SaveItems. After that, row commands change only in-memory models and mark rows dirty, and
 * nothing reaches disk until SaveItems runs again. Each row's Selected and IsDirty notifications
 * become refreshes of the Can* flags that gate the commands.
 */
using VALRIVIA.Framework.UI.Forms.Control;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Models.Schedules;
using Midarel.RCS.Utilities;
using Midarel.RCS.Entity;

namespace Midarel.RCS.ViewModels
{
    public class BillingScheduleListViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds every row built by InitializeFields, including any whose unit number is 0; the
        /// commands and flags work on ListItems, which drops those rows.
        /// </summary>
        private BindingList<BillingScheduleViewModel> items;
        private SystemSettingViewModel systemSetting;
        private ControlManager controlManager;
        /// <summary>
        /// Source row of the last copy; PasteItem calls Clone on its model only at paste time, so
        /// edits made to the source after copying are part of what gets pasted.
        /// </summary>
        private BillingScheduleViewModel copiedItem;
        private GroupNameEntity groupName;

        public BillingScheduleListViewModel(SystemSettingViewModel systemSetting, ControlManager controlManager)
        {
            this.systemSetting = systemSetting;
            this.controlManager = controlManager;
            this.InitializeFields();
        }
        #region プロパティ

        public string DataDirectory { get { return systemSetting.DataDirectory; } }

        /// <summary>
        /// True only when settings exist and reports are fetched online.
        /// </summary>
        public bool CanDownload
        {
            get
            {
                return
                    this.systemSetting != null
                    && this.systemSetting.GetMethod == ReportGetMethod.Online;
            }
        }
        public bool CanUpload
        {
            get
            {
                return
                    this.ListItems.Any();
            }
        }
        public bool CanSave
        {
            get
            {
                return
                    this.ListItems.Any(x =>
                        x.IsDirty);
            }
        }
        /// <summary>
        /// Create needs a single selected row whose schedule isn't enabled yet, while copy and edit
        /// need a single enabled row.
        /// </summary>
        public bool CanCreate
        {
            get
            {
                return
                    this.SelectedItem != null
                    &&
                    !this.SelectedItem.IsEnable;
            }
        }
        public bool CanCopy
        {
            get
            {
                return
                    this.SelectedItem != null
                    &&
                    this.SelectedItem.IsEnable;
            }
        }
        public bool CanPaste
        {
            get
            {
                return
                    this.SelectedItems.Any()
                    &&
                    this.copiedItem != null;
            }
        }
        /// <summary>
        /// Allowed when at least one selected row is enabled, even if other selected rows aren't.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return
                    this.SelectedItems.Any(x =>
                        x.IsEnable);
            }
        }
        public bool CanEdit
        {
            get
            {
                return
                    this.SelectedItem != null
                    &&
                    this.SelectedItem.IsEnable;
            }
        }
        public IBindingList Items
        {
            get { return this.items; }
        }
        /// <summary>
        /// Returns a fresh list on every read, leaving out rows whose unit number is 0.
        /// </summary>
        public IEnumerable<BillingScheduleViewModel> ListItems
        {
            get
            {
                return
                    items
                    .Where(x => x.ExistUnit)
                    .ToList();
            }
        }
        /// <summary>
        /// Non-null only when exactly one row is selected; with two selected rows it is null, so
        /// single-row commands such as CreateItem and EditItem do nothing.
        /// </summary>
        public BillingScheduleViewModel SelectedItem
        {
            get
            {
                return
                    this.SelectedItems.Count() == 1
                    ?
                    this.ListItems.First(x => x.Selected)
                    :
                    null;
            }
        }
        public List<BillingScheduleViewModel> SelectedItems
        {
            get
            {
                return
                    this.ListItems
                    .Where(x => x.Selected)
                    .ToList();
            }
        }

        public BillingScheduleViewModel CopiedItem
        {
            get
            {
                return this.copiedItem;
            }
            set
            {
                if (this.copiedItem != value)
                {
                    this.copiedItem = value;
                    this.OnPropertyChanged("CopyItem");
                }
            }
        }

        public GroupNameEntity GroupName
        {
            get
            {
                return this.groupName;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Rows forward their children's notifications under the same names, so an IsDirty raised
        /// by a row's weekly or special schedule also refreshes CanSave here.
        /// </summary>
        private void Item_PropertyChangedEventArgs(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
            {
                OnPropertyChanged("CanCreate");
                OnPropertyChanged("CanCopy");
                OnPropertyChanged("CanDelete");
                OnPropertyChanged("CanEdit");
                OnPropertyChanged("CanPaste");
            }
            else if (e.PropertyName == "IsDirty")
            {
                OnPropertyChanged("CanSave");
            }
        }

        private void InitializeFields()
        {
            // グループ
            try
            {
                // The file name comes from the "GroupName" application setting, combined with the
                // data directory; any failure while reading leaves GroupName null instead of
                // stopping construction.
                var groupNameFile = Path.Combine(this.DataDirectory, ApplicationUtility.GetApplicationSetting("GroupName"));
                this.groupName = new GroupNameFile(systemSetting.SystemModel.SystemType, systemSetting.SystemModel.ServerType).Read(groupNameFile);
            }
            catch (Exception)
            {
                this.groupName = null;
            }

            try
            {
                var unitManager = new AcUnitManager(this.DataDirectory);
                var units = unitManager.GetUnitNameDef();

                var serializer = new MasterScheduleSerializer(this.DataDirectory);
                var masterSchedules = serializer.Read();

                var viewModels
                    =
                    units
                    .Select(unit =>
                    {
                        var floorName = unitManager.GetFloorName(unit.No);
                        var tenantName = unitManager.GetTenantName(unit.No);
                        var areaName = unitManager.GetAreaName(unit.No);

                        // Only an enabled stored schedule with the same unit number is reused; a
                        // disabled one is ignored and the unit gets new MasterSchedule(unit.No).
                        var masterSchedule
                        =
                        masterSchedules.FirstOrDefault(x => x.No == unit.No && x.EnabledMasterSchedule)
                        ??
                        new MasterSchedule(unit.No);

                        var viewModel
                        = new BillingScheduleViewModel(
                            this.systemSetting,
                            floorName,
                            tenantName,
                            areaName,
                            unit,
                            masterSchedule,
                            this.controlManager);

                        viewModel.PropertyChanged += Item_PropertyChangedEventArgs;

                        return viewModel;
                    })
                    .ToList();

                this.items
                    = new BindingList<BillingScheduleViewModel>(viewModels);

                // Writes the freshly built rows back at once, so afterwards the file holds the
                // enabled schedules of the current units and every row starts clean.
                this.SaveItems();
            }
            catch (Exception)
            {
                // If reading units or schedules throws, the list is left empty instead of passing
                // the exception on.
                this.items = new BindingList<BillingScheduleViewModel>();
            }
        }

        public void SaveItems()
        {
            var serializer = new MasterScheduleSerializer(this.systemSetting.DataDirectory);

            // Only enabled rows are written, so a row whose schedule is no longer enabled drops
            // out of the file on the next save.
            serializer.Write(
                this.ListItems
                .Where(x => x.IsEnable)
                .Select(vm => vm.Model)
                .ToList());

            // Clearing each row's flag raises IsDirty on every row that was dirty, which refreshes
            // CanSave through the row handler.
            foreach (var item in this.ListItems)
            {
                item.IsDirty = false;
            }
        }

        public void CreateItem(string name)
        {
            // Does nothing unless exactly one row is selected, but the ListItems notification is
            // raised either way.
            this.SelectedItem?.Activate(name);
            this.OnPropertyChanged("ListItems");
        }

        public void CopyItem()
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            this.CopiedItem = this.SelectedItem;
        }

        public void PasteItem()
        {
            foreach (var selectedItem in this.SelectedItems)
            {
                // Each target row gets the result of its own Clone call, and ActivateFromOther
                // stamps it with that target's unit number.
                selectedItem.ActivateFromOther(copiedItem.Model.Clone());
            }

            this.OnPropertyChanged("ListItems");
        }

        public void DeleteItem()
        {
            foreach (var selectedItem in this.SelectedItems)
            {
                // Each selected row's model is replaced by a fresh MasterSchedule for the same
                // unit number; the file changes only at the next SaveItems.
                selectedItem.Delete();
            }

            this.OnPropertyChanged("ListItems");
        }

        public void EditItem(string afterName)
        {
            this.SelectedItem?.EditName(afterName);
            this.OnPropertyChanged("ListItems");
        }

        /// <summary>
        /// Lets callers raise a change notification for any property name on this view model.
        /// </summary>
        public void RisePropertyChangedEvent(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }

        public void Update()
        {
            // Rebuilds all rows from disk and saves them again, so row changes not yet written by
            // SaveItems are discarded.
            this.InitializeFields();
            this.OnPropertyChanged("ListItems");
        }

        #endregion
    }
}
