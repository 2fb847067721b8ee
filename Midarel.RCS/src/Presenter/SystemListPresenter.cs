/*
 * Manages the list of registered system settings. Initialize wraps each stored setting in a view
 * model. Create, edit and delete change the list through view dialogs and set isChanged. Whenever
 * the active item changes, the item appearance is refreshed from it. EndRegister resets the stored
 * settings and reports isChanged to the view.
 */
using System.ComponentModel;
using System.Linq;
using VALRIVIA.Framework.Common;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
	public class SystemListPresenter : IManuallyRunnablePresenter
	{
        readonly ISystemListView view;
        /// <summary>
        /// Null until Initialize runs, so the commands need Initialize first.
        /// </summary>
        SystemListViewModel viewModel;
        readonly MessageManager messageManager;

        /// <summary>
        /// Set by every create, edit or delete that goes through and never cleared; EndRegister
        /// hands it to the view.
        /// </summary>
        bool isChanged;

		public SystemListPresenter(ISystemListView view, MessageManager messageManager)
        {
            this.view = view;
            this.messageManager = messageManager;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != ExpressionForNotify.ToName<SystemListViewModel>(vm => vm.ActiveItem))
                return;

            SetItemAppearance();
        }

        public void Initialize(string initialActivatedGuid)
        {
            // 登録済みシステムのViewModelを作る
            var parameter = DomainContext.Parameter;
            var provisioner = new SystemSettingProvisioner();
            // Provide is applied to each stored setting before it is wrapped, and EndRegister
            // later applies Reset to the same stored settings.
            var subSettings = parameter.SystemSettings.Do(provisioner.Provide).Select(s => new SystemSettingViewModel(s));
            // UndoRegisterから戻ってきたとき、Guidを引き継ぐ
            viewModel = new SystemListViewModel(subSettings, initialActivatedGuid, messageManager);

            // 表示の更新を掛ける
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            // View に ViewModel をセットする
            view.ShowViewModel(viewModel);
            InitializeValueList();
        }

        void InitializeValueList()
        {
            var creator = new EquipmentValueListCreator();
            view.SetValueList(creator.CreateSystemTypeList(), creator.CreateAllModelTypeList());

            // システム一覧から戻ってきたとき、表示しているシステムの型番から見た目を設定する
            SetItemAppearance();
        }

        void SetItemAppearance()
        {
            // With no active item, for example when the list is empty, the view's appearance is
            // left as it is.
            if (viewModel.ActiveItem == null)
                return;
            
            view.SetItemAppearance(new SystemListItemViewModel(viewModel.ActiveItem));
        }

        public void ExecuteCreate()
        {
            if (!view.ShowCreateDialog()) return;

            // Takes the last stored setting as the new one, so the create dialog must have
            // appended it to DomainContext.Parameter.SystemSettings.
            var setting = new SystemSettingViewModel(DomainContext.Parameter.SystemSettings.Last());
            viewModel.Items.Add(setting);
            viewModel.ActiveItem = setting;

            isChanged = true;
        }

        public void ExecuteEdit()
        {
            // A cancelled dialog leaves both the appearance and isChanged untouched.
            if (!view.ShowEditDialog(viewModel.ActiveItem))
                return;

            SetItemAppearance();

            isChanged = true;
        }

        public void ExecuteDelete()
        {
            if (!view.IsAllowedDeletion())
                return;

            // 注意メッセージ表示
            if (!this.TryRunning(
                view,
                MessageID.M007,
                true,
                ExceptionEvaluation.DoNotCare))
            {
                return;
            }

            viewModel.DeleteSelectedItems();

            isChanged = true;

            // ロックファイル解除
            this.ResetRunningState();

            // 削除した結果、システムが無くなっていたら設定を終了する
            if(viewModel.Items.Count == 0)
            {
                view.EndSetting();
            }
        }

        public void ChangeDirection(ViewDirection direction)
        {
            // グリッドの選択状態を元に戻す
            view.ResetSelectedStatus();

            viewModel.Direction = direction;
        }

        #region 前後へ移動

        public void SelectPrevious()
        {
            viewModel.SelectPrevious();
        }

        public void SelectNext()
        {
            viewModel.SelectNext();
        }

        #endregion

        // 入力完了
        public void EndRegister()
        {
            var provisioner = new SystemSettingProvisioner();
            // Reset runs on every stored setting before the view is told whether anything changed.
            DomainContext.Parameter.SystemSettings.Iterate(provisioner.Reset);

            view.EndRegister(isChanged);
        }

        // OperatingConditionControllerで使用
        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // Falls back to an empty string when there is no view model or no active item;
            // otherwise returns the active item's Guid.
            return viewModel
                    .Maybe(vm => vm.ActiveItem, (SystemSettingViewModel)null)
                    .Maybe(a => a.Guid, "");
        }
	}
}
