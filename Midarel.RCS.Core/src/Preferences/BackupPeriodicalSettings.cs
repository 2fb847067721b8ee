/*
 * Serializable settings for one backup schedule: whether it is used, a target number and a start
 * time kept as an "HH:mm" string.
 */
using System;
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// バックアップの定期的なスケジュール設定情報を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class BackupPeriodicalSettings
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public BackupPeriodicalSettings()
        {
            this.Use = false;
            // DateTime.MinValue is midnight, so the default start time is "00:00".
            this.StartTime = DateTime.MinValue.ToString("HH:mm");
            this.Target = 0;
        }

        [DataMember(Order = 0)]
        public bool Use { get; set; }

        [DataMember(Order = 1)]
        public int Target { get; set; }

        [DataMember(Order = 2)]
        public string StartTime { get; set; }
    }
}
