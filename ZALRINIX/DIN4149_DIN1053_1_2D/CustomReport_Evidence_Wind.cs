/*
 * Builds the wind-load evidence tables for masonry walls of one floor from values already stored
 * on each wall. FillEvidenceWind gathers either one wall or all walls of the floor and passes that
 * list to five private fill methods in a fixed order: foot forces, mid-height forces, resistances,
 * foot overview and mid-height overview. Each fill method declares its columns, builds one row per
 * supporting masonry wall with cells in column order, and attaches a captioned TableReport as a
 * subreport. Each table catches its own exceptions, so a table that throws is left out while the
 * later ones still run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System.Drawing.Imaging;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /// <summary>
    /// Report class whose content is added only through FillEvidenceWind. Construction just applies
    /// the designer layout.
    /// </summary>
    public class CustomReport_Evidence_Wind_DIN1053_1_2D : ReportDinA4
    {
     /// <summary>
     /// Required designer variable.
     /// </summary>
     private IContainer components = null;
            
     /// <summary>
     /// Leaves the report without tables until FillEvidenceWind is called.
     /// </summary>
     public CustomReport_Evidence_Wind_DIN1053_1_2D()
     {
      InitializeComponent();
     }
        /// <summary>
        /// Adds the table of design forces and stresses at the wall foot. The negative-wind flag
        /// decides whether shear and moment appear once or as positive and negative pairs, so the
        /// table has 9 or 11 columns. Which stress column is filled depends on the eccentricity e_y
        /// compared with a limit based on the wall length.
        /// </summary>
        private void FillNormalForceFoot(Building building, DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // Every ColDesc takes gri++, so columns are numbered 0, 1, 2 … in the order they
                // are added. Row cells are matched to columns by position. A column added here
                // therefore needs a cell at the same position in the row loop.
                int gri = 0;
                List<ColDesc> ds = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                // The first two columns have fixed widths of 118 and 20. The second column has no
                // caption and receives the material colour from Basics.GetMaterialColor.
                ds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                ds.Add(new ColDesc(20, "", "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                ds.Add(new ColDesc(0, "N{_Ed_}", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                // The same flag is tested again when rows are filled. Both tests must agree, or
                // values shift under the wrong headings.
                if (building.UseNegativeWindLoads)
                {
                    ds.Add(new ColDesc(0, "V{_Ed_} pos.", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    ds.Add(new ColDesc(0, "M{_Ed_} pos.", "[kNm]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    ds.Add(new ColDesc(0, "V{_Ed_} neg.", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    ds.Add(new ColDesc(0, "M{_Ed_} neg.", "[kNm]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                {
                    ds.Add(new ColDesc(0, "V{_Ed_}", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    ds.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                ds.Add(new ColDesc(0, "e{_y_}", "[m]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                ds.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "τ", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                // Runs once the column list is complete, so that every declared column is passed
                // in along with the figure 1800.
                CalcColWidth(ds, 1800);

                foreach (Wall w in walls)
                {
                    // Only supporting walls made of common masonry get a row. Other walls are
                    // skipped without notice. If CalcVals does not hold a
                    // DIN1053_1_Specifics_Wall, the cast throws and the catch drops the whole
                    // table.
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall s = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals wn;
                        // wn holds the foot evidence values used for e_y, the σ columns and the
                        // distributed decision.
                        wn = s.EvidNormalForceFoot_Wind;


                        var line = new List<object>();

                        line.Add(w.NameText);
                        line.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        line.Add(s.NormalForceFootWind);

                        if (building.UseNegativeWindLoads)
                        {
                            line.Add(s.ShearForceWindFoot);
                            line.Add(s.MomentumWindFoot);
                            line.Add(s.ShearForceWindFootNeg);
                            line.Add(s.MomentumWindFootNeg);
                        }
                        else
                        {
                            line.Add(s.ShearForceWindFoot);
                            line.Add(s.MomentumWindFoot);
                        }
                        line.Add(wn.Excentricity_WallDir);

                        bool distributed = false;
                        // The limit is the length divided by 100 and then by 18. For example, a
                        // length of 540 gives 540/100/18 = 0.3. Within the limit, σ_Rand shows "-"
                        // and the stress goes into σ_mittel. Beyond it, the stress goes into
                        // σ_Rand and σ_mittel shows "-".
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d)
                        {
                            line.Add("-");
                            line.Add(wn.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            // Beyond the limit, a stress of zero or below is shown as "n.d." and
                            // sets distributed. That flag also blanks the τ column below.
                            if (wn.Stress_Total_NF_Evid <= 0) distributed = true;
                            if (!distributed)
                                line.Add(wn.Stress_Total_NF_Evid);
                            else
                                line.Add("n.d.");
                            line.Add("-");
                        }
                        // τ comes from the separate shear-force evidence, not from wn. It is
                        // suppressed only when distributed was set above.
                        if (!distributed)
                            line.Add(s.EvidShearForceFoot_Wind.Stress_ShearForce);
                        else
                            line.Add("n.d.");

                        cells.Add(line);
                    }
                }

                // The caption is added before the subreport, so it comes before the table it
                // names.
                AddTableCaption("Nachweis Normalkraft und Querkraft am Wandfuß");

                List<ColDesc> dsMultiRow = new List<ColDesc>();
                dsMultiRow.Add(new ColDesc("Einwirkungen", 9));
                TableReport tbl = new TableReport();
                // Rows, style name, column descriptors and the header group are passed together.
                // CreateTable runs after SetData and before the table is attached.
                tbl.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", ds, dsMultiRow);
                tbl.CreateTable();
                AddSubreport(tbl);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the mid-height table: N, one or two moments, eccentricities in and out of the wall
        /// plane, the stresses, and h_s, λ and f read directly from the wall's stored values. The
        /// stress columns follow the same "-" / "n.d." pattern as the foot table, but the test here
        /// checks both eccentricities.
        /// </summary>
        private void FillNormalForceMiddle(Building building, DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                int gri = 0;
                List<ColDesc> ds = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                ds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                ds.Add(new ColDesc(20, "", "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                ds.Add(new ColDesc(0, "N{_Ed_}", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                if (building.UseNegativeWindLoads)
                {
                    ds.Add(new ColDesc(0, "M{_Ed_} pos.", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    ds.Add(new ColDesc(0, "M{_Ed_} neg.", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                    ds.Add(new ColDesc(0, "M{_Ed_}", "[kN]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                ds.Add(new ColDesc(0, "e{_y_}", "[m]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "e{_z_}", "[m]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "h{_s_}", "[m]", gri++, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "λ", "[-]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "f", "[m]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(ds, 1800);

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall s = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals wn;
                        wn = s.EvidNormalForceFoot_Wind;
                        var line = new List<object>();
                        // The row's eccentricities and stress come from the mid-height evidence.
                        wn = s.EvidNormalForceMiddle_Wind;
                        line = new List<object>();
                        line.Add(w.NameText);
                        line.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        line.Add(s.NormalForceMiddleWind);
                        // Must match the column test on building.UseNegativeWindLoads above, or
                        // the moment cells misalign.
                        if (building.UseNegativeWindLoads)
                        {
                            line.Add(s.MomentumWindMiddle);
                            line.Add(s.MomentumWindMiddleNeg);
                        }
                        else
                            line.Add(s.MomentumWindMiddle);

                        line.Add(wn.Excentricity_WallDir);
                        line.Add(wn.Excentricity_OutDir);
                        // Both eccentricities must be within their limits for σ_mittel to be used.
                        // The out-of-plane limit is the width divided by 1000 and then by 18. For
                        // example, a width of 240 gives 0.24/18 ≈ 0.01333. If either limit is
                        // exceeded, the stress goes into σ_Rand instead.
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d && wn.Excentricity_OutDir <= w.Width / 1000d / 18d)
                        {
                            line.Add("-");
                            line.Add(wn.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            // No distributed flag is kept here. A stress of zero or below just
                            // shows "n.d.", and the h_s, λ and f columns are filled either way.
                            if (wn.Stress_Total_NF_Evid <= 0)
                                line.Add("n.d.");
                            else
                                line.Add(wn.Stress_Total_NF_Evid);
                            line.Add("-");
                        }
                        // clearHeight, slenderness and extra_Exc fill the h_s, λ and f columns, in
                        // that order.
                        line.Add(s.clearHeight);
                        line.Add(s.slenderness);
                        line.Add(s.extra_Exc);

                        cells.Add(line);
                    }
                }

                AddTableCaption("Normalkraft in Wandmitte");

                List<ColDesc> dsMultiRow = new List<ColDesc>();
                dsMultiRow.Add(new ColDesc("Einwirkungen", 12));
                TableReport tbl = new TableReport();
                tbl.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", ds, dsMultiRow);
                tbl.CreateTable();
                AddSubreport(tbl);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the resistance table. It lists β_R, β_RHS and β_RZ from the wall values, zul τ from
        /// the shear evidence, and the foot dimensions b_R and h_R with their product as the foot
        /// area.
        /// </summary>
        private void FillResistance(Building building, DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                int gri = 0;
                List<ColDesc> ds = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                ds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                ds.Add(new ColDesc(20, "", "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                ds.Add(new ColDesc(0, "β{_R_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "β{_RHS_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "β{_RZ_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "zul τ", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "b{_R_}", "[m]", gri++, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "h{_R_}", "[m]", gri++, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "A{_Fuß_}", "[m²]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                CalcColWidth(ds, 1800);
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        // Only s and its foot evidence are read in this method. The area columns
                        // come from pWidth and pLength of EvidNormalForceFoot_Wind.
                        DIN1053_1_Specifics_Wall s = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals wn;
                        wn = s.EvidNormalForceFoot_Wind;
                        var line = new List<object>();

                        line = new List<object>();

                        line.Add(w.NameText);
                        line.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        line.Add(s.beta_R);
                        line.Add(s.beta_RHS);
                        line.Add(s.beta_RZ);
                        line.Add(s.EvidShearForceFoot_Wind.MaxStress_ShearForce);
                        bool distributed = false;
                        // A negative pWidth or pLength is shown as "n.d." and sets distributed.
                        // Either one suppresses the area, so the product appears only when both
                        // are non-negative. For example, 0.2 and 1.5 give an area of 0.3.
                        if (s.EvidNormalForceFoot_Wind.pWidth < 0)
                        {
                            distributed = true;
                            line.Add("n.d.");
                        }
                        else line.Add(s.EvidNormalForceFoot_Wind.pWidth);
                        if (s.EvidNormalForceFoot_Wind.pLength < 0)
                        {
                            distributed = true;
                            line.Add("n.d.");
                        }
                        else line.Add(s.EvidNormalForceFoot_Wind.pLength);
                        if (!distributed)
                            line.Add(s.EvidNormalForceFoot_Wind.pWidth * s.EvidNormalForceFoot_Wind.pLength);
                        else
                            line.Add("n.d.");
                        cells.Add(line);
                    }
                }

                AddTableCaption("Widerstände");

                List<ColDesc> dsMultiRow = new List<ColDesc>();
                // The header groups span 2 + 4 + 3 = 9 columns, matching the nine declared: name
                // and colour, four resistances, three foot values.
                dsMultiRow.Add(new ColDesc("", 2));
                dsMultiRow.Add(new ColDesc("Widerstände ", 4));
                dsMultiRow.Add(new ColDesc("Wandfuß ", 3));
                TableReport tbl = new TableReport();
                tbl.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", ds, dsMultiRow);
                tbl.CreateTable();
                AddSubreport(tbl);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the utilisation overview for the wall foot. It repeats the σ and τ values of the
        /// first table and adds the γ-scaled ratios to the resistances. The ratio goes in the same
        /// σ column that was chosen by the eccentricity test.
        /// </summary>
        private void FillOverviewFoot(Building building, DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                int gri = 0;
                List<ColDesc> ds = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                ds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                ds.Add(new ColDesc(20, "", "", gri++, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                ds.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "τ", "[kN/m²]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // The two ratio columns get a fixed width of 300.
                ds.Add(new ColDesc(300, "γ*σ{_Rand_}/1,33*β{_R_}", "[-]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(300, "γ*σ{_mittel_}/β{_R_}", "[-]", gri++, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "γ*τ/zul τ", "[kNm]", gri++, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                CalcColWidth(ds, 1800);
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall s = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals wn;
                        wn = s.EvidNormalForceFoot_Wind;
                        var line = new List<object>();
                        wn = s.EvidNormalForceFoot_Wind;
                        line = new List<object>();

                        line.Add(w.NameText);
                        line.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        bool distributed = false;
                        // Uses the same limit as FillNormalForceFoot, so each stress and its ratio
                        // land in matching columns.
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d)
                        {
                            line.Add("-");
                            line.Add(wn.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            if (wn.Stress_Total_NF_Evid <= 0) distributed = true;
                            if (!distributed)
                                line.Add(wn.Stress_Total_NF_Evid);
                            else
                                line.Add("n.d.");
                            line.Add("-");
                        }
                        if (!distributed)
                            line.Add(s.EvidShearForceFoot_Wind.Stress_ShearForce);
                        else
                            line.Add("n.d.");
                        // Within the limit, the ratio is γ·σ/β_R in the σ_mittel ratio column. For
                        // example, γ 2.0, σ 1200 and β_R 3000 give 0.8. Beyond the limit, the
                        // ratio is γ·σ/(1.33·β_R) in the σ_Rand ratio column, so the same values
                        // give 2400/3990 ≈ 0.60150.
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d)
                        {
                            line.Add("-");
                            line.Add(norm.Globals.Gamma_M_Wind * wn.Stress_Total_NF_Evid / s.beta_R);
                        }
                        else
                        {
                            if (!distributed)
                                line.Add(norm.Globals.Gamma_M_Wind * wn.Stress_Total_NF_Evid / (1.33 * s.beta_R));
                            else
                                line.Add("n.d.");
                            line.Add("-");
                        }
                        // The shear ratio is γ·τ/zul τ. In double arithmetic a zero zul τ yields
                        // Infinity or NaN rather than an exception, so the catch is not reached.
                        if (!distributed)
                            line.Add(norm.Globals.Gamma_M_Wind * s.EvidShearForceFoot_Wind.Stress_ShearForce / s.EvidShearForceFoot_Wind.MaxStress_ShearForce);
                        else
                            line.Add("n.d.");
                        cells.Add(line);
                    }
                }

                AddTableCaption("Nachweisübersicht Wandfuß");

                TableReport tbl = new TableReport();
                // This table has no header group row, so the three-argument SetData is used.
                tbl.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", ds);
                tbl.CreateTable();
                AddSubreport(tbl);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds the mid-height utilisation overview, using the same two-eccentricity test as
        /// FillNormalForceMiddle. It ends with a footnote stating the γ factor used in all ratios.
        /// </summary>
        private void FillOverviewMiddle(Building building, DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                List<ColDesc> ds = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();
                // The column indices are written out as 0 to 5 rather than counted. Each row must
                // still supply six cells in this order.
                ds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                ds.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                ds.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "γ*σ{_Rand_}/1,33*β{_R_}", "[-]", 4, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                ds.Add(new ColDesc(0, "γ*σ{_mittel_}/β{_R_}", "[-]", 5, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(ds, 1800);
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall s = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals wn;
                        wn = s.EvidNormalForceFoot_Wind;
                        var line = new List<object>();
                        wn = s.EvidNormalForceMiddle_Wind;
                        line = new List<object>();
                        line.Add(w.NameText);
                        line.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        bool distributed = false;
                        // Beyond either limit, a stress of zero or below sets distributed. That
                        // makes both the σ cell and its ratio show "n.d.".
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d && wn.Excentricity_OutDir <= w.Width / 1000d / 18d)
                        {
                            line.Add("-");
                            line.Add(wn.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            if (wn.Stress_Total_NF_Evid <= 0) distributed = true;
                            if (!distributed)
                                line.Add(wn.Stress_Total_NF_Evid);
                            else
                                line.Add("n.d.");
                            line.Add("-");
                        }
                        // Repeats the test above so the ratio lands in the same column as its
                        // stress.
                        if (wn.Excentricity_WallDir <= w.Length / 100d / 18d && wn.Excentricity_OutDir <= w.Width / 1000d / 18d)
                        {
                            line.Add("-");
                            line.Add(norm.Globals.Gamma_M_Wind * wn.Stress_Total_NF_Evid / s.beta_R);
                        }
                        else
                        {
                            if (!distributed)
                                line.Add(norm.Globals.Gamma_M_Wind * wn.Stress_Total_NF_Evid / (1.33 * s.beta_R));
                            else
                                line.Add("n.d.");
                            line.Add("-");
                        }
                        cells.Add(line);
                    }
                }

                AddTableCaption("Nachweisübersicht Wandmitte");

                TableReport tbl = new TableReport();
                tbl.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", ds);
                tbl.CreateTable();
                AddSubreport(tbl);
                // Added after the table. γ is formatted by ToString using the current culture.
                AddFootnote("γ = " + norm.Globals.Gamma_M_Wind.ToString());
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Entry point for filling the report. A wallId of 0 or more selects that single wall by
        /// its index in f.walls, and any negative value takes all walls of the floor. An
        /// out-of-range index throws, is caught here, and no table is added. The call order fixes
        /// the order of the tables. Each fill method catches its own failures, so one failing table
        /// does not stop the others.
        /// </summary>
        public void FillEvidenceWind(Building building, Floor f, int wallId, Options opts, DIN4149_comp_base norm)
        {
            try
            {
                // Capacity is set to the floor's wall count, which covers both the single-wall
                // case and the all-walls case.
                List<Wall> walls = new List<Wall>(f.walls.Count);
                if (wallId > -1)
                {
                    walls.Add(f.walls[wallId]);
                }
                else
                    foreach (Wall w in f.walls)
                    {
                        walls.Add(w);
                    }
                FillNormalForceFoot(building, norm, opts, walls);
                FillNormalForceMiddle(building, norm, opts, walls);
                FillResistance(building, norm, opts, walls);
                FillOverviewFoot(building, norm, opts, walls);
                FillOverviewMiddle(building, norm, opts, walls);
            }
            catch (Exception) { }
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            //
            // Detail
            //
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Evidence_Wind
            // 
            this.Bands.AddRange(new Band[] {
                                         this.Detail,
                                         this.TopMargin,
                                         this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((ISupportInitialize)(this)).EndInit();
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true. The base report's
            // Dispose then always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
