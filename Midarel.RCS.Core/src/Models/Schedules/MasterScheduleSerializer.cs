using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Midarel.RCS.Models.Schedules
{
    /// <summary>
    /// Reads and writes the billing schedules of a system, as one XML file in its data folder.
    /// </summary>
    public class MasterScheduleSerializer
    {
        public const string FileName = "MasterSchedule.xml";

        private readonly string filePath;

        public MasterScheduleSerializer(string dataDirectory)
        {
            this.filePath = Path.Combine(dataDirectory, FileName);
        }

        /// <summary>
        /// An empty list when the system has no schedule file yet.
        /// </summary>
        public List<MasterSchedule> Read()
        {
            if (!File.Exists(this.filePath))
            {
                return new List<MasterSchedule>();
            }

            using (var stream = File.OpenRead(this.filePath))
            {
                return (List<MasterSchedule>)new XmlSerializer(typeof(List<MasterSchedule>)).Deserialize(stream);
            }
        }

        public void Write(List<MasterSchedule> schedules)
        {
            using (var stream = File.Create(this.filePath))
            {
                new XmlSerializer(typeof(List<MasterSchedule>)).Serialize(stream, schedules);
            }
        }
    }
}
