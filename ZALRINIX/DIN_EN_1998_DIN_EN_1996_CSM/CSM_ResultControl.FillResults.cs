/*
 * Fills the result views for the reference point and excitation angle picked in the two combo
 * boxes. FillResults takes the matching entry of csm.massPointList and stores it in the result
 * field. It then fills the capacity, movement, Sa-Sd and mode-shape charts and adds one capacity
 * series and one damping series for each supporting wall. Next it calls the other display and
 * debug methods, and finally FillResultsExtended, which reads the same result field to fill the
 * spectrum and N2 charts. FillSummary builds the summary table from csm.relevantResult rather than
 * from the selection, so its rows do not change with the combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraCharts;
using System.Drawing;
using DevExpress.Utils;


namespace ZALRINIX
{
    /// <summary>
    /// UserControl zum Repräsentieren der Ergebnisse
    /// </summary>
    public partial class CSM_ResultControl : DevExpress.XtraEditors.XtraUserControl
    {

        #region public methods

        #endregion

        #region internal methods

        /// <summary>
        /// Rebuilds every chart and list for the current selection. All chart edits sit between
        /// BeginInit and EndInit on the four charts. Any exception ends that batch and is shown in
        /// a message box, so a failed refill leaves partly filled charts instead of a crash.
        /// </summary>
        protected virtual void FillResults()
        {
            // Records whether BeginInit has run, so the catch block calls EndInit only on charts
            // that were actually opened.
            bool chartsInInit = false;
            try
            {

                int eqIndex = comboBoxEditEqAngle.SelectedIndex;
                int refIndex = comboBoxEditRefPoint.SelectedIndex;
                // With nothing selected the method returns before any chart is opened, so no
                // EndInit is needed on this path.
                if (eqIndex < 0) return;
                if (refIndex < 0) return;

                // Maps each row of listWalls to the wall's position in the full wall list of the
                // ground floor. Example: walls A (not supporting), B and C give rows B and C and
                // indices [1, 2].
                supportingWallIndices = new List<int>();
                listWalls.Items.Clear();
                foreach (Wall w in building.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        listWalls.Items.Add(w.NameText);
                        supportingWallIndices.Add(building.floors[0].walls.IndexOf(w));
                    }
                }
                // One color slot for the building curves plus one for each supporting wall.
                int colorCnt = listWalls.ItemCount + 1;

                // Border data of the ground floor is stored before CalcDrawParams runs, which may
                // depend on it.
                loadAreaBorders = ((CSM_SpecificFloor)(building.floors[0].CalcVals)).LoadAreaBorders;
                {
                    CalcDrawParams();
                }

                chartCtrlCurves.BeginInit();
                chartControlMove.BeginInit();
                chartControlSaSd.BeginInit();
                chartControlEigenform.BeginInit();
                chartsInInit = true;

                ((XYDiagram)chartCtrlCurves.Diagram).AxisX.Title.Text = Properties.Text_CSM_basics.CSM_ResultControl_Curves_XAxis_Title;
                ((XYDiagram)chartCtrlCurves.Diagram).AxisY.Title.Text = Properties.Text_CSM_basics.CSM_ResultControl_Curves_YAxis_Title;
                ((XYDiagram)chartCtrlCurves.Diagram).SecondaryAxesY[0].Title.Text = Properties.Text_CSM_basics.CSM_ResultControl_Curves_Y2Axis_Title;

                // Series are looked up by fixed names and must already exist in the designer
                // setup, or the indexer lookup fails and the catch block handles it.
                Series series = chartCtrlCurves.Series["Building Capacity"];
                series.Points.Clear();
                Series series1 = chartControlMove.Series["Winkel"];
                series1.Points.Clear();
                Series series2 = chartControlMove.Series["Verschiebung"];
                series2.Points.Clear();

                Series series3 = chartCtrlCurves.Series["Bilinear"];
                series3.Points.Clear();
                series3.LegendTextPattern = "Gebäudekapazität (bilineare Approximation)";

                Series series4 = chartControlSaSd.Series["Sa"];
                series4.Points.Clear();
                // The Sa, gamma1, m1eff and freq series for the first section and their "_" twins
                // for the later sections share color slots 0 to 3, so the two parts of each
                // quantity look like one curve.
                series4.View.Color = Basics.CalcColor(0, colorCnt, false);
                Series series5 = chartControlSaSd.Series["Gamma1"];
                series5.Points.Clear();
                series5.View.Color = Basics.CalcColor(1, colorCnt, false);
                Series series6 = chartControlSaSd.Series["M1eff"];
                series6.Points.Clear();
                series6.View.Color = Basics.CalcColor(2, colorCnt, false);
                Series series7 = chartControlSaSd.Series["Freq"];
                series7.Points.Clear();
                series7.View.Color = Basics.CalcColor(3, colorCnt, false);

                Series series8 = chartControlSaSd.Series["Sa_"];
                series8.Points.Clear();
                series8.View.Color = Basics.CalcColor(0, colorCnt, false);
                Series series9 = chartControlSaSd.Series["Gamma1_"];
                series9.Points.Clear();
                series9.View.Color = Basics.CalcColor(1, colorCnt, false);
                Series series10 = chartControlSaSd.Series["M1eff_"];
                series10.Points.Clear();
                series10.View.Color = Basics.CalcColor(2, colorCnt, false);
                Series series11 = chartControlSaSd.Series["Freq_"];
                series11.Points.Clear();
                series11.View.Color = Basics.CalcColor(3, colorCnt, false);

                // Start values for the running minimum and maximum. The first point read replaces
                // them.
                double minRot = double.MaxValue, maxRot = double.MinValue;
                double minDis = double.MaxValue, maxDis = double.MinValue;

                double maxDispl = double.MinValue;

                // The result is indexed first by reference point and then by angle. The tree shows
                // csm.perfPoint as a whole, independent of this selection.
                result = csm.massPointList[refIndex][eqIndex];
                treeListResult.DataSource = csm.perfPoint;
                treeListResult.RefreshDataSource();

                // With more than one section, the "_" series start at the last point of the first
                // section, so the later curve joins the first one without a gap.
                if (result.moveSectionList.Count > 1)
                {
                    CSM.CSMResultSet s = result.moveSectionList[0][result.moveSectionList[0].Count - 1];
                    series8.Points.Add(new SeriesPoint(s.Sd, new double[] { s.Sa }));
                    series9.Points.Add(new SeriesPoint(s.Sd, new double[] { s.gamma1 }));
                    series10.Points.Add(new SeriesPoint(s.Sd, new double[] { s.m1eff }));
                    series11.Points.Add(new SeriesPoint(s.Sd, new double[] { s.freq }));
                }

                // Every result point feeds the capacity, rotation and displacement curves. For the
                // Sa-Sd chart, points of the first section go to the plain series and points of
                // later sections go to the "_" series.
                foreach (List<CSM.CSMResultSet> el in result.moveSectionList)
                {
                    foreach (CSM.CSMResultSet v in el)
                    {
                        series.Points.Add(new SeriesPoint(v.move, new double[] { v.force }));
                        series1.Points.Add(new SeriesPoint(v.move, new double[] { v.rotangle }));
                        series2.Points.Add(new SeriesPoint(v.move, new double[] { v.perMove }));

                        minRot = Math.Min(minRot, v.rotangle);
                        maxRot = Math.Max(maxRot, v.rotangle);
                        minDis = Math.Min(minDis, v.perMove);
                        maxDis = Math.Max(maxDis, v.perMove);

                        maxDispl = Math.Max(maxDispl, v.move);


                        // IndexOf compares the list by reference here, so only the first section
                        // list matches.
                        if (result.moveSectionList.IndexOf(el) == 0)
                        {
                            series4.Points.Add(new SeriesPoint(v.Sd, new double[] { v.Sa }));
                            series5.Points.Add(new SeriesPoint(v.Sd, new double[] { v.gamma1 }));
                            series6.Points.Add(new SeriesPoint(v.Sd, new double[] { v.m1eff }));
                            series7.Points.Add(new SeriesPoint(v.Sd, new double[] { v.freq }));
                        }
                        else
                        {
                            series8.Points.Add(new SeriesPoint(v.Sd, new double[] { v.Sa }));
                            series9.Points.Add(new SeriesPoint(v.Sd, new double[] { v.gamma1 }));
                            series10.Points.Add(new SeriesPoint(v.Sd, new double[] { v.m1eff }));
                            series11.Points.Add(new SeriesPoint(v.Sd, new double[] { v.freq }));
                        }
                    }
                }

                // The first point of gamma1, m1eff and freq is given the values of the second
                // entry, while its Sd argument stays the same. The guard makes sure both entries
                // exist.
                if (result.moveSectionList.Count > 0 && result.moveSectionList[0].Count > 1)
                {
                    series5.Points[0].Values[0] = result.moveSectionList[0][1].gamma1;
                    series6.Points[0].Values[0] = result.moveSectionList[0][1].m1eff;
                    series7.Points[0].Values[0] = result.moveSectionList[0][1].freq;
                }


                // Bilinear approximation with three points: (0, 0), (dy, fmax) and (dmax, fmax), a
                // linear rise followed by a flat plateau.
                series3.Points.Add(new SeriesPoint(0, new double[1]));
                series3.Points.Add(new SeriesPoint(result.dy, new double[] { result.fmax }));
                series3.Points.Add(new SeriesPoint(result.dmax, new double[] { result.fmax }));

                Series seriesDamp = chartCtrlCurves.Series["Building damping"];
                seriesDamp.LegendText = "Gebäude-Dämpfung";
                seriesDamp.Points.Clear();
                // Copies the building damping curve point by point into fresh SeriesPoint objects.
                foreach (SeriesPoint pt in result.buildingDamp)
                    seriesDamp.Points.Add(new SeriesPoint(pt.NumericalArgument, pt.Values[0]));


                // Both movement axes are set symmetric around zero with a 10 % margin. Example:
                // rotations from -0.002 to 0.005 give maxY = 0.005 × 1.1 = 0.0055 and a range of
                // ±0.0055.
                double maxY = Math.Max(Math.Abs(minRot), Math.Abs(maxRot));
                double maxY2 = Math.Max(Math.Abs(minDis), Math.Abs(maxDis));
                maxY *= 1.1;
                maxY2 *= 1.1;

                XYDiagram d1 = (XYDiagram)this.chartControlMove.Diagram;

                d1.AxisY.VisualRange.MinValue = -maxY;
                d1.AxisY.VisualRange.MaxValue = maxY;

                // Only the secondary axis also gets its WholeRange set. The primary axis changes
                // only its VisualRange.
                d1.SecondaryAxesY[0].VisualRange.MinValue = -maxY2;
                d1.SecondaryAxesY[0].VisualRange.MaxValue = maxY2;
                d1.SecondaryAxesY[0].WholeRange.MinValue = -maxY2;
                d1.SecondaryAxesY[0].WholeRange.MaxValue = maxY2;

                series.LegendText = Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_capLine;
                // Building damping uses the same color as the building capacity curve, color slot
                // 0.
                series.View.Color = Basics.CalcColor(0, colorCnt, false);
                seriesDamp.View.Color = series.View.Color;
                ((LineSeriesView)series.View).LineStyle.Thickness = 2;


                // Template views. Wall capacity curves use the primary Y axis, and wall damping
                // curves use the secondary Y axis with a dashed line. Each new series copies a
                // template through Assign.
                XYDiagram d = (XYDiagram)this.chartCtrlCurves.Diagram;
                ScatterLineSeriesView view = new ScatterLineSeriesView();
                view.AxisX = d.AxisX;
                view.AxisY = d.AxisY;
                view.MarkerVisibility = DefaultBoolean.False;
                view.LineStyle.Thickness = 2;

                ScatterLineSeriesView viewDamp = new ScatterLineSeriesView();
                viewDamp.AxisX = d.AxisX;
                viewDamp.AxisY = d.SecondaryAxesY[0];
                viewDamp.MarkerVisibility = DefaultBoolean.False;
                viewDamp.LineStyle.Thickness = 2;
                viewDamp.LineStyle.DashStyle = DashStyle.Dash;

                // Wall series from the previous call are removed first, so refilling does not
                // duplicate them. They are collected into a list before removal because the series
                // collection cannot change while it is being enumerated.
                List<Series> toRemove = new List<Series>();
                foreach (Series s in this.chartCtrlCurves.Series)
                {
                    if (s.Name.StartsWith("WallSpectrum") ||
                        s.Name.StartsWith("WallDamping")
                        )
                        toRemove.Add(s);
                }
                foreach (Series r in toRemove) this.chartCtrlCurves.Series.Remove(r);
                toRemove.Clear();

                foreach (Wall w in building.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        // The color slot comes from the position in the full wall list plus one,
                        // and slot 0 stays with the building.
                        int i = building.floors[0].walls.IndexOf(w) + 1;

                        Series s = new Series(String.Format("WallSpectrum {0}", w.NameText), ViewType.ScatterLine);
                        s.ArgumentScaleType = ScaleType.Numerical;
                        s.View = new ScatterLineSeriesView();
                        s.View.Assign(view);
                        s.LabelsVisibility = DefaultBoolean.False;
                        // Every wall capacity curve starts at the origin.
                        s.Points.Add(new SeriesPoint(0, new double[1]));

                        // The material decides the curve shape. The listed approximate materials
                        // draw a plateau at Vmax between d1/10 and d2/10. The three extended
                        // materials append all points of CapCurve. Every other material draws a
                        // plateau at Vf. Example: d1 = 5 and d2 = 30 give points (0, 0), (0.5,
                        // Vmax) and (3.0, Vmax).
                        if ((w.Material is MaterialDIN_EN_1996_NA_DE_Approx_NEW) ||
                            (w.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW) ||
                            (w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW) ||
                            (w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA) ||
                            (w.Material is MaterialCommonMasonryDIN_EN_CSM))
                        {
                            s.Points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d1 / 10.0, new double[] { ((CSM_SpecificWall)w.CalcVals).Vmax }));
                            s.Points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d2 / 10.0, new double[] { ((CSM_SpecificWall)w.CalcVals).Vmax }));
                        }
                        else if (w.Material is MaterialCommonMasonryDIN_EN_CSM_ext ||
                            w.Material is MaterialLicencedMasonryDIN_EN_CSM ||
                            w.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                        {
                            foreach (PointD pt in (((CSM_SpecificWall)w.CalcVals).CapCurve.Points))
                                s.Points.Add(new SeriesPoint(pt.X, new double[] { pt.Y }));
                        }
                        else
                        {
                            s.Points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d1 / 10.0, new double[] { ((CSM_SpecificWall)w.CalcVals).Vf }));
                            s.Points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d2 / 10.0, new double[] { ((CSM_SpecificWall)w.CalcVals).Vf }));
                        }



                        s.View.Color = Basics.CalcColor(i, colorCnt, false);
                        s.LegendText = String.Format(Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_wallCapLine_formatStr, w.NameText);
                        this.chartCtrlCurves.Series.Add(s);

                        Series s2 = new Series(String.Format("WallDamping {0}", w.NameText), ViewType.ScatterLine);
                        s2.ArgumentScaleType = ScaleType.Numerical;
                        s2.View = new ScatterLineSeriesView();
                        s2.View.Assign(viewDamp);
                        s2.LabelsVisibility = DefaultBoolean.False;

                        // Damping values are multiplied by 100 before plotting on the secondary
                        // axis. This curve has no added origin point.
                        foreach (PointD pt in ((CSM_SpecificWall)w.CalcVals).DmpCurve.Points)
                            s2.Points.Add(new SeriesPoint(pt.X, new double[] { pt.Y * 100 }));

                        s2.View.Color = Basics.CalcColor(i, colorCnt, false);
                        s2.LegendText = String.Format(Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_wallDampLine_formatStr, w.NameText);
                        this.chartCtrlCurves.Series.Add(s2);
                    }
                }


                // Counts the result points that are actually shown, that is, each section length
                // minus one.
                int cntItems = 0;
                foreach (List<CSM.CSMResultSet> el in result.moveSectionList)
                    cntItems += el.Count - 1; // erster Eintrag der jeweiligen Liste (Endpunkt des vorherigen Abschnitts) wird nicht angezeigt

                // Thinning factor for the mode-shape chart. Example: 35 shown points give fac = 3,
                // so every third point draws a curve, about 11 curves. 8 points give fac = 1, so
                // all 8 are drawn.
                int fac;
                if (cntItems > 10)
                    fac = cntItems / 10;
                else
                    fac = 1;


                chartControlEigenform.Series.Clear();

                ((XYDiagram)chartControlEigenform.Diagram).AxisY.VisualRange.MaxValue = this.building.floors.Count + 0.5;
                // The mode shape of the first real entry of the first section is always drawn,
                // whatever the thinning factor.
                if (result.moveSectionList.Count > 0 && result.moveSectionList[0].Count > 1)
                {
                    Series seriesEigenform1 = new Series();
                    seriesEigenform1.View = new LineSeriesView();
                    seriesEigenform1.LabelsVisibility = DefaultBoolean.False;
                    // Each mode-shape curve starts at phi 0 on level 0, the ground.
                    seriesEigenform1.Points.Add(new SeriesPoint(0, new double[1] { 0.0 }));
                    seriesEigenform1.ArgumentScaleType = ScaleType.Numerical;
                    seriesEigenform1.ValueScaleType = ScaleType.Numerical;
                    seriesEigenform1.LegendText = String.Format("phi zu {0:f2} Hz", result.moveSectionList[0][1].freq);

                    for (int i = 0; i < result.moveSectionList[0][1].phiList.Count; i++)
                    {
                        seriesEigenform1.Points.Add(new SeriesPoint(result.moveSectionList[0][1].phiList[i], (i + 1)));
                    }
                    chartControlEigenform.Series.Add(seriesEigenform1);
                }


                // cnt counts only shown entries (m != 0) across all sections, so the thinning with
                // fac runs on past section borders.
                int cnt = 0;
                for (int n = 0; n < result.moveSectionList.Count; n++)
                {
                    for (int m = 0; m < result.moveSectionList[n].Count; m++)
                    {
                        if (m != 0)
                        {
                            cnt++;
                            if (cnt % fac == 0)
                            {
                                Series seriesEigenform = new Series();
                                seriesEigenform.View = new LineSeriesView();
                                seriesEigenform.LabelsVisibility = DefaultBoolean.False;
                                seriesEigenform.Points.Add(new SeriesPoint(0, new double[1] { 0.0 }));
                                seriesEigenform.ArgumentScaleType = ScaleType.Numerical;
                                seriesEigenform.ValueScaleType = ScaleType.Numerical;
                                seriesEigenform.LegendText = String.Format("phi zu {0:f2} Hz", result.moveSectionList[n][m].freq);

                                for (int i = 0; i < result.moveSectionList[n][m].phiList.Count; i++)
                                {
                                    seriesEigenform.Points.Add(new SeriesPoint(result.moveSectionList[n][m].phiList[i], (i + 1)));
                                }
                                chartControlEigenform.Series.Add(seriesEigenform);
                            }
                        }
                    }
                }

                // The charts are closed, and the flag is cleared so the catch block does not close
                // them again.
                chartControlMove.EndInit();
                chartCtrlCurves.EndInit();
                chartControlSaSd.EndInit();
                chartControlEigenform.EndInit();
                chartsInInit = false;

                // The follow-up displays run after the charts are closed. FillResultsExtended runs
                // last and reads the result field set above.
                CreateDirectionImage(building, result.centroid, result.centroidOrig, result.angle);

                ShowGraphData();
                ShowSaCurves();

                ShowN2Curves();


                FillDebugBalance(result);
                FillDebugWall();
                FillSummary();

                FillResultsExtended();

            }
            catch (Exception ex)
            {
                // Closes the charts only if the exception came after BeginInit.
                if (chartsInInit)
                {
                    chartControlMove.EndInit();
                    chartCtrlCurves.EndInit();
                    chartControlSaSd.EndInit();
                    chartControlEigenform.EndInit();
                }
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the spectrum and damping series of the Sa-Sd chart, then the N2 chart, from the
        /// result field set by FillResults. Any exception is caught with no message shown.
        /// </summary>
        private void FillResultsExtended()
        {
            try
            {
                chartControlSaSd.BeginInit();
                Series s, s3;
                Series ss1, ss2, ss3, ss4, ss5;
                s = chartControlSaSd.Series["Sa"];
                s3 = chartControlSaSd.Series["Spectrum"];

                Series s1 = chartCtrlCurves.Series["Building damping"];
                Series s2 = chartControlSaSd.Series["Damping"];
                Series s4 = chartControlSaSd.Series["Damping_"];
                Series s5 = chartControlSaSd.Series["DampSpectrum"];
                s5.Points.Clear();
                // These series use a fixed palette of four color slots, independent of the wall
                // count.
                s5.View.Color = Basics.CalcColor(1, 4, false);
                s2.Points.Clear();
                s4.Points.Clear();
                s3.Points.Clear();
                s3.View.Color = Basics.CalcColor(0, 4, false);

                // Read for the spectrum type, which decides the legend and check box texts.
                BuildingDIN1998_DIN1996_CSM eb = building as BuildingDIN1998_DIN1996_CSM;

                s2.LegendText = "Dämpfung";
                s5.LegendText = "Gedämpftes Spektrum";

                // Without a result the series stay cleared but keep their legend texts and colors.
                if (result != null)
                {

                    foreach (SeriesPoint pt in result.transSpec)
                        s3.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));

                    // A manual spectrum is labelled as a free spectrum and any other type as an
                    // elastic one. Both branches enable the same check boxes and fill the same
                    // damping and damped-spectrum series.
                    if (eb.SpectrumType != SpectType.Manual)
                    {
                        s3.LegendText = "Elast. Spektrum";
                        checkEditElasticSpectrum.Text = "Elastisches Spektrum";
                        checkEditDampSpectrum.Enabled = true;
                        checkEditDamping.Enabled = true;
                        foreach (SeriesPoint pt in result.saDamp) s2.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                        foreach (SeriesPoint pt in result.saDamp_) s4.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                        foreach (SeriesPoint pt in result.dampSpec) s5.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                    }
                    else
                    {
                        s3.LegendText = "Freies Spektrum";
                        checkEditElasticSpectrum.Text = "Freies Spektrum";
                        checkEditDampSpectrum.Enabled = true;
                        checkEditDamping.Enabled = true;
                        foreach (SeriesPoint pt in result.saDamp) s2.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                        foreach (SeriesPoint pt in result.saDamp_) s4.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                        foreach (SeriesPoint pt in result.dampSpec) s5.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                    }

                }
                chartControlSaSd.EndInit();

            
                // The N2 chart is refilled in its own BeginInit/EndInit batch. The transformed
                // spectrum is shown here as well as in the Sa-Sd chart.
                chartControlN2.BeginInit();
                ss1 = chartControlN2.Series["Sa"];
                ss2 = chartControlN2.Series["Spectrum"];
                ss3 = chartControlN2.Series["InelasticSpectrum"];
                ss4 = chartControlN2.Series["Gamma1"];
                ss5 = chartControlN2.Series["M1eff"];
                ss1.Points.Clear();
                ss2.Points.Clear();
                ss3.Points.Clear();
                ss4.Points.Clear();
                ss5.Points.Clear();
                if (result != null)
                {
                    foreach (SeriesPoint pt in result.sasd_n2)
                        ss1.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));

                    foreach (SeriesPoint pt in result.transSpec)
                        ss2.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));

                    foreach (SeriesPoint pt in result.inelasticSpec_n2)
                        ss3.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));

                    foreach (SeriesPoint pt in result.gamma_n2)
                        ss4.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));

                    foreach (SeriesPoint pt in result.m1_n2)
                        ss5.Points.Add(new SeriesPoint(pt.NumericalArgument, new double[] { pt.Values[0] }));
                }
                // The ductility factor is written into the legend with two decimals, for example
                // 2.345 becomes "mu=2.35".
                ss3.LegendText = "Inelast. Spektrum (mu=" + result.mu_n2.ToString("f2") + ")";
                chartControlN2.EndInit();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds the summary table from csm.relevantResult. One row always covers the
        /// damped-spectra method, and five target-displacement rows are added when
        /// Global.use_CSM_N2 is set. Exceptions are caught without any message.
        /// </summary>
        protected virtual void FillSummary()
        {
            try
            {
                // Alpha appears only in the text of the Michel row.
                double alpha = ((DIN1998_DIN1996_CSM)Global.norm).Globals.Alpha;

                List<ResultSummary> vals = new List<ResultSummary>();
                // A perfPoint.X of -1 marks the damped-spectra check as not met. For X > 0 it is
                // also not met when 1.5 × d_EG exceeds dmax80. Example: d_EG = 2.0 and dmax80 =
                // 2.8 give 3.0 > 2.8, so the check fails. Other values of X leave it met.
                bool supply1 = true;
                if (csm.relevantResult.perfPoint.X == -1)
                    supply1 = false;

                if (csm.relevantResult.perfPoint.X > 0)
                    if ((csm.relevantResult.d_EG * 1.5) > (csm.relevantResult.dmax80))
                        supply1 = false;

                vals.Add(new ResultSummary("Gedämpfte Spektren", csm.relevantResult.d_EG, supply1, csm.relevantResult.angle, csm.relevantResult.centroid.X, csm.relevantResult.centroid.Y));


                // Each N2-based row passes when its target displacement does not exceed dmax. The
                // rows use no safety factor, unlike the first one.
                if (Global.use_CSM_N2)
                {
                    vals.Add(new ResultSummary("Zielverschiebung N2-Methode nach Vidic, Fajfar, Fischinger (1994)", csm.relevantResult.dt_EG_n2, (csm.relevantResult.dt_EG_n2 <= csm.relevantResult.dmax)));
                    vals.Add(new ResultSummary(string.Format("Zielverschiebung nach Michel et. al (2014) für α = {0}", alpha), csm.relevantResult.dt_EG_Michel, (csm.relevantResult.dt_EG_Michel <= csm.relevantResult.dmax)));
                    vals.Add(new ResultSummary("Zielverschiebung nach Graziotti et. al (2017) für vorwiegend Biegung", csm.relevantResult.dt_EG_FD, (csm.relevantResult.dt_EG_FD <= csm.relevantResult.dmax)));
                    vals.Add(new ResultSummary("Zielverschiebung nach Graziotti et. al (2017) für Biegung und Schub", csm.relevantResult.dt_EG_IM, (csm.relevantResult.dt_EG_IM <= csm.relevantResult.dmax)));
                    vals.Add(new ResultSummary("Zielverschiebung nach Graziotti et. al (2017) für vorwiegend Schub", csm.relevantResult.dt_EG_SD, (csm.relevantResult.dt_EG_SD <= csm.relevantResult.dmax)));
                }

                treeListSummary.DataSource = vals;
                treeListSummary.RefreshDataSource();

                // Without N2 the three N2 columns are hidden. This method never sets them back to
                // visible.
                if (!Global.use_CSM_N2)
                {
                    treeListColumnPerfPoint_x_n2.Visible = false;
                    treeListColumnPerfPoint_y_n2.Visible = false;
                    treeListColumnd_eg_n2.Visible = false;
                }

            }
            catch (Exception ex)
            {

            }


        }


        #endregion

    }
}
