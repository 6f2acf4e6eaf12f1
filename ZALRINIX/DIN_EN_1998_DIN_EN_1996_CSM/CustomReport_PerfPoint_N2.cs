/*
 * Builds the report section for the N2 performance-point check. FillPerfPoint adds a chapter
 * header and bookmark, then a chart of three spectra from csm.relevantResult with vertical lines
 * at five characteristic displacements, then evidence text, and finally a second chart of spectral
 * displacement against building displacement. It draws only through the inherited ReportDinA4
 * helpers. Any exception inside FillPerfPoint is swallowed, so the report keeps whatever was added
 * before the failure.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using reportGeneration;
using System.Drawing;

namespace ZALRINIX
{
    public class CustomReport_PerfPoint_N2 : ReportDinA4
    {
        #region private Components, Methods etc.

        private System.ComponentModel.IContainer components;

        #endregion
        
        public CustomReport_PerfPoint_N2() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads only csm.relevantResult and the walls of b.floors[0], so b needs at least one
        /// floor or the evidence text is skipped through the catch.
        /// </summary>
        public void FillPerfPoint(Building b, CSM csm)
        {
            try
            {
                AddChapterHeader(ZALRINIX.Properties.ReportContent.NachweisGrenzzustandTragfaehigkeit_InelastischeSpektren);
                SetLastBookmark();

                #region elast. Ant.-Spektrum logarithmisch

                List<DevExpress.XtraCharts.SeriesPoint> capDemandList = new List<DevExpress.XtraCharts.SeriesPoint>();
                // Flattens every curve of moveSectionList into one point list with Sd on X and
                // move on Y. Each curve's last entry is skipped, so curves of 4 and 3 entries give
                // 3 + 2 = 5 points.
                for (int i = 0; i < csm.relevantResult.moveSectionList.Count; i++)
                {
                    var curve = csm.relevantResult.moveSectionList[i];

                    for (int j = 0; j < curve.Count-1; j++)
                    {
                        capDemandList.Add(new SeriesPoint(curve[j].Sd, new double[] { curve[j].move }));
                    }
                }

                // Throws when no points were collected, because the index becomes -1. The catch
                // then ends the method, so the chart and text below are not added.
                double LDemand_x = capDemandList[capDemandList.Count - 1].Values[0];

                #endregion

                XRControl chart0 = AddXYChart(1800, 1400, ZALRINIX.Properties.ReportContent.SpectralDisplacement, ZALRINIX.Properties.Text_CSM_basics.CSM_ResultControl_Spectrals_YAxis_Title, "", true);

                // add series
                AddXYSeries(chart0, csm.relevantResult.sasd_n2, ZALRINIX.Properties.ReportContent.CapCurveHarmonicOscillator, 1, DashStyle.Solid);

                AddXYSeries(chart0, csm.relevantResult.transSpec, ZALRINIX.Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_elastSpectLine, 1, DashStyle.Solid);

                AddXYSeries(chart0, csm.relevantResult.inelasticSpec_n2, ZALRINIX.Properties.ReportContent.InelastischesSpektrum, 1, DashStyle.Solid);

                // Linien der charakteristischen Parameter (EGm / IO/DL/LS)
                // Fundamental Duration
                AddConstantLineX(chart0, csm.relevantResult.dt_EG_FD, "dEG FD", true, Color.Black, 2, DashStyle.Solid);
                // Intersection Method
                AddConstantLineX(chart0, csm.relevantResult.dt_EG_IM, "dEG IM", true, Color.Blue, 2, DashStyle.Solid);
                // Michelini Method
                AddConstantLineX(chart0, csm.relevantResult.dt_EG_Michel, "dEG Michel", true, Color.Red, 2, DashStyle.Solid);
                // N2 Method
                AddConstantLineX(chart0, csm.relevantResult.dt_EG_n2, "dEG n2", true, Color.Green, 2, DashStyle.Solid);
                // Yield Sd Method
                AddConstantLineX(chart0, csm.relevantResult.dt_EG_SD, "dEG SD", true, Color.Yellow, 2, DashStyle.Solid);

                // The X axis reaches twice the largest building displacement, which leaves room
                // for the constant lines to its right.
                SetMaxXValue(chart0, csm.relevantResult.maxBuildDisp * 2);

                // add text of evidence

                bool found_inelastic_mat = false;
                // Sets the flag when any first-floor wall has a material other than
                // MaterialCSM_ConcreteApprox, including a null Material, because "as" yields null
                // then. The note is added once, however many such walls there are.
                foreach (Wall w in b.floors[0].walls)
                {
                    if(w.Material as MaterialCSM_ConcreteApprox != null)
                    {
                        // for inelastic walls as an approximation -> recommendation of N2-Method
                    }
                    else
                    {
                        found_inelastic_mat = true;
                    }
                }

                if(found_inelastic_mat == true)
                {
                    AddText(ZALRINIX.Properties.ReportContent.InfoN2Method);
                }

                // An X value of -1 marks that no N2 performance point was found. This choice
                // between the success and failure texts also gates the displacement, acceleration
                // and period lines below.
                bool foundPerfPoint_n2 = csm.relevantResult.perfPoint_n2.X != -1;

                if (foundPerfPoint_n2)
                {
                    AddText(ZALRINIX.Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_success);
                }
                else
                {
                    AddText(ZALRINIX.Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_failed);
                }

                if (foundPerfPoint_n2)
                {
                    AddText(string.Format(ZALRINIX.Properties.ReportContent.Spektralverschiebung_format, csm.relevantResult.perfPoint_n2.X));
                    AddText(string.Format(ZALRINIX.Properties.ReportContent.Spektralbeschleunigung_format, csm.relevantResult.perfPoint_n2.Y));
                    AddText(string.Format(ZALRINIX.Properties.ReportContent.Schwingperiode_format, csm.relevantResult.period_n2));
                }



                #region Regelgeschoss n2 Knoten auf ersten Pos

                // add dynamics
                chart0 = AddXYChart(1800, 1400, ZALRINIX.Properties.ReportContent.SpectralDisplacement, ZALRINIX.Properties.ReportContent.BuildingDisplacement, "", true);
                // Plots the point list built at the start, so each curve's points appear in order
                // as one connected series.
                AddXYSeries(chart0, capDemandList, "Sd / d", 2, DashStyle.Solid);

                #endregion
            }
            catch (Exception)
            {
                // Report wasn't generated correctly!
            }
        }


        #region private Components, Methods etc.

        /// <summary>
        /// Releases the designer container only on explicit disposal and only if it was created,
        /// then lets the base report dispose its own bands.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the stored resources to the Detail band and registers the Detail, top-margin and
        /// bottom-margin bands between BeginInit and EndInit. The constructor runs this before any
        /// content is added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_PerfPoint_N2));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_PerfPoint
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
