/*
 * Loads and saves Parameter with GenericDataContractSerializer. User settings are kept under the
 * local user data path and the initial settings under the application path, each file named by an
 * application setting. When the user file yields null, Read falls back to the whole initial file.
 * When only the stored language is blank, Read takes just the language from the initial file.
 */
using System.IO;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Preferences
{
    public class ParameterSerializer
    {
        /// <summary>
        /// デフォルトの場所からインスタンスをデシリアライズします。
        /// </summary>
        /// <returns></returns>
        public Parameter Read()
        {
            return this.Read(this.GetDefaultPath());
        }

        /// <summary>
        /// 指定したパスからインスタンスをデシリアライズします。
        /// </summary>
        /// <param name="filePath">パス</param>
        /// <returns></returns>
        public Parameter Read(string filePath)
        {
            var serializer = new GenericDataContractSerializer<Parameter>();
            var p = serializer.ReadObject(filePath);
            // The fallback object is returned but not written, so the user file stays as it was
            // until Write is called.
            if (p == null)
            {
                p = this.ReadInitial();
            }
            else if (string.IsNullOrWhiteSpace(p.Language.Current))
            {
                // 言語設定が保存されていない場合は初期値を使用する
                var initial = this.ReadInitial();
                // Only Language.Current is taken from the initial file; every other stored value
                // is kept.
                p.Language.Current = initial.Language.Current;
            }
            return p;
        }

        /// <summary>
        /// デフォルトの初期値のパスからインスタンスを取得する。
        /// </summary>
        /// <returns>インスタンス</returns>
        private Parameter ReadInitial()
        {
            var serializer = new GenericDataContractSerializer<Parameter>();
            var p = serializer.ReadObject(this.GetInitialPath());
            if (p == null)
            {
                // This exception reaches Read's caller whenever the initial file yields null,
                // whether Read needed the whole object or only the language.
                throw new System.InvalidOperationException("初期値設定の読み込みに失敗しました。");
            }
            return p;
        }

        /// <summary>
        /// デフォルトの場所にインスタンスをシリアライズします。
        /// </summary>
        /// <param name="parameter"></param>
        public void Write(Parameter parameter)
        {
            this.Write(this.GetDefaultPath(), parameter);
        }

        /// <summary>
        /// 指定したパスにインスタンスをシリアライズします。
        /// </summary>
        /// <param name="filePath">パス</param>
        /// <param name="parameter"></param>
        public void Write(string filePath, Parameter parameter)
        {
            var serializer = new GenericDataContractSerializer<Parameter>();
            serializer.WriteObject(filePath, parameter);
        }

        /// <summary>
        /// デフォルトの場所を取得する。
        /// </summary>
        /// <returns>パス</returns>
        private string GetDefaultPath()
        {
            // Joins the local user data path with the file name taken from the "Parameter"
            // application setting.
            return Path.Combine(ApplicationUtility.GetLocalUsersDataPath(),
                ApplicationUtility.GetApplicationSetting("Parameter"));
        }

        /// <summary>
        /// 初期値パスを取得する。
        /// </summary>
        /// <returns></returns>
        private string GetInitialPath()
        {
            // The initial file sits beside the application, named by the "Initial" application
            // setting.
            return Path.Combine(ApplicationUtility.GetApplicationPath(),
                ApplicationUtility.GetApplicationSetting("Initial"));
        }
    }
}
