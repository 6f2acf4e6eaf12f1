/*
 * Draws effective modal mass against spectral displacement. FillData adds a chapter header and
 * bookmark, collects points from every section of the CSM's relevant result, then creates an XY
 * chart and adds them as one solid series. An exception anywhere in this stops the filling there
 * and is not passed to the caller.
 */
using System;
using System.Collections.Generic;
using ZALRINIX_Basics;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class CustomReport_EffektiveMasse : reportGeneration.ReportDinA4
    {
        public CustomReport_EffektiveMasse()
        {
            InitializeComponent();
        }
        public void FillData(Building b,CSM csm)
        {
            try
            {
                this.AddChapterHeader(ReportCaption.EffModMass_firstEigenform);
                this.SetLastBookmark();
                List<SeriesPoint> listPointsMain = new List<SeriesPoint>();


                // All sections are merged into one point list, so the chart draws them as a single
                // line.
                for (int j = 0; j < csm.relevantResult.moveSectionList.Count; j++)
                {
                    // The bound Count - 1 leaves out each section's last entry; a section with 4
                    // entries adds entries 0 to 2.
                    for (int i = 0; i < csm.relevantResult.moveSectionList[j].Count - 1; i++)
                    {
                        listPointsMain.Add(new SeriesPoint(csm.relevantResult.moveSectionList[j][i].Sd, csm.relevantResult.moveSectionList[j][i].m1eff));
                    }
                }
                XRControl chart = AddXYChart(1800, 1400, ReportContent.SpectralDisplacement, ReportContent.EffModalMass, "", true);


                AddXYSeries(chart, listPointsMain, ReportContent.EffModMass_caption, 1, DevExpress.XtraCharts.DashStyle.Solid);


            }
            catch (Exception) { }
        }
    }
}
