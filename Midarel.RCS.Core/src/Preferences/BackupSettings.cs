/*
 * Holds daily, weekly and monthly backup schedules and picks the active one by a fixed priority; a
 * new instance has only the daily schedule switched on.
 */
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// バックアップ処理の設定項目を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class BackupSettings
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public BackupSettings()
        {
            this.InitializeFields();
        }

        [DataMember(Order = 2)]
        public BackupPeriodicalSettings Daily { get; set; }

        [DataMember(Order = 3)]
        public BackupPeriodicalSettings Weekly { get; set; }

        [DataMember(Order = 4)]
        public BackupPeriodicalSettings Monthly { get; set; }

        /// <summary>
        /// 有効なスケジュールを取得します。
        /// </summary>
        public BackupPeriodicalSettings ActiveSchedule
        {
            get
            {
                // Daily wins over weekly and weekly over monthly, so if Daily and Weekly both have
                // Use set, Weekly is ignored; each schedule must be non-null or the check throws.
                if (this.Daily.Use)
                {
                    return this.Daily;
                }

                if (this.Weekly.Use)
                {
                    return this.Weekly;
                }

                if (this.Monthly.Use)
                {
                    return this.Monthly;
                }

                // With no schedule in use, callers get null rather than a default schedule.
                return null;
            }
        }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this.Daily = new BackupPeriodicalSettings() { Use = true };
            this.Weekly = new BackupPeriodicalSettings() { Target = 0 };
            this.Monthly = new BackupPeriodicalSettings() { Target = 1 };
        }
    }
}
