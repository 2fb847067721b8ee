using System;
using System.Diagnostics;
using System.IO;

namespace MidarelRCS.Tests
{
    /// <summary>
    /// Starts the controller's FTP stand-in (stubs/controller/ftpd.sh) over a temporary folder of made
    /// files, and stops it and removes the folder on dispose.
    /// </summary>
    public sealed class ControllerStandIn : IDisposable
    {
        public const string User = "rcs";
        public const string Password = "rcs";

        public ControllerStandIn()
        {
            this.Folder = TestFolder.Create();
            // Run throws on a non-zero exit, so construction fails unless the start succeeded.
            Run("start", this.Folder, User, Password);
        }

        public string Folder { get; private set; }

        public string Write(string relativePath, string text)
        {
            var path = Path.Combine(this.Folder, relativePath);
            // Makes the parent folders of a path such as KIOKU/DAILY/x first; the full path
            // written is returned.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            // The server is stopped before its folder is deleted.
            Run("stop");
            Directory.Delete(this.Folder, true);
        }

        private static void Run(params string[] arguments)
        {
            var script = Path.Combine(TestFolder.RepositoryRoot(), "stubs", "controller", "ftpd.sh");
            // Only the script path is quoted; the remaining arguments are joined with single
            // spaces.
            using (var process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + string.Join(" ", arguments)) { UseShellExecute = false }))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("ftpd.sh " + arguments[0] + " failed");
                }
            }
        }
    }

    public static class TestFolder
    {
        public static string Create()
        {
            // Each call gets a unique GUID-named folder under the system's temporary path.
            var path = Path.Combine(Path.GetTempPath(), "rcs-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string RepositoryRoot()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries' folder to the first folder that holds
            // MidarelRCS.sln.
            while (!File.Exists(Path.Combine(directory.FullName, "MidarelRCS.sln")))
            {
                directory = directory.Parent;
            }
            return directory.FullName;
        }
    }
}
