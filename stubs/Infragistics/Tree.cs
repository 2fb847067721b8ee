// Stand-in for the Infragistics UltraTree: a TreeView bound to an IList whose items carry their child
// list in a list-typed property; per-level images, node expansion and selection events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
    public enum TipStyleNode { Default, Show, Hide }
    public enum ViewStyle { Default, Standard, OutlookExpress, FreeForm, Grid }

    public class Override
    {
        public Appearance NodeAppearance { get; set; }
        public Appearance ExpandedNodeAppearance { get; set; }
        /// <summary>
        /// LabelEdit is never read by this stub, so node text cannot be edited; in Infragistics it
        /// lets the user edit node labels.
        /// </summary>
        public DefaultableBoolean LabelEdit { get; set; }
        /// <summary>
        /// SelectionType is never read by this stub, so at most one node is selected at a time;
        /// Infragistics honours Extended selection of several nodes.
        /// </summary>
        public SelectType SelectionType { get; set; }
        public TipStyleNode TipStyleNode { get; set; }
    }

    public class OverridesCollection : IEnumerable<Override>
    {
        private readonly List<Override> items = new List<Override>();
        public int Count => items.Count;
        public Override this[int index] => items[index];
        public void Add(Override o) => items.Add(o);
        public IEnumerator<Override> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class UltraTreeNode
    {
        internal UltraTreeNode(TreeNode node, object listObject) { Node = node; ListObject = listObject; }
        internal TreeNode Node { get; }
        public object ListObject { get; }
        public string Text => Node.Text;
        public int Level => Node.Level;
        public bool Expanded { get { return Node.IsExpanded; } set { if (value) Node.Expand(); else Node.Collapse(); } }
    }

    public class InitializeDataNodeEventArgs : EventArgs { public InitializeDataNodeEventArgs(UltraTreeNode node, bool reinitialize) { Node = node; Reinitialize = reinitialize; } public UltraTreeNode Node { get; } public bool Reinitialize { get; } }
    public delegate void InitializeDataNodeEventHandler(object sender, InitializeDataNodeEventArgs e);
    public class SelectEventArgs : EventArgs { public SelectEventArgs(IList newSelections) { NewSelections = newSelections; } public IList NewSelections { get; } }
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    /// <summary>Shows the bound list as root nodes; each item's list-typed property gives its children.</summary>
    public class UltraTree : UserControl, ISupportInitialize
    {
        private readonly TreeView tree;
        private readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        private readonly List<IBindingList> hooked = new List<IBindingList>();
        private object dataSource;
        private bool initializing, filling;

        public UltraTree()
        {
            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = images };
            tree.AfterSelect += OnAfterSelect;
            tree.AfterExpand += (s, e) => SetImage(e.Node);
            tree.AfterCollapse += (s, e) => SetImage(e.Node);
            Controls.Add(tree);
            BindingFollower.Attach(this);
        }

        public OverridesCollection NodeLevelOverrides { get; } = new OverridesCollection();
        /// <summary>
        /// Never read by this stub, where only NodeLevelOverrides affect nodes; Infragistics
        /// applies this Override to every node of the tree.
        /// </summary>
        public Override Override { get; set; } = new Override();
        public bool HideSelection { get { return tree.HideSelection; } set { tree.HideSelection = value; } }
        public TextRenderingMode TextRenderingMode { get; set; }
        /// <summary>
        /// Stored but ignored by this stub; in Infragistics ViewStyle changes how the tree is
        /// drawn, such as the Grid or OutlookExpress layouts.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        public event AfterNodeSelectEventHandler AfterSelect;
        public event InitializeDataNodeEventHandler InitializeDataNode;

        [Bindable(true)]
        public object DataSource { get { return dataSource; } set { if (ReferenceEquals(value, dataSource)) return; dataSource = value; if (!initializing) Fill(); } }

        /// <summary>
        /// Read-only in this stub and taken from the TreeView selection; in Infragistics ActiveNode
        /// can also be set.
        /// </summary>
        public UltraTreeNode ActiveNode => tree.SelectedNode?.Tag as UltraTreeNode;

        private void Unhook() { foreach (var l in hooked) l.ListChanged -= OnListChanged; hooked.Clear(); }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null && !typeof(IList).IsAssignableFrom(e.PropertyDescriptor.PropertyType)) { RefreshTexts(tree.Nodes); return; }
            if (IsHandleCreated && InvokeRequired) BeginInvoke(new Action(Fill)); else Fill();
        }

        private void Fill()
        {
            var selected = (tree.SelectedNode?.Tag as UltraTreeNode)?.ListObject;
            Unhook();
            filling = true;
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                var src = dataSource is IListSource ls ? ls.GetList() : dataSource as IList;
                if (src != null) AddNodes(tree.Nodes, src);
                if (selected != null) tree.SelectedNode = Find(tree.Nodes, selected);
            }
            finally { tree.EndUpdate(); filling = false; }
        }

        private void AddNodes(TreeNodeCollection nodes, IList list)
        {
            if (list is IBindingList bl) { bl.ListChanged += OnListChanged; hooked.Add(bl); }
            foreach (var item in list)
            {
                var tn = new TreeNode(TextOf(item));
                var node = new UltraTreeNode(tn, item);
                tn.Tag = node;
                nodes.Add(tn);
                var children = ChildrenOf(item);
                if (children != null) AddNodes(tn.Nodes, children);
                SetImage(tn);
                InitializeDataNode?.Invoke(this, new InitializeDataNodeEventArgs(node, false));
                SetImage(tn);
            }
        }

        private void RefreshTexts(TreeNodeCollection nodes)
        {
            foreach (TreeNode tn in nodes) { tn.Text = TextOf(((UltraTreeNode)tn.Tag).ListObject); RefreshTexts(tn.Nodes); }
        }

        private static TreeNode Find(TreeNodeCollection nodes, object item)
        {
            foreach (TreeNode tn in nodes)
            {
                if (ReferenceEquals(((UltraTreeNode)tn.Tag).ListObject, item)) return tn;
                var f = Find(tn.Nodes, item);
                if (f != null) return f;
            }
            return null;
        }

        private static string TextOf(object item)
        {
            var props = TypeDescriptor.GetProperties(item);
            var p = props["Name"] ?? props["Text"];
            return p != null ? Convert.ToString(p.GetValue(item)) : Convert.ToString(item);
        }

        private static IList ChildrenOf(object item)
        {
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(item))
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string)) return p.GetValue(item) as IList;
            return null;
        }

        private void SetImage(TreeNode tn)
        {
            if (NodeLevelOverrides.Count == 0) return;
            var o = NodeLevelOverrides[Math.Min(tn.Level, NodeLevelOverrides.Count - 1)];
            var app = tn.IsExpanded && tn.Nodes.Count > 0 && o.ExpandedNodeAppearance?.Image != null ? o.ExpandedNodeAppearance : o.NodeAppearance;
            var img = app?.Image as Image;
            if (img == null) return;
            var key = img.GetHashCode().ToString();
            if (!images.Images.ContainsKey(key)) images.Images.Add(key, img);
            tn.ImageKey = tn.SelectedImageKey = key;
        }

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (filling) return;
            var list = new List<UltraTreeNode>();
            if (e.Node?.Tag is UltraTreeNode n) list.Add(n);
            AfterSelect?.Invoke(this, new SelectEventArgs(list));
        }

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; if (dataSource != null) Fill(); }
    }
}
