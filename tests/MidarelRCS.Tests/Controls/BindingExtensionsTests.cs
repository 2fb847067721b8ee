/*
 * Checks AddFormatBinding: a label bound to a view model's ReportName shows that value placed into
 * a composite format string.
 */
using System.Windows.Forms;
using Midarel.RCS.Controls.Extensions;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    [Collection("WinForms")]
    public class BindingExtensionsTests
    {
        public class TitleViewModel
        {
            public string ReportName { get; set; }
        }

        [Fact]
        public void FormatBindingShowsTheValueInsideTheMessage()
        {
            using (var form = new Form())
            {
                var label = new Label();
                form.Controls.Add(label);
                // The form is shown before the binding is added, so the label is already live.
                form.Show();
                var source = new BindingSource { DataSource = new TitleViewModel { ReportName = "Building A" } };

                // The last argument is the format and {0} is the bound value, so Building A
                // becomes "Building A energy report".
                label.DataBindings.AddFormatBinding("Text", source, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, "{0} energy report");

                Assert.Equal("Building A energy report", label.Text);
            }
        }
    }
}
