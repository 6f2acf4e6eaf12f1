/*
 * Supplies rows for two report tables of wall results from the first-floor capacity calculation.
 * TaldarenResultData wraps one wall together with its calculated values and exposes them as
 * read-only properties. It chooses between stored and derived shear forces by material type, and
 * its CustomRowHandler can mark a cell of the formatted row. CsmWallSpecData holds a building and
 * up to two wall indices and builds a chart for each. Each chart shows the wall's capacity curve
 * on the primary y axis and its damping curve, in percent, on a secondary axis. Its row handler
 * sizes those charts to their cells.
 */
using System;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using reportGeneration;

/// <summary>
/// Tabelle für die Anzeige aller definierten Wände im 1. Geschoss mit Eigenschaften des Wandmodells.
/// </summary>
namespace ZALRINIX
{
    /// <summary>
    /// Values come from two sources: w gives the name, material and geometry, and wVals gives the
    /// calculated results.
    /// </summary>
    public class TaldarenResultData : TableData
    {
        private CSM_SpecificWall wVals;
        private Wall w;
        private bool sigma;

        /// <summary>
        /// The sigma flag is stored, so CustomRowHandler adds the marker when it is set.
        /// </summary>
        public TaldarenResultData(CSM_SpecificWall wVals, Wall w, bool sigma)
        {
            this.wVals = wVals;
            this.w = w;
            this.sigma = sigma;
        }
        /// <summary>
        /// Name der Wand zum Einfügen in die Datenanzeige
        /// </summary>
        public string Name
        {
            get
            {
                return w.NameText;
            }
        }

        /// <summary>
        /// Effektivitätsbeiwert
        /// </summary>
        public double Ke
        {
            get
            {
                return wVals.Ke;
            }
        }


