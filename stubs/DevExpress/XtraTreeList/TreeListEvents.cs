// Stand-in for the DevExpress library: options, event arguments and helper types of DevExpress.XtraTreeList.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public DefaultBoolean ShowHierarchyIndentationLines { get; set; } = DefaultBoolean.Default;
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool ResizeNodes { get; set; } = true;
        public bool UseTabKey { get; set; }
        public bool EnableFiltering { get; set; }
        public bool DragNodes { get; set; }
        public bool CanCloneNodesOnDrop { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
        public bool EnterMovesNextColumn { get; set; }
        public bool AutoFocusNewNode { get; set; }
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    /// <summary>An HTML template setting (kept as text; the stand-in draws plain cells).</summary>
    public class TreeListHtmlTemplate
    {
        public string Styles { get; set; } = "";
        public string Template { get; set; } = "";
    }

    public class TreeListRepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : System.Collections.Generic.IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public bool Contains(TreeListNode node) { return list.Contains(node); }
        public void Add(TreeListNode node) { if (node != null && !list.Contains(node)) { list.Add(node); Changed(); } }
        public void Remove(TreeListNode node) { if (list.Remove(node)) Changed(); }
        public void Clear() { list.Clear(); Changed(); }
        internal void Set(TreeListNode node) { list.Clear(); if (node != null) list.Add(node); owner.RaiseSelectionChanged(); }
        void Changed() { owner.Invalidate(); owner.RaiseSelectionChanged(); }
        internal void Drop(Predicate<TreeListNode> gone) { list.RemoveAll(gone); }
        public System.Collections.Generic.IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        internal bool OnButton;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node) { Column = column; RepositoryItem = item; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object value, string text, AppearanceObject appearance, Graphics graphics, Rectangle bounds)
            : base(node) { Column = column; CellValue = value; CellText = text; Appearance = appearance; Graphics = graphics; Bounds = bounds; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }
    public delegate void ColumnChangedEventHandler(object sender, ColumnChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Where the rows and cells are drawn (ViewInfo.RowsInfo[node][column].Bounds).</summary>
    public class TreeListViewInfo
    {
        readonly TreeList owner;
        internal TreeListViewInfo(TreeList owner) { this.owner = owner; RowsInfo = new RowInfoCollection(owner); }
        public RowInfoCollection RowsInfo { get; }
    }

    public class RowInfoCollection
    {
        readonly TreeList owner;
        internal RowInfoCollection(TreeList owner) { this.owner = owner; }
        /// <summary>
        /// Each lookup builds a new RowInfo from the owner's computed bounds for any node; in
        /// DevExpress this indexer gives null for a node whose row is not currently on screen.
        /// </summary>
        public RowInfo this[TreeListNode node] => new RowInfo(owner, node);
    }

    public class RowInfo
    {
        readonly TreeList owner;
        internal RowInfo(TreeList owner, TreeListNode node) { this.owner = owner; Node = node; Bounds = owner.GetRowBounds(node); }
        public TreeListNode Node { get; }
        public Rectangle Bounds { get; }
        public CellInfo this[TreeListColumn column] => new CellInfo(owner.GetCellBounds(Node, column));
    }

    public class CellInfo
    {
        internal CellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions { internal static class NamespaceMarker { } }
