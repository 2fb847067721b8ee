using System.IO;
using Midarel.RCS;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using VALRIVIA.Framework.UI.Forms.Control;
using Xunit;

namespace MidarelRCS.Tests.Dialogs
{
    public class BackupListViewModelTests
    {
        /// <summary>
        /// The backup runs the controller's FTP script: a registered controller (an address, a fetched
        /// schedule) whose backup folder exists can be backed up at once.
        /// </summary>
        [Fact]
        public void AControllerWithAScheduleAndABackupFolderCanBeBackedUpNow()
        {
            ProgramState.Prepare();
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var setting = new SystemSetting { Name = "Backup", Address = "127.0.0.1", ScheduleTime = "10:30", ScheduleDay = 20, BackupDirectory = folder };
            DomainContext.Parameter.SystemSettings.Add(setting);
            try
            {
                var list = new BackupListViewModel(new[] { new BackupSettingViewModel(setting) }, setting.Guid, new MessageManager());
                Assert.True(list.CanBackup);
            }
            finally
            {
                DomainContext.Parameter.SystemSettings.Remove(setting);
                Directory.Delete(folder);
            }
        }

        /// <summary>
        /// A controller whose address is changed without reading its schedule again needs a
        /// connection: registering it clears the schedule and the automatic backup.
        /// </summary>
        [Fact]
        public void AControllerRegisteredAtAnotherAddressWithoutItsScheduleLosesTheAutomaticBackup()
        {
            ProgramState.Prepare();
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var setting = new SystemSetting { Name = "Backup", Address = "127.0.0.1", ScheduleTime = "10:30", ScheduleDay = 20, AutoBackup = true, BackupDirectory = folder };
            DomainContext.Parameter.SystemSettings.Add(setting);
            try
            {
                var entry = new BackupSettingViewModel(setting) { IpAddress = "127.0.0.2" };
                Assert.True(entry.ConnectRequired);

                entry.Register();

                Assert.False(setting.AutoBackup);
                Assert.Equal(0, setting.ScheduleDay);
            }
            finally
            {
                DomainContext.Parameter.SystemSettings.Remove(setting);
                Directory.Delete(folder, true);
            }
        }
    }
}
