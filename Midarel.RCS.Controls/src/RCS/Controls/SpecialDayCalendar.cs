/*
 * A month calendar control shows a six-by-seven grid of button-style check boxes under seven
 * weekday header labels, and lets the user mark days into one of five date collections. Navigation
 * through the arrow labels, the period editor or the public Navigate methods sets TargetDate,
 * which raises Validating and Validated and, unless cancelled, redraws through UpdateCalendar.
 * Clicking a day takes its date out of the collection that holds it and may add it to the one
 * chosen by ActiveSpecialID. Every collection change redraws the whole grid, so cell colors follow
 * the collections. The constructor's order matters: controls must exist before they are looked up
 * by name, and fonts before the first redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;

using Midarel.RCS.Controls.Extensions;
using Midarel.RCS.Controls.Utilities;
using Midarel.RCS.Controls.Properties;


namespace Midarel.RCS.Controls
{
	/// <summary>
	/// Cell colors come from the Appearance object, and cell text and enabled state from TargetDate
	/// and TopWeekday.
	/// </summary>
	public class SpecialDayCalendar : UserControl
	{
		#region Constants

		/// <summary>
		/// VisibleWeekCount times DayInWeek gives 42 cells, matching the designer's Day0CheckBox to
		/// Day41CheckBox.
		/// </summary>
		private const int VisibleWeekCount = 6;
		private const int DayInWeek = 7;

		#endregion
		#region Fields

		//BASE HANDL ITEM
		private SpecialDayCalendarAppearance appearance;
		/// <summary>
		/// standardFont is the control's Font at the last InitializeFonts call; cells hidden for
		/// being outside the month are reset to it.
		/// </summary>
		private Font standardFont;
		private Font underlineFont;
		/// <summary>
		/// Cells are held row by row at index week * 7 + weekday, and UpdateDays gives them
		/// consecutive dates in that order.
		/// </summary>
		private ReadOnlyCollection<Control> dayControls;
		private ReadOnlyCollection<Control> weekControls;

		//BASE SETTING ITEM
		private DateTime targetDate;
		/// <summary>
		/// Sets which weekday fills the leftmost column of both the header and the grid.
		/// </summary>
		private DayOfWeek topWeekDay;
		
		//For Link Date
		private int activeSpecialID;

		//For Shown Special Date
		private ObservableCollection<DateTime> special1Date;
		/// <summary>
		/// DayControl_Click and UpdateControlColor both search the five collections in order 1 to
		/// 5, so a date held by several is colored and removed by the lowest-numbered one.
		/// </summary>
		private ObservableCollection<DateTime> special2Date;
		private ObservableCollection<DateTime> special3Date;
		private ObservableCollection<DateTime> special4Date;
		private ObservableCollection<DateTime> special5Date;

		#endregion

		#region Components

		private IContainer components;
		private UltraDateTimeEditor TargetPeriodEditor;
		private Label Weekday0Label;
		private Label Weekday1Label;
		private Label Weekday2Label;
		private Label Weekday3Label;
		private Label Weekday4Label;
		private Label Weekday5Label;
		private Label Weekday6Label;
		private CheckBox Day0CheckBox;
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
		private Label PreviousMonthLabel;
		private Label NextMonthLabel;

		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent creates the named controls, InitializeFields creates appearance and
		/// the collections, the lookups then hook handlers and read appearance, and fonts are set
		/// before UpdateCalendar uses standardFont.
		/// </summary>
		public SpecialDayCalendar()
		{      
			InitializeComponent();
			InitializeStyle();
			InitializeFields();
			InitializeDayControls();
			InitializeWeekControls();
			InitializeFonts();
			UpdateCalendar();
		}

		#endregion
		#region Properties

		//BASE HANDL ITEM
		public SpecialDayCalendarAppearance Appearance{
			get {
				return appearance;
			}
		}

		//BASE UI CONTROL
		public ReadOnlyCollection<Control> DayControls {
			get {
				return dayControls;
			}
		}

		public ReadOnlyCollection<Control> WeekControls {
			get {
				return weekControls;
			}
		}

		[DefaultValue("yyyy/MM")]
		public string DisplayFormat {
			get {
				return TargetPeriodEditor.FormatString;
			}
			set {
				TargetPeriodEditor.FormatString = value;
			}
		}

		[DefaultValue("yyyy/mm")]
		public string DateFormat {
			get {
				return TargetPeriodEditor.MaskInput;
			}
			set {
				TargetPeriodEditor.MaskInput = value;
			}
		}

		/// <summary>
		/// Returns the editor's raw text, which can differ from TargetDate while the user is still
		/// typing and has not committed.
		/// </summary>
		public string TargetPeriod {
			get {
				return TargetPeriodEditor.Text;
			}
		}

		//BASE SETTING ITEM
		[Browsable(false), XmlIgnore]
		public DateTime TargetDate {
			get {
				return targetDate;
			}
			set {
				// The time part is dropped, and the result goes through CalendarUtility.Satulate
				// with the current bounds and then FirstDayInMonth before being compared and
				// stored.
				DateTime newDate = CalendarUtility.Satulate(value.Date, MinimumDate, MaximumDate).FirstDayInMonth();
				// Since the stored value is normalised, assigning another day of the month already
				// shown changes nothing and raises no events.
				if (targetDate == newDate) {
					return;
				}

				DateTime oldDate = targetDate;
				// The new value is stored before OnValidating so Validating handlers read the
				// proposed month through TargetDate.
				targetDate = newDate;
                
				CancelEventArgs cancelE = new CancelEventArgs();
				OnValidating(cancelE);
				// On cancel the previous month is restored and nothing is redrawn, so the editor
				// may still show the rejected text.
				if (cancelE.Cancel) {
					targetDate = oldDate;
					return;
				}
				OnValidated(new EventArgs());

				UpdateCalendar();
			}
		}

		[DefaultValue(typeof(DateTime), "01/01/1753")]
		public DateTime MinimumDate {
			get {
				return TargetPeriodEditor.MinDate;
			}
			set {
				// The minimum is stored after FirstDayInMonth and the maximum after
				// LastDayInMonth, so UpdatePeriod compares month-start dates against these bounds.
				TargetPeriodEditor.MinDate = value.FirstDayInMonth();
			}
		}

		[DefaultValue(typeof(DateTime), "12/31/9998")]
		public DateTime MaximumDate {
			get{
				return TargetPeriodEditor.MaxDate;
			}
			set {
				TargetPeriodEditor.MaxDate = value.LastDayInMonth();
			}
		}

		[Browsable(false), XmlIgnore]
		public DayOfWeek TopWeekday {
			get {
				return topWeekDay;
			}
			set {
				// No equality check here: every assignment redraws, even with an unchanged value.
				topWeekDay = value;
				this.UpdateCalendar();
			}
		}

		[DefaultValue(0)]
		public int ActiveSpecialID {
			get {
				return activeSpecialID;
			}
			set {
				// Only read when a day is clicked; changing it does not redraw. Values outside 1
				// to 5 make clicks only remove marks.
				activeSpecialID = value;
			}
		}

		[Browsable(false)]
		public ObservableCollection<DateTime> Special1Date {
			get {
				return special1Date;
			}
			set {
				// The handler is attached to the new collection, so later edits to it redraw the
				// grid; a null value throws at the subscription line.
				special1Date = value;
				special1Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
				UpdateCalendar();
			}
		}

		[Browsable(false)]
		public ObservableCollection<DateTime> Special2Date {
			get {
				return special2Date;
			}
			set {
				special2Date = value;
				special2Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
				UpdateCalendar();
			}
		}

		[Browsable(false)]
		public ObservableCollection<DateTime> Special3Date {
			get {
				return special3Date;
			}
			set {
				special3Date = value;
				special3Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
				UpdateCalendar();
			}
		}

		[Browsable(false)]
		public ObservableCollection<DateTime> Special4Date {
			get {
				return special4Date;
			}
			set {
				special4Date = value;
				special4Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
				UpdateCalendar();
			}
		}

		[Browsable(false)]
		public ObservableCollection<DateTime> Special5Date {
			get {
				return special5Date;
			}
			set {
				special5Date = value;
				special5Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
				UpdateCalendar();
			}
		}

		#endregion

		#region Events

		public event EventHandler SelectedDateChanged;

		#endregion

		#region Event Handlers
		/// <summary>
		/// Rebuilds both fonts from the new Font before redrawing, since hidden cells are reset to
		/// standardFont.
		/// </summary>
		private void SpecialDayCalendar_FontChanged(object sender, EventArgs e)
		{
			InitializeFonts();
			UpdateCalendar();
		}

		private void PreviousMonthLabel_Click(object sender, EventArgs e)
		{
			NavigatePreviousMonth();
		}

		private void NextMonthLabel_Click(object sender, EventArgs e)
		{
			NavigateNextMonth();
		}

		private void TargetPeriodEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// Return applies a valid date at once instead of waiting for focus to leave; an
			// invalid date is left for the editor's Validated path.
			if (e.KeyData == Keys.Return) {
				if (TargetPeriodEditor.IsDateValid) {
					TargetPeriodEditor_Validated(sender,e);
				}
			}
		}

		private void TargetPeriodEditor_Validated(object sender, EventArgs e)
		{
			// Commit moves the typed text into the editor's DateTime before it is read; the
			// TargetDate setter then normalises it, and the same month is a no-op.
			TargetPeriodEditor.Commit();
			TargetDate = TargetPeriodEditor.DateTime;
		}

		/// <summary>
		/// Traced cases: a date in Special2 with ActiveSpecialID 2 is removed and the method
		/// returns, unmarking it; with ActiveSpecialID 3 it is removed from Special2 and added to
		/// Special3; a date in no collection with ActiveSpecialID 0 is left unchanged. Each Remove
		/// or Add raises CollectionChanged, so a move redraws twice.
		/// </summary>
		private void DayControl_Click(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			// Tag holds the cell's date, written by UpdateControlDateState during each redraw.
			DateTime selectedDate = (DateTime)checkBox.Tag;

			if(Special1Date.Contains(selectedDate)) {
				Special1Date.Remove(selectedDate);
				if (activeSpecialID == 1) {
					return;
				}
			} else if(Special2Date.Contains(selectedDate)) {
				Special2Date.Remove(selectedDate);
				if (activeSpecialID == 2) {
					return;
				}
			} else if(Special3Date.Contains(selectedDate)) {
				Special3Date.Remove(selectedDate);
				if (activeSpecialID == 3) {
					return;
				}
			} else if(Special4Date.Contains(selectedDate)) {
				Special4Date.Remove(selectedDate);
				if (activeSpecialID == 4) {
					return;
				}
			} else if(Special5Date.Contains(selectedDate)) {
				Special5Date.Remove(selectedDate);
				if (activeSpecialID == 5) {
					return;
				}
			}

			switch(ActiveSpecialID){
				case 1:
					Special1Date.Add(selectedDate);
					break;
				case 2:
					Special2Date.Add(selectedDate);
					break;
				case 3:
					Special3Date.Add(selectedDate);
					break;
				case 4:
					Special4Date.Add(selectedDate);
					break;
				case 5:
					Special5Date.Add(selectedDate);
					break;
			}
		}

		private void DayControl_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox dayCheckBox = (CheckBox)sender;
			DateTime date = (DateTime)dayCheckBox.Tag;

			IsVisibleDay(date, dayCheckBox);
		}

		/// <summary>
		/// Any change to any of the five collections redraws all 42 cells and the header.
		/// </summary>
		private void ScheduledDateChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateCalendar();
		}

		#endregion
		#region Initializer

		private void InitializeStyle()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ContainerControl, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
		}

		private void InitializeFields()
		{
			appearance = new SpecialDayCalendarAppearance();
			// Holds today with its day part until a TargetDate assignment normalises it; the grid
			// reads only its year and month.
			targetDate = DateTime.Now.Date;
			topWeekDay = DayOfWeek.Sunday;
			DisplayFormat = "yyyy/MM";
			DateFormat = "yyyy/mm";
            
			special1Date = new ObservableCollection<DateTime>();
			special1Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
			special2Date = new ObservableCollection<DateTime>();
			special2Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
			special3Date = new ObservableCollection<DateTime>();
			special3Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
			special4Date = new ObservableCollection<DateTime>();
			special4Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
			special5Date = new ObservableCollection<DateTime>();
			special5Date.CollectionChanged += new NotifyCollectionChangedEventHandler(ScheduledDateChanged);
		}

		private void InitializeDayControls()
		{
			List<Control> dayControlList = new List<Control>();
			for (int week = 0; week < VisibleWeekCount; week++) {
				for (int weekDay = 0; weekDay < DayInWeek; weekDay++) {
					// For example, week 2 and weekday 3 give index 17 and the name Day17CheckBox;
					// the cast and the next line need a child with that exact name.
					string name = string.Format("Day{0}CheckBox", week * DayInWeek + weekDay);
					CheckBox dayControl = (CheckBox)Controls[name];
					// Reads appearance, so InitializeFields must run first; later changes to
					// SelectedBackColor are not copied to the cells.
					dayControl.FlatAppearance.CheckedBackColor = appearance.SelectedBackColor;
					dayControl.Click += new EventHandler(DayControl_Click);
					dayControl.CheckedChanged += new EventHandler(DayControl_CheckedChanged);
					dayControlList.Add(dayControl);
				}
			}
			dayControls = new ReadOnlyCollection<Control>(dayControlList);

			// Must run after dayControls is filled, since it walks that collection.
			DisableCheckBoxFocus();
		}

		private void InitializeWeekControls()
		{
			List<Control> weekControlList = new List<Control>();
			for (int i = 0; i < DayInWeek; i++) {
				// Header labels are taken in column order, Weekday0Label first, regardless of the
				// text the designer gave them.
				string name = string.Format("Weekday{0}Label", i);
				weekControlList.Add(Controls[name]);
			}
			weekControls = new ReadOnlyCollection<Control>(weekControlList);
		}

		private void InitializeFonts()
		{
			standardFont = Font;
			// A new underline font is created on every call, from the font current at that moment.
			underlineFont = new Font(standardFont, FontStyle.Underline);
		}

		private void DisableCheckBoxFocus()
		{
			// SetStyle is protected on Control, so it is fetched with NonPublic binding and
			// invoked on each day cell to clear Selectable, keeping the cells from taking keyboard
			// focus.
			MethodInfo setStyle = typeof(CheckBox).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Control control in dayControls) {
				setStyle.Invoke(control, new object[] { ControlStyles.Selectable, false });
			}
		}

		#endregion

		#region Operations

		public void NavigatePreviousMonth()
		{
			// The setter normalises the result, so stepping past MinimumDate or MaximumDate ends
			// at whatever Satulate returns for those bounds.
			TargetDate = TargetDate.AddMonths(-1);
		}

		public void NavigateNextMonth()
		{
			TargetDate = targetDate.AddMonths(1);
		}

		#endregion

		#region Painting

		private void UpdateCalendar()
		{
			// The three steps run between the BeginUpdate and EndUpdate extension calls: the
			// period editor and arrow labels first, then the header, then the day cells.
			this.BeginUpdate();
			UpdatePeriod();
			UpdateWeeks();
			UpdateDays();
			this.EndUpdate();
		}

		private void UpdatePeriod()
		{
			TargetPeriodEditor.DateTime = targetDate;
			// Commit keeps the editor's value in step with targetDate so a later Validated event
			// reads the month shown.
			TargetPeriodEditor.Commit();
			// Example: with MinimumDate at 2024-03-01 and targetDate at 2024-03-01, the previous
			// month 2024-02-01 is below the minimum, so the left arrow is disabled.
			PreviousMonthLabel.Enabled = (MinimumDate <= targetDate.AddMonths(-1));
			NextMonthLabel.Enabled = (targetDate.AddMonths(1) <= MaximumDate);
		}

		private void UpdateWeeks()
		{
			DayOfWeek weekDay = topWeekDay;
			foreach (Control control in WeekControls) {
				// GetNearDate supplies any date with the wanted weekday so "ddd" can name it;
				// labels are not check boxes, so they always count as visible and are enabled.
				DateTime date = GetNearDate(targetDate, weekDay);
				UpdateControlByDate(control, date, "ddd", false);
				// Wraps from Saturday to Sunday; with TopWeekday Monday the columns read Monday to
				// Saturday, then Sunday.
				weekDay = (weekDay == DayOfWeek.Saturday) ? 0 : weekDay + 1;
			}
		}

		private void UpdateDays()
		{
			// The first cell's date comes from GetCalendarTopDate, and each later cell gets the
			// next day, covering 42 days in all.
			DateTime date = GetCalendarTopDate();
			foreach (Control control in DayControls) {
				// "%d" makes the single specifier a custom format, giving the day number without a
				// leading zero.
				UpdateControlByDate(control, date, "%d", true);
				date = date.AddDays(1);
			}
		}

		private void UpdateControlByDate(Control control, DateTime date, string format, bool allowScheduled)
		{
			UpdateControlDateState(control, date, format, allowScheduled);
			UpdateControlColor(control, date, allowScheduled);
		}

		private void UpdateControlDateState(Control control, DateTime date, string format, bool allowScheduled)
		{
			CheckBox checkBox = control as CheckBox;
			// A check box outside the target month is cleared and disabled but keeps its date in
			// Tag.
			if (!IsVisibleDay(date, checkBox)) { //非表示の場合
				control.Text = "";
				control.Enabled = false;
				control.Font = standardFont;
			}else{ //表示の場合
				control.Text = date.ToString(format, ControlsResources.Culture);
				// Day cells pass allowScheduled true, so AutoCheck is off and a click never
				// toggles Checked; marks show only through colors after DayControl_Click edits the
				// collections.
				bool allowEdit = !allowScheduled;
				if (checkBox != null) {
					checkBox.Enabled = true;
					checkBox.AutoCheck = allowEdit;
				} else {
					control.Enabled = allowEdit;
				}
			}

			control.Tag = date;
			if (checkBox != null) {
				// Only an enabled cell with AutoCheck on uses the standard style, so day cells,
				// whose AutoCheck is always off here, draw flat.
				checkBox.FlatStyle = ((checkBox.Enabled && checkBox.AutoCheck) ? FlatStyle.Standard : FlatStyle.Flat);
			}
		}

		private void UpdateControlColor(Control control, DateTime date, bool allowScheduled)
		{
			// Only visible day cells take special colors; hidden cells and header labels use the
			// weekday colors from Appearance.
			if (control is CheckBox && IsVisibleDay(date, (CheckBox)control)) {
                if (special1Date.Contains(date)) {
					control.ForeColor = appearance.Special1ForeColor;
					control.BackColor = appearance.Special1BackColor;
				} else if(special2Date.Contains(date)) {
					control.ForeColor = appearance.Special2ForeColor;
					control.BackColor = appearance.Special2BackColor;
				} else if(special3Date.Contains(date)) {
					control.ForeColor = appearance.Special3ForeColor;
					control.BackColor = appearance.Special3BackColor;
				} else if(special4Date.Contains(date)) {
					control.ForeColor = appearance.Special4ForeColor;
					control.BackColor = appearance.Special4BackColor;
				} else if(special5Date.Contains(date)) {
					control.ForeColor = appearance.Special5ForeColor;
					control.BackColor = appearance.Special5BackColor;
				} else { //どのspecialdateにも入っていない時はweek基準
					control.ForeColor = appearance.GetWeekForeColor(date.DayOfWeek);
					control.BackColor = appearance.GetWeekBackColor(date.DayOfWeek);
				}
			} else {
				control.ForeColor = appearance.GetWeekForeColor(date.DayOfWeek);
				control.BackColor = appearance.GetWeekBackColor(date.DayOfWeek);
			}
			
		}

		private bool IsVisibleDay(DateTime date)
		{
			return (TargetDate.Year == date.Year && TargetDate.Month == date.Month);
		}

		private bool IsVisibleDay(DateTime date, CheckBox checkBox)
		{
			// A date in the target month is always visible; any other date is visible only when
			// there is no check box. For example, a header label with a date from last month stays
			// visible, while a grid cell with that date is hidden.
			return (TargetDate.Year != date.Year || TargetDate.Month != date.Month) ? (checkBox == null) : true;
		}

		private DateTime GetCalendarTopDate()
		{
			// The first of the target month is passed, so the grid's first row always contains day
			// 1.
			return GetTopWeekDate(new DateTime(TargetDate.Year, TargetDate.Month, 1));
		}

		private DateTime GetTopWeekDate()
		{
			return GetTopWeekDate(targetDate);
		}

		/// <summary>
		/// The gap to the top weekday can be negative and then lands after baseDate, so a week is
		/// taken off. With TopWeekday Monday (1) and the 1st on a Sunday (0): gap -1 gives the 2nd,
		/// which is later than baseDate, so the grid starts on the Monday before. The shift is
		/// tested against baseDate, so day 1 comes out on the first row whatever day targetDate
		/// holds.
		/// </summary>
		private DateTime GetTopWeekDate(DateTime baseDate)
		{
			int dayOfWeek = (int)baseDate.DayOfWeek - (int)TopWeekday;
			DateTime date = baseDate.AddDays(-dayOfWeek);
			return (date > baseDate ? date.AddDays(-7) : date);
		}

		private static DateTime GetNearDate(DateTime baseDate, DayOfWeek weekDay)
		{
			// The offset lies between -6 and 6; for example, a Wednesday (3) base date with Sunday
			// (0) wanted gives -3, the Sunday of the same week.
			int offset = (int)weekDay - (int)baseDate.DayOfWeek;
			return baseDate.AddDays(offset);
		}

		#endregion

		#region Rasing Events

		protected void OnSelectedDateChanged()
		{
			// Handlers are called only when at least one is attached.
			if (SelectedDateChanged != null) {
				SelectedDateChanged(this, new EventArgs());
			}
		}

		#endregion

		//*********************Generate Line*********************//

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the child controls are released by
			// base.Dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout of the 42 cells, seven header labels, editor and arrows; the sample
		/// texts and colors are replaced by UpdateCalendar, but the Name values must match the
		/// formats used in InitializeDayControls and InitializeWeekControls.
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
            this.TargetPeriodEditor.Location = new System.Drawing.Point(46, 4);
            this.TargetPeriodEditor.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.TargetPeriodEditor.MaskInput = "yyyy/mm";
            this.TargetPeriodEditor.Name = "TargetPeriodEditor";
            this.TargetPeriodEditor.Nullable = false;
            this.TargetPeriodEditor.Size = new System.Drawing.Size(194, 21);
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
            this.Weekday0Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday0Label.TabIndex = 3;
            this.Weekday0Label.Text = "日";
            this.Weekday0Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday1Label
            // 
            this.Weekday1Label.ForeColor = System.Drawing.Color.Black;
            this.Weekday1Label.Location = new System.Drawing.Point(44, 35);
            this.Weekday1Label.Name = "Weekday1Label";
            this.Weekday1Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday1Label.TabIndex = 4;
            this.Weekday1Label.Text = "月";
            this.Weekday1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday2Label
            // 
            this.Weekday2Label.ForeColor = System.Drawing.Color.Black;
            this.Weekday2Label.Location = new System.Drawing.Point(84, 35);
            this.Weekday2Label.Name = "Weekday2Label";
            this.Weekday2Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday2Label.TabIndex = 5;
            this.Weekday2Label.Text = "火";
            this.Weekday2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday3Label
            // 
            this.Weekday3Label.ForeColor = System.Drawing.Color.Black;
            this.Weekday3Label.Location = new System.Drawing.Point(124, 35);
            this.Weekday3Label.Name = "Weekday3Label";
            this.Weekday3Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday3Label.TabIndex = 6;
            this.Weekday3Label.Text = "水";
            this.Weekday3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday4Label
            // 
            this.Weekday4Label.ForeColor = System.Drawing.Color.Black;
            this.Weekday4Label.Location = new System.Drawing.Point(164, 35);
            this.Weekday4Label.Name = "Weekday4Label";
            this.Weekday4Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday4Label.TabIndex = 7;
            this.Weekday4Label.Text = "木";
            this.Weekday4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday5Label
            // 
            this.Weekday5Label.ForeColor = System.Drawing.Color.Black;
            this.Weekday5Label.Location = new System.Drawing.Point(204, 35);
            this.Weekday5Label.Name = "Weekday5Label";
            this.Weekday5Label.Size = new System.Drawing.Size(38, 26);
            this.Weekday5Label.TabIndex = 8;
            this.Weekday5Label.Text = "金";
            this.Weekday5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Weekday6Label
            // 
            this.Weekday6Label.BackColor = System.Drawing.SystemColors.Control;
            this.Weekday6Label.ForeColor = System.Drawing.Color.Blue;
            this.Weekday6Label.Location = new System.Drawing.Point(244, 35);
            this.Weekday6Label.Name = "Weekday6Label";
            this.Weekday6Label.Size = new System.Drawing.Size(38, 26);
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
            this.Day0CheckBox.Location = new System.Drawing.Point(4, 67);
            this.Day0CheckBox.Name = "Day0CheckBox";
            this.Day0CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day1CheckBox.Location = new System.Drawing.Point(44, 67);
            this.Day1CheckBox.Name = "Day1CheckBox";
            this.Day1CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day2CheckBox.Location = new System.Drawing.Point(84, 67);
            this.Day2CheckBox.Name = "Day2CheckBox";
            this.Day2CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day3CheckBox.Location = new System.Drawing.Point(124, 67);
            this.Day3CheckBox.Name = "Day3CheckBox";
            this.Day3CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day4CheckBox.Location = new System.Drawing.Point(164, 67);
            this.Day4CheckBox.Name = "Day4CheckBox";
            this.Day4CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day5CheckBox.Location = new System.Drawing.Point(204, 67);
            this.Day5CheckBox.Name = "Day5CheckBox";
            this.Day5CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day6CheckBox.Location = new System.Drawing.Point(244, 67);
            this.Day6CheckBox.Name = "Day6CheckBox";
            this.Day6CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day7CheckBox.Location = new System.Drawing.Point(4, 107);
            this.Day7CheckBox.Name = "Day7CheckBox";
            this.Day7CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day8CheckBox.Location = new System.Drawing.Point(44, 107);
            this.Day8CheckBox.Name = "Day8CheckBox";
            this.Day8CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day9CheckBox.Location = new System.Drawing.Point(84, 107);
            this.Day9CheckBox.Name = "Day9CheckBox";
            this.Day9CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day10CheckBox.Location = new System.Drawing.Point(124, 107);
            this.Day10CheckBox.Name = "Day10CheckBox";
            this.Day10CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day11CheckBox.Location = new System.Drawing.Point(164, 107);
            this.Day11CheckBox.Name = "Day11CheckBox";
            this.Day11CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day12CheckBox.Location = new System.Drawing.Point(204, 107);
            this.Day12CheckBox.Name = "Day12CheckBox";
            this.Day12CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day13CheckBox.Location = new System.Drawing.Point(244, 107);
            this.Day13CheckBox.Name = "Day13CheckBox";
            this.Day13CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day14CheckBox.Location = new System.Drawing.Point(4, 147);
            this.Day14CheckBox.Name = "Day14CheckBox";
            this.Day14CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day15CheckBox.Location = new System.Drawing.Point(44, 147);
            this.Day15CheckBox.Name = "Day15CheckBox";
            this.Day15CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day16CheckBox.Location = new System.Drawing.Point(84, 147);
            this.Day16CheckBox.Name = "Day16CheckBox";
            this.Day16CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day17CheckBox.Location = new System.Drawing.Point(124, 147);
            this.Day17CheckBox.Name = "Day17CheckBox";
            this.Day17CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day18CheckBox.Location = new System.Drawing.Point(164, 147);
            this.Day18CheckBox.Name = "Day18CheckBox";
            this.Day18CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day19CheckBox.Location = new System.Drawing.Point(204, 147);
            this.Day19CheckBox.Name = "Day19CheckBox";
            this.Day19CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day20CheckBox.Location = new System.Drawing.Point(244, 147);
            this.Day20CheckBox.Name = "Day20CheckBox";
            this.Day20CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day21CheckBox.Location = new System.Drawing.Point(4, 187);
            this.Day21CheckBox.Name = "Day21CheckBox";
            this.Day21CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day22CheckBox.Location = new System.Drawing.Point(44, 187);
            this.Day22CheckBox.Name = "Day22CheckBox";
            this.Day22CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day23CheckBox.Location = new System.Drawing.Point(84, 187);
            this.Day23CheckBox.Name = "Day23CheckBox";
            this.Day23CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day24CheckBox.Location = new System.Drawing.Point(124, 187);
            this.Day24CheckBox.Name = "Day24CheckBox";
            this.Day24CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day25CheckBox.Location = new System.Drawing.Point(164, 187);
            this.Day25CheckBox.Name = "Day25CheckBox";
            this.Day25CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day26CheckBox.Location = new System.Drawing.Point(204, 187);
            this.Day26CheckBox.Name = "Day26CheckBox";
            this.Day26CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day27CheckBox.Location = new System.Drawing.Point(244, 187);
            this.Day27CheckBox.Name = "Day27CheckBox";
            this.Day27CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day28CheckBox.Location = new System.Drawing.Point(4, 227);
            this.Day28CheckBox.Name = "Day28CheckBox";
            this.Day28CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day29CheckBox.Location = new System.Drawing.Point(44, 227);
            this.Day29CheckBox.Name = "Day29CheckBox";
            this.Day29CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day30CheckBox.Location = new System.Drawing.Point(84, 227);
            this.Day30CheckBox.Name = "Day30CheckBox";
            this.Day30CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day31CheckBox.Location = new System.Drawing.Point(124, 227);
            this.Day31CheckBox.Name = "Day31CheckBox";
            this.Day31CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day32CheckBox.Location = new System.Drawing.Point(164, 227);
            this.Day32CheckBox.Name = "Day32CheckBox";
            this.Day32CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day33CheckBox.Location = new System.Drawing.Point(204, 227);
            this.Day33CheckBox.Name = "Day33CheckBox";
            this.Day33CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day34CheckBox.Location = new System.Drawing.Point(244, 227);
            this.Day34CheckBox.Name = "Day34CheckBox";
            this.Day34CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day35CheckBox.Location = new System.Drawing.Point(4, 267);
            this.Day35CheckBox.Name = "Day35CheckBox";
            this.Day35CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day36CheckBox.Location = new System.Drawing.Point(44, 267);
            this.Day36CheckBox.Name = "Day36CheckBox";
            this.Day36CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day37CheckBox.Location = new System.Drawing.Point(84, 267);
            this.Day37CheckBox.Name = "Day37CheckBox";
            this.Day37CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day38CheckBox.Location = new System.Drawing.Point(124, 267);
            this.Day38CheckBox.Name = "Day38CheckBox";
            this.Day38CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day39CheckBox.Location = new System.Drawing.Point(164, 267);
            this.Day39CheckBox.Name = "Day39CheckBox";
            this.Day39CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day40CheckBox.Location = new System.Drawing.Point(204, 267);
            this.Day40CheckBox.Name = "Day40CheckBox";
            this.Day40CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.Day41CheckBox.Location = new System.Drawing.Point(244, 267);
            this.Day41CheckBox.Name = "Day41CheckBox";
            this.Day41CheckBox.Size = new System.Drawing.Size(38, 38);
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
            this.PreviousMonthLabel.Size = new System.Drawing.Size(38, 26);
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
            this.NextMonthLabel.Location = new System.Drawing.Point(244, 4);
            this.NextMonthLabel.Name = "NextMonthLabel";
            this.NextMonthLabel.Size = new System.Drawing.Size(38, 26);
            this.NextMonthLabel.TabIndex = 53;
            this.NextMonthLabel.Text = ">";
            this.NextMonthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NextMonthLabel.Click += new System.EventHandler(this.NextMonthLabel_Click);
            // 
            // SpecialDayCalendar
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
            this.Name = "SpecialDayCalendar";
            this.Size = new System.Drawing.Size(286, 311);
            this.FontChanged += new System.EventHandler(this.SpecialDayCalendar_FontChanged);
            ((System.ComponentModel.ISupportInitialize)(this.TargetPeriodEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
