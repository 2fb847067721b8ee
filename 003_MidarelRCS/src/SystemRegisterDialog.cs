/*
 * Runs the system settings form as a view that a presenter drives. OnLoad creates the presenter,
 * which pushes a view model back through ISystemRegisterView.ShowViewModel; MasterBindingSource
 * then feeds the two grids and enables or disables the register and connect commands. Each user
 * command first ends grid editing, then checks the view model's CanRegister or CanConnect flag and
 * passes the work to the presenter. The presenter calls back into the view for confirmations, the
 * unit price dialog, the connection progress dialog and per-column appearance. Any handler that
 * touches presenter or viewModel needs OnLoad and ShowViewModel to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Midarel.Components;
using Midarel.RCS;
using Midarel.RCS.Extensions;
using Midarel.RCS.Properties;
using Midarel.RCS.Views;

using RCSSetting = Midarel.RCS.ViewModels.SystemSettingViewModel;

namespace Midarel.RCS
{
    public partial class SystemRegisterDialog
        : BaseWindow, ISystemRegisterView, ISettingRegisterView, IManuallyRunnableView
    {
        /// <summary>
        /// Assigned only in InitializePresenter during OnLoad; FormClosing and the command handlers
        /// use it without a null check.
        /// </summary>
        private RCS.Presenter.SystemRegisterPresenter presenter;

        /// <summary>
        /// Assigned only in ShowViewModel; the register and connect handlers read its CanRegister
        /// and CanConnect flags from here.
        /// </summary>
        private RCS.ViewModels.SystemRegisterViewModel viewModel;

        /// <summary>
        /// Handed to the presenter unchanged; it is null when the parameterless constructor is
        /// used.
        /// </summary>
        private RCSSetting setting;

        /// <summary>
        /// Progress dialog created by StartConnect; EndConnect and CancelProcess hide it, so they
        /// rely on StartConnect having run first.
        /// </summary>
        private DownloadDialog dialog;

        public SystemRegisterDialog()
            : this(null)
        { }

        public SystemRegisterDialog(RCSSetting setting)
        {
            InitializeComponent();

            this.setting = setting;
        }

        /// <summary>
        /// Application exit closes the form without asking the presenter. Any other close first
        /// ends cell editing, then stays open whenever CloseRegistration returns false.
        /// </summary>
        private void SystemRegisterDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            EditGrid.PerformAction(UltraGridAction.ExitEditMode);

            e.Cancel = !presenter.CloseRegistration();
        }

        /// <summary>
        /// Reuses the toolbar handler so the menu item does the same edit-mode exit and CanRegister
        /// check.
        /// </summary>
        private void FileRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterToolStripButton_Click(sender, e);
        }

        private void FileCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reuses the toolbar handler so the menu item does the same edit-mode exit and CanConnect
        /// check.
        /// </summary>
        private void ExecuteConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectToolStripButton_Click(sender, e);
        }

        private void HelpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SplashWindow())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Ends cell editing first so a value still being typed is accepted or reverted before
        /// CanRegister is read.
        /// </summary>
        private void RegisterToolStripButton_Click(object sender, EventArgs e)
        {
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);

            if (viewModel.CanRegister)
            {
                presenter.Register();
            }
        }

        private void ConnectToolStripButton_Click(object sender, EventArgs e)
        {
            EditGrid.PerformAction(UltraGridAction.ExitEditMode);

            if (viewModel.CanConnect)
            {
                presenter.ConfirmConnect();
            }
        }

        /// <summary>
        /// Reinstalls the browse box editors every time the grid initializes its layout, for
        /// example after its data source is replaced.
        /// </summary>
        private void EditGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeGridEditor();
        }

        /// <summary>
        /// Rejects bad input silently: no error event or message, the cell gets its original value
        /// back, and editing ends.
        /// </summary>
        private void EditGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }

        /// <summary>
        /// The grid's UpdateMode is OnUpdate, so rows reach the data source only when Update is
        /// called. Check box columns call it on every toggle, so the view model sees the change at
        /// once. The directory columns leave edit mode as soon as their value changes.
        /// </summary>
        private void EditGrid_CellChange(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                default:
                    break;
                case "AutoDownload":
                case "ListOperationTime":
                case "ListElectricEnergy":
                case "ListChargeAmount":
                case "ListIncludingTax":
                case "ListInTimeView":
                case "ListOutTimeView":
                case "Summary1OperationTime":
                case "Summary1ElectricEnergy":
                case "Summary1ChargeAmount":
                case "Summary1IncludingTax":
                case "Summary1InTimeView":
                case "Summary1OutTimeView":
                case "Summary2OperationTime":
                case "Summary2ElectricEnergy":
                case "Summary2ChargeAmount":
                case "Summary2IncludingTax":
                case "Summary2InTimeView":
                case "Summary2OutTimeView":
                    e.Cell.Row.Update();
                    break;
                case "DataDirectory":
                case "ReportDirectory":
                    EditGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
            }
        }

        /// <summary>
        /// Writes the row to the data source as soon as a drop-down list closes, without waiting
        /// for the row to lose focus.
        /// </summary>
        private void EditGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            e.Cell.Row.Update();
        }

        /// <summary>
        /// Records the row behind the newly active cell as the selected unit price. A row whose
        /// list object is not a ChargingUnitPriceViewModel gives null.
        /// </summary>
        private void ChargingUnitPriceGrid_AfterCellActivate(object sender, EventArgs e)
        {
            var item = ChargingUnitPriceGrid.ActiveCell.Row.ListObject
                as RCS.ViewModels.ChargingUnitPriceViewModel;

            viewModel.SelectedUnitPrice = item;
        }

        /// <summary>
        /// EditUnitPrice gets no arguments; the only selection this view records is the
        /// SelectedUnitPrice set on cell activation.
        /// </summary>
        private void ChargingUnitPriceGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            presenter.EditUnitPrice();
        }

        /// <summary>
        /// Order matters: the grid gets a data source first, the presenter is created and
        /// initialized next, and the bindings to MasterBindingSource are added last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitializeDataSource();
            InitializePresenter();
            InitializeBinding();
        }

        private void InitializeDataSource()
        {
            // Replaces the designer's UltraDataSource with an empty list of setting view models
            // until the Items binding supplies the real rows.
            EditGrid.DataSource = new List<RCSSetting>();
        }

        private void InitializePresenter()
        {
            // Gives the presenter this view and the setting passed to the constructor, which may
            // be null.
            presenter = new RCS.Presenter.SystemRegisterPresenter(this, setting);
            presenter.Initialize();
        }

        /// <summary>
        /// Enabled states follow CanRegister and CanConnect, and the grids' data sources follow
        /// Items and UnitPrices. Menu item and toolbar button are bound in pairs so they always
        /// agree.
        /// </summary>
        private void InitializeBinding()
        {
            var src = MasterBindingSource;

            FileRegisterToolStripMenuItem.DataBindings.Add("Enabled", src, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);
            RegisterToolStripButton.DataBindings.Add("Enabled", src, "CanRegister", false, DataSourceUpdateMode.OnPropertyChanged);
            ExecuteConnectToolStripMenuItem.DataBindings.Add("Enabled", src, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);
            ConnectToolStripButton.DataBindings.Add("Enabled", src, "CanConnect", false, DataSourceUpdateMode.OnPropertyChanged);
            EditGrid.DataBindings.Add("DataSource", src, "Items", false, DataSourceUpdateMode.OnPropertyChanged);
            ChargingUnitPriceGrid.DataBindings.Add("DataSource", src, "UnitPrices", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #region Initialize Grid

        /// <summary>
        /// Pairs a display browse box with an editing browse box for each directory column; the
        /// column keys must match the names used in the designer.
        /// </summary>
        private void InitializeGridEditor()
        {
            var layout = EditGrid.DisplayLayout;
            var columns = layout.Bands[0].Columns;

            columns["DataDirectory"].Editor
                = new BrowseBoxEditor(RenderingDataDirectoryBrowseBox, EditingDataDirectoryBrowseBox);

            columns["ReportDirectory"].Editor
                = new BrowseBoxEditor(RenderingReportDirectoryBrowseBox, EditingReportDirectoryBrowseBox);
        }

        #endregion

        #region ISystemRegisterView の実装

        /// <summary>
        /// Setting the binding source's data source refreshes every binding from InitializeBinding
        /// at once; the stored copy serves the command checks.
        /// </summary>
        void ISystemRegisterView.ShowViewModel(RCS.ViewModels.SystemRegisterViewModel viewModel)
        {
            MasterBindingSource.DataSource = viewModel;
            this.viewModel = viewModel;
        }

        /// <summary>
        /// Shows the unit price dialog modally and disposes it; true only when the dialog closes
        /// with OK.
        /// </summary>
        bool ISystemRegisterView.ShowUnitPriceDialog
            (RCS.ViewModels.ChargingUnitPriceViewModel viewModel)
        {
            using (var dialog = new ChargingUnitPriceDialog(viewModel))
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Maps the three-way answer onto two flags: Yes gives Confirmed true and Content false, No
        /// gives both false, and Cancel gives Confirmed false and Content true.
        /// </summary>
        RCS.Presenter.Confirmation<bool> ISettingRegisterView.ConfirmUpdate()
        {
            var dlg = MessageManager.Show(MessageID.M008,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            return new RCS.Presenter.Confirmation<bool>
            {
                Confirmed = dlg == DialogResult.Yes,
                Content = dlg == DialogResult.Cancel
            };
        }

        /// <summary>
        /// True only for Yes.
        /// </summary>
        bool ISystemRegisterView.ConfirmDiscard()
        {
            return MessageManager.Show(MessageID.M002,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// On a modal form, setting DialogResult closes it, which raises FormClosing and asks the
        /// presenter's CloseRegistration again.
        /// </summary>
        void ISystemRegisterView.EndRegister()
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The progress dialog runs presenter.Connect with whatever argument it supplies and wires
        /// its cancel action to presenter.CancelProcess. ShowDialog keeps this form modal-blocked
        /// until EndConnect or CancelProcess hides the dialog.
        /// </summary>
        void ISystemRegisterView.StartConnect()
        {
            dialog = new DownloadDialog(_ => this.presenter.Connect(_), presenter.CancelProcess)
            {
                Message = MessageManager.GetMessage(MessageID.M803)
            };
            dialog.ShowDialog(this);
        }

        void ISystemRegisterView.EndConnect()
        {
            // The progress dialog is hidden before the completion message so the message is not
            // shown behind it.
            dialog.Hide();
            MessageManager.Show(MessageID.M009, MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        void IManuallyRunnableView.ShowProhibitedTimeWarning()
        {
            MessageManager.Show(MessageID.M004,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
        }

        void IManuallyRunnableView.ShowOperationWarning(MessageID messageID)
        {
            MessageManager.Show(messageID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The value list is added now, but it is assigned to the SystemCategory column only from
        /// the next InitializeLayout onward; each call subscribes one more handler.
        /// </summary>
        void ISystemRegisterView.SetSystemTypeList(RCS.ViewModels.ValueListViewModel systemTypeViewModel)
        {
            EditGrid.AddOrUpdateValueList(systemTypeViewModel);

            // 再描画時にもリストは消えないが念のため
            EditGrid.InitializeLayout += (_, __) => EditGrid.AllocateValueList("SystemCategory",
                systemTypeViewModel.Key);
        }

        /// <summary>
        /// When the SystemModel column already exists, the list is assigned at once; otherwise the
        /// assignment waits for layout initialization.
        /// </summary>
        void ISystemRegisterView.SetModelNameList(RCS.ViewModels.ValueListViewModel modelNameViewModel)
        {
            EditGrid.AddOrUpdateValueList(modelNameViewModel);

            // 再描画時にもリストは消えないが念のため
            if (EditGrid.DisplayLayout.Bands[0].Columns.Exists("SystemModel"))
            {
                EditGrid.AllocateValueList("SystemModel", modelNameViewModel.Key);
            }
            else
            {
                EditGrid.InitializeLayout += (_, __) => EditGrid.AllocateValueList("SystemModel",
                    modelNameViewModel.Key);
            }
        }

        /// <summary>
        /// Nothing happens without a display layout; otherwise column states and colors are applied
        /// first, then the four group key value lists are refreshed.
        /// </summary>
        void ISystemRegisterView.SetItemAppearance
            (RCS.ViewModels.SystemRegisterItemViewModel appearance)
        {
            var layout = this.EditGrid.DisplayLayout;

            if (layout == null)
            {
                return;
            }

            SetItemEnabled(appearance);
            SetValueList(appearance);
        }

        void ISystemRegisterView.SetUnitPriceAppearance
            (IEnumerable<RCS.ViewModels.ChargingRegisterItemViewModel> appearances)
        {
            var layout = this.EditGrid.DisplayLayout;

            if (layout == null)
            {
                return;
            }

            SetUnitPriceEnabled(appearances);
        }

        /// <summary>
        /// Uses reflection to match column keys against property names of the appearance object, so
        /// columns without a same-named property are left alone. Each matched property is read as
        /// an ItemAppearance. Example: TaxRate with Enabled False and Dirty true disables the whole
        /// column, and only the active row's TaxRate cell turns LemonChiffon. Indefinite leaves
        /// CellActivation unchanged.
        /// </summary>
        private void SetItemEnabled(RCS.ViewModels.SystemRegisterItemViewModel appearance)
        {
            var columns = EditGrid.DisplayLayout.Bands[0].Columns;
            var enabled = appearance;

            var itemEnabled = columns
                .OfType<UltraGridColumn>()
                .Select(c => c.Key)
                .Select(key => appearance.GetType().GetProperty(key))
                .Where(prop => prop != null)
                .Select(prop =>
                {
                    var enabledItem = (RCS.ViewModels.ItemAppearance)prop.GetValue(enabled, null);

                    return new
                    {
                        Key = prop.Name,
                        Activation = GetActivation(enabledItem.Enabled),
                        Color = GetBackgroundColor(enabledItem.Dirty)
                    };
                });

            foreach (var item in itemEnabled)
            {
                if (item.Activation != null)
                {
                    columns[item.Key].CellActivation = item.Activation.Value;
                }

                // Only the active row's cell is recolored; the null check skips coloring when the
                // chain yields no cell.
                var cell = EditGrid.DisplayLayout
                    .Maybe(d => d.ActiveRow, null)
                    .Maybe(a => a.Cells, null)
                    .Maybe(c => c[item.Key], null);

                if (cell != null)
                {
                    cell.Appearance.BackColor = item.Color;
                    cell.ActiveAppearance.BackColor = item.Color;
                }
            }
        }

        /// <summary>
        /// Pairs the i-th appearance with the i-th row of the unit price grid. CellActivation is
        /// set on the shared column, so the last appearance decides it for every row, while colors
        /// are set per cell. A dirty cell's button turns LemonChiffon to Khaki; otherwise it goes
        /// back to the designer's ControlLight to Control gradient.
        /// </summary>
        private void SetUnitPriceEnabled(IEnumerable<RCS.ViewModels.ChargingRegisterItemViewModel> appearances)
        {
            appearances.Iterate((appearance, i) =>
            {
                var row = ChargingUnitPriceGrid.Rows[i];
                var columns = ChargingUnitPriceGrid.DisplayLayout.Bands[0].Columns;
                var enabled = appearance;

                var itemEnabled = columns
                    .OfType<UltraGridColumn>()
                    .Select(c => c.Key)
                    .Select(key => appearance.GetType().GetProperty(key))
                    .Where(prop => prop != null)
                    .Select(prop =>
                    {
                        var enabledItem = (RCS.ViewModels.ItemAppearance)prop.GetValue(enabled, null);

                        return new
                        {
                            Key = prop.Name,
                            Activation = GetActivation(enabledItem.Enabled),
                            Color = GetBackgroundColor(enabledItem.Dirty),
                            Button = GetButtonColor(enabledItem.Dirty),
                            Button2 = GetButtonColor2(enabledItem.Dirty)
                        };
                    });

                foreach (var item in itemEnabled)
                {
                    if (item.Activation != null)
                    {
                        columns[item.Key].CellActivation = item.Activation.Value;
                    }

                    var cell = row.Cells[item.Key];
                    cell.Appearance.BackColor = item.Color;
                    cell.ActiveAppearance.BackColor = item.Color;

                    cell.ButtonAppearance.BackColor = item.Button;
                    cell.ButtonAppearance.BackColor2 = item.Button2;
                }
            });
        }

        /// <summary>
        /// Refreshes the drop-down lists for the four group key columns; the designer declares
        /// value lists with the same four keys.
        /// </summary>
        private void SetValueList(RCS.ViewModels.SystemRegisterItemViewModel appearance)
        {
            EditGrid.AddOrUpdateValueList(appearance.Summary1GroupKey1UnitItems);
            EditGrid.AddOrUpdateValueList(appearance.Summary1GroupKey2UnitItems);
            EditGrid.AddOrUpdateValueList(appearance.Summary2GroupKey1UnitItems);
            EditGrid.AddOrUpdateValueList(appearance.Summary2GroupKey2UnitItems);
        }

        /// <summary>
        /// Null means leave the column's current CellActivation as it is; this applies to
        /// Indefinite and to any value not listed.
        /// </summary>
        private Activation? GetActivation(RCS.ViewModels.Trivalent enabled)
        {
            switch (enabled)
            {
                case RCS.ViewModels.Trivalent.Indefinite:
                    return null;
                case RCS.ViewModels.Trivalent.False:
                    return Activation.Disabled;
                case RCS.ViewModels.Trivalent.True:
                    return Activation.AllowEdit;
                default:
                    return null;
            }
        }

        /// <summary>
        /// LemonChiffon marks a changed value; Window matches the designer's normal cell
        /// background.
        /// </summary>
        private Color GetBackgroundColor(Boolean dirty)
        {
            if (dirty)
            {
                return Color.LemonChiffon;
            }
            else
            {
                return SystemColors.Window;
            }
        }

        private Color GetButtonColor(Boolean dirty)
        {
            if (dirty)
            {
                return Color.LemonChiffon;
            }
            else
            {
                return SystemColors.ControlLight;
            }
        }

        private Color GetButtonColor2(Boolean dirty)
        {
            if (dirty)
            {
                return Color.Khaki;
            }
            else
            {
                return SystemColors.Control;
            }
        }

        /// <summary>
        /// Flatten unwraps nested AggregateExceptions, so each leaf exception gets its own message
        /// box, one after another.
        /// </summary>
        void ISystemRegisterView.ShowConnectingError(AggregateException ex)
        {
            foreach (var v in ex.Flatten().InnerExceptions)
            {
                MessageBox.Show(this, v.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the progress dialog opened by StartConnect, which ends its modal ShowDialog call.
        /// </summary>
        void ISystemRegisterView.CancelProcess()
        {
            this.dialog.Hide();
        }

        #endregion
    }
}
