// Stand-in for the DevExpress library: the bar items of DevExpress.XtraBars, shown as Windows Forms tool strip items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>One place where an item is shown (a menu, a tool bar, a popup).</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>A link as the designer writes it: the item and whether a separator goes before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { base.AddRange(links); }
    }

    /// <summary>The links of a bar, sub menu or popup menu; shares its list with LinksPersistInfo.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly LinksInfo info;
        internal BarItemLinkCollection(LinksInfo info) { this.info = info; }
        public int Count => info.Count;
        public BarItemLink this[int index] => new BarItemLink(info[index].Item, info[index].BeginGroup);
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup) { info.Add(new LinkPersistInfo(item, beginGroup)); return this[info.Count - 1]; }
        public void Clear() { info.Clear(); }
        public IEnumerator<BarItemLink> GetEnumerator() { for (int i = 0; i < info.Count; i++) yield return this[i]; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A command of a bar manager. Each place that shows it gets its own tool strip item;
    /// caption, state and visibility go to all of them, a click on any of them raises ItemClick.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class BarItem : Component
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; UpdateViews(); } }

        public event ItemClickEventHandler ItemClick;

        protected virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        /// <summary>Makes a tool strip item for one link; inMenu tells a drop-down menu from a tool bar.</summary>
        internal ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem v = CreateViewCore(inMenu);
            v.Tag = link;
            v.Click += (s, e) => { if (!(this is BarSubItem)) OnClick(link); };
            v.Disposed += (s, e) => views.Remove(v);
            views.Add(v);
            UpdateView(v);
            return v;
        }

        protected virtual ToolStripItem CreateViewCore(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
        }

        protected virtual void UpdateView(ToolStripItem v)
        {
            v.Enabled = enabled;
            v.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            if (v is ToolStripControlHost) return; // its Text is the hosted editor's text
            v.Text = caption;
        }

        protected void UpdateViews() { foreach (ToolStripItem v in views.ToArray()) UpdateView(v); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (ToolStripItem v in views.ToArray()) v.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A push button; with ButtonStyle Check it stays Down after a click (one of a GroupIndex at a time).</summary>
    public class BarButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (down && GroupIndex != 0 && Manager != null)
                    foreach (BarItem i in Manager.Items)
                        if (i != this && i is BarButtonItem b && b.GroupIndex == GroupIndex) b.Down = false;
                UpdateViews();
            }
        }

        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
            {
                if (!down) Down = true;
                else if (GroupIndex == 0 || AllowAllUp) Down = false;
            }
            base.OnClick(link);
        }

        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = down;
            else if (v is ToolStripMenuItem m) m.Checked = down;
        }
    }

    /// <summary>A check item: a click toggles Checked and raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; UpdateViews(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick(BarItemLink link) { Checked = !Checked; base.OnClick(link); }

        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = isChecked;
            else if (v is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }

    /// <summary>Text only; on a bar a status label.</summary>
    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripStatusLabel();
        }
    }

    /// <summary>A drop-down menu holding its own links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(LinksPersistInfo); }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            ToolStripDropDownItem d = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            BarManager.Fill(d.DropDownItems, LinksPersistInfo, true);
            return d;
        }
    }

    /// <summary>An editor on a bar: the control that the repository item Edit makes, hosted in the strip.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set { if (Equals(editValue, value)) return; editValue = value; UpdateViews(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override ToolStripItem CreateViewCore(bool inMenu)
        {
            Control c = Edit != null ? Edit.CreateEditor() : new TextEdit();
            c.Width = Width;
            if (c is BaseEdit be)
                be.EditValueChanged += (s, e) => EditValue = be.EditValue;
            if (Caption == "") return new ToolStripControlHost(c);
            // caption and editor side by side
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, BackColor = Color.Transparent };
            p.Controls.Add(new Label { Text = Caption, AutoSize = true, Anchor = AnchorStyles.Left });
            p.Controls.Add(c);
            return new ToolStripControlHost(p);
        }

        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            Control c = ((ToolStripControlHost)v).Control;
            if (c is FlowLayoutPanel p) c = p.Controls[1];
            if (c is BaseEdit be && !Equals(be.EditValue, editValue)) be.EditValue = editValue;
        }
    }
}
