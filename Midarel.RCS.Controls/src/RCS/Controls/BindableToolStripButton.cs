using System.ComponentModel;
using System.Windows.Forms;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// データバインドできるツールバーボタンを表すクラスです。
	/// <see cref="ToolStripItem"/> はコントロールではないため、<see cref="IBindableComponent"/> を実装して
	/// Enabled や Checked などをビューモデルのプロパティにバインドできるようにします。
	/// </summary>
	public class BindableToolStripButton : ToolStripButton, IBindableComponent
	{
		private BindingContext bindingContext;

		private ControlBindingsCollection dataBindings;

		/// <summary>
		/// バインドの通貨マネージャーを管理する <see cref="System.Windows.Forms.BindingContext"/> を取得または設定します。
		/// </summary>
		[Browsable(false)]
		public BindingContext BindingContext
		{
			get { return bindingContext ?? (bindingContext = new BindingContext()); }
			set { bindingContext = value; }
		}

		/// <summary>
		/// このボタンのデータバインドのコレクションを取得します。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ControlBindingsCollection DataBindings
		{
			get { return dataBindings ?? (dataBindings = ToolStripItemBindings.Create(this)); }
		}
	}
}
