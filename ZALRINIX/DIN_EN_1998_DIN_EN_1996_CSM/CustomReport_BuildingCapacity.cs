/*
 * Builds the building-capacity report page as a capacity chart and a table of key values.
 * FillGraphs takes displacement and force from every result set in csm.relevantResult into one
 * chart series. For each set with failed walls it also stores the wall names against that
 * displacement in failList. While the chart draws, the CustomDrawSeriesPoint handler reads
 * failList and labels the matching points, so FillGraphs must fill the list before the chart is
 * rendered. An optional three-point bilinear approximation is drawn on the same chart. A
 * two-decimal table of fmax, dmax and dmax80 follows the chart.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;



using System.Collections.Generic;
 
namespace ZALRINIX
{
    public class CustomReport_BuildingCapacity : reportGeneration.ReportDinA4
    {
        #region Konstruktor
        public CustomReport_BuildingCapacity()
        {            
            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Pairs a displacement with the label text listing the walls that failed there.
        /// </summary>
        private class FailInfo
        {
            public double d;
            public string s = "";
        }
        /// <summary>
        /// FillGraphs adds entries to this list and the draw handler removes each entry once its
        /// label has been used.
        /// </summary>
        List<FailInfo> failList = new List<FailInfo>();

        public void FillGraphs(Building b, CSM csm, bool showApproxCurve)
        {
            try
            {
                AddPageHeader(Properties.Text_DIN1998_CSM_basics.BuildingCapacity);
                SetLastBookmark();
                double maxX = double.NegativeInfinity;
                List<SeriesPoint> pointSeries = new List<SeriesPoint>();
                List<SeriesPoint> pointSeriesApprox = new List<SeriesPoint>();

                // Walks the nested section lists in order, so every result set becomes one point
                // of a single series.
                foreach (List<CSM.CSMResultSet> l in csm.relevantResult.moveSectionList)
                {
                    foreach (CSM.CSMResultSet crs in l)
                    {
                        if (crs.failList.Count > 0)
                        {
                            string tmpFail = "";
                            int tmpCnt = 0;
                            // Builds 1-based wall names with two names per line, e.g. failList {0,
                            // 2, 5} gives "w1 w3 \r\nw6 ".
                            foreach (int i in crs.failList)
                            {
                                tmpCnt++;
                                tmpFail += "w" + (i + 1).ToString()+" ";
                                if (tmpCnt == 2)
                                {
                                    tmpCnt = 0;
                                    tmpFail += "\r\n";
                                }
                            }
                            FailInfo fInfo = new FailInfo();
                            fInfo.d = crs.move;
                            fInfo.s = tmpFail;
                            failList.Add(fInfo);
                        }
                        pointSeries.Add(new SeriesPoint(crs.move, crs.force));
                        maxX = Math.Max(maxX, crs.move);
                    }
                }
                XRControl xrBuild = AddXYChart(1800, 1000, Properties.Text_CSM_basics.CSM_ResultControl_Curves_XAxis_Title_short, Properties.Text_CSM_basics.CSM_ResultControl_Curves_YAxis_Title,"", true);
                Series buidingCapLine = AddXYSeries(xrBuild, pointSeries, Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_capLine, 2, DevExpress.XtraCharts.DashStyle.Solid);

                
                buidingCapLine.Label.TextOrientation = DevExpress.XtraCharts.TextOrientation.Horizontal;
                // Centres each label on its point and rotates it, so the wall names set by the
                // draw handler sit over the curve.
                PointSeriesLabel bLabel = buidingCapLine.Label as PointSeriesLabel;
                bLabel.Position = PointLabelPosition.Center;
                bLabel.TextOrientation = TextOrientation.TopToBottom;
                bLabel.Angle = 135;
                buidingCapLine.LabelsVisibility = DevExpress.Utils.DefaultBoolean.Default;
                if (showApproxCurve)
                {
                    // Approximation rises in a straight line from the origin to fmax at dy, then
                    // stays flat at fmax up to dmax.
                    pointSeriesApprox.Add(new SeriesPoint(0, 0));
                    pointSeriesApprox.Add(new SeriesPoint(csm.relevantResult.dy, csm.relevantResult.fmax));
                    pointSeriesApprox.Add(new SeriesPoint(csm.relevantResult.dmax, csm.relevantResult.fmax));
                    Series buidingCapLineApprox = AddXYSeries(xrBuild, pointSeriesApprox, Properties.Text_DIN1998_CSM_common.BilApproximation, 2, DevExpress.XtraCharts.DashStyle.Solid);
                }
                ((XRChart)xrBuild).CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.xrChartBuildCap_CustomDrawSeriesPoint);

                double fMax = 0, dMax = 0, dMax80 = 0;
                // Two decimals, e.g. fmax 3.14159 is shown as 3.14.
                string tabFormat = "{0:f2}";
                fMax = csm.relevantResult.fmax;
                dMax = csm.relevantResult.dmax;
                dMax80 = csm.relevantResult.dmax80;
                List<reportGeneration.TableData> tData = new List<reportGeneration.TableData>();


                tData.Add(new HelpData(string.Format(tabFormat, fMax), Properties.Text_DIN1998_CSM_common.MaxBuildingCap));
                tData.Add(new HelpData(string.Format(tabFormat, dMax), Properties.Text_DIN1998_CSM_common.StrainCapFirstWallFailure));
                tData.Add(new HelpData(string.Format(tabFormat, dMax80), Properties.Text_DIN1998_CSM_common.StrainCap80percent));
                reportGeneration.TableReport rg = new reportGeneration.TableReport();
                // No header row; the spectInfoDefinition layout places each value beside its
                // caption.
                rg.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                rg.CreateTable();
                // Added after the chart, so the table appears below it.
                AddSubreport(rg);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Gives each drawn point a label only if its argument, rounded to two decimals, lies
        /// within 1e-5 of a stored failure displacement. For example, a point at 0.0123 rounds to
        /// 0.01 and matches only an entry near 0.01. If several entries match, the last one wins
        /// and only that entry is removed.
        /// </summary>
        private void xrChartBuildCap_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {
            try
            {
                double accuracy = 0.00001;
                double x = Math.Round(e.SeriesPoint.NumericalArgument, 2);
                // Clears the default label first, so points with no failure show no text.
                e.LabelText = "";
                FailInfo toRemove = null;
                foreach (FailInfo f in failList)
                {
                    if (Math.Abs(f.d - x) < accuracy)
                    {
                        e.LabelText = f.s;
                        toRemove = f;
                    }
                }
                if (toRemove != null)
                {
                    // Removing the used entry keeps a later point with the same rounded argument
                    // from getting the same wall names.
                    failList.Remove(toRemove);

                }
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
            // Releases designer components only on explicit disposal, then lets the base report
            // free its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_BuildingCapacity));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_BuildingCapacity
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail,            
                                                       this.TopMargin,
                                                       this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();


        }
        #endregion
        #endregion
    }
}
