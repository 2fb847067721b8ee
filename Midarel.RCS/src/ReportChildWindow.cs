/*
 * Builds one report window with three tab pages, a list page and two summary pages, each with its
 * own header labels, grid and footer, all fed from one ReportChildViewModel. The view model comes
 * in through the constructor. OnLoad then creates the presenter and chains the List, Summary1 and
 * Summary2 binding sources to the master binding source through the ListPage, Summary1Page and
 * Summary2Page members, then caches the total and subtotal captions. Grid layout events hide
 * columns according to the view model's Appearance flags, and Shown sets column header captions
 * once the bound columns exist. Summary rows read their figures from page Total or per-group
 * SubTotal objects, and print or preview requests go to the presenter of the active report window.
 */
using System;
using System.Windows.Forms;
using Midarel.RCS.Views;
using Midarel.RCS.Controls;
using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Presenter;
using Midarel.RCS.Extensions;
using Midarel.RCS.ViewModels;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using System.Diagnostics.CodeAnalysis;
using VALRIVIA.Framework.Util;
namespace Midarel.RCS
{
    /// <summary>
    /// 各種集計子画面を扱うクラス。
    /// </summary>
    /// <remarks>
    /// 汎用画面クラス。ViewModelから受け取った値に応じて帳票を生成する。
    /// </remarks>
    public partial class ReportChildWindow : BaseWindow, IReportChildView
    {
        #region フィールド

        /// <summary>
        /// プレゼンター。
        /// </summary>
        ReportChildPresenter presenter;

        /// <summary>
        /// ビューモデル。
        /// </summary>
        ReportChildViewModel viewModel;

        /// <summary>合計値。</summary>
        string totalValue;

        /// <summary>小計値。</summary>
        string subTotalValue;

        #endregion

        #region コントロール

        /// <summary>
        /// Designer-created controls. The List, Summary1 and Summary2 prefixes repeat the same set:
        /// a header panel with date and title labels, a grid with its binding source, and a footer
        /// panel with price labels, each behind an UltraSplitter.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl ReportTabControl;
        private TabPage ListTabPage;
        private UltraGrid ListGrid;
        private TabPage Summary1TabPage;
        private TabPage Summary2TabPage;
        private UltraGrid Summary1Grid;
        private ToolStripContainer MasterToolStripContainer;
        private StatusStrip MasterStatusStrip;
        private ToolStripStatusLabel MessageToolStripStatusLabel;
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

        #endregion

        #region 公開メソッド

        /// <summary>
        ///  初期化
        /// </summary>
        public ReportChildWindow()
        {
            // Builds only the controls. Nothing here touches viewModel, so this constructor leaves
            // the form without data until a view model is assigned.
            InitializeComponent();
        }

