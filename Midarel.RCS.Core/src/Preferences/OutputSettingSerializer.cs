/*
 * Loads the output settings file from a path built from the report directory and two application
 * settings, creating that file with defaults when no usable settings can be read.
 */
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml.Schema;

using Midarel.RCS.Properties;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 出力媒体設定情報を保持するクラスのシリアライザ。
    /// </summary>
    public class OutputSettingSerializer
    {
        /// <summary>
        /// 書き込んだ出力媒体設定情報を読み込みます。
        /// </summary>
        public OutputSetting Read(string reportDirectory)
        {
            var serializer = new GenericDataContractSerializer<OutputSetting>();
            var path = GetDefaultPath(reportDirectory);
            var outputSetting = serializer.ReadObject(path);

            // Null covers both a missing file and one that fails to deserialize; either way
            // defaults are written back, replacing an unreadable file.
            if (outputSetting == null)
            {
                outputSetting = new OutputSetting();
                serializer.WriteObject(path, outputSetting);
            }

            return outputSetting;
        }
        private static string GetDefaultPath(string reportDirectory)
        {
            var rootPath = reportDirectory;
            var path = ApplicationUtility.GetApplicationSetting("ReportOutputDirectory");
            var output = ApplicationUtility.GetApplicationSetting("Output");
            // Path.Combine throws if either setting is null, and a rooted setting value makes it
            // drop the segments before it.
            return Path.Combine(rootPath, path, output);
        }

    }
}
