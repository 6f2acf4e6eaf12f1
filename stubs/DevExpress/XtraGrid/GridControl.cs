// Stand-in for the DevExpress library: GridControl, GridView and GridColumn of DevExpress.XtraGrid, shown in a
// DataGridView. Grouped columns come first; each group gets a bold header row with its summary, a click on it
// folds it in or out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { base.AddRange(nodes); }
    }

    public class GridGroupSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; } = "";
    }

    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        internal Action Changed;
        protected override void InsertItem(int index, GridGroupSummaryItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { base.AddRange(views); }
    }

    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        internal readonly DataGridView Grid;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window
            };
            Controls.Add(Grid);
        }

        /// <summary>
        /// In this stub, LevelTree and ViewCollection are stored but never read, so no detail views
        /// ever open. DevExpress opens detail views for the relations named in the level tree.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        /// <summary>
        /// In this stub the grid is refilled only when DataSource, MainView or a view setting is
        /// assigned. Later changes inside the bound list are not shown. DevExpress follows the
        /// list's change notifications.
        /// </summary>
        public object DataSource { get => dataSource; set { dataSource = value; mainView?.Refill(); } }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { value.GridControl = this; value.Refill(); } }
        }

        public void BeginInit() { }
        public void EndInit() { mainView?.Refill(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        int lockCount;
        public string Name { get; set; } = "";
        public GridControl GridControl { get => grid; set { grid = value; Refill(); } }
        public void BeginInit() { lockCount++; }
        public void EndInit() { if (--lockCount <= 0) { lockCount = 0; Refill(); } }

        /// <summary>Shows the data source anew.</summary>
        internal void Refill() { if (grid != null && lockCount == 0) Fill(grid.Grid, grid.DataSource); }
        internal abstract void Fill(DataGridView g, object dataSource);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridColumn : Component
    {
        internal GridView View;
        ColumnSortOrder sortOrder;
        int groupIndex = -1;

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; View?.Refill(); } }
        public int GroupIndex { get => groupIndex; set { groupIndex = value; View?.Refill(); } }

        /// <summary>Groups by this column, after the groups already there.</summary>
        public void Group() { if (groupIndex < 0 && View != null) GroupIndex = View.Columns.Count(c => c.GroupIndex >= 0); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        /// <summary>The column of a field (or of that name).</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.Refill(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        internal Action Changed;
        bool indicator = true;
        /// <summary>
        /// ShowGroupPanel is stored but never read in this stub, so no group panel appears.
        /// DevExpress shows a panel above the grid where columns are dragged to group by them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get => indicator; set { indicator = value; Changed?.Invoke(); } }
    }

    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool editable = true;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
    }

    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multi;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get => multi; set { multi = value; Changed?.Invoke(); } }
        /// <summary>
        /// MultiSelectMode and EnableAppearanceFocusedCell are never read in this stub, and the
        /// grid always selects whole rows. In DevExpress, CellSelect selects single cells and
        /// CheckBoxRowSelect adds a check box column.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridView : BaseView
    {
        /// <summary>A shown row: a group header (Level >= 0) or a data row (Level -1, Handle its row handle).</summary>
        class RowTag { public int Level = -1; public int Handle = -1; public bool Expanded = true; }

        object[] rows = new object[0];                           // data rows in shown order; a row handle indexes it
        readonly Dictionary<int, bool> levelExpanded = new Dictionary<int, bool>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = OptionsBehavior.Changed = OptionsSelection.Changed = GroupSummary.Changed = Refill;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        /// <summary>Unfolds or folds every group of a level (0 is the outermost grouping).</summary>
        public void SetGroupLevelExpanded(int level, bool expanded)
        {
            levelExpanded[level] = expanded;
            if (GridControl == null) return;
            foreach (DataGridViewRow r in GridControl.Grid.Rows)
                if (r.Tag is RowTag t && t.Level == level) t.Expanded = expanded;
            ApplyExpansion(GridControl.Grid);
        }

        /// <summary>The handle of the first row whose field holds the value, or -1.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < rows.Length; i++) if (Equals(GetValue(rows[i], fieldName), value)) return i;
            return -1;
        }

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (GridControl == null) return;
            DataGridView g = GridControl.Grid;
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((RowTag)r.Tag).Handle == rowHandle && rowHandle >= 0);
            if (row == null) return;
            // unfold the groups above the row
            int need = int.MaxValue;
            for (int i = row.Index - 1; i >= 0 && need > 0; i--)
                if (g.Rows[i].Tag is RowTag t && t.Level >= 0 && t.Level < need) { t.Expanded = true; need = t.Level; }
            ApplyExpansion(g);
            try { g.FirstDisplayedScrollingRowIndex = row.Index; } catch (InvalidOperationException) { }
        }

        public void BestFitColumns()
        {
            if (GridControl != null) GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(field, true);
            return p?.GetValue(row);
        }

        internal override void Fill(DataGridView g, object dataSource)
        {
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ReadOnly = !OptionsBehavior.Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.CellClick -= OnCellClick;
            g.CellClick += OnCellClick;
            GridColumn[] groups = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToArray();
            // In this stub, grouped columns stay in the grid as its leading columns, with empty
            // cells in data rows. DevExpress by default takes grouped columns out of the data
            // area.
            GridColumn[] shown = groups.Concat(Columns.Where(c => c.GroupIndex < 0 && c.Visible).OrderBy(c => c.VisibleIndex)).ToArray();
            g.Rows.Clear();
            g.Columns.Clear();
            foreach (GridColumn c in shown)
                g.Columns.Add(new DataGridViewTextBoxColumn { Name = c.FieldName, HeaderText = c.Caption, Width = c.Width, SortMode = DataGridViewColumnSortMode.NotSortable });

            IEnumerable<object> data = (ListBindingHelper.GetList(dataSource) as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
            IComparer<object> cmp = Comparer<object>.Create((a, b) =>
            {
                try { return Comparer.Default.Compare(a, b); }
                catch (ArgumentException) { return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b)); }
            });
            IOrderedEnumerable<object> sorted = data.OrderBy(r => 0);
            foreach (GridColumn c in groups.Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None)))
            {
                string f = c.FieldName;
                Func<object, object> key = r => GetValue(r, f);
                sorted = c.SortOrder == ColumnSortOrder.Descending ? sorted.ThenByDescending(key, cmp) : sorted.ThenBy(key, cmp);
            }
            rows = sorted.ToArray();
            if (shown.Length == 0) return;

            for (int i = 0; i < rows.Length; i++)
            {
                // a header for each group level whose value changes at this row
                for (int level = 0; level < groups.Length; level++)
                {
                    if (i > 0 && Enumerable.Range(0, level + 1).All(k => Equals(GetValue(rows[i], groups[k].FieldName), GetValue(rows[i - 1], groups[k].FieldName))))
                        continue;
                    int count = CountGroup(groups, level, i);
                    int n = g.Rows.Add();
                    DataGridViewRow hr = g.Rows[n];
                    hr.Tag = new RowTag { Level = level, Expanded = !levelExpanded.TryGetValue(level, out bool ex) || ex };
                    hr.DefaultCellStyle.Font = new Font(g.Font, FontStyle.Bold);
                    hr.DefaultCellStyle.BackColor = SystemColors.Control;
                    hr.ReadOnly = true;
                    hr.Cells[level].Value = groups[level].Caption + ": " + GetValue(rows[i], groups[level].FieldName) + Summary(count);
                }
                // Rows are added unbound in this stub, so a value typed into a cell never reaches
                // the data source. DevExpress writes edited values back to the bound list.
                int m = g.Rows.Add(shown.Select(c => c.GroupIndex >= 0 ? null : GetValue(rows[i], c.FieldName)).ToArray());
                g.Rows[m].Tag = new RowTag { Handle = i };
            }
            ApplyExpansion(g);
        }

        int CountGroup(GridColumn[] groups, int level, int start)
        {
            int n = 0;
            for (int j = start; j < rows.Length; j++, n++)
                if (!Enumerable.Range(0, level + 1).All(k => Equals(GetValue(rows[j], groups[k].FieldName), GetValue(rows[start], groups[k].FieldName))))
                    break;
            return n;
        }

        /// <summary>The group summaries (Count only needs the row count), each through its DisplayFormat.</summary>
        string Summary(int count)
        {
            string s = "";
            // In this stub only Count items produce text, and items of any other summary type are
            // skipped. DevExpress also computes Sum, Min, Max and Average summaries.
            foreach (GridGroupSummaryItem item in GroupSummary.Where(x => x.SummaryType == SummaryItemType.Count))
            {
                try { s += " " + (string.IsNullOrEmpty(item.DisplayFormat) ? "(" + count + ")" : string.Format(item.DisplayFormat, count)); }
                catch (FormatException) { s += " (" + count + ")"; }
            }
            return s;
        }

        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView g = (DataGridView)sender;
            if (e.RowIndex < 0 || !(g.Rows[e.RowIndex].Tag is RowTag t) || t.Level < 0) return;
            t.Expanded = !t.Expanded;
            ApplyExpansion(g);
        }

        /// <summary>A row is shown when every group header above it (of a lower level) is unfolded.</summary>
        static void ApplyExpansion(DataGridView g)
        {
            var open = new List<bool>();
            g.CurrentCell = null;
            foreach (DataGridViewRow r in g.Rows)
            {
                RowTag t = (RowTag)r.Tag;
                int depth = t.Level >= 0 ? t.Level : open.Count;
                r.Visible = open.Take(Math.Min(depth, open.Count)).All(x => x);
                if (t.Level >= 0)
                {
                    while (open.Count > t.Level) open.RemoveAt(open.Count - 1);
                    open.Add(t.Expanded);
                }
            }
        }
    }
}
