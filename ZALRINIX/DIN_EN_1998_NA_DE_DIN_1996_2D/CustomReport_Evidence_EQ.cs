/*
 * Builds the earthquake verification section of an A4 report for the masonry walls of one floor,
 * with one table per check: normal force at the wall foot, shear force at the wall foot, normal
 * force at mid-height, and joint failure at mid-height when a flag requires it. FillEvidenceEQ
 * picks the walls, scans their materials to set note flags, calls the table builders in that fixed
 * order and then appends text naming the resistance method. Each builder chooses a column layout
 * from norm.Globals (ResistenceMethod and CombinedLoad). It then adds one row per supporting wall
 * of common DIN EN masonry, reading results already stored in the wall's CalcVals and NormVals.
 * Numbers pass through d2s so NaN or infinite results print as text, and each builder swallows its
 * own exceptions, so a failing table does not stop the ones after it.
 */
using System;
using ZALRINIX.Properties;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZALRINIX
{
    /// <summary>
    /// Report on the A4 layout inherited from reportGeneration.ReportDinA4. Apart from the designer
    /// container it keeps no fields, so every table is rebuilt from the arguments passed to
    /// FillEvidenceEQ on each call.
    /// </summary>
    public class CustomReport_Evidence_EQ_DIN_EN_2D : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs the base constructor first and then InitializeComponent, which applies resources to
        /// the Detail band and registers the Detail, TopMargin and BottomMargin bands. Those bands
        /// exist before any Fill method can add content.
        /// </summary>
        public CustomReport_Evidence_EQ_DIN_EN_2D() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts a computed double into a table cell. NaN and both infinities become the text
        /// "n. def.", and any finite value is returned as a boxed double, so the cell keeps a
        /// number. Most ratio cells depend on this: a load of 12 over a resistance of 0 gives
        /// +Infinity, and the cell then shows "n. def." instead of a number.
        /// </summary>
        object d2s(double d)
        {
            // 0/0 lands here. An example is a utilisation ratio whose load and resistance are both
            // 0.
            if (double.IsNaN(d))
                return "n. def.";

            // A non-zero value divided by zero, such as 5/0 or -5/0, gives an infinity and is
            // caught here.
            if (double.IsInfinity(d))
                return "n. def.";

            return d;
        }

        /// <summary>
        /// Entry point of the section. f supplies the walls and, for the joint-failure table, the
        /// floor height. The order is fixed: the material scan must finish before the shear table
        /// (its starred header and footnote) and before the decision to build the joint-failure
        /// table, and the method texts follow all tables.
        /// </summary>
        public void FillEvidenceEQ(Building building, Floor f, int wallId, Options opts, DIN_EN_1998_NA_DE_basics norm)
        {
            // Any exception here ends the section with its message. Tables already added by the
            // Fill methods stay in the report, and the method texts below are not written.
            try
            {
                // nur eine Wand darstellen
                List<Wall> walls = new List<Wall>(f.walls.Count);

                // wallId is an index into f.walls, and any negative value selects every wall of
                // the floor. An index past the end throws, so only its message is produced for
                // this call.
                if (wallId > -1)
                {
                    // Only this wall is checked, so each table of the section holds at most one
                    // row, and none if the wall is not supporting common masonry.
                    walls.Add(f.walls[wallId]);
                }
                else
                {
                    // Walls are copied in f.walls order. That order becomes the row order of every
                    // table, and all tables use the same list, so their rows line up wall by wall.
                    foreach (Wall wall in f.walls)
                    {
                        walls.Add(wall);
                    }
                }

                // Prüfung auf LicProduct Note und Elementmauerwerk --------------------------------------
                bool
                    elementMauerwerkNote = false;
                    // Set when any element masonry wall uses mortar "DM" with an overlap property
                    // below 0.4. It is passed to FillShearForceFoot as that method's
                    // elementMauerwerkNote argument, which stars the V_Rdlt header and adds the
                    // matching footnote.
                    bool resvrdNote = false;
                    // Set when any selected wall uses MaterialLicencedMasonryDIN_EN. Only the
                    // shear table reads it, to append the licensed-product note once after the
                    // table.
                    bool licProduct = false;
                    // Each flag is OR-ed over all selected walls: one matching wall is enough, and
                    // later walls never reset it. The scan does not test IsSupporting, so a flag
                    // can be raised by a wall that never gets a row in any table.
                    foreach (Wall w in walls)
                    {
                        
                        // This test is independent of the common-masonry test below. A wall is
                        // checked for both and can only set licProduct here.
                        if (w.Material is MaterialLicencedMasonryDIN_EN)
                        {
                            licProduct = true;
                    }
                        // Only common DIN EN masonry with ElementMasonry set can raise the two
                        // remaining flags. Other materials leave them unchanged.
                        if (w.Material is MaterialCommonMasonryDIN_EN mat)
                        {
                            if (mat.ElementMasonry)
                            {
                                if ((mat.Mortar == "DM") && (Convert.ToDouble(((MType)mat)[Properties.Text_Common.MaterialProperty_Ueberbindemass]) < 0.4))
                                    resvrdNote = true;

                                // Raises elementMauerwerkNote when butt joints are not mortared
                                // and element height exceeds element length. Height 500 with
                                // length 250 counts, and equal values do not. FillFugenversagen
                                // repeats this test per wall to choose its rows.
                                if (!mat.ButtJointMortared && (Convert.ToDouble(((MType)mat)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)mat)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge])))
                                    elementMauerwerkNote = true;
                            }
                        }
                    }
                // With the Eurocode method both notes are cleared after the scan. The starred
                // shear header, the footnote and the joint-failure table then never appear, while
                // licProduct is kept as scanned.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode) { resvrdNote = false; elementMauerwerkNote = false; }
                // Prüfung auf LicProduct Note und Elementmauerwerk - Ende -------------------------------

                #region Normal Force

                // Nachweis Normalkraft
                this.FillNormalForceFoot(norm, opts, walls);

                #endregion


                #region Shear Force
                // Nachweis Scherkraft
                this.FillShearForceFoot(norm, resvrdNote, licProduct, opts, walls);
                #endregion


                #region Middle

                // Normalkraft in Wandmitte
                this.FillNormalForceMiddle(norm, opts, walls);

                // Nachweis des Fugenversagens
                if (elementMauerwerkNote)
                {
                    // Runs only when at least one scanned wall passed the height-over-length test.
                    // The floor is passed along because the table takes the wall height from it.
                    this.FillFugenversagen(norm, opts, walls, f);
                }

                #endregion

                // For the three methods named here exactly one text is written, and a
                // ResistenceMethod matching none of them writes none. Gamma_M_EQ.ToString() uses
                // the current culture, so 1.5 can appear as "1,5".
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                {
                    AddText("Nachweise nach DIN EN 1996-1-1/NA NCI zu Abschnitt 6.1 und 6.2 mit: ζ=1,0 und γ{_m_}=" + norm.Globals.Gamma_M_EQ.ToString());
                } else

                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                {
                    AddText("Nachweise nach DIN EN 1996-1-1/NA NCI Anhang NA.K (informativ) mit: ζ=1,0 und γ{_m_}=" + norm.Globals.Gamma_M_EQ.ToString());
                } else

                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode)
                {
                    // Unlike the two texts above, the Eurocode text states no ζ value, only γ_m.
                    AddText("Nachweise nach DIN EN 1996-1-1 Abschnitt 6.1 und 6.2 mit: γ{_m_}=" + norm.Globals.Gamma_M_EQ.ToString());
                }
                // Written after the method text whenever CombinedLoad is set, whatever the method.
                // It matches the extra perpendicular and combined columns the builders add in that
                // case.
                if (norm.Globals.CombinedLoad)
                {
                    AddText("Tragwiderstände N{_Rd_} unter kombinierter Beanspruchung nach DIN EN 1996-1-1/NA NCI zu 6.1.2.2(NA.iii)");
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the report; the exception type and stack trace are
                // dropped. Nothing after the throwing statement runs, including the later tables
                // and the method texts.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Erstellt alle Zeilen der Tabelle zur Normalkraft am Fuß.
        /// </summary>
        private void FillNormalForceFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            // Any exception in here is swallowed, including a failed cast of CalcVals or NormVals.
            // The caption is added only after every row is built, so a failure in the row loop
            // leaves no trace of this table, and FillEvidenceEQ goes on with the shear table.
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_foot = new List<reportGeneration.ColDesc>();
                // One inner list per wall. Each row lists its cells in the same order as the
                // column indices 0, 1, 2 and so on declared in cols_foot, so a row must have
                // exactly as many entries as there are columns.
                List<List<object>> walls_data_foot = new List<List<object>>();

                // fill columns with description parts
                cols_foot.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                // Column 1 has no header or unit. Each row fills it with the wall's material
                // colour from Basics.GetMaterialColor.
                cols_foot.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                // Nachweisverfahren wählen nach NCI 6.1.2.2.3 und nach 6.1.2.2.2 (NA.iv) bzw. nach NCI 6.1.2.2.4
                if (!norm.Globals.CombinedLoad)
                {
                    // APPROACH A

                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode ||
                        norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                    {

                        // The widths of each layout add up to 1800: here 118 + 20 + 6 × 277. Every
                        // other layout in this class keeps that sum, for example 118 + 20 + 8 ×
                        // 185 + 182, so adding or removing a column means rebalancing the others.
                        cols_foot.Add(new reportGeneration.ColDesc(277, "e{_u,||_}", "[m]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(277, "Φ{_u,||_}", "[-]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(277, "f{_d_}", "[kN/m²]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(277, "N{_Rd_}", "[kN]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(277, "N{_Ed_}", "[kN]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(277, "N{_Ed_}/N{_Rd_}", "[-]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                    {
                        // APPROACH B (MZ) und APPROACH C (Planm. Exz.)

                        cols_foot.Add(new reportGeneration.ColDesc(185, "ψ", "[-]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // The Method_B layout adds ψ, the head eccentricity and λ_v, giving 11
                        // columns in all. The Method_B row built below fills them one to one.
                        cols_foot.Add(new reportGeneration.ColDesc(185, "e{_o,||_}", "[m]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "e{_u,||_}", "[m]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "λ{_v_}", "[-]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "Φ{_u,||_}", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "f{_d_}", "[kN/m²]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "N{_Rd_}", "[kN]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "N{_Ed_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    // APPROACH A

                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode ||
    norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                    {
                        // With CombinedLoad the foot table also shows the perpendicular
                        // eccentricity and reduction factor (senk) and their product Φ_u,komb.
                        // That makes 11 columns for Eurocode and Method_A and 14 for Method_B.
                        cols_foot.Add(new reportGeneration.ColDesc(185, "e{_u,||_}", "[m]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "Φ{_u,||_}", "[-]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                        cols_foot.Add(new reportGeneration.ColDesc(185, "e{_u,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "Φ{_u,senk_}", "[-]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                        cols_foot.Add(new reportGeneration.ColDesc(185, "Φ{_u,komb_}", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "f{_d_}", "[kN/m²]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "N{_Rd_}", "[kN]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(185, "N{_Ed_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    } else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                    {
                        // 138 + 11 × 139 + 133 = 1800, the same total as the other layouts.
                        cols_foot.Add(new reportGeneration.ColDesc(139, "ψ", "[-]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "e{_o,||_}", "[m]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "e{_u,||_}", "[m]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "λ{_v_}", "[-]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "Φ{_u,||_}", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                        cols_foot.Add(new reportGeneration.ColDesc(139, "e{_u,senk_}", "[m]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "Φ{_u,senk_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                        cols_foot.Add(new reportGeneration.ColDesc(139, "Φ{_u,komb_}", "[-]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "f{_d_}", "[kN/m²]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "N{_Rd_}", "[kN]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(139, "N{_Ed_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols_foot.Add(new reportGeneration.ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }

                // Only supporting walls of common DIN EN masonry get a row. An empty selection
                // still produces the caption and a table that has headers only.
                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        // CalcVals and NormVals are cast directly. A wall carrying results of
                        // another type throws InvalidCastException, which drops this whole table
                        // but not the later ones.
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_foot = new List<object>();

                        if (!norm.Globals.CombinedLoad)
                        {
                            // The row branches mirror the header branches above. If
                            // ResistenceMethod matches none of them, no row is added, just as no
                            // result columns were declared.
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode ||
            norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                            {

                                nd_row_foot.Add(wall.NameText);
                                nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_i_Foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.f_d_foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.MaxNormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot));
                                // Utilisation is load over resistance: 150 kN over 300 kN gives
                                // 0.5. A resistance of 0 gives Infinity or NaN, which d2s prints
                                // as "n. def.".
                                nd_row_foot.Add(d2s((nd.stress_EQ.NormalForceFoot / nd.resist_EQ.MaxNormalForceFoot)));


                                walls_data_foot.Add(nd_row_foot);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                            {
                                nd_row_foot.Add(wall.NameText);
                                nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                                double psi = 0;
                                // ψ divides the eccentricity that is not greater by the greater
                                // one and maps the ratio r to 1/(1 − r). Foot 0.04 and head −0.02
                                // give r = −0.5 and ψ = 1/1.5 ≈ 0.667. Head 0.03 and foot 0.01
                                // take the else branch: r ≈ 0.333 and ψ = 1.5.
                                if (nd.resist_EQ.excentricityFoot > nd.resist_EQ.excentricityHead)
                                {
                                    psi = 1 / (1 - nd.resist_EQ.excentricityHead / nd.resist_EQ.excentricityFoot);
                                }
                                else
                                {
                                    psi = 1 / (1 - nd.resist_EQ.excentricityFoot / nd.resist_EQ.excentricityHead);
                                }
                                // Negative ψ is clipped to 0. It occurs when both eccentricities
                                // are negative: foot −0.01 and head −0.03 give r = 3 and 1/(1 − 3)
                                // = −0.5, shown as 0. Equal non-zero eccentricities give r = 1 and
                                // an infinite ψ.
                                psi = Math.Max(psi, 0);
                                nd_row_foot.Add(psi);
                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityHead));
                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.lambda_v));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_i_Foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.f_d_foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.MaxNormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot / nd.resist_EQ.MaxNormalForceFoot));


                                walls_data_foot.Add(nd_row_foot);
                            }
                        }
                        else
                        {
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode ||
            norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                            {
                                nd_row_foot.Add(wall.NameText);
                                nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                                double psi = 0;
                                // Only the Eurocode method adds h_k/450 to the perpendicular
                                // eccentricity; for Method_A this psi stays 0. With h_k = 2.7 the
                                // addition is 0.006.
                                if(norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode)
                                {
                                    psi = nd.h_k/450;
                                }
                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_i_Foot));
                                // e_u,senk is the larger of RegularExcFoot/1000 plus that addition
                                // and 5 % of Width/1000. With RegularExcFoot 20, h_k 2.7 and Width
                                // 300, the first term is 0.02 + 0.006 = 0.026 and the second is
                                // 0.015, so 0.026 is shown.
                                nd_row_foot.Add(d2s(Math.Max(wd.RegularExcFoot / 1000 + psi, 0.05 * (wall.Width / 1000.0))));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_senkr));
                                // Φ_u,komb is computed here as phi_senkr × phi_i_Foot, for example
                                // 0.8 × 0.9 = 0.72, rather than read from stored results.
                                nd_row_foot.Add(d2s((nd.resist_EQ.phi_senkr * nd.resist_EQ.phi_i_Foot)));
                                nd_row_foot.Add(d2s(nd.resist_EQ.f_d_foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.MaxNormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot / nd.resist_EQ.MaxNormalForceFoot));


                                walls_data_foot.Add(nd_row_foot);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                            {
                                nd_row_foot.Add(wall.NameText);
                                nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                                double psi = 0;
                                if (nd.resist_EQ.excentricityFoot > nd.resist_EQ.excentricityHead)
                                {
                                    psi = 1 / (1 - nd.resist_EQ.excentricityHead / nd.resist_EQ.excentricityFoot);
                                }
                                else
                                {
                                    psi = 1 / (1 - nd.resist_EQ.excentricityFoot / nd.resist_EQ.excentricityHead);
                                }
                                psi = Math.Max(psi, 0);
                                nd_row_foot.Add(psi);
                                double psi_i = 0;

                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityHead));
                                nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                                // This branch reads λ_v from nd.lcnf.Resistances, while the
                                // non-combined Method_B row reads resist_EQ.lambda_v.
                                nd_row_foot.Add(d2s(nd.lcnf.Resistances.lambda_v));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_i_Foot));
                                // With psi_i at 0 this is max(RegularExcFoot/1000, 0.05 ×
                                // Width/1000). RegularExcFoot 10 and Width 365 give max(0.01,
                                // 0.01825) = 0.01825.
                                nd_row_foot.Add(d2s(Math.Max(wd.RegularExcFoot / 1000 + psi_i, 0.05 * (wall.Width / 1000.0))));
                                nd_row_foot.Add(d2s(nd.resist_EQ.phi_senkr));
                                nd_row_foot.Add(d2s((nd.resist_EQ.phi_senkr * nd.resist_EQ.phi_i_Foot)));
                                nd_row_foot.Add(d2s(nd.resist_EQ.f_d_foot));
                                nd_row_foot.Add(d2s(nd.resist_EQ.MaxNormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot));
                                nd_row_foot.Add(d2s(nd.stress_EQ.NormalForceFoot / nd.resist_EQ.MaxNormalForceFoot));
                                walls_data_foot.Add(nd_row_foot);
                            }
                        }
                    }
                }

                // Caption, table and subreport are added only after the loop, so they stay
                // together: a throw before this point adds none of them.
                AddTableCaption("Nachweis Normalkraft am Wandfuß");
                reportGeneration.TableReport normalforce_foot_table = new reportGeneration.TableReport();
                // SetData receives the rows, a style name and the columns and is called before
                // CreateTable, and the result then goes to AddSubreport. Every table in this class
                // uses this same three-step order.
                normalforce_foot_table.SetData(walls_data_foot, "tableStyleGrayWhiteBorderUnitRow", cols_foot);
                normalforce_foot_table.CreateTable();
                AddSubreport(normalforce_foot_table);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Erstellt alle Zeilen der Tabelle zur Querkraft am Fuß.
        /// </summary>
        private void FillShearForceFoot(DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, Options opts, List<Wall> walls)
        {
            // Same swallow-all pattern as the normal-force table. Here elementMauerwerkNote
            // carries the DM/overlap flag from FillEvidenceEQ and only changes the V_Rdlt header
            // and the footnote. licProduct only adds the note text after the table.
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_foot = new List<reportGeneration.ColDesc>();
                List<List<object>> walls_data_foot = new List<List<object>>();

                // fill columns with description parts
                cols_foot.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols_foot.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                // Nachweisverfahren wählen nach NCI 6.1.2.2.3 und nach 6.1.2.3.2 (NA.iv) bzw. nach NCI 6.1.2.3.3
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode)
                {
                    // APPROACH A
                    cols_foot.Add(new reportGeneration.ColDesc(208, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The Eurocode layout shows l_c and labels the resistance V_Rd: 118 + 20 + 7 ×
                    // 208 + 206 = 1800.
                    cols_foot.Add(new reportGeneration.ColDesc(208, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(208, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(208, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(208, "l{_c_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(208, "V{_Rd_}", "[kN]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(208, "V{_Ed_}", "[kN]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(206, "V{_Ed_}/V{_Rd_}", "[-]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));


                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                {

                    // APPROACH B (MZ)
                    cols_foot.Add(new reportGeneration.ColDesc(166, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The Method_A layout adds e_u,|| and the factor c and labels the resistance
                    // V_Rdlt: 138 + 9 × 166 + 168 = 1800.
                    cols_foot.Add(new reportGeneration.ColDesc(166, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(166, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(166, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(166, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(166, "c", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(166, "l{_cal_} | l{_c_}", "[m]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                    // Only the header text depends on the flag. The starred label refers to the
                    // footnote added after the table, and the row values are the same either way.
                    if (elementMauerwerkNote)
                    {
                        cols_foot.Add(new reportGeneration.ColDesc(166, "V{_Rdlt_}*", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        cols_foot.Add(new reportGeneration.ColDesc(166, "V{_Rdlt_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }

                    cols_foot.Add(new reportGeneration.ColDesc(166, "V{_Ed_}", "[kN]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(168, "V{_Ed_}/V{_Rdlt_}", "[-]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                {
                    // APPROACH C (Planm. Exz.)
                    cols_foot.Add(new reportGeneration.ColDesc(151, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The Method_B layout replaces e_u,|| with ψ and λ_v: 138 + 10 × 151 + 152 =
                    // 1800. Its shear-strength columns use the precise format rather than the
                    // double format of the other two layouts.
                    cols_foot.Add(new reportGeneration.ColDesc(151, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "c", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "ψ", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "λ{_v_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(151, "l{_cal_} | l{_c_}", "[m]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                    if (elementMauerwerkNote)
                    {
                        cols_foot.Add(new reportGeneration.ColDesc(151, "V{_Rdlt_}*", "[kN]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        cols_foot.Add(new reportGeneration.ColDesc(151, "V{_Rdlt_}", "[kN]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }

                    cols_foot.Add(new reportGeneration.ColDesc(151, "V{_Ed_}", "[kN]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_foot.Add(new reportGeneration.ColDesc(152, "V{_Ed_}/V{_Rdlt_}", "[-]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                }

                // Same wall filter as the normal-force tables, so both list the same walls in the
                // same order.
                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_foot = new List<object>();

                        if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Eurocode)
                        {
                            nd_row_foot.Add(wall.NameText);
                            nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt1_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt2_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vk_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vd_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.l_c_lin_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.MaxShearForceFoot));
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot));
                            // V_Ed over V_Rd, for example 40 kN over 80 kN gives 0.5. A zero
                            // resistance prints "n. def." through d2s.
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot / nd.resist_EQ.MaxShearForceFoot));


                            walls_data_foot.Add(nd_row_foot);
                        }
                        else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_A)
                        {
                            nd_row_foot.Add(wall.NameText);
                            nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt1_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt2_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vk_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vd_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.factor_c));
                            // Method_A fills the "l_cal | l_c" column from factor_l_cal_Foot.
                            // Eurocode and Method_B fill their length column from l_c_lin_Foot.
                            nd_row_foot.Add(d2s(nd.resist_EQ.factor_l_cal_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.MaxShearForceFoot));
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot));
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot / nd.resist_EQ.MaxShearForceFoot));


                            walls_data_foot.Add(nd_row_foot);
                        }
                        if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Method_B)
                        {
                            // ψ is computed exactly as in the foot normal-force table. Here it
                            // goes through d2s, so an infinite ψ from equal eccentricities prints
                            // as "n. def.".
                            double psi = 0;
                            if (nd.resist_EQ.excentricityFoot > nd.resist_EQ.excentricityHead)
                            {
                                psi = 1 / (1 - nd.resist_EQ.excentricityHead / nd.resist_EQ.excentricityFoot);
                            }
                            else
                            {
                                psi = 1 / (1 - nd.resist_EQ.excentricityFoot / nd.resist_EQ.excentricityHead);
                            }
                            psi = Math.Max(psi, 0);
                            nd_row_foot.Add(wall.NameText);
                            nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt1_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vlt2_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vk_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.f_vd_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.factor_c));
                            nd_row_foot.Add(d2s(psi));
                            nd_row_foot.Add(d2s(nd.resist_EQ.lambda_v));
                            nd_row_foot.Add(d2s(nd.resist_EQ.l_c_lin_Foot));
                            nd_row_foot.Add(d2s(nd.resist_EQ.MaxShearForceFoot));
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot));
                            nd_row_foot.Add(d2s(nd.stress_EQ.ShearForceFoot / nd.resist_EQ.MaxShearForceFoot));


                            walls_data_foot.Add(nd_row_foot);
                        }

                    }
                }

                AddTableCaption("Nachweis Querkraft am Wandfuß");
                reportGeneration.TableReport shearforce_foot_table = new reportGeneration.TableReport();
                shearforce_foot_table.SetData(walls_data_foot, "tableStyleGrayWhiteBorderUnitRow", cols_foot);
                shearforce_foot_table.CreateTable();
                AddSubreport(shearforce_foot_table);
                // The footnote follows the table only when the DM/overlap flag came in true. With
                // Eurocode, FillEvidenceEQ has already cleared it.
                if (elementMauerwerkNote)
                {
                    AddFootnote("*: Bei Elementmauerwerk mit Dünnbettmörtel und planmäßigen Überbindemaßen l{_ol_}/h{_u_} < 0,4 ergibt sich die Querkrafttragfähigkeit V{_Rdlt_} als Minimum infolge Schubversagen und Schubdruckversagen");
                }

                // Written once per call, however many licensed walls were selected. It does not
                // depend on whether those walls got a row.
                if (licProduct)
                {
                    AddText(Properties.Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Erstellt alle Zeilen der Tabelle zur Normalkraft in Wandmitte.
        /// </summary>
        private void FillNormalForceMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            // Builds the mid-height normal-force table. Unlike the foot tables it does not branch
            // on ResistenceMethod, only on CombinedLoad, so one pair of layouts serves every
            // method.
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_middle = new List<reportGeneration.ColDesc>();
                List<List<object>> walls_data_middle = new List<List<object>>();

                // fill columns with description parts
                cols_middle.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols_middle.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                if (!norm.Globals.CombinedLoad)
                {  // Fall 1
                    // Case 1 (no combined load): 118 + 20 + 9 × 166 + 168 = 1800. The h_ef column
                    // is filled from nd.h_k.
                    cols_middle.Add(new reportGeneration.ColDesc(166, "h{_ef_}", "[m]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "e{_m,init,senk_}", "[m]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "e{_m,k,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "e{_m,senk_}", "[m]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "e{_mk,senk_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "Φ{_m,senk_}", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "f{_d_}", "[kN/m²]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "N{_Rd_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(166, "N{_Ed_}", "[kN]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(168, "N{_Ed_} / N{_Rd_}", "[-]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                {  // Fall 2
                    // Case 2 puts the in-plane eccentricity and factor first, then the
                    // perpendicular columns of case 1 without h_ef, then Φ_m,komb: 138 + 11 × 139
                    // + 133 = 1800.
                    cols_middle.Add(new reportGeneration.ColDesc(139, "e{_m,||_}", "[m]", 2, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "Φ{_m,||_}", "[-]", 3, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "e{_m,init,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "e{_m,k,senk_}", "[m]", 5, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "e{_m,senk_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "e{_mk,senk_}", "[m]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "Φ{_m,senk_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "Φ{_m,komb_}", "[-]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "f{_d_}", "[kN/m²]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "N{_Rd_}", "[kN]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(139, "N{_Ed_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols_middle.Add(new reportGeneration.ColDesc(133, "N{_Ed_} / N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_middle = new List<object>();

                        if (!norm.Globals.CombinedLoad)
                        {  // Fall 1
                            nd_row_middle.Add(wall.NameText);
                            nd_row_middle.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            // The h_ef column takes nd.h_k directly, with no further factor
                            // applied here.
                            nd_row_middle.Add(d2s(nd.h_k));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_init));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_k));
                            // The e_m,senk cell is derived as e_m minus e_init: e_m 0.03 and
                            // e_init 0.005 show 0.025.
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_m - nd.resist_EQ.e_init));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_mk));
                            nd_row_middle.Add(d2s(nd.resist_EQ.phi_m));
                            nd_row_middle.Add(d2s(nd.resist_EQ.f_d_middle));
                            nd_row_middle.Add(d2s(nd.resist_EQ.MaxNormalForceMiddle));
                            nd_row_middle.Add(d2s(nd.stress_EQ.NormalForceMiddle));
                            nd_row_middle.Add(d2s((nd.stress_EQ.NormalForceMiddle / nd.resist_EQ.MaxNormalForceMiddle)));

                            walls_data_middle.Add(nd_row_middle);
                        }
                        else
                        {  // Fall 2
                            nd_row_middle.Add(wall.NameText);
                            nd_row_middle.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_middle.Add(d2s(nd.resist_EQ.excentricityMiddle));
                            nd_row_middle.Add(d2s(nd.resist_EQ.phi_i_Middle));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_init));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_k));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_m - nd.resist_EQ.e_init));
                            nd_row_middle.Add(d2s(nd.resist_EQ.e_mk));
                            nd_row_middle.Add(d2s(nd.resist_EQ.phi_m));
                            // Φ_m,komb is the product phi_i_Middle × phi_m, for example 0.9 × 0.7
                            // = 0.63.
                            nd_row_middle.Add(d2s(nd.resist_EQ.phi_i_Middle * nd.resist_EQ.phi_m));
                            nd_row_middle.Add(d2s(nd.resist_EQ.f_d_middle));
                            nd_row_middle.Add(d2s(nd.resist_EQ.MaxNormalForceMiddle));
                            nd_row_middle.Add(d2s(nd.stress_EQ.NormalForceMiddle));
                            nd_row_middle.Add(d2s((nd.stress_EQ.NormalForceMiddle / nd.resist_EQ.MaxNormalForceMiddle)));

                            walls_data_middle.Add(nd_row_middle);
                        }
                    }
                }

                // As in the other builders, the caption is added only once all rows exist.
                AddTableCaption("Nachweis Normalkraft in Wandmitte");
                reportGeneration.TableReport normalForceMiddleTable = new reportGeneration.TableReport();
                normalForceMiddleTable.SetData(walls_data_middle, "tableStyleGrayWhiteBorderUnitRow", cols_middle);
                normalForceMiddleTable.CreateTable();
                AddSubreport(normalForceMiddleTable);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the edge-strain table at the wall foot. A NaN eps_D is shown as "Nein" with
        /// dashes. Otherwise the row shows "Ja", eps_D, eps_R, the limit 0.0001 and eps_R/0.0001.
        /// </summary>
        private void FillRanddehnungFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_foot = new List<reportGeneration.ColDesc>();
                List<List<object>> walls_data_foot = new List<List<object>>();

                // fill columns with description parts
                cols_foot.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols_foot.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                // Nine columns whose widths sum to 138 + 6 × 237 + 240 = 1800, like every other
                // table here.
                cols_foot.Add(new reportGeneration.ColDesc(237, "e{_u_}", "[m]", 2, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(237, "l{_w_} / 6", "[m]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(237, "Nachw. erf.", "[-]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(237, "ε{_d_}", "[-]", 5, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(237, "ε{_r_}", "[-]", 6, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(237, "ε{_max_}", "[-]", 7, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_foot.Add(new reportGeneration.ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));


                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_foot = new List<object>();

                        // A NaN eps_D is read as "no check required". The wall still gets a row,
                        // with "Nein" and dashes in the four strain columns.
                        if (!double.IsNaN(nd.resist_EQ.eps_D))
                        {
                            // A star after the name marks eps_R_simple. It is appended in both
                            // branches, independent of eps_D.
                            if (!nd.resist_EQ.eps_R_simple)
                                nd_row_foot.Add(wall.NameText);
                            else
                                nd_row_foot.Add(wall.NameText + "*");

                            nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                            // l_w/6 comes from the width: Width 3000 gives 3000/1000/6 = 0.5.
                            nd_row_foot.Add(d2s(wall.Width / 1000.0 / 6));
                            nd_row_foot.Add("Ja");
                            nd_row_foot.Add(d2s(nd.resist_EQ.eps_D));
                            nd_row_foot.Add(d2s(nd.resist_EQ.eps_R));
                            nd_row_foot.Add(d2s(0.0001));
                            // ε_max is fixed at 0.0001, so the ratio equals eps_R × 10000: eps_R
                            // 0.00005 gives 0.5.
                            nd_row_foot.Add(d2s(nd.resist_EQ.eps_R / 0.0001));

                            walls_data_foot.Add(nd_row_foot);
                        }
                        else
                        {
                            if (!nd.resist_EQ.eps_R_simple)
                                nd_row_foot.Add(wall.NameText);
                            else
                                nd_row_foot.Add(wall.NameText + "*");

                            nd_row_foot.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_foot.Add(d2s(nd.resist_EQ.excentricityFoot));
                            nd_row_foot.Add(d2s(wall.Width / 1000.0 / 6));
                            nd_row_foot.Add("Nein");
                            // The four dashes keep this row at nine cells, matching the nine
                            // columns.
                            nd_row_foot.Add("-");
                            nd_row_foot.Add("-");
                            nd_row_foot.Add("-");
                            nd_row_foot.Add("-");

                            walls_data_foot.Add(nd_row_foot);
                        }
                    }
                }

                AddTableCaption("Randdehnungsnachweis am Wandfuß");
                reportGeneration.TableReport randdehnungFoot = new reportGeneration.TableReport();
                randdehnungFoot.SetData(walls_data_foot, "tableStyleGrayWhiteBorderUnitRow", cols_foot);
                randdehnungFoot.CreateTable();
                AddSubreport(randdehnungFoot);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors FillRanddehnungFoot with the mid-height fields eps_D_middle, eps_R_middle,
        /// eps_R_middle_simple and excentricityMiddle. The same 0.0001 limit and width/6 column
        /// apply.
        /// </summary>
        private void FillRanddehnungMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_middle = new List<reportGeneration.ColDesc>();
                List<List<object>> walls_data_middle = new List<List<object>>();

                // fill columns with description parts
                cols_middle.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols_middle.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                cols_middle.Add(new reportGeneration.ColDesc(237, "e{_m_}", "[m]", 2, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "l{_w_} / 6", "[m]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "Nachw. erf.", "[-]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "ε{_d_}", "[-]", 5, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "ε{_r_}", "[-]", 6, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "ε{_max_}", "[-]", 7, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));


                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_middle = new List<object>();

                        // A NaN eps_D_middle gives the "Nein" row with dashes. Any other value,
                        // including an infinite one, takes the "Ja" branch.
                        if (!double.IsNaN(nd.resist_EQ.eps_D_middle))
                        {
                            if (!nd.resist_EQ.eps_R_middle_simple)
                                nd_row_middle.Add(wall.NameText);
                            else
                                nd_row_middle.Add(wall.NameText + "*");

                            nd_row_middle.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_middle.Add(d2s(nd.resist_EQ.excentricityMiddle));
                            nd_row_middle.Add(d2s(wall.Width / 1000.0 / 6));
                            nd_row_middle.Add("Ja");
                            nd_row_middle.Add(d2s(nd.resist_EQ.eps_D_middle));
                            nd_row_middle.Add(d2s(nd.resist_EQ.eps_R_middle));
                            nd_row_middle.Add(d2s(0.0001));
                            // eps_R_middle 0.00012 gives 1.2, a ratio above 1.
                            nd_row_middle.Add(d2s(nd.resist_EQ.eps_R_middle / 0.0001));

                            walls_data_middle.Add(nd_row_middle);
                        }
                        else
                        {
                            if (!nd.resist_EQ.eps_R_middle_simple)
                                nd_row_middle.Add(wall.NameText);
                            else
                                nd_row_middle.Add(wall.NameText + "*");

                            nd_row_middle.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_middle.Add(d2s(nd.resist_EQ.excentricityMiddle));
                            nd_row_middle.Add(d2s(wall.Width / 1000.0 / 6));
                            nd_row_middle.Add("Nein");
                            nd_row_middle.Add("-");
                            nd_row_middle.Add("-");
                            nd_row_middle.Add("-");
                            nd_row_middle.Add("-");

                            walls_data_middle.Add(nd_row_middle);
                        }
                    }
                }

                AddTableCaption("Randdehnungsnachweis in Wandmitte");
                reportGeneration.TableReport randdehnungMiddle = new reportGeneration.TableReport();
                randdehnungMiddle.SetData(walls_data_middle, "tableStyleGrayWhiteBorderUnitRow", cols_middle);
                randdehnungMiddle.CreateTable();
                AddSubreport(randdehnungMiddle);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Joint-failure table at mid-height. Only walls that pass the height-over-length test
        /// again appear, and the floor supplies the wall height h_w.
        /// </summary>
        private void FillFugenversagen(DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls, Floor f)
        {
            try
            {
                // columns part
                List<reportGeneration.ColDesc> cols_middle = new List<reportGeneration.ColDesc>();
                List<List<object>> walls_data_middle = new List<List<object>>();

                // fill columns with description parts
                cols_middle.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols_middle.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                cols_middle.Add(new reportGeneration.ColDesc(237, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // h_u and l_u use the format "{0:f0}", so no decimals are shown. Their values come
                // straight from the material, not through d2s.
                cols_middle.Add(new reportGeneration.ColDesc(237, "h{_u_}", "[mm]", 3, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "l{_u_}", "[mm]", 4, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "h{_w_}", "[mm]", 5, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "V{_Rd_}", "[kN]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(237, "V{_Ed_}", "[kN]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols_middle.Add(new reportGeneration.ColDesc(240, "V{_Ed_}/V{_Rd_}", "[-]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));



                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN mat))
                    {
                        MType actual_material = wall.Material;
                        DIN_EN_CompSpecifics_Wall nd = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wall.NormVals;

                        List<object> nd_row_middle = new List<object>();

                        // Same test as the scan in FillEvidenceEQ but without the ElementMasonry
                        // check. Once the table is built, any supporting common-masonry wall with
                        // unmortared butt joints and element height above length gets a row.
                        if (!((MaterialCommonMasonryDIN_EN)actual_material).ButtJointMortared && (Convert.ToDouble(((MType)actual_material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)actual_material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge])))
                        {
                            nd_row_middle.Add(wall.NameText);
                            nd_row_middle.Add(Basics.GetMaterialColor(opts.wallColors, actual_material.Id));
                            nd_row_middle.Add(d2s(((DIN_EN_CompSpecifics_Wall)wall.CalcVals).stress_EQ.NormalForceMiddle));
                            // The raw property objects from the material indexer fill the h_u and
                            // l_u cells, without conversion.
                            nd_row_middle.Add(((MType)actual_material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
                            nd_row_middle.Add(((MType)actual_material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
                            // h_w is f.Height × 10: a Height of 275 shows as 2750 in the [mm]
                            // column.
                            nd_row_middle.Add(f.Height * 10);
                            nd_row_middle.Add(d2s(((DIN_EN_CompSpecifics_Wall)wall.CalcVals).resist_EQ.V_Rdlt_NA23_Middle));
                            nd_row_middle.Add(d2s(((DIN_EN_CompSpecifics_Wall)wall.CalcVals).stress_EQ.ShearForceMiddle));
                            // Utilisation V_Ed over V_Rdlt_NA23_Middle: 30 over 60 gives 0.5, and
                            // a zero resistance prints "n. def.".
                            nd_row_middle.Add(d2s((((DIN_EN_CompSpecifics_Wall)wall.CalcVals).stress_EQ.ShearForceMiddle / ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).resist_EQ.V_Rdlt_NA23_Middle)));

                            walls_data_middle.Add(nd_row_middle);
                        }
                    }
                }

                // The caption is added after the loop, so a throw in the row loop suppresses the
                // whole table.
                AddTableCaption("Nachweis des Fugenversagens durch Klaffen der Lagerfugen in Wandmitte");
                reportGeneration.TableReport FugeFail = new reportGeneration.TableReport();
                FugeFail.SetData(walls_data_middle, "tableStyleGrayWhiteBorderUnitRow", cols_middle);
                FugeFail.CreateTable();
                AddSubreport(FugeFail);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true and the container
            // exists. The call then always passes on to base.Dispose with the same flag.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_EQ_DIN_EN_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Evidence_EQ_DIN_EN_2D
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
