/*
 * Shows one month as a grid of 42 button-style check boxes under seven weekday labels, with a
 * masked year-month editor and previous/next labels for moving between months. Every redraw goes
 * through UpdateCalendar, which writes the month into the editor, relabels the weekday row
 * starting at TopWeekday, then walks 42 consecutive dates from the grid's first date, setting each
 * cell's Tag, text, enabled state, font, colors and checked state. Clicks and check changes on the
 * day cells edit the shared selectedDate collection. Any change to the validDate or
 * meterReadingDate contents triggers a full redraw. Setting TargetDate, ScheduledDate or
 * SufScheduledDate raises this control's own Validating and Validated events, and the
 * constructor's steps must run in their listed order because later steps use controls and fields
 * that earlier steps create.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Controls.Properties;
using Midarel.RCS.Controls.Utilities;

using System.Xml.Serialization;

namespace Midarel.RCS.Controls
{
	/// <summary>
	/// レポートカレンダーを表すクラスです。
	/// </summary>
	public class ReportCalendar : UserControl
	{
		#region constant

		/// <summary>
		/// カレンダーの週数を表す値を取得します。
		/// </summary>
		private const int VisibleWeekCount = 6;

		/// <summary>
		/// 一週間の日数を表す値を取得します。
		/// </summary>
		private const int DayInWeek = 7;

		#endregion

		#region variable

		/// <summary>
		/// コントロールの表示色を取得または設定する値を表します。
		/// </summary>
		private ReportCalendarAppearance appearance;

		/// <summary>
		/// コントロール全体に適用するフォントを取得または設定する値を表します。
		/// </summary>
		private Font standardFont;

		/// <summary>
		/// 下線付きフォントを取得または設定する値を表します。
		/// </summary>
		private Font underlineFont;

		/// <summary>
		/// コントロールの選択モードを取得または設定する値を表します。
		/// </summary>
		private CalendarMode selectionMode;

		/// <summary>
		/// 日付表示コントロールのコレクションを取得または設定する値を表します。
		/// </summary>
		private ReadOnlyCollection<Control> dayControls;

		/// <summary>
		/// 曜日表示コントロールのコレクションを取得または設定する値を表します。
		/// </summary>
		private ReadOnlyCollection<Control> weekControls;

		/// <summary>
		/// 表示対象を取得または設定する値を表します。
		/// </summary>
		private DateTime targetDate;

		/// <summary>
		/// 週の先頭曜日を取得または設定する値を表します。
		/// </summary>
		private DayOfWeek topWeekDay;

		/// <summary>
		/// 予定日を取得または設定する値を表します。
		/// </summary>
		private DateTime? scheduledDate;
		/// <summary>
		///  次月の予定日を取得または設定する値を表します。
		/// </summary>
		private DateTime? _sufScheduledDate;

		/// <summary>
		/// 選択日のリストを取得または設定する値を表します。
		/// </summary>
		private ObservableCollection<DateTime> selectedDate;

		/// <summary>
		/// 検針可能なリストを取得または設定する値を表します。
		/// </summary>
		private ObservableCollection<DateTime> validDate;

		/// <summary>
		/// 検針実績のあった日のリストを取得または設定する値を表します。
		/// </summary>
		private ObservableCollection<DateTime> meterReadingDate;

		#endregion

		#region controls

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Holds the shown month and also stores the values behind MinimumDate, MaximumDate,
		/// DisplayFormat and DateFormat, so those properties have no fields of their own.
		/// </summary>
		private UltraDateTimeEditor TargetPeriodEditor;

		/// <summary>
		/// 日曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday0Label;

		/// <summary>
		/// 月曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday1Label;

		/// <summary>
		/// 火曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday2Label;

		/// <summary>
		/// 水曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday3Label;

		/// <summary>
		/// 木曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday4Label;

		/// <summary>
		/// 金曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday5Label;

		/// <summary>
		/// 土曜日を表示するラベルを表します。
		/// </summary>
		private Label Weekday6Label;

		/// <summary>
		///　日を表すチェックボックスのコレクションを取得または設定する値を表します。
		/// </summary>
		private CheckBox Day0CheckBox;
		/// <summary>
		/// Day0 through Day41 form the grid in row-major order. InitializeDayControls finds each
		/// one by the name Day{index}CheckBox, so renaming a control's Name makes that lookup fail.
		/// </summary>
		private CheckBox Day1CheckBox;
		private CheckBox Day2CheckBox;
		private CheckBox Day3CheckBox;
		private CheckBox Day4CheckBox;
		private CheckBox Day5CheckBox;
		private CheckBox Day6CheckBox;
		private CheckBox Day7CheckBox;
		private CheckBox Day8CheckBox;
		private CheckBox Day9CheckBox;
		private CheckBox Day10CheckBox;
		private CheckBox Day11CheckBox;
		private CheckBox Day12CheckBox;
		private CheckBox Day13CheckBox;
		private CheckBox Day14CheckBox;
		private CheckBox Day15CheckBox;
		private CheckBox Day16CheckBox;
		private CheckBox Day17CheckBox;
		private CheckBox Day18CheckBox;
		private CheckBox Day19CheckBox;
		private CheckBox Day20CheckBox;
		private CheckBox Day21CheckBox;
		private CheckBox Day22CheckBox;
		private CheckBox Day23CheckBox;
		private CheckBox Day24CheckBox;
		private CheckBox Day25CheckBox;
		private CheckBox Day26CheckBox;
		private CheckBox Day27CheckBox;
		private CheckBox Day28CheckBox;
		private CheckBox Day29CheckBox;
		private CheckBox Day30CheckBox;
		private CheckBox Day31CheckBox;
		private CheckBox Day32CheckBox;
		private CheckBox Day33CheckBox;
		private CheckBox Day34CheckBox;
		private CheckBox Day35CheckBox;
		private CheckBox Day36CheckBox;
		private CheckBox Day37CheckBox;
		private CheckBox Day38CheckBox;
		private CheckBox Day39CheckBox;
		private CheckBox Day40CheckBox;
		private CheckBox Day41CheckBox;
		/// <summary>
		/// UpdatePeriod enables this label and NextMonthLabel only while the adjacent month lies
		/// within MinimumDate and MaximumDate.
		/// </summary>
		private Label PreviousMonthLabel;
		private Label NextMonthLabel;
		#endregion

		#region constructor

		/// <summary>
		/// <see cref="ReportCalendar"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public ReportCalendar()
		{
			// Must run first, because the steps below look up the child controls by name and set
			// editor properties.
			InitializeComponent();

			InitializeStyle();
			// Creates appearance before InitializeDayControls reads SelectedBackColor from it, and
			// creates the date collections before UpdateCalendar reads them.
			InitializeFields();
			InitializeDayControls();
			InitializeWeekControls();
			// Fonts must exist before UpdateCalendar, which assigns standardFont or underlineFont
			// to every cell.
			InitializeFonts();
			UpdateCalendar();
		}

		#endregion

		#region property

		/// <summary>
		/// コントロールの表示色を取得または設定する値を表します。
		/// </summary>
		public ReportCalendarAppearance Appearance
		{
			// Getter only. UpdateControlColor reads its colors again on every redraw, but
			// SelectedBackColor is copied into each check box just once, in InitializeDayControls.
			get
			{
				return appearance;
			}
		}

		/// <summary>
		/// コントロールの選択モードを取得または設定する値を表します。
		/// </summary>
		[DefaultValue(typeof(CalendarMode), "Single")]
		public CalendarMode SelectionMode
		{
			get
			{
				return selectionMode;
			}
			set
			{
				if (selectionMode == value)
				{
					return;
				}

				selectionMode = value;

				// Switching to Single keeps only the first date in the collection's order, so
				// [5th, 9th, 12th] becomes [5th]. Switching to any other mode leaves the selection
				// as it is.
				if (selectionMode == CalendarMode.Single)
				{
					DateTime? firstDate = null;

					if (selectedDate.Count > 0)
					{
						firstDate = selectedDate.First();
					}

					selectedDate.Clear();

					if (firstDate.HasValue)
					{
						selectedDate.Add(firstDate.Value);
					}
				}

				// The redraw re-checks the boxes so that they match the trimmed selection.
				UpdateCalendar();
			}
		}

		/// <summary>
		/// 日を表すチェックボックスのコレクションを取得する値を表します。
		/// </summary>
		public ReadOnlyCollection<Control> DayControls
		{
			// The cells are in row-major grid order, so index 0 is the top-left cell and index 7
			// starts the second row.
			get { return dayControls; }
		}

		/// <summary>
		/// 曜日を表すコントロールのコレクションを取得する値を表します。
		/// </summary>
		public ReadOnlyCollection<Control> WeekControls
		{
			// UpdateWeeks rewrites these labels starting from TopWeekday, so index 0 shows
			// TopWeekday's name.
			get { return weekControls; }
		}

		/// <summary>
		/// 年月表示の書式文字列を取得または設定する値を表します。
		/// </summary>
		[DefaultValue("yyyy/MM")]
		public string DisplayFormat
		{
			get { return TargetPeriodEditor.FormatString; }
			set { TargetPeriodEditor.FormatString = value; }
		}

		/// <summary>
		/// 年月の入力マスクを表す文字列を取得または設定します。
		/// </summary>
		[DefaultValue("yyyy/mm")]
		public string DateFormat
		{
			get { return TargetPeriodEditor.MaskInput; }
			set { TargetPeriodEditor.MaskInput = value; }
		}

		/// <summary>
		/// 年月の表示文字列を取得する値を表します。
		/// </summary>
		public string TargetPeriod
		{
			get { return TargetPeriodEditor.Text; }
		}

		/// <summary>
		/// 表示対象を取得または設定する値を表します。
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public DateTime TargetDate
		{
			get
			{
				return targetDate;
			}
			set
			{
				// Any time part is dropped and the value passes through Satulate with MinimumDate
				// and MaximumDate, then FirstDayInMonth. If the result equals the current month,
				// no event is raised and nothing is redrawn.
				var newDate = value.Date
					.Satulate(MinimumDate, MaximumDate)
					.FirstDayInMonth();

				if (targetDate == newDate)
				{
					return;
				}

				// The field is assigned before Validating is raised, so handlers read the new
				// month through TargetDate. A cancel skips Validated and the redraw, and the
				// previous month is restored.
				var oldDate = targetDate;
				targetDate = newDate;

				var ce = new CancelEventArgs();
				this.OnValidating(ce);

				if (ce.Cancel)
				{
					targetDate = oldDate;
					return;
				}
				this.OnValidated(new EventArgs());

				UpdateCalendar();
			}
		}

		/// <summary>
		/// 表示可能な最小の年月を取得または設定する値を表します。
		/// </summary>
		[DefaultValue(typeof(DateTime), "01/01/1753")]
		public DateTime MinimumDate
		{
			get { return TargetPeriodEditor.MinDate; }
			// Storing the first day of the month lets UpdatePeriod compare whole months against
			// the first-of-month targetDate.
			set { TargetPeriodEditor.MinDate = value.FirstDayInMonth(); }
		}

		/// <summary>
		/// 表示可能な最大の年月を取得または設定する値を表します。
		/// </summary>
		[DefaultValue(typeof(DateTime), "12/31/9998")]
		public DateTime MaximumDate
		{
			get { return TargetPeriodEditor.MaxDate; }
			// Storing the last day of the month means a target month that starts inside the
			// maximum month still passes the check in UpdatePeriod.
			set { TargetPeriodEditor.MaxDate = value.LastDayInMonth(); }
		}

		/// <summary>
		/// 週の先頭曜日を取得または設定する値を表します。
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public DayOfWeek TopWeekday
		{
			get
			{
				return topWeekDay;
			}
			set
			{
				// Unlike the other date setters, there is no equality check and no validation
				// event; every assignment redraws the grid.
				topWeekDay = value;

				UpdateCalendar();
			}
		}

		/// <summary>
		/// 予定日を取得または設定する値を表します。
		/// </summary>
		public DateTime? ScheduledDate
		{
			get
			{
				return scheduledDate;
			}
			set
			{
				if (scheduledDate == value)
				{
					return;
				}

				var previousDate = scheduledDate;
				scheduledDate = value;

				var ce = new CancelEventArgs();
				this.OnValidating(ce);

				if (ce.Cancel)
				{
					return;
				}
				this.OnValidated(new EventArgs());

				// Only the two affected cells are recolored, not the whole grid. The old cell is
				// recolored after the field has changed, so it falls back to the SufScheduledDate
				// colors or the weekday colors.
				if (previousDate.HasValue)
				{
					// Tag holds a boxed DateTime, and boxing a DateTime? that has a value gives
					// the same boxed type, so Equals matches by value. The match is exact, so a
					// ScheduledDate with a time part never matches a midnight Tag. Cells outside
					// the shown month also carry Tags and can match.
					var control = dayControls.FirstOrDefault(c => c.Tag.Equals(previousDate));

					if (control != null)
					{
						UpdateControlColor(control, previousDate.Value, true);
					}
				}

				if (scheduledDate.HasValue)
				{
					var control = dayControls.FirstOrDefault(c => c.Tag.Equals(scheduledDate));

					if (control != null)
					{
						UpdateControlColor(control, scheduledDate.Value, true);
					}
				}
			}
		}
		/// <summary>
		///  次月の予定日を取得または設定する値を表します。
		/// </summary>
		public DateTime? SufScheduledDate
		{
			get
			{
				return _sufScheduledDate;
			}
			set
			{
				// Uses the same pattern as ScheduledDate. If both properties hold the same date,
				// UpdateControlColor gives ScheduledDate's colors priority.
				if (_sufScheduledDate == value)
				{
					return;
				}

				var previousDate = _sufScheduledDate;
				_sufScheduledDate = value;

				var ce = new CancelEventArgs();
				this.OnValidating(ce);

				if (ce.Cancel)
				{
					return;
				}
				this.OnValidated(new EventArgs());

				if (previousDate.HasValue)
				{
					var control = dayControls.FirstOrDefault(c => c.Tag.Equals(previousDate));

					if (control != null)
					{
						UpdateControlColor(control, previousDate.Value, true);
					}
				}

				if (_sufScheduledDate.HasValue)
				{
					var control = dayControls.FirstOrDefault(c => c.Tag.Equals(_sufScheduledDate));

					if (control != null)
					{
						UpdateControlColor(control, _sufScheduledDate.Value, true);
					}
				}
			}
		}

		/// <summary>
		/// 選択された日のリストを取得または設定する値を表します。
		/// </summary>
		public ObservableCollection<DateTime> SelectedDate
		{
			get
			{
				return selectedDate;
			}
			set
			{
				// The field is replaced only when it is non-null and value is a different
				// instance. Nothing is redrawn, so the boxes show the new list after the next
				// UpdateCalendar.
				var preDays = selectedDate;
				if (preDays != null
					&& preDays != value)
				{
					selectedDate = value;
				}
			}
		}

		/// <summary>
		/// 検針可能な日のリストを取得または設定する値を表します。
		/// </summary>
		[Browsable(false)]
		public ObservableCollection<DateTime> ValidDate
		{
			get
			{
				return validDate;
			}
			set
			{
				// The handler is detached from the old list so that only the current list triggers
				// redraws. value must be non-null, because the handler is attached to it directly.
				if (validDate != null)
				{
					validDate.CollectionChanged -= ScheduledDateChanged;
				}

				validDate = value;
				validDate.CollectionChanged += ScheduledDateChanged;

				UpdateCalendar();
			}
		}

		/// <summary>
		/// 検針実績があった日のリストを取得または設定する値を表します。
		/// </summary>
		[Browsable(false)]
		public ObservableCollection<DateTime> MeterReadingDate
		{
			get
			{
				return meterReadingDate;
			}
			set
			{
				// Uses the same swap as ValidDate: the old list stops triggering redraws and value
				// must be non-null.
				if (meterReadingDate != null)
				{
					meterReadingDate.CollectionChanged -= ScheduledDateChanged;
				}

				meterReadingDate = value;
				meterReadingDate.CollectionChanged += ScheduledDateChanged;

				UpdateCalendar();
			}
		}
		#endregion

		#region event

		/// <summary>
		/// <see cref="Control.FontChanged"/> イベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void ReportCalendar_FontChanged(object sender, EventArgs e)
		{
			// Rebuilds both fonts from the new Font, then redraws so that every cell picks them
			// up.
			InitializeFonts();
			UpdateCalendar();
		}

		/// <summary>
		/// 先月を表すラベルのクリックイベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void PreviousMonthLabel_Click(object sender, EventArgs e)
		{
			NavigatePreviousMonth();
		}

		/// <summary>
		/// 来月を表すラベルのクリックイベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void NextMonthLabel_Click(object sender, EventArgs e)
		{
			NavigateNextMonth();
		}

		/// <summary>
		/// 対象となる年月テキストボックスの押下イベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void TargetPeriodEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter押下時は入力完了時の処理を行います。
			if (e.KeyData == Keys.Enter
				&& TargetPeriodEditor.IsDateValid)
			{
				// Enter applies a valid entry at once, through the same path as losing focus.
				TargetPeriodEditor_Validated(sender, e);
			}
		}

		/// <summary>
		/// 対象となる年月テキストボックスの入力完了イベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void TargetPeriodEditor_Validated(object sender, EventArgs e)
		{
			// Commit moves the typed text into DateTime before it is read. The TargetDate setter
			// then normalizes the value, raises the validation events and redraws.
			TargetPeriodEditor.Commit();
			TargetDate = TargetPeriodEditor.DateTime;
		}

		/// <summary>
		/// 日付表示チェックボックスのクリックイベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void DayControl_Click(object sender, EventArgs e)
		{
			var checkBox = (CheckBox)sender;
			// UpdateControlDateState clears AutoCheck on days missing from validDate, so clicking
			// such a day changes nothing and raises no SelectedDateChanged.
			if (!checkBox.AutoCheck)
			{
				return;
			}

			// In Single mode, selections outside the shown month are dropped first, because
			// DayControl_CheckedChanged ignores cells outside the month and would leave them in
			// place. Example: 2024-04-30 is selected while May is shown, and a click on May 7
			// leaves only May 7. Each Checked change in the loop passes through
			// DayControl_CheckedChanged, which keeps selectedDate in step.
			if (selectionMode == CalendarMode.Single)
			{
				// 対象月以外の選択日を除き、クリックされたコントロールのみを選択状態にします。
				foreach (var date in selectedDate.Where(d => !IsVisibleDay(d)).ToArray())
				{
					selectedDate.Remove(date);
				}

				foreach (CheckBox control in dayControls)
				{
					control.Checked = control == checkBox;
				}
			}

			// Within this class, this is the only place where SelectedDateChanged is raised.
			// Programmatic changes to the selection do not raise it.
			OnSelectedDateChanged();
		}

		/// <summary>
		/// 日付表示チェックボックスの選択状態が変更されたときのイベントを処理します。
		/// </summary>
		/// <param name="sender">イベントデータを含む <see cref="object"/></param>
		/// <param name="e">イベントデータを含む <see cref="EventArgs"/></param>
		private void DayControl_CheckedChanged(object sender, EventArgs e)
		{
			var checkBox = (CheckBox)sender;
			var date = (DateTime)checkBox.Tag;

			// Padding cells are unchecked on every redraw. Returning here keeps those unchecks
			// from removing selected dates that belong to adjacent months.
			if (!IsVisibleDay(date, checkBox))
			{
				return;
			}

			if (checkBox.Checked)
			{
				// UpdateDays re-checks cells whose dates are already selected, so this check
				// prevents duplicates.
				if (!selectedDate.Contains(date))
				{
					selectedDate.Add(date);
				}
			}
			else
			{
				selectedDate.Remove(date);
			}
		}

		/// <summary>
		/// 予定日リストの更新イベントを処理します。
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void ScheduledDateChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Every single change to validDate or meterReadingDate rebuilds the whole grid, so
			// adding N dates one at a time redraws N times.
			UpdateCalendar();
		}
		#endregion

		/// <summary>
		/// <see cref="ReportCalendar.SelectedDateChanged"/> イベントのイベントハンドラを表します。
		/// </summary>
		public event EventHandler SelectedDateChanged;

		/// <summary>
		/// <see cref="UserControl"/> が親クラスに渡す構成オプションを追加または削除します。
		/// </summary>
		private void InitializeStyle()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ContainerControl, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// フィールドを初期化します。
		/// </summary>
		private void InitializeFields()
		{
			appearance = new ReportCalendarAppearance();
			// This is today rather than the first of the month. IsVisibleDay compares only year
			// and month, so the grid is unaffected.
			targetDate = DateTime.Now.Date;
			topWeekDay = DayOfWeek.Sunday;
			DisplayFormat = "yyyy/MM";
			DateFormat = "yyyy/mm";
			scheduledDate = null;
			_sufScheduledDate = null;
			selectedDate = new ObservableCollection<DateTime>();
			validDate = new ObservableCollection<DateTime>();
			// Subscribing here makes later edits to the default lists redraw the grid. The
			// ValidDate and MeterReadingDate setters move these subscriptions when the lists are
			// replaced.
			validDate.CollectionChanged += ScheduledDateChanged;
			meterReadingDate = new ObservableCollection<DateTime>();
			meterReadingDate.CollectionChanged += ScheduledDateChanged;
		}
		/// <summary>
		/// 日付の入力コントロールを初期化します。
		/// コレクションの順序はコントロールの入力順序を反映します。
		/// </summary>
		private void InitializeDayControls()
		{
			var items = new List<Control>();
			for (int row = 0; row < VisibleWeekCount; row++)
			{
				for (int col = 0; col < DayInWeek; col++)
				{
					// For example, row 2 and column 3 give index 17, which is Day17CheckBox.
					var idx = row * 7 + col;
					var name = string.Format("Day{0}CheckBox", idx);
					// If no control has that Name, the indexer yields null and the next line
					// throws.
					var checkControl = (CheckBox)Controls[name];
					checkControl.FlatAppearance.CheckedBackColor = appearance.SelectedBackColor;
					checkControl.Click += DayControl_Click;
					checkControl.CheckedChanged += DayControl_CheckedChanged;

					items.Add(checkControl);
				}
			}
			dayControls = new ReadOnlyCollection<Control>(items);
			// Must run after dayControls is assigned, because it iterates that collection.
			DisableCheckBoxFocus();
		}

		/// <summary>
		/// 曜日の表示コントロールを初期化します。
		/// コレクションの順序は日曜日から土曜日に対応します。
		/// </summary>
		private void InitializeWeekControls()
		{
			var items = new List<Control>();
			for (var i = 0; i < DayInWeek; i++)
			{
				var name = string.Format("Weekday{0}Label", i);
				items.Add(Controls[name]);
			}
			weekControls = new ReadOnlyCollection<Control>(items);
		}

		/// <summary>
		/// 対象フォントを初期化します。
		/// </summary>
		private void InitializeFonts()
		{
			// standardFont refers to the control's current Font, and the underline variant is
			// built from it.
			standardFont = Font;
			underlineFont = new Font(standardFont, FontStyle.Underline);
		}

		/// <summary>
		/// チェックボックスのフォーカスを無効化します。
		/// </summary>
		private void DisableCheckBoxFocus()
		{
			// SetStyle is not public on Control, so it is reached through reflection. Selectable
			// is then turned off on every day cell so that the cells cannot take focus.
			var styleMethod = typeof(CheckBox).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (Control ctrl in dayControls)
			{
				styleMethod.Invoke(ctrl, new object[] { ControlStyles.Selectable, false });
			}
		}

		/// <summary>
		/// 先月を表示します。
		/// </summary>
		public void NavigatePreviousMonth()
		{
			// The TargetDate setter applies the month bounds and the validation events, so this
			// method needs no checks of its own. For example, 2024-03-01 becomes 2024-02-01.
			TargetDate = TargetDate.AddMonths(-1);
		}

		/// <summary>
		/// 来月を表示します。
		/// </summary>
		public void NavigateNextMonth()
		{
			TargetDate = targetDate.AddMonths(1);
		}

		/// <summary>
		/// カレンダー表示の更新を行います。
		/// </summary>
		private void UpdateCalendar()
		{
			this.BeginUpdate();
			UpdatePeriod();
			UpdateWeeks();
			UpdateDays();
			this.EndUpdate();
		}

		/// <summary>
		/// ヘッダ部分の対象年月表示の更新を行います。
		/// </summary>
		private void UpdatePeriod()
		{
			TargetPeriodEditor.DateTime = targetDate;
			TargetPeriodEditor.Commit();
			// For example, with MinimumDate 2024-01-01, February 2024 enables the label because
			// 2024-01-01 <= 2024-01-01. January 2024 disables it because 2023-12-01 falls below
			// the minimum.
			PreviousMonthLabel.Enabled = MinimumDate <= targetDate.AddMonths(-1);
			NextMonthLabel.Enabled = targetDate.AddMonths(1) <= MaximumDate;
		}

		/// <summary>
		/// 週名称表示の更新を行います。
		/// </summary>
		private void UpdateWeeks()
		{
			var currentDay = topWeekDay;

			foreach (Control control in WeekControls)
			{
				// GetNearDate returns some date with the wanted weekday. Only its weekday is used,
				// for the "ddd" text and the weekday colors. allowScheduled is false, so labels
				// skip the validity check, the underline and the scheduled colors.
				var currentDate = GetNearDate(targetDate, currentDay);
				UpdateControlByDate(control, currentDate, "ddd", false);
				// The weekday wraps from Saturday to Sunday. With TopWeekday Monday, the labels
				// read Monday through Sunday.
				currentDay = currentDay == DayOfWeek.Saturday
					? DayOfWeek.Sunday
					: currentDay + 1;
			}
		}

		/// <summary>
		/// 日付表示チェックボックスの更新を行います。
		/// </summary>
		private void UpdateDays()
		{
			// For May 2024 with Sunday first, the grid starts on 2024-04-28 and its 42 cells end
			// on 2024-06-08.
			var calendarTopDate = GetCalendarTopDate();
			foreach (CheckBox control in DayControls)
			{
				UpdateControlByDate(control, calendarTopDate, "%d", true);
				// Tag is updated on the line before, so the DayControl_CheckedChanged raised by
				// this assignment already sees the cell's new date.
				control.Checked = IsCheckableDay(calendarTopDate, control);
				calendarTopDate = calendarTopDate.AddDays(1);
			}
		}

		/// <summary>
		/// 日付を参照して表示コントロールの更新を行います。
		/// </summary>
		/// <param name="control">対象とするコントロールオブジェクト</param>
		/// <param name="date">参照する日付</param>
		/// <param name="format">日付を文字列へ変換する書式</param>
		/// <param name="allowScheduled">予定日・選択可能日を適用するか否か。</param>
		private void UpdateControlByDate(Control control, DateTime date, string format, bool allowScheduled)
		{
			UpdateControlDateState(control, date, format, allowScheduled);
			UpdateControlColor(control, date, allowScheduled);
		}

		/// <summary>
		/// 日付を参照して対象日付コントロールの表示内容と状態を更新します。
		/// </summary>
		/// <param name="control">状態を更新するコントロール</param>
		/// <param name="date">対象となる日付</param>
		/// <param name="format">日付を文字列に変換する書式</param>
		/// <param name="allowScheduled">予定日機能を適用するか否かを表す値</param>
		private void UpdateControlDateState(Control control, DateTime date, string format, bool allowScheduled)
		{
			// checkBox is null for weekday labels, and the two-argument IsVisibleDay treats null
			// as visible, so labels always show their text.
			var checkBox = control as CheckBox;
			// 日付の状態を更新
			if (!IsVisibleDay(date, checkBox))
			{
				// 対象月ではない日付
				control.Text = "";
				control.Enabled = false;
				control.Font = standardFont;
			}
			else
			{
				control.Text = date.ToString(format, ControlsResources.Culture);

				// 選択可能状態から検針可能状態を更新
				var enabled = !allowScheduled || validDate.Contains(date);
				if (checkBox != null)
				{
					checkBox.Enabled = true;
					checkBox.AutoCheck = enabled;
				}
				else
				{
					control.Enabled = enabled;
				}

				// 検針実績がある場合は下線を書く
				var font = (meterReadingDate.Contains(date) & allowScheduled) ? underlineFont : standardFont;
				control.Font = font;
			}

			control.Tag = date;
			// CheckBoxの時はボタン状態を更新
			if (checkBox != null)
			{
				// Standard style marks a clickable day of the shown month, and Flat marks every
				// other cell.
				checkBox.FlatStyle = checkBox.Enabled && checkBox.AutoCheck ? FlatStyle.Standard : FlatStyle.Flat;
			}
		}
		/// <summary>
		/// 日付を参照して対象日付コントロールの表示色を更新を行います。
		/// </summary>
		/// <param name="control">対象とするコントロールオブジェクト</param>
		/// <param name="date">参照する日付</param>
		/// <param name="allowScheduled">予定日の適用を行うか否かを表す値</param>
		private void UpdateControlColor(Control control, DateTime date, bool allowScheduled)
		{
			// 予定日であれば専用アピアランスを適用
			if (allowScheduled && ScheduledDate.HasValue &&
				(ScheduledDate.Value == date))
			{
				// Priority order is ScheduledDate, then SufScheduledDate, then the weekday colors.
				// Cells outside the shown month are colored by the same rules.
				control.ForeColor = appearance.ScheduledForeColor;
				control.BackColor = appearance.ScheduledBackColor;
				return;
			}
			// 次月の予定日であれば専用アピアランスを適用
			if (allowScheduled && SufScheduledDate.HasValue &&
				(SufScheduledDate.Value == date))
			{
				control.ForeColor = appearance.SufScheduledForeColor;
				control.BackColor = appearance.SufScheduledBackColor;
				return;
			}
			// 曜日ごとのアピアランスを適用
			control.ForeColor = appearance.GetWeekForeColor(date.DayOfWeek);
			control.BackColor = appearance.GetWeekBackColor(date.DayOfWeek);
		}

		/// <summary>
		/// 指定された日付チェックボックスが選択可能かどうかを検証する
		/// </summary>
		/// <param name="date">判定を行う日付</param>
		/// <param name="checkBox">判定時に参照する<see cref="CheckBox"/></param>
		/// <returns>判定した結果</returns>
		private bool IsCheckableDay(DateTime date, CheckBox checkBox)
		{
			// A cell shows as checked only if its date is selected and lies in the shown month.
			// Padding cells stay unchecked even when their date is selected.
			return selectedDate.Contains(date) && IsVisibleDay(date, checkBox);
		}

		/// <summary>
		/// 指定された日付が対象月かどうかを判定する。
		/// </summary>
		/// <param name="date">判定を行う日付</param>
		/// <returns>判定した結果</returns>
		private bool IsVisibleDay(DateTime date)
		{
			// Used by DayControl_Click to find selected dates outside the shown month. Only year
			// and month are compared, so the day and time of TargetDate do not matter.
			if (TargetDate.Year != date.Year)
			{
				return false;
			}
			return TargetDate.Month == date.Month;
		}

		/// <summary>
		/// 指定された日付チェックボックスが現在の対象表示月中かどうかを検証する
		/// </summary>
		/// <param name="date">判定を行う日付</param>
		/// <param name="checkBox">判定時に参照する<see cref="CheckBox"/></param>
		/// <returns>判定した結果</returns>
		private bool IsVisibleDay(DateTime date, CheckBox checkBox)
		{
			if (TargetDate.Year != date.Year
				|| TargetDate.Month != date.Month)
			{
				// A date outside the shown month counts as visible only for non-check-box controls
				// such as the weekday labels.
				return checkBox == null;
			}
			return true;
		}

		/// <summary>
		/// 現在表示している月のカレンダーに対応する先頭日付を取得する。
		/// </summary>
		/// <returns>先頭日付</returns>
		private DateTime GetCalendarTopDate()
		{
			// The 1st of the shown month is passed in, so the grid starts on the TopWeekday on or
			// before the 1st.
			return GetTopWeekDate(new DateTime(TargetDate.Year, TargetDate.Month, 1));
		}

		/// <summary>
		/// 現在表示している週の先頭日付を取得する。
		/// </summary>
		/// <returns>先頭日付</returns>
		private DateTime GetTopWeekDate()
		{
			return GetTopWeekDate(targetDate);
		}
		/// <summary>
		/// 指定された日付から現在表示している週の先頭日付を取得する。
		/// </summary>
		/// <param name="baseDate">計算時に参照する日付</param>
		/// <returns>計算済の日付</returns>
		private DateTime GetTopWeekDate(DateTime baseDate)
		{
			// diffDay is negative when TopWeekday falls later in the week than baseDate, which
			// puts fd after it. The check against baseDate then moves fd one week back. Example
			// with Monday first and baseDate Sunday 2024-09-01: diffDay is -1, fd is 09-02, and
			// the result is 08-26. With Sunday first and Wednesday 2024-05-01: diffDay is 3,
			// giving 04-28.
			var diffDay = baseDate.DayOfWeek - TopWeekday;
			var fd = baseDate.AddDays(-diffDay);
			// diffDay lies between -6 and 6, so the result is always 0 to 6 days on or before
			// baseDate.
			return fd > baseDate ? fd.AddDays(-DayInWeek) : fd;
		}
		/// <summary>
		/// 指定した曜日に最も近い指定日付の曜日を取得する
		/// </summary>
		/// <param name="baseDate">対象日付</param>
		/// <param name="weekDay">取得したい曜日</param>
		/// <returns>計算済みの日付</returns>
		private static DateTime GetNearDate(DateTime baseDate, DayOfWeek weekDay)
		{
			// offset lies between -6 and 6, so the result can fall in the previous or next week.
			// For example, Wednesday 2024-05-01 with Sunday gives -3, which is 2024-04-28.
			var offset = weekDay - baseDate.DayOfWeek;
			return baseDate.AddDays(offset);
		}

		/// <summary>
		/// <see cref="ReportCalendar.SelectedDateChanged"/> を発生させます。
		/// </summary>
		protected void OnSelectedDateChanged()
		{
			if (SelectedDateChanged != null)
			{
				SelectedDateChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Disposes the designer component container. The base call handles the rest of the
		/// control's disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.TargetPeriodEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.Weekday0Label = new System.Windows.Forms.Label();
			this.Weekday1Label = new System.Windows.Forms.Label();
			this.Weekday2Label = new System.Windows.Forms.Label();
			this.Weekday3Label = new System.Windows.Forms.Label();
			this.Weekday4Label = new System.Windows.Forms.Label();
			this.Weekday5Label = new System.Windows.Forms.Label();
			this.Weekday6Label = new System.Windows.Forms.Label();
			this.Day0CheckBox = new System.Windows.Forms.CheckBox();
			this.Day1CheckBox = new System.Windows.Forms.CheckBox();
			this.Day2CheckBox = new System.Windows.Forms.CheckBox();
			this.Day3CheckBox = new System.Windows.Forms.CheckBox();
			this.Day4CheckBox = new System.Windows.Forms.CheckBox();
			this.Day5CheckBox = new System.Windows.Forms.CheckBox();
			this.Day6CheckBox = new System.Windows.Forms.CheckBox();
			this.Day7CheckBox = new System.Windows.Forms.CheckBox();
			this.Day8CheckBox = new System.Windows.Forms.CheckBox();
			this.Day9CheckBox = new System.Windows.Forms.CheckBox();
			this.Day10CheckBox = new System.Windows.Forms.CheckBox();
			this.Day11CheckBox = new System.Windows.Forms.CheckBox();
			this.Day12CheckBox = new System.Windows.Forms.CheckBox();
			this.Day13CheckBox = new System.Windows.Forms.CheckBox();
			this.Day14CheckBox = new System.Windows.Forms.CheckBox();
			this.Day15CheckBox = new System.Windows.Forms.CheckBox();
			this.Day16CheckBox = new System.Windows.Forms.CheckBox();
			this.Day17CheckBox = new System.Windows.Forms.CheckBox();
			this.Day18CheckBox = new System.Windows.Forms.CheckBox();
			this.Day19CheckBox = new System.Windows.Forms.CheckBox();
			this.Day20CheckBox = new System.Windows.Forms.CheckBox();
			this.Day21CheckBox = new System.Windows.Forms.CheckBox();
			this.Day22CheckBox = new System.Windows.Forms.CheckBox();
			this.Day23CheckBox = new System.Windows.Forms.CheckBox();
			this.Day24CheckBox = new System.Windows.Forms.CheckBox();
			this.Day25CheckBox = new System.Windows.Forms.CheckBox();
			this.Day26CheckBox = new System.Windows.Forms.CheckBox();
			this.Day27CheckBox = new System.Windows.Forms.CheckBox();
			this.Day28CheckBox = new System.Windows.Forms.CheckBox();
			this.Day29CheckBox = new System.Windows.Forms.CheckBox();
			this.Day30CheckBox = new System.Windows.Forms.CheckBox();
			this.Day31CheckBox = new System.Windows.Forms.CheckBox();
			this.Day32CheckBox = new System.Windows.Forms.CheckBox();
			this.Day33CheckBox = new System.Windows.Forms.CheckBox();
			this.Day34CheckBox = new System.Windows.Forms.CheckBox();
			this.Day35CheckBox = new System.Windows.Forms.CheckBox();
			this.Day36CheckBox = new System.Windows.Forms.CheckBox();
			this.Day37CheckBox = new System.Windows.Forms.CheckBox();
			this.Day38CheckBox = new System.Windows.Forms.CheckBox();
			this.Day39CheckBox = new System.Windows.Forms.CheckBox();
			this.Day40CheckBox = new System.Windows.Forms.CheckBox();
			this.Day41CheckBox = new System.Windows.Forms.CheckBox();
			this.PreviousMonthLabel = new System.Windows.Forms.Label();
			this.NextMonthLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TargetPeriodEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// TargetPeriodEditor
			// 
			appearance1.TextHAlignAsString = "Center";
			this.TargetPeriodEditor.Appearance = appearance1;
			this.TargetPeriodEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.TargetPeriodEditor.InvalidTextBehavior = Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertValue;
			this.TargetPeriodEditor.Location = new System.Drawing.Point(42, 4);
			this.TargetPeriodEditor.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.TargetPeriodEditor.MaskInput = "yyyy/mm";
			this.TargetPeriodEditor.Name = "TargetPeriodEditor";
			this.TargetPeriodEditor.Nullable = false;
			this.TargetPeriodEditor.Size = new System.Drawing.Size(174, 21);
			this.TargetPeriodEditor.TabIndex = 1;
			this.TargetPeriodEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TargetPeriodEditor_KeyDown);
			this.TargetPeriodEditor.Validated += new System.EventHandler(this.TargetPeriodEditor_Validated);
			// 
			// Weekday0Label
			// 
			this.Weekday0Label.BackColor = System.Drawing.SystemColors.Control;
			this.Weekday0Label.ForeColor = System.Drawing.Color.Red;
			this.Weekday0Label.Location = new System.Drawing.Point(4, 35);
			this.Weekday0Label.Name = "Weekday0Label";
			this.Weekday0Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday0Label.TabIndex = 3;
			this.Weekday0Label.Text = "日";
			this.Weekday0Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday1Label
			// 
			this.Weekday1Label.ForeColor = System.Drawing.Color.Black;
			this.Weekday1Label.Location = new System.Drawing.Point(40, 35);
			this.Weekday1Label.Name = "Weekday1Label";
			this.Weekday1Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday1Label.TabIndex = 4;
			this.Weekday1Label.Text = "月";
			this.Weekday1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday2Label
			// 
			this.Weekday2Label.ForeColor = System.Drawing.Color.Black;
			this.Weekday2Label.Location = new System.Drawing.Point(76, 35);
			this.Weekday2Label.Name = "Weekday2Label";
			this.Weekday2Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday2Label.TabIndex = 5;
			this.Weekday2Label.Text = "火";
			this.Weekday2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday3Label
			// 
			this.Weekday3Label.ForeColor = System.Drawing.Color.Black;
			this.Weekday3Label.Location = new System.Drawing.Point(112, 35);
			this.Weekday3Label.Name = "Weekday3Label";
			this.Weekday3Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday3Label.TabIndex = 6;
			this.Weekday3Label.Text = "水";
			this.Weekday3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday4Label
			// 
			this.Weekday4Label.ForeColor = System.Drawing.Color.Black;
			this.Weekday4Label.Location = new System.Drawing.Point(148, 35);
			this.Weekday4Label.Name = "Weekday4Label";
			this.Weekday4Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday4Label.TabIndex = 7;
			this.Weekday4Label.Text = "木";
			this.Weekday4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday5Label
			// 
			this.Weekday5Label.ForeColor = System.Drawing.Color.Black;
			this.Weekday5Label.Location = new System.Drawing.Point(184, 35);
			this.Weekday5Label.Name = "Weekday5Label";
			this.Weekday5Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday5Label.TabIndex = 8;
			this.Weekday5Label.Text = "金";
			this.Weekday5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Weekday6Label
			// 
			this.Weekday6Label.BackColor = System.Drawing.SystemColors.Control;
			this.Weekday6Label.ForeColor = System.Drawing.Color.Blue;
			this.Weekday6Label.Location = new System.Drawing.Point(220, 35);
			this.Weekday6Label.Name = "Weekday6Label";
			this.Weekday6Label.Size = new System.Drawing.Size(34, 26);
			this.Weekday6Label.TabIndex = 9;
			this.Weekday6Label.Text = "土";
			this.Weekday6Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Day0CheckBox
			// 
			this.Day0CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day0CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day0CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day0CheckBox.FlatAppearance.BorderSize = 0;
			this.Day0CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day0CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day0CheckBox.Location = new System.Drawing.Point(4, 63);
			this.Day0CheckBox.Name = "Day0CheckBox";
			this.Day0CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day0CheckBox.TabIndex = 10;
			this.Day0CheckBox.Text = "14";
			this.Day0CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day0CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day1CheckBox
			// 
			this.Day1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day1CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day1CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day1CheckBox.FlatAppearance.BorderSize = 0;
			this.Day1CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day1CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day1CheckBox.Location = new System.Drawing.Point(40, 63);
			this.Day1CheckBox.Name = "Day1CheckBox";
			this.Day1CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day1CheckBox.TabIndex = 11;
			this.Day1CheckBox.Text = "15";
			this.Day1CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day1CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day2CheckBox
			// 
			this.Day2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day2CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day2CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day2CheckBox.FlatAppearance.BorderSize = 0;
			this.Day2CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day2CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day2CheckBox.Location = new System.Drawing.Point(76, 63);
			this.Day2CheckBox.Name = "Day2CheckBox";
			this.Day2CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day2CheckBox.TabIndex = 12;
			this.Day2CheckBox.Text = "16";
			this.Day2CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day2CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day3CheckBox
			// 
			this.Day3CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day3CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day3CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day3CheckBox.FlatAppearance.BorderSize = 0;
			this.Day3CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day3CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day3CheckBox.Location = new System.Drawing.Point(112, 63);
			this.Day3CheckBox.Name = "Day3CheckBox";
			this.Day3CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day3CheckBox.TabIndex = 13;
			this.Day3CheckBox.Text = "17";
			this.Day3CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day3CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day4CheckBox
			// 
			this.Day4CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day4CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day4CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day4CheckBox.FlatAppearance.BorderSize = 0;
			this.Day4CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day4CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day4CheckBox.Location = new System.Drawing.Point(148, 63);
			this.Day4CheckBox.Name = "Day4CheckBox";
			this.Day4CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day4CheckBox.TabIndex = 14;
			this.Day4CheckBox.Text = "18";
			this.Day4CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day4CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day5CheckBox
			// 
			this.Day5CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day5CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day5CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day5CheckBox.FlatAppearance.BorderSize = 0;
			this.Day5CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day5CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day5CheckBox.Location = new System.Drawing.Point(184, 63);
			this.Day5CheckBox.Name = "Day5CheckBox";
			this.Day5CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day5CheckBox.TabIndex = 15;
			this.Day5CheckBox.Text = "19";
			this.Day5CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day5CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day6CheckBox
			// 
			this.Day6CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day6CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day6CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day6CheckBox.FlatAppearance.BorderSize = 0;
			this.Day6CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day6CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day6CheckBox.Location = new System.Drawing.Point(220, 63);
			this.Day6CheckBox.Name = "Day6CheckBox";
			this.Day6CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day6CheckBox.TabIndex = 16;
			this.Day6CheckBox.Text = "20";
			this.Day6CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day6CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day7CheckBox
			// 
			this.Day7CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day7CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day7CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day7CheckBox.FlatAppearance.BorderSize = 0;
			this.Day7CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day7CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day7CheckBox.Location = new System.Drawing.Point(4, 99);
			this.Day7CheckBox.Name = "Day7CheckBox";
			this.Day7CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day7CheckBox.TabIndex = 17;
			this.Day7CheckBox.Text = "21";
			this.Day7CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day7CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day8CheckBox
			// 
			this.Day8CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day8CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day8CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day8CheckBox.FlatAppearance.BorderSize = 0;
			this.Day8CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day8CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day8CheckBox.Location = new System.Drawing.Point(40, 99);
			this.Day8CheckBox.Name = "Day8CheckBox";
			this.Day8CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day8CheckBox.TabIndex = 18;
			this.Day8CheckBox.Text = "22";
			this.Day8CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day8CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day9CheckBox
			// 
			this.Day9CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day9CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day9CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day9CheckBox.FlatAppearance.BorderSize = 0;
			this.Day9CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day9CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day9CheckBox.Location = new System.Drawing.Point(76, 99);
			this.Day9CheckBox.Name = "Day9CheckBox";
			this.Day9CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day9CheckBox.TabIndex = 19;
			this.Day9CheckBox.Text = "23";
			this.Day9CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day9CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day10CheckBox
			// 
			this.Day10CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day10CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day10CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day10CheckBox.FlatAppearance.BorderSize = 0;
			this.Day10CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day10CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day10CheckBox.Location = new System.Drawing.Point(112, 99);
			this.Day10CheckBox.Name = "Day10CheckBox";
			this.Day10CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day10CheckBox.TabIndex = 20;
			this.Day10CheckBox.Text = "24";
			this.Day10CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day10CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day11CheckBox
			// 
			this.Day11CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day11CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day11CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day11CheckBox.FlatAppearance.BorderSize = 0;
			this.Day11CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day11CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day11CheckBox.Location = new System.Drawing.Point(148, 99);
			this.Day11CheckBox.Name = "Day11CheckBox";
			this.Day11CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day11CheckBox.TabIndex = 21;
			this.Day11CheckBox.Text = "25";
			this.Day11CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day11CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day12CheckBox
			// 
			this.Day12CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day12CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day12CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day12CheckBox.FlatAppearance.BorderSize = 0;
			this.Day12CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day12CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day12CheckBox.Location = new System.Drawing.Point(184, 99);
			this.Day12CheckBox.Name = "Day12CheckBox";
			this.Day12CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day12CheckBox.TabIndex = 22;
			this.Day12CheckBox.Text = "26";
			this.Day12CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day12CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day13CheckBox
			// 
			this.Day13CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day13CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day13CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day13CheckBox.FlatAppearance.BorderSize = 0;
			this.Day13CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day13CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day13CheckBox.Location = new System.Drawing.Point(220, 99);
			this.Day13CheckBox.Name = "Day13CheckBox";
			this.Day13CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day13CheckBox.TabIndex = 23;
			this.Day13CheckBox.Text = "27";
			this.Day13CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day13CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day14CheckBox
			// 
			this.Day14CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day14CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day14CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day14CheckBox.FlatAppearance.BorderSize = 0;
			this.Day14CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day14CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day14CheckBox.Location = new System.Drawing.Point(4, 135);
			this.Day14CheckBox.Name = "Day14CheckBox";
			this.Day14CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day14CheckBox.TabIndex = 24;
			this.Day14CheckBox.Text = "28";
			this.Day14CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day14CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day15CheckBox
			// 
			this.Day15CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day15CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day15CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day15CheckBox.FlatAppearance.BorderSize = 0;
			this.Day15CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day15CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day15CheckBox.Location = new System.Drawing.Point(40, 135);
			this.Day15CheckBox.Name = "Day15CheckBox";
			this.Day15CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day15CheckBox.TabIndex = 25;
			this.Day15CheckBox.Text = "29";
			this.Day15CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day15CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day16CheckBox
			// 
			this.Day16CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day16CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day16CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day16CheckBox.FlatAppearance.BorderSize = 0;
			this.Day16CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day16CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day16CheckBox.Location = new System.Drawing.Point(76, 135);
			this.Day16CheckBox.Name = "Day16CheckBox";
			this.Day16CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day16CheckBox.TabIndex = 26;
			this.Day16CheckBox.Text = "30";
			this.Day16CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day16CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day17CheckBox
			// 
			this.Day17CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day17CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day17CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day17CheckBox.FlatAppearance.BorderSize = 0;
			this.Day17CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day17CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day17CheckBox.Location = new System.Drawing.Point(112, 135);
			this.Day17CheckBox.Name = "Day17CheckBox";
			this.Day17CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day17CheckBox.TabIndex = 27;
			this.Day17CheckBox.Text = "31";
			this.Day17CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day17CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day18CheckBox
			// 
			this.Day18CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day18CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day18CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day18CheckBox.FlatAppearance.BorderSize = 0;
			this.Day18CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day18CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day18CheckBox.Location = new System.Drawing.Point(148, 135);
			this.Day18CheckBox.Name = "Day18CheckBox";
			this.Day18CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day18CheckBox.TabIndex = 28;
			this.Day18CheckBox.Text = "1";
			this.Day18CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day18CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day19CheckBox
			// 
			this.Day19CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day19CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day19CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day19CheckBox.FlatAppearance.BorderSize = 0;
			this.Day19CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day19CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day19CheckBox.Location = new System.Drawing.Point(184, 135);
			this.Day19CheckBox.Name = "Day19CheckBox";
			this.Day19CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day19CheckBox.TabIndex = 29;
			this.Day19CheckBox.Text = "2";
			this.Day19CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day19CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day20CheckBox
			// 
			this.Day20CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day20CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day20CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day20CheckBox.FlatAppearance.BorderSize = 0;
			this.Day20CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day20CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day20CheckBox.Location = new System.Drawing.Point(220, 135);
			this.Day20CheckBox.Name = "Day20CheckBox";
			this.Day20CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day20CheckBox.TabIndex = 30;
			this.Day20CheckBox.Text = "3";
			this.Day20CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day20CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day21CheckBox
			// 
			this.Day21CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day21CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day21CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day21CheckBox.FlatAppearance.BorderSize = 0;
			this.Day21CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day21CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day21CheckBox.Location = new System.Drawing.Point(4, 171);
			this.Day21CheckBox.Name = "Day21CheckBox";
			this.Day21CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day21CheckBox.TabIndex = 31;
			this.Day21CheckBox.Text = "4";
			this.Day21CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day21CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day22CheckBox
			// 
			this.Day22CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day22CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day22CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day22CheckBox.FlatAppearance.BorderSize = 0;
			this.Day22CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day22CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day22CheckBox.Location = new System.Drawing.Point(40, 171);
			this.Day22CheckBox.Name = "Day22CheckBox";
			this.Day22CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day22CheckBox.TabIndex = 32;
			this.Day22CheckBox.Text = "5";
			this.Day22CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day22CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day23CheckBox
			// 
			this.Day23CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day23CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day23CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day23CheckBox.FlatAppearance.BorderSize = 0;
			this.Day23CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day23CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day23CheckBox.Location = new System.Drawing.Point(76, 171);
			this.Day23CheckBox.Name = "Day23CheckBox";
			this.Day23CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day23CheckBox.TabIndex = 33;
			this.Day23CheckBox.Text = "6";
			this.Day23CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day23CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day24CheckBox
			// 
			this.Day24CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day24CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day24CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day24CheckBox.FlatAppearance.BorderSize = 0;
			this.Day24CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day24CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day24CheckBox.Location = new System.Drawing.Point(112, 171);
			this.Day24CheckBox.Name = "Day24CheckBox";
			this.Day24CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day24CheckBox.TabIndex = 34;
			this.Day24CheckBox.Text = "7";
			this.Day24CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day24CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day25CheckBox
			// 
			this.Day25CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day25CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day25CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day25CheckBox.FlatAppearance.BorderSize = 0;
			this.Day25CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day25CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day25CheckBox.Location = new System.Drawing.Point(148, 171);
			this.Day25CheckBox.Name = "Day25CheckBox";
			this.Day25CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day25CheckBox.TabIndex = 35;
			this.Day25CheckBox.Text = "8";
			this.Day25CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day25CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day26CheckBox
			// 
			this.Day26CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day26CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day26CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day26CheckBox.FlatAppearance.BorderSize = 0;
			this.Day26CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day26CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day26CheckBox.Location = new System.Drawing.Point(184, 171);
			this.Day26CheckBox.Name = "Day26CheckBox";
			this.Day26CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day26CheckBox.TabIndex = 36;
			this.Day26CheckBox.Text = "9";
			this.Day26CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day26CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day27CheckBox
			// 
			this.Day27CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day27CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day27CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day27CheckBox.FlatAppearance.BorderSize = 0;
			this.Day27CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day27CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day27CheckBox.Location = new System.Drawing.Point(220, 171);
			this.Day27CheckBox.Name = "Day27CheckBox";
			this.Day27CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day27CheckBox.TabIndex = 37;
			this.Day27CheckBox.Text = "10";
			this.Day27CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day27CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day28CheckBox
			// 
			this.Day28CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day28CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day28CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day28CheckBox.FlatAppearance.BorderSize = 0;
			this.Day28CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day28CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day28CheckBox.Location = new System.Drawing.Point(4, 207);
			this.Day28CheckBox.Name = "Day28CheckBox";
			this.Day28CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day28CheckBox.TabIndex = 38;
			this.Day28CheckBox.Text = "11";
			this.Day28CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day28CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day29CheckBox
			// 
			this.Day29CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day29CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day29CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day29CheckBox.FlatAppearance.BorderSize = 0;
			this.Day29CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day29CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day29CheckBox.Location = new System.Drawing.Point(40, 207);
			this.Day29CheckBox.Name = "Day29CheckBox";
			this.Day29CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day29CheckBox.TabIndex = 39;
			this.Day29CheckBox.Text = "12";
			this.Day29CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day29CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day30CheckBox
			// 
			this.Day30CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day30CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day30CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day30CheckBox.FlatAppearance.BorderSize = 0;
			this.Day30CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day30CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day30CheckBox.Location = new System.Drawing.Point(76, 207);
			this.Day30CheckBox.Name = "Day30CheckBox";
			this.Day30CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day30CheckBox.TabIndex = 40;
			this.Day30CheckBox.Text = "13";
			this.Day30CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day30CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day31CheckBox
			// 
			this.Day31CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day31CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day31CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day31CheckBox.FlatAppearance.BorderSize = 0;
			this.Day31CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day31CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day31CheckBox.Location = new System.Drawing.Point(112, 207);
			this.Day31CheckBox.Name = "Day31CheckBox";
			this.Day31CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day31CheckBox.TabIndex = 41;
			this.Day31CheckBox.Text = "14";
			this.Day31CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day31CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day32CheckBox
			// 
			this.Day32CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day32CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day32CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day32CheckBox.FlatAppearance.BorderSize = 0;
			this.Day32CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day32CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day32CheckBox.Location = new System.Drawing.Point(148, 207);
			this.Day32CheckBox.Name = "Day32CheckBox";
			this.Day32CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day32CheckBox.TabIndex = 42;
			this.Day32CheckBox.Text = "15";
			this.Day32CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day32CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day33CheckBox
			// 
			this.Day33CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day33CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day33CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day33CheckBox.FlatAppearance.BorderSize = 0;
			this.Day33CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day33CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day33CheckBox.Location = new System.Drawing.Point(184, 207);
			this.Day33CheckBox.Name = "Day33CheckBox";
			this.Day33CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day33CheckBox.TabIndex = 43;
			this.Day33CheckBox.Text = "16";
			this.Day33CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day33CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day34CheckBox
			// 
			this.Day34CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day34CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day34CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day34CheckBox.FlatAppearance.BorderSize = 0;
			this.Day34CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day34CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day34CheckBox.Location = new System.Drawing.Point(220, 207);
			this.Day34CheckBox.Name = "Day34CheckBox";
			this.Day34CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day34CheckBox.TabIndex = 44;
			this.Day34CheckBox.Text = "17";
			this.Day34CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day34CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day35CheckBox
			// 
			this.Day35CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day35CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day35CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day35CheckBox.FlatAppearance.BorderSize = 0;
			this.Day35CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day35CheckBox.ForeColor = System.Drawing.Color.Red;
			this.Day35CheckBox.Location = new System.Drawing.Point(4, 243);
			this.Day35CheckBox.Name = "Day35CheckBox";
			this.Day35CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day35CheckBox.TabIndex = 45;
			this.Day35CheckBox.Text = "18";
			this.Day35CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day35CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day36CheckBox
			// 
			this.Day36CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day36CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day36CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day36CheckBox.FlatAppearance.BorderSize = 0;
			this.Day36CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day36CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day36CheckBox.Location = new System.Drawing.Point(40, 243);
			this.Day36CheckBox.Name = "Day36CheckBox";
			this.Day36CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day36CheckBox.TabIndex = 46;
			this.Day36CheckBox.Text = "19";
			this.Day36CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day36CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day37CheckBox
			// 
			this.Day37CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day37CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day37CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day37CheckBox.FlatAppearance.BorderSize = 0;
			this.Day37CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day37CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day37CheckBox.Location = new System.Drawing.Point(76, 243);
			this.Day37CheckBox.Name = "Day37CheckBox";
			this.Day37CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day37CheckBox.TabIndex = 47;
			this.Day37CheckBox.Text = "20";
			this.Day37CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day37CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day38CheckBox
			// 
			this.Day38CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day38CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day38CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day38CheckBox.FlatAppearance.BorderSize = 0;
			this.Day38CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day38CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day38CheckBox.Location = new System.Drawing.Point(112, 243);
			this.Day38CheckBox.Name = "Day38CheckBox";
			this.Day38CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day38CheckBox.TabIndex = 48;
			this.Day38CheckBox.Text = "21";
			this.Day38CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day38CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day39CheckBox
			// 
			this.Day39CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day39CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day39CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day39CheckBox.FlatAppearance.BorderSize = 0;
			this.Day39CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day39CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day39CheckBox.Location = new System.Drawing.Point(148, 243);
			this.Day39CheckBox.Name = "Day39CheckBox";
			this.Day39CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day39CheckBox.TabIndex = 49;
			this.Day39CheckBox.Text = "22";
			this.Day39CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day39CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day40CheckBox
			// 
			this.Day40CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day40CheckBox.BackColor = System.Drawing.Color.LightGray;
			this.Day40CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day40CheckBox.FlatAppearance.BorderSize = 0;
			this.Day40CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day40CheckBox.ForeColor = System.Drawing.Color.Black;
			this.Day40CheckBox.Location = new System.Drawing.Point(184, 243);
			this.Day40CheckBox.Name = "Day40CheckBox";
			this.Day40CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day40CheckBox.TabIndex = 50;
			this.Day40CheckBox.Text = "23";
			this.Day40CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day40CheckBox.UseVisualStyleBackColor = false;
			// 
			// Day41CheckBox
			// 
			this.Day41CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Day41CheckBox.BackColor = System.Drawing.Color.DarkGray;
			this.Day41CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Day41CheckBox.FlatAppearance.BorderSize = 0;
			this.Day41CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Day41CheckBox.ForeColor = System.Drawing.Color.Blue;
			this.Day41CheckBox.Location = new System.Drawing.Point(220, 243);
			this.Day41CheckBox.Name = "Day41CheckBox";
			this.Day41CheckBox.Size = new System.Drawing.Size(34, 34);
			this.Day41CheckBox.TabIndex = 51;
			this.Day41CheckBox.Text = "24";
			this.Day41CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Day41CheckBox.UseVisualStyleBackColor = false;
			// 
			// PreviousMonthLabel
			// 
			this.PreviousMonthLabel.BackColor = System.Drawing.Color.DarkGray;
			this.PreviousMonthLabel.Cursor = System.Windows.Forms.Cursors.PanWest;
			this.PreviousMonthLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PreviousMonthLabel.Location = new System.Drawing.Point(4, 4);
			this.PreviousMonthLabel.Name = "PreviousMonthLabel";
			this.PreviousMonthLabel.Size = new System.Drawing.Size(34, 26);
			this.PreviousMonthLabel.TabIndex = 52;
			this.PreviousMonthLabel.Text = "<";
			this.PreviousMonthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PreviousMonthLabel.Click += new System.EventHandler(this.PreviousMonthLabel_Click);
			// 
			// NextMonthLabel
			// 
			this.NextMonthLabel.BackColor = System.Drawing.Color.DarkGray;
			this.NextMonthLabel.Cursor = System.Windows.Forms.Cursors.PanEast;
			this.NextMonthLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NextMonthLabel.Location = new System.Drawing.Point(220, 4);
			this.NextMonthLabel.Name = "NextMonthLabel";
			this.NextMonthLabel.Size = new System.Drawing.Size(34, 26);
			this.NextMonthLabel.TabIndex = 53;
			this.NextMonthLabel.Text = ">";
			this.NextMonthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.NextMonthLabel.Click += new System.EventHandler(this.NextMonthLabel_Click);
			// 
			// ReportCalendar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.NextMonthLabel);
			this.Controls.Add(this.PreviousMonthLabel);
			this.Controls.Add(this.Day41CheckBox);
			this.Controls.Add(this.Day40CheckBox);
			this.Controls.Add(this.Day39CheckBox);
			this.Controls.Add(this.Day38CheckBox);
			this.Controls.Add(this.Day37CheckBox);
			this.Controls.Add(this.Day36CheckBox);
			this.Controls.Add(this.Day35CheckBox);
			this.Controls.Add(this.Day34CheckBox);
			this.Controls.Add(this.Day33CheckBox);
			this.Controls.Add(this.Day32CheckBox);
			this.Controls.Add(this.Day31CheckBox);
			this.Controls.Add(this.Day30CheckBox);
			this.Controls.Add(this.Day29CheckBox);
			this.Controls.Add(this.Day28CheckBox);
			this.Controls.Add(this.Day27CheckBox);
			this.Controls.Add(this.Day26CheckBox);
			this.Controls.Add(this.Day25CheckBox);
			this.Controls.Add(this.Day24CheckBox);
			this.Controls.Add(this.Day23CheckBox);
			this.Controls.Add(this.Day22CheckBox);
			this.Controls.Add(this.Day21CheckBox);
			this.Controls.Add(this.Day20CheckBox);
			this.Controls.Add(this.Day19CheckBox);
			this.Controls.Add(this.Day18CheckBox);
			this.Controls.Add(this.Day17CheckBox);
			this.Controls.Add(this.Day16CheckBox);
			this.Controls.Add(this.Day15CheckBox);
			this.Controls.Add(this.Day14CheckBox);
			this.Controls.Add(this.Day13CheckBox);
			this.Controls.Add(this.Day12CheckBox);
			this.Controls.Add(this.Day11CheckBox);
			this.Controls.Add(this.Day10CheckBox);
			this.Controls.Add(this.Day9CheckBox);
			this.Controls.Add(this.Day8CheckBox);
			this.Controls.Add(this.Day7CheckBox);
			this.Controls.Add(this.Day6CheckBox);
			this.Controls.Add(this.Day5CheckBox);
			this.Controls.Add(this.Day4CheckBox);
			this.Controls.Add(this.Day3CheckBox);
			this.Controls.Add(this.Day2CheckBox);
			this.Controls.Add(this.Day1CheckBox);
			this.Controls.Add(this.Day0CheckBox);
			this.Controls.Add(this.Weekday6Label);
			this.Controls.Add(this.Weekday5Label);
			this.Controls.Add(this.Weekday4Label);
			this.Controls.Add(this.Weekday3Label);
			this.Controls.Add(this.Weekday2Label);
			this.Controls.Add(this.Weekday1Label);
			this.Controls.Add(this.Weekday0Label);
			this.Controls.Add(this.TargetPeriodEditor);
			this.Name = "ReportCalendar";
			this.Size = new System.Drawing.Size(258, 286);
			this.FontChanged += new System.EventHandler(this.ReportCalendar_FontChanged);
			((System.ComponentModel.ISupportInitialize)(this.TargetPeriodEditor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
