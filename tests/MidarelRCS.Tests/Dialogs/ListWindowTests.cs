using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Midarel.RCS;
using Midarel.RCS.Preferences;
using Midarel.RCS.ViewModels;
using Xunit;

namespace MidarelRCS.Tests.Dialogs
{
    public class ListWindowTests
    {
        /// <summary>
        /// The system list and the backup list open on the main window's system: once the list shows,
        /// its active row is that system, which 編集, 削除 and the card act on.
        /// </summary>
        [Fact]
        public void TheListsOpenOnTheMainWindowsSystem()
        {
            ProgramState.Prepare();
            ProgramState.ReadDefaultSetting();
            var tower = new SystemSetting { Name = "Tower" };
            var csv = new SystemSetting { Name = "CsvB" };
            DomainContext.Parameter.SystemSettings.Add(tower);
            DomainContext.Parameter.SystemSettings.Add(csv);
            try
            {
                foreach (var window in new Form[] { new SystemListWindow(csv.Guid), new BackupListWindow(csv.Guid) })
                {
                    using (window)
                    {
                        window.Show();
                        // The backup list of two systems opens on the card: its list button shows the list.
                        ((ToolStripItem)window.GetType().GetField("HorizontalToolStripButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).PerformClick();
                        var row = window.Controls.Find("HorizontalGrid", true).OfType<UltraGrid>().Single().ActiveRow;

                        Assert.Equal(csv.Guid, (row.ListObject as SystemSettingViewModel)?.Guid ?? ((BackupSettingViewModel)row.ListObject).Guid);
                        window.Close();
                    }
                }
            }
            finally
            {
                DomainContext.Parameter.SystemSettings.Remove(tower);
                DomainContext.Parameter.SystemSettings.Remove(csv);
            }
        }
    }
}
