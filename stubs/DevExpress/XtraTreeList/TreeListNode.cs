// Stand-in for the DevExpress library: the nodes of a DevExpress.XtraTreeList.TreeList.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One row of a tree list: its cell values (or a data-source row), its children and its state.</summary>
    public class TreeListNode
    {
        internal object[] cells = new object[0];
        internal object dataItem;
        bool expanded, visible = true;

        internal TreeListNode(TreeList owner, TreeListNode parent, int id)
        {
            TreeList = owner; ParentNode = parent; Id = id;
            Nodes = new TreeListNodes(owner, this);
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Id { get; internal set; }
        internal bool HasChildren => Nodes.Count > 0;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;
        /// <summary>
        /// Setting the value only asks for a new layout, even when it does not change. In
        /// DevExpress the tree list raises its expand and collapse events (BeforeExpand,
        /// AfterExpand and the collapse pair) for such a change, and none of those events exist
        /// here.
        /// </summary>
        public bool Expanded { get => expanded; set { expanded = value; TreeList?.OnLayoutChanged(); } }
        public bool Visible { get => visible; set { if (visible != value) { visible = value; TreeList?.OnLayoutChanged(); } } }

        public object GetValue(object column) { return TreeList.GetNodeValue(this, TreeList.ResolveColumn(column), column as string); }
        public void SetValue(object column, object value) { TreeList.SetNodeValue(this, TreeList.ResolveColumn(column), column as string, value); }
        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }
        public string GetDisplayText(object column) { return TreeList.GetNodeDisplayText(this, TreeList.ResolveColumn(column)); }

        /// <summary>
        /// ExpandAll is internal here, whereas DevExpress's TreeListNode offers it as a public
        /// method. It also sets each flag directly, so no expand events are raised.
        /// </summary>
        internal void ExpandAll() { expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); TreeList?.OnLayoutChanged(); }

        internal object GetCell(int index) { return index >= 0 && index < cells.Length ? cells[index] : null; }
        internal void SetCell(int index, object value)
        {
            if (index < 0) return;
            if (index >= cells.Length) Array.Resize(ref cells, index + 1);
            cells[index] = value;
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; ParentNode = parent; }

        public TreeListNode ParentNode { get; }
        public TreeList TreeList => owner;
        public int Count { get { owner?.EnsureData(); return list.Count; } }
        public TreeListNode this[int index] { get { owner?.EnsureData(); return list[index]; } }
        public TreeListNode FirstNode => Count > 0 ? list[0] : null;
        public int IndexOf(TreeListNode node) { owner?.EnsureData(); return list.IndexOf(node); }
        public void Clear()
        {
            if (ParentNode == null) { owner?.ClearNodes(); return; }
            list.Clear(); owner?.OnNodesChanged();
        }

        internal List<TreeListNode> Inner => list;

        public IEnumerator<TreeListNode> GetEnumerator() { owner?.EnsureData(); return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations { internal static class NamespaceMarker { } }
