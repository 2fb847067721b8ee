/*
 * Declares the billing-schedule setting screen. It shows a BillingScheduleSettingViewModel and
 * takes a time pattern given the current ones, with an edit flag. It lets the user pick weekdays
 * or special-day IDs to copy a source day to, and confirms deletion or discarding. Separate update
 * calls cover the weekly and special schedules.
 */
using System.Collections.Generic;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Models.Schedules;

namespace Midarel.RCS.Views
{
    /// <summary>
    /// 課金スケジュール設定画面のインターフェイスです。
    /// </summary>
    public interface IBillingScheduleSettingView
    {
        /// <summary>
        /// スケジュール設定画面を表示します。
        /// </summary>
        void ShowViewModel(BillingScheduleSettingViewModel dataSource);

        void EndSetting();

        /// <summary>
        /// パターン入力
        /// </summary>
        PatternInputModel InputSchedulePattern(List<BillingTimeValueViewModel> currentPatterns, PatternInputModel pattern, bool isEdit = false);

        List<System.DayOfWeek> SelectCopyDayofWeeks(System.DayOfWeek sourceDayOfWeek);

        List<int> SelectCopySpecials(int sourceID);

        bool IsAllowedDeletion();

        void UpdateWeekly();

        void UpdateSpecial();

        bool ConfirmDiscard();
    }
}
