// Stand-in for the DevExpress library: LayoutControl and its layout items of DevExpress.XtraLayout.
// The items are laid out in rows (items with the same designer Location.Y), one row under another;
// the row's visible items share the width in proportion to their designer widths.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        Size minSize, maxSize;
        internal LayoutControlGroup Parent;

        public string Name { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get => minSize; set { minSize = value; Relayout(); } }
        public Size MaxSize { get => maxSize; set { maxSize = value; Relayout(); } }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Relayout(); } }

        internal bool IsVisible => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        internal virtual LayoutControl Owner => Parent?.Owner;

        protected void Relayout() { Owner?.PerformLayout(); }

        /// <summary>Shows or hides what the item holds.</summary>
        internal virtual void SetShown(bool shown) { }

        public void BeginInit() { }
        public void EndInit() { Relayout(); }
    }

    /// <summary>Holds one control of the layout control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control { get => control; set { control = value; Relayout(); } }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
        internal override void SetShown(bool shown) { if (control != null) control.Visible = shown; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        internal LayoutControl OwnerControl;
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }
        public LayoutItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        internal override LayoutControl Owner => OwnerControl ?? base.Owner;
        internal override void SetShown(bool shown) { foreach (BaseLayoutItem i in Items) i.SetShown(shown && i.IsVisible); }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Control, ISupportInitialize
    {
        const int Indent = 10;
        LayoutControlGroup root;

        public LayoutControlGroup Root { get => root; set { root = value; if (value != null) value.OwnerControl = this; PerformLayout(); } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            root.SetShown(root.IsVisible);
            Arrange(ClientSize.Width, true);
        }

        /// <summary>The height the rows need at the current width (an AutoSize parent asks for it).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return root == null ? base.GetPreferredSize(proposedSize) : new Size(Width, Arrange(Width, false));
        }

        /// <summary>Places the controls row by row (when apply) and gives the total height. A row is as high as
        /// its highest item: the designer height, a custom MinSize height, or the text height of a label.</summary>
        int Arrange(int clientWidth, bool apply)
        {
            int y = Indent, width = Math.Max(0, clientWidth - 2 * Indent);
            foreach (var row in Leaves(root).Where(i => i.IsVisible).GroupBy(i => i.Location.Y).OrderBy(g => g.Key))
            {
                BaseLayoutItem[] items = row.OrderBy(i => i.Location.X).ToArray();
                int[] w = Widths(items, width);
                int height = 0;
                for (int k = 0; k < items.Length; k++)
                {
                    BaseLayoutItem i = items[k];
                    height = Math.Max(height, Math.Max(i.Size.Height, i.SizeConstraintsType == SizeConstraintsType.Custom ? i.MinSize.Height : 0));
                    if (i is LayoutControlItem li && li.Control is Label l) height = Math.Max(height, l.GetPreferredSize(new Size(w[k], 0)).Height);
                }
                int x = Indent;
                for (int k = 0; k < items.Length; k++)
                {
                    if (apply && items[k] is LayoutControlItem li && li.Control != null) li.Control.Bounds = new Rectangle(x, y, w[k], height);
                    x += w[k];
                }
                y += height;
            }
            return y + Indent;
        }

        static IEnumerable<BaseLayoutItem> Leaves(LayoutControlGroup g)
        {
            foreach (BaseLayoutItem i in g.Items)
                if (i is LayoutControlGroup sub) { if (sub.IsVisible) foreach (BaseLayoutItem l in Leaves(sub)) yield return l; }
                else yield return i;
        }

        /// <summary>Shares the width in proportion to the designer widths, within MinSize/MaxSize widths.</summary>
        static int[] Widths(BaseLayoutItem[] items, int width)
        {
            int[] w = new int[items.Length];
            bool[] fixedW = new bool[items.Length];
            for (int pass = 0; pass < items.Length; pass++)
            {
                int free = width - Enumerable.Range(0, w.Length).Where(k => fixedW[k]).Sum(k => w[k]);
                int design = Enumerable.Range(0, w.Length).Where(k => !fixedW[k]).Sum(k => Math.Max(1, items[k].Size.Width));
                bool changed = false;
                for (int k = 0; k < w.Length; k++)
                {
                    if (fixedW[k]) continue;
                    w[k] = Math.Max(0, free * Math.Max(1, items[k].Size.Width) / Math.Max(1, design));
                    int max = items[k].MaxSize.Width, min = items[k].MinSize.Width;
                    if (max > 0 && w[k] > max) { w[k] = max; fixedW[k] = changed = true; }
                    else if (w[k] < min) { w[k] = min; fixedW[k] = changed = true; }
                }
                if (!changed) break;
            }
            return w;
        }
    }
}
