/*
 * Checks ReportSelector's year navigation limits and its fiscal-year layout, where TopMonth sets
 * the first month shown, so the months can span two calendar years.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Midarel.RALRIRO.Controls;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    [Collection("WinForms")]
    public class ReportSelectorTests
    {
        [Fact]
        public void YearMovesOnlyBetweenMinimumAndMaximumYear()
        {
            using (var selector = new ReportSelector { MinimumYear = 2020, MaximumYear = 2021 })
            {
                selector.TargetYear = 2021;
                // Going to the next year from the maximum year leaves it at 2021.
                selector.NavigateNextYear();
                Assert.Equal(2021, selector.TargetYear);

                selector.NavigatePreviousYear();
                // Two steps back from 2021 stop at 2020, the minimum year.
                selector.NavigatePreviousYear();
                Assert.Equal(2020, selector.TargetYear);
            }
        }

        [Fact]
        public void FiscalYearShowsBothYearsAndSelectsAValidMonth()
        {
            using (var selector = new ReportSelector())
            {
                selector.TargetYear = 2028;
                // Starting in April, the year 2028 runs into 2029, so TargetPeriod names both
                // years.
                selector.TopMonth = 4;
                selector.ValidDate.Add(new DateTime(2029, 2, 1));
                var changes = 0;
                selector.SelectedDateChanged += (s, e) => changes++;

                Assert.Equal("2028-2029", selector.TargetPeriod);
                var months = selector.MonthControls.Cast<CheckBox>().ToList();
                Assert.Equal(new DateTime(2028, 4, 1), months[0].Tag);
                // Only February 2029 is valid, so the one enabled cell is the one labelled 2.
                Assert.Equal(new[] { "2" }, months.Where(m => m.Enabled).Select(m => m.Text));

                // Counting from April 2028 at index 0, index 10 is February 2029.
                ControlClick.Click(months[10]);
                Assert.Equal(new[] { new DateTime(2029, 2, 1) }, selector.SelectedDate);
                Assert.Equal(1, changes);
            }
        }
    }
}
