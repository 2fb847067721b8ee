/*
 * Checks that a ReportDatePicker takes its value from a day clicked in its drop-down calendar, and
 * that the calendar then closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    [Collection("WinForms")]
    public class ReportDatePickerTests
    {
        [Fact]
        public void DayPickedInTheDropDownCalendarBecomesTheValue()
        {
            using (var form = new Form())
            {
                var picker = new ReportDatePicker();
                form.Controls.Add(picker);
                form.Show();
                picker.Calendar.TargetDate = new DateTime(2024, 3, 1);
                // The 15th of March is made valid so that its cell accepts the click.
                picker.Calendar.ValidDate.Add(new DateTime(2024, 3, 15));

                var dropdown = picker.Controls.Find("DropdownButton", true).OfType<Button>().Single();
                // The drop-down button opens the calendar before the cell is clicked.
                dropdown.PerformClick();
                ControlClick.Click(ControlClick.Cell(picker.Calendar.DayControls, new DateTime(2024, 3, 15)));

                Assert.Equal(new DateTime(2024, 3, 15), picker.Value);
                // Picking a day also closes the drop-down.
                Assert.False(picker.Calendar.Visible);
            }
        }
    }
}
