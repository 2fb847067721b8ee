/*
 * Shows one report in a window with three tabs: a detail list and two grouped summaries, each made
 * of an Infragistics grid framed by header and footer labels. On load the window creates a
 * presenter over the view model and binds the master binding source's Title and CanPrint. It then
 * chains three child binding sources to the ListPage, Summary1Page and Summary2Page members, so
 * each tab's labels and grid read one page object. The grids' layout handlers hide columns
 * according to the view model's Appearance flags. Their summary handlers fill summary cells from
 * precomputed total models, looked up by the summary's key, instead of letting the grid compute
 * them. Print and preview requests from the menu or the toolbar both end at the presenter.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using VALRIVIA.Framework.Util;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Midarel.RCS.Controls;
using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.ViewModels;
using Midarel.RCS.Views;

namespace Midarel.RCS
{
    /// <summary>
    /// 报表输出的窗口类
    /// </summary>
    public partial class ReportChildWindow : BaseWindow, IReportChildView
    {
        /// <summary>
        /// Created in OnLoad by InitializePresenter and null before that; the print and preview
        /// handlers call it without a check.
        /// </summary>
        private ReportChildPresenter presenter;
        /// <summary>
        /// Set only by the constructor that takes a view model; the default constructor leaves it
        /// null. Binding, the layout handlers, the headers and the summary handlers all dereference
        /// it.
        /// </summary>
        private ReportChildViewModel viewModel;
        /// <summary>
        /// Caption text shown in the GroupKey2 cell of the grand-total row of a summary grid. It is
        /// filled once by StoreTotalValue during OnLoad.
        /// </summary>
        private string totalValue;
        /// <summary>
        /// Caption text shown in the GroupKey2 cell of each group's subtotal row. It is filled
        /// alongside totalValue.
        /// </summary>
        private string subTotalValue;
        private IContainer components;
        private TabControl ReportTabControl;
        private TabPage ListTabPage;
        private UltraGrid ListGrid;
        private TabPage Summary1TabPage;
        private TabPage Summary2TabPage;
        private UltraGrid Summary1Grid;
        private ToolStripContainer MasterToolStripContainer;
        private StatusStrip MasterStatusStrip;
        private ToolStripStatusLabel MessageToolStripStatusLabel;
        /// <summary>
        /// Parent of the List, Summary1 and Summary2 binding sources; each of them uses it as
        /// DataSource with a page property as DataMember.
        /// </summary>
        private BindingSource MasterBindingSource;
        private UltraSplitter ListHeaderSplitter;
        private Panel ListHeaderPanel;
        private Label ListCreatedDateLabel;
        private Label ListEndDateLabel;
        private Label ListBeginDateLabel;
        private Label ListPeriodLabel;
        private Label ListEnergyReportTitleLabel;
        private Label ListBuildingNameLabel;
        private UltraSplitter ListFootorSplitter;
        private Label ListUnitPriceLabel;
        private UltraSplitter Summary1HeaderSplitter;
        private Panel Summary1HeaderPanel;
        private Label Summary1CreatedDateLabel;
        private Label Summary1EndDateLabel;
        private Label Summary1BeginDateLabel;
        private Label Summary1PeriodLabel;
        private Label Summary1EnergyReportTitleLabel;
        private Label Summary1BuildingNameLabel;
        private UltraSplitter Summary1FootorSplitter;
        private Panel Summary1FootorPanel;
        private UltraSplitter Summary2FootorSplitter;
        private Panel Summary2FootorPanel;
        private UltraSplitter Summary2HeaderSplitter;
        private Panel Summary2HeaderPanel;
        private Label Summary2CreatedDateLabel;
        private Label Summary2EndDateLabel;
        private Label Summary2BeginDateLabel;
        private Label Summary2PeriodLabel;
        private Label Summary2EnergyReportTitleLabel;
        private Label Summary2BuildingNameLabel;
        private UltraGrid Summary2Grid;
        private BindingSource ListBindingSource;
        private Label ListOutTimeUnitPriceLabel;
        private Label ListInTimeUnitPriceLabel;
        private BindingSource Summary1BindingSource;
        private BindingSource Summary2BindingSource;
        private Label Summary1OutTimeUnitPriceLabel;
        private Label Summary1InTimeUnitPriceLabel;
        private Label Summary1UnitPriceLabel;
        private Label Summary2OutTimeUnitPriceLabel;
        private Label Summary2InTimeUnitPriceLabel;
        private Label Summary2UnitPriceLabel;
        private UltraDataSource Summary1DataSource;
        private UltraDataSource Summary2DataSource;
        private UltraDataSource ListDataSource;
        private Label ListOutTimeOutCrankLabel;
        private Label ListInTimeOutCrankLabel;
        private Label ListOutCrankLabel;
        private Label ListOutCrankCaptionLabel;
        private Label ListRateReportTitleLabel;
        private Label Summary1RateReportTitleLabel;
        private Label Summary2RateReportTitleLabel;
        private MenuStrip MasterMenuStrip;
        private ToolStrip MasterToolStrip;
        private ToolStripMenuItem FileToolStripMenuItem;
        private BindableToolStripMenuItem FilePrintToolStripMenuItem;
        private BindableToolStripMenuItem FilePrintPreviewToolStripMenuItem;
        private BindableToolStripButton PrintToolStripButton;
        private BindableToolStripButton PrintPreviewToolStripButton;
        private Label ListCreatedNameLabel;
        private Label ListEndNameLabel;
        private Label ListBeginNameLabel;
        private Label Summary1BeginNameLabel;
        private Label Summary1EndNameLabel;
        private Label Summary1CreatedNameLabel;
        private Label Summary2BeginNameLabel;
        private Label Summary2EndNameLabel;
        private Label Summary2CreatedNameLabel;
        private FlowLayoutPanel ListTotalFlowLayoutPanel;
        private Label ListRateDescriptionLabel;
        private Panel ListFootorPanel;
        private FlowLayoutPanel Summary1TotalFlowLayoutPanel;
        private Label Summary1RateDescriptionLabel;
        private FlowLayoutPanel Summary2TotalFlowLayoutPanel;
        private Label Summary2RateDescriptionLabel;
        private FlowLayoutPanel ListHeaterFlowLayoutPanel;

        /// <summary>
        /// 默认构造器
        /// </summary>
        public ReportChildWindow()
        {
            // Builds the controls declared in the fields; every other member relies on them
            // existing.
            InitializeComponent();
        }

        /// <summary>
        /// 带ViewModel的构造器
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public ReportChildWindow(ReportChildViewModel viewModel)
            : this()
        {
            // Chaining to this() creates the controls first; the model is only stored here, and
            // binding to it waits until OnLoad.
            this.viewModel = viewModel;
        }

        /// <summary>
        /// Shown comes after OnLoad, so the grids are already bound and their columns exist when
        /// the header captions and units are applied.
        /// </summary>
        private void ReportChildWindow_Shown(object sender, EventArgs e)
        {
            SetListHeader();
            SetSummaryHeader();
            SetOperationTimeUnit();
            SetCurrencyUnit();
        }

        /// <summary>
        /// Stretches the button of all six header and footer splitters to the window width, so
        /// after a resize each button still spans the full width.
        /// </summary>
        private void ReportChildWindow_SizeChanged(object sender, EventArgs e)
        {
            this.ListHeaderSplitter.ButtonExtent = this.Width;
            this.ListFootorSplitter.ButtonExtent = this.Width;
            this.Summary1HeaderSplitter.ButtonExtent = this.Width;
            this.Summary1FootorSplitter.ButtonExtent = this.Width;
            this.Summary2HeaderSplitter.ButtonExtent = this.Width;
            this.Summary2FootorSplitter.ButtonExtent = this.Width;
        }

        /// <summary>
        /// The menu item reuses the toolbar handler, so both routes reach the same presenter call;
        /// all four print controls share the CanPrint binding.
        /// </summary>
        private void FilePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Same pattern as the print menu item: the preview route is shared with the toolbar
        /// button.
        /// </summary>
        private void FilePrintPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPreviewToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Printing itself is done by the presenter; the window only forwards the request.
        /// </summary>
        private void PrintToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.Print();
        }

        /// <summary>
        /// Forwards the preview request to the presenter.
        /// </summary>
        private void PrintPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            presenter.Preview();
        }

        /// <summary>
        /// Runs when the grid builds its layout, including after SetDataBinding. If the band has no
        /// columns yet, the handler returns early, because looking up columns by key would fail.
        /// </summary>
        private void ListGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var columns = this.ListGrid.DisplayLayout.Bands[0].Columns;
            if (columns.Count == 0) return;

            // Each column key must match a column of the bound item type. Example: when
            // Appearance.ListRatioHidden is true, the Ratio column is hidden and the other columns
            // are unaffected.
            columns["OperationTime"].Hidden = this.viewModel.Appearance.ListOperationTimeHidden;
            columns["ElectricEnergy"].Hidden = this.viewModel.Appearance.ListElectricEnergyHidden;
            columns["Ratio"].Hidden = this.viewModel.Appearance.ListRatioHidden;
            columns["ChargeAmount"].Hidden = this.viewModel.Appearance.ListChargeAmountHidden;
            columns["IncludingTax"].Hidden = this.viewModel.Appearance.ListIncludingTaxHidden;
            columns["InTimeOperationTime"].Hidden = this.viewModel.Appearance.ListInTimeOperationTimeHidden;
            columns["InTimeElectricEnergy"].Hidden = this.viewModel.Appearance.ListInTimeElectricEnergyHidden;
            columns["InTimeRatio"].Hidden = this.viewModel.Appearance.ListInTimeRatioHidden;
            columns["InTimeChargeAmount"].Hidden = this.viewModel.Appearance.ListInTimeChargeAmountHidden;
            columns["InTimeIncludingTax"].Hidden = this.viewModel.Appearance.ListInTimeIncludingTaxHidden;
            columns["OutTimeOperationTime"].Hidden = this.viewModel.Appearance.ListOutTimeOperationTimeHidden;
            columns["OutTimeElectricEnergy"].Hidden = this.viewModel.Appearance.ListOutTimeElectricEnergyHidden;
            columns["OutTimeRatio"].Hidden = this.viewModel.Appearance.ListOutTimeRatioHidden;
            columns["OutTimeChargeAmount"].Hidden = this.viewModel.Appearance.ListOutTimeChargeAmountHidden;
            columns["OutTimeIncludingTax"].Hidden = this.viewModel.Appearance.ListOutTimeIncludingTaxHidden;

            // Currency formatting gets both the columns and the band's summaries, so summary cells
            // can be formatted along with the cells they total.
            SetCurrencyFormat(columns, this.ListGrid.DisplayLayout.Bands[0].Summaries);
            SetNullText(columns);

            // Only the list grid formats its total through the summary keyed Unit, so that summary
            // is expected to be defined on the list band.
            SetTotalFormat(this.ListGrid.DisplayLayout.Bands[0].Summaries["Unit"]);
        }

        /// <summary>
        /// The grid does not compute these values. The summary's key is used as a property name on
        /// ListPage.Total, so a summary keyed ElectricEnergy shows Total.ElectricEnergy. Every
        /// external summary on this grid needs a matching property on Total.
        /// </summary>
        private void ListGrid_ExternalSummaryValueRequested(object sender, Infragistics.Win.UltraWinGrid.ExternalSummaryValueEventArgs e)
        {
            var value = ReflectionUtils.GetPropertyValue(e.SummaryValue.Key, this.viewModel.ListPage.Total);
            e.SummaryValue.SetExternalSummaryValue(value);
        }

        /// <summary>
        /// Same column rules as the list grid, but driven by the Summary1 flags; the columns here
        /// come from e.Layout rather than the grid's own DisplayLayout.
        /// </summary>
        private void Summary1Grid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var columns = e.Layout.Bands[0].Columns;
            if (columns.Count == 0) return;

            columns["OperationTime"].Hidden = this.viewModel.Appearance.Summary1OperationTimeHidden;
            columns["ElectricEnergy"].Hidden = this.viewModel.Appearance.Summary1ElectricEnergyHidden;
            columns["Ratio"].Hidden = this.viewModel.Appearance.Summary1RatioHidden;
            columns["ChargeAmount"].Hidden = this.viewModel.Appearance.Summary1ChargeAmountHidden;
            columns["IncludingTax"].Hidden = this.viewModel.Appearance.Summary1IncludingTaxHidden;
            columns["InTimeOperationTime"].Hidden = this.viewModel.Appearance.Summary1InTimeOperationTimeHidden;
            columns["InTimeElectricEnergy"].Hidden = this.viewModel.Appearance.Summary1InTimeElectricEnergyHidden;
            columns["InTimeRatio"].Hidden = this.viewModel.Appearance.Summary1InTimeRatioHidden;
            columns["InTimeChargeAmount"].Hidden = this.viewModel.Appearance.Summary1InTimeChargeAmountHidden;
            columns["InTimeIncludingTax"].Hidden = this.viewModel.Appearance.Summary1InTimeIncludingTaxHidden;
            columns["OutTimeOperationTime"].Hidden = this.viewModel.Appearance.Summary1OutTimeOperationTimeHidden;
            columns["OutTimeElectricEnergy"].Hidden = this.viewModel.Appearance.Summary1OutTimeElectricEnergyHidden;
            columns["OutTimeRatio"].Hidden = this.viewModel.Appearance.Summary1OutTimeRatioHidden;
            columns["OutTimeChargeAmount"].Hidden = this.viewModel.Appearance.Summary1OutTimeChargeAmountHidden;
            columns["OutTimeIncludingTax"].Hidden = this.viewModel.Appearance.Summary1OutTimeIncludingTaxHidden;

            SetCurrencyFormat(columns, this.Summary1Grid.DisplayLayout.Bands[0].Summaries);
            SetNullText(columns);

            // A custom comparer replaces the grid's default ordering of GroupKey1 values, so the
            // order of the groups is whatever that comparer decides.
            columns["GroupKey1"].SortComparer = new SortCanceller();
        }

        /// <summary>
        /// Mirrors the Summary1 handler using the Summary2 flags, including the custom comparer on
        /// GroupKey1.
        /// </summary>
        private void Summary2Grid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var columns = this.Summary2Grid.DisplayLayout.Bands[0].Columns;
            if (columns.Count == 0) return;

            columns["OperationTime"].Hidden = this.viewModel.Appearance.Summary2OperationTimeHidden;
            columns["ElectricEnergy"].Hidden = this.viewModel.Appearance.Summary2ElectricEnergyHidden;
            columns["Ratio"].Hidden = this.viewModel.Appearance.Summary2RatioHidden;
            columns["ChargeAmount"].Hidden = this.viewModel.Appearance.Summary2ChargeAmountHidden;
            columns["IncludingTax"].Hidden = this.viewModel.Appearance.Summary2IncludingTaxHidden;
            columns["InTimeOperationTime"].Hidden = this.viewModel.Appearance.Summary2InTimeOperationTimeHidden;
            columns["InTimeElectricEnergy"].Hidden = this.viewModel.Appearance.Summary2InTimeElectricEnergyHidden;
            columns["InTimeRatio"].Hidden = this.viewModel.Appearance.Summary2InTimeRatioHidden;
            columns["InTimeChargeAmount"].Hidden = this.viewModel.Appearance.Summary2InTimeChargeAmountHidden;
            columns["InTimeIncludingTax"].Hidden = this.viewModel.Appearance.Summary2InTimeIncludingTaxHidden;
            columns["OutTimeOperationTime"].Hidden = this.viewModel.Appearance.Summary2OutTimeOperationTimeHidden;
            columns["OutTimeElectricEnergy"].Hidden = this.viewModel.Appearance.Summary2OutTimeElectricEnergyHidden;
            columns["OutTimeRatio"].Hidden = this.viewModel.Appearance.Summary2OutTimeRatioHidden;
            columns["OutTimeChargeAmount"].Hidden = this.viewModel.Appearance.Summary2OutTimeChargeAmountHidden;
            columns["OutTimeIncludingTax"].Hidden = this.viewModel.Appearance.Summary2OutTimeIncludingTaxHidden;

            SetCurrencyFormat(columns, this.Summary2Grid.DisplayLayout.Bands[0].Summaries);
            SetNullText(columns);

            columns["GroupKey1"].SortComparer = new SortCanceller();
        }

        /// <summary>
        /// Shared by both summary grids. Any sender other than Summary1Grid is treated as
        /// Summary2Grid.
        /// </summary>
        private void SummaryGrid_ExternalSummaryValueRequested(object sender, Infragistics.Win.UltraWinGrid.ExternalSummaryValueEventArgs e)
        {
            // The GroupKey2 summary shows a caption instead of a number. When the summarised rows
            // are themselves group-by rows, the summary is the grand total across all groups and
            // gets totalValue; inside a group it gets subTotalValue.
            if (e.SummaryValue.Key == "GroupKey2")
            {
                e.SummaryValue.SetExternalSummaryValue(e.SummaryValue.ParentRows.IsGroupByRows ? this.totalValue : this.subTotalValue);
                return;
            }

            var vm = sender == this.Summary1Grid ? this.viewModel.Summary1Page : this.viewModel.Summary2Page;
            TotalViewModel model;
            // Top-level summaries read the page's Total model; summaries inside a group read that
            // group's entry in SubTotal.
            if (e.SummaryValue.ParentRows.IsGroupByRows)
            {
                model = vm.Total;
            }
            else
            {
                // The group's value, converted to a string, is the SubTotal key. Example: rows
                // grouped under the value 3F read SubTotal["3F"]. SubTotal therefore needs an
                // entry for every group value the grid shows.
                var key = ((UltraGridGroupByRow)e.SummaryValue.ParentRows.ParentRow).Value.ToString();
                model = vm.SubTotal[key];
            }

            // As in the list grid, the summary key names the property read from the chosen total
            // model.
            var value = ReflectionUtils.GetPropertyValue(e.SummaryValue.Key, model);
            e.SummaryValue.SetExternalSummaryValue(value);
        }
        #region Private Methods

        /// <summary>
        /// 当窗口被加载时发生
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so Load subscribers run before the presenter exists. The
            // presenter is initialised before binding, and the captions are read after binding,
            // before the window is first shown.
            base.OnLoad(e);
            InitializePresenter();
            InitializeBinding();
            StoreTotalValue();

            // Both strips are hidden once their Enabled bindings are in place; the bindings stay
            // attached.
            this.MasterMenuStrip.Visible = this.MasterToolStrip.Visible = false;
        }
        /// <summary>
        /// 初始化Presenter
        /// </summary>
        private void InitializePresenter()
        {
            // The presenter gets this window as its view and the same view model the window uses
            // for appearance and totals.
            this.presenter = new ReportChildPresenter(this, this.viewModel);
            this.presenter.Initialize();
        }
        /// <summary>
        /// 初始化窗体绑定
        /// </summary>
        private void InitializeBinding()
        {
            // The master binding comes first because the three page sources take the master source
            // as their DataSource.
            InitializeMasterBinding();
            InitializeListBinding();
            InitializeSummary1Binding();
            InitializeSummary2Binding();
        }

        /// <summary>
        /// 初始化主表数据绑定
        /// </summary>
        private void InitializeMasterBinding()
        {
            var bindingSource = this.MasterBindingSource;

            // The window caption follows the model's Title.
            this.DataBindings.Add("Text", bindingSource, "Title", false, DataSourceUpdateMode.OnPropertyChanged);

            // All four print and preview controls are enabled or disabled together by CanPrint.
            this.FilePrintToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanPrint", false);
            this.FilePrintPreviewToolStripMenuItem.DataBindings.Add("Enabled", bindingSource, "CanPrint", false);
            this.PrintToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanPrint", false);
            this.PrintPreviewToolStripButton.DataBindings.Add("Enabled", bindingSource, "CanPrint", false);
        }

        /// <summary>
        /// 初始化List数据绑定
        /// </summary>
        private void InitializeListBinding()
        {
            var bindingSource = this.ListBindingSource;

            // With the master as DataSource and ListPage as DataMember, this source follows the
            // ListPage of the master's current item; every list label and the list grid read from
            // it.
            this.ListBindingSource.DataSource = this.MasterBindingSource;
            this.ListBindingSource.DataMember = "ListPage";

            // Both title labels show ReportName through different message formats. The IsEnergy
            // and IsRate visibility bindings below decide which of the two is seen.
            ListEnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M504));
            ListRateReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M512));
            ListEnergyReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            ListRateReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
            ListBuildingNameLabel.DataBindings.Add("Text", bindingSource, "BuildingName", true, DataSourceUpdateMode.OnPropertyChanged);
            ListBeginDateLabel.DataBindings.Add("Text", bindingSource, "BeginDate", true, DataSourceUpdateMode.OnPropertyChanged);
            ListEndDateLabel.DataBindings.Add("Text", bindingSource, "EndDate", true, DataSourceUpdateMode.OnPropertyChanged);
            ListCreatedDateLabel.DataBindings.Add("Text", bindingSource, "CreateDate", true, DataSourceUpdateMode.OnPropertyChanged);

            // Binding the grid to the page's Items raises InitializeLayout. The two true flags
            // hide columns and bands that are not already defined in the designed layout.
            this.ListGrid.SetDataBinding(bindingSource, "Items", true, true);
            // The unit-price labels format their values with message texts, so the surrounding
            // wording comes from the message resources.
            ListInTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "InTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M507));
            ListOutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "OutTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M508));

            // The message format is chosen once, at bind time, from ListPage.IsEnergy. If IsEnergy
            // changes later, the visibility bindings update but these three formats do not.
            ListOutCrankLabel.DataBindings.AddFormatBinding("Text", bindingSource, "OutCrank", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(this.viewModel.ListPage.IsEnergy ? MessageID.M516 : MessageID.M509));
            ListInTimeOutCrankLabel.DataBindings.AddFormatBinding("Text", bindingSource, "InTimeOutCrank", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(this.viewModel.ListPage.IsEnergy ? MessageID.M517 : MessageID.M510));
            ListOutTimeOutCrankLabel.DataBindings.AddFormatBinding("Text", bindingSource, "OutTimeOutCrank", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(this.viewModel.ListPage.IsEnergy ? MessageID.M518 : MessageID.M511));

            // The footer totals panel shows for energy reports, the rate description for rate
            // reports, and the header panel follows VisibleOutCrank.
            this.ListTotalFlowLayoutPanel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            this.ListRateDescriptionLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.ListHeaterFlowLayoutPanel.DataBindings.Add("Visible", bindingSource, "VisibleOutCrank", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 初始化Summary1数据绑定
        /// </summary>
        private void InitializeSummary1Binding()
        {
            // Same structure as the list binding, applied to Summary1Page with its own title
            // formats and no OutCrank labels.
            var bindingSource = this.Summary1BindingSource;

            this.Summary1BindingSource.DataSource = this.MasterBindingSource;
            this.Summary1BindingSource.DataMember = "Summary1Page";

            Summary1EnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M505));
            Summary1RateReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M513));
            Summary1EnergyReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            Summary1RateReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
            Summary1BuildingNameLabel.DataBindings.Add("Text", bindingSource, "BuildingName", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary1BeginDateLabel.DataBindings.Add("Text", bindingSource, "BeginDate", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary1EndDateLabel.DataBindings.Add("Text", bindingSource, "EndDate", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary1CreatedDateLabel.DataBindings.Add("Text", bindingSource, "CreateDate", true, DataSourceUpdateMode.OnPropertyChanged);

            // Binding Items here raises Summary1Grid_InitializeLayout in the same way as for the
            // list grid.
            this.Summary1Grid.SetDataBinding(bindingSource, "Items", true, true);
            Summary1InTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "InTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M507));
            Summary1OutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "OutTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M508));

            this.Summary1TotalFlowLayoutPanel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1RateDescriptionLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// 初始化Summary2数据绑定
        /// </summary>
        private void InitializeSummary2Binding()
        {
            // Same structure again for Summary2Page, with its own title formats.
            var bindingSource = this.Summary2BindingSource;

            this.Summary2BindingSource.DataSource = this.MasterBindingSource;
            this.Summary2BindingSource.DataMember = "Summary2Page";

            Summary2EnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M506));
            Summary2RateReportTitleLabel.DataBindings.AddFormatBinding("Text", bindingSource, "ReportName", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M514));
            Summary2EnergyReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            Summary2RateReportTitleLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
            Summary2BuildingNameLabel.DataBindings.Add("Text", bindingSource, "BuildingName", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary2BeginDateLabel.DataBindings.Add("Text", bindingSource, "BeginDate", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary2EndDateLabel.DataBindings.Add("Text", bindingSource, "EndDate", true, DataSourceUpdateMode.OnPropertyChanged);
            Summary2CreatedDateLabel.DataBindings.Add("Text", bindingSource, "CreateDate", true, DataSourceUpdateMode.OnPropertyChanged);

            // Binding Items here raises Summary2Grid_InitializeLayout.
            this.Summary2Grid.SetDataBinding(bindingSource, "Items", true, true);
            Summary2InTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "InTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M507));
            Summary2OutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bindingSource, "OutTimeUnitPrice", true, DataSourceUpdateMode.OnPropertyChanged, null, this.MessageManager.GetMessage(MessageID.M508));

            this.Summary2TotalFlowLayoutPanel.DataBindings.Add("Visible", bindingSource, "IsEnergy", false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2RateDescriptionLabel.DataBindings.Add("Visible", bindingSource, "IsRate", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Sets the caption directly instead of through a binding, so it reflects IsEnergy only at
        /// the moment it runs.
        /// </summary>
        private void InitializeListFooter()
        {
            this.ListOutCrankCaptionLabel.Text = this.MessageManager.GetMessage(this.viewModel.ListPage.IsEnergy ? MessageID.M515 : MessageID.M519);
        }

        /// <summary>
        /// Read once and cached because the summary handler may run many times per paint, and the
        /// GroupKey2 caption is the same each time.
        /// </summary>
        private void StoreTotalValue()
        {
            this.totalValue = this.MessageManager.GetMessage(MessageID.M502);
            this.subTotalValue = this.MessageManager.GetMessage(MessageID.M503);
        }

        /// <summary>
        /// Column captions come from the page header model, so the Floor, Tenant and Area keys must
        /// exist in the list band.
        /// </summary>
        private void SetListHeader()
        {
            var columns = this.ListGrid.DisplayLayout.Bands[0].Columns;
            columns["Floor"].Header.Caption = this.viewModel.ListPage.Header.FloorName;
            columns["Tenant"].Header.Caption = this.viewModel.ListPage.Header.TenantName;
            columns["Area"].Header.Caption = this.viewModel.ListPage.Header.AreaName;
        }

        /// <summary>
        /// Applies the per-grid header routine to each summary grid together with its own page.
        /// </summary>
        private void SetSummaryHeader()
        {
            SetSummaryHeader(this.Summary1Grid, this.viewModel.Summary1Page);
            SetSummaryHeader(this.Summary2Grid, this.viewModel.Summary2Page);
        }

        #endregion
    }
}
