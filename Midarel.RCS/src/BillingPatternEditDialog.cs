/*
 * Edits one start/end time pattern of a day. The constructor keeps the day's times and the
 * caller's model, and loads the model into four spin boxes. On OK the boxes are committed,
 * converted to minutes and checked by Overlaps against the day's other pairs. Only valid input is
 * written back, with IsEdited set, before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Midarel.RCS.Extensions;
using Midarel.RCS.ViewModels;

namespace Midarel.RCS
{
	/// <summary>
	/// 課金スケジュールのパターン（開始時刻と終了時刻）を追加または編集するダイアログです。
	/// </summary>
	public partial class BillingPatternEditDialog : BaseWindow
	{
		/// <summary>
		/// Read in pairs: an even index is a start and the next entry is its end.
		/// </summary>
		List<BillingTimeValueViewModel> currentPatterns;
		/// <summary>
		/// Keeps the original times until OK overwrites them, which lets Overlaps recognise the
		/// pair being edited.
		/// </summary>
		PatternInputModel pattern;
		bool isEdit;

		/// <summary>
		/// パターン編集ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		public BillingPatternEditDialog()
			: base() {
			this.InitializeComponent();
		}

		/// <summary>
		/// 指定されたパターンを初期値とする、パターン編集ダイアログの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="currentPatterns">その日に設定済みの時刻（開始と終了が交互に並ぶ）</param>
		/// <param name="pattern">初期表示するパターン。OK で閉じられると入力内容が書き込まれます。</param>
		/// <param name="isEdit">既存のパターンの編集かどうか</param>
		public BillingPatternEditDialog(List<BillingTimeValueViewModel> currentPatterns, PatternInputModel pattern, bool isEdit)
			: this() {
			this.currentPatterns = currentPatterns;
			this.pattern = pattern;
			this.isEdit = isEdit;
			// Setting Value outside 0–23, 0–59, 0–24 or 0–59 throws ArgumentOutOfRangeException,
			// so the model must already fit these ranges.
			this.StartHourNumericUpDown.Value = pattern.StartHour;
			this.StartMinNumericUpDown.Value = pattern.StartMin;
			this.EndHourNumericUpDown.Value = pattern.EndHour;
			this.EndMinNumericUpDown.Value = pattern.EndMin;
		}

		/// <summary>
		/// パターンを入力させます。
		/// </summary>
		/// <returns>指定されたパターン。OK で閉じられた場合は入力内容と IsEdited = true が設定されています。</returns>
		public static PatternInputModel Show(List<BillingTimeValueViewModel> currentPatterns, PatternInputModel pattern, bool isEdit)
		{
			using (var dialog = new BillingPatternEditDialog(currentPatterns, pattern, isEdit)) {
				dialog.ShowDialog();
				// Returns the caller's own instance; on cancel nothing is written to it.
				return pattern;
			}
		}

		/// <summary>
		/// 入力内容を検証し、正しければ確定してダイアログを閉じます。
		/// </summary>
		private void OKActionButton_Click(object sender, EventArgs e)
		{
			// Mono's NumericUpDown keeps a typed number in its text until it is stepped: the text is
			// committed before the values are read.
			foreach (var box in new[] { this.StartHourNumericUpDown, this.StartMinNumericUpDown, this.EndHourNumericUpDown, this.EndMinNumericUpDown }) {
				decimal typed;
				if (decimal.TryParse(box.Text, out typed)) {
					// Clamps typed input, e.g. 75 in a minute box becomes 59; text that cannot be
					// parsed leaves Value unchanged.
					box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, typed));
				}
			}
			// Minutes since midnight, e.g. 9:30 gives 570.
			int start = (int)this.StartHourNumericUpDown.Value * 60 + (int)this.StartMinNumericUpDown.Value;
			int end = (int)this.EndHourNumericUpDown.Value * 60 + (int)this.EndMinNumericUpDown.Value;
			// 24:00 (1440) is allowed but 24:30 (1470) is rejected; start must be strictly before
			// end.
			if (end > 24 * 60 || start >= end || this.Overlaps(start, end)) {
				this.MessageManager.Show(MessageID.M104, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Runs only after validation, so a rejected attempt leaves the model unchanged and the
			// dialog open.
			this.pattern.StartHour = (int)this.StartHourNumericUpDown.Value;
			this.pattern.StartMin = (int)this.StartMinNumericUpDown.Value;
			this.pattern.EndHour = (int)this.EndHourNumericUpDown.Value;
			this.pattern.EndMin = (int)this.EndMinNumericUpDown.Value;
			this.pattern.IsEdited = true;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 指定された時間帯（分）が設定済みのパターンと重なるかどうかを判定します。編集時は編集中のパターンを除きます。
		/// </summary>
		private bool Overlaps(int start, int end)
		{
			var times = this.currentPatterns.Select(time => time.Hour * 60 + time.Min).ToList();
			// These still hold the original pattern because the model is overwritten only after
			// this check.
			int editedStart = this.pattern.StartHour * 60 + this.pattern.StartMin;
			int editedEnd = this.pattern.EndHour * 60 + this.pattern.EndMin;
			for (int i = 0; i + 1 < times.Count; i += 2) {
				// When editing, a pair equal to the original pattern is skipped so it does not
				// collide with itself.
				if (this.isEdit && times[i] == editedStart && times[i + 1] == editedEnd) {
					continue;
				}
				// Ranges that only touch do not overlap: a new 9:00–10:00 against an existing
				// 10:00–11:00 gives 540 < 660 but 600 < 600 is false.
				if (start < times[i + 1] && times[i] < end) {
					return true;
				}
			}
			return false;
		}
	}
}
