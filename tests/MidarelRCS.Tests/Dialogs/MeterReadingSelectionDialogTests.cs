/*
 * Drives the meter reading selection dialog through DialogDriver. It builds a data folder with
 * four daily RPT files for one date and opens the dialog on a view model set to ContinuousBegin.
 * Two handlers are queued to run in turn while the modal dialog is showing: the first records the
 * list and the OK button's state and then ticks one reading, and the second reads the result and
 * clicks OK. The asserts after the dialog closes check what the handlers saw and the first and
 * last numbers the view model kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS;
using Midarel.RCS.ViewModels;
using MidarelRCS.Tests.Core;
using Xunit;
using static MidarelRCS.Tests.Dialogs.DialogDriver;

namespace MidarelRCS.Tests.Dialogs
{
    public class MeterReadingSelectionDialogTests
    {
        [Fact]
        public void TickingAReadingSelectsTheRunToTheEndAndOkIsOnlyOfferedForAValidRun()
        {
            var dataDirectory = CoreTestEnvironment.NewFolder();
            var daily = Directory.CreateDirectory(Path.Combine(dataDirectory, "KIOKU", "DAILY")).FullName;
            // These are four files, 20240105_01 to 20240105_04, so the list is expected to show
            // one row per file, and rows must come to 4.
            foreach (var no in new[] { "01", "02", "03", "04" })
                File.WriteAllText(Path.Combine(daily, "20240105_" + no + ".RPT"), "");
            var viewModel = new MeterReadingViewModel(dataDirectory, new DateTime(2024, 1, 5), ReadingNoSelectionStyle.ContinuousBegin, 0, 0);

            bool okBefore = true, okAfter = false;
            int rows = 0;
            string shown = null;
            DialogResult result;
            using (var driver = new DialogDriver()
                .On<MeterReadingSelectionDialog>(f =>
                {
                    var list = Find<CheckedListBox>(f, "MeterReadingListBox");
                    rows = list.Items.Count;
                    okBefore = Find<Button>(f, "OKActionButton").Enabled;
                    // Index 1 is the second reading, No 2. With ContinuousBegin, ticking it is
                    // expected to check every reading from 2 to the last, giving "2,3,4" in the
                    // second handler.
                    list.SetItemChecked(1, true);
                })
                .On<MeterReadingSelectionDialog>(f =>
                {
                    okAfter = Find<Button>(f, "OKActionButton").Enabled;
                    shown = string.Join(",", Find<CheckedListBox>(f, "MeterReadingListBox").CheckedItems.Cast<MeterReadingItemViewModel>().Select(i => i.MeterReadingNo));
                    Click(f, "OKActionButton");
                }))
            using (var dialog = new MeterReadingSelectionDialog(viewModel))
            {
                result = dialog.ShowDialog();
                // The handlers run from inside ShowDialog. Done must be true once the dialog has
                // closed, and Leftover is the failure message if it is not.
                Assert.True(driver.Done, driver.Leftover);
            }

            Assert.Equal(4, rows);
            Assert.False(okBefore);
            Assert.True(okAfter);
            Assert.Equal("2,3,4", shown);
            Assert.Equal(DialogResult.OK, result);
            // After OK, the run from 2 to 4 leaves the dialog through FirstNo and LastNo on the
            // view model.
            Assert.Equal(2, viewModel.FirstNo);
            Assert.Equal(4, viewModel.LastNo);
        }
    }
}
