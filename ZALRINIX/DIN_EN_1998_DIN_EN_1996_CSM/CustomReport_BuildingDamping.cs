/*
 * Adds a chapter with a single chart that draws csm.relevantResult.buildingDamp as one solid line,
 * 2 wide, in an 1800 by 1000 chart area. The chart shares the short x-axis title of the capacity
 * chart and uses the spectral axis title for y.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
 
namespace ZALRINIX
{
    public class CustomReport_BuildingDamping : reportGeneration.ReportDinA4
    {
        #region Konstruktor
        public CustomReport_BuildingDamping()
        {            
            this.InitializeComponent();
        }
        #endregion

        public void FillGraphs(Building b, CSM csm)
        {
            try
            {
                // Uses a chapter header, which sets it apart from the page header of the capacity
                // report.
                AddChapterHeader(Properties.Text_CSM_basics.rgs_CsmResultsCsmBuildDamp_longDescr);
                SetLastBookmark();
                XRControl xrSpec = AddXYChart(1800, 1000, Properties.Text_CSM_basics.CSM_ResultControl_Curves_XAxis_Title_short, Properties.Text_CSM_basics.CSM_ResultControl_Spectrals_Y2Axis_Title,"", true);

                // The damping values are passed directly to AddXYSeries and are not copied into a
                // local point list first.
                Series specLine = AddXYSeries(xrSpec, csm.relevantResult.buildingDamp, Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_spectralDampLine, 2, DevExpress.XtraCharts.DashStyle.Solid);
            }
            catch (Exception ex)
            {
            }
        }

        #region XtraReport stuff
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only when disposing explicitly, then passes disposal to
            // the base report.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_BuildingDamping));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_BuildingDamping
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail,            
                                                       this.TopMargin,
                                                       this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();


        }
        #endregion
        #endregion
    }
}
