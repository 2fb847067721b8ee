/*
 * Builds the data for one list-style report from files in a single data directory, selected by an
 * output condition and shaped by the system setting. Each expensive value (building name, header,
 * items, total, meter data, the out-crank flag) is loaded on first read and then cached in a
 * field, so later reads return the same object. Items and meter data both start from the
 * intermediate records kept in sourceRecords. Total is built over Items, so reading Total first
 * also loads the items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Midarel.RCS.Models.Calculater;
using Midarel.RCS.Models.Def;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;
using TimeZone = Midarel.RCS.Preferences.TimeZone;

namespace Midarel.RCS.Models.Documents.Data
{
    /// <summary>
    /// リスト形式出力データにアクセスし、リスト形式出力データを保持するクラス。
    /// </summary>
    public class ListData : IListData
    {
        private readonly SystemSetting systemSetting;
        private readonly IOutputCondition condition;
        private readonly string dataDirectory;
        /// <summary>
        /// Only passed on to ListItemDataCreator when the items are built.
        /// </summary>
        private readonly DisplayDivisionManager divisionManager;

        /// <summary>
        /// Backing fields for the lazily loaded properties; null means the value has not been
        /// loaded yet.
        /// </summary>
        private string buildingName;
        /// <summary>
        /// Stays null until CreateDate is first read, then keeps that moment so every later read
        /// shows the same date.
        /// </summary>
        private DateTime? createDate;
        private ListHeader header;
        /// <summary>
        /// Holds a deferred LINQ query over the intermediate files rather than loaded records, so
        /// each enumeration reads the files again through DivideResultFile.
        /// </summary>
        private IEnumerable<Midarel.RCS.Models.Calculater.DivideResult> sourceRecords;
        private IEnumerable<IListItemData> items;
        private TotalData total;
        private MeterTotal meter;
        /// <summary>
        /// Nullable so that a computed false is cached as well as true; only null means Items has
        /// not been checked yet.
        /// </summary>
        private bool? availableOutCrank;

        /// <summary>
        /// <see cref="ListData"/> の新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="systemSetting">システム設定</param>
        /// <param name="condition">抽出条件等</param>
        /// <param name="dataDirectory">データディレクトリ</param>
        /// <param name="divisionManager"><see cref="DisplayDivisionManager"/> オブジェクト</param>
        public ListData(SystemSetting systemSetting, IOutputCondition condition,
            string dataDirectory, DisplayDivisionManager divisionManager)
        {
            this.systemSetting = systemSetting;
            this.condition = condition;
            this.dataDirectory = dataDirectory;
            this.divisionManager = divisionManager;
        }

        /// <inheritdoc/>
        public Midarel.RCS.Preferences.DivideResult ResultType => systemSetting.Divide.Result;

        /// <inheritdoc/>
        public string BuildingName => buildingName ?? (buildingName = LoadBuildingName());

        /// <inheritdoc/>
        public string ReportName => ReportGodparent.GetName(condition);

        /// <inheritdoc/>
        public string BeginDate =>
            condition.BeginDate.ToString(DomainContext.DefaultSetting.GetDateFormat(this.systemSetting.Calendar.DateFormat, false, false, false, false, false, 0)) +
            condition.BeginReadingRange.ToAdditionalRangeString(condition.Type == DocumentType.Manually);

        /// <inheritdoc/>
        public string EndDate =>
            condition.EndDate.ToString(DomainContext.DefaultSetting.GetDateFormat(this.systemSetting.Calendar.DateFormat, false, false, false, false, false, 0)) +
            condition.EndReadingRange.ToAdditionalRangeString(condition.Type == DocumentType.Manually);

        /// <inheritdoc/>
        public string CreateDate
        {
            get
            {
                createDate = createDate ?? DateTime.Now;
                return createDate.Value.ToString(DomainContext.DefaultSetting.GetDateFormat(this.systemSetting.Calendar.DateFormat, false, false, false, false, false, 0));
            }
        }

        /// <inheritdoc/>
        public DateTime TargetYearMonth =>
            new DateTime(condition.EndDate.Year, condition.EndDate.Month, 1);

        /// <inheritdoc/>
        public IListHeader Header => header ?? (header = new ListHeader(systemSetting, this.dataDirectory));

        /// <inheritdoc/>
        public IEnumerable<IListItemData> Items => items ?? (items = LoadItemData());

        /// <inheritdoc/>
        public ITotalData Total => total ?? (total = new TotalData(systemSetting, Items));

        /// <inheritdoc/>
        public IMeterTotal Meter => meter ?? (meter = LoadMeterData());

        /// <inheritdoc/>
        public string Currency => DomainContext.DefaultSetting.GetCurrencyUnitOr(systemSetting.Currncy.PrimaryCurrency);

        /// <inheritdoc/>
        public float InTimeUnitPrice => systemSetting.ChargeAmounts.First(
            c => c.Time == TimeZone.InTime).UnitPrice;

        /// <inheritdoc/>
        public float OutTimeUnitPrice => systemSetting.ChargeAmounts.First(
            c => c.Time == TimeZone.OutTime).UnitPrice;

        /// <inheritdoc/>
        public bool AvailableOutCrank
            => availableOutCrank ?? (availableOutCrank = Items.Any(d => d.AvailableOutCrank)).Value;

        /// <summary>
        /// Uses the path from the BuildingName setting if that file exists, otherwise the path from
        /// OldBuildingName, which is read without an existence check.
        /// </summary>
        private string LoadBuildingName()
        {
            string filePath = CreateFilePath("BuildingName");
            if (!File.Exists(filePath))
            {
                filePath = CreateFilePath("OldBuildingName");
            }

            // The reader is given the system and server type from the setting before it reads the
            // file.
            var reader = new BuildingNameFile(systemSetting.SystemType, systemSetting.ServerType);
            return reader.Read(filePath);
        }

        /// <summary>
        /// Builds the source query on the first call only and returns the same query to both
        /// LoadItemData and LoadMeterData.
        /// </summary>
        private IEnumerable<Midarel.RCS.Models.Calculater.DivideResult> LoadSourceRecords()
        {
            if (sourceRecords == null)
            {
                var reader = new DivideResultFile();
                var creator = new IntermediateTargetsCreator();

                // IntermediateTargetsCreator chooses the intermediate file names for the condition
                // and the operation-time-only setting. Each name is read as one record only when
                // the query is enumerated.
                sourceRecords = from name in creator.Create(dataDirectory, condition, systemSetting.IsOnlyOperationTime)
                                select reader.Read(dataDirectory, name.Name);
            }

            return sourceRecords;
        }

        /// <summary>
        /// Turns the source records into list rows, passing divisionManager along.
        /// </summary>
        private IEnumerable<IListItemData> LoadItemData()
        {
            var itemDataCreator = new ListItemDataCreator();
            return itemDataCreator.Create(LoadSourceRecords(), systemSetting, dataDirectory, divisionManager);
        }

        /// <summary>
        /// Meter rows come from the same source records as the list rows and are wrapped in a
        /// MeterTotal.
        /// </summary>
        private MeterTotal LoadMeterData()
        {
            var itemDataCreator = new MeterItemDataCreator();
            return new MeterTotal(itemDataCreator.Create(LoadSourceRecords(), systemSetting, dataDirectory));
        }

        /// <summary>
        /// Looks up a file name in the application settings by key and joins it to the data
        /// directory.
        /// </summary>
        private string CreateFilePath(string settingKey)
        {
            return Path.Combine(dataDirectory, ApplicationUtility.GetApplicationSetting(settingKey));
        }
    }
}
