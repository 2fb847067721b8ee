/*
 * Serializable limits for backup and download scheduling, waiting, debug log size and drive type
 * checks, implementing IRestrictionSetting. Defaults are set both by the constructor and before
 * deserialization, so data that omits a member leaves its default in place.
 */
using System;
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 機能制限設定を保持するクラス。
    /// </summary>
    [DataContract(Namespace = "")]
    public class RestrictionSetting : IRestrictionSetting
    {
        public RestrictionSetting()
        {
            this.InitializeFields();
        }

        /// <summary>
        /// The setters are private, yet DataContractSerializer still assigns DataMember properties
        /// through them while reading.
        /// </summary>
        [DataMember(Order = 0)]
        public ScheduleRestriction Backup { get; private set; }

        [DataMember(Order = 1)]
        public ScheduleRestriction Download { get; private set; }

        [DataMember(Order = 2)]
        public WaitingSetting Waiting { get; private set; }

        /// <summary>
        /// Not a DataMember, so it is never read from or written to the data and always holds the
        /// value set in InitializeFields.
        /// </summary>
        public DateTime FactoryResetDate { get; private set; }

        [DataMember(Order = 3)]
        public int DebugLogMaxCount { get; private set; }

        [DataMember(Order = 4)]
        public bool IgnoreDriveType { get; private set; }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        private void InitializeFields()
        {
            // Backup and download restrictions share the same prohibited time strings and differ
            // only in their interval minutes, 40 versus 30.
            this.Backup = new ScheduleRestriction()
            {
                BeforeIntervalMinute = 40,
                AfterIntervalMinute = 40,
                MinimumProhibitedTime = "23:30",
                MaximumProhibitedTime = "00:30",
            };
            this.Download = new ScheduleRestriction()
            {
                BeforeIntervalMinute = 30,
                AfterIntervalMinute = 30,
                MinimumProhibitedTime = "23:30",
                MaximumProhibitedTime = "00:30",
            };
            this.Waiting = new WaitingSetting();
            this.FactoryResetDate = new DateTime(2000, 1, 1);
            this.DebugLogMaxCount = 15000;
            this.IgnoreDriveType = false;
        }

        /// <summary>
        /// デシリアライズ中にフィールドを初期化します。
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.InitializeFields();
        }
    }
}
