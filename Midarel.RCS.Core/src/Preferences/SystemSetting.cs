/*
 * Settings for one building: connection, schedules, backup and data folders, report options,
 * charges and pass-data output. They are serialized with DataContractSerializer as part of
 * Parameter. InitializeFields sets every default and runs both in the constructor and before
 * deserialization, so members missing from a stored file keep their defaults and stored members
 * replace them. TempDirectory, Software, Group and the computed flags are not data members, so
 * they are never saved and are rebuilt on every load. Parameter.GetSystemSetting finds a building
 * by its Guid.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using VALRIVIA.Framework.Net;
using Midarel.RCS.Extensions;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// 各建屋ごとに設定する内容
    /// </summary>
    [DataContract(Namespace = "")]
    public class SystemSetting : INetDevice
    {
        #region Serialization

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemSetting()
        {
            // Each new instance gets a fresh Guid from InitializeFields, so two newly created
            // settings never share a key.
            InitializeFields();
        }

        #endregion

        /// <summary>
        /// 建屋名を取得、設定します。
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 建屋種別を取得、設定します。
        /// </summary>
        [DataMember]
        public SystemTypes SystemType { get; set; }

        /// <summary>
        /// サーバーの識別番号を取得、設定します。
        /// </summary>
        [DataMember]
        public int ServerNo { get; set; }

        /// <summary>
        /// サーバーの種別を取得、設定します。
        /// </summary>
        [DataMember]
        public ServerTypes ServerType { get; set; }

        /// <summary>
        /// 接続方式種別を取得、設定します。
        /// </summary>
        [DataMember]
        public ConnectionMethodType ConnectionType { get; set; }

        /// <summary>
        /// アドレスを取得、設定する。
        /// </summary>
        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// 手動ダウンロード時の実行時刻設定を取得、設定します。
        /// </summary>
        [DataMember]
        public string ScheduleTime { get; set; }

        /// <summary>
        /// 手動ダウンロード時の実行日設定を取得、設定します。
        /// </summary>
        [DataMember]
        public int ScheduleDay { get; set; }

        /// <summary>
        /// データベースを自動バックアップするか否かを取得、設定します。
        /// </summary>
        [DataMember]
        public bool AutoBackup { get; set; }

        /// <summary>
        /// バックアップファイルの保存先を取得、設定します。
        /// </summary>
        [DataMember]
        public string BackupDirectory { get; set; }

        /// <summary>
        /// バックアップの頻度設定を取得、設定します。
        /// </summary>
        [DataMember]
        public BackupSettings BackupSchedule { get; private set; }

        /// <summary>
        /// データを自動ダウンロードするか否かを取得、設定します。
        /// </summary>
        [DataMember]
        public bool AutoDownload { get; set; }

        /// <summary>
        /// データの保存先を取得、設定します。
        /// </summary>
        [DataMember]
        public string DataDirectory { get; set; }

        /// <summary>
        /// 帳票の保存先を取得、設定します。
        /// </summary>
        [DataMember]
        public string ReportDirectory { get; set; }

        /// <summary>
        /// 手動ダウンロードの実行時刻を取得、設定します。
        /// </summary>
        [DataMember]
        public string DownloadStartTime { get; set; }

        /// <summary>
        /// 直近に反映した切換機のデータの最終更新日時を取得、設定します。
        /// </summary>
        [DataMember]
        public DateTime LatestDownloadTime { get; set; }

        /// <summary>
        /// 直近にバックアップした日時を取得、設定します。
        /// </summary>
        [DataMember]
        public DateTime LatestBackupTime { get; set; }

        /// <summary>
        /// 一時ディレクトリを取得します。
        /// </summary>
        public string TempDirectory
        {
            get
            {
                // Path.Combine skips an empty segment, so with the default empty Name this is the
                // product folder that all unnamed settings share.
                var path = Path.Combine(System.IO.Path.GetTempPath(), ApplicationUtility.GetCompanyName(),
                    ApplicationUtility.GetProductName(), this.Name);
                // Every read of this getter creates the folder when it is missing, so even reading
                // the property touches the file system. CreateDirectory also creates any missing
                // parent folders.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 一覧表の帳票設定を取得、設定します。
        /// </summary>
        [DataMember]
        public ReportSettings ListReport { get; private set; }

        /// <summary>
        /// 集計表1の帳票設定を取得、設定します。
        /// </summary>
        [DataMember]
        public ReportSettings Summary1Report { get; private set; }

        /// <summary>
        /// 集計表2の帳票設定を取得、設定します。
        /// </summary>
        [DataMember]
        public ReportSettings Summary2Report { get; private set; }

        /// <summary>
        /// 集計表1の区分設定を取得、設定します。
        /// </summary>
        [DataMember]
        public Classification Summary1Classification { get; private set; }

        /// <summary>
        /// 集計表2の区分設定を取得、設定します。
        /// </summary>
        [DataMember]
        public Classification Summary2Classification { get; private set; }

        /// <summary>
        /// 通貨単位を取得、設定します。
        /// </summary>
        [DataMember]
        public CurrencySettings Currncy { get; private set; }

        /// <summary>
        /// 単位切上げ設定を取得、設定します。
        /// </summary>
        [DataMember]
        public DivideSettings Divide { get; private set; }

        /// <summary>
        /// データを取得する日付の設定を取得、設定します。
        /// </summary>
        [DataMember]
        public CalendarSettings Calendar { get; private set; }

        /// <summary>
        /// 稼働時間の帳票設定を取得、設定します。
        /// </summary>
        [DataMember]
        public OperationTimeSettings OperationTime { get; private set; }

        /// <summary>
        /// 料金設定を取得、設定します。
        /// </summary>
        [DataMember]
        public Collection<ChargeAmountSettings> ChargeAmounts { get; private set; }

        /// <summary>
        /// 建屋データを管理するキーのGuidを取得、設定します。
        /// </summary>
        [DataMember]
        public string Guid { get; private set; }

        /// <summary>
        /// 通行設定を取得、設定します。
        /// </summary>
        [DataMember]
        public PassDataSetting PassData { get; private set; }

        /// <summary>
        /// ソフトウェア管理情報を取得、設定します。
        /// </summary>
        public SoftwareInformation Software { get; private set; }

        /// <summary>
        /// グループ名を取得、設定します。
        /// </summary>
        public GroupSetting Group { get; private set; }

        /// <summary>
        /// 通行データを出力できるかどうかを取得します。
        /// </summary>
        public bool CanOutputPassData
        {
            get
            {
                // The system and server types must allow pass data and the PassData setting must
                // be available; if either check fails the result is false.
                return this.SystemType.CanOutputPassData(this.ServerType) && this.PassData.Available;
            }
        }

        /// <summary>
        /// 稼働時間だけの帳票かどうかを取得します。
        /// </summary>
        public bool IsOnlyOperationTime
        {
            get
            {
                // True only when OperationTime is on and the other three are off; InTimeView and
                // OutTimeView are ignored. With the defaults ElectricEnergy is on, so this starts
                // false.
                return this.ListReport.OperationTime && !this.ListReport.ElectricEnergy &&
                       !this.ListReport.ChargeAmount &&
                       !this.ListReport.IncludingTax;
            }
        }

        /// <summary>
        /// 引数の方式の接続がSSLかどうか取得します。
        /// </summary>
        public bool IsConnectionSSL(ConnectionMethodType connectionMethod)
        {
            // Returns true as soon as any defined ConnectionMethodType value, masked with
            // ConnectionType, equals the argument. Example: a defined single flag that is set in
            // ConnectionType masks to itself, so asking for that flag returns true.
            foreach (ConnectionMethodType method in Enum.GetValues(typeof(ConnectionMethodType)))
            {
                if ((this.ConnectionType & method) == connectionMethod)
                {
                    return true;
                }
            }
            // Reached only when no defined value masks to the argument.
            return false;
        }

        /// <summary>
        /// 通行データの出力フォルダを取得します。
        /// </summary>
        /// <returns></returns>
        public string GetPassDataDirectory()
        {
            // A null, empty or whitespace-only pass-data folder falls back to the report folder.
            if (!string.IsNullOrWhiteSpace(this.PassData.OutputDirectory))
                return this.PassData.OutputDirectory;
            return this.ReportDirectory;
        }

        /// <summary>
        /// フィールド変数を初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this.Name = "";
            // SystemType starts at the cast of -1 while ServerType starts at zero; stored values
            // overwrite both when present.
            this.SystemType = (SystemTypes)(-1);
            this.ServerNo = 0;
            this.ServerType = 0;
            this.Address = "";
            this.ScheduleTime = "";
            this.ScheduleDay = 0;
            this.AutoBackup = false;
            this.BackupDirectory = "";
            this.BackupSchedule = new BackupSettings();
            this.AutoDownload = false;
            this.DownloadStartTime = "";
            this.DataDirectory = "";
            this.ReportDirectory = "";
            // Both timestamps default to the moment of construction or loading; a stored value
            // replaces them.
            this.LatestDownloadTime = DateTime.Now;
            this.LatestBackupTime = DateTime.Now;
            // Default list report: operation time and energy on, charge and tax off, so
            // IsOnlyOperationTime starts false.
            this.ListReport = new ReportSettings()
            {
                OperationTime = true,
                ElectricEnergy = true,
                ChargeAmount = false,
                IncludingTax = false,
                InTimeView = true,
                OutTimeView = true
            };
            // The summary reports differ from the list report only in having ChargeAmount on.
            this.Summary1Report = new ReportSettings()
            {
                OperationTime = true,
                ElectricEnergy = true,
                ChargeAmount = true,
                IncludingTax = false,
                InTimeView = true,
                OutTimeView = true
            };
            this.Summary2Report = new ReportSettings()
            {
                OperationTime = true,
                ElectricEnergy = true,
                ChargeAmount = true,
                IncludingTax = false,
                InTimeView = true,
                OutTimeView = true
            };
            // Summary 1 groups by floor and then tenant; summary 2 groups by tenant with no second
            // key.
            this.Summary1Classification = new Classification()
            {
                GroupKey1 = ClassificationType.Floor,
                GroupKey2 = ClassificationType.Tenant
            };
            this.Summary2Classification = new Classification()
            {
                GroupKey1 = ClassificationType.Tenant,
                GroupKey2 = ClassificationType.None
            };
            this.Currncy = new CurrencySettings();
            this.Divide = new DivideSettings();
            this.Calendar = new CalendarSettings();
            this.OperationTime = new OperationTimeSettings();
            // Default charge settings: one entry for InTime and one for OutTime.
            this.ChargeAmounts = new Collection<ChargeAmountSettings>()
            {
                new ChargeAmountSettings(){Time = TimeZone.InTime},
                new ChargeAmountSettings(){Time = TimeZone.OutTime}
            };
            // A stored Guid overwrites this value. If the stored data has none, each load produces
            // a different value.
            this.Guid = System.Guid.NewGuid().ToString();
            this.PassData = new PassDataSetting();
            // Software and Group are not data members, so every loaded setting holds these new
            // objects; SystemSettingProvisioner fills Group's names afterwards.
            this.Software = new SoftwareInformation();
            this.Group = new GroupSetting();
        }

        /// <summary>
        /// デシリアライズ時のイベントハンドラ
        /// </summary>
        /// <param name="context"></param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer skips constructors, so running the defaults here gives every
            // member a value before stored members are assigned. This covers the members that are
            // not serialized and the objects behind private setters.
            this.InitializeFields();
        }
    }
}