        /// <summary>初期化</summary>
        /// <param name="viewModel">各種集計子画面用ビューモデル</param>
        public ReportChildWindow(ReportChildViewModel viewModel)
            : this()
        {
            // The view model must be set before the form loads. OnLoad, the binding setup, the
            // grid layout handlers and the Shown handler all dereference it.
            this.viewModel = viewModel;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 各種集計子画面を画面を表示されるときに発生する。
        /// </summary>
        private void ReportChildWindow_Shown(object sender, EventArgs e)
        {
            // Shown fires after OnLoad has bound the grids, so each grid's band already has the
            // Floor, Tenant, Area and GroupKey columns that these header methods look up by key.
            SetListHeader();
            SetSummaryHeader();
            SetCurrencyUnit();
        }

        /// <summary>
        /// サイズの変更を行うときに発生する。
        /// </summary>
        private void ReportChildWindow_SizeChanged(object sender, EventArgs e)
        {
            // Every header and footer splitter on all three pages gets the current form width as
            // its button extent, so the splitter buttons keep spanning the window after each
            // resize.
            ListHeaderSplitter.ButtonExtent = Width;
            ListFootorSplitter.ButtonExtent = Width;
            Summary1HeaderSplitter.ButtonExtent = Width;
            Summary1FootorSplitter.ButtonExtent = Width;
            Summary2HeaderSplitter.ButtonExtent = Width;
            Summary2FootorSplitter.ButtonExtent = Width;
        }

        /// <summary>
        /// [印刷]メニューがクリックされたときに発生する。
        /// </summary>
        private void FilePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item goes through the button handler, so both entry points resolve the
            // target window through ActiveReport in the same way.
            PrintToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// [印刷プレビュー]メニューがクリックされたときに発生する。
        /// </summary>
        private void FilePrintPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares the button's path for the same reason as the print menu item, so preview
            // always reaches the presenter of the active report.
            PrintPreviewToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// The report that the merged tool-strip buttons act on: the active child of the report
        /// window. Mono raises no activation when a child is activated with the mouse, so the merged
        /// buttons may still hold the handlers of another child.
        /// </summary>
        private ReportChildWindow ActiveReport
        {
            // Resolves to this window when there is no MDI parent, when the parent has no active
            // child, or when the active child is another kind of form. Otherwise the active
            // ReportChildWindow is used even if the click reached a different instance.
            get { return (this.MdiParent != null ? this.MdiParent.ActiveMdiChild as ReportChildWindow : null) ?? this; }
        }

        /// <summary>
        /// [印刷]ボタンがクリックされたときに発生する。
        /// </summary>
        private void PrintToolStripButton_Click(object sender, EventArgs e)
        {
            // The presenter is assigned only in OnLoad, so the window resolved here must already
            // have loaded before its presenter can take the print request.
            this.ActiveReport.presenter.Print();
        }

        /// <summary>
        /// [印刷プレビュー]ボタンがクリックされたときに発生する。
        /// </summary>
        private void PrintPreviewToolStripButton_Click(object sender, EventArgs e)
        {
            // Same target resolution as printing. Preview runs on the presenter of whichever
            // report window is active, not necessarily this one.
            this.ActiveReport.presenter.Preview();
        }

        /// <summary>
        /// グリッドの初期化時に発生する。
        /// </summary>
        private void ListGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Presentationレイヤの仕様には、設定方法は未定義のため
            // Presenterで行うとEntLibの設定方法と処理が分離される
            // Utilityで行わないとスキームのデフォルトなどを再現する処理が処理できない
            // Presentationレイヤに処理を書く。
            ColumnsCollection cols = ListGrid.DisplayLayout.Bands[0].Columns;

            // The layout event can fire before the Items list supplies a schema. With no columns,
            // every lookup by key below would fail, so the handler stops and waits for a later
            // layout pass.
            if (cols.Count == 0)
            {
                return;
            }

            // 列の表示/非表示の調整
            cols["OperationTime"].Hidden = viewModel.Appearance.ListOperationTimeHidden;
            // Each visible column follows its own Appearance flag. The three groups below cover
            // the plain, in-time and out-time figures, and each group uses the same five column
            // kinds.
            cols["ElectricEnergy"].Hidden = viewModel.Appearance.ListElectricEnergyHidden;
            cols["Ratio"].Hidden = viewModel.Appearance.ListRatioHidden;
            cols["ChargeAmount"].Hidden = viewModel.Appearance.ListChargeAmountHidden;
            cols["IncludingTax"].Hidden = viewModel.Appearance.ListIncludingTaxHidden;

            // In-time columns mirror the five plain columns with an InTime prefix, and each column
            // has its own ListInTime flag.
            cols["InTimeOperationTime"].Hidden = viewModel.Appearance.ListInTimeOperationTimeHidden;
            cols["InTimeElectricEnergy"].Hidden = viewModel.Appearance.ListInTimeElectricEnergyHidden;
            cols["InTimeRatio"].Hidden = viewModel.Appearance.ListInTimeRatioHidden;
            cols["InTimeChargeAmount"].Hidden = viewModel.Appearance.ListInTimeChargeAmountHidden;
            cols["InTimeIncludingTax"].Hidden = viewModel.Appearance.ListInTimeIncludingTaxHidden;

            // Out-time columns use the same pattern with the OutTime prefix. A column key missing
            // from the Items schema would stop the handler at that line.
            cols["OutTimeOperationTime"].Hidden = viewModel.Appearance.ListOutTimeOperationTimeHidden;
            cols["OutTimeElectricEnergy"].Hidden = viewModel.Appearance.ListOutTimeElectricEnergyHidden;
            cols["OutTimeRatio"].Hidden = viewModel.Appearance.ListOutTimeRatioHidden;
            cols["OutTimeChargeAmount"].Hidden = viewModel.Appearance.ListOutTimeChargeAmountHidden;
            cols["OutTimeIncludingTax"].Hidden = viewModel.Appearance.ListOutTimeIncludingTaxHidden;

            // Runs after the Hidden flags are set, and receives both the columns and the band's
            // summaries.
            SetCurrencyFormat(cols, ListGrid.DisplayLayout.Bands[0].Summaries);
            SetNullText(cols);

            // The band must define a summary keyed Unit. The list grid is the only grid whose
            // handler formats that summary.
            SetTotalFormat(this.ListGrid.DisplayLayout.Bands[0].Summaries["Unit"]);
        }

