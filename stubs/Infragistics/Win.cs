// Stand-in for the Infragistics Windows Forms shared types (Infragistics.Win): appearances, value lists,
// conditions and enums, kept as plain data that the stand-in controls apply simply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Shared
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, Office2007 }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, Inset, RaisedSoft, InsetSoft, Etched, Rounded1, Rounded4 }
    public enum UIElementButtonStyle { Default, Flat, Button, Button3D, VisualStudio2005SplitterButton }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum HAlign { Default, Left, Center, Right }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, OnFocus, Never }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007, WindowsVista }
    public enum EnterEditModeMouseBehavior { EnterEditMode, EnterEditModeAndClick }
    public enum SaveSettingsFormat { Binary, Xml }
    [Flags] public enum AppearancePropFlags : long { None = 0, BackColor = 1, ForeColor = 2, AllRender = -1 }

    /// <summary>Appearance settings; colours and alignment are applied simply by the controls.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color ForeColorDisabled { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderColor2 { get; set; } = Color.Empty;
        public Color BorderColor3DBase { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public object Image { get; set; }
        public VAlign ImageVAlign { get; set; }
        /// <summary>
        /// This property is read-only and parsed from TextHAlignAsString, case-insensitively, in
        /// this stub; Infragistics' Appearance lets TextHAlign be set directly. Text that names no
        /// HAlign member gives HAlign.Default.
        /// </summary>
        public HAlign TextHAlign
        {
            get { HAlign a; return Enum.TryParse(TextHAlignAsString, true, out a) ? a : HAlign.Default; }
        }
    }

    public struct AppearanceData
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public abstract class EmbeddableEditorOwnerBase { }

    /// <summary>An editor's value check (UltraDateTimeEditor.Editor).</summary>
    public abstract class EmbeddableEditorBase
    {
        public abstract object Value { get; }
        public abstract bool IsValidValue(out string errorMessage);
    }

    public class BeforeExitEditModeEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges) { ForceExit = forceExit; ApplyChanges = applyChanges; }
        public bool ForceExit { get; }
        public bool ApplyChanges { get; }
    }
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    /// <summary>A node of the stand-in hit-test tree (only the explorer bar builds them).</summary>
    public class UIElement
    {
        public UIElement(UIElement parent, Rectangle rect) { Parent = parent; Rect = rect; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; }
        public List<UIElement> ChildElements { get; } = new List<UIElement>();
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            foreach (var child in ChildElements)
            {
                var hit = child.ElementFromPoint(point);
                if (hit != null) return hit;
            }
            return this;
        }
    }

    public interface IValueList
    {
        int ItemCount { get; }
        string GetText(int index);
        object GetValue(int index);
    }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        private string displayText;
        public string DisplayText { get { return displayText ?? DataValue?.ToString() ?? string.Empty; } set { displayText = value; } }
        public override string ToString() => DisplayText;
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        public int Count => items.Count;
        public ValueListItem this[int index] => items[index];
        public ValueListItem Add(object dataValue, string displayText) { var i = new ValueListItem(dataValue, displayText); items.Add(i); return i; }
        public void Add(ValueListItem item) => items.Add(item);
        public void AddRange(ValueListItem[] range) => items.AddRange(range);
        public void Clear() => items.Clear();
        public IEnumerator<ValueListItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Data value / display text pairs shown by a grid column; the cell stores DataValue.</summary>
    public class ValueList : IValueList
    {
        public ValueList() { }
        public ValueList(int id) { Id = id; }
        public int Id { get; }
        public string Key { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public int ItemCount => ValueListItems.Count;
        public string GetText(int index) => ValueListItems[index].DisplayText;
        public object GetValue(int index) => ValueListItems[index].DataValue;

        internal ValueListItem FindByValue(object value)
        {
            foreach (var item in ValueListItems)
                if (Equals(item.DataValue, value) || (item.DataValue != null && value != null && item.DataValue.ToString() == value.ToString())) return item;
            return null;
        }
        internal ValueListItem FindByText(string text)
        {
            foreach (var item in ValueListItems) if (item.DisplayText == text) return item;
            return null;
        }
    }

    public interface ICondition
    {
        bool Evaluate(Func<string, object> columnValue);
    }

    /// <summary>A formula of the form "[Column]" (true when the column's value is true), or "[Column] = value".</summary>
    public class FormulaCondition : ICondition
    {
        public FormulaCondition(string formula) { Formula = formula; }
        public string Formula { get; }
        /// <summary>
        /// This stub reads only two forms, unlike Infragistics' FormulaCondition, which evaluates
        /// formula expressions. With no "=", the column's value is tested for truth: a bool gives
        /// itself, and null, DBNull, "0" or empty text give false. With "=", the value's text is
        /// compared, ignoring case, with the right side stripped of spaces and double quotes. For
        /// example, "[State] = \"Open\"" holds for the value "open". "[Qty] = 5" holds when the
        /// value's ToString() gives "5".
        /// </summary>
        public bool Evaluate(Func<string, object> columnValue)
        {
            var f = (Formula ?? string.Empty).Trim();
            var eq = f.IndexOf('=');
            var left = (eq >= 0 ? f.Substring(0, eq) : f).Trim().Trim('[', ']');
            var value = columnValue(left);
            if (eq < 0) return value is bool b ? b : value != null && value != DBNull.Value && !"0".Equals(value.ToString()) && !"".Equals(value.ToString());
            var right = f.Substring(eq + 1).Trim().Trim('"');
            return string.Equals(value?.ToString(), right, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Gives a cell the appearance of the first condition that holds.</summary>
    public class ConditionValueAppearance
    {
        public ConditionValueAppearance(ICondition[] conditions, Appearance[] appearances) { Conditions = conditions; Appearances = appearances; }
        public ICondition[] Conditions { get; }
        public Appearance[] Appearances { get; }
        public Appearance Resolve(Func<string, object> columnValue)
        {
            for (int i = 0; i < Conditions.Length && i < Appearances.Length; i++)
                if (Conditions[i].Evaluate(columnValue)) return Appearances[i];
            return null;
        }
    }
}
