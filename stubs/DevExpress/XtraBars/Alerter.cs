// Stand-in for the DevExpress library: AlertControl of DevExpress.XtraBars.Alerter (a small window that closes itself).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        /// <summary>How long an alert stays, in milliseconds.</summary>
        public int AutoFormDelay { get; set; } = 7000;

        /// <summary>Shows caption and text in a small window at the bottom right of the screen; it does not block.</summary>
        public void Show(Form owner, string caption, string text)
        {
            Form f = new Form
            {
                Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, Size = new Size(300, 120), TopMost = true
            };
            f.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) });
            Rectangle wa = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(wa.Right - f.Width - 8, wa.Bottom - f.Height - 8);
            Timer t = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            t.Tick += (s, e) => { t.Dispose(); f.Close(); };
            f.FormClosed += (s, e) => { t.Dispose(); f.Dispose(); };
            t.Start();
            if (owner != null) f.Show(owner); else f.Show();
        }
    }
}
