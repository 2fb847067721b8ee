/*
 * Wraps one backup setting for the register screen, exposing it as a one-item bindable list and
 * deriving whether it may be registered or connection-tested. Any property change on the setting
 * re-announces CanRegister, since that flag reads the error state, the dirty state, the method and
 * the schedule from it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VALRIVIA.Framework.UI.Forms.Control;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// バックアップ設定登録画面のビューモデルクラス
    /// </summary>
    public class BackupRegisterViewModel : ViewModelBase
    {
        /// <summary>
        /// バックアップ設定ビューモデル。
        /// </summary>
        private BackupSettingViewModel setting;

        /// <summary>
        /// バインドするバックアップ設定ビューモデル群。
        /// </summary>
        private System.ComponentModel.BindingList<BackupSettingViewModel> items;

        /// <summary>
        /// BackupRegisterViewModelクラスの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="setting">対象設定ビューモデル。</param>
        public BackupRegisterViewModel(BackupSettingViewModel setting)
        {
            // setting must be non-null, because it is dereferenced immediately.
            this.setting = setting;

            // Removing the handler before adding it leaves at most one subscription of this
            // handler on the setting.
            this.setting.PropertyChanged -= SettingViewModel_PropertyChanged;
            this.setting.PropertyChanged += SettingViewModel_PropertyChanged;
        }

        /// <summary>
        /// バインドする項目群を取得する。
        /// </summary>
        public IEnumerable<BackupSettingViewModel> Items => this.items ?? ( this.items = new BindingList<BackupSettingViewModel>( new List<BackupSettingViewModel> { this.setting } ) );

        /// <summary>
        /// 登録可能かどうかを取得する。
        /// </summary>
        public bool CanRegister => !this.setting.HasError && this.Dirty && ( ( this.setting.GetMethod == ReportGetMethod.Offline ) || this.setting.HasSchedule );

        /// <summary>
        /// 接続テスト可能かどうかを取得する。
        /// </summary>
        public bool CanConnect => this.setting.GetMethod == ReportGetMethod.Online;

        /// <summary>
        /// 変更されているかどうかを取得する。
        /// </summary>
        public bool Dirty => this.setting.Dirty;

        /// <summary>
        /// バックアップ設定ビューモデルのプロパティが変更されたときに実行され、変更された情報を通知する。
        /// </summary>
        /// <param name="sender">イベントの発生源(バックアップ設定ビューモデル)。</param>
        /// <param name="e">イベント情報。</param>
        private void SettingViewModel_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            // Only CanRegister is raised. For example, an Online setting with a schedule, no
            // errors and pending changes can register, while an Offline setting needs no schedule.
            this.OnPropertyChanged( "CanRegister" );
        }
    }
}
