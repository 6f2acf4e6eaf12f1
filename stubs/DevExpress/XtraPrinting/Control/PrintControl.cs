// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Control.PrintControl, a scrolling
// view of a printing system's pages.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : UserControl, IPrintControl
    {
        PrintingSystemBase ps;
        float zoom = 1f;
        const int Gap = 12;

        public PrintControl()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            DoubleBuffered = true;
        }

        public PrintingSystemBase PrintingSystem
        {
            get => ps;
            set
            {
                if (ps != null) ps.DocumentChanged -= OnDocumentChanged;
                ps = value;
                if (ps != null) { ps.PrintControl = this; ps.DocumentChanged += OnDocumentChanged; }
                UpdateScrollSize();
            }
        }

        /// <summary>1 = the page at 96 pixels per inch.</summary>
        public float Zoom { get => zoom; set { zoom = Math.Max(0.1f, Math.Min(5f, value)); UpdateScrollSize(); } }

        void OnDocumentChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(UpdateScrollSize));
        }

        float Scale(Page p) => 96f * zoom / p.Dpi;

        void UpdateScrollSize()
        {
            int w = 0, h = Gap;
            if (ps != null)
                lock (ps.Pages)
                    foreach (Page p in ps.Pages) { w = Math.Max(w, (int)(p.Width * Scale(p))); h += (int)(p.Height * Scale(p)) + Gap; }
            AutoScrollMinSize = new Size(w + 2 * Gap, h);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ps == null) return;
            int y = Gap + AutoScrollPosition.Y;
            lock (ps.Pages)
                foreach (Page p in ps.Pages)
                {
                    float s = Scale(p);
                    int pw = (int)(p.Width * s), ph = (int)(p.Height * s);
                    int x = Math.Max(Gap, (ClientSize.Width - pw) / 2) + AutoScrollPosition.X;
                    if (y + ph >= 0 && y <= ClientSize.Height)
                    {
                        e.Graphics.FillRectangle(Brushes.White, x, y, pw, ph);
                        var st = e.Graphics.Save();
                        e.Graphics.SetClip(new Rectangle(x, y, pw, ph));
                        e.Graphics.TranslateTransform(x, y);
                        e.Graphics.ScaleTransform(s, s);
                        PageRenderer.Draw(p, e.Graphics);
                        e.Graphics.Restore(st);
                    }
                    y += ph + Gap;
                }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0) Zoom *= e.Delta > 0 ? 1.1f : 1 / 1.1f;
            else base.OnMouseWheel(e);
        }
    }
}
