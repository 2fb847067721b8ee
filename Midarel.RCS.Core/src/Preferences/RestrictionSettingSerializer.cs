/*
 * Loads restriction settings from a file under the local users' data folder, and defines two
 * serializable setting types whose defaults are reset before deserialization. Read builds the path
 * from the application setting named "Restriction"; when ReadObject yields null, it creates a
 * default RestrictionSetting and writes it to that path before returning it. ScheduleRestriction
 * and WaitingSetting both send construction and deserialization through InitializeFields, so
 * members missing from a file keep those defaults.
 */
using System.IO;
using System.Runtime.Serialization;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    public class RestrictionSettingSerializer
    {
        public RestrictionSetting Read()
        {
            var serializer = new GenericDataContractSerializer<RestrictionSetting>();
            string path = GetDefaultPath();

            RestrictionSetting restriction = serializer.ReadObject(GetDefaultPath());
            // A null result is replaced by a default object that is also saved, so the next Read
            // finds a file; exceptions from ReadObject are not caught here.
            if (restriction == null)
            {
                restriction = new RestrictionSetting();
                serializer.WriteObject(path, restriction);
            }
            return restriction;
        }

        private static string GetDefaultPath()
        {
            return Path.Combine(ApplicationUtility.GetLocalUsersDataPath(), ApplicationUtility.GetApplicationSetting("Restriction"));
        }
    }

    [DataContract(Namespace = "")]
    public class ScheduleRestriction
    {
        [DataMember(Order = 0)]
        public int BeforeIntervalMinute { get; set; }

        [DataMember(Order = 1)]
        public int AfterIntervalMinute { get; set; }

        [DataMember(Order = 2)]
        public string MinimumProhibitedTime { get; set; }

        [DataMember(Order = 3)]
        public string MaximumProhibitedTime { get; set; }

        public ScheduleRestriction()
        {
            InitializeFields();
        }

        private void InitializeFields()
        {
            BeforeIntervalMinute = 0;
            AfterIntervalMinute = 0;
            MinimumProhibitedTime = "";
            MaximumProhibitedTime = "";
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            InitializeFields();
        }
    }

    [DataContract(Namespace = "")]
    public class WaitingSetting
    {
        /// <summary>
        /// The setters are private, so only InitializeFields and the serializer set the retry
        /// counts: ConnectionRetry defaults to 3 and CreationRetry to 0.
        /// </summary>
        [DataMember(Order = 0)]
        public int ConnectionRetry { get; private set; }

        [DataMember(Order = 1)]
        public int CreationRetry { get; private set; }

        public WaitingSetting()
        {
            InitializeFields();
        }

        private void InitializeFields()
        {
            ConnectionRetry = 3;// 要求
            CreationRetry = 0;
        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            InitializeFields();
        }
    }
}
