using System;
using System.Collections.Generic;
using System.Linq;
using Midarel.RCS.Extensions;
using Midarel.RCS.Preferences;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// 集計表出力データにアクセスし、集計表出力データを保持するクラス
    /// </summary>
    public class SummaryData : ISummaryData
    {
        /// <summary>
        /// The list data is the single source; every report field not computed here is passed
        /// through from it.
        /// </summary>
        private readonly IListData baseData;
        private readonly SystemSetting systemSetting;
        private ISummaryHeader header;
        private IEnumerable<ISummaryItemData> items;
        private IDictionary<string, IItemData> subtotal;
        private ITotalData total;

        /// <summary>
        /// <see cref="SummaryData"/> オブジェクトを初期化する。
        /// </summary>
        /// <param name="baseData">集計表の元となるデータ</param>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="summaryNo">集計表の No</param>
        public SummaryData(IListData baseData, SystemSetting systemSetting, int summaryNo)
        {
            // Only summary tables 1 and 2 exist; any other number is rejected here as well as in
            // SummaryDataCreator.
            if (summaryNo != 1 && summaryNo != 2)
            {
                throw new ArgumentException($"{summaryNo} は存在しない集計表の No です。", nameof(summaryNo));
            }

            this.baseData = baseData;
            this.systemSetting = systemSetting;
            No = summaryNo;
        }

        /// <summary>
        /// 集計表の No を取得する。
        /// </summary>
        /// <remarks>
        /// 1: 集計表1
        /// 2: 集計表2
        /// </remarks>
        public int No { get; private set; }

        /// <summary>
        /// 期間集計結果の集計単位を取得する。
        /// </summary>
        public DivideResult ResultType => systemSetting.Divide.Result;

        /// <summary>
        /// 建物名を取得する。
        /// </summary>
        public string BuildingName => baseData.BuildingName;

        /// <summary>
        /// 帳票の表題を取得する。
        /// </summary>
        public string ReportName => baseData.ReportName;

        /// <summary>
        /// 集計期間の始期を取得する。
        /// </summary>
        public string BeginDate => baseData.BeginDate;

        /// <summary>
        /// 集計期間の終期を取得する。
        /// </summary>
        public string EndDate => baseData.EndDate;

        /// <summary>
        /// 作成日を取得する。
        /// </summary>
        public string CreateDate => baseData.CreateDate;

        /// <summary>
        /// 集計表のヘッダを取得する。
        /// </summary>
        public ISummaryHeader Header
            => header ?? (header = new SummaryHeader(baseData.Header, systemSetting, No));

        /// <summary>
        /// 集計ごとの集計表の集計値を取得する。
        /// </summary>
        /// <remarks>
        /// No = 1: 用途分類・部門コード別集計表第1集計表
        /// No = 2: 用途分類・部門コード別集計表第2集計表
        /// </remarks>
        public IEnumerable<ISummaryItemData> Items
            => items ?? (items = CreateItemData());

        /// <summary>
        /// 「区分(用途分類)」ごとの小計値を取得する。
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <item>
        /// <term>KeyName</term>
        /// <description>用途分類名</description>
        /// </item>
        /// </list>
        /// <list type="bullet">
        /// <item>
        /// <term>
        /// No = 1: 用途分類・部門コード別集計表第1集計表
        /// No = 2: 用途分類・部門コード別集計表第2集計表
        /// </term>
        /// <description>用途分類（部門コードが関連付けられているもの）計</description>
        /// </item>
        /// <item>
        /// <term>No = 1 : 用途分類・部門コード別集計表第1集計表</term>
        /// <description>用途分類（部門コードが未登録のもの）計</description>
        /// </item>
        /// <item>
        /// <term>No = 2 : 用途分類・部門コード別集計表第2集計表</term>
        /// <description>用途分類（部門コードのないもの）計</description>
        /// </item>
        /// </list>
        /// </remarks>
        public IDictionary<string, IItemData> Subtotal
            => subtotal ?? (subtotal = CreateSubTotal());

        /// <summary>
        /// 集計表の合計値を取得する。
        /// </summary>
        /// <remarks>
        /// No = 1: 用途分類・部門コード別集計表第1集計表
        /// No = 2: 用途分類・部門コード別集計表第2集計表
        /// </remarks>
        public ITotalData Total
            => total ?? (total = new TotalData(systemSetting, Items));

        /// <summary>
        /// 使用電力量(計量器)に関する表示項目を取得する。
        /// </summary>
        public IMeterTotal Meter => baseData.Meter;

        /// <summary>
        /// 金額表示用の通貨記号を取得する。
        /// </summary>
        public string Currency => baseData.Currency;

        /// <summary>
        /// 電力料金の単価(昼間時間帯)を取得する。
        /// </summary>
        public float InTimeUnitPrice => baseData.InTimeUnitPrice;

        /// <summary>
        /// 電力料金の単価(夜間時間帯)を取得する。
        /// </summary>
        public float OutTimeUnitPrice => baseData.OutTimeUnitPrice;

        /// <summary>
        /// 集計表において、出庫クランクを表示すべきかどうかを示す値を取得する。
        /// </summary>
        public bool AvailableOutCrank => baseData.AvailableOutCrank;

        /// <summary>
        /// Rows with Classification None never reach the summary. Grouping uses SummaryGroup
        /// equality and ordering, so SummaryGroup must implement both consistently.
        /// </summary>
        private IEnumerable<ISummaryItemData> CreateItemData()
        {
            // The query is deferred and cached unmaterialised, so every enumeration of Items
            // regroups baseData.Items and builds new SummaryItemData objects.
            return from item in baseData.Items
                   where item.Classification != SummaryClassification.None
                   group item by new SummaryGroup(item, systemSetting, No) into g
                   orderby g.Key
                   select new SummaryItemData(systemSetting, g);
        }

        /// <summary>
        /// Subtotals key on GroupKey1 only, so rows that differ in GroupKey2 fold into one
        /// subtotal. ToDictionary throws if two groups produce the same key, which GroupBy
        /// prevents.
        /// </summary>
        private IDictionary<string, IItemData> CreateSubTotal()
        {
            // ToList fixes each group's rows so the subtotal does not re-enumerate the deferred
            // Items query.
            return Items.GroupBy(item => item.GroupKey1).ToDictionary(
                g => g.Key,
                g => (IItemData)new TotalData(systemSetting, g.ToList()));
        }
    }
}
