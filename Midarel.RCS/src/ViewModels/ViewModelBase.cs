/*
 * Base for view models that report property changes and data-annotation validation errors. The
 * indexer validates one property by name and returns its first error message, or null when it is
 * valid. Error validates every property and joins all messages one per line, or returns an empty
 * string. HasError reruns that full validation on each read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Midarel.RCS.ViewModels
{
    /// <summary>
    /// DataErrorInfo で エラー情報を返却する ViewModel の基本クラス。
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// IDataErrorInfo の インデクサ。
        /// </summary>
        /// <param name="propertyName">対象のプロパティ。</param>
        public string this[string propertyName]
        {
            get
            {
                // プロパティとその値の設定で検証コンテキストを作成
                var result = new List<ValidationResult>();
                // propertyName must name a public property of the runtime type, because the value
                // is looked up by reflection before it is passed to the validator.
                var value = this.GetType().GetProperty( propertyName ).GetValue( this, null );
                var context = new ValidationContext( this, null, null )
                {
                    MemberName = propertyName
                };

                // 検証に成功した場合は null、失敗した場合は最初のエラーメッセージを返却
                return Validator.TryValidateProperty( value, context, result ) ? null : result.First().ErrorMessage;
            }
        }

        /// <summary>
        /// IDataErrorInfo の エラー文字列。
        /// </summary>
        public string Error
        {
            get
            {
                // オブジェクトの設定で検証コンテキストを作成
                var result = new List<ValidationResult>();
                var context = new ValidationContext( this, null, null );

                // Passing true as validateAllProperties checks every validation attribute, not
                // only Required; each message is followed by a line break.
                return Validator.TryValidateObject( this, context, result, true ) ? "" : result.Aggregate( new StringBuilder(), ( s, r ) => s.AppendLine( r.ErrorMessage ) ).ToString();
            }
        }

        /// <summary>
        /// エラーが存在するかどうかを取得する。
        /// </summary>
        public bool HasError
        {
            get
            {
                // Whitespace-only text counts as no error, so the empty string returned on success
                // means valid.
                return !string.IsNullOrWhiteSpace( this.Error );
            }
        }

        /// <summary>
        /// プロパティが変更されたときに発生するイベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの値が変更されたときに実行されるメソッド。
        /// </summary>
        /// <param name="propertyName">プロパティ名。</param>
        [SuppressMessage( "Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "2", Justification = "呼び出し側の責任とする。" )]
        protected virtual void OnPropertyChanged( string propertyName )
        {
            // Raises nothing when there are no subscribers; the sender is this instance.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
