/*
 * Drives a screen that registers a new system setting or edits an existing one. Edits go to a
 * separate view model built from the original, so the original changes only when Register calls
 * Update. Initialize attaches a property-change handler that refreshes the model list and the item
 * and unit-price appearance in the view. Connect runs a schedule fetch on a background task with a
 * cancellable token. It sends completion, cancellation or fault back to the UI synchronization
 * context, where the fetched schedule, calendar and group names are written into the edit model.
 */
using System;
using System.Linq;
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
    /// Holds the original view model (null when registering a new system), the edit view model, and
    /// the screen view model that wraps the edit view model.
    /// </summary>
    public class SystemRegisterPresenter : IManuallyRunnablePresenter
    {
        ISystemRegisterView view;
        SystemSettingViewModel originalViewModel;
        SystemSettingViewModel editViewModel;
        SystemRegisterViewModel viewModel;
        System.ComponentModel.PropertyChangedEventHandler editViewModelPropertyChanged;
        private System.Threading.CancellationTokenSource cts;
        /// <summary>
        /// Set when the user declines registration without cancelling, so that CloseRegistration
        /// closes without asking to discard.
        /// </summary>
        bool allowDiscard;
        
        public SystemRegisterPresenter(ISystemRegisterView view)
            : this(view, (SystemSettingViewModel)null)
        { }
        public SystemRegisterPresenter(ISystemRegisterView view,
            SystemSettingViewModel originalViewModel)
        {
            this.view = view;
            this.originalViewModel = originalViewModel;

            // With no original, a fresh SystemSetting backs the edit view model, which makes
            // IsNew-based paths apply.
            this.editViewModel = originalViewModel == null
                ? new SystemSettingViewModel(new SystemSetting())
                : new SystemSettingViewModel(originalViewModel);
            this.viewModel = new SystemRegisterViewModel(editViewModel);
            // Created here so that CancelProcess has a source to cancel even before Connect has
            // run.
            this.cts = new System.Threading.CancellationTokenSource();
        }
        ~SystemRegisterPresenter()
        {
            // Detaches the handler that Initialize stored in editViewModelPropertyChanged.
            editViewModel.PropertyChanged -= editViewModelPropertyChanged;
        }

        public void Initialize()
        {
            var creator = new EquipmentValueListCreator();
            // A SystemCategory change reloads the model list and a UnitPrice change redraws the
            // price rows. Any other property redraws the item appearance, which compares the
            // original with the edited values.
            editViewModelPropertyChanged = (s, e) =>
            {
                switch (e.PropertyName)
                {
                    case "SystemCategory":
                        ChangeModelList(creator);
                        break;
                    case "UnitPrice":
                        ChangeUnitPriceAppearance();
                        break;
                    default:
                        ChangeItemAppearance();
                        break;
                }
            };
            editViewModel.PropertyChanged += editViewModelPropertyChanged;
            
            view.ShowViewModel(viewModel);
            view.SetSystemTypeList(creator.CreateSystemTypeList());
            view.SetModelNameList(
                creator.CreateModelTypeList(editViewModel.SystemCategory));

            ChangeItemAppearance();
        }

        /// <summary>
        /// Outcomes are as follows: Confirmed saves and ends. Not confirmed with Content true
        /// returns and leaves the screen open. Not confirmed with Content false ends without saving
        /// and allows closing without a discard prompt.
        /// </summary>
        public void Register()
        {
            var svm = ConfirmRegister();
            if (!svm.Confirmed)
            {
                if (svm.Content)
                    return;
                allowDiscard = true;
            }

            else
            {
                // If TryRunning returns false, nothing is saved and the screen stays open.
                if(!this.TryRunning(view, MessageID.M006, true, ExceptionEvaluation.None))
                    return;

                editViewModel.Register();
                // Only an edit of an existing setting has an original to refresh.
                if (originalViewModel != null)
                    originalViewModel.Update();
                this.ResetRunningState(); 
            }

            view.EndRegister();
        }
        /// <summary>
        /// An existing setting asks for update confirmation, passing ConnectRequired. A new setting
        /// that needs no connection is confirmed without a prompt. A new setting that needs a
        /// connection asks for registration.
        /// </summary>
        Confirmation<bool> ConfirmRegister()
        {
            if (!editViewModel.IsNew)
                return view.ConfirmUpdate(editViewModel.ConnectRequired);
            if (!editViewModel.ConnectRequired)
                return new Confirmation<bool>() { Confirmed = true };
            return view.ConfirmRegister();
        }

        public void ConfirmConnect()
        {
            if(this.TryRunning(view, MessageID.M005, false, ExceptionEvaluation.None))
                view.StartConnect();
        }

        public void Connect(Midarel.RCS.Progress.IProgress<ProgressInfo> progress)
        {
            // Replaces the token source so that a cancel from an earlier run does not cancel this
            // one.
            ConnectBefore();

            var newSystem = new SystemSetting
            {
                Name = editViewModel.SystemName,
                SystemType = editViewModel.SystemModel.SystemType,
                ServerType = editViewModel.SystemModel.ServerType,
                ConnectionType = editViewModel.SystemModel.ConnectionType,
                Address = editViewModel.IpAddress.Replace(" ", ""),
                DataDirectory = editViewModel.DataDirectory,
                ReportDirectory = editViewModel.ReportDirectory,
                Calendar = { DateFormat = DateFormatType.Type01 }
            };
            // If the token is cancelled before the task starts, the task ends Canceled.
            // FetchSchedule reads this.cts.Token when it runs and so gets the same source.
            var t = Task.Factory.StartNew(() => FetchSchedule(progress, newSystem), cts.Token);
            // The continuation options mean that exactly one of the three continuations runs,
            // chosen by the task's final state. All three are posted to the synchronization
            // context that is current when Connect is called.
            t.ContinueWith(parent => CompleteConnecting(newSystem),
                default(System.Threading.CancellationToken),
                System.Threading.Tasks.TaskContinuationOptions
                .OnlyOnRanToCompletion,
                TaskScheduler.FromCurrentSynchronizationContext()
                );
            // Cancellation clears the running state and lets the view close its progress.
            t.ContinueWith(parent =>
            {
                this.ResetRunningState();
                view.CancelProcess();
            }, default(System.Threading.CancellationToken),
                System.Threading.Tasks.TaskContinuationOptions.OnlyOnCanceled,
                TaskScheduler.FromCurrentSynchronizationContext());
            // A fault passes the task's AggregateException to the view.
            t.ContinueWith(parent => ShowConnectingError(parent.Exception),
                default(System.Threading.CancellationToken),
                System.Threading.Tasks.TaskContinuationOptions
                .OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext()
                );
        }

        void ConnectBefore()
        {
            ResetCancellationToken();
            viewModel.ClearConnectedAddress();
        }

        void FetchSchedule(Midarel.RCS.Progress.IProgress<ProgressInfo> progress, SystemSetting system)
        {
            new ControllerAdapter().FetchSchedule(system, progress, this.cts.Token);
        }

        /// <summary>
        /// Reads the schedule, calendar and group from the same SystemSetting object that was
        /// passed to the fetch.
        /// </summary>
        void CompleteConnecting(SystemSetting system)
        {
            this.ResetRunningState();
            editViewModel.SetSchedule(system.ScheduleTime, system.ScheduleDay);
            editViewModel.SetCalendar(system.Calendar.DateFormat, system.Calendar.TopWeekday);
            editViewModel.SetGroupName(system.Group.FloorName, system.Group.TenantName, system.Group.AreaName);
            view.EndConnect();
        }

        public void CancelProcess()
        {
            // Signals the token that Connect gave to both the task and the fetch.
            cts.Cancel();
        }
        void ShowConnectingError(AggregateException ex)
        {
            this.ResetRunningState();
            view.ShowConnectingError(ex);
            view.CancelProcess();
        }
        /// <summary>
        /// Short-circuit order means the discard prompt appears only when discarding was not
        /// already allowed and the edit model is dirty.
        /// </summary>
        public bool CloseRegistration()
        {
            return allowDiscard ||
                !editViewModel.Dirty ||
                view.ConfirmDiscard();
        }

        /// <summary>
        /// After the list is rebuilt, the first entry becomes the selected model. An empty list
        /// keeps the current SystemModel.
        /// </summary>
        void ChangeModelList(EquipmentValueListCreator creator)
        {
            ValueListViewModel list = creator.CreateModelTypeList(editViewModel.SystemCategory);
            view.SetModelNameList(list);
            var firstList = list.Items.FirstOrDefault();
            editViewModel.SystemModel = firstList != null ?
                (ModelKey)firstList.DataValue :
                editViewModel.SystemModel;
        }
        void ChangeItemAppearance()
        {
            var appearance = new SystemRegisterItemViewModel(
                originalViewModel, editViewModel);
            view.SetItemAppearance(appearance);
        }

        void ChangeUnitPriceAppearance()
        {
            var unitPrices = editViewModel.UnitPrices;
            // For a new setting, each edited price is paired with null, one per entry, so every
            // row compares against nothing.
            var originalUnitPrices = originalViewModel.Maybe(vm => vm.UnitPrices) ??
                new System.Collections.ObjectModel.ObservableCollection<ChargingUnitPriceViewModel>(
                Enumerable.Repeat((ChargingUnitPriceViewModel)null, unitPrices.Count));

            if (originalUnitPrices != null &&
                unitPrices.Count != originalUnitPrices.Count)
                throw new InvalidOperationException("編集元と編集中の課金単価の数が異なります。");

            // Zip pairs the original and edited prices by index, which is why the counts must
            // match.
            var itemAppearances = originalUnitPrices.Zip(unitPrices,
                (origin, edited) => new { Origin = origin, Edited = edited })
                .Select(t => new ChargingRegisterItemViewModel(t.Origin, t.Edited));

            view.SetUnitPriceAppearance(itemAppearances);
        }
        /// <summary>
        /// Edits a temporary copy built from the selected price. Values are written back to the
        /// selection only when the dialog returns true, so a cancel leaves it unchanged.
        /// </summary>
        public void EditUnitPrice()
        {
            var originalUnitPrices = viewModel.SelectedUnitPrice;
            var editedUnitPrices = new ChargingUnitPriceViewModel(new ChargeAmountSettings()
            {
                Time = (Midarel.RCS.Preferences.TimeZone)originalUnitPrices.Time,
                UnitPrice = originalUnitPrices.UnitPrice
            });
            if (view.ShowUnitPriceDialog(editedUnitPrices))
            {
                originalUnitPrices.UnitPrice = editedUnitPrices.UnitPrice;
                originalUnitPrices.Time = editedUnitPrices.Time;
            }
        }
        
        /// <summary>
        /// Disposes the previous source before creating a new one for this run.
        /// </summary>
        private void ResetCancellationToken()
        {
            if (this.cts != null)
                cts.Dispose();

            this.cts = new System.Threading.CancellationTokenSource();
        }

        /// <summary>
        /// Reports the Guid of the setting being edited.
        /// </summary>
        string IManuallyRunnablePresenter.GetSelectedSystemGuid()
        {
            return editViewModel.Guid;
        }
    }
}