        /// <summary>
        /// 夜間/休日分割記録用のグリッドの初期化時に発生する。
        /// </summary>
        private void Summary1Grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Presentationレイヤの仕様には、設定方法は未定義のため
            // Presenterで行うとEntLibの設定方法と処理が分離される
            // Utilityで行わないとスキームのデフォルトなどを再現する処理が処理できない
            // Presentationレイヤに処理を書く。
            ColumnsCollection cols = e.Layout.Bands[0].Columns;
            // Same guard as the list grid. Here the band comes from the event's layout rather than
            // from the grid field, but the check serves the same purpose.
            if (cols.Count == 0)
            {
                return;
            }

            // 列の表示/非表示の調整
            cols["OperationTime"].Hidden = viewModel.Appearance.Summary1OperationTimeHidden;
            // Same five-column pattern as the list grid, read from the Summary1 flags, so the two
            // pages can show different column sets.
            cols["ElectricEnergy"].Hidden = viewModel.Appearance.Summary1ElectricEnergyHidden;
            cols["Ratio"].Hidden = viewModel.Appearance.Summary1RatioHidden;
            cols["ChargeAmount"].Hidden = viewModel.Appearance.Summary1ChargeAmountHidden;
            cols["IncludingTax"].Hidden = viewModel.Appearance.Summary1IncludingTaxHidden;

            // In-time columns on the Summary1 page. Each one is independent of the plain column
            // with the same measure.
            cols["InTimeOperationTime"].Hidden = viewModel.Appearance.Summary1InTimeOperationTimeHidden;
            cols["InTimeElectricEnergy"].Hidden = viewModel.Appearance.Summary1InTimeElectricEnergyHidden;
            cols["InTimeRatio"].Hidden = viewModel.Appearance.Summary1InTimeRatioHidden;
            cols["InTimeChargeAmount"].Hidden = viewModel.Appearance.Summary1InTimeChargeAmountHidden;
            cols["InTimeIncludingTax"].Hidden = viewModel.Appearance.Summary1InTimeIncludingTaxHidden;

            // Out-time columns on the Summary1 page, again each with its own flag.
            cols["OutTimeOperationTime"].Hidden = viewModel.Appearance.Summary1OutTimeOperationTimeHidden;
            cols["OutTimeElectricEnergy"].Hidden = viewModel.Appearance.Summary1OutTimeElectricEnergyHidden;
            cols["OutTimeRatio"].Hidden = viewModel.Appearance.Summary1OutTimeRatioHidden;
            cols["OutTimeChargeAmount"].Hidden = viewModel.Appearance.Summary1OutTimeChargeAmountHidden;
            cols["OutTimeIncludingTax"].Hidden = viewModel.Appearance.Summary1OutTimeIncludingTaxHidden;

            // Uses the summaries of Summary1Grid's own band. This keeps currency formatting on
            // this grid apart from the other grids.
            SetCurrencyFormat(cols, Summary1Grid.DisplayLayout.Bands[0].Summaries);
            SetNullText(cols);

            // ソートの抑制設定
            cols["GroupKey1"].SortComparer = new SortCanceller();
        }

        /// <summary>
        /// 各テナント集計用のグリッドの初期化時に発生する。
        /// </summary>
        private void Summary2Grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Presentationレイヤの仕様には、設定方法は未定義のため
            // Presenterで行うとEntLibの設定方法と処理が分離される
            // Utilityで行わないとスキームのデフォルトなどを再現する処理が処理できない
            // Presentationレイヤに処理を書く。
            ColumnsCollection cols = this.Summary2Grid.DisplayLayout.Bands[0].Columns;
            // Guard against a layout pass that comes before the Items schema is known, as on the
            // other two grids.
            if (cols.Count == 0)
            {
                return;
            }

