/*
 * Holds the shared state of one calculation run: the reporting period, building name, definition
 * collections, the RPT, WHM and HET report data, intermediate apportioning values and result
 * collections. ReportFileManager replaces the report collections and reads AcMapSmms. The lookup
 * collections find entries by BinarySearch through their GetEntity methods, so their contents are
 * expected to be sorted. Every collection and entity field starts as a new empty instance, so its
 * getter returns a non-null object unless a setter assigns null.
 */
using System;
using VALRIVIA.Framework;

namespace Midarel.RCS.Entity
{
	/// <summary>
	/// 計算処理用エンティティクラス
	/// </summary>
	public class CalculateDataEntity
	{
		/// <summary> 集計日 </summary>
		private DateTime _startDate;
		/// <summary>集計日を取得または設定します。</summary>
		public DateTime StartDate
		{
			// Defaults to DateTime.MinValue until assigned, and nothing here checks it against
			// FinalDate.
			get { return _startDate; }
			set { _startDate = value; }
		}

		/// <summary> 集計終了日時 </summary>
		private DateTime _finalDate;
		/// <summary>集計終了日時を取得または設定します。</summary>
		public DateTime FinalDate
		{
			get { return _finalDate; }
			set { _finalDate = value; }
		}

		/// <summary> ビル名称 </summary>
		private string _buildingName;
		/// <summary>ビル名称を取得または設定します。</summary>
		public string BuildingName
		{
			// Not initialized, so this returns null until set, unlike the collection properties,
			// which start as empty instances.
			get { return _buildingName; }
			set { _buildingName = value; }
		}

		/// <summary> GC0名称エンティティコレクション </summary>
		private GroupNameEntity _groupNames = new GroupNameEntity();
		/// <summary>GC0名称エンティティコレクションを取得または設定します。</summary>
		public GroupNameEntity GroupNames
		{
			get { return _groupNames; }
			set { _groupNames = value; }
		}

		/// <summary> RPTエンティティコレクション </summary>
		private RptCollection _rptFile = new RptCollection();
		/// <summary>RPTエンティティコレクションを取得または設定します。</summary>
		public RptCollection RptFile
		{
			// ReportFileManager.SetRptData assigns a freshly built, sorted RptCollection here
			// instead of adding to the existing one, so a reference taken earlier keeps the old
			// rows.
			get { return _rptFile; }
			set { _rptFile = value; }
		}

		/// <summary> WHMエンティティコレクション </summary>
		private WhmCollection _whmFile = new WhmCollection();
		/// <summary>WHMエンティティコレクションを取得または設定します。</summary>
		public WhmCollection WhmFile
		{
			// Replaced whole by ReportFileManager.SetWhmData in the same way as RptFile.
			get { return _whmFile; }
			set { _whmFile = value; }
		}

		/// <summary> HETエンティティコレクション </summary>
		private HetCollection _hetFile = new HetCollection();
		/// <summary>HETエンティティコレクションを取得または設定します。</summary>
		public HetCollection HetFile
		{
			// Replaced by ReportFileManager.SetHetData only when AcMapSmms is true; otherwise the
			// HET file is skipped and this keeps its previous collection.
			get { return _hetFile; }
			set { _hetFile = value; }
		}

		/// <summary> 階名エンティティコレクション </summary>
		private FloorNameCollection _floorNameDef = new FloorNameCollection();
		/// <summary>階名エンティティコレクションを取得または設定します。</summary>
		public FloorNameCollection FloorNameDef
		{
			get { return _floorNameDef; }
			set { _floorNameDef = value; }
		}

		/// <summary> テナント名エンティティコレクション </summary>
		private TenantNameCollection _tenantNameDef = new TenantNameCollection();
		/// <summary>テナント名エンティティコレクションを取得または設定します。</summary>
		public TenantNameCollection TenantNameDef
		{
			get { return _tenantNameDef; }
			set { _tenantNameDef = value; }
		}

		/// <summary> エリア名エンティティコレクション </summary>
		private AreaNameCollection _areaNameDef = new AreaNameCollection();
		/// <summary>エリア名エンティティコレクションを取得または設定します。</summary>
		public AreaNameCollection AreaNameDef
		{
			get { return _areaNameDef; }
			set { _areaNameDef = value; }
		}

		/// <summary> 空調機名エンティティコレクション </summary>
		private AcNameCollection _acNameDef = new AcNameCollection();
		/// <summary>空調機名エンティティコレクションを取得または設定します。</summary>
		public AcNameCollection AcNameDef
		{
			get { return _acNameDef; }
			set { _acNameDef = value; }
		}

