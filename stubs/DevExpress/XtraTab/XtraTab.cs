// Stand-in for the DevExpress library: XtraTabControl and XtraTabPage of DevExpress.XtraTab, on the Windows Forms TabControl.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    /// <summary>A tab page that can be hidden (PageVisible) or locked (PageEnabled) without leaving its tab control.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        internal XtraTabControl Owner;

        public XtraTabPage() { UseVisualStyleBackColor = true; }

        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; Owner?.SyncPages(); }
        }

        public bool PageEnabled
        {
            get => pageEnabled;
            set { pageEnabled = value; Enabled = value; }
        }
    }

    /// <summary>All pages of a tab control, the hidden ones too; the TabControl shows the visible ones in this order.</summary>
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }

        protected override void InsertItem(int index, XtraTabPage item) { item.Owner = owner; base.InsertItem(index, item); owner.SyncPages(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.SyncPages(); }
        protected override void ClearItems() { foreach (XtraTabPage p in this) p.Owner = null; base.ClearItems(); owner.SyncPages(); }
        protected override void SetItem(int index, XtraTabPage item) { this[index].Owner = null; item.Owner = owner; base.SetItem(index, item); owner.SyncPages(); }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage prevPage, pendingPage;
        bool syncing;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        Size headerSize;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                // a page not shown yet (the designer selects before it adds the pages) is selected once it is
                pendingPage = value;
                if (value != null && base.TabPages.Contains(value)) { pendingPage = null; SelectedTab = value; RaiseIfChanged(); }
            }
        }

        /// <summary>False hides the page headers (flat buttons of no size).</summary>
        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                if (showTabHeader != DefaultBoolean.False) headerSize = ItemSize;
                showTabHeader = value;
                bool hide = value == DefaultBoolean.False;
                Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = hide ? new Size(0, 1) : headerSize;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Makes the TabControl show the visible pages in collection order and keeps the selection if it can.</summary>
        internal void SyncPages()
        {
            XtraTabPage[] wanted = TabPages.Where(p => p.PageVisible).ToArray();
            if (base.TabPages.Cast<TabPage>().SequenceEqual(wanted)) return;
            XtraTabPage sel = pendingPage != null && wanted.Contains(pendingPage) ? pendingPage : SelectedTabPage;
            if (sel == pendingPage) pendingPage = null;
            syncing = true;
            try
            {
                SuspendLayout();
                // removing and adding all keeps the order (TabPages.Insert is unreliable before the handle exists)
                base.TabPages.Clear();
                base.TabPages.AddRange(wanted);
                if (sel != null && wanted.Contains(sel)) SelectedTab = sel;
                ResumeLayout();
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage is XtraTabPage p && !p.PageEnabled && e.Action == TabControlAction.Selecting) e.Cancel = true;
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (syncing) return;
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        /// <summary>Raises SelectedPageChanged when the selection moved (without a handle the TabControl raises nothing).</summary>
        void RaiseIfChanged()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == prevPage) return;
            XtraTabPage prev = prevPage;
            prevPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}
