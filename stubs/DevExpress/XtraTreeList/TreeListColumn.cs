// Stand-in for the DevExpress library: the columns of a DevExpress.XtraTreeList.TreeList.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumnImageOptions
    {
        public string ImageKey { get; set; } = "";
    }

    /// <summary>A column: which field it shows (FieldName), how (Caption, Width, Format, ColumnEdit) and whether it shows.</summary>
    public class TreeListColumn
    {
        bool visible = true;
        int visibleIndex = -1, width = 50;
        string caption;

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get => string.IsNullOrEmpty(caption) ? FieldName : caption; set { caption = value; Changed(); } }
        /// <summary>The columns show unless Visible is set false (the layout may come without VisibleIndex values).</summary>
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int VisibleIndex
        {
            get => visible ? (TreeList == null ? visibleIndex : TreeList.VisibleColumns.IndexOf(this)) : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        internal int OrderKey => visibleIndex < 0 ? int.MaxValue : visibleIndex;
        public int Width { get => width; set { width = Math.Max(value, MinWidth); Changed(); } }
        public int MinWidth { get; set; } = 20;
        /// <summary>
        /// MaxWidth is stored but nothing here reads it, so Width is held only at or above
        /// MinWidth; in DevExpress a positive MaxWidth also caps the width.
        /// </summary>
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => TreeList == null ? -1 : TreeList.Columns.IndexOf(this);
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListColumnImageOptions ImageOptions { get; } = new TreeListColumnImageOptions();
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        void Changed() { TreeList?.OnLayoutChanged(); }
        public override string ToString() { return Caption; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count => list.Count;
        public TreeListColumn this[int index] => list[index];
        /// <summary>The column with this FieldName (or, failing that, this Name).</summary>
        public TreeListColumn this[string fieldName] => list.Find(c => c.FieldName == fieldName) ?? list.Find(c => c.Name == fieldName);
        public int IndexOf(TreeListColumn column) { return list.IndexOf(column); }
        public void Add(TreeListColumn column) { column.TreeList = owner; list.Add(column); owner.OnLayoutChanged(); }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) { c.TreeList = owner; list.Add(c); } owner.OnLayoutChanged(); }
        public IEnumerator<TreeListColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