            // 列の表示/非表示の調整
            cols["OperationTime"].Hidden = viewModel.Appearance.Summary2OperationTimeHidden;
            // Summary2 flags drive the same column keys. The Summary2 page therefore needs the
            // same column names in its Items list.
            cols["ElectricEnergy"].Hidden = viewModel.Appearance.Summary2ElectricEnergyHidden;
            cols["Ratio"].Hidden = viewModel.Appearance.Summary2RatioHidden;
            cols["ChargeAmount"].Hidden = viewModel.Appearance.Summary2ChargeAmountHidden;
            cols["IncludingTax"].Hidden = viewModel.Appearance.Summary2IncludingTaxHidden;

            // In-time columns on the Summary2 page.
            cols["InTimeOperationTime"].Hidden = viewModel.Appearance.Summary2InTimeOperationTimeHidden;
            cols["InTimeElectricEnergy"].Hidden = viewModel.Appearance.Summary2InTimeElectricEnergyHidden;
            cols["InTimeRatio"].Hidden = viewModel.Appearance.Summary2InTimeRatioHidden;
            cols["InTimeChargeAmount"].Hidden = viewModel.Appearance.Summary2InTimeChargeAmountHidden;
            cols["InTimeIncludingTax"].Hidden = viewModel.Appearance.Summary2InTimeIncludingTaxHidden;

            // Out-time columns on the Summary2 page.
            cols["OutTimeOperationTime"].Hidden = viewModel.Appearance.Summary2OutTimeOperationTimeHidden;
            cols["OutTimeElectricEnergy"].Hidden = viewModel.Appearance.Summary2OutTimeElectricEnergyHidden;
            cols["OutTimeRatio"].Hidden = viewModel.Appearance.Summary2OutTimeRatioHidden;
            cols["OutTimeChargeAmount"].Hidden = viewModel.Appearance.Summary2OutTimeChargeAmountHidden;
            cols["OutTimeIncludingTax"].Hidden = viewModel.Appearance.Summary2OutTimeIncludingTaxHidden;

            // Formatting and null text are applied after visibility, in the same order as on the
            // other two pages.
            SetCurrencyFormat(cols, Summary2Grid.DisplayLayout.Bands[0].Summaries);
            SetNullText(cols);

