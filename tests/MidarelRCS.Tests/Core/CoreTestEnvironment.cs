using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace MidarelRCS.Tests.Core
{
    /// <summary>
    /// The folder that the test project's App.config points the settings of 008 at; it is
    /// cleared once per run.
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
                    ProgramState.Prepare();
                    if (root == null)
                    {
                        root = Path.GetDirectoryName(ConfigurationManager.AppSettings["Restriction"]);
                        if (Directory.Exists(root)) Directory.Delete(root, true);
                        Directory.CreateDirectory(root);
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
    }

    /// <summary>The settings and DomainContext are process-wide, so these classes run one at a time.</summary>
    [CollectionDefinition("Core")]
    public class CoreCollection
    {
    }
}
