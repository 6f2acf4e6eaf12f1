using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Abstrakte Zeichenbasis für die Reportgenerierung. Bildet die Grundlage für alle Report-Userpaints
    /// </summary>
    public class ReportEmpty : XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Der Detailbereich zum Notieren der Reportelemente
        /// </summary>
        public DevExpress.XtraReports.UI.DetailBand Detail;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;


        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEmpty"/> class.
        /// </summary>
        public ReportEmpty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the bookmark.
        /// </summary>
        /// <param name="bookmark">The bookmark.</param>
        public virtual void SetBookmark(string bookmark)
        {
            // The bookmark goes on the first control of the detail band. A report with an empty
            // detail band gets no bookmark.
            if (Bands.GetBandByType(typeof(DetailBand)).Controls.Count > 0)
            {
                try
                {
                    this.Bands.GetBandByType(typeof(DetailBand)).Controls[0].Bookmark = bookmark;
                }
                catch (Exception exc)
                {

                }
            }
        }

        /// <summary>
        /// Sets the bookmark.
        /// </summary>
        /// <param name="bookmark">The bookmark.</param>
        /// <param name="parent">The parent.</param>
        public virtual void SetBookmark(string bookmark, DevExpress.XtraReports.UI.XRControl parent)
        {
            if (Bands.GetBandByType(typeof(DetailBand)).Controls.Count > 0)
            {
                try
                {
                    // BookmarkParent places this bookmark under the parent control's bookmark in
                    // the document map, instead of at top level.
                    this.Bands.GetBandByType(typeof(DetailBand)).Controls[0].Bookmark = bookmark;
                    this.Bands.GetBandByType(typeof(DetailBand)).Controls[0].BookmarkParent = parent;
                }
                catch (Exception exc)
                {

                }
            }
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEmpty));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // ReportEmpty
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.topMarginBand1,
            this.bottomMarginBand1});
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Margins = new DevExpress.Drawing.DXMargins(150F, 150F, 150F, 150F);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }


        #endregion
    }
}
