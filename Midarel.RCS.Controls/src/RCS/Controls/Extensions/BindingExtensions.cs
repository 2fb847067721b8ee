using System.ComponentModel;
using System.Windows.Forms;

namespace Midarel.RCS.Controls.Extensions
{
	/// <summary>
	/// データバインドの拡張メソッドを定義します。
	/// </summary>
	public static class BindingExtensions
	{
		/// <summary>
		/// 値を書式文字列 (例: "{0} 電力量報告書") に当てはめて表示するバインドを追加します。
		/// </summary>
		/// <param name="bindings">追加先のバインドのコレクション</param>
		/// <param name="propertyName">バインドするコントロールのプロパティ名</param>
		/// <param name="dataSource">データソース</param>
		/// <param name="dataMember">データソースのプロパティ名</param>
		/// <param name="formattingEnabled">書式設定を行うか否か</param>
		/// <param name="updateMode">データソースを更新するタイミング</param>
		/// <param name="nullValue">値が null のときに表示する値</param>
		/// <param name="formatString">値を {0} に当てはめる書式文字列。null なら値をそのまま表示します。</param>
		/// <returns>追加したバインド</returns>
		public static Binding AddFormatBinding(this ControlBindingsCollection bindings, string propertyName, object dataSource, string dataMember,
			bool formattingEnabled, DataSourceUpdateMode updateMode, object nullValue, string formatString)
		{
			var binding = new Binding(propertyName, dataSource, dataMember, formattingEnabled, updateMode, nullValue);
			if (formatString != null)
			{
				binding.Format += (sender, e) =>
				{
					if (e.DesiredType == typeof(string) && e.Value != null)
					{
						e.Value = string.Format(formatString, e.Value);
					}
				};
			}
			bindings.Add(binding);
			return binding;
		}

		/// <summary>
		/// Mono's CurrencyManager passes an item change of the data source on to its bindings only
		/// while the current item is an IEditableObject in edit, so a view model's PropertyChanged
		/// would not reach a bound property: the binding is read again when its list reports a
		/// changed item or a reset. On .NET Framework this repeats what the binding already did.
		/// </summary>
		public static void FollowChanges(this Binding binding)
		{
			var manager = binding.BindingManagerBase as CurrencyManager;
			if (manager == null)
			{
				return;
			}
			manager.ListChanged += (sender, e) =>
			{
				if ((e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.Reset)
					&& binding.BindingManagerBase == manager && manager.Position >= 0)
				{
					binding.ReadValue();
				}
			};
		}
	}
}
