/*
 * Builds a form holding a label, a tool strip button and a grid bound to a one-row list. It then
 * gives ControlManager a resource collection keyed by window and control name, and checks what
 * Load writes back. The form's Name acts as the window key, so entries for another window must be
 * skipped. Matching entries may set text, enabled state, tool tips and grid header captions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using VALRIVIA.Framework.Globalization.Localizer;
using VALRIVIA.Framework.UI.Forms.Control;
using Xunit;

namespace MidarelRCS.Tests.UIForms
{
    public class ControlManagerTests
    {
        public class SystemRow
        {
            public string Name { get; set; }
            public string Address { get; set; }
        }

        [Fact]
        public void LoadAppliesTheCultureTextsToTheFormItsControlsAndGridHeaders()
        {
            using (var form = new Form { Name = "SystemListWindow" })
            {
                var label = new Label { Name = "NameLabel", Text = "Name" };
                var exit = new ToolStripButton { Name = "ExitButton", Text = "Exit" };
                var toolStrip = new ToolStrip { Name = "MasterToolStrip" };
                toolStrip.Items.Add(exit);
                var grid = new UltraGrid { Name = "ListGrid" };
                form.Controls.AddRange(new Control[] { label, toolStrip, grid });
                // Grid columns come from SystemRow's public properties, so the headers start out
                // as Name and Address.
                grid.DataSource = new List<SystemRow> { new SystemRow { Name = "Building A", Address = "127.0.0.1" } };
                // The last entry has the label's control name but a different window, so the label
                // must still read System name after Load.
                var resource = new ResourceCollection
                {
                    new ResourceEntity("SystemListWindow", "SystemListWindow") { Text = "Systems" },
                    new ResourceEntity("SystemListWindow", "NameLabel") { Text = "System name", Enabled = false },
                    new ResourceEntity("SystemListWindow", "ExitButton") { Text = "Quit", ToolTipText = "Quit the program" },
                    new ResourceEntity("SystemListWindow", "ListGrid", "H1", "0") { Text = "IP address" },
                    new ResourceEntity("OtherWindow", "NameLabel") { Text = "Not this form" },
                };

                new ControlManager(resource) { Target = form }.Load();

                Assert.Equal("Systems", form.Text);
                Assert.Equal("System name", label.Text);
                Assert.False(label.Enabled);
                Assert.Equal("Quit", exit.Text);
                Assert.Equal("Quit the program", exit.ToolTipText);
                // Only the second column has a header entry, so the first column keeps its
                // generated caption.
                Assert.Equal("Name", grid.DisplayLayout.Bands[0].Columns[0].Header.Caption);
                Assert.Equal("IP address", grid.DisplayLayout.Bands[0].Columns[1].Header.Caption);
            }
        }
    }
}
