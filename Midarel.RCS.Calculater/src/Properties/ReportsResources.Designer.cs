namespace Midarel.RCS.Properties {
    /// <summary>
    ///  ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // Written by hand in the form StronglyTypedResourceBuilder generates, for ReportsResources.resx
    // (embedded as Midarel.RCS.Properties.ReportsResources.resources).
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ReportsResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportsResources() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Midarel.RCS.Properties.ReportsResources", typeof(ReportsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///  プロパティをオーバーライドします。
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
        ///  按分定義ファイル(ANBUN.DEF)が無いか、項目数が異なります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ReportsResources_AnbunDef_ColumnCount_Different {
            get {
                return ResourceManager.GetString("ReportsResources_AnbunDef_ColumnCount_Different", resourceCulture);
            }
        }

        /// <summary>
        ///  No.{0}({1})の設定が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ReportsResources_RecordNotFound {
            get {
                return ResourceManager.GetString("ReportsResources_RecordNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///  設定ファイルの読み込みに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ReportsResources_SettingLoadError {
            get {
                return ResourceManager.GetString("ReportsResources_SettingLoadError", resourceCulture);
            }
        }

        /// <summary>
        ///  警告：電力計グループ室外マップ(WHM_OUT_MAP.DEF)の項目数が異なります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ReportsResources_WhmOutMap_ColumnCount_Different {
            get {
                return ResourceManager.GetString("ReportsResources_WhmOutMap_ColumnCount_Different", resourceCulture);
            }
        }
    }
}
