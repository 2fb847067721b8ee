/*
 * Builds the data for one report when constructed: list data from ListDataCreator for a system
 * setting and an output condition, then summaries 1 and 2 computed from that list data, each
 * wrapped in a page view model, plus an appearance view model. Every lookup of the domain system
 * setting goes through DomainContext.Parameter using the view model's Guid. PrintDocument builds a
 * new print document from the same list data each time it is read. Title is the one mutable
 * property and raises a change notification.
 */
namespace Midarel.RCS.ViewModels
{
    using System.Drawing.Printing;
    using Midarel.RCS.Models.Documents;
    using Midarel.RCS.Models.Documents.Data;
    using Midarel.RCS.Preferences;

    /// <summary>
    /// 帳票のデータを持つ画面項目を保持します。
    /// </summary>
    public class ReportChildViewModel : ViewModelBase
    {
        #region Fields

        private string title;
        private SystemSettingViewModel systemSetting;
        private IOutputCondition outputCondition;
        /// <summary>
        /// Computed once in the constructor and shared by the list page, both summary pages and
        /// every generated print document.
        /// </summary>
        private IListData listData;
        private ListPageViewModel listPage;
        private SummaryPageViewModel summary1Page;
        private SummaryPageViewModel summary2Page;
        private ReportAppearanceViewModel appearance;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="ReportChildViewModel"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="outputCondition">出力条件</param>
        public ReportChildViewModel(SystemSettingViewModel systemSetting, IOutputCondition outputCondition)
        {
            this.systemSetting = systemSetting;
            this.outputCondition = outputCondition;
            // Must come before the summary pages, which are computed from this list data.
            this.listData = CreateListData(systemSetting, outputCondition);
            this.appearance = new ReportAppearanceViewModel(systemSetting);
            this.listPage = new ListPageViewModel(this.listData);
            // Summary numbers 1 and 2 are passed to SummaryDataCreator to produce the two summary
            // pages.
            this.summary1Page = new SummaryPageViewModel(CreateSummaryData(this.listData, systemSetting, 1));
            this.summary2Page = new SummaryPageViewModel(CreateSummaryData(this.listData, systemSetting, 2));
        }

        #endregion

        #region Properties

        /// <summary>
        /// 帳票の表題を取得または設定します。
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// 印刷が可能かどうかを取得します。
        /// </summary>
        public bool CanPrint
        {
            // Checks installed printers each time it is read; false when none are installed.
            get { return PrinterSettings.InstalledPrinters.Count > 0; }
        }

        /// <summary>
        /// 一覧ページのデータを取得します。
        /// </summary>
        public ListPageViewModel ListPage
        {
            get
            {
                return this.listPage;
            }
        }

        /// <summary>
        /// 集計１ページのデータを取得します。
        /// </summary>
        public SummaryPageViewModel Summary1Page
        {
            get
            {
                return this.summary1Page;
            }
        }

        /// <summary>
        /// 集計２ページのデータを取得します。
        /// </summary>
        public SummaryPageViewModel Summary2Page
        {
            get
            {
                return this.summary2Page;
            }
        }

        /// <summary>
        /// 帳票の外観設定の項目を取得します。
        /// </summary>
        public ReportAppearanceViewModel Appearance
        {
            get
            {
                return this.appearance;
            }
        }

        /// <summary>
        /// 印刷ドキュメントを取得します。
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                // Each read creates a new generator and a new PrintDocument.
                PrintDocumentGenerator generator = new PrintDocumentGenerator();
                return generator.Generate(this.listData, DomainContext.Parameter.GetSystemSetting(this.systemSetting.Guid));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// リストデータ作成
        /// </summary>
        /// <param name="systemSetting">システム設定View Model</param>
        /// <param name="outputCondition">出力条件</param>
        /// <returns>リストデータ返却</returns>
        protected static IListData CreateListData(SystemSettingViewModel systemSetting, IOutputCondition outputCondition)
        {
            ListDataCreator listDataCreator = new ListDataCreator();
            // Looks up the domain setting by Guid, and its DataDirectory is passed on as the data
            // source.
            var target = DomainContext.Parameter.GetSystemSetting(systemSetting.Guid);
            return listDataCreator.Create(target, outputCondition, target.DataDirectory);
        }

        private static ISummaryData CreateSummaryData(IListData baseData, SystemSettingViewModel systemSetting, int summaryNo)
        {
            SummaryDataCreator creator = new SummaryDataCreator();
            var target = DomainContext.Parameter.GetSystemSetting(systemSetting.Guid);
            // The summary is computed from the list data already built, not read again from the
            // data directory.
            return creator.Create(baseData, target, summaryNo);
        }
        #endregion
    }
}
