/*
 * Checks SpecialDayCalendar: a click sets or clears the active special kind on a day, collections
 * assigned whole show their colours at once, and a grid with Monday first still includes the
 * month's first day.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using Midarel.RCS.Controls;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    [Collection("WinForms")]
    public class SpecialDayCalendarTests
    {
        [Fact]
        public void ClickMarksTheDayWithTheActiveKindAndAgainClearsIt()
        {
            using (var calendar = new SpecialDayCalendar())
            {
                calendar.TargetDate = new DateTime(2024, 1, 1);
                calendar.Special1Date.Add(new DateTime(2024, 1, 8));
                // Kind 2 is active, while the 8th is already marked as kind 1.
                calendar.ActiveSpecialID = 2;

                // The click moves the day from kind 1 to kind 2 instead of marking it twice.
                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)));
                Assert.Empty(calendar.Special1Date);
                Assert.Equal(new[] { new DateTime(2024, 1, 8) }, calendar.Special2Date);
                // The cell takes kind 2's background colour from Appearance.
                Assert.Equal(calendar.Appearance.Special2BackColor, ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)).BackColor);

                // Clicking a day that already has the active kind clears it.
                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)));
                Assert.Empty(calendar.Special2Date);
            }
        }

        /// <summary>The billing schedule window binds the stored special days as filled collections.</summary>
        [Fact]
        public void AssignedSpecialDaysShowAtOnce()
        {
            using (var calendar = new SpecialDayCalendar())
            {
                calendar.TargetDate = new DateTime(2024, 1, 1);
                // A new, filled collection is assigned in place of the existing one, and the cell
                // must take its colour with no further step.
                calendar.Special3Date = new ObservableCollection<DateTime> { new DateTime(2024, 1, 10) };

                Assert.Equal(calendar.Appearance.Special3BackColor, ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 10)).BackColor);
            }
        }

        /// <summary>
        /// The calendar opens on today's month, here 15 September 2024, whose first day is a
        /// Sunday; with Monday first, the grid still starts with the week of the 1st.
        /// </summary>
        [Fact]
        public void WithMondayFirstTheFirstDayOfTheMonthIsShown()
        {
            using (var calendar = new SpecialDayCalendar())
            {
                // The private targetDate field is set by reflection, so the month is September
                // 2024 without going through the TargetDate setter.
                typeof(SpecialDayCalendar).GetField("targetDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(calendar, new DateTime(2024, 9, 15));
                // With Monday first, Sunday the 1st is the last day of its week, so the grid must
                // begin on Monday 26 August to include it.
                calendar.TopWeekday = DayOfWeek.Monday;

                // Cell throws unless exactly one cell has this date and a text, so the call is
                // itself the check.
                Assert.NotNull(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 9, 1)));
            }
        }
    }
}
