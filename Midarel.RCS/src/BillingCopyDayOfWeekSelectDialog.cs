/*
 * Lets the user pick the weekdays to copy to, listed from a chosen first weekday, with the source
 * day disabled. The constructor reorders the check boxes and OnLoad relabels them from the control
 * resource. Show returns the checked, enabled days in panel order, or an empty list unless the
 * dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRIVIA.Framework.Globalization.Localizer;

namespace Midarel.RCS
{
	/// <summary>
	/// 表示中の曜日のパターンをコピーする先の曜日を選択するダイアログです。
	/// </summary>
	public partial class BillingCopyDayOfWeekSelectDialog : BaseWindow
	{
		/// <summary>
		/// コピー先の曜日選択ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public BillingCopyDayOfWeekSelectDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 週の先頭の曜日から順に並べ、コピー元の曜日を選べなくした、コピー先の曜日選択ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="topWeekday">週の先頭の曜日</param>
		/// <param name="sourceDayOfWeek">コピー元の曜日</param>
		public BillingCopyDayOfWeekSelectDialog(DayOfWeek topWeekday, DayOfWeek sourceDayOfWeek)
			: this() {
			for (int i = 0; i < 7; i++) {
				// Wraps around the week: with topWeekday Wednesday (3), i=5 gives (3+5)%7=1, which
				// is Monday.
				var checkBox = this.GetCheckBox((DayOfWeek)(((int)topWeekday + i) % 7));
				this.DayOfWeekFlowLayoutPanel.Controls.SetChildIndex(checkBox, i);
				// The source day stays listed but cannot be ticked, and Show also leaves it out.
				checkBox.Enabled = (DayOfWeek)checkBox.Tag != sourceDayOfWeek;
			}
		}

		/// <summary>
		/// コピー先の曜日を選択させます。
		/// </summary>
		/// <param name="topWeekday">週の先頭の曜日</param>
		/// <param name="sourceDayOfWeek">コピー元の曜日</param>
		/// <returns>OK で閉じられた場合は選択された曜日（表示順）、それ以外は空のリスト</returns>
		public static List<DayOfWeek> Show(DayOfWeek topWeekday, DayOfWeek sourceDayOfWeek)
		{
			using (var dialog = new BillingCopyDayOfWeekSelectDialog(topWeekday, sourceDayOfWeek)) {
				if (dialog.ShowDialog() != DialogResult.OK) {
					return new List<DayOfWeek>();
				}
				return dialog.DayOfWeekFlowLayoutPanel.Controls.OfType<CheckBox>()
					.Where(checkBox => checkBox.Enabled && checkBox.Checked)
					.Select(checkBox => (DayOfWeek)checkBox.Tag)
					.ToList();
			}
		}

		/// <summary>
		/// 曜日の表示名を、設定画面の曜日と同じカルチャの表示名にします。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Borrows another window's weekday entry from the control resource. Each item's Value
			// is matched against the DayOfWeek name that Tag.ToString() gives, such as "Monday".
			var resource = this.ControlManager.Resource == null ? null
				: this.ControlManager.Resource.GetResourceEntity(new ResourceEntity("BillingScheduleSettingWindow", "WeeklyExplorerBar"));
			if (resource == null) {
				return;
			}
			foreach (var checkBox in this.DayOfWeekFlowLayoutPanel.Controls.OfType<CheckBox>()) {
				var item = resource.Items.FirstOrDefault(x => (string)x.Value == checkBox.Tag.ToString());
				if (item != null) {
					checkBox.Text = item.Content.ToString();
				}
			}
		}

		CheckBox GetCheckBox(DayOfWeek dayOfWeek)
		{
			// First throws if no check box has the tag, but each of the seven days has one.
			return this.DayOfWeekFlowLayoutPanel.Controls.OfType<CheckBox>().First(checkBox => (DayOfWeek)checkBox.Tag == dayOfWeek);
		}
	}
}
