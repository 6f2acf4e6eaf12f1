/*
 * For the relevant CSM result, compares the building's force at displacement dy with the forces of
 * the matching walls. FillLastumlagerungTable merges all move sections into one force–displacement
 * list (alpha) and builds a three-point curve. It then scans the walls of floors[0] twice with the
 * same filter: once for the smallest d1 values, and once to make one row per wall by interpolating
 * that wall's capacity curve. A second table has one building row built from the second cut point
 * of the two curves. Any exception stops the method, and its message is added as report text.
 */
using CSMBasics;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALRINIX
{
    public class CustomReport_Lastumlagerung : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_Lastumlagerung()
        {
            InitializeComponent();
        }

        public void FillLastumlagerungTable(Building b, CSM csm, DIN1998_DIN1996_CSM norm)
        {
            try
            {
                AddPageHeader(ZALRINIX.Properties.ReportCaption.Lastumlagerung);
                SetLastBookmark();

                // alpha joins every move section in order, with move as argument and force as
                // value; the interpolations and the cut-point search all read this list.
                List<SeriesPoint> alpha = new List<SeriesPoint>();
                foreach (List<CSM.CSMResultSet> moveSection in csm.relevantResult.moveSectionList)
                {
                    foreach (CSM.CSMResultSet rs in moveSection)
                    {
                        alpha.Add(new SeriesPoint(rs.move, rs.force));
                    }
                }
                // Points (0,0), (dy,fmax) and (dmax,fmax): a rising line followed by a flat
                // plateau at fmax.
                List<SeriesPoint> curve = new List<SeriesPoint>();
                curve.Add(new SeriesPoint(0, 0));
                curve.Add(new SeriesPoint(csm.relevantResult.dy, csm.relevantResult.fmax));
                curve.Add(new SeriesPoint(csm.relevantResult.dmax, csm.relevantResult.fmax));
                // Calculation
                double d1 = csm.relevantResult.dy; // [cm]
                // Value of the merged alpha curve at d1 = dy, shown later in the V{_max,y,Cap_}
                // column.
                double d1_interpol_l6 = norm.interpolate(alpha, d1, false, false);
                // Starting at double.MaxValue lets the first matching wall set the minimum. If no
                // wall matches, the values stay there and become +Infinity after the ×100 below.
                double d1_min_l6 = double.MaxValue;
                double d1_min_l3 = double.MaxValue;
                foreach (Wall w in b.floors[0].walls)
                {
                    // Walls whose Material is not MaterialCommonMasonryDIN_EN_CSM_ext, null
                    // included, are skipped.
                    if ((w.Material as MaterialCommonMasonryDIN_EN_CSM_ext) == null) continue;
                    // Keeps walls whose |normal angle in degrees − 90| lies within 0.05 of the
                    // result's angle. Example: NormalAngle 0 and π both give 90, so both match
                    // angle 90, while π/2 gives 0 and matches angle 0. This test must stay
                    // identical to the one in the row loop, so that the minima come from the same
                    // walls as the rows.
                    if (Math.Abs(Math.Abs(w.NormalAngle / Math.PI * 180 - 90) - csm.relevantResult.angle) > 0.05) continue;
                    // If CalcVals is not a CSM_SpecificWall, cw is null and the next line throws;
                    // the catch then writes the message into the report.
                    CSM_SpecificWall cw = w.CalcVals as CSM_SpecificWall;
                    d1_min_l6 = Math.Min(d1_min_l6, cw.d1_l6_nonlin);
                    d1_min_l3 = Math.Min(d1_min_l3, cw.d1_l3_nonlin);
                }
                // Scales the wall minima by 100 to the [cm] unit used by d1 and the table columns.
                d1_min_l6 *= 100.0;
                d1_min_l3 *= 100.0;

                // The fourth ColDesc argument runs from 0 to 8 in the order values are added to
                // each row below, so a column change needs both lists updated.
                List<ColDesc> cellInfo = new List<ColDesc>();
                cellInfo.Add(new ColDesc(0,
                    ZALRINIX.Properties.Text_DIN_EN_basics.CR_EffLength_TableRowCaption_Wand, "",
                    0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cellInfo.Add(new ColDesc(0, "d{_1,WF_}", "[cm]",
                    1, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "d{_1,WM_}", "[cm]",
                    2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "d{_2_}", "[cm]",
                    3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_el,WF_}", "[kN]",
                    4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_el,WM_}", "[kN]",
                    5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_max_}", "[kN]",
                    6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_add,WF_}", "[-]",
                    7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_add,WM_}", "[-]",
                    8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                CalcColWidth(cellInfo, ReportStyleDefinition.reportWidth);

                List<List<object>> items = new List<List<object>>();
                List<object> item = null;
                foreach (Wall w in b.floors[0].walls)
                {
                    if ((w.Material as MaterialCommonMasonryDIN_EN_CSM_ext) == null) continue;
                    if (Math.Abs(Math.Abs(w.NormalAngle / Math.PI * 180 - 90) - csm.relevantResult.angle) > 0.05) continue;
                    item = new List<object>();
                    CSM_SpecificWall cw = w.CalcVals as CSM_SpecificWall;
                    // Copies the wall's capacity curve point by point into the SeriesPoint form
                    // that norm.interpolate takes here.
                    List<SeriesPoint> wall_curve = new List<SeriesPoint>();
                    foreach (PointD p in cw.CapCurve.Points)
                    {
                        wall_curve.Add(new SeriesPoint(p.X, p.Y));
                    }
                    item.Add(w.NameText);
                    item.Add(cw.d1_l6_nonlin * 100.0);
                    item.Add(cw.d1_l3_nonlin * 100.0);
                    // Every wall row shows a fixed "-" in the d{_2_} column.
                    item.Add("-");
                    // Wall force at the smallest d1_l6 over all matching walls, not at this wall's
                    // own value.
                    double interpol_1 = norm.interpolate(wall_curve, d1_min_l6, false, false);
                    item.Add(interpol_1);
                    double interpol_2 = norm.interpolate(wall_curve, d1_min_l3, false, false);
                    item.Add(interpol_2);
                    double interpol_3 = norm.interpolate(wall_curve, d1, false, false);
                    item.Add(interpol_3);
                    // Ratios of the wall's force at the building's d1 to its forces at the two
                    // minima, e.g. 50 kN / 40 kN = 1.25. A zero denominator gives Infinity or NaN
                    // rather than an exception.
                    item.Add(interpol_3 / interpol_1);
                    item.Add(interpol_3 / interpol_2);

                    items.Add(item);
                }
                List<SeriesPoint> intersection = new List<SeriesPoint>();
                // CalcCutPoints fills intersection from alpha and the plateau curve.
                norm.CalcCutPoints(alpha, curve, ref intersection);

                

                AddTableCaption(ZALRINIX.Properties.ReportContent.Lastumlagerung_Einzelwaende);
                TableReport berichtT1 = new TableReport();
                berichtT1.SetData(items,
                    "tableStyleGrayWhiteBorderUnitRow", cellInfo);

                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                cellInfo = new List<ColDesc>();
                cellInfo.Add(new ColDesc(0,
                    ZALRINIX.Properties.ReportContent.Building, "",
                    0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cellInfo.Add(new ColDesc(0, "d{_Sp_}", "[cm]",
                    1, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_max,Sp_}", "[kN]",
                    2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "d{_y_}", "[cm]",
                    3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_max,y,Cap_}", "[kN]",
                    4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cellInfo.Add(new ColDesc(0, "V{_max,y,Bl_}", "[kN]",
                    5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(cellInfo, ReportStyleDefinition.reportWidth);

                items = new List<List<object>>();
                double d1_SP = 0.0;
                double V_max_SP = 0.0;
                // Only the second cut point is used; with fewer than two, the building row shows 0
                // for d{_Sp_} and V{_max,Sp_}.
                if (intersection.Count > 1)
                {
                    d1_SP = intersection[1].NumericalArgument;
                    V_max_SP = intersection[1].Values[0];
                }
                item = new List<object>();
                item.Add(ZALRINIX.Properties.ReportContent.Building);
                item.Add(d1_SP);
                item.Add(V_max_SP);
                item.Add(csm.relevantResult.dy);
                item.Add(d1_interpol_l6);
                // fmax, the plateau height of curve, sits next to the interpolated alpha value for
                // comparison.
                item.Add(csm.relevantResult.fmax);

                items.Add(item);


                AddTableCaption(ZALRINIX.Properties.ReportContent.Lastumlagerung_Gebaeude);
                berichtT1 = new TableReport();
                berichtT1.SetData(items,
                    "tableStyleGrayWhiteBorderUnitRow", cellInfo);

                berichtT1.CreateTable();

                AddSubreport(berichtT1);
            }
            catch (Exception e) { AddText(e.Message); }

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Lastumlagerung
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
