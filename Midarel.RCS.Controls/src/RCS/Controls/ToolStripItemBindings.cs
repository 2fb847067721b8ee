using System.ComponentModel;
using System.Windows.Forms;
using Midarel.RCS.Controls.Extensions;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// ツールストリップ項目のデータバインドのコレクションを作成します。
	/// Each binding added here follows its data source's changes (BindingExtensions.FollowChanges).
	/// </summary>
	internal static class ToolStripItemBindings
	{
		public static ControlBindingsCollection Create(IBindableComponent item)
		{
			var bindings = new ControlBindingsCollection(item);
			bindings.CollectionChanged += (sender, e) =>
			{
				if (e.Action == CollectionChangeAction.Add && e.Element is Binding)
				{
					((Binding)e.Element).FollowChanges();
				}
			};
			return bindings;
		}
	}
}
