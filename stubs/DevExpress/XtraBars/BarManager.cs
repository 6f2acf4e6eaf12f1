// Stand-in for the DevExpress library: BarManager, Bar, BarDockControl and PopupMenu of DevExpress.XtraBars,
// built as Windows Forms MenuStrip / ToolStrip / StatusStrip / ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class BarOptions
    {
        /// <summary>
        /// MultiLine and UseWholeRow are only stored here, and the built strip neither wraps nor
        /// stretches, unlike DevExpress, where they wrap a bar's items and give the bar a whole
        /// dock row.
        /// </summary>
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
    }

    /// <summary>A menu bar, tool bar or status bar of a BarManager.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class Bar : Component
    {
        bool visible = true;
        public Bar() { ItemLinks = new BarItemLinkCollection(LinksPersistInfo); }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        /// <summary>
        /// DockRow and DockCol only set the order in which Build adds the strips; Windows Forms
        /// docking places them, not these positions as in DevExpress.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }
        public bool Visible { get => visible; set { visible = value; if (Strip != null) { Strip.Visible = value; Manager?.FitDocks(); } } }

        internal ToolStrip Strip { get; private set; }

        internal ToolStrip CreateStrip()
        {
            Strip?.Dispose();
            bool menu = Manager != null && Manager.MainMenu == this;
            ToolStrip s = menu ? new MenuStrip() : Manager != null && Manager.StatusBar == this ? new StatusStrip() : new ToolStrip();
            s.Name = BarName;
            s.Text = Text;
            s.Visible = visible;
            if (!OptionsBar.DrawDragBorder) s.GripStyle = ToolStripGripStyle.Hidden;
            switch (DockStyle)
            {
                case BarDockStyle.Left: s.Dock = System.Windows.Forms.DockStyle.Left; break;
                case BarDockStyle.Right: s.Dock = System.Windows.Forms.DockStyle.Right; break;
                case BarDockStyle.Bottom: s.Dock = System.Windows.Forms.DockStyle.Bottom; break;
                // Standalone and None bars also dock at the top here, unlike DevExpress, which
                // puts a Standalone bar into a standalone dock control.
                default: s.Dock = System.Windows.Forms.DockStyle.Top; break;
            }
            // The strip is filled once, when the manager builds, so links added to a bar
            // afterwards show only after the next build (setting Form or EndInit), unlike
            // DevExpress, where a new link appears at once.
            BarManager.Fill(s.Items, LinksPersistInfo, menu);
            return Strip = s;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
        protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarManagerItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { item.Manager = manager; base.InsertItem(index, item); }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        static readonly DockStyle[] order = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        /// <summary>The designer adds them in the order top, bottom, left, right.</summary>
        protected override void InsertItem(int index, BarDockControl item)
        {
            item.Manager = manager;
            if (item.Dock == DockStyle.None && Count < order.Length) item.Dock = order[Count];
            base.InsertItem(index, item);
        }
    }

    /// <summary>One of the four edge areas of a form that hold the bars; sized to the bars in it.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Panel
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    /// <summary>Builds the bars of its Form as tool strips and keeps popup menus; BeginInit/EndInit and
    /// BeginUpdate/EndUpdate hold the building until the settings are complete.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        int lockCount;
        Control form;
        readonly List<PopupMenu> popups = new List<PopupMenu>();

        public BarManager() { Bars = new Bars(this); Items = new BarManagerItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarManagerItems Items { get; }
        public BarDockControls DockControls { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// These four customization and menu settings are only stored; no customization menu or
        /// shortened menu appears here, unlike DevExpress.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool ShowFullMenusAfterDelay { get; set; } = true;
        public Control Form { get => form; set { form = value; Build(); } }

        public void BeginInit() { lockCount++; }
        public void EndInit() { if (--lockCount <= 0) { lockCount = 0; Build(); } }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }

        /// <summary>Shows the popup menu when the control is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (menu == null) { control.ContextMenuStrip = null; return; }
            if (menu.Manager == null) menu.Manager = this;
            control.ContextMenuStrip = menu.Strip;
        }

        /// <summary>Closes every open menu of the bars and popups.</summary>
        public void CloseMenus()
        {
            foreach (Bar b in Bars)
                if (b.Strip != null)
                    foreach (ToolStripItem i in b.Strip.Items)
                        (i as ToolStripDropDownItem)?.HideDropDown();
            foreach (PopupMenu p in popups) p.HidePopup();
        }

        internal void Register(PopupMenu p) { if (!popups.Contains(p)) popups.Add(p); }

        void Build()
        {
            if (lockCount > 0 || form == null || Bars.Count == 0) return;
            form.SuspendLayout();
            // later rows go in first: a docked control added later lies further out
            foreach (Bar bar in Bars.OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol))
            {
                ToolStrip s = bar.CreateStrip();
                BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock == s.Dock);
                if (dock != null) dock.Controls.Add(s);
                else form.Controls.Add(s);
                if (s is MenuStrip ms && form is Form f) f.MainMenuStrip = ms;
            }
            FitDocks();
            form.ResumeLayout(true);
        }

        /// <summary>Sizes each dock control to the visible bars in it.</summary>
        internal void FitDocks()
        {
            foreach (BarDockControl d in DockControls)
            {
                bool horz = d.Dock == DockStyle.Top || d.Dock == DockStyle.Bottom;
                int n = Bars.Where(b => b.Visible && b.Strip != null && b.Strip.Parent == d)
                            .Sum(b => horz ? b.Strip.PreferredSize.Height : b.Strip.PreferredSize.Width);
                if (horz) d.Height = n; else d.Width = n;
            }
        }

        /// <summary>Puts a tool strip item for each link into a strip or drop-down, a separator before each group.</summary>
        internal static void Fill(ToolStripItemCollection target, LinksInfo links, bool inMenu)
        {
            foreach (ToolStripItem old in target.Cast<ToolStripItem>().ToArray()) old.Dispose();
            target.Clear();
            foreach (LinkPersistInfo l in links)
            {
                if (l.Item == null) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.CreateView(new BarItemLink(l.Item, l.BeginGroup), inMenu));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Bar b in Bars) b.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A context menu made of bar items; it is rebuilt from its links each time it opens.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        BarManager manager;
        ContextMenuStrip strip;
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(LinksPersistInfo); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public string Name { get; set; } = "";
        public BarManager Manager { get => manager; set { manager = value; value?.Register(this); } }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; }

        internal ContextMenuStrip Strip
        {
            get
            {
                if (strip == null)
                {
                    strip = new ContextMenuStrip();
                    strip.Opening += (s, e) => { BarManager.Fill(strip.Items, LinksPersistInfo, true); e.Cancel = strip.Items.Count == 0; };
                }
                return strip;
            }
        }

        public void ShowPopup(Point screenPoint) { Strip.Show(screenPoint); }
        public void HidePopup() { strip?.Close(); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    // The namespace is imported (DIN4149_basics/BuildingDIN_base.cs) but none of its types is used.
    internal static class NamespaceAnchor { }
}
