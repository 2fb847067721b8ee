// Stand-in for the Infragistics UltraExplorerBar: an owner-drawn, scrollable list of group headers,
// each with an expansion button and its items below; active group/item, events and a hit-test tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, LargeImages, SmallImages, ListView, Tree, ExplorerBar, ControlContainer }
    public enum ItemStyle { Default, Standard, Button, StateButton, Separator, Label }
    public enum ScrollbarStyle { Automatic, Never }
    public enum UltraExplorerBarViewStyle { Default, ExplorerBar, Outlook, Office2003, Office2007, XP, VisualStudio2005 }

    public class ExpansionButtonUIElement : UIElement { public ExpansionButtonUIElement(UIElement parent, Rectangle rect) : base(parent, rect) { } }
    public class GroupHeaderUIElement : UIElement { public GroupHeaderUIElement(UIElement parent, Rectangle rect) : base(parent, rect) { } }
    public class ItemUIElement : UIElement { public ItemUIElement(UIElement parent, Rectangle rect) : base(parent, rect) { } }

    public class GroupEventArgs : EventArgs { public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; } public UltraExplorerBarGroup Group { get; } }
    public class CancelableGroupEventArgs : CancelEventArgs { public CancelableGroupEventArgs(UltraExplorerBarGroup group) { Group = group; } public UltraExplorerBarGroup Group { get; } }
    public class ItemEventArgs : EventArgs { public ItemEventArgs(UltraExplorerBarItem item) { Item = item; } public UltraExplorerBarItem Item { get; } }
    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);
    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);
    public delegate void GroupExpandingEventHandler(object sender, CancelableGroupEventArgs e);
    public delegate void GroupCollapsingEventHandler(object sender, CancelableGroupEventArgs e);
    public delegate void ItemDoubleClickEventHandler(object sender, ItemEventArgs e);

    public class GroupAppearances { public Appearance HeaderAppearance { get; set; } public Appearance ActiveHeaderAppearance { get; set; } }
    public class ItemAppearances { public Appearance ActiveAppearance { get; set; } }
    public class GroupSettings
    {
        public GroupAppearances AppearancesSmall { get; } = new GroupAppearances();
        public GroupAppearances AppearancesLarge { get; } = new GroupAppearances();
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public GroupStyle Style { get; set; }
    }
    public class ItemSettings
    {
        public ItemAppearances AppearancesLarge { get; } = new ItemAppearances();
        public UIElementBorderStyle HotTrackBorderStyle { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public ItemStyle Style { get; set; }
        public DefaultableBoolean UseDefaultImage { get; set; }
    }
    public class Margins { public int Bottom { get; set; } public int Left { get; set; } public int Right { get; set; } public int Top { get; set; } }

    public class UltraExplorerBarItem
    {
        private string text;
        public string Text { get { return text; } set { text = value; Group?.Bar?.Invalidate(); } }
        public string Key { get; set; }
        public UltraExplorerBarGroup Group { get; internal set; }
        public int Index => Group == null ? -1 : Group.Items.IndexOf(this);
    }

    public class ItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup group;
        private readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
        internal ItemsCollection(UltraExplorerBarGroup group) { this.group = group; }
        public int Count => items.Count;
        public UltraExplorerBarItem this[int index] => items[index];
        public UltraExplorerBarItem Add(UltraExplorerBarItem item) { item.Group = group; items.Add(item); group.Bar?.Relayout(); return item; }
        public void Clear()
        {
            var bar = group.Bar;
            if (bar != null && bar.ActiveItem != null && items.Contains(bar.ActiveItem)) bar.ClearActiveItemSilently();
            foreach (var i in items) i.Group = null;
            items.Clear();
            bar?.Relayout();
        }
        public int IndexOf(UltraExplorerBarItem item) => items.IndexOf(item);
        public IEnumerator<UltraExplorerBarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class UltraExplorerBarGroup
    {
        public UltraExplorerBarGroup() { Items = new ItemsCollection(this); }
        public string Key { get; set; }
        private string text;
        public string Text { get { return text; } set { text = value; Bar?.Invalidate(); } }
        public ItemsCollection Items { get; }
        public GroupSettings Settings { get; } = new GroupSettings();
        /// <summary>
        /// Setting Expanded in code neither relayouts nor repaints the bar in this stub. Only a
        /// header click toggles it with a relayout, whereas Infragistics updates the display when a
        /// group's expansion changes.
        /// </summary>
        public bool Expanded { get; set; } = true;
        internal UltraExplorerBar Bar { get; set; }
        public int Index => Bar == null ? -1 : Bar.Groups.IndexOf(this);
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;
        private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        internal GroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public int Count => groups.Count;
        public UltraExplorerBarGroup this[int index] => groups[index];
        /// <summary>
        /// A key that matches no group gives null in this stub, and keys are compared
        /// case-sensitively; the Infragistics keyed collections compare keys case-insensitively and
        /// throw for an unknown key.
        /// </summary>
        public UltraExplorerBarGroup this[string key] => groups.FirstOrDefault(g => g.Key == key);
        public int IndexOf(string key) => groups.FindIndex(g => g.Key == key);
        public int IndexOf(UltraExplorerBarGroup group) => groups.IndexOf(group);
        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group) { group.Bar = bar; groups.Add(group); bar.Relayout(); return group; }
        public void AddRange(UltraExplorerBarGroup[] range) { foreach (var g in range) { g.Bar = bar; groups.Add(g); } bar.Relayout(); }
        public void Remove(UltraExplorerBarGroup group) { groups.Remove(group); bar.Relayout(); }
        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => groups.GetEnumerator();
    }

    /// <summary>Group headers with expansion buttons, and the items of the expanded groups below them.</summary>
    public class UltraExplorerBar : ScrollableControl, ISupportInitialize
    {
        private const int HeaderHeight = 24, ItemHeight = 20, ButtonSize = 14;
        private readonly List<Tuple<Rectangle, UltraExplorerBarGroup, UltraExplorerBarItem, Rectangle>> hits = new List<Tuple<Rectangle, UltraExplorerBarGroup, UltraExplorerBarItem, Rectangle>>();
        private UltraExplorerBarGroup activeGroup;
        private UltraExplorerBarItem activeItem;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public GroupsCollection Groups { get; }
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public Margins Margins { get; } = new Margins();
        /// <summary>
        /// ColumnSpacing, ViewStyle, Scrollbars, the image sizes and the bar-wide group and item
        /// settings are only stored: the layout and painting here read none of them. In
        /// Infragistics they change how the bar is drawn and scrolled.
        /// </summary>
        public int ColumnSpacing { get; set; }
        public DefaultableBoolean GesturesEnabled { get; set; }
        public int GroupSpacing { get; set; }
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public SaveSettingsFormat SaveSettingsFormat { get; set; }
        public ScrollbarStyle Scrollbars { get; set; }
        public string SettingsKey { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;
        public event ActiveItemChangedEventHandler ActiveItemChanged;
        public event GroupExpandingEventHandler GroupExpanding;
        public event GroupCollapsingEventHandler GroupCollapsing;
        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public UltraExplorerBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                Invalidate();
                ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value));
            }
        }

        public UltraExplorerBarItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem == value) return;
                activeItem = value;
                if (value?.Group != null) { activeGroup = value.Group; ScrollTo(value); }
                Invalidate();
                if (value != null) ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
            }
        }
        internal void ClearActiveItemSilently() { activeItem = null; }

        /// <summary>The hit-test tree of what is drawn now (client coordinates).</summary>
        public UIElement UIElement
        {
            get
            {
                var root = new UIElement(null, new Rectangle(0, 0, Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1)));
                foreach (var h in hits)
                {
                    var r = Offset(h.Item1);
                    if (h.Item3 == null)
                    {
                        var header = new GroupHeaderUIElement(root, r);
                        header.ChildElements.Add(new ExpansionButtonUIElement(header, Offset(h.Item4)));
                        root.ChildElements.Add(header);
                    }
                    else root.ChildElements.Add(new ItemUIElement(root, r));
                }
                return root;
            }
        }

        private Rectangle Offset(Rectangle r) { r.Offset(AutoScrollPosition); return r; }

        internal void Relayout()
        {
            hits.Clear();
            int y = Margins.Top, w = Math.Max(ClientSize.Width - Margins.Left - Margins.Right, 20);
            foreach (var g in Groups)
            {
                var hr = new Rectangle(Margins.Left, y, w, HeaderHeight);
                var br = new Rectangle(hr.Right - ButtonSize - 4, hr.Top + (HeaderHeight - ButtonSize) / 2, ButtonSize, ButtonSize);
                hits.Add(Tuple.Create(hr, g, (UltraExplorerBarItem)null, br));
                y += HeaderHeight;
                if (g.Expanded)
                    foreach (var i in g.Items) { hits.Add(Tuple.Create(new Rectangle(Margins.Left + 8, y, w - 8, ItemHeight), g, i, Rectangle.Empty)); y += ItemHeight; }
                y += GroupSpacing;
            }
            AutoScrollMinSize = new Size(0, y + Margins.Bottom);
            Invalidate();
        }

        private void ScrollTo(UltraExplorerBarItem item)
        {
            var h = hits.FirstOrDefault(x => x.Item3 == item);
            if (h != null && IsHandleCreated) AutoScrollPosition = new Point(0, Math.Max(0, h.Item1.Top - ClientSize.Height / 2));
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            foreach (var h in hits)
            {
                var r = Offset(h.Item1);
                if (h.Item3 == null)
                {
                    bool active = h.Item2 == activeGroup;
                    using (var b = new SolidBrush(active ? SystemColors.Highlight : SystemColors.ControlLight)) g.FillRectangle(b, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    int x = r.X + 4;
                    var img = h.Item2.Settings.AppearancesSmall.HeaderAppearance?.Image as Image;
                    if (img != null) { g.DrawImage(img, x, r.Y + (r.Height - 16) / 2, 16, 16); x += 20; }
                    TextRenderer.DrawText(g, h.Item2.Text, Font, new Rectangle(x, r.Y, r.Width - (x - r.X) - ButtonSize - 8, r.Height), active ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    var br = Offset(h.Item4);
                    g.DrawRectangle(SystemPens.ControlDarkDark, br);
                    g.DrawLine(SystemPens.ControlText, br.Left + 3, br.Top + br.Height / 2, br.Right - 3, br.Top + br.Height / 2);
                    if (!h.Item2.Expanded) g.DrawLine(SystemPens.ControlText, br.Left + br.Width / 2, br.Top + 3, br.Left + br.Width / 2, br.Bottom - 3);
                }
                else
                {
                    bool active = h.Item3 == activeItem;
                    if (active) g.FillRectangle(SystemBrushes.Highlight, r);
                    TextRenderer.DrawText(g, h.Item3.Text, Font, r, active ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        private Tuple<Rectangle, UltraExplorerBarGroup, UltraExplorerBarItem, Rectangle> HitAt(Point p) => hits.FirstOrDefault(h => Offset(h.Item1).Contains(p));

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var h = HitAt(e.Location);
            // Any left click on a header toggles its group here, whatever the ViewStyle, and the
            // expansion button is not hit-tested apart from the header. In Infragistics the view
            // style decides whether a header click expands the group or selects it.
            if (h == null || e.Button != MouseButtons.Left) return;
            if (h.Item3 != null) { ActiveItem = h.Item3; return; }
            var group = h.Item2;
            ActiveGroup = group;
            var args = new CancelableGroupEventArgs(group);
            if (group.Expanded) GroupCollapsing?.Invoke(this, args); else GroupExpanding?.Invoke(this, args);
            if (!args.Cancel) { group.Expanded = !group.Expanded; Relayout(); }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var h = HitAt(e.Location);
            if (h?.Item3 != null) ItemDoubleClick?.Invoke(this, new ItemEventArgs(h.Item3));
        }

        public void BeginInit() { }
        public void EndInit() => Relayout();
    }
}
