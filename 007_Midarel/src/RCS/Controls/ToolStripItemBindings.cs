using System.ComponentModel;
using System.Windows.Forms;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// ツールストリップ項目のデータバインドのコレクションを作成します。
	/// Mono's CurrencyManager passes an item change of the data source on to its bindings only while
	/// the current item is an IEditableObject in edit, so a view model's PropertyChanged would not
	/// reach a bound item. Each binding added here is therefore read again when its list reports
	/// a changed item or a reset; on .NET Framework this repeats what the binding already did.
	/// </summary>
	internal static class ToolStripItemBindings
	{
		public static ControlBindingsCollection Create(IBindableComponent item)
		{
			var bindings = new ControlBindingsCollection(item);
			bindings.CollectionChanged += (sender, e) =>
			{
				var binding = e.Element as Binding;
				var manager = binding?.BindingManagerBase as CurrencyManager;
				if (e.Action != CollectionChangeAction.Add || manager == null)
				{
					return;
				}

				manager.ListChanged += (s, args) =>
				{
					if ((args.ListChangedType == ListChangedType.ItemChanged || args.ListChangedType == ListChangedType.Reset)
						&& binding.BindingManagerBase == manager && manager.Position >= 0)
					{
						binding.ReadValue();
					}
				};
			};
			return bindings;
		}
	}
}
