using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Connects;
using Midarel.RCS.Extensions;
using Midarel.RCS.Models.Calculater;
using Midarel.RCS.Models.Connects;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Models.Documents;
using Midarel.RCS.Models.Specifications;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;
using VALRIVIA.Framework.Net.Ftp;
using VALRIVIA.Framework.Net.Scripts;

namespace Midarel.Controller
{
    /// <summary>
    /// The identifiers of the command script: each runs the model's own work with the values of
    /// its step, [SystemSetting, the service's outputs…, the caller's argument]. The file
    /// mappings of a system are those of its system type.
    /// </summary>
    public partial class ProxyInvoker : AbstractInvoker
    {
        #region 接続確認（スケジュール取得）

        /// <summary>Report schedule (REPORT.DEF fetched to a temporary file) into the setting.</summary>
        public void ReadSchedule(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            using (var file = new TemporaryFile(Get<FtpFile>(parameters)))
            {
                var schedule = new ReportFile(server.SystemType, server.ServerType).Read(file.Path);
                server.ScheduleTime = schedule.ScheduleTime;
                server.ScheduleDay = schedule.ScheduleDay;
            }
        }

        /// <summary>Calendar (first weekday, date format) into the setting.</summary>
        public void ReadCalendar(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            using (var file = new TemporaryFile(Get<FtpFile>(parameters)))
            {
                var calendar = new GenericDefFile(server.SystemType, server.ServerType).Read<CalendarSettings>(file.Path, "Calendar").FirstOrDefault();
                if (calendar == null) return;
                server.Calendar.TopWeekday = calendar.TopWeekday;
                server.Calendar.DateFormat = calendar.DateFormat;
            }
        }

