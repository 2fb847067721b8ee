using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALRIVIA.Framework.Globalization.Localizer;
using VALRIVIA.Framework.Serialization;
using VALRIVIA.Framework.UI.Forms.Control;
using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Utilities;

namespace Midarel.RCS
{
    /// <summary>
    /// Base form of every window: it applies the culture file's control texts, status text and
    /// messages when it loads, keeps its position for the run when SavePosition is set, and names the
    /// tool strip that a report master merges.
    /// </summary>
    public class BaseWindow : Form
    {
        static CultureEntity culture;
        static readonly Dictionary<string, Rectangle> positions = new Dictionary<string, Rectangle>();

        public BaseWindow()
        {
            this.MessageManager = new MessageManager();
            this.ControlManager = new ControlManager { Target = this };
            this.StatusStripManager = new StatusStripManager { Target = this };
        }

        public MessageManager MessageManager { get; private set; }

        public ControlManager ControlManager { get; private set; }

        public StatusStripManager StatusStripManager { get; private set; }

        /// <summary>
        /// Whether the window opens where it was last closed during this run.
        /// </summary>
        [DefaultValue(false)]
        public bool SavePosition { get; set; }

        /// <summary>
        /// The tool strip that a report master merges into its own.
        /// </summary>
        [Browsable(false)]
        public ToolStrip MainToolStrip { get; set; }

        /// <summary>
        /// Whether a report master merges this window's menu and tool strip.
        /// </summary>
        [DefaultValue(true)]
        public bool IsMergeable { get; set; } = true;

        /// <summary>
        /// The culture file of the current language, read once.
        /// </summary>
        static CultureEntity Culture
        {
            get
            {
                if (culture == null)
                {
                    string path = LocalizeUtility.GetLocalizedPath("Culture", false);
                    culture = (File.Exists(path) ? new XmlFileSerializer<CultureEntity>().Deserialize(path) : null) ?? new CultureEntity();
                }
                return culture;
            }
        }

        /// <summary>
        /// Brings the window to the front of the desktop and gives it the focus.
        /// </summary>
        public void BringToForeground()
        {
            this.BringToFront();
            this.Activate();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.MessageManager.Resource = Culture.MessageResource;
                this.ControlManager.Resource = Culture.ControlResource;
                this.StatusStripManager.Resource = Culture.StatusBarResource;
                // A status strip without a label (the list windows' have none) gets one for the status text.
                var statusStrips = StatusStrips(this).ToList();
                var statusLabel = statusStrips.SelectMany(s => s.Items.OfType<ToolStripStatusLabel>()).FirstOrDefault();
                if (statusLabel == null && statusStrips.Count > 0)
                {
                    statusStrips[0].Items.Add(statusLabel = new ToolStripStatusLabel());
                }
                this.StatusStripManager.StatusStripItem = statusLabel;
                this.ControlManager.Load();
                this.StatusStripManager.Load();
                Rectangle bounds;
                if (this.SavePosition && positions.TryGetValue(this.Name, out bounds))
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Bounds = bounds;
                }
            }
            base.OnLoad(e);
            FollowBindings(this);
        }

        /// <summary>
        /// The window's status strips, those inside a tool-strip container included.
        /// </summary>
        static IEnumerable<StatusStrip> StatusStrips(Control control)
        {
            return control.Controls.OfType<StatusStrip>().Concat(control.Controls.Cast<Control>().SelectMany(StatusStrips));
        }

        /// <summary>
        /// A modal window that is hidden (the progress dialogs are) ends with Cancel, as under Windows
        /// Forms: Mono enables the windows that ShowDialog disabled only when a modal window closes
        /// with a dialog result, so a plainly hidden one would leave its owner disabled.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!value && this.Modal && this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            base.SetVisibleCore(value);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.SavePosition && this.WindowState == FormWindowState.Normal)
            {
                positions[this.Name] = this.Bounds;
            }
            base.OnFormClosed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            if (!this.DesignMode && Type.GetType("Mono.Runtime") != null)
            {
                KeepToolStripRows(this);
            }
            base.OnShown(e);
        }

        /// <summary>
        /// Mono sizes a tool strip panel of several rows (a menu strip over a tool strip) before it
        /// stacks them, which leaves the tool strip hidden under the menu strip: such a panel keeps
        /// the height of its rows, and each strip is put on its row.
        /// </summary>
        static void KeepToolStripRows(Control control)
        {
            foreach (Control child in control.Controls)
            {
                var panel = child as ToolStripPanel;
                if (panel != null && panel.Rows.Length > 1)
                {
                    panel.AutoSize = false;
                    panel.PerformLayout();
                    foreach (var row in panel.Rows)
                    {
                        foreach (var strip in row.Controls)
                        {
                            strip.Top = row.Bounds.Top;
                        }
                    }
                }
                KeepToolStripRows(child);
            }
        }

        /// <summary>
        /// Every binding of the window, those added later included, follows its data source's changes,
        /// which Mono would not pass on (BindingExtensions.FollowChanges).
        /// </summary>
        static void FollowBindings(Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                binding.FollowChanges();
            }
            control.DataBindings.CollectionChanged += (sender, e) =>
            {
                if (e.Action == CollectionChangeAction.Add && e.Element is Binding)
                {
                    ((Binding)e.Element).FollowChanges();
                }
            };
            foreach (Control child in control.Controls)
            {
                FollowBindings(child);
            }
        }
    }
}
