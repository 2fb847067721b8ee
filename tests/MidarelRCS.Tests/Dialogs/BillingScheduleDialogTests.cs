/*
 * Drives the billing schedule dialogs through their static Show methods with DialogDriver. Each
 * step fills in a dialog's controls by name and presses OK or Cancel. The tests check what Show
 * returns, and how an overlapping period is refused with a message box before the dialog is shown
 * again. They also check how copy dialogs leave out the source day. Times turns hour/minute pairs
 * into the day's existing boundaries, and SetTimes fills a pattern dialog's four NumericUpDowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS;
using Midarel.RCS.Models.Schedules;
using Midarel.RCS.ViewModels;
using Xunit;
using static MidarelRCS.Tests.Dialogs.DialogDriver;

namespace MidarelRCS.Tests.Dialogs
{
    /// <summary>The dialogs that the billing schedule list and setting windows open through their static Show.</summary>
    public class BillingScheduleDialogTests
    {
        [Fact]
        public void ScheduleNameIsReturnedOnOkAndNullOnCancel()
        {
            string shown = null;
            string name;
            using (var driver = new DialogDriver().On<ScheduleNameEditDialog>(f =>
            {
                // The text box shows the name passed to Show ("Main") before it is replaced, so
                // shown checks the dialog's initial value.
                shown = Find<TextBox>(f, "NameTextBox").Text;
                Find<TextBox>(f, "NameTextBox").Text = "Annex";
                Click(f, "OKActionButton");
            }))
            {
                name = ScheduleNameEditDialog.Show("Main");
            }
            Assert.Equal("Main", shown);
            Assert.Equal("Annex", name);

            using (new DialogDriver().On<ScheduleNameEditDialog>(f => Click(f, "CancelActionButton")))
            {
                // Cancel gives null, not the name passed in.
                Assert.Null(ScheduleNameEditDialog.Show("Main"));
            }
        }

        [Fact]
        public void NewPatternOverlappingTheDayIsRefusedAndAFreePeriodIsTaken()
        {
            // Boundaries 8:00, 12:00, 13:00 and 15:00, flagged true, false, true, false by Times.
            // 11:30–13:30 below crosses the gap between 12:00 and 13:00 and overlaps both periods.
            var day = Times(8, 0, 12, 0, 13, 0, 15, 0);
            string message = null;
            PatternInputModel result;
            using (var driver = new DialogDriver()
                .On<BillingPatternEditDialog>(f => { SetTimes(f, 11, 30, 13, 30); Click(f, "OKActionButton"); })
                .OnMessageBox(text => message = text)
                .On<BillingPatternEditDialog>(f => { SetTimes(f, 16, 0, 24, 0); Click(f, "OKActionButton"); }))
            {
                // The refused 11:30–13:30 raises a message box, then another
                // BillingPatternEditDialog takes 16:00–24:00, which overlaps nothing. Show returns
                // only after that accepted entry.
                result = BillingPatternEditDialog.Show(day, new PatternInputModel(), false);
                // Done shows that the dialog, the message box and the second dialog each came up
                // in turn.
                Assert.True(driver.Done);
            }
            Assert.NotNull(message);
            Assert.True(result.IsEdited);
            Assert.Equal(new[] { 16, 0, 24, 0 }, new[] { result.StartHour, result.StartMin, result.EndHour, result.EndMin });
        }

        [Fact]
        public void EditedPatternMayOverlapOnlyItselfAndCancelLeavesItUnedited()
        {
            var day = Times(8, 0, 12, 0, 13, 0, 15, 0);
            var pattern = new PatternInputModel { StartHour = 13, EndHour = 15 };
            using (var driver = new DialogDriver()
                .On<BillingPatternEditDialog>(f => { SetTimes(f, 12, 30, 14, 0); Click(f, "OKActionButton"); }))
            {
                // With true the pattern is being edited. 12:30–14:00 overlaps only the pattern's
                // own 13:00–15:00, so it is accepted, and Show returns the same instance changed
                // in place.
                Assert.Same(pattern, BillingPatternEditDialog.Show(day, pattern, true));
                Assert.True(driver.Done);
            }
            Assert.True(pattern.IsEdited);
            Assert.Equal(new[] { 12, 30, 14, 0 }, new[] { pattern.StartHour, pattern.StartMin, pattern.EndHour, pattern.EndMin });

            var untouched = new PatternInputModel { StartHour = 13, EndHour = 15 };
            // The times are set before Cancel, so the asserts below show that Cancel writes none
            // of them to the pattern.
            using (new DialogDriver().On<BillingPatternEditDialog>(f => { SetTimes(f, 9, 0, 10, 0); Click(f, "CancelActionButton"); }))
            {
                BillingPatternEditDialog.Show(day, untouched, true);
            }
            Assert.False(untouched.IsEdited);
            Assert.Equal(13, untouched.StartHour);
        }

        [Fact]
        public void CopyTargetDaysStartAtTheTopWeekdayAndLeaveOutTheSource()
        {
            List<DayOfWeek> order = null;
            List<DayOfWeek> targets;
            using (new DialogDriver().On<BillingCopyDayOfWeekSelectDialog>(f =>
            {
                var boxes = Find<FlowLayoutPanel>(f, "DayOfWeekFlowLayoutPanel").Controls.OfType<CheckBox>().ToList();
                order = boxes.Select(b => (DayOfWeek)b.Tag).ToList();
                // Wednesday, the source day, is checked too, yet it is not among the returned
                // targets.
                foreach (var box in boxes.Where(b => new[] { DayOfWeek.Wednesday, DayOfWeek.Friday, DayOfWeek.Sunday }.Contains((DayOfWeek)b.Tag)))
                    box.Checked = true;
                Click(f, "OKActionButton");
            }))
            {
                // The first argument, Monday, is the weekday the boxes start from; the second,
                // Wednesday, is the source left out.
                targets = BillingCopyDayOfWeekSelectDialog.Show(DayOfWeek.Monday, DayOfWeek.Wednesday);
            }
            Assert.Equal(DayOfWeek.Monday, order.First());
            Assert.Equal(DayOfWeek.Sunday, order.Last());
            Assert.Equal(new List<DayOfWeek> { DayOfWeek.Friday, DayOfWeek.Sunday }, targets);

            using (new DialogDriver().On<BillingCopyDayOfWeekSelectDialog>(f => Click(f, "CancelActionButton")))
            {
                // Cancel gives an empty list, not null.
                Assert.Empty(BillingCopyDayOfWeekSelectDialog.Show(DayOfWeek.Sunday, DayOfWeek.Monday));
            }
        }

        [Fact]
        public void CopyTargetSpecialDaysLeaveOutTheSource()
        {
            List<int> targets;
            using (new DialogDriver().On<BillingCopySpecialIDSelectDialog>(f =>
            {
                // Every box except tags 3 and 4 is checked, and only 1 and 5 come back, so the
                // source 2 is never a target.
                foreach (var box in Find<FlowLayoutPanel>(f, "SpecialFlowLayoutPanel").Controls.OfType<CheckBox>().Where(b => (int)b.Tag != 3 && (int)b.Tag != 4))
                    box.Checked = true;
                Click(f, "OKActionButton");
            }))
            {
                targets = BillingCopySpecialIDSelectDialog.Show(2);
            }
            Assert.Equal(new[] { 1, 5 }, targets);
        }

        private static List<BillingTimeValueViewModel> Times(params int[] hourMinutes)
        {
            // Pairs the arguments in order: index i takes hourMinutes[2i] and [2i+1] and flags
            // even indexes true. Times(8,0,12,0) gives 8:00 (true) and 12:00 (false).
            return Enumerable.Range(0, hourMinutes.Length / 2)
                .Select(i => new BillingTimeValueViewModel(new TimeValue(hourMinutes[2 * i], hourMinutes[2 * i + 1], i % 2 == 0)))
                .ToList();
        }

        /// <summary>
        /// The four controls are found by name, so a renamed control in the dialog makes Find throw
        /// here.
        /// </summary>
        private static void SetTimes(Form dialog, int startHour, int startMin, int endHour, int endMin)
        {
            Find<NumericUpDown>(dialog, "StartHourNumericUpDown").Value = startHour;
            Find<NumericUpDown>(dialog, "StartMinNumericUpDown").Value = startMin;
            Find<NumericUpDown>(dialog, "EndHourNumericUpDown").Value = endHour;
            Find<NumericUpDown>(dialog, "EndMinNumericUpDown").Value = endMin;
        }
    }
}
