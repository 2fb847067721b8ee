using System;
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
                calendar.ActiveSpecialID = 2;

                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)));
                Assert.Empty(calendar.Special1Date);
                Assert.Equal(new[] { new DateTime(2024, 1, 8) }, calendar.Special2Date);
                Assert.Equal(calendar.Appearance.Special2BackColor, ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)).BackColor);

                ControlClick.Click(ControlClick.Cell(calendar.DayControls, new DateTime(2024, 1, 8)));
                Assert.Empty(calendar.Special2Date);
            }
        }
    }
}
