/*
 * Drives ReportCalendar through simulated cell clicks and navigation. One test checks that only
 * valid days can be chosen, one at a time. The other checks that the shown month stays between
 * MinimumDate and MaximumDate.
 */
using System;
using System.Collections.ObjectModel;
using Midarel.RCS.Controls;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    [Collection("WinForms")]
    public class ReportCalendarTests
    {
        [Fact]
        public void ChoosesOneValidDayAtATimeAndRefusesOthers()
        {
            using (var calendar = new ReportCalendar())
            {
                calendar.TargetDate = new DateTime(2024, 5, 20);
                // May 2024 is shown, and only the 10th and 11th are valid.
                calendar.ValidDate = new ObservableCollection<DateTime> { new DateTime(2024, 5, 10), new DateTime(2024, 5, 11) };
                var changes = 0;
                calendar.SelectedDateChanged += (s, e) => changes++;

                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 5, 10)));
                Assert.Equal(new[] { new DateTime(2024, 5, 10) }, calendar.SelectedDate);

                // The 20th is not valid: the selection stays the 10th and no change event is
                // raised.
                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 5, 20)));
                Assert.Equal(new[] { new DateTime(2024, 5, 10) }, calendar.SelectedDate);
                Assert.Equal(1, changes);

                // A second valid day replaces the selection instead of adding to it.
                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 5, 11)));
                Assert.Equal(new[] { new DateTime(2024, 5, 11) }, calendar.SelectedDate);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void MonthStaysWithinMinimumAndMaximumDate()
        {
            using (var calendar = new ReportCalendar())
            {
                calendar.MinimumDate = new DateTime(2024, 4, 15);
                calendar.MaximumDate = new DateTime(2024, 6, 15);

                // A target past the maximum is clamped to the first of the maximum's month, June
                // 2024, and moving to the next month leaves it there.
                calendar.TargetDate = new DateTime(2030, 1, 1);
                Assert.Equal(new DateTime(2024, 6, 1), calendar.TargetDate);
                calendar.NavigateNextMonth();
                Assert.Equal(new DateTime(2024, 6, 1), calendar.TargetDate);

                calendar.TargetDate = new DateTime(2024, 4, 2);
                // Moving back from early April would reach March, before the minimum's month, so
                // the calendar stays on 1 April.
                calendar.NavigatePreviousMonth();
                Assert.Equal(new DateTime(2024, 4, 1), calendar.TargetDate);
            }
        }
    }
}
