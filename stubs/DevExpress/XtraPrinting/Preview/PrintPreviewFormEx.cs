// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Preview.PrintPreviewFormEx, a
// window with a page view and a tool bar (export to PDF, print, zoom).
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx()
        {
            Text = "Preview";
            Width = 900; Height = 1000;
            StartPosition = FormStartPosition.CenterParent;
            PrintControl = new PrintControl { Dock = DockStyle.Fill };
            // This bar has only four buttons, unlike the full DevExpress preview toolbar.
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("PDF...", null, (s, e) => PrintingSystem?.ExecCommand(PrintingSystemCommand.ExportFile));
            bar.Items.Add("Print", null, (s, e) => PrintingSystem?.ExecCommand(PrintingSystemCommand.Print));
            bar.Items.Add("+", null, (s, e) => PrintControl.Zoom *= 1.25f);
            bar.Items.Add("-", null, (s, e) => PrintControl.Zoom /= 1.25f);
            Controls.Add(PrintControl);
            Controls.Add(bar);
        }

        public PrintControl PrintControl { get; }
        public PrintingSystemBase PrintingSystem { get => PrintControl.PrintingSystem; set => PrintControl.PrintingSystem = value; }
    }
}
