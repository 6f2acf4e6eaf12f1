// Stand-in for the DevExpress library: tool tips, shortcuts, hyperlink events and image lists of DevExpress.Utils.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipLocation { Default, RightCenter, RightBottom }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is ignored and not kept, unlike DevExpress, where a KeyShortcut holds its Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class ToolTipItem
    {
        public string Text { get; set; } = "";
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        /// <summary>The items' texts, one a line.</summary>
        public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
    }

    public class ToolTipControllerShowEventArgs
    {
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public string ToolTip { get; set; } = "";
        public bool Show { get; set; } = true;
        public bool AutoHide { get; set; } = true;
        public ToolTipLocation ToolTipLocation { get; set; }
    }

    /// <summary>Shows a hint next to the mouse pointer on the active form.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        IWin32Window shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }

        /// <summary>
        /// Rounded and ShowBeak are ignored here, unlike DevExpress, which draws those shapes. The
        /// hint is a plain Windows Forms tool tip 16 pixels right of the pointer (and 16 lower for
        /// RightBottom) on the active form, and nothing shows when no form is active.
        /// </summary>
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            Form form = Form.ActiveForm;
            if (args == null || !args.Show || form == null) return;
            Point p = form.PointToClient(Cursor.Position);
            p.Offset(16, args.ToolTipLocation == ToolTipLocation.RightBottom ? 16 : 0);
            HideHint();
            shownOn = form;
            if (args.AutoHide) tip.Show(args.ToolTip, form, p, 5000);
            else tip.Show(args.ToolTip, form, p);
        }

        public void HideHint()
        {
            if (shownOn != null) tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link) { Link = link; }
        public string Link { get; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

// Namespaces the code names in using directives only.
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Win { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Svg { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.CodedUISupport { internal static class NamespaceMarker { } }
