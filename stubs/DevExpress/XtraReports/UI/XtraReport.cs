// Stand-in for the DevExpress library: DevExpress.XtraReports.UI bands and XtraReport (document
// creation, PDF export), plus ReportPrintTool for the preview.
using System;
using System.Collections.ObjectModel;
using System.IO;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    public abstract class Band : XRControl
    {
        protected Band() { HeightF = 254; WidthF = 0; }
        public PageBreak PageBreak { get; set; }
    }
    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class GroupHeaderBand : Band { public int Level { get; set; } }
    public class GroupFooterBand : Band { public int Level { get; set; } }

    public class BandCollection : Collection<Band>
    {
        readonly XtraReportBase owner;
        internal BandCollection(XtraReportBase owner) { this.owner = owner; }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
        public void AddRange(Band[] bands) { foreach (Band b in bands) if (b != null && !Contains(b)) Add(b); }
        public Band GetBandByType(Type type) { foreach (Band b in this) if (type.IsInstanceOfType(b)) return b; return null; }
    }

    /// <summary>A report or a nested detail report: a list of bands.</summary>
    public abstract class XtraReportBase : Band
    {
        protected XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
    }

    public class XRWatermark : DevExpress.XtraPrinting.Drawing.Watermark { }

    public class XtraReport : XtraReportBase
    {
        PrintingSystemBase ps;
        DXPaperKind paperKind = DXPaperKind.A4;
        bool landscape;

        public XtraReport() { Margins = new DXMargins(254, 254, 254, 254); PageWidth = 2100; PageHeight = 2970; }

        public DXMargins Margins { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public DXPaperKind PaperKind
        {
            get => paperKind;
            set { paperKind = value; if (value == DXPaperKind.A4) { PageWidth = (int)Math.Round(210 / 25.4 * Dpi); PageHeight = (int)Math.Round(297 / 25.4 * Dpi); if (landscape) Swap(); } }
        }
        public bool Landscape { get => landscape; set { if (value != landscape) { landscape = value; Swap(); } } }
        void Swap() { int w = PageWidth; PageWidth = PageHeight; PageHeight = w; }
        public ReportUnit ReportUnit
        {
            get => Dpi == 100 ? ReportUnit.HundredthsOfAnInch : Dpi == 96 ? ReportUnit.Pixels : ReportUnit.TenthsOfAMillimeter;
            set => Dpi = value == ReportUnit.HundredthsOfAnInch ? 100 : value == ReportUnit.Pixels ? 96 : 254;
        }
        public string Version { get; set; }
        public string DisplayName { get; set; }
        public ExportOptions ExportOptions => PrintingSystem.ExportOptions;
        public XRWatermark Watermark { get; } = new XRWatermark();
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public PrintingSystemBase PrintingSystem => ps ?? (ps = new PrintingSystem());
        public PageList Pages => PrintingSystem.Pages;

        /// <summary>Lays the bands out on pages (see ReportLayout).</summary>
        public void CreateDocument() => PrintingSystem.SetPages(new ReportLayout(this).Run());
        public void CreateDocument(bool buildPagesInBackground) => CreateDocument();

        void EnsureDocument() { if (PrintingSystem.Pages.Count == 0) CreateDocument(); }
        public void ExportToPdf(string path) => ExportToPdf(path, null);
        public void ExportToPdf(string path, PdfExportOptions options) { EnsureDocument(); PrintingSystem.ExportToPdf(path, options); }
        public void ExportToPdf(Stream stream) => ExportToPdf(stream, null);
        public void ExportToPdf(Stream stream, PdfExportOptions options) { EnsureDocument(); PrintingSystem.ExportToPdf(stream, options); }

        /// <summary>Printing to a printer is not done by the stand-in.</summary>
        public void Print() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ps?.Dispose();
            base.Dispose(disposing);
        }
    }
}
