// Stand-in for the DevExpress library: ReportPrintTool, which shows a report's pages in a preview window.
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;
        PrintPreviewFormEx form;

        public ReportPrintTool(XtraReport report) { this.report = report; }
        public PrintingSystemBase PrintingSystem => report.PrintingSystem;
        public PrintPreviewFormEx PreviewForm => form ?? (form = new PrintPreviewFormEx { PrintingSystem = report.PrintingSystem });

        void Prepare() { if (report.PrintingSystem.Pages.Count == 0) report.CreateDocument(); }
        public void ShowPreview() { Prepare(); PreviewForm.Show(); }
        public DialogResult ShowPreviewDialog() { Prepare(); return PreviewForm.ShowDialog(); }
        public DialogResult ShowPreviewDialog(IWin32Window owner) { Prepare(); return PreviewForm.ShowDialog(owner); }
        /// <summary>Printing to a printer is not done by the stand-in.</summary>
        public void Print() { }
        public void Dispose() => form?.Dispose();
    }
}