		/// <summary> 空調機マッピングエンティティコレクション </summary>
		private AcMapCollection _acMapDef = new AcMapCollection();
		/// <summary>空調機マッピングエンティティコレクションを取得または設定します。</summary>
		public AcMapCollection AcMapDef
		{
			// AcMapCollection.GetEntity binary-searches by No, so a collection assigned here must
			// already be sorted ascending by No or lookups can miss and return null.
			get { return _acMapDef; }
			set { _acMapDef = value; }
		}

		/// <summary> 空調機GC0紐付けエンティティコレクション </summary>
		private AcGroupCollection _acGroupDef = new AcGroupCollection();
		/// <summary>空調機GC0紐付けエンティティコレクションを取得または設定します。</summary>
		public AcGroupCollection AcGroupDef
		{
			// AcGroupCollection.GetEntity also binary-searches by No, so the same ascending-No
			// order is required.
			get { return _acGroupDef; }
			set { _acGroupDef = value; }
		}

		/// <summary> 室外機群エンティティコレクション </summary>
		private OutGroupCollection _outGroupDef = new OutGroupCollection();
		/// <summary>室外機群エンティティコレクションを取得または設定します。</summary>
		public OutGroupCollection OutGroupDef
		{
			get { return _outGroupDef; }
			set { _outGroupDef = value; }
		}

		/// <summary> 電力会社配線エンティティコレクション </summary>
		private WhmChanelCollection _whmChanelDef = new WhmChanelCollection();
		/// <summary>電力会社配線エンティティコレクションを取得または設定します。</summary>
		public WhmChanelCollection WhmChanelDef
		{
			get { return _whmChanelDef; }
			set { _whmChanelDef = value; }
		}

		/// <summary> 電力会社マッピングエンティティコレクション </summary>
		private WhmMapCollection _whmMapDef = new WhmMapCollection();
		/// <summary>電力会社マッピングエンティティコレクションを取得または設定します。</summary>
		public WhmMapCollection WhmMapDef
		{
			get { return _whmMapDef; }
			set { _whmMapDef = value; }
		}

		/// <summary> 外気処理マッピングエンティティコレクション </summary>
		private WhmOutMapCollection _whmOutMapDef = new WhmOutMapCollection();
		/// <summary>外気処理マッピングエンティティコレクションを取得または設定します。</summary>
		public WhmOutMapCollection WhmOutMapDef
		{
			get { return _whmOutMapDef; }
			set { _whmOutMapDef = value; }
		}

		/// <summary> 按分名称エンティティコレクション </summary>
		private AnbunNameCollection _anbunNameDef = new AnbunNameCollection();
		/// <summary>按分名称エンティティコレクションを取得または設定します。</summary>
		public AnbunNameCollection AnbunNameDef
		{
			get { return _anbunNameDef; }
			set { _anbunNameDef = value; }
		}

		/// <summary> 按分マッピングエンティティコレクション </summary>
		private AnbunMapCollection _anbunMapDef = new AnbunMapCollection();
		/// <summary>按分マッピングエンティティコレクションを取得または設定します。</summary>
		public AnbunMapCollection AnbunMapDef
		{
			get { return _anbunMapDef; }
			set { _anbunMapDef = value; }
		}

		/// <summary> 按分GC0名称エンティティコレクション </summary>
		private AnbunInNumCollection _anbunInNumDef = new AnbunInNumCollection();
		/// <summary>按分GC0名称エンティティコレクションを取得または設定します。</summary>
		public AnbunInNumCollection AnbunInNumDef
		{
			get { return _anbunInNumDef; }
			set { _anbunInNumDef = value; }
		}

		/// <summary> 実火熱按分エンティティコレクション </summary>
		private AnbunInRatedCollection _anbunInRatedDef = new AnbunInRatedCollection();
		/// <summary>実火熱按分エンティティコレクションを取得または設定します。</summary>
		public AnbunInRatedCollection AnbunInRatedDef
		{
			get { return _anbunInRatedDef; }
			set { _anbunInRatedDef = value; }
		}

		/// <summary> 空調機テナントマッピングエンティティコレクション </summary>
		private AcAnbunMapCollection _acAnbunMapDef = new AcAnbunMapCollection();
		/// <summary>空調機テナントマッピングエンティティコレクションを取得または設定します。</summary>
		public AcAnbunMapCollection AcAnbunMapDef
		{
			// AcAnbunMapCollection.GetEntity binary-searches by No too; with throwException true,
			// a missing No raises NullSettingException instead of returning null.
			get { return _acAnbunMapDef; }
			set { _acAnbunMapDef = value; }
		}

