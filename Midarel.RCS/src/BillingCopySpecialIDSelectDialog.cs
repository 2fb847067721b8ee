/*
 * Lets the user pick which special days receive a copy of the displayed special day's pattern. The
 * constructor disables the source day's check box. Show runs the dialog modally and returns the
 * tags of the checked boxes that are still enabled. OnLoad relabels the boxes from a localized
 * resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRIVIA.Framework.Globalization.Localizer;

namespace Midarel.RCS
{
	/// <summary>
	/// 表示中の特異日のパターンをコピーする先の特異日を選択するダイアログです。
	/// </summary>
	public partial class BillingCopySpecialIDSelectDialog : BaseWindow
	{
		/// <summary>
		/// コピー先の特異日選択ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public BillingCopySpecialIDSelectDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// コピー元の特異日を選べなくした、コピー先の特異日選択ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="sourceID">コピー元の特異日の ID（1 から 5）</param>
		public BillingCopySpecialIDSelectDialog(int sourceID)
			: this() {
			foreach (var checkBox in this.SpecialFlowLayoutPanel.Controls.OfType<CheckBox>()) {
				// Each check box's Tag must hold a boxed int or this cast throws; the box whose
				// Tag equals sourceID is disabled so a day cannot be copied onto itself.
				checkBox.Enabled = (int)checkBox.Tag != sourceID;
			}
		}

		/// <summary>
		/// コピー先の特異日を選択させます。
		/// </summary>
		/// <param name="sourceID">コピー元の特異日の ID</param>
		/// <returns>OK で閉じられた場合は選択された特異日の ID、それ以外は空のリスト</returns>
		public static List<int> Show(int sourceID)
		{
			using (var dialog = new BillingCopySpecialIDSelectDialog(sourceID)) {
				if (dialog.ShowDialog() != DialogResult.OK) {
					return new List<int>();
				}
				// Enabled is checked again so the source day is excluded; e.g. sourceID 2 with
				// boxes 2 and 4 ticked gives [4].
				return dialog.SpecialFlowLayoutPanel.Controls.OfType<CheckBox>()
					.Where(checkBox => checkBox.Enabled && checkBox.Checked)
					.Select(checkBox => (int)checkBox.Tag)
					.ToList();
			}
		}

		/// <summary>
		/// 特異日の表示名を、設定画面の特異日と同じカルチャの表示名にします。
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// With no resource manager or no matching entity, the designer texts are kept.
			var resource = this.ControlManager.Resource == null ? null
				: this.ControlManager.Resource.GetResourceEntity(new ResourceEntity("BillingScheduleSettingWindow", "SpecialExplorerBar"));
			if (resource == null) {
				return;
			}
			foreach (var checkBox in this.SpecialFlowLayoutPanel.Controls.OfType<CheckBox>()) {
				// Tag 3 looks for an item whose Value is "Special3"; boxes without a match keep
				// their current text.
				var item = resource.Items.FirstOrDefault(x => (string)x.Value == string.Format("Special{0}", checkBox.Tag));
				if (item != null) {
					checkBox.Text = item.Content.ToString();
				}
			}
		}
	}
}
