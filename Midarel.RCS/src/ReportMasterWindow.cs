/*
 * Hosts report windows as MDI children of one parent form, one child window per report in a parent
 * view model, and keeps the windows and the model in step. A presenter is created on load and
 * drives the window through IReportMasterView. ShowViewModel closes every child, rebinds the title
 * to the new model and opens a ReportChildWindow for each child model. Two handlers tie each
 * window to its model: removing the model closes the window, and closing the window removes the
 * model. When the active child changes or a child closes, the tool strip is rebuilt from the
 * current child, and a non-mergeable child's menu is reverted out.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    public class ReportMasterWindow : BaseWindow, IReportMasterView
    {
        /// <summary>
        /// The model shown now. ShowViewModel replaces it, and each open window's handler is
        /// subscribed to its ReportCollectionChanged event.
        /// </summary>
        ReportParentViewModel viewModel;
        ReportMasterPresenter presenter;
        /// <summary>
        /// True only while ShowViewModel closes the old windows, so that their close handlers leave
        /// the old model's Children untouched; a finally block resets it even if a close throws.
        /// </summary>
        bool rebuilding;

        IContainer components;
        MenuStrip MasterMenuStrip;
        ToolStrip MasterToolStrip;
        StatusStrip MasterStatusStrip;
        ToolStripSeparator FileToolStripSeparator1;
        ToolStripStatusLabel MessageToolStripStatusLabel;
        ToolStripMenuItem HelpAboutToolStripMenuItem;
        ToolStripMenuItem WindowTileHorizontalToolStripMenuItem;
        ToolStripMenuItem FileToolStripMenuItem;
        ToolStripMenuItem FileCloseToolStripMenuItem;
        ToolStripMenuItem WindowToolStripMenuItem;
        ToolStripMenuItem WindowCascadeToolStripMenuItem;
        ToolStripMenuItem WindowTileVerticalToolStripMenuItem;
        ToolStripMenuItem WindowCloseAllToolStripMenuItem;
        ToolStripMenuItem WindowArrangeIconsToolStripMenuItem;
        ToolStripMenuItem HelpToolStripMenuItem;
        BindingSource MasterBindingSource;

        public ReportMasterWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only stores the model; OnLoad creates the presenter that receives it.
        /// </summary>
        public ReportMasterWindow(ReportParentViewModel viewModel)
            : this()
        {
            this.viewModel = viewModel;
        }

        void FileCloseToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void WindowCascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        void WindowTileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        void WindowTileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        void WindowArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        void WindowCloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CloseAll();
        }

        void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box reuses the splash form, shown modally over this window and disposed
            // when it returns.
            using (SplashWindow window = new SplashWindow())
            {
                window.ShowDialog(this);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The presenter comes first, then the title binding, then a direct OnMdiChildActivate
            // call so the menu and tool strips match the children that exist when the form first
            // appears.
            this.InitializePresenter();
            this.InitializeBinding();

            this.OnMdiChildActivate(e);
        }

        void InitializePresenter()
        {
            this.presenter = new ReportMasterPresenter(this, this.viewModel);
            this.presenter.Initialize();
        }

        void InitializeBinding()
        {
            var source = this.MasterBindingSource;
            // The form's Text follows the Title property of whatever MasterBindingSource holds,
            // and message M601 is passed to the binding as its format.
            this.DataBindings.AddFormatBinding("Text", source, "Title", true,
                                               DataSourceUpdateMode.OnPropertyChanged, null,
                                               this.MessageManager.GetMessage(MessageID.M601));
        }

        /// <summary>
        /// Runs on each child activation and once from OnLoad.
        /// </summary>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            UpdateMenuStrip();
            UpdateToolStrip();
        }

        void UpdateMenuStrip()
        {
            // A child that isn't a BaseWindow, or has no main menu, leaves the menu as it is.
            BaseWindow currentWindow = this.ActiveMdiChild as BaseWindow;
            if ((currentWindow == null) || (currentWindow.MainMenuStrip == null))
            {
                return;
            }

            // This method only reverts: a non-mergeable child's menu is taken back out of this
            // window's menu, and a mergeable one is left as it stands.
            if (!currentWindow.IsMergeable)
            {
                ToolStripManager.RevertMerge(this.MainMenuStrip, currentWindow.MainMenuStrip);
            }
        }

        /// <summary>
        /// closed is the child being closed, passed from its FormClosed handler; it is reverted
        /// like the others but never chosen as the new current child.
        /// </summary>
        void UpdateToolStrip(Form closed = null)
        {
            if (this.MainToolStrip == null)
            {
                return;
            }

            // Every child's buttons, and the closed one's, are taken out first, so at most one
            // child's buttons stay merged; OfType drops the null that Concat adds when closed is
            // null.
            this.MdiChildren.Concat(new[] { closed }).OfType<BaseWindow>()
                .Where(w => w.MainToolStrip != null)
                .Iterate(w => ToolStripManager.RevertMerge(this.MainToolStrip, w.MainToolStrip));

            // After a close, Mono leaves no active child: the buttons are then those of the last
            // child still open.
            BaseWindow currentWindow = new[] { this.ActiveMdiChild }.Concat(Enumerable.Reverse(this.MdiChildren))
                .OfType<BaseWindow>().FirstOrDefault(w => w != closed);
            // Example: children A and B, with B closing and no active child. The candidates are
            // null, then the children in reverse order; null and B are skipped, so A's buttons get
            // merged.
            if ((currentWindow == null) || (currentWindow.MainToolStrip == null))
            {
                return;
            }

            // A non-mergeable current child keeps its buttons to itself after the revert above.
            if (currentWindow.IsMergeable)
            {
                ToolStripManager.Merge(currentWindow.MainToolStrip, this.MainToolStrip);
            }
        }

        #region IReportMasterView メンバ

        /// <summary>
        /// Closing comes before the model is swapped, because each close handler unsubscribes from
        /// this.viewModel, which must still be the old model at that point.
        /// </summary>
        void IReportMasterView.ShowViewModel(ReportParentViewModel dataSource)
        {
            this.rebuilding = true;
            try
            {
                this.CloseAll();
            }
            finally
            {
                this.rebuilding = false;
            }

            this.viewModel = dataSource;
            // Rebinding the source moves the title binding to the new model's Title.
            this.MasterBindingSource.DataSource = dataSource;

            // Opens one window per child model, in the collection's order.
            this.viewModel.Children.Iterate(((IReportMasterView)this).ShowReport);
        }

        void IReportMasterView.ShowReport(ReportChildViewModel reportChild)
        {
            var window = new ReportChildWindow(reportChild)
                {
                    MdiParent = this,
                };

            // Both handlers start as null so each lambda can refer to the other: the collection
            // handler may raise the close handler itself.
            NotifyCollectionChangedEventHandler childViewModelChanged = null;
            FormClosedEventHandler windowClosed = null;
            childViewModelChanged =
                (s, e) =>
                    {
                        // Only a removal that includes this window's own model closes it; other
                        // changes, and removals of other reports, are ignored.
                        if ((e.Action == NotifyCollectionChangedAction.Remove) && e.OldItems.Contains(reportChild))
                        {
                            window.Close();
                            // Under Mono a window ignores Close while a modal dialog (the display's
                            // progress dialog) is open: it is then disposed and let go as a close does,
                            // its menu first taken back out of this one, so that the next report's merges.
                            if (!window.IsDisposed)
                            {
                                ToolStripManager.RevertMerge(this.MainMenuStrip, window.MainMenuStrip);
                                window.Dispose();
                                windowClosed(window, new FormClosedEventArgs(CloseReason.None));
                            }
                        }
                    };

            windowClosed = (_, __) =>
                                     {
                                         // Detaching here stops later collection changes from
                                         // reaching a window that is already closed.
                                         this.viewModel.ReportCollectionChanged -= childViewModelChanged;
                                         // Mono raises no child activation when a child closes, so
                                         // its buttons are taken back here.
                                         this.UpdateToolStrip(window);
                                         // The model is removed only when the user closed the
                                         // window. This is skipped while rebuilding, and skipped
                                         // when the model is already gone because its removal
                                         // started the close.
                                         if (!this.rebuilding && this.viewModel.Children.Contains(reportChild))
                                         {
                                             this.viewModel.Children.Remove(reportChild);
                                         }
                                     };

            // Handlers are attached before Show, so a close or a removal at any point after
            // showing is caught.
            window.FormClosed += windowClosed;
            this.viewModel.ReportCollectionChanged += childViewModelChanged;
            window.Show();
        }

        /// <summary>
        /// Each child's Close raises its FormClosed handler, so unless rebuilding is set, this also
        /// removes the children's models, except for any child that cancels its close.
        /// </summary>
        void CloseAll()
        {
            foreach (Form child in this.MdiChildren)
            {
                child.Close();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns MasterBindingSource, so disposing it here disposes the binding
            // source with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Window menu doubles as the MDI window list, and MasterMenuStrip and
        /// MasterToolStrip become the main strips that child strips merge into and are reverted
        /// from.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new Container();
            this.MasterMenuStrip = new MenuStrip();
            this.FileToolStripMenuItem = new ToolStripMenuItem();
            this.FileToolStripSeparator1 = new ToolStripSeparator();
            this.FileCloseToolStripMenuItem = new ToolStripMenuItem();
            this.WindowToolStripMenuItem = new ToolStripMenuItem();
            this.WindowCascadeToolStripMenuItem = new ToolStripMenuItem();
            this.WindowTileVerticalToolStripMenuItem = new ToolStripMenuItem();
            this.WindowTileHorizontalToolStripMenuItem = new ToolStripMenuItem();
            this.WindowArrangeIconsToolStripMenuItem = new ToolStripMenuItem();
            this.WindowCloseAllToolStripMenuItem = new ToolStripMenuItem();
            this.HelpToolStripMenuItem = new ToolStripMenuItem();
            this.HelpAboutToolStripMenuItem = new ToolStripMenuItem();
            this.MasterToolStrip = new ToolStrip();
            this.MasterStatusStrip = new StatusStrip();
            this.MessageToolStripStatusLabel = new ToolStripStatusLabel();
            this.MasterBindingSource = new BindingSource(this.components);
            this.MasterMenuStrip.SuspendLayout();
            this.MasterStatusStrip.SuspendLayout();
            ((ISupportInitialize)this.MasterBindingSource).BeginInit();
            this.SuspendLayout();
            //
            // MasterMenuStrip
            //
            this.MasterMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    this.FileToolStripMenuItem,
                    this.WindowToolStripMenuItem,
                    this.HelpToolStripMenuItem
                });
            this.MasterMenuStrip.Location = new Point(0, 0);
            this.MasterMenuStrip.MdiWindowListItem = this.WindowToolStripMenuItem;
            this.MasterMenuStrip.Name = "MasterMenuStrip";
            this.MasterMenuStrip.Size = new Size(724, 26);
            this.MasterMenuStrip.TabIndex = 0;
            //
            // FileToolStripMenuItem
            //
            this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.FileToolStripSeparator1,
                    this.FileCloseToolStripMenuItem
                });
            this.FileToolStripMenuItem.ImageTransparentColor = SystemColors.ActiveBorder;
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new Size(85, 22);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            //
            // FileToolStripSeparator1
            //
            this.FileToolStripSeparator1.Name = "FileToolStripSeparator1";
            this.FileToolStripSeparator1.Size = new Size(127, 6);
            //
            // FileCloseToolStripMenuItem
            //
            this.FileCloseToolStripMenuItem.Name = "FileCloseToolStripMenuItem";
            this.FileCloseToolStripMenuItem.Size = new Size(130, 22);
            this.FileCloseToolStripMenuItem.Text = "閉じる(&C)";
            this.FileCloseToolStripMenuItem.Click += new EventHandler(this.FileCloseToolsStripMenuItem_Click);
            //
            // WindowToolStripMenuItem
            //
            this.WindowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.WindowCascadeToolStripMenuItem,
                    this.WindowTileVerticalToolStripMenuItem,
                    this.WindowTileHorizontalToolStripMenuItem,
                    this.WindowArrangeIconsToolStripMenuItem,
                    this.WindowCloseAllToolStripMenuItem
                });
            this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
            this.WindowToolStripMenuItem.Size = new Size(102, 22);
            this.WindowToolStripMenuItem.Text = "ウィンドウ(&W)";
            //
            // WindowCascadeToolStripMenuItem
            //
            this.WindowCascadeToolStripMenuItem.Name = "WindowCascadeToolStripMenuItem";
            this.WindowCascadeToolStripMenuItem.Size = new Size(191, 22);
            this.WindowCascadeToolStripMenuItem.Text = "重ねて表示(&C)";
            this.WindowCascadeToolStripMenuItem.Click += new EventHandler(this.WindowCascadeToolStripMenuItem_Click);
            //
            // WindowTileVerticalToolStripMenuItem
            //
            this.WindowTileVerticalToolStripMenuItem.Name = "WindowTileVerticalToolStripMenuItem";
            this.WindowTileVerticalToolStripMenuItem.Size = new Size(191, 22);
            this.WindowTileVerticalToolStripMenuItem.Text = "左右に並べて表示(&V)";
            this.WindowTileVerticalToolStripMenuItem.Click += new EventHandler(this.WindowTileVerticalToolStripMenuItem_Click);
            //
            // WindowTileHorizontalToolStripMenuItem
            //
            this.WindowTileHorizontalToolStripMenuItem.Name = "WindowTileHorizontalToolStripMenuItem";
            this.WindowTileHorizontalToolStripMenuItem.Size = new Size(191, 22);
            this.WindowTileHorizontalToolStripMenuItem.Text = "上下に並べて表示(&H)";
            this.WindowTileHorizontalToolStripMenuItem.Click += new EventHandler(this.WindowTileHorizontalToolStripMenuItem_Click);
            //
            // WindowArrangeIconsToolStripMenuItem
            //
            this.WindowArrangeIconsToolStripMenuItem.Name = "WindowArrangeIconsToolStripMenuItem";
            this.WindowArrangeIconsToolStripMenuItem.Size = new Size(191, 22);
            this.WindowArrangeIconsToolStripMenuItem.Text = "アイコンの整列(&A)";
            this.WindowArrangeIconsToolStripMenuItem.Click += new EventHandler(this.WindowArrangeIconsToolStripMenuItem_Click);
            //
            // WindowCloseAllToolStripMenuItem
            //
            this.WindowCloseAllToolStripMenuItem.Name = "WindowCloseAllToolStripMenuItem";
            this.WindowCloseAllToolStripMenuItem.Size = new Size(191, 22);
            this.WindowCloseAllToolStripMenuItem.Text = "すべて閉じる(&L)";
            this.WindowCloseAllToolStripMenuItem.Click += new EventHandler(this.WindowCloseAllToolStripMenuItem_Click);
            //
            // HelpToolStripMenuItem
            //
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                {
                    this.HelpAboutToolStripMenuItem
                });
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new Size(75, 22);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            //
            // HelpAboutToolStripMenuItem
            //
            this.HelpAboutToolStripMenuItem.Name = "HelpAboutToolStripMenuItem";
            this.HelpAboutToolStripMenuItem.Size = new Size(190, 22);
            this.HelpAboutToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.HelpAboutToolStripMenuItem.Click += new EventHandler(this.HelpAboutToolStripMenuItem_Click);
            //
            // MasterToolStrip
            //
            this.MasterToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.MasterToolStrip.Location = new Point(0, 26);
            this.MasterToolStrip.Name = "MasterToolStrip";
            this.MasterToolStrip.Padding = new Padding(9, 0, 1, 0);
            this.MasterToolStrip.Size = new Size(724, 25);
            this.MasterToolStrip.TabIndex = 1;
            //
            // MasterStatusStrip
            //
            this.MasterStatusStrip.Items.AddRange(new ToolStripItem[]
                {
                    this.MessageToolStripStatusLabel
                });
            this.MasterStatusStrip.Location = new Point(0, 390);
            this.MasterStatusStrip.Name = "MasterStatusStrip";
            this.MasterStatusStrip.Size = new Size(724, 22);
            this.MasterStatusStrip.TabIndex = 2;
            //
            // MessageToolStripStatusLabel
            //
            this.MessageToolStripStatusLabel.Name = "MessageToolStripStatusLabel";
            this.MessageToolStripStatusLabel.Size = new Size(0, 17);
            //
            // ReportMasterWindow
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(724, 412);
            this.Controls.Add(this.MasterStatusStrip);
            this.Controls.Add(this.MasterToolStrip);
            this.Controls.Add(this.MasterMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MasterMenuStrip;
            this.MainToolStrip = this.MasterToolStrip;
            this.Name = "ReportMasterWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "レポートの表示";
            this.MasterMenuStrip.ResumeLayout(false);
            this.MasterMenuStrip.PerformLayout();
            this.MasterStatusStrip.ResumeLayout(false);
            this.MasterStatusStrip.PerformLayout();
            ((ISupportInitialize)this.MasterBindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