        /// <summary>
        /// Scherkraft bei Schubversagen
        /// </summary>
        public double Vss
        {
            get
            {
                // Three material types return the stored V_SS. Any other material derives the
                // value as F_vlt1 * Length / 100 * Width / 1000, evaluated left to right. For
                // example, F_vlt1 0.2, Length 250 and Width 175 give 0.2 * 2.5 * 0.175 = 0.0875.
                if (w.Material is MaterialCommonMasonryDIN_EN_CSM_ext || w.Material is MaterialLicencedMasonryDIN_EN_CSM ||w.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                    return wVals.V_SS;               
                else
                    return wVals.F_vlt1 * w.Length / 100 * w.Width / 1000;
            }
        }

        /// <summary>
        /// Scherkraft bei Zugstrebenversagen 
        /// </summary>
        public double Vsz
        {
            get
            {
                // Uses the same material split as Vss, with V_SZ and F_vlt2 in place of V_SS and
                // F_vlt1.
                if (w.Material is MaterialCommonMasonryDIN_EN_CSM_ext || w.Material is MaterialLicencedMasonryDIN_EN_CSM || w.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM )
                    return wVals.V_SZ;                
                else
                    return wVals.F_vlt2 * w.Length / 100 * w.Width / 1000;
            }
        }

        /// <summary>
        /// Biegetraglast 
        /// </summary>
        public double Vbl
        {
            get
            {
                return wVals.V_BL;                
            }
        }

        /// <summary>
        /// Maximale Scherkraft vor Zugstrebenversagen
        /// </summary>
        public double Vmax
        {
            get
            {
                return wVals.Vmax;
            }
        }

        /// <summary>
        /// Grenzverformung bis Schubversagen
        /// </summary>
        public double D1
        {
            get
            {
                return wVals.d1;
            }
        }

        /// <summary>
        /// Grenzverformung bis Zugstrebenversagen
        /// </summary>
        public double D2
        {
            get
            {
                return wVals.d2;
            }
        }

        /// <summary>
        /// Versagensart
        /// </summary>
        public string Failtype
        {
            get
            {
                // Maps failure codes 1, 2 and 3 to short labels. Any other code, including 0 or a
                // negative value, shows "-".
                if (wVals.FailType == 1)
                    return "BL";
                else if (wVals.FailType == 2)
                    return "SS";
                else if (wVals.FailType == 3)
                    return "SZ";
                else
                    return "-";
            }
        }

        /// <summary>
        /// Kopplungsfaktor
        /// </summary>
        public double Alpha
        {
            get
            {
                try
                {
                    // If reading Psi throws, the column shows NaN instead of the exception
                    // reaching the table.
                    return wVals.Psi;
                }
                catch (Exception) { return double.NaN; }
            }
        }



        /// <summary>
        /// Methode zur Überschreibung der Zeilendarstellung.
        /// </summary>
        /// <param name="data">markierte TableData-Instanz mit den markierten Zellendaten</param>
        /// <param name="row">formatierte Zeile</param>
        /// <param name="rowIndex">Zeilennummer</param>
        /// <param name="maxRows">maximale Zeilenanzahl</param>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                // The marker goes on the cell at index 5, the sixth cell. If the row has fewer
                // cells, the exception is caught and the row stays unchanged.
                if (sigma)
                {
                    XRTableCell cell = row.Cells[5];
                    cell.Text = cell.Text + " **";
                }
            }
            catch (Exception) { }
        }


    }

    /// <summary>
    /// Holds one row with up to two wall charts side by side, given as zero-based indices into the
    /// first floor's walls.
    /// </summary>
    public class CsmWallSpecData : TableData
    {
        private Building b;
        /// <summary>
        /// -1 means the column has no wall, and the matching property then returns null instead of
        /// a chart.
        /// </summary>
        private int w1 = -1;
        private int w2 = -1;


        public CsmWallSpecData(Building b, int w1, int w2)
        {
            this.b = b;
            this.w1 = w1;
            this.w2 = w2;
        }

        /// <summary>
        /// Wand1
        /// </summary>
        public XRChart W1
        {
            get
            {
                if (w1 == -1)
                    return null;
                else
                    return GetChart(w1);
            }
        }

        /// <summary>
        /// Wand2
        /// </summary>
        public XRChart W2
        {
            get
            {
                if (w2 == -1)
                    return null;
                else
                    return GetChart(w2);
            }
        }


        /// <summary>
        /// Each call builds a fresh chart for the wall at this index. Any exception during setup,
        /// such as an empty capacity curve, returns an empty XRChart instead of failing the row.
        /// </summary>
        private XRChart GetChart(int wall)
        {
            try
            {
                XRChart chart = new XRChart();
                chart.BeginInit();

                chart.Borders = DevExpress.XtraPrinting.BorderSide.None;
                chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
                chart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
                chart.Legend.Direction = LegendDirection.LeftToRight;
                
                chart.PaletteName = Global.PaletteNameBlackWhite;
                chart.AppearanceName = "Light";
                // title
                DevExpress.XtraCharts.ChartTitle t = new DevExpress.XtraCharts.ChartTitle();
                t.Alignment = System.Drawing.StringAlignment.Center;
                t.Font = new System.Drawing.Font("Tahoma", 8);
                // The title numbers walls from 1, so index 0 is shown as wall 1.
                t.Text = System.String.Format(Properties.Text_Common.FormatString_Wall_with_number, wall + 1);
                t.TextColor = System.Drawing.Color.Black;
                t.Visible = true;
                chart.Titles.Add(t);
                // diagram
                DevExpress.XtraCharts.XYDiagram diagram = new DevExpress.XtraCharts.XYDiagram();
                diagram.AxisX.Color = System.Drawing.Color.Black;
                diagram.AxisX.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
                diagram.AxisX.NumericOptions.Precision = 1;
                // The x range is fixed to start at 0; its maximum is set only after the capacity
                // points are read.
                diagram.AxisX.Range.Auto = false;
                diagram.AxisX.Range.MinValue = 0;
                diagram.AxisX.Range.SideMarginsEnabled = false;
                diagram.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 8);
                diagram.AxisX.Title.TextColor = System.Drawing.Color.Black;
                diagram.AxisX.Title.Text = Properties.Text_CSM_basics.CSM_ResultControl_Curves_XAxis_Title_short;
                diagram.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;

                diagram.AxisY.Color = System.Drawing.Color.Black;
                diagram.AxisY.GridLines.Visible = false;
                diagram.AxisY.MinorCount = 4;
                diagram.AxisY.Range.SideMarginsEnabled = true;
                diagram.AxisY.Title.Font = diagram.AxisX.Title.Font;
                diagram.AxisY.Title.TextColor = System.Drawing.Color.Black;
                diagram.AxisY.Title.Text = Properties.Text_CSM_basics.CSM_ResultControl_Curves_YAxis_Title;
                diagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;

                // The secondary axis carries the damping series, so damping in percent and
                // capacity keep separate scales on one x axis.
                SecondaryAxisY axisY2 = new SecondaryAxisY();
                axisY2.Color = System.Drawing.Color.Black;
                axisY2.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
                axisY2.NumericOptions.Precision = 1;
                axisY2.Range.SideMarginsEnabled = true;
                axisY2.Title.Font = diagram.AxisY.Title.Font;
                axisY2.Title.TextColor = System.Drawing.Color.Black;
                axisY2.Title.Text = "Dämpfung [%]";
                axisY2.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                axisY2.Visible = true;
                diagram.SecondaryAxesY.Add(axisY2);
                diagram.DefaultPane.BorderVisible = false;
                chart.Diagram = diagram;

                // Series
                ScatterLineSeriesView viewSpectrum = new ScatterLineSeriesView();
                viewSpectrum.AxisX = diagram.AxisX;
                viewSpectrum.AxisY = diagram.AxisY;
                viewSpectrum.Color = System.Drawing.Color.Black;
                viewSpectrum.LineMarkerOptions.Visible = false;
                viewSpectrum.LineStyle.Thickness = 1;
                Series seriesSpectrum = new Series("WallSpectrum", ViewType.ScatterLine);
                seriesSpectrum.ArgumentScaleType = ScaleType.Numerical;
                seriesSpectrum.View = viewSpectrum;
                seriesSpectrum.Label.Visible = false;
                seriesSpectrum.LegendTextPattern = "Kapazität";
                ReadWallCurve(b, wall, seriesSpectrum.Points);

                chart.Series.Add(seriesSpectrum);
                // Indexes the last capacity point, so at least one point is needed, otherwise the
                // catch returns an empty chart. For example, if the last argument is 1.2 the axis
                // ends at 1.5.
                diagram.AxisX.Range.MaxValue = (double)(seriesSpectrum.Points[seriesSpectrum.Points.Count - 1].NumericalArgument + 0.3);


                ScatterLineSeriesView viewDamping = new ScatterLineSeriesView();
                viewDamping.AxisX = diagram.AxisX;
                viewDamping.AxisY = axisY2;
                viewDamping.Color = System.Drawing.Color.Black;
                viewDamping.LineMarkerOptions.Visible = false;
                viewDamping.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                viewDamping.LineStyle.Thickness = 1;
                Series seriesDamping = new Series("WallDamping", ViewType.ScatterLine);
                seriesDamping.ArgumentScaleType = ScaleType.Numerical;
                seriesDamping.View = viewDamping;
                seriesDamping.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                ReadDampCurve(b, wall, seriesDamping.Points);
                seriesDamping.LegendTextPattern = "Dämpfung";

                chart.Series.Add(seriesDamping);

                chart.EndInit();

                return chart;
            }
            catch (System.Exception) { return new XRChart(); }
        }

        /// <summary>
        /// Fills points with the wall's capacity curve, starting from the origin. If an exception
        /// occurs, the points added so far are kept and the exception is swallowed.
        /// </summary>
        private void ReadWallCurve(Building b, int wall, SeriesPointCollection points)
        {
            try
            {
                points.Clear();
                points.Add(new SeriesPoint(0, (double)0));
                Wall w = b.floors[0].walls[wall];
                // For these materials the curve rises from (0, 0) to a plateau at Vmax, running
                // from d1 / 10 to d2 / 10.
                if ((w.Material is MaterialDIN_EN_1996_NA_DE_Approx_NEW) || (w.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW) ||
                    (w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW) || (w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA) ||
                    (w.Material is MaterialCommonMasonryDIN_EN_CSM))
                {
                    points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d1 / 10, (double)((CSM_SpecificWall)w.CalcVals).Vmax));
                    points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d2 / 10, (double)((CSM_SpecificWall)w.CalcVals).Vmax));
                }
                else if (w.Material is MaterialCommonMasonryDIN_EN_CSM_ext || w.Material is MaterialLicencedMasonryDIN_EN_CSM || w.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                {
                    // Clear drops the (0, 0) start added above, so this curve is exactly
                    // CapCurve's points. Their x values are taken without the division by 10 used
                    // in the other branches.
                    points.Clear();
                    foreach (PointD point in ((CSM_SpecificWall)w.CalcVals).CapCurve.Points)
                    {
                        points.Add(new SeriesPoint(point.X, (double)point.Y));
                    }
                }
                else
                {
                    // Every remaining material uses the same plateau shape as the first branch,
                    // but at height Vf instead of Vmax.
                    points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d1 / 10, (double)((CSM_SpecificWall)w.CalcVals).Vf));
                    points.Add(new SeriesPoint(((CSM_SpecificWall)w.CalcVals).d2 / 10, (double)((CSM_SpecificWall)w.CalcVals).Vf));
                }
            }
            catch (System.Exception) { }
        }

        private void ReadDampCurve(Building b, int wall, SeriesPointCollection points)
        {
            try
            {
                points.Clear();
             
                foreach (PointD point in ((CSM_SpecificWall)b.floors[0].walls[wall].CalcVals).DmpCurve.Points)
                {
                    // Damping values are scaled by 100 to match the percent axis, so 0.05 is
                    // plotted as 5.
                    points.Add(new SeriesPoint(point.X, (double)point.Y * 100));
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Runs for each formatted row and resizes every chart found to its cell's width and a
        /// height of 550.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                foreach (XRTableCell celll in row.Cells)
                {
                    // Only cells whose first control is a chart are resized; all other cells are
                    // left untouched.
                    if (celll.Controls.Count > 0 && celll.Controls[0] is XRChart)
                    {
                        XRChart c = celll.Controls[0] as XRChart;
                        c.WidthF = celll.WidthF;
                        c.HeightF = 550;
                    }
                }


            }
            catch (Exception)
            {

            }
        }
    }
}
