/*
 * Manages the list of registered systems. Initialize loads the settings from
 * DomainContext.Parameter, passes each through the provisioner's Provide, wraps them in view
 * models and shows the list. Create, edit and delete go through view dialogs and set isChanged.
 * EndRegister passes each setting through Reset and reports isChanged to the view. Changes of the
 * active item refresh the row appearance through PropertyChanged. viewModel stays null until
 * Initialize runs, so Initialize must come before the other operations.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Midarel.RCS.Extensions;
using Dto = Midarel.RCS.Preferences;
using Midarel.RCS.Models;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.Presenter
{
    /// <summary> 登録済みシステムの一覧、プレゼンターを表します。 </summary>
    public class SystemListPresenter : IManuallyRunnablePresenter
    {
        #region フィールド

        /// <summary> 登録済みシステムの一覧を表示するユーザーインターフェイスを取得します。 </summary>
        private ISystemListView view;

        /// <summary> 登録済みシステムのビューモデルを取得します。 </summary>
        private SystemListViewModel viewModel;

        /// <summary> アプリケーションフレームワークのメッセージを取得または設定します。 </summary>
        private MessageManager messageManager;

        /// <summary> データの登録、削除があったかどうかを示す値を取得します。 </summary>
        private bool isChanged;

        #endregion

        #region コンストラクタ

        /// <summary> <see cref="SystemListPresenter"/> クラスの新しいインスタンスを初期化します。 </summary>
        public SystemListPresenter(ISystemListView view, MessageManager messageManager)
        {
            this.view = view;
            this.messageManager = messageManager;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// The property name is compared as a string, so renaming ActiveItem would silently stop
        /// the appearance refresh.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveItem")
            {
                SetItemAppearance();
            }
        }

        /// <summary> ビューとビューモデルの初期設定を行います。 </summary>
        public void Initialize()
        {
            // The view model is built here rather than in the constructor, so it is null before
            // Initialize.
            Dto.IParameter parameter = DomainContext.Parameter;
            SystemSettingProvisioner provisioner = new SystemSettingProvisioner();

            // Each stored setting passes through provisioner.Provide via Do before it is wrapped
            // in a SystemSettingViewModel.
            this.viewModel = new SystemListViewModel(
                parameter.SystemSettings.Do(provisioner.Provide).Select(s => new SystemSettingViewModel(s)),
                this.messageManager);

            // The subscription is made after construction, so an initial active item raises no
            // event; InitializeValueList refreshes the appearance explicitly to cover that.
            this.viewModel.PropertyChanged += new PropertyChangedEventHandler(this.ViewModel_PropertyChanged);
            this.view.ShowViewModel(viewModel);
            InitializeValueList();
        }

        /// <summary> コレクションコントロールの値リストを初期設定します。 </summary>
        private void InitializeValueList()
        {
            EquipmentValueListCreator creator = new EquipmentValueListCreator();
            // The system-type list and the list of all model types are supplied to the view's
            // collection control.
            this.view.SetValueList(creator.CreateSystemTypeList(), creator.CreateAllModelTypeList());
            SetItemAppearance();
        }

        /// <summary> 行の表示を更新します。 </summary>
        private void SetItemAppearance()
        {
            // With no active item, for example an empty list, the appearance is left unchanged.
            if (viewModel.ActiveItem != null)
            {
                this.view.SetItemAppearance(
                    new SystemListItemViewModel(viewModel.ActiveItem));
            }
        }

        /// <summary> システムの設定を行う登録ウィンドウを表示させます。 </summary>
        public void ExecuteCreate()
        {
            // The create dialog registers the new setting itself; this method only mirrors it into
            // the list.
            if (this.view.ShowCreateDialog())
            {
                Dto.IParameter parameter = DomainContext.Parameter;
                // The newest setting is taken as the last one in the parameter list. Last throws
                // if that list is empty.
                var lastValue = parameter.SystemSettings.Last();
                var vm = new SystemSettingViewModel(lastValue);
                this.viewModel.Items.Add(vm);
                // Selecting the new item raises PropertyChanged, which refreshes its row
                // appearance.
                this.viewModel.ActiveItem = vm;
                this.isChanged = true;
            }
        }

        /// <summary> 選択中システムの設定を更新します。 </summary>
        public void ExecuteEdit()
        {
            if (this.view.ShowEditDialog(viewModel.ActiveItem))
            {
                // The appearance is refreshed explicitly after a confirmed edit.
                this.SetItemAppearance();
                this.isChanged = true;
            }
        }

        /// <summary> 選択中システムを削除します。 </summary>
        public void ExecuteDelete()
        {
            // The view's own check runs before the M007 confirmation is shown.
            if (!this.view.IsAllowedDeletion()) return;

            // メッセージ表示と確認をトライ確認
            if (!this.TryRunning(this.view, MessageID.M007, true)) return;
            // Deletion happens only after TryRunning succeeds; a refusal returns with nothing
            // deleted and isChanged unchanged.
            this.viewModel.DeleteSelectedItems();
            this.isChanged = true;

            // 実行状態を解除し、項目がなくなれば設定を終了
            this.ResetRunningState();
            // Deleting the last item ends the setting screen.
            if (this.viewModel.Items.Count == 0) this.view.EndSetting();
        }

        /// <summary> 移動の方向を設定します。 </summary>
        /// <param name="direction"> 移動する方向を取得します。 </param>
        public void ChangeDirection(ViewDirection direction)
        {
            // The view's selection state is cleared before the new direction is applied.
            this.view.ResetSelectedStatus();
            this.viewModel.Direction = direction;
        }

        /// <summary> 選択項目をひとつ上に移動します。 </summary>
        public void SelectPrevious()
        {
            this.viewModel.SelectPrevious();
        }

        /// <summary> 選択項目をひとつ下に移動します。 </summary>
        public void SelectNext()
        {
            this.viewModel.SelectNext();
        }

        /// <summary> パラメータを保存します。 </summary>
        public void EndRegister()
        {
            SystemSettingProvisioner provisioner = new SystemSettingProvisioner();
            // Reset is applied to every stored setting, whether or not anything changed, as the
            // counterpart of Provide in Initialize.
            DomainContext.Parameter.SystemSettings.Iterate(provisioner.Reset);
            // The view receives isChanged so it knows whether any registration or deletion
            // happened.
            this.view.EndRegister(this.isChanged);
        }

        #region IManuallyRunnablePresenter メンバー

        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // Going by the fallbacks passed to Maybe, a null view model gives a null item, and a
            // null item gives an empty Guid string.
            return this.viewModel.Maybe(vm => vm.ActiveItem, (SystemSettingViewModel)null).Maybe(a => a.Guid, "");
        }

        #endregion

        #endregion
    }
}
