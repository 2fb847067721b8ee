/*
 * Runs a screen that either registers a new system setting or edits a copy of an existing one,
 * depending on whether an original view model is passed in. Initialize must run first, because it
 * hooks the property-change handler that keeps the view's model list, item appearance and
 * unit-price appearance in step with edits. Register saves the copy and, when editing, pushes it
 * back to the original. ConfirmConnect and Connect fetch schedule, calendar and group values from
 * a controller on a background task. The task's outcome is marshalled back to the UI context, and
 * a shared CancellationTokenSource lets CancelProcess stop it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Preferences;
using Midarel.RCS.Progress;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS.Presenter
{
    /// <summary>
    /// 空調機システム登録画面の振る舞いを提供します。
    /// </summary>
    public class SystemRegisterPresenter : IManuallyRunnablePresenter
    {
        /// <summary>
        /// 画面を表現するビューを初期化します。
        /// </summary>
        public SystemRegisterPresenter(ISystemRegisterView view)
            : this(view, null)
        { }

        /// <summary>
        /// 値の編集元となる ViewModel を関連付けて初期化します。
        /// </summary>
        public SystemRegisterPresenter(ISystemRegisterView view, SystemSettingViewModel originalViewModel)
        {
            this.view = view;
            this.originalViewModel = originalViewModel;

            // Edits always go to a separate copy, so the original stays untouched until Register
            // succeeds. A null original means register mode; Register, ChangeItemAppearance and
            // ChangeUnitPriceAppearance all branch on that null.
            this.editViewModel = this.originalViewModel == null
                               ? new SystemSettingViewModel(new SystemSetting())
                               : new SystemSettingViewModel(this.originalViewModel);

            this.viewModel = new SystemRegisterViewModel(this.editViewModel);

            // Placeholder source only; Connect replaces it with a fresh one before each fetch.
            this.cts = new CancellationTokenSource();
        }

        ~SystemRegisterPresenter()
        {
            // Detaches the same delegate stored by Initialize. If Initialize never ran, the field
            // is null and removing it does nothing.
            this.editViewModel.PropertyChanged -= this.editViewModelPropertyChanged;
        }

        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        public void Initialize()
        {
            EquipmentValueListCreator creator = new EquipmentValueListCreator();

            // Built here so every later refresh of the model list reuses this one creator. Any
            // property other than SystemCategory or UnitPrice falls to the default case and
            // recomputes the item appearance.
            this.editViewModelPropertyChanged = (s, e) =>
                {
                    switch (e.PropertyName)
                    {
                        case "SystemCategory":
                            this.ChangeModelList(creator);
                            break;
                        case "UnitPrice":
                            this.ChangeUnitPriceAppearance();
                            break;
                        default:
                            this.ChangeItemAppearance();
                            break;
                    }
                };

            this.editViewModel.PropertyChanged += this.editViewModelPropertyChanged;

            this.view.ShowViewModel(this.viewModel);

            this.view.SetSystemTypeList(creator.CreateSystemTypeList());
            this.view.SetModelNameList(creator.CreateModelTypeList(this.editViewModel.SystemCategory));

            // Sets the initial appearance, since the handler only fires on later changes.
            this.ChangeItemAppearance();
        }

        /// <summary>
        /// 空調機システムを登録します。
        /// </summary>
        public void Register()
        {
            // In update mode the view asks the user. In register mode a confirmed result is made
            // up, so saving goes ahead without a prompt.
            Confirmation<bool> updatation = this.originalViewModel != null // 更新の場合。
                ? this.view.ConfirmUpdate()
                : new Confirmation<bool>() { Confirmed = true }; // 登録の場合は確認メッセージ表示が不要なので常に True を返す。

            if (updatation.Confirmed)
            {
                // 登録を最後に確認してから登録。
                if (!this.TryRunning(view, MessageID.M006, true))
                {
                    // Leaves without calling EndRegister, so the screen stays in its current
                    // state.
                    return;
                }

                this.editViewModel.Register();

                // 更新の場合。
                if (this.originalViewModel != null)
                {
                    // Runs after the copy is registered, so the original picks up the saved
                    // values.
                    this.originalViewModel.Update();
                }

                this.ResetRunningState();
            }
            else
            {
                // A declined update with Content true means nothing happens. Otherwise discarding
                // is allowed, so CloseRegistration will not ask again, and EndRegister is still
                // called.
                if (updatation.Content)
                {
                    return;
                }

                this.allowDiscard = true;
            }

            this.view.EndRegister();
        }

        /// <summary>
        /// 接続を開始する前に最終確認。
        /// </summary>
        public void ConfirmConnect()
        {
            if (this.TryRunning(view, MessageID.M005, false))
            {
                this.view.StartConnect();
            }
        }

        public void Connect(IProgress<ProgressInfo> progress)
        {
            // Each connect gets a new source, so a cancel from an earlier attempt cannot cancel
            // this fetch.
            this.ResetCancellationToken();

            // コントローラー問い合わせ結果を取得するにあたり、一時的に必要な情報。
            SystemSetting systemSetting = new SystemSetting
                                          {
                                              Name = this.editViewModel.SystemName,
                                              SystemType = this.editViewModel.SystemModel.SystemType,
                                              ServerType = this.editViewModel.SystemModel.ServerType,
                                              Address = this.editViewModel.IpAddress.Replace(" ", ""),
                                              DataDirectory = this.editViewModel.DataDirectory,
                                              ReportDirectory = this.editViewModel.ReportDirectory,
                                              Calendar = { DateFormat = DateFormatType.Month }
                                          };

            Task back = Task.Factory.StartNew(() => this.FetchSchedule(progress, systemSetting), this.cts.Token);

            // Exactly one of these three continuations runs, chosen by how the task ends. All
            // three use the synchronization context current at this call, so Connect must be
            // called on the UI thread; with no current context, FromCurrentSynchronizationContext
            // throws.
            back.ContinueWith(
                parent => this.CompleteConnecting(systemSetting),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext());

            // The task ends as Canceled only if the token was cancelled before it started, or if
            // the fetch throws OperationCanceledException for this token. Any other exception
            // lands in the faulted branch.
            back.ContinueWith(
                parent =>
                {
                    this.ResetRunningState();
                    this.view.CancelProcess();
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());

            // parent.Exception is the AggregateException that wraps whatever the fetch threw.
            back.ContinueWith(
                parent => this.ShowConnectingError(parent.Exception),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void FetchSchedule(IProgress<ProgressInfo> progress, SystemSetting systemSetting)
        {
            ControllerAdapter controller = new ControllerAdapter();

            controller.FetchSchedule(systemSetting, progress, this.cts.Token);
        }

        private void CompleteConnecting(SystemSetting systemSetting)
        {
            // Clears the running state before copying values, in line with the cancel and error
            // paths.
            this.ResetRunningState();

            this.editViewModel.SetSchedule(systemSetting.ScheduleTime, systemSetting.ScheduleDay);
            this.editViewModel.SetCalendar(systemSetting.Calendar.DateFormat, systemSetting.Calendar.TopWeekday);
            this.editViewModel.SetGroupName(systemSetting.Group.FloorName, systemSetting.Group.TenantName, systemSetting.Group.AreaName);

            this.view.EndConnect();
        }

        /// <summary>
        /// コントローラーへの接続を中止する。
        /// </summary>
        public void CancelProcess()
        {
            // Only signals the token; the fetch stops only where the controller checks it.
            this.cts.Cancel();
        }

        private void ShowConnectingError(AggregateException ex)
        {
            this.ResetRunningState();

            this.view.ShowConnectingError(ex);
            this.view.CancelProcess();
        }

        /// <summary>
        /// 保存していない編集値がある場合に、空調機システム登録画面のクローズを制御します。
        /// </summary>
        /// <returns>画面を閉じる場合は True を返します。</returns>
        public bool CloseRegistration()
        {
            // Short-circuits in order. Closing is allowed if discarding was already accepted, or
            // if nothing was changed; only then is the user asked.
            return this.allowDiscard
                || !this.editViewModel.Dirty
                || this.view.ConfirmDiscard();
        }

        private void ChangeModelList(EquipmentValueListCreator creator)
        {
            ValueListViewModel valueList = creator.CreateModelTypeList(this.editViewModel.SystemCategory);
            this.view.SetModelNameList(valueList);

            // モデルの値リストが更新されるので、モデル名が変更後の先頭値と一致しない場合に表示が崩れる。
            // 選択値を先頭値に変更して、表示を安定化させる。
            ValueListItemViewModel firstValue = valueList.Items.FirstOrDefault();
            // Moves the selection to the first entry of the new list so the shown model matches
            // the list. If the list is empty, the current model is kept.
            this.editViewModel.SystemModel = firstValue != null
                ? (ModelKey)firstValue.DataValue
                : this.editViewModel.SystemModel;
        }

        private void ChangeItemAppearance()
        {
            SystemRegisterItemViewModel item = new SystemRegisterItemViewModel(
                this.originalViewModel,
                this.editViewModel);

            this.view.SetItemAppearance(item);
        }

        private void ChangeUnitPriceAppearance()
        {
            var editedSequence = this.editViewModel.UnitPrices;

            // When no original list is available (register mode), a list of nulls the same length
            // as the edited prices stands in. Each edited price then pairs with a null origin.
            var originSequence = this.originalViewModel.Maybe(vm => vm.UnitPrices, null)
                              ?? new System.Collections.ObjectModel.ObservableCollection<ChargingUnitPriceViewModel>(
                                      Enumerable.Repeat<ChargingUnitPriceViewModel>(null, editedSequence.Count));

            // Zip would silently cut to the shorter list, so a length mismatch is raised as an
            // error instead.
            if (originSequence != null
                && editedSequence.Count != originSequence.Count)
            {
                throw new InvalidOperationException("編集元と編集中の課金単価の数が異なります。");
            }

            var items = originSequence.Zip(editedSequence, (origin, edited) => new { Origin = origin, Edited = edited })
                                      .Select(t => new ChargingRegisterItemViewModel(t.Origin, t.Edited));

            this.view.SetUnitPriceAppearance(items);
        }

        /// <summary>
        /// 課金単価を選択し、その値を編集する。
        /// </summary>
        public void EditUnitPrice()
        {
            var selected = this.viewModel.SelectedUnitPrice;

            // The dialog edits a copy. The selected price is only overwritten when the dialog
            // returns true, so cancelling leaves it unchanged.
            ChargingUnitPriceViewModel editItem = new ChargingUnitPriceViewModel(
                new ChargeAmountSettings() { Time = (Preferences.TimeZone)selected.Time, UnitPrice = selected.UnitPrice });

            if (this.view.ShowUnitPriceDialog(editItem))
            {
                selected.UnitPrice = editItem.UnitPrice;
                selected.Time = editItem.Time;
            }
        }

        private void ResetCancellationToken()
        {
            if (this.cts != null)
            {
                // Disposes the previous source before replacing it.
                this.cts.Dispose();
            }

            this.cts = new CancellationTokenSource();
        }

        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            // Returns the Guid of the edit copy. In register mode that Guid comes from the new
            // SystemSetting created in the constructor.
            return this.editViewModel.Guid;
        }

        private ISystemRegisterView view;
        private SystemSettingViewModel originalViewModel;
        private SystemSettingViewModel editViewModel;
        private SystemRegisterViewModel viewModel;

        /// <summary>
        /// Kept as a field so the finalizer can remove the exact delegate that was added.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler editViewModelPropertyChanged;

        private CancellationTokenSource cts;

        private bool allowDiscard; // 編集中の変更を保存せずに空調機システム登録画面を終了する場合 True。
    }
}
