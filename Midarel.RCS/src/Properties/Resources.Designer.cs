namespace Midarel.RCS.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集し、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Midarel.RCS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap ApplicationAdd16 {
            get {
                object obj = ResourceManager.GetObject("ApplicationAdd16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BackupSettingViewModel_BackupDirectory_ErrorMessage {
            get {
                return ResourceManager.GetString("BackupSettingViewModel_BackupDirectory_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BackupSettingViewModel_BackupStartTime_ErrorMessage {
            get {
                return ResourceManager.GetString("BackupSettingViewModel_BackupStartTime_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Calendar_Blue16 {
            get {
                object obj = ResourceManager.GetObject("Calendar Blue16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Charting_Blue_New16 {
            get {
                object obj = ResourceManager.GetObject("Charting Blue New16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Copy16 {
            get {
                object obj = ResourceManager.GetObject("Copy16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap DownloadFile16 {
            get {
                object obj = ResourceManager.GetObject("DownloadFile16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap EmptyDrive16 {
            get {
                object obj = ResourceManager.GetObject("EmptyDrive16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap ExhibitList16 {
            get {
                object obj = ResourceManager.GetObject("ExhibitList16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Folder16 {
            get {
                object obj = ResourceManager.GetObject("Folder16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap FolderOpen16 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap HourglassRun16 {
            get {
                object obj = ResourceManager.GetObject("HourglassRun16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap LaptopAdd16 {
            get {
                object obj = ResourceManager.GetObject("LaptopAdd16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap LaptopFind16 {
            get {
                object obj = ResourceManager.GetObject("LaptopFind16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap List_BulletsHS {
            get {
                object obj = ResourceManager.GetObject("List_BulletsHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap MultiCopy16 {
            get {
                object obj = ResourceManager.GetObject("MultiCopy16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap New_Edit16 {
            get {
                object obj = ResourceManager.GetObject("New Edit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap New_Remove16 {
            get {
                object obj = ResourceManager.GetObject("New Remove16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap New16 {
            get {
                object obj = ResourceManager.GetObject("New16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   開始日と終了日を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PeriodReportCreationViewModel_SelectedBeginDate_ErrorMessage {
            get {
                return ResourceManager.GetString("PeriodReportCreationViewModel_SelectedBeginDate_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了日は開始日以降である必要があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PeriodReportCreationViewModel_SelectedBeginDate_Reversal {
            get {
                return ResourceManager.GetString("PeriodReportCreationViewModel_SelectedBeginDate_Reversal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Print_Preview16 {
            get {
                object obj = ResourceManager.GetObject("Print Preview16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Printer16 {
            get {
                object obj = ResourceManager.GetObject("Printer16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Refresh16 {
            get {
                object obj = ResourceManager.GetObject("Refresh16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Save16 {
            get {
                object obj = ResourceManager.GetObject("Save16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Special1_16 {
            get {
                object obj = ResourceManager.GetObject("Special1_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Special2_16 {
            get {
                object obj = ResourceManager.GetObject("Special2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Special3_16 {
            get {
                object obj = ResourceManager.GetObject("Special3_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Special4_16 {
            get {
                object obj = ResourceManager.GetObject("Special4_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Special5_16 {
            get {
                object obj = ResourceManager.GetObject("Special5_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon SpreadsheetNumbersRun {
            get {
                object obj = ResourceManager.GetObject("SpreadsheetNumbersRun", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon StatusFlagBlueDownArrow {
            get {
                object obj = ResourceManager.GetObject("StatusFlagBlueDownArrow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon StatusFlagRedDownArrow {
            get {
                object obj = ResourceManager.GetObject("StatusFlagRedDownArrow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_DataDirectory_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_DataDirectory_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_DownloadStartTime_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_DownloadStartTime_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」と同じIPアドレスのシステムが既に設定されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_IpAddress_Duplicate {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_IpAddress_Duplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレスが不正です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_IpAddress_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_IpAddress_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_PrimaryCurrency_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_PrimaryCurrency_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「USD」は指定できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_PrimaryCurrency_Prohibited_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_PrimaryCurrency_Prohibited_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_ReportDirectory_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_ReportDirectory_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_SystemCategory_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_SystemCategory_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_SystemModel_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_SystemModel_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このシステム名は既に設定されているので、設定できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_SystemName_Duplicate {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_SystemName_Duplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}」を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_SystemName_ErrorMessage {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_SystemName_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このシステム名は指定できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemSettingViewModel_SystemName_Prohibited {
            get {
                return ResourceManager.GetString("SystemSettingViewModel_SystemName_Prohibited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap UploadFile16 {
            get {
                object obj = ResourceManager.GetObject("UploadFile16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WindowDialogLeftArrow16 {
            get {
                object obj = ResourceManager.GetObject("WindowDialogLeftArrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WindowDialogRightArrow16 {
            get {
                object obj = ResourceManager.GetObject("WindowDialogRightArrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WindowFitToSizeDownArrow16 {
            get {
                object obj = ResourceManager.GetObject("WindowFitToSizeDownArrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WindowFitToSizeRightArrow16 {
            get {
                object obj = ResourceManager.GetObject("WindowFitToSizeRightArrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap WindowRefresh16 {
            get {
                object obj = ResourceManager.GetObject("WindowRefresh16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
