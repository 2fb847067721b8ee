/*
 * Drives the billing schedule settings screen by editing a copy of the supplied schedule view
 * model rather than the original. The constructor wraps that copy, with the system settings, in a
 * screen view model and listens for its property changes so the view redraws the weekly or special
 * grid. Add, edit, copy and delete each ask the view for input or confirmation first, and only
 * then change the screen view model. IsWeekly picks whether the active day of week or the active
 * special entry is used. ExecuteSave saves the copy and passes its dirty flag back to the
 * original.
 */
namespace Midarel.RCS.Presenter
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using Midarel.RCS.ViewModels;
    using Midarel.RCS.Views;
    using VALRIVIA.Framework.UI.Forms.Control;
    using Midarel.RCS.Models.Schedules;

    /// <summary>
    /// 料金体系設定のプレゼンタクラスです。
    /// </summary>
    public class BillingScheduleSettingPresenter
    {
        /// <summary> 料金体系設定画面を取得または設定します。 </summary>
        private IBillingScheduleSettingView view;
        private SystemSettingViewModel systemSetting;
        /// <summary>
        /// Schedule passed in by the caller; apart from serving as the copy source, this presenter
        /// only sets its IsDirty, in ExecuteSave.
        /// </summary>
        private BillingScheduleViewModel originalViewModel;
        private BillingScheduleViewModel editViewModel;
        /// <summary> ビューモデルを取得または設定します。 </summary>
        private BillingScheduleSettingViewModel viewModel;
        /// <summary> Window管理クラスを取得または設定します。 </summary>
        private ControlManager controlManager;
        private CancellationTokenSource cts;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="view">料金体系設定画面を指定します。 </param>
        /// <param name="systemSetting">SystemSettingViewModelを指定します。 </param>
        /// <param name="originalViewModel">BillingScheduleViewModelを指定します。 </param>
        /// <param name="controlManager">ControlManagerクラスのインスタンスを指定します。</param>
        public BillingScheduleSettingPresenter(IBillingScheduleSettingView view, SystemSettingViewModel systemSetting, BillingScheduleViewModel originalViewModel, ControlManager controlManager)
        {
            this.view = view;
            this.systemSetting = systemSetting;
            this.originalViewModel = originalViewModel;
            this.controlManager = controlManager;

            // Built through the copy constructor, so edits made on screen go to this instance
            // instead of originalViewModel.
            this.editViewModel = new BillingScheduleViewModel(originalViewModel);
            this.viewModel = new BillingScheduleSettingViewModel(this.systemSetting, this.editViewModel);
            // Subscribed here so the view redraws a grid whenever the screen view model replaces
            // its weekly or special items.
            this.viewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.cts = new CancellationTokenSource();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only WeeklyItems and SpecialItems changes reach the view; every other property name
            // falls through with no action.
            if (e.PropertyName == nameof(viewModel.WeeklyItems))
            {
                this.view.UpdateWeekly();
            }
            else if (e.PropertyName == nameof(viewModel.SpecialItems))
            {
                this.view.UpdateSpecial();
            }

            return;
        }


        /// <summary>
        /// Windowを初期化します
        /// </summary>
        public void Initialize()
        {
            this.view.ShowViewModel(this.viewModel);
            return;
        }

        public void ExecuteSave()
        {
            this.editViewModel.Save();
            // Copies the working copy's dirty state to the original, so whoever holds
            // originalViewModel can tell the schedule was modified.
            this.originalViewModel.IsDirty = this.editViewModel.IsDirty;
            return;
        }

        public void ExecuteAdd()
        {
            List<BillingTimeValueViewModel> displayModels = new List<BillingTimeValueViewModel>();
            // IsWeekly picks the existing time values shown in the dialog: either the active day
            // of week's values or the active special entry's values.
            if (this.viewModel.IsWeekly == true)
            {
                displayModels = this.viewModel.ActiveDayOfWeek.TimeValues.ToList();
            }
            else
            {
                displayModels = this.viewModel.ActiveSpecial.TimeValues.ToList();
            }
            PatternInputModel createModel = new PatternInputModel();

            // The last argument is false here and true in ExecuteEdit; a blank model is passed,
            // and the item is added only when the returned model reports IsEdited.
            PatternInputModel result = this.view.InputSchedulePattern(displayModels, createModel, false);
            if (result.IsEdited == true)
            {
                this.viewModel.AddItem(result);
            }

            return;
        }

        public void ExecuteCopy()
        {
            if (this.viewModel.IsWeekly == true)
            {
                // The active day is passed to the dialog; an empty returned list skips CopyItems,
                // so nothing is copied when no target is chosen.
                List<DayOfWeek> list = this.view.SelectCopyDayofWeeks(this.viewModel.ActiveDayOfWeek.DayOfWeek);
                if (list.Any() == true)
                {
                    this.viewModel.CopyItems(list);
                }
            }
            else
            {
                // Same flow for special entries, which are identified by their integer ID instead
                // of a DayOfWeek.
                List<int> list = this.view.SelectCopySpecials(this.viewModel.ActiveSpecial.ID);
                if (list.Any() == true)
                {
                    this.viewModel.CopyItems(list);
                }
            }

            return;
        }

        public void ExecuteDelete()
        {
            // The active item is deleted only after the view confirms it.
            if (this.view.IsAllowedDeletion() == false)
            {
                return;
            }
            this.viewModel.DeleteItem();
            return;
        }

        public void ExecuteEdit()
        {
            PatternInputModel displayModel = new PatternInputModel();
            PatternInputModel changedModel = new PatternInputModel();
            
            if (this.viewModel.IsWeekly == true)
            {
                // The dialog is prefilled with the hour and minute of the active start and end
                // patterns. These come from the weekly or the special pattern, depending on
                // IsWeekly.
                displayModel.StartHour = this.viewModel.ActivePatternWeek.ActiveStartPattern.Hour;
                displayModel.StartMin = this.viewModel.ActivePatternWeek.ActiveStartPattern.Min;
                displayModel.EndHour = this.viewModel.ActivePatternWeek.ActiveEndPattern.Hour;
                displayModel.EndMin = this.viewModel.ActivePatternWeek.ActiveEndPattern.Min;

                // The dialog's returned model replaces changedModel. EditItem runs only when that
                // model's IsEdited is true; otherwise the item is left unchanged.
                changedModel = this.view.InputSchedulePattern(this.viewModel.ActivePatternWeek.TimeValues.ToList(), displayModel, true);
            }
            else
            {
                displayModel.StartHour = this.viewModel.ActivePatternSpecial.ActiveStartPattern.Hour;
                displayModel.StartMin = this.viewModel.ActivePatternSpecial.ActiveStartPattern.Min;
                displayModel.EndHour = this.viewModel.ActivePatternSpecial.ActiveEndPattern.Hour;
                displayModel.EndMin = this.viewModel.ActivePatternSpecial.ActiveEndPattern.Min;

                changedModel = this.view.InputSchedulePattern(this.viewModel.ActivePatternSpecial.TimeValues.ToList(), displayModel, true);
            }

            if (changedModel.IsEdited == true)
            {
                this.viewModel.EditItem(changedModel);
            }

            return;
        }

        public bool CloseSetting()
        {
            // When CanSave is false the method returns false without asking the view; otherwise it
            // returns whatever ConfirmDiscard returns.
            if (this.viewModel.CanSave == false)
            {
                return false;
            }

            return this.view.ConfirmDiscard();
        }
    }
}
