/*
 * A year-and-month picker: a masked editor shows the target year, two arrow labels step it, and
 * twelve toggle-button checkboxes stand for twelve consecutive months starting at TopMonth. The
 * state lives in targetYear, topMonth, selectedDate and validDate, and changes to them go through
 * UpdateSelector, which rewrites the editor and then re-labels, re-tags, checks and enables every
 * month box. Ticking a box adds or removes its tagged date in SelectedDate, and a user click then
 * raises SelectedDateChanged. The constructor order matters: the month list reads the appearance
 * colour, so fields must exist before the boxes are wired.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Midarel.RALRIRO.Controls.Extensions;
using Midarel.RALRIRO.Controls.Utilities;

namespace Midarel.RALRIRO.Controls {
    public partial class ReportSelector : UserControl {
        /// <summary>
        /// Its SelectedBackColor is copied onto each month box only once, in
        /// InitializeMonthControls.
        /// </summary>
        private ReportSelectorAppearance appearance;
        private int targetYear;
        /// <summary>
        /// First month shown in the leftmost box; it must be 1 to 12, or new DateTime in
        /// UpdateMonths throws.
        /// </summary>
        private int topMonth;
        /// <summary>
        /// Holds first-of-month dates at midnight; a box is checked only when its tag date is equal
        /// to one of them.
        /// </summary>
        private ObservableCollection<DateTime> selectedDate;
        private ReadOnlyCollection<Control> monthControls;
        /// <summary>
        /// Only boxes whose tag date is in this collection are enabled, so entries must also be the
        /// first of a month at midnight.
        /// </summary>
        private ObservableCollection<DateTime> validDate;
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        private IDictionary<DateTime, string> toolTips;
        
        /// <summary>
        /// The designer controls must exist before InitializeFields writes the year bounds into
        /// TargetPeriodEditor and before InitializeMonthControls looks up the boxes by name.
        /// </summary>
        public ReportSelector() {
            InitializeComponent();
            InitializeStyle();
            InitializeFields();
            InitializeMonthControls();
        }
        
        #region Property
        public ReportSelectorAppearance Appearance {
            get {
                return appearance;
            }
        }
        
        [Browsable(false)]
        public ReadOnlyCollection<Control> MonthControls {
            get {
                return monthControls;
            }
        }
        
        [Browsable(false)]
        public string TargetPeriod {
            get {
                return TargetPeriodEditor.GetText(MaskMode.IncludeLiterals);
            }
        }
        
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public int TargetYear {
            get {
                return targetYear;
            }
            // The year is clamped into MinimumYear to MaximumYear, and an unchanged value raises
            // no events. It is stored before Validating fires. If a handler cancels, the previous
            // year is restored and the selector is not redrawn.
            set {
                var saturatedValue =
                    CalendarUtility.Satulate(value, MinimumYear, MaximumYear);
                
                if (targetYear == saturatedValue) {
                    return;
                }
                
                var oldYear = targetYear;
                targetYear = saturatedValue;
                
                // Fire the Validating event.
                var targetYearChanging = new CancelEventArgs();
                OnValidating(targetYearChanging);
                if (targetYearChanging.Cancel) {
                    targetYear = oldYear;
                    return;
                }
                
                // Fire the Validated event.
                OnValidated(new EventArgs());
                UpdateSelector();
            }
        }
        
        /// <summary>
        /// The editor's MinValue is the only store of this bound; changing it neither re-clamps
        /// targetYear nor refreshes the arrow labels until the next UpdateSelector.
        /// </summary>
        [DefaultValue(1753)]
        public int MinimumYear {
            get {
                return (int) TargetPeriodEditor.MinValue;
            }
            set {
                TargetPeriodEditor.MinValue = value;
            }
        }
        
        [DefaultValue(9998)]
        public int MaximumYear {
            get {
                return (int) TargetPeriodEditor.MaxValue;
            }
            set {
                TargetPeriodEditor.MaxValue = value;
            }
        }
        
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public int TopMonth {
            get {
                return topMonth;
            }
            set {
                topMonth = value;
                UpdateSelector();
            }
        }
        
        [Browsable(false)]
        public ObservableCollection<DateTime> SelectedDate {
            get {
                return selectedDate;
            }
            set {
                var convertedValue = selectedDate;
                
                if (convertedValue != null && convertedValue != value) {
                    selectedDate = value;
                    UpdateSelector();
                }
            }
        }
        
        [Browsable(false)]
        public ObservableCollection<DateTime> ValidDate {
            get {
                return validDate;
            }
            set {
                if (validDate != null) {
                    validDate.CollectionChanged -= ValidDateChanged;
                }
                
                validDate = value;
                validDate.CollectionChanged += ValidDateChanged;
                UpdateSelector();
            }
        }
        
        [DefaultValue(null)]
        public IDictionary<DateTime, string> ToolTips {
            get {
                return toolTips;
            }
            set {
                toolTips = value;
                UpdateToolTips();
            }
        }
        #endregion
        
        #region EventHandler
        private void PreviousYearLabel_Click(
            object sender, EventArgs e) {
            NavigatePreviousYear();
        }
        
        private void NextYearLabel_Click(
            object sender, EventArgs e) {
            NavigateNextYear();
        }
        
        /// <summary>
        /// Invalid input is rolled back rather than reported.
        /// </summary>
        private void TargetPeriodEditor_MaskValidationError(
            object sender, MaskValidationErrorEventArgs e) {
            e.Revert = true;
        }
        
        /// <summary>
        /// Enter commits the typed year at once, through the same path as leaving the editor.
        /// </summary>
        private void TargetPeriodEditor_KeyDown(
            object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Enter) {
                TargetPeriodEditor_Validated(sender, e);
            }
        }
        
        /// <summary>
        /// Assigning through TargetYear clamps the value and raises Validating and Validated before
        /// redrawing.
        /// </summary>
        private void TargetPeriodEditor_Validated(
            object sender, EventArgs e) {
            // Convert the editor value into an object and update
            // the target year by the converted value.
            TargetYear = Convert.ToInt32(
                TargetPeriodEditor.Value, CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// By the time Click is raised, the box's CheckedChanged has already updated SelectedDate;
        /// programmatic Checked changes in UpdateMonths raise no Click, so they do not raise
        /// SelectedDateChanged.
        /// </summary>
        private void MonthControl_Click(
            object sender, EventArgs e) {
            OnSelectedDateChanged();
        }
        
        /// <summary>
        /// UpdateMonths sets Checked from selectedDate, which re-enters here for boxes already
        /// selected; the Contains check keeps that from adding duplicates, and Remove of an absent
        /// date does nothing.
        /// </summary>
        private void MonthControl_CheckedChanged(
            object sender, EventArgs e) {
            var checkBox = (CheckBox) sender;
            var targetDate = (DateTime) checkBox.Tag;
            
            if (checkBox.Checked) {
                if (!selectedDate.Contains(targetDate)) {
                    selectedDate.Add(targetDate);
                }
            } else {
                selectedDate.Remove(targetDate);
            }
        }
        
        private void ValidDateChanged(
            object sender, NotifyCollectionChangedEventArgs e) {
            UpdateSelector();
        }
        #endregion

        #region Event
        public event EventHandler SelectedDateChanged;
        #endregion
        
        #region Initialize
        /// <summary>
        /// Double-buffered painting keeps the twelve boxes from flickering as they are redrawn
        /// together.
        /// </summary>
        private void InitializeStyle() {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }
        
        /// <summary>
        /// targetYear is written to the field, not the property, so no events fire during
        /// construction.
        /// </summary>
        private void InitializeFields() {
            // Allocate after InitializeComponent method is called to avoid overwriting.
            appearance = new ReportSelectorAppearance();
            
            targetYear = DateTime.Now.Year;
            MinimumYear = CalendarUtility.MinimumValue.Year;
            MaximumYear = CalendarUtility.MaximumValue.Year;
            
            topMonth = 1;
            selectedDate = new ObservableCollection<DateTime>();
            
            validDate = new ObservableCollection<DateTime>();
            // This lambda, not ValidDateChanged, redraws on changes to the initial collection.
            validDate.CollectionChanged += (_, __) => UpdateSelector();
        }
        
        /// <summary>
        /// Boxes are found by designer name, so a renamed box fails here when its FlatAppearance is
        /// set.
        /// </summary>
        private void InitializeMonthControls() {
            var controls = new List<Control>();
            for (int monthNumber = 1; monthNumber <= 12; monthNumber++) {
                var monthControlName =
                    string.Format("Month{0}CheckBox", monthNumber);
                var monthControl =
                    (CheckBox) Controls[monthControlName];
                
                monthControl.FlatAppearance.CheckedBackColor =
                    appearance.SelectedBackColor;
                monthControl.Click += MonthControl_Click;
                monthControl.CheckedChanged += MonthControl_CheckedChanged;
                
                controls.Add(monthControl);
            }
            
            monthControls = new ReadOnlyCollection<Control>(controls);
            DisableCheckBoxFocus();
        }
        
        /// <summary>
        /// SetStyle is protected on Control, so it is reached by reflection; non-selectable boxes
        /// cannot take focus by click or Tab.
        /// </summary>
        private void DisableCheckBoxFocus() {
            var setStyle = typeof(CheckBox).GetMethod(
                "SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
            
            foreach (var monthControl in MonthControls) {
                setStyle.Invoke(
                    monthControl, new Object[] { ControlStyles.Selectable, false });
            }
        }
        #endregion
        
        #region Public method
        /// <summary>
        /// Goes through the TargetYear setter, so at MinimumYear the value stays put and no events
        /// fire.
        /// </summary>
        public void NavigatePreviousYear() {
            TargetYear--;
        }
        
        public void NavigateNextYear() {
            TargetYear++;
        }
        #endregion
        
        #region Change appearance
        private void UpdateSelector() {
            this.BeginUpdate();
            
            UpdatePeriod();
            UpdateMonths();
            
            this.EndUpdate();
        }
        
        /// <summary>
        /// The mask is set before the value because it depends on topMonth and targetYear. With
        /// MaximumYear 9998 and targetYear 9998, NextYearLabel is disabled.
        /// </summary>
        private void UpdatePeriod() {
            TargetPeriodEditor.InputMask = CreateInputMask();
            TargetPeriodEditor.Value = targetYear;
            TargetPeriodEditor.Select(0, 0);
            PreviousYearLabel.Enabled = (MinimumYear <= targetYear - 1);
            NextYearLabel.Enabled = (targetYear + 1 <= MaximumYear);
        }
        
        /// <summary>
        /// Example: targetYear 2023 and topMonth 4 give boxes labelled 4 to 12 tagged in 2023, then
        /// 1, 2 and 3 tagged in 2024. Each box's text is overwritten with its month number, and
        /// disabled boxes are drawn flat.
        /// </summary>
        private void UpdateMonths() {
            var targetDate = new DateTime(targetYear, topMonth, 1);
            
            foreach (CheckBox checkBox in monthControls) {
                checkBox.Text = targetDate.Month.ToString();
                checkBox.Tag = targetDate;
                checkBox.Checked = selectedDate.Contains(targetDate);
                checkBox.Enabled = validDate.Contains(targetDate);
                checkBox.FlatStyle = checkBox.Enabled ?
                    FlatStyle.Standard : FlatStyle.Flat;
                
                targetDate = targetDate.AddMonths(1);
            }
        }

        /// <summary>
        /// A date without an entry gets an empty string, which clears any tip left on that box.
        /// </summary>
        private void UpdateToolTips() {
            var targetMonthControlAndToolTips =
                from checkBox in monthControls
                select new { CheckBox = checkBox, TargetDate = (DateTime) checkBox.Tag } into c
                select new { c, message = toolTips.ContainsKey(c.TargetDate) ? toolTips[c.TargetDate] : "" } into o
                select new { o.c.CheckBox, o.message };
            
            foreach (var targetMonthControlAndToolTip in targetMonthControlAndToolTips) {
                MasterToolTip.SetToolTip(
                    targetMonthControlAndToolTip.CheckBox, targetMonthControlAndToolTip.message);
            }
        }
        #endregion
        
        #region Helper
        /// <summary>
        /// The handler is copied to a local variable before the null check so that an unsubscribe
        /// between check and call cannot leave it null.
        /// </summary>
        protected void OnSelectedDateChanged() {
            var handler = SelectedDateChanged;
            if (handler != null) {
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// topMonth 1 gives a four-digit year mask; otherwise year 2023 gives "####-2024", since
        /// the months run into the next year.
        /// </summary>
        private string CreateInputMask() {
            return (topMonth == 1) ?
                "####".EscapeLiteralIncludeFixDateTime() :
                string.Format("####-{0}", targetYear + 1).EscapeLiteralIncludeFixDateTime();
        }
        #endregion
    }
}