            // ソートの抑制設定
            cols["GroupKey1"].SortComparer = new SortCanceller();
        }

        /// <summary>
        /// 外部集計値要求時に発生する。
        /// </summary>
        /// <remarks>
        /// グループ化された集計行に表示する値を提供する。
        /// </remarks>
        private void SummaryGrid_ExternalSummaryValueRequested(object sender, ExternalSummaryValueEventArgs e)
        {
            // Every summary except the GroupKey2 one gets a figure. The GroupKey2 summary falls
            // through to the caption branch below.
            if (e.SummaryValue.Key != "GroupKey2")
            {
                // The figures are the view model's own totals: the page total under the group-by
                // rows, a group's subtotal inside it (keyed by the group's value). The summary key
                // names the property of the total.
                var page = sender == this.Summary1Grid ? viewModel.Summary1Page : viewModel.Summary2Page;
                // Example: a summary keyed ElectricEnergy under the group row whose value is "3F"
                // reads page.SubTotal["3F"].ElectricEnergy. The same key at the top level, where
                // the parent rows are group-by rows, reads page.Total.ElectricEnergy.
                var total = e.SummaryValue.ParentRows.IsGroupByRows
                    ? page.Total
                    : page.SubTotal[((UltraGridGroupByRow)e.SummaryValue.ParentRows.ParentRow).Value.ToString()];
                // The summary key is used as a property name on the total object. Each summary key
                // must match a property of that type.
                e.SummaryValue.SetExternalSummaryValue(ReflectionUtils.GetPropertyValue(e.SummaryValue.Key, total));
                // Returning here keeps the caption assignment below from overwriting the figure
                // just set.
                return;
            }

            // A summary whose parent rows are group-by rows gets the total caption (M502). A
            // summary on an ordinary row collection gets the subtotal caption (M503).
            // Both strings are filled by StoreTotalValue in OnLoad. If this event fires before
            // OnLoad, the label shows null.
            e.SummaryValue.SetExternalSummaryValue(
                e.SummaryValue.ParentRows.IsGroupByRows ? totalValue : subTotalValue);
        }

        /// <summary>
        /// The list's totals are the view model's own (ListPage.Total), read by the summary key.
        /// </summary>
        private void ListGrid_ExternalSummaryValueRequested(object sender, ExternalSummaryValueEventArgs e)
        {
            // The list grid has no group subtotals. Every summary, whatever its position, reads
            // the property named by its key from ListPage.Total.
            e.SummaryValue.SetExternalSummaryValue(ReflectionUtils.GetPropertyValue(e.SummaryValue.Key, viewModel.ListPage.Total));
        }

        /// <summary>
        /// 画面の初期化時にの前に発生する。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, and the presenter is created before binding. The binding
            // steps then read the view model, including ListPage.IsEnergy.
            base.OnLoad(e);
            // Creates the presenter and initializes it before any control is bound to the view
            // model.
            this.InitializePresenter();
            // Binding happens during load, so the grid layout events fire with data and the Shown
            // handler later finds the bound columns.
            this.InitializeBinding();
            // The captions are cached after binding, so any summary request raised during binding
            // sees null captions.
            StoreTotalValue();

            // Generatorから各種集計では使用しない場合はShowメソッド実行する前にVisibelを設定してください
            this.MasterMenuStrip.Visible = this.MasterToolStrip.Visible = false;
        }

        #endregion

        #region 初期化

        /// <summary>
        /// プレゼンターの初期化を行う。
        /// </summary>
        /// <remarks>
        /// インスタンス化・依存性の注入・初期化を行う。
        /// </remarks>
        void InitializePresenter()
        {
            // The presenter receives both this view and the same view model instance the window
            // binds to. The presenter and the bindings therefore share one object.
            this.presenter = new ReportChildPresenter(this, viewModel);
            this.presenter.Initialize();
        }

        #endregion

        #region バインディング

        /// <summary>
        /// 各コントロールのバインドを行う。
        /// </summary>
        /// <remarks>
        /// ビューモデルからのデータバインドを行う。
        /// </remarks>
        void InitializeBinding()
        {
            // The master binding comes first because each page binding uses MasterBindingSource as
            // its data source and reads a member of it.
            this.InitializeMasterBinding();
            this.InitializeListBinding();
            this.InitializeSummary1Binding();
            this.InitializeSummary2Binding();
        }

        /// <summary>
        /// マスターのバインディングの初期化を行う。
        /// </summary>
        void InitializeMasterBinding()
        {
            BindingSource bind = this.MasterBindingSource;

            // The window caption follows the Title property. With OnPropertyChanged and no
            // formatting, the raw string is shown.
            this.DataBindings.Add("Text", bind, "Title", false,
                DataSourceUpdateMode.OnPropertyChanged);

            // All four print and preview commands, menu items and buttons alike, are enabled or
            // disabled together by the single CanPrint value.
            FilePrintToolStripMenuItem.DataBindings.Add("Enabled", bind, "CanPrint", false);
            FilePrintPreviewToolStripMenuItem.DataBindings.Add("Enabled", bind, "CanPrint", false);

            PrintToolStripButton.DataBindings.Add("Enabled", bind, "CanPrint", false);
            PrintPreviewToolStripButton.DataBindings.Add("Enabled", bind, "CanPrint", false);
        }

        /// <summary>
        ///　リスト情報ページのバインディングの初期化を行う。
        /// </summary>
        void InitializeListBinding()
        {
            BindingSource bind = this.ListBindingSource;

            // Chaining to the master source with the DataMember ListPage makes every binding below
            // resolve against the ListPage object of the master's current item.
            this.ListBindingSource.DataSource = this.MasterBindingSource;
            this.ListBindingSource.DataMember = "ListPage";

            // The same ReportName value feeds two title labels, each with a different message
            // passed as the format argument. The IsEnergy and IsRate bindings below decide which
            // of the two is visible.
            this.ListEnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M504));
            this.ListRateReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M512));
            // The energy title and the rate title are shown or hidden independently, by IsEnergy
            // and IsRate respectively.
            this.ListEnergyReportTitleLabel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.ListRateReportTitleLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            // The four header labels show the building name and the period dates with formatting
            // enabled, so each value goes through the binding's formatting before display.
            this.ListBuildingNameLabel.DataBindings.Add("Text", bind, "BuildingName"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.ListBeginDateLabel.DataBindings.Add("Text", bind, "BeginDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.ListEndDateLabel.DataBindings.Add("Text", bind, "EndDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.ListCreatedDateLabel.DataBindings.Add("Text", bind, "CreateDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            // The grid takes its band and columns from the Items list of ListPage. Those are the
            // columns that ListGrid_InitializeLayout and SetListHeader look up by key.
            this.ListGrid.SetDataBinding(bind, "Items", true, true);
            // The in-time and out-time unit prices each get their own message, passed as the
            // format argument.
            this.ListInTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "InTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M507));
            this.ListOutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "OutTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M508));
            // The message is chosen once, when the binding is created, from ListPage.IsEnergy. A
            // later change of IsEnergy does not switch between M516 and M509.
            this.ListOutCrankLabel.DataBindings.AddFormatBinding("Text", bind, "OutCrank"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(viewModel.ListPage.IsEnergy ? MessageID.M516 : MessageID.M509));
            // Same one-time choice for the in-time figure, between M517 and M510.
            this.ListInTimeOutCrankLabel.DataBindings.AddFormatBinding("Text", bind, "InTimeOutCrank"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(viewModel.ListPage.IsEnergy ? MessageID.M517 : MessageID.M510));
            // Same one-time choice for the out-time figure, between M518 and M511.
            this.ListOutTimeOutCrankLabel.DataBindings.AddFormatBinding("Text", bind, "OutTimeOutCrank"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(viewModel.ListPage.IsEnergy ? MessageID.M518 : MessageID.M511));
            // The total panel follows IsEnergy and the rate description follows IsRate, the same
            // split used for the title labels.
            this.ListTotalFlowLayoutPanel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.ListRateDescriptionLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            // Only the list page has this panel. Its visibility comes from VisibleOutCrank.
            this.ListHeaterFlowLayoutPanel.DataBindings.Add("Visible", bind, "VisibleOutCrank"
                , false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        ///　夜間/休日分割情報ページのバインディングの初期化を行う。
        /// </summary>
        void InitializeSummary1Binding()
        {
            // Same structure as the list page binding, aimed at Summary1Page. This page has no
            // OutCrank labels and no panel bound to VisibleOutCrank.
            BindingSource bind = this.Summary1BindingSource;

            this.Summary1BindingSource.DataSource = this.MasterBindingSource;
            this.Summary1BindingSource.DataMember = "Summary1Page";

            // Summary1 uses its own title messages, M505 and M513. The unit-price messages below
            // are shared with the other pages.
            this.Summary1EnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M505));
            this.Summary1RateReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M513));
            // Exactly one of the two titles is expected to show, depending on IsEnergy and IsRate.
            this.Summary1EnergyReportTitleLabel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1RateReportTitleLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            // The header labels bind to the same property names as on the list page, but they
            // resolve against Summary1Page.
            this.Summary1BuildingNameLabel.DataBindings.Add("Text", bind, "BuildingName"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1BeginDateLabel.DataBindings.Add("Text", bind, "BeginDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1EndDateLabel.DataBindings.Add("Text", bind, "EndDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1CreatedDateLabel.DataBindings.Add("Text", bind, "CreateDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            // The grouped grid is bound to Summary1Page.Items. This supplies the GroupKey1 and
            // GroupKey2 columns used by SetSummaryHeader.
            this.Summary1Grid.SetDataBinding(bind, "Items", true, true);
            // The unit-price labels use the same M507 and M508 messages as the list page.
            this.Summary1InTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "InTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M507));
            this.Summary1OutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "OutTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M508));
            // The footer's total panel and rate description follow the page's IsEnergy and IsRate
            // values.
            this.Summary1TotalFlowLayoutPanel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary1RateDescriptionLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        ///　各テナント集計情報ページのバインディングの初期化を行う。
        /// </summary>
        void InitializeSummary2Binding()
        {
            // Mirrors the Summary1 binding, with the DataMember Summary2Page and this page's own
            // controls.
            BindingSource bind = this.Summary2BindingSource;

            this.Summary2BindingSource.DataSource = this.MasterBindingSource;
            this.Summary2BindingSource.DataMember = "Summary2Page";

            // The Summary2 titles use M506 and M514. The rest of the bindings match Summary1.
            this.Summary2EnergyReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M506));
            this.Summary2RateReportTitleLabel.DataBindings.AddFormatBinding("Text", bind, "ReportName"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M514));
            // Title visibility follows the page's IsEnergy and IsRate flags, as on the other
            // pages.
            this.Summary2EnergyReportTitleLabel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2RateReportTitleLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            // The header values resolve against Summary2Page. They can therefore differ from the
            // other pages if the view model gives the pages different values.
            this.Summary2BuildingNameLabel.DataBindings.Add("Text", bind, "BuildingName"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2BeginDateLabel.DataBindings.Add("Text", bind, "BeginDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2EndDateLabel.DataBindings.Add("Text", bind, "EndDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2CreatedDateLabel.DataBindings.Add("Text", bind, "CreateDate"
                , true, DataSourceUpdateMode.OnPropertyChanged);
            // Supplies the Summary2Grid schema that Summary2Grid_InitializeLayout and
            // SetSummaryHeader depend on.
            this.Summary2Grid.SetDataBinding(bind, "Items", true, true);
            // The same unit-price messages as on the other two pages.
            this.Summary2InTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "InTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M507));
            this.Summary2OutTimeUnitPriceLabel.DataBindings.AddFormatBinding("Text", bind, "OutTimeUnitPrice"
                , true, DataSourceUpdateMode.OnPropertyChanged, null, base.MessageManager.GetMessage(MessageID.M508));
            // The footer visibility flags, as on the other pages.
            this.Summary2TotalFlowLayoutPanel.DataBindings.Add("Visible", bind, "IsEnergy"
                , false, DataSourceUpdateMode.OnPropertyChanged);
            this.Summary2RateDescriptionLabel.DataBindings.Add("Visible", bind, "IsRate"
                , false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>リスト情報ページのうち非データ連結でバインディングを行うフッタ項目の初期化を行う。</summary>
        void InitializeListFooter()
        {
            // A plain text assignment rather than a binding. The caption reflects IsEnergy only at
            // the moment this runs, choosing M515 for energy reports and M519 otherwise.
            this.ListOutCrankCaptionLabel.Text = base.MessageManager.GetMessage(viewModel.ListPage.IsEnergy ? MessageID.M515 : MessageID.M519);
        }

        #endregion

        #region ヘッダー
        /// <summary>
        /// 外部集計要求時に使用する値を保存しておく。
        /// </summary>
        void StoreTotalValue()
        {
            // The total caption is used for summaries whose parent rows are group-by rows.
            totalValue = MessageManager.GetMessage(MessageID.M502);
            // The subtotal caption is used for summaries inside a group.
            subTotalValue = MessageManager.GetMessage(MessageID.M503);
        }

        /// <summary>
        /// ヘッダーにリスト情報ページの集計日付区分を設定する。
        /// </summary>
        void SetListHeader()
        {
            // The Floor, Tenant and Area columns must exist in ListPage.Items, or these lookups
            // fail.
            ColumnsCollection cols = this.ListGrid.DisplayLayout.Bands[0].Columns;

            // The captions come from the view model's header at show time. Later changes to the
            // header are not applied to the grid.
            cols["Floor"].Header.Caption = viewModel.ListPage.Header.FloorName;
            cols["Tenant"].Header.Caption = viewModel.ListPage.Header.TenantName;
            cols["Area"].Header.Caption = viewModel.ListPage.Header.AreaName;
        }

        /// <summary>
        /// ヘッダーに夜間/休日分割情報ページと各テナント集計の集計日付区分を設定する。
        /// </summary>
        void SetSummaryHeader()
        {
            // The same helper serves both summary pages. Each grid is paired with its own page
            // view model.
            SetSummaryHeader(this.Summary1Grid, viewModel.Summary1Page);
            SetSummaryHeader(this.Summary2Grid, viewModel.Summary2Page);
        }

        /// <summary>
        /// 夜間/休日分割情報ページと各テナント集計の集計日付区分を設定する。
        /// </summary>
        void SetSummaryHeader(UltraGrid grid, SummaryPageViewModel page)
        {
            // Both summary grids must expose the GroupKey1 and GroupKey2 columns.
            ColumnsCollection cols = grid.DisplayLayout.Bands[0].Columns;

            // Example: if the header's GroupName1 is "Floor", the GroupKey1 column header reads
            // "Floor" on that page only.
            cols["GroupKey1"].Header.Caption = page.Header.GroupName1;
            cols["GroupKey2"].Header.Caption = page.Header.GroupName2;
        }
        #endregion
    }
}
