// Stand-in for the Infragistics editor controls (UltraCheckEditor, UltraOptionSet, UltraDateTimeEditor,
// ControlContainerEditor), UltraMaskedEdit, UltraSplitter and UltraCalcManager, built on plain
// Windows Forms controls (CheckBox, RadioButton, MaskedTextBox, Splitter).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum InvalidTextBehavior { Default, RetainValue, RevertValue, DisplayErrorMessage }

    /// <summary>Hosts a control in a grid cell: RenderingControl paints the value, EditingControl edits it.</summary>
    public class ControlContainerEditor : Component
    {
        public Control RenderingControl { get; set; }
        private Control editingControl;
        public Control EditingControl
        {
            get { return editingControl; }
            set
            {
                if (editingControl != null) UnhookChange(editingControl);
                editingControl = value;
                if (value != null) HookChange(value);
            }
        }
        public string RenderingControlPropertyName { get; set; }
        public string EditingControlPropertyName { get; set; }
        public EnterEditModeMouseBehavior EnterEditModeMouseBehavior { get; set; }

        /// <summary>The value shown by RenderingControl; by default its property named RenderingControlPropertyName.</summary>
        protected virtual object RendererValue
        {
            get { return GetProp(RenderingControl, RenderingControlPropertyName); }
            set { SetProp(RenderingControl, RenderingControlPropertyName, value); }
        }

        /// <summary>The value edited by EditingControl; by default its property named EditingControlPropertyName.</summary>
        protected virtual object EditorValue
        {
            get { return GetProp(EditingControl, EditingControlPropertyName); }
            set { SetProp(EditingControl, EditingControlPropertyName, value); }
        }

        public virtual void ApplyValueAppearance(ref AppearanceData appData, ref AppearancePropFlags resolveFlags, object dataVal, EmbeddableEditorOwnerBase owner, object ownerContext) { }

        internal Action ValueChangedHook { get; set; }
        internal void SetEditorValue(object value) => EditorValue = value;
        internal object GetEditorValue() => EditorValue;

        internal void PaintValue(Graphics g, Rectangle rect, object value, Color backColor, object cell, Control grid)
        {
            var ctl = RenderingControl;
            if (ctl == null || rect.Width <= 0 || rect.Height <= 0) { TextRenderer.DrawText(g, Convert.ToString(value), grid.Font, rect, grid.ForeColor, TextFormatFlags.VerticalCenter); return; }
            try
            {
                RendererValue = value;
                var app = new AppearanceData { BackColor = backColor };
                var flags = AppearancePropFlags.AllRender;
                ApplyValueAppearance(ref app, ref flags, value, null, cell);
                ctl.Size = rect.Size;
                using (var bmp = new Bitmap(rect.Width, rect.Height))
                {
                    ctl.DrawToBitmap(bmp, new Rectangle(Point.Empty, rect.Size));
                    g.DrawImage(bmp, rect.Location);
                }
                // Mono's DrawToBitmap paints the control but not its child controls (a path box's text
                // box), so a text value is drawn over it there.
                if (value is string text && ctl.Controls.Count > 0 && Type.GetType("Mono.Runtime") != null)
                    TextRenderer.DrawText(g, text, grid.Font, rect, grid.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                TextRenderer.DrawText(g, Convert.ToString(value), grid.Font, rect, grid.ForeColor, TextFormatFlags.VerticalCenter);
            }
        }

        private void OnChanged(object sender, EventArgs e) => ValueChangedHook?.Invoke();
        private void HookChange(Control c)
        {
            if (c is CheckBox cb) cb.CheckedChanged += OnChanged;
            else if (c is RadioButton rb) rb.CheckedChanged += OnChanged;
            else if (c is UltraOptionSet os) os.ValueChanged += OnChanged;
        }
        private void UnhookChange(Control c)
        {
            if (c is CheckBox cb) cb.CheckedChanged -= OnChanged;
            else if (c is RadioButton rb) rb.CheckedChanged -= OnChanged;
            else if (c is UltraOptionSet os) os.ValueChanged -= OnChanged;
        }

        private static object GetProp(Control c, string name)
        {
            if (c == null) return null;
            var p = c.GetType().GetProperty(string.IsNullOrEmpty(name) ? "Text" : name, BindingFlags.Public | BindingFlags.Instance);
            return p?.GetValue(c, null);
        }
        private static void SetProp(Control c, string name, object value)
        {
            if (c == null) return;
            var p = c.GetType().GetProperty(string.IsNullOrEmpty(name) ? "Text" : name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null || !p.CanWrite) return;
            if (value == null || value == DBNull.Value) value = p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null;
            else if (!p.PropertyType.IsInstanceOfType(value)) value = p.PropertyType == typeof(string) ? value.ToString() : Convert.ChangeType(value, p.PropertyType, CultureInfo.CurrentCulture);
            p.SetValue(c, value, null);
        }
    }

    /// <summary>A check box; its Text is the caption shown beside the check in a grid column.</summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public TextRenderingMode TextRenderingMode { get; set; }
        private Appearance appearance;
        /// <summary>
        /// Only the back and fore colours of the appearance reach the check box, and setting a null
        /// appearance keeps the colours already set; the Infragistics check editor also applies the
        /// appearance's other settings, such as its font and image.
        /// </summary>
        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; if (value != null && !value.BackColor.IsEmpty) BackColor = value.BackColor; if (value != null && !value.ForeColor.IsEmpty) ForeColor = value.ForeColor; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A set of radio buttons; CheckedIndex is the index of the checked option (-1 for none).</summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        public event EventHandler ValueChanged;
        public System.Collections.Generic.List<string> Items { get; } = new System.Collections.Generic.List<string>();
        private int checkedIndex = -1;
        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (checkedIndex == value) return;
                checkedIndex = value;
                int i = 0;
                foreach (Control c in Controls) if (c is RadioButton rb) rb.Checked = i++ == value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public void BeginInit() { }
        /// <summary>
        /// The radio buttons are built only here, from Items as they are at that moment, so items
        /// added after EndInit get no button until EndInit runs again; the Infragistics option set
        /// shows its items as they change.
        /// </summary>
        public void EndInit()
        {
            Controls.Clear();
            int x = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = Items[i], AutoSize = true, Location = new Point(x, 0), Checked = i == checkedIndex };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) CheckedIndex = idx; };
                Controls.Add(rb);
                x += rb.PreferredSize.Width + 4;
            }
        }
    }

    internal sealed class DateEditor : EmbeddableEditorBase
    {
        private readonly UltraDateTimeEditor owner;
        public DateEditor(UltraDateTimeEditor owner) { this.owner = owner; }
        public override object Value => owner.ParseText() ?? (object)DBNull.Value;
        public override bool IsValidValue(out string errorMessage)
        {
            errorMessage = null;
            if (owner.IsEmptyText) return true;
            if (owner.ParseText() == null) { errorMessage = "Invalid date"; return false; }
            return true;
        }
    }

    /// <summary>A date entry box with an Infragistics-style date mask ("yyyy/mm", "yyyy/mm/dd"), range and commit.</summary>
    public class UltraDateTimeEditor : MaskedTextBox, ISupportInitialize
    {
        private string maskInput = "yyyy/mm/dd";
        private string formatString;
        private DateTime? committed;
        private bool editing;
        public UltraDateTimeEditor()
        {
            Editor = new DateEditor(this);
            ApplyMask();
        }
        public EmbeddableEditorBase Editor { get; }
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public string FormatString { get { return formatString; } set { formatString = value; ShowValue(); } }
        public string MaskInput { get { return maskInput; } set { maskInput = string.IsNullOrEmpty(value) ? "yyyy/mm/dd" : value; ShowValue(); } }
        public DateTime MinDate { get; set; } = new DateTime(1753, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(9998, 12, 31);
        /// <summary>
        /// The appearance is only stored, and none of its colours reach the text box, unlike the
        /// Infragistics date editor, which paints with them.
        /// </summary>
        public new Appearance Appearance { get; set; }
        /// <summary>
        /// These display settings are stored and never read, and there is no drop-down calendar,
        /// unlike the Infragistics date editor, whose drop-down button opens one.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public InvalidTextBehavior InvalidTextBehavior { get; set; }
        public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public bool Nullable { get; set; } = true;
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        private string DateFormat => maskInput.Replace("mm", "MM").Replace("hh", "HH").Replace("nn", "mm");

        private void ApplyMask()
        {
            var mask = new StringBuilder();
            foreach (var ch in maskInput)
            {
                if ("ymdhns".IndexOf(char.ToLowerInvariant(ch)) >= 0) mask.Append('0');
                else mask.Append('\\').Append(ch);
            }
            var keep = committed;
            Mask = mask.ToString();
            PromptChar = '_';
            if (keep.HasValue) Text = keep.Value.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Shows the value in FormatString while the editor is not being edited, else in the input mask.</summary>
        private void ShowValue()
        {
            if (editing || !committed.HasValue || string.IsNullOrEmpty(formatString)) { ApplyMask(); return; }
            Mask = string.Empty;
            Text = committed.Value.ToString(formatString, CultureInfo.CurrentCulture);
        }

        protected override void OnEnter(EventArgs e)
        {
            editing = true;
            ApplyMask();
            base.OnEnter(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            editing = false;
            ShowValue();
        }

        /// <summary>Whether the value is shown in FormatString (without the input mask).</summary>
        private bool Formatted => string.IsNullOrEmpty(Mask);

        internal bool IsEmptyText => !Formatted && !MaskFull && TextWithoutLiterals().Trim().Length == 0;
        private string TextWithoutLiterals() { var old = TextMaskFormat; TextMaskFormat = MaskFormat.ExcludePromptAndLiterals; var t = Text; TextMaskFormat = old; return t; }

        internal DateTime? ParseText()
        {
            if (Formatted) return committed;
            var old = TextMaskFormat;
            TextMaskFormat = MaskFormat.IncludeLiterals;
            var t = Text;
            TextMaskFormat = old;
            DateTime d;
            return DateTime.TryParseExact(t, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        public bool IsDateValid { get { var d = ParseText(); return d.HasValue && d.Value >= MinDate.Date && d.Value <= MaxDate; } }

        public DateTime DateTime
        {
            get { return committed ?? ParseText() ?? DateTime.Today; }
            set { committed = value; ShowValue(); }
        }

        public object Value
        {
            get { return (object)committed ?? DBNull.Value; }
            set
            {
                if (value == null || value == DBNull.Value) { committed = null; ApplyMask(); Text = string.Empty; }
                else DateTime = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>Takes the typed text as the value when it is a valid date in range, else restores the last value.</summary>
        public void Commit()
        {
            if (IsDateValid) committed = ParseText();
            else if (IsEmptyText && Nullable) committed = null;
            else if (committed.HasValue) ShowValue();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            var args = new BeforeExitEditModeEventArgs(false, true);
            BeforeExitEditMode?.Invoke(this, args);
            if (args.Cancel) { e.Cancel = true; return; }
            // Only RevertValue acts on leaving the box: it takes a valid typed date or restores
            // the last committed one. With the other settings the typed text stays as it is, and
            // DisplayErrorMessage shows no message, unlike the Infragistics editor, which shows
            // one.
            if (InvalidTextBehavior == InvalidTextBehavior.RevertValue) Commit();
            base.OnValidating(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }

    public class MaskValidationErrorEventArgs : EventArgs
    {
        public MaskValidationErrorEventArgs(string invalidText) { InvalidText = invalidText; }
        public string InvalidText { get; }
        public bool Revert { get; set; }
        public bool RetainFocus { get; set; }
    }

    /// <summary>A masked text box with the Infragistics mask syntax ('#' digit, '\' literal), range check and raw value.</summary>
    public class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        public delegate void MaskValidationErrorEventHandler(object sender, MaskValidationErrorEventArgs e);
        public event MaskValidationErrorEventHandler MaskValidationError;
        private string inputMask;
        private string lastValid = string.Empty;

        public string InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value;
                var sb = new StringBuilder();
                var m = value ?? string.Empty;
                for (int i = 0; i < m.Length; i++)
                {
                    char ch = m[i];
                    if (ch == '\\' && i + 1 < m.Length) { sb.Append('\\').Append(m[++i]); }
                    else if (ch == '#' || ch == 'n' || ch == '9') sb.Append('0');
                    else if (ch == 'a' || ch == 'A') sb.Append('A');
                    else if ("0LA?&C<>|".IndexOf(ch) >= 0 || ch == '.' || ch == ',' || ch == ':' || ch == '/' || ch == '$') sb.Append('\\').Append(ch);
                    else sb.Append(ch);
                }
                Mask = sb.ToString();
            }
        }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public MaskMode DataMode { get; set; }
        /// <summary>
        /// DisplayMode, MaskLiteralsAppearance and NonAutoSizeHeight are stored and never read, so
        /// the box shows its text as a plain MaskedTextBox does; in Infragistics these settings
        /// change the text shown, the look of the literals and the height.
        /// </summary>
        public MaskMode DisplayMode { get; set; }
        public new Appearance Appearance { get; set; }
        public Appearance MaskLiteralsAppearance { get; set; }
        public int NonAutoSizeHeight { get; set; }
        public bool Nullable { get; set; } = true;

        public string GetText(MaskMode mode)
        {
            var old = TextMaskFormat;
            // Raw drops prompts and literals, and IncludeLiterals keeps the literals. Every other
            // mode, IncludePromptChars included, gives prompts and literals together. In
            // Infragistics, IncludePromptChars leaves the literals out, and
            // IncludeLiteralsWithPadding pads with its pad character.
            TextMaskFormat = mode == MaskMode.Raw ? MaskFormat.ExcludePromptAndLiterals : mode == MaskMode.IncludeLiterals ? MaskFormat.IncludeLiterals : MaskFormat.IncludePromptAndLiterals;
            var t = Text;
            TextMaskFormat = old;
            return t;
        }

        public object Value
        {
            get
            {
                var t = GetText(DataMode).Trim();
                if (t.Length == 0) return Nullable ? (object)DBNull.Value : string.Empty;
                return t;
            }
            set
            {
                Text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
                lastValid = Text;
            }
        }

        private bool InRange()
        {
            decimal v;
            var raw = GetText(MaskMode.Raw).Trim();
            if (!decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out v)) return MinValue == null && MaxValue == null && (MaskFull || raw.Length == 0);
            if (MinValue != null && v < Convert.ToDecimal(MinValue, CultureInfo.InvariantCulture)) return false;
            if (MaxValue != null && v > Convert.ToDecimal(MaxValue, CultureInfo.InvariantCulture)) return false;
            return true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!InRange())
            {
                var args = new MaskValidationErrorEventArgs(Text);
                MaskValidationError?.Invoke(this, args);
                if (args.Revert) Text = lastValid;
                else if (args.RetainFocus) { e.Cancel = true; return; }
            }
            else lastValid = Text;
            base.OnValidating(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>A splitter bar between docked panels; the button settings are kept and ignored.</summary>
    public class UltraSplitter : Splitter
    {
        public UltraSplitter() { this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public int ButtonExtent { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public int RestoreExtent { get; set; }
    }
}

namespace Infragistics.Win.UltraWinCalcManager
{
    /// <summary>Formula engine component; the grids evaluate their own conditions, so this does nothing.</summary>
    public class UltraCalcManager : Component, ISupportInitialize
    {
        public UltraCalcManager() { }
        public UltraCalcManager(IContainer container) { container?.Add(this); }
        public Control ContainingControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
