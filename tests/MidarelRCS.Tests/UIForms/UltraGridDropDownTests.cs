/*
 * Binds a grid in card view to one Schedule and turns its WeeklyBackupTarget column into a
 * drop-down list of day values. It then picks an item through the combo that the grid's inner
 * DataGridView opens for editing. The pick must reach the bound object as the item's data value,
 * not its display text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace MidarelRCS.Tests.UIForms
{
    public class UltraGridDropDownTests
    {
        public class Schedule
        {
            public string SystemName { get; set; }
            public int WeeklyBackupTarget { get; set; }
        }

        [Fact]
        public void PickInACardViewDropDownKeepsTheCellAndReachesTheBoundObject()
        {
            using (var form = new Form())
            {
                var grid = new UltraGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                var schedule = new Schedule();
                grid.DataSource = new List<Schedule> { schedule };
                grid.DisplayLayout.Bands[0].CardView = true;
                var days = new ValueList();
                days.ValueListItems.Add(0, "Sunday");
                days.ValueListItems.Add(3, "Wednesday");
                var column = grid.DisplayLayout.Bands[0].Columns["WeeklyBackupTarget"];
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                column.ValueList = days;
                var view = grid.Controls.OfType<DataGridView>().Single();

                // Under Mono the form's binding context is made when the combo's edit begins; the
                // view then cleared its current cell and the pick went nowhere.
                grid.ActiveCell = grid.Rows[0].Cells["WeeklyBackupTarget"];
                // Lets pending window messages run, so the edit begins and the view creates its
                // editing control.
                Application.DoEvents();
                var combo = Assert.IsAssignableFrom<ComboBox>(view.EditingControl);
                Assert.Same(grid.Rows[0].Cells["WeeklyBackupTarget"], grid.ActiveCell);
                combo.SelectedIndex = combo.Items.IndexOf("Wednesday");
                // Marks the cell dirty so the combo's selection is committed when edit mode ends
                // on the next line.
                view.NotifyCurrentCellDirty(true);
                grid.PerformAction(UltraGridAction.ExitEditMode);

                // Wednesday was added with data value 3, so getting 3 shows the item's value was
                // stored rather than its text.
                Assert.Equal(3, schedule.WeeklyBackupTarget);
            }
        }
    }
}
