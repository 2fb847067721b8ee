/*
 * Checks that the bindable toolstrip button and menu item take part in WinForms data binding. Both
 * bind through a BindingSource to a small view model, and both must follow its CanPrint property
 * when it changes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Xunit;

namespace MidarelRCS.Tests.Controls
{
    /// <summary>
    /// In the WinForms collection, so these tests do not run in parallel with the other UI tests.
    /// </summary>
    [Collection("WinForms")]
    public class BindableToolStripItemTests
    {
        public class PrintViewModel : INotifyPropertyChanged
        {
            private bool canPrint;
            public event PropertyChangedEventHandler PropertyChanged;
            public bool CanPrint
            {
                get { return canPrint; }
                // Raising PropertyChanged on every set lets the BindingSource push the new value
                // to the bound items.
                set { canPrint = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanPrint))); }
            }
        }

        [Fact]
        public void BoundItemsFollowTheViewModelProperty()
        {
            var viewModel = new PrintViewModel { CanPrint = true };
            var bindingSource = new BindingSource { DataSource = viewModel };
            var button = new BindableToolStripButton();
            var menuItem = new BindableToolStripMenuItem();
            // With Never, the button's Enabled is only read from the view model and never written
            // back.
            button.DataBindings.Add("Enabled", bindingSource, "CanPrint", true, DataSourceUpdateMode.Never);
            menuItem.DataBindings.Add("Checked", bindingSource, "CanPrint", true);

            Assert.True(button.Enabled);
            Assert.True(menuItem.Checked);

            // A single change of CanPrint must reach both items, with no refresh call.
            viewModel.CanPrint = false;
            Assert.False(button.Enabled);
            Assert.False(menuItem.Checked);
        }
    }
}
