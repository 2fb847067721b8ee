using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    /// <summary>
    /// Application settings that 008 reads through ConfigurationManager, pointed at one temporary
    /// folder (absolute paths win over the application folder in Path.Combine).
    /// </summary>
    internal static class CoreTestEnvironment
    {
        private static readonly object Sync = new object();
        private static string root;

        public static string Root
        {
            get
            {
                lock (Sync)
                {
                    if (root == null)
                    {
                        // A fixed folder: Mono may keep the settings it read before they were
                        // rewritten, and those then still point here.
                        root = Path.Combine(Path.GetTempPath(), "midarel-rcs-core-tests");
                        if (Directory.Exists(root)) Directory.Delete(root, true);
                        Directory.CreateDirectory(root);
                        var file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                        var config = ConfigurationManager.OpenMappedExeConfiguration(
                            new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
                        Set(config, "Parameter", Path.Combine(root, "Parameter.xml"));
                        Set(config, "Initial", Path.Combine(root, "Initial.xml"));
                        Set(config, "Restriction", Path.Combine(root, "Restriction.xml"));
                        Set(config, "OperationLog", Path.Combine(root, "OperationLog.xml"));
                        Set(config, "DefDirectory", "DEF");
                        Set(config, "DailyReportDirectory", "DAILY");
                        Set(config, "MonthlyReportDirectory", "KIOKU");
                        Set(config, "BuildingName", "BUILD_NAME.DEF");
                        Set(config, "OldBuildingName", "BUILDING_NAME.DEF");
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    return root;
                }
            }
        }

        public static string NewFolder()
        {
            var path = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        private static void Set(Configuration config, string key, string value)
        {
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }
    }

    /// <summary>The settings and DomainContext are process-wide, so these classes run one at a time.</summary>
    [CollectionDefinition("Core")]
    public class CoreCollection
    {
    }
}
