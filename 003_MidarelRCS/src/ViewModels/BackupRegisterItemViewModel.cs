/*
 * Builds a display appearance for each backup setting field on the register screen by pairing an
 * editability rule with a changed flag. Each changed flag compares the original and the edited
 * view model through Maybe, with false as its fallback value. Editability forms a chain:
 * AutoBackup depends on the edited acquisition method and schedule, the daily, weekly and monthly
 * use flags depend on AutoBackup, and each target and start time depends on the step before it.
 * Nothing is cached and the class raises no change events, so every read rebuilds the appearance,
 * and the appearances it depends on, from current values.
 */
using System.ComponentModel.DataAnnotations;
using Midarel.RCS.Models;
using Midarel.RCS.Extensions;
using Midarel.RCS.Collections;
using System.Windows.Forms;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// Editability is gated step by step. AutoBackup is editable only for the Offline method with a
    /// schedule. DailyBackupUse, WeeklyBackupUse and MonthlyBackupUse need AutoBackup's Enabled to
    /// be Trivalent.True and the edited AutoBackup flag to be on. WeeklyBackupTarget and
    /// MonthlyBackupTarget need their use flag's Enabled to be Trivalent.True and the edited use
    /// flag to be on, and the start times take the target's Enabled as is. ScheduleTime and
    /// ScheduleDay are never editable, while the name, category, model, IP address and directory
    /// are always editable. Reading WeeklyBackupStartTime evaluates WeeklyBackupTarget,
    /// WeeklyBackupUse and AutoBackup in turn.
    /// </summary>
    public class BackupRegisterItemViewModel
    {
        /// <summary>
        /// Values before editing; they serve only as the comparison base for the changed flags.
        /// </summary>
        private BackupSettingViewModel originalViewModel;
        /// <summary>
        /// Values being edited; they supply the other side of every comparison and every
        /// editability condition.
        /// </summary>
        private BackupSettingViewModel editViewModel;

        /// <summary>
        /// BackupRegisterItemViewModelクラスの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="originalViewModel">表示前の値ビューモデル。</param>
        /// <param name="editViewModel">編集値ビューモデル。</param>
        public BackupRegisterItemViewModel( BackupSettingViewModel originalViewModel, BackupSettingViewModel editViewModel )
        {
            // Both are stored as given, and each appearance property reads them at call time, so
            // later edits show up on the next read.
            this.originalViewModel = originalViewModel;
            // The edited values decide editability, so changing GetMethod, HasSchedule or a use
            // flag here changes which dependent fields are enabled on the next read.
            this.editViewModel = editViewModel;
        }

        /// <summary>
        /// システム名の編集外観情報。
        /// </summary>
        public ItemAppearance SystemName => ItemAppearanceFactory.Create( isEditable: true, isUpdated: originalViewModel.Maybe( vm => vm.SystemName != editViewModel.SystemName, false ) );

        /// <summary>
        /// システム分類の編集外観情報。
        /// </summary>
        public ItemAppearance SystemCategory => ItemAppearanceFactory.Create( isEditable: true, isUpdated: originalViewModel.Maybe( vm => vm.SystemCategory != editViewModel.SystemCategory, false ) );

        /// <summary>
        /// システム型式の編集外観情報。
        /// </summary>
        public ItemAppearance SystemModel => ItemAppearanceFactory.Create( isEditable: true, isUpdated: originalViewModel.Maybe( vm => vm.SystemModel != editViewModel.SystemModel, false ) );

        /// <summary>
        /// IPアドレスの編集外観情報。
        /// </summary>
        public ItemAppearance IpAddress => ItemAppearanceFactory.Create( isEditable: true, isUpdated: originalViewModel.Maybe( vm => vm.IpAddress != editViewModel.IpAddress, false ) );

        /// <summary>
        /// 実行日時の編集外観情報。
        /// </summary>
        public ItemAppearance ScheduleTime => ItemAppearanceFactory.Create( isEditable: false, isUpdated: originalViewModel.Maybe( vm => vm.ScheduleTime != editViewModel.ScheduleTime, false ) );

        /// <summary>
        /// 実行曜日の編集外観情報。
        /// </summary>
        public ItemAppearance ScheduleDay => ItemAppearanceFactory.Create( isEditable: false, isUpdated: originalViewModel.Maybe( vm => vm.ScheduleDay != editViewModel.ScheduleDay, false ) );

        /// <summary>
        /// 自動バックアップの編集外観情報。
        /// </summary>
        public ItemAppearance AutoBackup => ItemAppearanceFactory.Create( isEditable: editViewModel.GetMethod == ReportGetMethod.Offline && editViewModel.HasSchedule, isUpdated: originalViewModel.Maybe( vm => vm.AutoBackup != editViewModel.AutoBackup, false ) );

        /// <summary>
        /// 日次バックアップ可否の編集外観情報。
        /// </summary>
        public ItemAppearance DailyBackupUse => ItemAppearanceFactory.Create( isEditable: ( AutoBackup.Enabled == Trivalent.True ) && editViewModel.AutoBackup, isUpdated: originalViewModel.Maybe( vm => vm.DailyBackupUse != editViewModel.DailyBackupUse, false ) );

        /// <summary>
        /// 日次バックアップ開始時刻の編集外観情報。
        /// </summary>
        public ItemAppearance DailyBackupStartTime => ItemAppearanceFactory.Create( isEditable: ( DailyBackupUse.Enabled == Trivalent.True ) && editViewModel.DailyBackupUse, isUpdated: originalViewModel.Maybe( vm => vm.DailyBackupStartTime != editViewModel.DailyBackupStartTime, false ) );

        /// <summary>
        /// 週次バックアップ可否の編集外観情報。
        /// </summary>
        public ItemAppearance WeeklyBackupUse => ItemAppearanceFactory.Create( isEditable: ( AutoBackup.Enabled == Trivalent.True ) && editViewModel.AutoBackup, isUpdated: originalViewModel.Maybe( vm => vm.WeeklyBackupUse != editViewModel.WeeklyBackupUse, false ) );

        /// <summary>
        /// 週次バックアップ対象日の編集外観情報。
        /// </summary>
        public ItemAppearance WeeklyBackupTarget => ItemAppearanceFactory.Create( isEditable: ( WeeklyBackupUse.Enabled == Trivalent.True ) && editViewModel.WeeklyBackupUse, isUpdated: originalViewModel.Maybe( vm => vm.WeeklyBackupTarget != editViewModel.WeeklyBackupTarget, false ) );

        /// <summary>
        /// 週次バックアップ開始時刻の編集外観情報。
        /// </summary>
        public ItemAppearance WeeklyBackupStartTime => ItemAppearanceFactory.Create( isEditable: WeeklyBackupTarget.Enabled, isUpdated: originalViewModel.Maybe( vm => vm.WeeklyBackupStartTime != editViewModel.WeeklyBackupStartTime, false ) );

        /// <summary>
        /// 月次バックアップ可否の編集外観情報。
        /// </summary>
        public ItemAppearance MonthlyBackupUse => ItemAppearanceFactory.Create( isEditable: ( AutoBackup.Enabled == Trivalent.True ) && editViewModel.AutoBackup, isUpdated: originalViewModel.Maybe( vm => vm.MonthlyBackupUse != editViewModel.MonthlyBackupUse, false ) );

        /// <summary>
        /// 月次バックアップ対象日の編集外観情報。
        /// </summary>
        public ItemAppearance MonthlyBackupTarget => ItemAppearanceFactory.Create( isEditable: ( MonthlyBackupUse.Enabled == Trivalent.True ) && editViewModel.MonthlyBackupUse, isUpdated: originalViewModel.Maybe( vm => vm.MonthlyBackupTarget != editViewModel.MonthlyBackupTarget, false ) );

        /// <summary>
        /// 月次バックアップ開始時刻の編集外観情報。
        /// </summary>
        public ItemAppearance MonthlyBackupStartTime => ItemAppearanceFactory.Create( isEditable: MonthlyBackupTarget.Enabled, isUpdated: originalViewModel.Maybe( vm => vm.MonthlyBackupStartTime != editViewModel.MonthlyBackupStartTime, false ) );

        /// <summary>
        /// バックアップ先ディレクトリの編集外観情報。
        /// </summary>
        public ItemAppearance BackupDirectory => ItemAppearanceFactory.Create( isEditable: true, isUpdated: originalViewModel.Maybe( vm => vm.BackupDirectory != editViewModel.BackupDirectory, false ) );
    }
}
