/*
 * Closes the view when it is a Windows Forms Form; other implementations are ignored.
 */
using VALRIVIA.Framework.UI.Forms;
using System.Windows.Forms;

namespace Midarel.RCS.Views
{
	public static class SettingListViewExtensions
	{
		public static void EndSetting(this ISettingListView view)
		{
			Form form = view as Form;

			if (form != null)
			{
				form.Close();
			}
		}
	}
}