        /// <summary>Group names (GROUP_NAME.DEF) into the setting, the defaults for blank ones.</summary>
        public void ReadGroupName(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            using (var file = new TemporaryFile(Get<FtpFile>(parameters)))
            {
                var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                var path = Path.Combine(folder, ApplicationUtility.GetApplicationSetting("GroupName"));
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    System.IO.File.Copy(file.Path, path);
                    var group = new GroupGotparent(server, folder);
                    server.Group.FloorName = group.GetName(ClassificationType.Floor);
                    server.Group.TenantName = group.GetName(ClassificationType.Tenant);
                    server.Group.AreaName = group.GetName(ClassificationType.Area);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        #endregion

        #region ダウンロード

        /// <summary>Empties the work folder.</summary>
        public void ClearWorkDirectory(object[] parameters)
        {
            if (!Directory.Exists(this.WorkDirectory)) return;
            foreach (var directory in Directory.GetDirectories(this.WorkDirectory)) Directory.Delete(directory, true);
            foreach (var file in Directory.GetFiles(this.WorkDirectory)) System.IO.File.Delete(file);
        }

        /// <summary>Definition files of the listed folder that the system's file mapping names.</summary>
        public void DownloadDefinitions(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var recognizer = new DefEntryRecognizer(server.SystemType.ToString());
            this.Download(parameters, entries => recognizer.GetDownloadableEntries(entries));
        }

        /// <summary>Monthly report files of the listed folder that the operating condition asks for.</summary>
        public void DownloadMonthlyReports(object[] parameters)
        {
            var recognizer = new MonthlyReportEntryRecognizer(Get<SystemSetting>(parameters));
            var condition = Get<OperatingCondition>(parameters);
            this.Download(parameters, entries => recognizer.GetDownloadableEntries(entries, condition));
        }

        /// <summary>Daily report files of the listed folder that the operating condition asks for.</summary>
        public void DownloadDailyReports(object[] parameters)
        {
            var recognizer = new DailyReportEntryRecognizer(Get<SystemSetting>(parameters), this.WorkDirectory);
            var condition = Get<OperatingCondition>(parameters);
            this.Download(parameters, entries => recognizer.GetDownloadableEntries(entries, condition));
        }

        /// <summary>Renames the downloaded daily files.</summary>
        public void ChangeDailyName(object[] parameters)
        {
            new DailyNameChanger(Get<SystemSetting>(parameters)).Change(this.WorkDirectory);
        }

        /// <summary>Copies the downloaded files into the data folder, where the file mapping puts them.</summary>
        public void CopyToDataDirectory(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var manager = this.CreateManufactureManager(server, this.WorkDirectory);
            manager.Copy(server.DataDirectory, true);
        }

        #endregion

        #region 帳票作成

        /// <summary>Divide results of the asked (or downloaded) reports, in the data folder.</summary>
        public void Divide(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var condition = Get<OperatingCondition>(parameters);
            new DivideController(server).Output(server.DataDirectory, this.GetOutputConditions(server, condition), condition.Overwrite);
        }

        /// <summary>
        /// Period reports: the files of the asked periods are gathered into a work copy
        /// (CreationInitializer), divided there, and the documents made from it.
        /// </summary>
        public void DividePeriod(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var condition = Get<OperatingCondition>(parameters);
            var work = GetPeriodDirectory(server);
            Directory.CreateDirectory(work);
            new CreationInitializer().Initialize(this.WorkDirectory, work, condition.OutputConditions, server.IsOnlyOperationTime);
            Directory.CreateDirectory(Path.Combine(work, ApplicationUtility.GetApplicationSetting("DivideResultDirectory")));
            new DivideController(server).Output(work, condition.OutputConditions, condition.Overwrite);
        }

        #endregion

        #region バックアップ

        /// <summary>
        /// Archives the files read into memory (the step's file arrays) with the script's password
        /// into the backup folder.
        /// </summary>
        public void Backup(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var files = parameters.OfType<FtpFile[]>().SelectMany(array => array).ToArray();
            var zipFileName = string.Format("{0}_{1:yyyyMMddHHmmss}.zip", server.Name, DateTime.Now);
            var manager = this.CreateManufactureManager(server, this.WorkDirectory);
            manager.ZipFileName = zipFileName;
            manager.Password = parameters.OfType<string>().FirstOrDefault() ?? string.Empty;
            manager.Backup(files);

            var destination = Path.Combine(server.BackupDirectory, ApplicationUtility.GetApplicationSetting("BackupDirectory") ?? string.Empty);
            Directory.CreateDirectory(destination);
            System.IO.File.Move(Path.Combine(this.WorkDirectory, zipFileName), Path.Combine(destination, zipFileName));
        }

        #endregion

        #region 転写

        /// <summary>
        /// Copies a data folder (a removable drive) into the data folder, where the file mapping puts
        /// its files, and gives the daily files the names that a download gives them (ChangeDailyName);
        /// they replace the renamed files of an earlier copy, as the copy overwrites. A source that
        /// is not a copyable folder (a drive that has gone) fails the step.
        /// </summary>
        public void CopySource(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var source = parameters.OfType<string>().Last();
            if (!CopyableDirectorySpecification.IsSatisfied(source))
            {
                throw new DirectoryNotFoundException(source);
            }
            var manager = this.CreateManufactureManager(server, source);
            manager.Copy(this.WorkDirectory, true);
            var rename = new RenameSpecification();
            foreach (var copied in Directory.GetFiles(this.WorkDirectory, "*", SearchOption.AllDirectories).Where(file => rename.IsSatisfied(file, server.DataDirectory)))
            {
                System.IO.File.Delete(Path.Combine(Path.GetDirectoryName(copied), rename.GetNewName(copied)));
            }
            new DailyNameChanger(server).Change(this.WorkDirectory);
        }

        #endregion

        #region 課金スケジュール

        /// <summary>Puts the files read into memory into the data folder, where the file mapping puts them.</summary>
        public void StoreBillingFile(object[] parameters)
        {
            var server = Get<SystemSetting>(parameters);
            var files = parameters.OfType<FtpFile[]>().SelectMany(array => array).ToArray();
            this.CreateManufactureManager(server, this.WorkDirectory).Move(server.DataDirectory, files);
        }

        /// <summary>Sends a file of the work folder: arguments local name, remote path.</summary>
        public void UploadFile(object[] parameters)
        {
            var client = Get<IFtpClient>(parameters);
            var arguments = GetArguments(parameters);
            client.Put(Path.Combine(this.WorkDirectory, arguments[0]), arguments[1]);
        }

        #endregion

        #region 共通

        private void Download(object[] parameters, Func<IEnumerable<ListEntry>, IEnumerable<ListEntry>> select)
        {
            var client = Get<IFtpClient>(parameters);
            var folder = GetArguments(parameters)[0];
            var listing = client.List(string.Empty, folder, true).Cast<ListEntry>().Where(entry => entry.Type == EntryType.File).ToArray();
            foreach (var entry in select(listing).ToArray())
            {
                this.CancellationToken.ThrowIfCancellationRequested();
                var remote = entry.FullPath();
                var local = Path.Combine(this.WorkDirectory, remote.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(local));
                client.Get(remote, local);
            }
        }

        private ManufactureManager CreateManufactureManager(SystemSetting server, string workDirectory)
        {
            var manager = new ManufactureManager { WorkDirectory = workDirectory, Server = server, CancellationToken = this.CancellationToken };
            manager.Load(server.SystemType.ToString());
            return manager;
        }

        /// <summary>
        /// The asked conditions; without any, those of the downloaded reports, and when creating
        /// all, those of every report in the data folder.
        /// </summary>
        private IEnumerable<IOutputCondition> GetOutputConditions(SystemSetting server, OperatingCondition condition)
        {
            var conditions = condition.OutputConditions.ToArray();
            if (conditions.Length > 0) return conditions;
            var compensator = new ConditionCompensator();
            conditions = compensator.CompensateFromDirectory(this.WorkDirectory).ToArray();
            if (conditions.Length == 0 && condition.IsCreationAll)
            {
                conditions = compensator.CompensateFromDirectory(server.DataDirectory).ToArray();
            }
            return conditions;
        }

        private static string GetPeriodDirectory(SystemSetting server)
        {
            return Path.Combine(server.TempDirectory, "PERIOD");
        }

        private static T Get<T>(object[] parameters)
        {
            return parameters.OfType<T>().FirstOrDefault();
        }

        /// <summary>The texts that follow the step's action.</summary>
        private static string[] GetArguments(object[] parameters)
        {
            return parameters.SkipWhile(p => !(p is ActionEntity)).Skip(1).OfType<string>().ToArray();
        }

        /// <summary>A file fetched to a temporary file; deleted on dispose.</summary>
        private sealed class TemporaryFile : IDisposable
        {
            public TemporaryFile(FtpFile file)
            {
                this.Path = file.LocalFileName;
            }

            public string Path { get; private set; }

            public void Dispose()
            {
                if (System.IO.File.Exists(this.Path)) System.IO.File.Delete(this.Path);
            }
        }

        #endregion
    }
}
