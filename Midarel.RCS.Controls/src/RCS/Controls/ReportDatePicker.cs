/*
 * Combines a masked date editor with a calendar in a drop-down popup and keeps one nullable date
 * as the committed value. A date arrives in one of two ways. Typed text is checked when the editor
 * leaves edit mode and is kept only if the calendar's ValidDate list contains it. A calendar pick
 * is taken while the popup is shown. Both paths go through the Value setter, which raises
 * Validating and Validated and then copies the date back into the editor and calendar. The popup
 * closes when focus leaves, the editor is entered, the owning form moves or the handle is
 * destroyed.
 */
namespace Midarel.RCS.Controls
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// カレンダー付きのテキストボックスを表すクラスです。
    /// </summary>
    public partial class ReportDatePicker : UserControl
    {
        #region Fields

        /// <summary>
        /// Input mask that the DateFormat setter also copies into DateTimeTextBox.MaskInput.
        /// </summary>
        private string dateFormat;

        /// <summary>
        /// The committed date, where null means no date. Only the Value setter and its rollback on
        /// cancel change it.
        /// </summary>
        private DateTime? value;

        #endregion

        #region Constructors

        /// <summary>
        /// <see cref="ReportDatePicker"/> クラスのインスタンスを初期化します。
        /// </summary>
        public ReportDatePicker()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent because its setters write to
            // DateTimeTextBox. Setting Value to today raises Validating from the constructor,
            // before outside code can subscribe.
            this.InitializeFields();
        }

        #endregion

        #region Properties

        /// <summary>
        /// カレンダーを取得します。
        /// </summary>
        public ReportCalendar Calendar
        {
            get
            {
                // Returns the inner calendar itself, so callers can fill its ValidDate, which
                // decides which typed dates are accepted.
                return this.PickupCalendar;
            }
        }

        /// <summary>
        /// 日付を入力する際のフォーマットを設定または取得します。
        /// </summary>
        [DefaultValue("yyyy/mm/dd")]
        public string DateFormat
        {
            get
            {
                return this.dateFormat;
            }

            set
            {
                // Writes the mask only on a real change, so assigning the same string does
                // nothing.
                if (this.dateFormat != value)
                {
                    this.dateFormat = value;
                    this.DateTimeTextBox.MaskInput = this.dateFormat;
                }
            }
        }

        /// <summary>
        /// 日付を表示するフォーマットを設定または取得します。
        /// </summary>
        [DefaultValue("yyyy/MM/dd")]
        public string DisplayFormat
        {
            get
            {
                return this.DateTimeTextBox.FormatString;
            }

            set
            {
                if (this.DateTimeTextBox.FormatString != value)
                {
                    this.DateTimeTextBox.FormatString = value;
                }
            }
        }

        /// <summary>
        /// 選択されている日付を設定または取得します。
        /// </summary>
        public DateTime? Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // Equal values, including null to null, skip the events entirely, so assigning the
                // same date twice raises Validating only once.
                if (this.value != value)
                {
                    // The old value is kept so that a cancelled Validating can put it back.
                    var previous = this.value;
                    this.value = value;
                    var ev = new CancelEventArgs();
                    this.OnValidating(ev);
                    // A handler that sets Cancel stops Validated and the sync to the text box and
                    // calendar, and the previous date is restored.
                    if (ev.Cancel)
                    {
                        this.value = previous;
                        return;
                    }

                    this.OnValidated(EventArgs.Empty);
                    // The editor and calendar are synced only after Validated. For example,
                    // setting 2013-09-16 writes it to the editor and leaves SelectedDate holding
                    // just that date.
                    this.SyncSelectedDate();
                }
            }
        }

        /// <summary>
        /// 指針立合を表示する文字列を設定または取得します。
        /// </summary>
        /// <value>表示される文字列。</value>
        [Browsable(false)]
        public string MeterReadingRange
        {
            get
            {
                return this.MeterReadingNoLabel.Text;
            }

            set
            {
                this.MeterReadingNoLabel.Text = value;
            }
        }

        /// <summary>
        /// 指針立合ボタンを有効・無効にするかを設定または取得します。
        /// </summary>
        /// <value><c>true</c> なら有効。 <c>false</c> なら無効。</value>
        [Browsable(false)]
        public bool EnableMeterReadingButton
        {
            get
            {
                return this.MeterReadingNoButton.Enabled;
            }

            set
            {
                this.MeterReadingNoButton.Enabled = value;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// 指針立合ボタンがクリックされたときに発生するイベントです。
        /// </summary>
        public event EventHandler MeterReadingNoButtonClicked;

        #endregion

        #region Methods

        private void ReportDatePicker_Load(object sender, System.EventArgs e)
        {
            // FindForm returns null if the control has no form at Load. In that case moving the
            // form does not close the popup.
            var form = this.FindForm();
            if (form != null)
            {
                form.Move += this.OwnerMove;
            }
        }

        private void ReportDatePicker_Leave(object sender, System.EventArgs e)
        {
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
            }
        }

        private void DropdownButton_Click(object sender, System.EventArgs e)
        {
            // The button toggles the popup, closing it if it is shown and opening it next to this
            // control otherwise.
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
            }
            else
            {
                this.CalendarControlPopup.Show(this);
            }
        }

        private void DateTimeTextBox_Enter(object sender, System.EventArgs e)
        {
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
            }
        }

        private void DateTimeTextBox_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            string editoText;
            // If the text does not form a valid value, Cancel keeps the editor in edit mode and
            // leaves Value unchanged.
            if (this.DateTimeTextBox.Editor.IsValidValue(out editoText))
            {
                // An emptied editor reports DBNull, and that clears Value to null.
                if (this.DateTimeTextBox.Editor.Value is DBNull)
                {
                    this.Value = null;
                }
                else
                {
                    var date = (DateTime)this.DateTimeTextBox.Editor.Value;
                    // TargetDate is set to the typed date before the ValidDate check, so it
                    // changes even when the date is then rejected.
                    this.Calendar.TargetDate = date;
                    // Only dates listed in ValidDate are committed. Any other date cancels the
                    // exit and keeps the editor in edit mode.
                    if (this.Calendar.ValidDate.Contains(date))
                    {
                        this.Value = date;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void DateTimeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape puts the committed date back into the editor and discards the typed text,
                // so Value does not change.
                this.DateTimeTextBox.Value = this.value;
            }
        }

        private void PickupCalendar_SelectedDateChanged(object sender, System.EventArgs e)
        {
            // Only picks made while the popup is shown become the new Value. First takes the
            // earliest entry of SelectedDate, which SyncSelectedDate keeps to a single date.
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
                this.Value = this.PickupCalendar.SelectedDate.First();
            }
        }

        private void MeterReadingNoButton_Click(object sender, System.EventArgs e)
        {
            // Goes through the virtual raiser so that derived classes can intercept the click.
            this.OnMeterReadingNoButtonClicked(e);
        }

        private void OwnerMove(object sender, EventArgs e)
        {
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
            }
        }

        /// <summary>
        /// 各フィールドの初期値を設定します。
        /// </summary>
        private void InitializeFields()
        {
            this.DateFormat = "yyyy/mm/dd";
            this.DisplayFormat = "yyyy/MM/dd";
            this.Value = System.DateTime.Today;
        }

        /// <summary>
        /// <see cref="Value"/> と <see cref="PickupCalendar.SelectedDate"/> の選択日を同期させます。
        /// </summary>
        private void SyncSelectedDate()
        {
            // A null value clears the editor.
            this.DateTimeTextBox.Value = this.value;
            // Clearing before adding keeps SelectedDate to at most one date, matching Value.
            this.PickupCalendar.SelectedDate.Clear();
            if (value.HasValue)
            {
                this.PickupCalendar.SelectedDate.Add(this.value.Value);
            }
        }

        /// <summary>
        /// 指針立合ボタンがクリックされたときに発生する <see cref="MeterReadingNoButtonClicked" />呼び出します。
        /// </summary>
        /// <param name="e">イベント データ。</param>
        protected virtual void OnMeterReadingNoButtonClicked(EventArgs e)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null invocation.
            var eh = this.MeterReadingNoButtonClicked;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        /// <summary>
        /// 基になる操作システム リソースが破棄されたときに発生します。 これにより、<see cref="UserControl"/>
        /// 上のコントロールは破棄される前にホストに対してフォーカスを解除できます。
        /// </summary>
        /// <param name="e">イベント データ。</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The popup is closed while the handle still exists, before the base class finishes
            // destroying it.
            if (this.CalendarControlPopup.Visible)
            {
                this.CalendarControlPopup.Close();
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// コントロールが使用しているリソースを解維します。
        /// </summary>
        /// <param name="disposing"><see langword="true" /> の場合、マネージ リソースとアンマネージ
        /// リソースを破棄します。<see langword="false" />の場合、アンマネージ リソースだけを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check is needed
            // before disposing it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
	#endregion
    }
}
