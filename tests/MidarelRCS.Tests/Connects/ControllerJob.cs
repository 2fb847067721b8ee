using System;
using System.IO;
using Midarel;
using Midarel.RCS;
using Midarel.RCS.Preferences;

namespace MidarelRCS.Tests.Connects
{
    /// <summary>
    /// A controller job's surroundings: the FTP stand-in over a folder of made controller files
    /// (DEF, one month of monthly and daily reports, the billing schedule) and a system of the
    /// FTP type Normal/Standard at 127.0.0.1 with its data, report and backup folders.
    /// </summary>
    internal sealed class ControllerJob : IDisposable
    {
        public ControllerJob()
        {
            // The settings folder, where a job writes the operation log, is made once per run.
            _ = Core.CoreTestEnvironment.Root;
            DomainContext.RestrictionSetting = new RestrictionSetting();
            this.Controller = new ControllerStandIn();
            this.Local = TestFolder.Create();
            this.System = new SystemSetting
            {
                Name = "Tower-" + Guid.NewGuid().ToString("N"),
                SystemType = SystemTypes.Normal,
                ServerType = ServerTypes.Standard,
                ConnectionType = ConnectionMethodType.FTP,
                Address = "127.0.0.1",
                DataDirectory = Path.Combine(this.Local, "data"),
                ReportDirectory = Path.Combine(this.Local, "report"),
                BackupDirectory = Path.Combine(this.Local, "backup"),
            };
            foreach (var folder in new[] { "DEF", "KIOKU", Path.Combine("KIOKU", "DAILY"), "ANBUN" })
            {
                Directory.CreateDirectory(Path.Combine(this.System.DataDirectory, folder));
            }
            Directory.CreateDirectory(Path.Combine(this.System.ReportDirectory, "OUTPUT"));

            this.Controller.Write("DEF/REPORT.DEF", "; closing day, time\r\n20,10:30\r\n3,25,0\r\n");
            this.Controller.Write("DEF/CALENDAR.DEF", "; first weekday, date format\r\nMonday,YearMonthDaySlash\r\n");
            this.Controller.Write("DEF/GROUP_NAME.DEF", "; floor, tenant, area\r\nStorey,Lessee,Zone\r\n");
            this.Controller.Write("DEF/AC_NAME.DEF", "1,AC-1,0\r\n");
            foreach (var extension in new[] { "RPT", "HET", "WHM" })
            {
                this.Controller.Write("KIOKU/M_202401." + extension, "2024/01/01\r\n2024/01/31\r\n1\r\n31\r\n");
                this.Controller.Write("KIOKU/DAILY/20240105." + extension.Substring(0, 2) + "_", "2024/01/05\r\n2024/01/05\r\n1\r\n1\r\n");
            }
            this.Controller.Write("SCHEDULE/MasterSchedule.xml", "<ArrayOfMasterSchedule />");
        }

        public ControllerStandIn Controller { get; private set; }

        public string Local { get; private set; }

        public SystemSetting System { get; private set; }

        public string Data(string relativePath)
        {
            return Path.Combine(this.System.DataDirectory, relativePath.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>Starts the stand-in again over the same files, with another password or not at all.</summary>
        public void RestartController(string password)
        {
            var script = Path.Combine(TestFolder.RepositoryRoot(), "stubs", "controller", "ftpd.sh");
            var arguments = password == null ? "stop" : "start \"" + this.Controller.Folder + "\" " + ControllerStandIn.User + " " + password;
            using (var process = global::System.Diagnostics.Process.Start(new global::System.Diagnostics.ProcessStartInfo("bash", "\"" + script + "\" " + arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            this.Controller.Dispose();
            Directory.Delete(this.Local, true);
            if (Directory.Exists(this.System.TempDirectory)) Directory.Delete(this.System.TempDirectory, true);
        }
    }
}
