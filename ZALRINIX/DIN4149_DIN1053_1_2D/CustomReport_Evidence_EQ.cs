/*
 * Builds the earthquake evidence section for masonry walls as five tables, added one after another
 * as subreports: normal and shear force at the wall foot, normal force at mid-height, resistances,
 * and ratio overviews for the foot and for mid-height. FillEvidenceEQ picks one wall or all walls
 * of a floor and hands the same list to each table method in that order. Each table method takes
 * only supporting walls whose material is MaterialCommonMasonry. It reads values already stored in
 * the wall's CalcVals, cast to DIN1053_1_Specifics_Wall, and adds them to rows whose entries line
 * up, by position, with the column descriptors of its header. Cells that cannot be given a value
 * show "n.d.", and cells that do not apply to the chosen case show "-".
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DIN4149_basics;
using ZALRINIX.Properties;
using reportGeneration;
namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport_Evidence_EQ.
    /// </summary>
    public class CustomReport_Evidence_EQ_DIN1053_1_2D : ReportDinA4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer setup runs here; tables are added later, when FillEvidenceEQ is
        /// called.
        /// </summary>
        public CustomReport_Evidence_EQ_DIN1053_1_2D()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds the foot table: one row per supporting masonry wall with N, V and M at the foot,
        /// the in-plane eccentricity, the edge or mean stress, and the shear stress τ. Any
        /// exception, including a failed cast of CalcVals, ends the method silently, so this table
        /// is left out while the remaining tables are still built.
        /// </summary>
        private void FillNormalForceFoot(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // The fourth ColDesc argument counts 0 to 8 along the header, and every row built
                // below must add its nine entries in that same order.
                List<ColDesc> header = new List<ColDesc>();
                List<List<Object>> table = new List<List<Object>>();

                // Colouring depends on case
                header.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                // Column 1 has no caption and holds the wall colour taken from opts.wallColors by
                // material id.
                header.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                header.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "e{_y_}", "[m]", 5, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", 6, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", 7, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "τ", "[kN/m²]", 8, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(header, 1800);

                foreach (Wall w in walls)
                {
                    // Walls that fail either test get no row at all.
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals evidVals = cv.EvidNormalForceFoot;
                        List<Object> list = new List<Object>();
                        list.Add(w.NameText);
                        list.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        list.Add(cv.NormalForceFoot);
                        list.Add(cv.ShearForceFoot);
                        list.Add(cv.MomentumFoot);

                        list.Add(evidVals.Excentricity_WallDir);
                        Boolean err = false;
                        // The in-plane limit is Length / 100 / 18. For Length 540 it is 540 / 100
                        // / 18 = 0.3, so an eccentricity of 0.25 stays inside it: "-" goes into
                        // the σRand column and the stress into the σmittel column.
                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(evidVals.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            // Outside the limit, a stress of zero or less shows "n.d." in the
                            // σRand column and sets err, which also blanks τ below, while σmittel
                            // gets "-".
                            if (evidVals.Stress_Total_NF_Evid <= 0)
                            {
                                err = true;
                            }
                            if (!err)
                            {
                                list.Add(evidVals.Stress_Total_NF_Evid);
                            }
                            else
                            {
                                list.Add("n.d.");
                            }
                            list.Add("-");
                        }
                        // τ depends only on err, so inside the limit it is always shown.
                        if (!err)
                        {
                            list.Add(cv.EvidShearForceFoot.Stress_ShearForce);
                        }
                        else
                        {
                            list.Add("n.d.");
                        }
                        // Both branches give the row the same nine entries, one per header column.
                        table.Add(list);
                    }
                }
                AddTableCaption("Nachweis Normalkraft und Querkraft am Wandfuß");

                List<ColDesc> grouping = new List<ColDesc>();
                // The single group title spans all nine columns.
                grouping.Add(new ColDesc("Einwirkungen", 9));

                // Each table gets its own TableReport, filled with SetData, built with CreateTable
                // and then appended, so captions and tables appear in the order the methods run.
                TableReport tableReport = new TableReport();
                tableReport.SetData(table, "tableStyleGrayWhiteBorderUnitRow", header, grouping);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Builds the mid-height table: N and M at mid-height, both eccentricities, the edge or
        /// mean stress, and h_s, λ and f, read from CalcVals as clearHeight, slenderness and
        /// extra_Exc.
        /// </summary>
        private void FillNormalForceMiddle(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                List<ColDesc> header = new List<ColDesc>();
                List<List<Object>> table = new List<List<Object>>();

                // Colouring depends on case
                header.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                header.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                header.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "M{_Ed_}", "[kN]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "e{_y_}", "[m]", 4, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "e{_z_}", "[m]", 5, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", 6, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", 7, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "h{_s_}", "[m]", 8, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "λ", "[-]", 9, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "f", "[m]", 10, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(header, 1800);

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals evidVals = cv.EvidNormalForceFoot;
                        List<Object> list = new List<Object>();

                        // From here on the mid-height values replace the foot values taken in the
                        // declaration above.
                        evidVals = cv.EvidNormalForceMiddle;
                        list = new List<Object>();
                        list.Add(w.NameText);
                        list.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        list.Add(cv.NormalForceMiddle);
                        list.Add(cv.MomentumMiddle);

                        list.Add(evidVals.Excentricity_WallDir);
                        list.Add(evidVals.Excentricity_OutDir);
                        // Both eccentricities must stay inside their limits for the mean-stress
                        // case. The out-of-plane limit divides Width by 1000 and then by 18, so
                        // Width 240 gives 0.24 / 18 ≈ 0.0133.
                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0 && evidVals.Excentricity_OutDir <= w.Width / 1000.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(evidVals.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            // Here a stress of zero or less only turns the σRand cell into "n.d.";
                            // no flag is set, and the columns after it are still filled.
                            if (evidVals.Stress_Total_NF_Evid <= 0)
                            {
                                list.Add("n.d.");
                            }
                            else
                            {
                                list.Add(evidVals.Stress_Total_NF_Evid);
                            }

                            list.Add("-");
                        }


                        // These three values are added in either case, which brings the row to 11
                        // entries.
                        list.Add(cv.clearHeight);
                        list.Add(cv.slenderness);
                        list.Add(cv.extra_Exc);

                        table.Add(list);
                    }
                }
                AddTableCaption("Normalkraft in Wandmitte");

                List<ColDesc> grouping = new List<ColDesc>();
                // The group title spans all 11 columns (including name and colour).
                grouping.Add(new ColDesc("Einwirkungen", 11));

                TableReport tableReport = new TableReport();
                tableReport.SetData(table, "tableStyleGrayWhiteBorderUnitRow", header, grouping);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Builds the resistance table: the three β values, the allowed shear stress taken from
        /// EvidShearForceFoot.MaxStress_ShearForce, and the foot dimensions b_R and h_R with their
        /// product A_Fuß.
        /// </summary>
        private void FillResistance(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                List<ColDesc> header = new List<ColDesc>();
                List<List<Object>> table = new List<List<Object>>();

                // Colouring depends on case
                header.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                header.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                header.Add(new ColDesc(0, "β{_R_}", "[kN/m²]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "β{_RHS_}", "[kN/m²]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "β{_RZ_}", "[kN/m²]", 4, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "zul τ", "[kN/m²]", 5, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "b{_R_}", "[m]", 6, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "h{_R_}", "[m]", 7, "{0:f3}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "A{_Fuß_}", "[m²]", 8, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(header, 1800);

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals evidVals = cv.EvidNormalForceFoot;
                        List<Object> list = new List<Object>();

                        list = new List<Object>();
                        list.Add(w.NameText);
                        list.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        list.Add(cv.beta_R);
                        list.Add(cv.beta_RHS);
                        list.Add(cv.beta_RZ);

                        list.Add(cv.EvidShearForceFoot.MaxStress_ShearForce);
                        Boolean err = false;
                        // A negative pWidth or pLength prints "n.d." for that dimension and sets
                        // err; zero counts as valid.
                        if (cv.EvidNormalForceFoot.pWidth < 0)
                        {
                            err = true;
                            list.Add("n.d.");
                        }
                        else
                        {
                            list.Add(cv.EvidNormalForceFoot.pWidth);
                        }
                        if (cv.EvidNormalForceFoot.pLength < 0)
                        {
                            err = true;
                            list.Add("n.d.");
                        }
                        else
                        {
                            list.Add(cv.EvidNormalForceFoot.pLength);
                        }
                        // The area is the product only when both dimensions are valid, for example
                        // 0.24 × 2.5 = 0.6; if either one is negative, the area is "n.d." as well.
                        if (!err)
                        {
                            list.Add(cv.EvidNormalForceFoot.pWidth * cv.EvidNormalForceFoot.pLength);
                        }
                        else
                        {
                            list.Add("n.d.");
                        }

                        table.Add(list);
                    }
                }
                AddTableCaption("Widerstände");

                List<ColDesc> grouping = new List<ColDesc>();
                // The groups span 2 + 4 + 3 = 9 columns: name and colour untitled, then the four
                // resistance columns, then the three foot dimensions.
                grouping.Add(new ColDesc("", 2));
                grouping.Add(new ColDesc("Widerstände ", 4));
                grouping.Add(new ColDesc("Wandfuß ", 3));

                TableReport tableReport = new TableReport();
                tableReport.SetData(table, "tableStyleGrayWhiteBorderUnitRow", header, grouping);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Builds the foot overview: the stresses of the foot table again, followed by utilisation
        /// ratios scaled by norm.Globals.Gamma_M_EQ. The stress and τ cells follow the same
        /// branches as FillNormalForceFoot, so both tables show "-" and "n.d." in the same places.
        /// </summary>
        private void FillOverviewFoot(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                List<ColDesc> header = new List<ColDesc>();
                List<List<Object>> table = new List<List<Object>>();

                // Colouring depends on case
                header.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                header.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                header.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "τ", "[kN/m²]", 4, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "γ*σ{_Rand_}/1,33*β{_R_}", "[-]", 5, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "γ*σ{_mittel_}/β{_R_}", "[-]", 6, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "γ*τ/zul τ", "[kNm]", 7, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(header, 1800);

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals evidVals = cv.EvidNormalForceFoot;
                        List<Object> list = new List<Object>();

                        evidVals = cv.EvidNormalForceFoot;
                        list = new List<Object>();
                        list.Add(w.NameText);
                        list.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));

                        Boolean err = false;

                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(evidVals.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            if (evidVals.Stress_Total_NF_Evid <= 0) { err = true; }
                            if (!err)
                            {
                                list.Add(evidVals.Stress_Total_NF_Evid);
                            }
                            else
                            {
                                list.Add("n.d.");
                            }
                            list.Add("-");
                        }
                        if (!err)
                        {
                            list.Add(cv.EvidShearForceFoot.Stress_ShearForce);
                        }
                        else
                        {
                            list.Add("n.d.");
                        }


                        // The ratio cells take the same branch as the stress cells. Inside the
                        // limit, "-" fills the edge column and γ·σ/βR goes to the mean column;
                        // with γ 1.2, σ 500 and βR 1000 that is 0.6. Outside it, the edge column
                        // gets γ·σ/(1.33·βR), here 600 / 1330 ≈ 0.451, unless err turned it into
                        // "n.d.".
                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(norm.Globals.Gamma_M_EQ * evidVals.Stress_Total_NF_Evid / cv.beta_R);
                        }
                        else
                        {
                            if (!err)
                            {
                                list.Add(norm.Globals.Gamma_M_EQ * evidVals.Stress_Total_NF_Evid / (1.33 * cv.beta_R));
                            }
                            else
                            {
                                list.Add("n.d.");
                            }
                            list.Add("-");
                        }
                        if (!err)
                        {
                            // The shear ratio divides by MaxStress_ShearForce, the same value
                            // shown as zul τ in the resistance table.
                            list.Add(norm.Globals.Gamma_M_EQ * cv.EvidShearForceFoot.Stress_ShearForce / cv.EvidShearForceFoot.MaxStress_ShearForce);
                        }
                        else
                        {
                            list.Add("n.d.");
                        }

                        table.Add(list);
                    }
                }
                AddTableCaption("Nachweisübersicht Wandfuß");

                TableReport tableReport = new TableReport();
                // No grouping row is passed for this table.
                tableReport.SetData(table, "tableStyleGrayWhiteBorderUnitRow", header);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Builds the mid-height overview from EvidNormalForceMiddle: the edge or mean stress and
        /// the matching ratio, using the same two-direction test as FillNormalForceMiddle. Unlike
        /// that table, a stress of zero or less sets err here, so the ratio cell turns "n.d." as
        /// well.
        /// </summary>
        private void FillOverviewMiddle(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                List<ColDesc> header = new List<ColDesc>();
                List<List<Object>> table = new List<List<Object>>();

                // Colouring depends on case
                header.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                header.Add(new ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                header.Add(new ColDesc(0, "σ{_Rand_}", "[kN/m²]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "σ{_mittel_}", "[kN/m²]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                header.Add(new ColDesc(0, "γ*σ{_Rand_}/1,33*β{_R_}", "[-]", 4, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                header.Add(new ColDesc(0, "γ*σ{_mittel_}/β{_R_}", "[-]", 5, "{0:f5}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(header, 1800);

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonry)
                    {
                        DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
                        DIN1053_1_Specifics_Wall.EvidVals evidVals = cv.EvidNormalForceFoot;
                        List<Object> list = new List<Object>();


                        evidVals = cv.EvidNormalForceMiddle;
                        list = new List<Object>();
                        list.Add(w.NameText);
                        list.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        Boolean err = false;

                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0 && evidVals.Excentricity_OutDir <= w.Width / 1000.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(evidVals.Stress_Total_NF_Evid);
                        }
                        else
                        {
                            if (evidVals.Stress_Total_NF_Evid <= 0)
                            {
                                err = true;
                            }
                            if (!err)
                            {
                                list.Add(evidVals.Stress_Total_NF_Evid);
                            }
                            else
                            {
                                list.Add("n.d.");
                            }

                            list.Add("-");
                        }

                        // This repeats the test above, so each ratio sits in the same column as
                        // the stress it is computed from.
                        if (evidVals.Excentricity_WallDir <= w.Length / 100.0 / 18.0 && evidVals.Excentricity_OutDir <= w.Width / 1000.0 / 18.0)
                        {
                            list.Add("-");
                            list.Add(norm.Globals.Gamma_M_EQ * evidVals.Stress_Total_NF_Evid / cv.beta_R);
                        }
                        else
                        {
                            if (!err)
                            {
                                list.Add(norm.Globals.Gamma_M_EQ * evidVals.Stress_Total_NF_Evid / (1.33 * cv.beta_R));
                            }
                            else
                            {
                                list.Add("n.d.");
                            }
                            list.Add("-");
                        }

                        table.Add(list);
                    }
                }
                AddTableCaption("Nachweisübersicht Wandmitte");

                TableReport tableReport = new TableReport();
                tableReport.SetData(table, "tableStyleGrayWhiteBorderUnitRow", header);
                tableReport.CreateTable();
                AddSubreport(tableReport);

                // The footnote with the γ value follows the last table and is added only if
                // nothing above threw.
                AddFootnote("γ = " + norm.Globals.Gamma_M_EQ.ToString());
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Fills all five wall tables in order for one wall or, when wallId is -1 or lower, every
        /// wall of the floor. wallId indexes f.walls and is not bounds-checked; an out-of-range
        /// value prints only the error's message.
        /// </summary>
        public void FillEvidenceEQ(Building building, Floor f, Int32 wallId, Options opts, DIN4149_comp_base norm)
        {
            try
            {
                // The capacity is f.walls.Count in both cases.
                List<Wall> walls = new List<Wall>(f.walls.Count);

                if (wallId > -1) { walls.Add(f.walls[wallId]); }
                else
                {
                    foreach (Wall w in f.walls) { walls.Add(w); }
                }

                // Each of these methods catches its own exceptions, so a failure in one table
                // still lets the later ones be built; the catch below therefore mainly sees errors
                // raised while gathering the walls.
                FillNormalForceFoot(norm, opts, walls);
                FillNormalForceMiddle(norm, opts, walls);
                FillResistance(norm, opts, walls);
                FillOverviewFoot(norm, opts, walls);
                FillOverviewMiddle(norm, opts, walls);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }

        }
        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only when disposing is true and a container exists, then
        /// always lets the base report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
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
            // CustomReport_Evidence_EQ
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
