/*
 * Application settings root that holds the per-building SystemSetting list and the language
 * setting. It is serialized with DataContractSerializer through ParameterSerializer, and Save
 * writes it to the default location.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Midarel.RCS.Preferences
{
    /// <summary>
    /// アプリケーション設定を表現するクラス
    /// </summary>
    [DataContract(Namespace = "")]
    public class Parameter : IParameter
    {
        #region Serialization

        public Parameter()
        {
            InitializeFields();
        }

        /// <summary>
        /// データ伝送設定を取得します。
        /// </summary>
        [DataMember]
        public Collection<SystemSetting> SystemSettings { get; private set; }

        /// <summary>
        /// 言語設定を取得します。
        /// </summary>
        [DataMember]
        public LanguageSetting Language { get; private set; }

        /// <summary>
        /// 隠し機能の表示の有無を取得、設定します。
        /// </summary>
        public bool HiddenMode { get; set; }

        /// <summary>
        /// フィールド変数を初期化します。
        /// </summary>
        private void InitializeFields()
        {
            this.SystemSettings = new Collection<SystemSetting>();
            this.Language = new LanguageSetting();
        }

        /// <summary>
        /// デシリアライズ時のイベントハンドラ
        /// </summary>
        /// <param name="context"></param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // The constructor is skipped on deserialization, so this recreates the list and the
            // language object before stored members are assigned. HiddenMode is not a data member,
            // so it is false after every load.
            this.InitializeFields();
        }

        #endregion
        
        /// <summary>
        /// データ伝送システム設定をGUIDをキーにして取得します。
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public SystemSetting GetSystemSetting(string guid)
        {
            // Returns the first setting whose Guid matches, or null when none does.
            return this.SystemSettings.FirstOrDefault(s => s.Guid == guid);
        }

        /// <summary>
        /// インスタンスをファイルにシリアライズします。
        /// </summary>
        public void Save()
        {
            // Always writes to the default per-user path, even if this instance was read with
            // Read(string) from another file.
            var serializer = new ParameterSerializer();
            serializer.Write(this);
        }
    }
}
