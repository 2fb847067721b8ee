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
	}
}
