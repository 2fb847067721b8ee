/*
 * Builds timestamped operation logs and sends them to up to three destinations. Add passes each
 * entry to the serializer. Debug raises DebugLogAdded, Diagnosis writes through the diagnosis
 * writer, and Verbose does both with a single entry. These three output nothing unless hidden mode
 * is on or the event type can force output. Both destinations are created once in the static
 * constructor under the local user data path, with diagnosis files going into its log subfolder.
 */
using System;
using Midarel.RCS.Models.Histories;
using Midarel.RCS.Preferences;
using Midarel.RCS.Repositories;
using Midarel.RCS.Utilities;
using System.IO;

namespace Midarel.RCS.Models.Connects
{
    public static class Logger
    {
        private static OperationLogSerializer serializer;
        private static DiagnosisLogWriter writer;

        public static event EventHandler<OperationLogEventArgs> DebugLogAdded;

        static Logger()
        {
            serializer = new OperationLogSerializer(ApplicationUtility.GetLocalUsersDataPath());
            writer = new DiagnosisLogWriter(Path.Combine(ApplicationUtility.GetLocalUsersDataPath(), "log"));
        }

        public static void Add(EventType type, params string[] keywords)
        {
            var addLog = CreateOperationLog(type, keywords);
            serializer.Add(addLog);
        }

        public static void Debug(EventType type, params string[] keywords)
        {
            if (!DomainContext.Parameter.HiddenMode && !type.CanForceOutput())
            {
                return;
            }
            Debug(CreateOperationLog(type, keywords));
        }

        private static void Debug(OperationLog addLog)
        {
            OnDebugLogAdded(addLog);
        }

        public static void Diagnosis(EventType type, params string[] keywords)
        {
            if (!DomainContext.Parameter.HiddenMode && !type.CanForceOutput())
            {
                return;
            }
            Diagnosis(CreateOperationLog(type, keywords));
        }

        private static void Diagnosis(OperationLog addLog)
        {
            writer.Write(addLog);
        }

        public static void Verbose(EventType type, params string[] keywords)
        {
            if (!DomainContext.Parameter.HiddenMode && !type.CanForceOutput())
            {
                return;
            }
            // One entry is built, so the raised event and the diagnosis file get the same
            // timestamp and keywords.
            var addLog = CreateOperationLog(type, keywords);
            Debug(addLog);
            Diagnosis(addLog);
        }

        private static OperationLog CreateOperationLog(EventType type, string[] keywords)
        {
            // For example, a type that needs two keywords but gets one throws FormatException, and
            // nothing is recorded.
            if (keywords.Length < type.GetRequiredKeywordCount())
            {
                throw new FormatException(string.Format("イベント {0} に対するキーワードの数が不足しています。", type));
            }
            return new OperationLog(DateTime.Now, type, keywords);
        }

        private static void OnDebugLogAdded(OperationLog log)
        {
            // Copying the delegate first keeps a handler that is removed on another thread from
            // leaving a null between the check and the call.
            var handler = DebugLogAdded;
            if (handler != null)
            {
                // The log entry itself is the sender, not Logger.
                handler(log, new OperationLogEventArgs(log));
            }
        }
    }
}