		/// <summary> 室外機群個別に計算した係数合計値エンティティコレクション </summary>
		private AnbunTotalCollection _anbunTotalCollection = new AnbunTotalCollection();
		/// <summary>室外機群個別に計算した係数合計値エンティティコレクションを取得または設定します。</summary>
		public AnbunTotalCollection AnbunTotalCollection
		{
			// SetAnbunTotal adds to the total of an existing local server, interface and line key
			// and re-sorts after each new key. GetAnbunTotal returns -1 for an absent key, so a
			// missing group reads as -1, not 0.
			get { return _anbunTotalCollection; }
			set { _anbunTotalCollection = value; }
		}

		/// <summary> 按分後集計用のエンティティ </summary>
		private SumAnbunEntity _sumAnbun = new SumAnbunEntity();
		/// <summary>按分後集計用のエンティティを取得します。</summary>
		public SumAnbunEntity SumAnbun
		{
			// There is no setter, so the instance created with this entity is the only one, and
			// callers change it in place.
			get { return _sumAnbun; }
		}

		/// <summary> 電力会社配線情報エンティティ </summary>
		private OutCrankEntity _outCrank = new OutCrankEntity();
		/// <summary>電力会社配線情報エンティティを取得または設定します。</summary>
		public OutCrankEntity OutCrank
		{
			// OutCrank and OutCrankTotal are separate OutCrankEntity instances, so assigning or
			// changing one leaves the other unchanged.
			get { return _outCrank; }
			set { _outCrank = value; }
		}

		/// <summary> 電力会社配線情報合計エンティティ </summary>
		private OutCrankEntity _outCrankTotal = new OutCrankEntity();
		/// <summary>電力会社配線情報合計エンティティを取得または設定します。</summary>
		public OutCrankEntity OutCrankTotal
		{
			get { return _outCrankTotal; }
			set { _outCrankTotal = value; }
		}

		/// <summary> 按分比用のエンティティコレクション </summary>
		private RatioAnbunCollection _ratioAnbunCollection = new RatioAnbunCollection();
		/// <summary>按分比用のエンティティコレクションを取得または設定します。</summary>
		public RatioAnbunCollection RatioAnbunCollection
		{
			get { return _ratioAnbunCollection; }
			set { _ratioAnbunCollection = value; }
		}

		/// <summary> 結果格納用のエンティティコレクション </summary>
		private ResultCollection _resultCollection = new ResultCollection();
		/// <summary>結果格納用のエンティティコレクションを取得または設定します。</summary>
		public ResultCollection ResultCollection
		{
			// ResultCollection and ResultTotalCollection are distinct instances of the same type,
			// so writing to one leaves the other unchanged.
			get { return _resultCollection; }
			set { _resultCollection = value; }
		}

		/// <summary> 電力会社計算用の結果エンティティコレクション </summary>
		private ResultCollection _resultTotalCollection = new ResultCollection();
		/// <summary>電力会社計算用の結果エンティティコレクションを取得または設定します。</summary>
		public ResultCollection ResultTotalCollection
		{
			get { return _resultTotalCollection; }
			set { _resultTotalCollection = value; }
		}

		/// <summary> 月報用のエンティティコレクション </summary>
		private MonthlyResultCollection _monthlyResultCollection = new MonthlyResultCollection();
		/// <summary>月報用のエンティティコレクションを取得または設定します。</summary>
		public MonthlyResultCollection MonthlyResultCollection
		{
			get { return _monthlyResultCollection; }
			set { _monthlyResultCollection = value; }
		}

		/// <summary>
		/// Defaults to false, and while it is false ReportFileManager.Read returns without reading
		/// the HET file.
		/// </summary>
		private bool _acMapSmms;
		/// <summary>空調機マッピングファイルを使用するかどうか</summary>
		public bool AcMapSmms
		{
			get { return _acMapSmms; }
			set { _acMapSmms = value; }
		}

		/// <summary>
		/// Defaults to false like the other flag.
		/// </summary>
		private bool _whmMapSmmsi;
		/// <summary>集計データのマッピングファイルを使用するかどうか</summary>
		public bool WhmMapSmmsi
		{
			get { return _whmMapSmmsi; }
			set { _whmMapSmmsi = value; }
		}
	}
}
