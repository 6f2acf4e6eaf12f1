/*
 * Plots frequency against Sd for the relevant CSM result as one report page. FillEigenFreqChart
 * adds a caption, has FillFreqCurve split the result's move sections into two point lists, and
 * draws them on one XY chart as a solid and a dotted series. The first move section feeds the
 * solid series; every later section feeds the dotted one, which starts at the solid series' last
 * point. Both methods catch and discard any exception, so a failure can leave only the caption or
 * a partial chart.
 */
using CSMBasics;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class CustomReport_EigenFreq : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_EigenFreq()
        {
            InitializeComponent();
        }

        public void FillEigenFreqChart(Building b, CSM csm)
        {
            try
            {
                AddCaption(Properties.ReportContent.BuildingEigenfrequencies);

                List<SeriesPoint> freqCurve = new List<SeriesPoint>();
                List<SeriesPoint> freqCurve_ = new List<SeriesPoint>();

                // Both lists are filled in place; FillFreqCurve clears them first, so passing
                // non-empty lists is harmless.
                FillFreqCurve(csm, freqCurve, freqCurve_);

                XRControl chart = AddXYChart(1800, 1400, ZALRINIX.Properties.Text_CSM_basics.CSM_ResultControl_Curves_XAxis_Title_short, ZALRINIX.Properties.Text_CSM_basics.CSM_ResultControl_Spectrals_Y2Axis2_Title, "", false);
                Series s1 = AddXYSeries(chart, freqCurve, ZALRINIX.Properties.ReportContent.CapCurve_EMS, 1, DevExpress.XtraCharts.DashStyle.Solid);
                // The continuation series gets no legend text of its own and a dotted line style.
                Series s2 = AddXYSeries(chart, freqCurve_, "", 1, DevExpress.XtraCharts.DashStyle.Dot);
                SetSeriesColor(chart, s1, s2);
            }
            catch (Exception e) { }
        }

        private void FillFreqCurve(CSM csm, List<SeriesPoint> freqCurve, List<SeriesPoint> freqCurve_)
        {
            try
            {
                freqCurve.Clear();
                freqCurve_.Clear();
                // Seeds freqCurve_ with the last point of the first section so the dotted line
                // joins the solid one; skipped when there are no sections or the first one is
                // empty.
                if (csm.relevantResult.moveSectionList.Count > 0 && csm.relevantResult.moveSectionList[0].Count > 0)
                {
                    CSM.CSMResultSet rs = csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1];
                    freqCurve_.Add(new SeriesPoint(rs.Sd, rs.freq));
                    
                }
                foreach (List<CSM.CSMResultSet> moveSection in csm.relevantResult.moveSectionList)
                {
                    // IndexOf compares list references, so the first section goes to the solid
                    // series. Example: sections of 3 and 2 results give 3 solid points and 1 + 2 =
                    // 3 dotted points, the first dotted point equal to the last solid one.
                    if (csm.relevantResult.moveSectionList.IndexOf(moveSection) == 0)
                    {
                        foreach (CSM.CSMResultSet rs in moveSection)
                            freqCurve.Add(new SeriesPoint(rs.Sd, rs.freq));
                    }
                    else
                    {
                        foreach (CSM.CSMResultSet rs in moveSection)
                            freqCurve_.Add(new SeriesPoint(rs.Sd, rs.freq));
                    }
                }
            }
            catch (Exception e) { }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EigenFreq));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EigenFreq
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
