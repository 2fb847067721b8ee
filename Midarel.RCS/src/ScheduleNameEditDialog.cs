using System.Windows.Forms;

namespace Midarel.RCS
{
	/// <summary>
	/// 課金スケジュールの名称を入力するダイアログです。
	/// </summary>
	public partial class ScheduleNameEditDialog : BaseWindow
	{
		/// <summary>
		/// スケジュール名称の入力ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public ScheduleNameEditDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 指定された名称を初期値とする、スケジュール名称の入力ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="name">初期表示する名称</param>
		public ScheduleNameEditDialog(string name)
			: this() {
			this.NameTextBox.Text = name;
		}

		/// <summary>
		/// スケジュール名称を入力させます。
		/// </summary>
		/// <param name="name">初期表示する名称</param>
		/// <returns>OK で閉じられた場合は入力された名称、それ以外は null</returns>
		public static string Show(string name)
		{
			using (var dialog = new ScheduleNameEditDialog(name)) {
				return dialog.ShowDialog() == DialogResult.OK ? dialog.NameTextBox.Text : null;
			}
		}
	}
}
