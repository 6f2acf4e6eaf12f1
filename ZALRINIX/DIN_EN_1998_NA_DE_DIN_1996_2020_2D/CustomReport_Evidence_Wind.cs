/*
 * Builds the wind-evidence section of an A4 report for the masonry walls of one floor.
 * FillEvidenceWind chooses one wall or all walls of the floor, then scans their materials to set
 * note flags. It calls the table builders in a fixed order: normal force at the foot, shear at the
 * foot, normal force at mid-height, edge strain at the foot, and, when flagged, joint failure. A
 * legend that matches the resistance method comes last. Each builder picks column descriptors from
 * CombinedLoad and ResistenceMethod, fills one row per supporting common-masonry wall from the
 * results already stored in the wall's CalcVals or NormVals, and adds the rows as a subreport. d2s
 * turns NaN and infinite results into the Not_defined text.
 */
using System;

namespace ZALRINIX {
#nullable enable
    /// <summary>
    /// Derives from reportGeneration.ReportDinA4. All content of the section comes from the
    /// inherited AddText, AddTableCaption, AddSubreport and AddFootnote calls, made in the order
    /// the Fill methods issue them.
    /// </summary>
    public class CustomReport_Evidence_Wind : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs InitializeComponent so that Detail, TopMargin and BottomMargin are registered in
        /// Bands before any Fill method adds content.
        /// </summary>
        public CustomReport_Evidence_Wind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns a computed value into a table cell. A finite double comes back unchanged as a
        /// boxed double, while NaN and both infinities become the Not_defined text, so a cell holds
        /// either a number or that string. Every ratio in the tables passes through here, so a zero
        /// resistance does not print a number. For example, 50 / 0 gives +Infinity and 0 / 0 gives
        /// NaN, and both show as Not_defined.
        /// </summary>
        private object d2s(double d)
        {
            if (double.IsNaN(d))
                return ZALRINIX.Properties.ReportContent.Not_defined;
            // Positive and negative infinity are tested together here, so an overflowing division
            // in either direction prints the same text.
            if (double.IsInfinity(d))
                return ZALRINIX.Properties.ReportContent.Not_defined;
            // Zero and negative values are not filtered; only NaN and infinity are replaced.
            return d;
        }

        /// <summary>
        /// Writes the wind evidence for floor f. The note flags gathered from the walls' materials
        /// decide three things: whether the shear table stars its V_Rdlt heading, which footnotes
        /// it adds, and whether the joint-failure table appears at all. The legend text then
        /// depends on norm.Globals.ResistenceMethod, and Gamma_M_Wind is formatted into it.
        /// </summary>
        public void FillEvidenceWind(Building building, Floor f, int wallId, Options opts, DIN_EN_1998_NA_DE_basics norm)
        {
            // A failure in this method adds its message and ends the section, so a broken section
            // never stops the rest of the report. Each Fill method has its own catch, so a failure
            // there skips only the rest of that one table, whose place shows the message.
            try
            {
                // The capacity is set to the floor's wall count, which is the most the list can
                // ever hold. If f or f.walls is null, a NullReferenceException is thrown here and
                // caught at the end of the method.
                System.Collections.Generic.List<Wall> list = new System.Collections.Generic.List<Wall>(f.walls.Count);
                // A wallId of -1 or less reports every wall of the floor in floor order. Any other
                // value must be a valid index into f.walls. Otherwise the exception is caught
                // below and only its message is added.
                if (wallId > -1)
                    list.Add(f.walls[wallId]);
                else
                    foreach (Wall w in f.walls)
                        list.Add(w);

                // Each flag turns true when at least one listed wall passes its test and then
                // stays true for the rest of the loop. A single matching wall therefore switches
                // the note on for the whole table, not just for that wall's row.
                bool addMauerwerkNote, addThinJointsNote, noteLicencedProduct;
                addMauerwerkNote = false;
                addThinJointsNote = false;
                noteLicencedProduct = false;
                // The scan covers every listed wall, including ones that are not supporting. The
                // tables themselves give rows only to supporting walls, so a note can be triggered
                // by a wall that has no row.
                foreach (Wall w in list)
                {
                    // Any licenced-masonry wall makes FillShearForceFoot add LicencedProductNote
                    // after its table. Rows need MaterialCommonMasonryDIN_EN, so this wall gets a
                    // row only if its material is also of that type.
                    if (w.Material is MaterialLicencedMasonryDIN_EN)
                        noteLicencedProduct = true;
                    // Only element masonry is checked for the two joint notes. Other common
                    // masonry leaves both flags as they were.
                    if (w.Material is MaterialCommonMasonryDIN_EN
                        && ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry)
                    {
                        // Dünnfugigkeit beim Nachweis Normaldruckfestigkeit
                        if (((MaterialCommonMasonryDIN_EN)w.Material).Mortar == "DM"
                            && Convert.ToDouble(((MType)w.Material)[Properties.Text_Common.MaterialProperty_Ueberbindemass]) < 0.4)
                        {
                            addThinJointsNote = true;
                        }

                        // Dünnlagigkeit nach DIN 1996-1-1:2012-10, 7.4.2.4(5)
                        if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared
                            && Convert.ToDouble(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe])
                                > Convert.ToDouble(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            // This flag is set when butt joints are not mortared and Elementhoehe
                            // is strictly greater than Elementlaenge, for example 500 against 250.
                            // Equal values leave it false. FillFugenversagen applies the same
                            // two-part test to choose its rows.
                            addMauerwerkNote = true;
                        }
                    }
                }
                // Under dA2021_1 both joint flags are cleared after the scan, whatever the
                // materials. That method therefore never gets the element masonry footnote or the
                // joint-failure table.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1)
                {
                    // Clearing the flags here, after the loop, is what makes the override win.
                    // Setting them before the loop would let the scan turn them back on.
                    addThinJointsNote = false;
                    addMauerwerkNote = false;
                }

                // The tables are added in the order of these calls. addThinJointsNote is the value
                // FillShearForceFoot receives as its elementMauerwerkNote parameter, and
                // noteLicencedProduct becomes licProduct.
                FillNormalForceFoot(norm, opts, list);
                FillShearForceFoot(norm, addThinJointsNote, noteLicencedProduct, opts, list);
                FillNormalForceMiddle(norm, opts, list);
                FillRanddehnungFoot(norm, opts, list);
                if (addMauerwerkNote)
                {
                    // FillFugenversagen also receives f, because its h_w column is derived from
                    // the storey height.
                    FillFugenversagen(norm, opts, list, f);
                }

                // Legende
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                {
                    // The legend resource is chosen by method, and string.Format puts Gamma_M_Wind
                    // into its placeholder. A method that matches none of the three branches adds
                    // no legend at all.
                    AddText(string.Format(Properties.ReportContent.Evidence_DIN_EN_1996_1_1_NA_NCI_6_1_6_2,
                        norm.Globals.Gamma_M_Wind));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                {
                    AddText(string.Format(Properties.ReportContent.Evidence_DIN_EN_1996_1_1_NA_NCI_Annex_K,
                        norm.Globals.Gamma_M_Wind));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1)
                {
                    AddText(string.Format(Properties.ReportContent.Evidence_6_1_6_2, norm.Globals.Gamma_M_Wind));
                }
                // The combined-load note follows the legend whenever CombinedLoad is set, whatever
                // the method.
                if (norm.Globals.CombinedLoad)
                    AddText(Properties.ReportContent.Combined_load);
            }
            catch (Exception ex)
            {
                // Only the exception message is added. Tables and text added before the failure
                // stay in the report.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Builds the foot normal-force table from each wall's lcnf load case. The layout is chosen
        /// from CombinedLoad and ResistenceMethod, and dA2021_1 and dA2024 share one layout. The
        /// row code below repeats the same branch tests, so each row supplies its cells in the
        /// order of the matching descriptors. If the method matches none of the branches, only the
        /// two leading columns are described and no rows are added.
        /// </summary>
        private void FillNormalForceFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, System.Collections.Generic.List<Wall> walls)
        {
            try
            {
                // tabdesc holds one descriptor per column, and tabDaten holds one list of cells
                // per wall. The two are handed to TableReport together, and the row code keeps
                // each row's length and order in step with tabdesc.
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                // Every table starts with the wall name, left aligned at index 0, and an untitled
                // colour cell at index 1. The fourth constructor argument counts 0, 1, 2 and so
                // on, in step with the position of each cell in a row list.
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                // Without combined load the table shows one in-plane eccentricity and its
                // reduction factor. With combined load the layout adds the perpendicular
                // eccentricity and factor, plus the combined factor under dA2021_1 and dA2024.
                if (!norm.Globals.CombinedLoad)
                {
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1
                        || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                    {
                        // Data columns run from index 2 to index 10: load case, three forces,
                        // e_u,||, Φ_u,||, f_d, N_Rd and the ratio.
                        tabdesc.Add(new reportGeneration.ColDesc(190, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                            2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // Eccentricity and reduction factors use DefaultPrecise, while forces and
                        // strengths use DefaultDouble.
                        tabdesc.Add(new reportGeneration.ColDesc(184, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "f{_d_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "N{_Rd_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(184, "N{_Ed_}/N{_Rd_}", "[-]", 10, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                    {
                        // dR1 inserts λ_v between the eccentricity and Φ_i, so the indices run
                        // from 2 to 11.
                        tabdesc.Add(new reportGeneration.ColDesc(168, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                            2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "λ{_v_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "Φ{_i_}", "[-]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "f{_d_}", "[kN/m²]", 9, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "N{_Rd_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(166, "N{_Ed_}/N{_Rd_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1
                        || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                    {
                        // This is the combined layout for dA2021_1 and dA2024, with indices 2 to
                        // 13. Φ_u,komb at index 10 is the product of the two factors shown before
                        // it, which the row code computes itself.
                        tabdesc.Add(new reportGeneration.ColDesc(144, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                            2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "e{_u,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_u,senk_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_u,komb_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                    {
                        // The combined dR1 layout has neither e_u,|| nor Φ_u,komb. λ_v takes index
                        // 6 and the indices run from 2 to 12.
                        tabdesc.Add(new reportGeneration.ColDesc(152, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                            2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "λ{_v_}", "[-]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "e{_u,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "Φ{_u,senk_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "f{_d_}", "[kN/m²]", 10, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Ed_}/N{_Rd_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }

                // Walls that are not supporting, or whose material is not
                // MaterialCommonMasonryDIN_EN, get no row. An empty list, or a floor made only of
                // such walls, still produces the caption and a table with no data rows.
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        // CalcVals and NormVals are cast directly. A wall that carries results of
                        // another type throws InvalidCastException. Because the caption is added
                        // only after this loop, the catch then leaves just the message, with no
                        // caption and no table.
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                        BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData normWall = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();
                        if (!norm.Globals.CombinedLoad)
                        {
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1
                                || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                            {
                                tabLine.Add(w.NameText);
                                tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // The load-case cell is the 1-based position of lcnf in the wall's
                                // LoadCases list, so index 0 shows as 1. If lcnf is not in that
                                // list, IndexOf returns -1 and the cell shows 0.
                                tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnf) + 1);
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.ShearForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.MomentumFoot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.excentricityFoot));
                                // phi_i_Foot fills the column headed Φ_u,||.
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_i_Foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.f_d_foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                // The utilisation is computed here rather than read from the
                                // results: 120 kN over 400 kN gives 0.3. A zero MaxNormalForceFoot
                                // gives an infinite or NaN quotient, which d2s prints as
                                // Not_defined.
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot / compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabDaten.Add(tabLine);

                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                            {
                                tabLine.Add(w.NameText);
                                tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnf) + 1);
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.ShearForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.MomentumFoot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.excentricityFoot));
                                // λ_v is read from the same lcnf resistances and sits between the
                                // eccentricity and Φ_i, matching the dR1 header.
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.lambda_v));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_i_Foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.f_d_foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot / compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabDaten.Add(tabLine);
                            }
                        }
                        else
                        {
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1
                                || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                            {
                                tabLine.Add(w.NameText);
                                tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnf) + 1);
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.ShearForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.MomentumFoot));
                                // h_ef is an extra eccentricity added to RegularExcFoot in the
                                // e_u,senk cell. It is nonzero only for dA2021_1, where it equals
                                // h_k / 450. For dA2024 it stays 0.
                                double h_ef = 0;
                                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1)
                                    h_ef = compieWall.h_k / 450.0;

                                tabLine.Add(d2s(compieWall.lcnf.Resistances.excentricityFoot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_i_Foot));
                                // The e_u,senk cell is the larger of RegularExcFoot / 1000 + h_ef
                                // and 5 % of Width / 1000. With RegularExcFoot 10, Width 240 and
                                // h_ef 0, this gives max(0.010, 0.012) = 0.012. Under dA2021_1
                                // with h_k 2.7, h_ef is 0.006, so the first term becomes 0.016 and
                                // wins. The value is computed for display only.
                                tabLine.Add(d2s(Math.Max(normWall.RegularExcFoot / 1000.0 + h_ef , 0.05 * (w.Width / 1000.0))));
                                // phi_senkr fills Φ_u,senk and is also the first factor of the
                                // next cell.
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_senkr));
                                // Φ_u,komb is formed here as phi_senkr × phi_i_Foot, for example
                                // 0.9 × 0.8 = 0.72. It is not read from the stored results.
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_senkr * compieWall.lcnf.Resistances.phi_i_Foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.f_d_foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot / compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabDaten.Add(tabLine);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                            {
                                tabLine.Add(w.NameText);
                                tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnf) + 1);
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.ShearForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.MomentumFoot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.lambda_v));
                                // In the dR1 branch h_ef stays 0, so the e_u,senk cell reduces to
                                // max(RegularExcFoot / 1000, 0.05 × Width / 1000).
                                double h_ef = 0;
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_i_Foot));
                                tabLine.Add(d2s(Math.Max(normWall.RegularExcFoot / 1000.0 + h_ef, 0.05 * (w.Width / 1000.0))));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.phi_senkr));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.f_d_foot));
                                tabLine.Add(d2s(compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabLine.Add(d2s(compieWall.lcnf.RatedVals.NormalForceFoot / compieWall.lcnf.Resistances.MaxNormalForceFoot));
                                tabDaten.Add(tabLine);
                            }
                        }

                    }
                }

                // Every table method here ends with the same sequence: the caption, then a
                // TableReport given the rows, the style name and the descriptors, then CreateTable
                // after SetData, and finally AddSubreport.
                AddTableCaption(Properties.ReportContent.Evidence_NormalForce_WallBase_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Builds the foot shear table from each wall's lcsf load case, with a separate layout per
        /// method and no dependence on CombinedLoad. elementMauerwerkNote stars the V_Rdlt heading
        /// in the dA2024 and dR1 layouts and adds Element_masonry_note as a footnote. licProduct
        /// adds the licenced product note as plain text after the table.
        /// </summary>
        private void FillShearForceFoot(DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, Options opts, System.Collections.Generic.List<Wall> walls)
        {
            try
            {
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1)
                {
                    // dA2021_1 shows f_vk next to f_vlt1, f_vlt2 and f_vd, and uses l_c and V_Rd.
                    // It has no starred heading. FillEvidenceWind clears the flag for this method,
                    // so the footnote does not appear either.
                    tabdesc.Add(new reportGeneration.ColDesc(152, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                        2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vk_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vd_}", "[kN/m²]", 9, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "l{_c_}", "[m]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}/V{_Rd_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                {
                    // dA2024 puts the eccentricity, factor c and l_cal | l_c after f_vd, before
                    // V_Rdlt. The indices run from 2 to 13.
                    tabdesc.Add(new reportGeneration.ColDesc(144, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                        2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "f{_vd_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_u,||_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "c", "[-]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "l{_cal_} | l{_c_}", "[m]", 11, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    if (elementMauerwerkNote)
                    {
                        // The star changes only the heading text. The cells come from
                        // MaxShearForceFoot either way.
                        tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Rdlt_}*", "[kN]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Rdlt_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Ed_}/V{_Rdlt_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                {
                    // dR1 places c and λ_v before l_cal | l_c and has no f_vd or eccentricity
                    // column. The indices run from 2 to 12.
                    tabdesc.Add(new reportGeneration.ColDesc(152, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                        2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "c", "[-]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "λ{_v_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(151, "l{_cal_} | l{_c_}", "[m]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    if (elementMauerwerkNote)
                    {
                        tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Rdlt_}*", "[kN]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Rdlt_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }

                    tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}/V{_Rdlt_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                // Rows follow the same supporting and material filter as the normal-force table.
                // The casting rules are the same too.
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();

                        if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2021_1)
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // Shear rows number lcsf, the shear load case, in the same 1-based
                            // way. lcsf is a separate object from lcnf, so one wall may show
                            // different load-case numbers in different tables.
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcsf) + 1);
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.NormalForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.MomentumFoot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt1_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt2_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vk_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vd_Foot));
                            // Under dA2021_1 the l_c column reads l_c_lin_Foot. dA2024 and dR1
                            // fill their l_cal | l_c column from factor_l_cal_Foot.
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.l_c_lin_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.MaxShearForceFoot));
                            // The ratio is V_Ed / V_Rd: 30 kN over 60 kN gives 0.5, and a zero
                            // resistance shows as Not_defined.
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot / compieWall.lcsf.Resistances.MaxShearForceFoot));
                            tabDaten.Add(tabLine);
                        }
                        else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024)
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcsf) + 1);
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.NormalForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.MomentumFoot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt1_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt2_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vd_Foot));
                            // In the dA2024 row the eccentricity comes from lcsf, not lcnf, so it
                            // can differ from the value in the normal-force table.
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.excentricityFoot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.factor_c));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.factor_l_cal_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.MaxShearForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot / compieWall.lcsf.Resistances.MaxShearForceFoot));
                            tabDaten.Add(tabLine);
                        }
                        else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dR1)
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcsf) + 1);
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.NormalForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.MomentumFoot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt1_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.f_vlt2_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.factor_c));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.lambda_v));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.factor_l_cal_Foot));
                            tabLine.Add(d2s(compieWall.lcsf.Resistances.MaxShearForceFoot));
                            tabLine.Add(d2s(compieWall.lcsf.RatedVals.ShearForceFoot / compieWall.lcsf.Resistances.MaxShearForceFoot));
                            // If the method matches none of the three branches, the row list is
                            // built but never added, so the table stays empty.
                            tabDaten.Add(tabLine);
                        }
                    }
                }
                AddTableCaption(Properties.ReportContent.Evidence_ShearForce_WallBase_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
                // The footnote and then the licence text are added after the subreport, each only
                // when its flag is set. Neither is added if the code above threw first.
                if (elementMauerwerkNote)
                {
                    AddFootnote(Properties.ReportContent.Element_masonry_note);
                }
                if (licProduct)
                {
                    AddText(Properties.Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Builds the mid-height normal-force table from each wall's lcnfm load case, using the
        /// Middle forces and resistances. The method does not affect the layout. Both layouts have
        /// twelve data columns and differ only at indices 6 and 7: h_ef and e_m,init,senk without
        /// combined load, e_m,|| and Φ_m,|| with it.
        /// </summary>
        private void FillNormalForceMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, System.Collections.Generic.List<Wall> walls)
        {
            try
            {
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                if (!norm.Globals.CombinedLoad)
                {
                    // Without combined load, indices 2 to 13 hold the load case, three forces,
                    // h_ef, three eccentricities, Φ_m,senk, f_d, N_Rd and the ratio.
                    tabdesc.Add(new reportGeneration.ColDesc(144, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                        2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "h{_ef_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_m,init,senk_}", "[m]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_m,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_mk,senk_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_m,senk_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_} / N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                {
                    tabdesc.Add(new reportGeneration.ColDesc(144, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                        2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_m,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_m,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_m,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "e{_mk,senk_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "Φ{_m,senk_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    tabdesc.Add(new reportGeneration.ColDesc(138, "N{_Ed_} / N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                // Same filter and cast as the other tables. A missing lcnfm throws when its
                // members are read, and that ends this table only.
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();
                        if (!norm.Globals.CombinedLoad)
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // lcnfm is numbered by its 1-based position in the regular LoadCases
                            // list, and shows 0 when absent.
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnfm) + 1);
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.NormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.ShearForceMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.MomentumMiddle));
                            // h_k fills the h_ef column without any scaling.
                            tabLine.Add(d2s(compieWall.h_k));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.e_init));
                            // The e_m,senk cell shows e_m minus e_init. With e_m 0.025 and e_init
                            // 0.008 it reads 0.017. e_init itself has its own column just before.
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.e_m - compieWall.lcnfm.Resistances.e_init));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.e_mk));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.phi_m));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.f_d_middle));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.MaxNormalForceMiddle));
                            // The utilisation is computed as NormalForceMiddle /
                            // MaxNormalForceMiddle, for example 90 kN over 300 kN gives 0.3.
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.NormalForceMiddle / compieWall.lcnfm.Resistances.MaxNormalForceMiddle));
                            tabDaten.Add(tabLine);
                        }
                        else
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcnfm) + 1);
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.NormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.ShearForceMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.MomentumMiddle));
                            // In the combined layout the in-plane eccentricity and Φ_i at
                            // mid-height take indices 6 and 7, in place of h_k and e_init.
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.excentricityMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.phi_i_Middle));
                            // The cell at index 8 still shows e_m − e_init, even though e_init has
                            // no column of its own in this layout.
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.e_m - compieWall.lcnfm.Resistances.e_init));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.e_mk));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.phi_m));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.f_d_middle));
                            tabLine.Add(d2s(compieWall.lcnfm.Resistances.MaxNormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcnfm.RatedVals.NormalForceMiddle / compieWall.lcnfm.Resistances.MaxNormalForceMiddle));
                            tabDaten.Add(tabLine);
                        }
                    }
                }
                // The caption and table are added only after all rows are built. A failure in any
                // row leaves neither of them, only the message.
                AddTableCaption(Properties.ReportContent.Evidence_NormalForce_WallMiddle_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Builds the foot edge-strain table from each wall's rare load case lces. Whether the
        /// strain check applies is read from eps_D. A NaN eps_D gives a row marked No, with dashes
        /// in the four strain cells. Any other value gives a row marked Yes, with eps_D, eps_R, the
        /// fixed limit and their ratio. The layout does not depend on CombinedLoad or on the
        /// method.
        /// </summary>
        private void FillRanddehnungFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, System.Collections.Generic.List<Wall> walls)
        {
            try
            {
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                tabdesc.Add(new reportGeneration.ColDesc(152, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                    2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // Unlike the other tables, the eccentricity here uses DefaultDouble, and the
                // strains use DefaultVeryPrecise.
                tabdesc.Add(new reportGeneration.ColDesc(151, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "l{_w_} / 6", "[m]", 7, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, Properties.ReportContent.EvidenceNeeded, "[-]", 8, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "ε{_d_}", "[-]", 9, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "ε{_r_}", "[-]", 10, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "ε{_max_}", "[-]", 11, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(151, "ε{_r_} / ε{_max_}", "[-]", 12, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // This flag is set when any row's eps_R_simple is true. Such rows get a * after
                // the wall name, and the flag adds the simplified Young's modulus footnote once,
                // after the table.
                bool simpleYMod = false;
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();
                        // NaN in eps_D is the only test for showing the check. An infinite eps_D
                        // still takes this branch, and d2s prints it as Not_defined.
                        if (!double.IsNaN(compieWall.lces.Resistances.eps_D))
                        {
                            if (!compieWall.lces.Resistances.eps_R_simple)
                            {
                                tabLine.Add(w.NameText);
                            }
                            else
                            {
                                // The star is appended to NameText here and in the No branch
                                // alike, so a row without the check can still carry it and trigger
                                // the footnote.
                                tabLine.Add(w.NameText + "*");
                                simpleYMod = true;
                            }
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // Rare load cases are numbered after the regular ones. With 6 entries
                            // in LoadCases and lces at index 1 of LoadCasesRare, the cell shows 1
                            // + 1 + 6 = 8. If lces is missing from LoadCasesRare, IndexOf returns
                            // -1 and the cell equals the regular count, 6.
                            tabLine.Add(compieWall.LoadCasesRare.LoadCases.IndexOf(compieWall.lces) + 1 + compieWall.LoadCases.LoadCases.Count);
                            tabLine.Add(d2s(compieWall.lces.RatedVals.NormalForceFoot));
                            tabLine.Add(d2s(compieWall.lces.RatedVals.ShearForceFoot));
                            tabLine.Add(d2s(compieWall.lces.RatedVals.MomentumFoot));
                            tabLine.Add(d2s(compieWall.lces.Resistances.excentricityFoot));
                            // The l_w / 6 cell is w.Length / 100 / 6, added as a plain double
                            // without d2s. A Length of 600 gives 600 / 100 / 6 = 1.0.
                            tabLine.Add(w.Length / 100.0 / 6.0);
                            tabLine.Add(Properties.ReportContent.Yes);
                            tabLine.Add(d2s(compieWall.lces.Resistances.eps_D));
                            tabLine.Add(d2s(compieWall.lces.Resistances.eps_R));
                            // The ε_max cell is the fixed 0.0001 that the ratio below also divides
                            // by. If one changes, the other must change with it, or the row no
                            // longer agrees with itself.
                            tabLine.Add(0.0001);
                            // ε_r / ε_max: an eps_R of 0.00005 gives 0.5 and 0.00012 gives 1.2. A
                            // NaN eps_R prints as Not_defined.
                            tabLine.Add(d2s(compieWall.lces.Resistances.eps_R / 0.0001));
                            tabDaten.Add(tabLine);
                        }
                        else
                        {
                            if (!compieWall.lces.Resistances.eps_R_simple)
                            {
                                tabLine.Add(w.NameText);
                            }
                            else
                            {
                                tabLine.Add(w.NameText + "*");
                                simpleYMod = true;
                            }
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCasesRare.LoadCases.IndexOf(compieWall.lces) + 1 + compieWall.LoadCases.LoadCases.Count);
                            tabLine.Add(d2s(compieWall.lces.RatedVals.NormalForceFoot));
                            tabLine.Add(d2s(compieWall.lces.RatedVals.ShearForceFoot));
                            tabLine.Add(d2s(compieWall.lces.RatedVals.MomentumFoot));
                            tabLine.Add(d2s(compieWall.lces.Resistances.excentricityFoot));
                            tabLine.Add(w.Length / 100.0 / 6.0);
                            tabLine.Add(Properties.ReportContent.No);
                            // The four strain columns get the string "-", so the row keeps the
                            // full column count of the header.
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabDaten.Add(tabLine);
                        }
                    }
                }
                // The footnote is added after the subreport, so it follows the table it explains.
                AddTableCaption(Properties.ReportContent.Evidence_EdgeStrain_WallBase_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
                if (simpleYMod)
                {
                    AddFootnote(Properties.ReportContent.Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        private void FillRanddehnungMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, System.Collections.Generic.List<Wall> walls)
        {
            try
            {
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                tabdesc.Add(new reportGeneration.ColDesc(139, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                    2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "l{_w_} / 6", "[m]", 7, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(272, Properties.ReportContent.EvidenceNeeded, "[-]", 8, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "ε{_d_}", "[-]", 9, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "ε{_r_}", "[-]", 10, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "ε{_max_}", "[-]", 11, Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(139, "ε{_r_} / ε{_max_}", "[-]", 12, Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                bool simpleYMod = false;
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();
                        if (!double.IsNaN(compieWall.lcesm.Resistances.eps_D_middle))
                        {
                            if (!compieWall.lcesm.Resistances.eps_R_middle_simple)
                            {
                                tabLine.Add(w.NameText);
                            }
                            else
                            {
                                tabLine.Add(w.NameText + "*");
                                simpleYMod = true;
                            }
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCasesRare.LoadCases.IndexOf(compieWall.lcesm) + 1 + compieWall.LoadCases.LoadCases.Count);
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.NormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.ShearForceMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.MomentumMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.Resistances.excentricityMiddle));
                            tabLine.Add(w.Length / 100.0 / 6.0);
                            tabLine.Add(Properties.ReportContent.Yes);
                            tabLine.Add(d2s(compieWall.lcesm.Resistances.eps_D_middle));
                            tabLine.Add(d2s(compieWall.lcesm.Resistances.eps_R_middle));
                            tabLine.Add(0.0001);
                            tabLine.Add(d2s(compieWall.lcesm.Resistances.eps_R_middle / 0.0001));
                            tabDaten.Add(tabLine);
                        }
                        else
                        {
                            if (!compieWall.lcesm.Resistances.eps_R_middle_simple)
                            {
                                tabLine.Add(w.NameText);
                            }
                            else
                            {
                                tabLine.Add(w.NameText + "*");
                                simpleYMod = true;
                            }
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            tabLine.Add(compieWall.LoadCasesRare.LoadCases.IndexOf(compieWall.lcesm) + 1 + compieWall.LoadCases.LoadCases.Count);
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.NormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.ShearForceMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.RatedVals.MomentumMiddle));
                            tabLine.Add(d2s(compieWall.lcesm.Resistances.excentricityMiddle));
                            tabLine.Add(w.Length / 100.0 / 6.0);
                            tabLine.Add(Properties.ReportContent.No);
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabLine.Add("-");
                            tabDaten.Add(tabLine);
                        }
                    }
                }
                AddTableCaption(Properties.ReportContent.Evidence_EdgeStrain_WallMiddle_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
                if (simpleYMod)
                {
                    AddFootnote(Properties.ReportContent.Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Builds the joint-failure table from each wall's lcfuge load case, with the Middle forces
        /// and V_Rdlt_NA23_Middle as the resistance. Rows are chosen by the butt-joint and
        /// element-size test only, among supporting common-masonry walls. The layout is fixed, with
        /// nine data columns at indices 2 to 10.
        /// </summary>
        private void FillFugenversagen(DIN_EN_1998_NA_DE_basics norm, Options opts, System.Collections.Generic.List<Wall> walls, Floor f)
        {
            try
            {
                System.Collections.Generic.List<reportGeneration.ColDesc> tabdesc = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> tabDaten = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();
                tabdesc.Add(new reportGeneration.ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                tabdesc.Add(new reportGeneration.ColDesc(20, "", "", 1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                tabdesc.Add(new reportGeneration.ColDesc(190, Properties.LegendText.Lastdaten_LFK_val, "[-]",
                    2, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // Block height, block length and storey height use the f0 format, so they print as
                // whole millimetres: 249.6 shows as 250.
                tabdesc.Add(new reportGeneration.ColDesc(184, "h{_u_}", "[mm]", 6, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "l{_u_}", "[mm]", 7, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "h{_w_}", "[mm]", 8, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "V{_Rdlt_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                tabdesc.Add(new reportGeneration.ColDesc(184, "V{_Ed_}/V{_Rdlt_}", "[-]", 10, Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                    {
                        // This cast cannot fail, because the condition above has already checked
                        // the type with is.
                        MaterialCommonMasonryDIN_EN mcbw = (MaterialCommonMasonryDIN_EN)w.Material;
                        DIN_EN_CompSpecifics_Wall compieWall = (DIN_EN_CompSpecifics_Wall)w.CalcVals;

                        System.Collections.Generic.List<object> tabLine = new System.Collections.Generic.List<object>();
                        if (!mcbw.ButtJointMortared
                            && Convert.ToDouble(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe])
                                > Convert.ToDouble(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            tabLine.Add(w.NameText);
                            tabLine.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // lcfuge is looked up in the regular LoadCases list, not the rare one,
                            // so its number follows the same scheme as the normal-force and shear
                            // tables.
                            tabLine.Add(compieWall.LoadCases.LoadCases.IndexOf(compieWall.lcfuge) + 1);
                            tabLine.Add(d2s(compieWall.lcfuge.RatedVals.NormalForceMiddle));
                            tabLine.Add(d2s(compieWall.lcfuge.RatedVals.ShearForceMiddle));
                            tabLine.Add(d2s(compieWall.lcfuge.RatedVals.MomentumMiddle));
                            // The element height and length cells are the raw indexer values,
                            // neither converted nor passed through d2s. Only the comparison above
                            // converts them.
                            tabLine.Add(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
                            tabLine.Add(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
                            // Storey height is f.Height × 10 for the [mm] column, so a Height of
                            // 275 shows as 2750.
                            tabLine.Add(f.Height * 10);
                            tabLine.Add(d2s(compieWall.lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            // The ratio is V_Ed / V_Rdlt at mid-height: 40 kN over 80 kN gives
                            // 0.5, and a zero resistance prints Not_defined.
                            tabLine.Add(d2s(compieWall.lcfuge.RatedVals.ShearForceMiddle / compieWall.lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            tabDaten.Add(tabLine);
                        }
                    }
                }
                // The caption and table are added even when no wall passed the test, in which case
                // the table has no data rows.
                AddTableCaption(Properties.ReportContent.Evidence_JointFailureGapping_WallMiddle_DecisiveLoadCaseComb);
                reportGeneration.TableReport tab = new reportGeneration.TableReport();
                tab.SetData(tabDaten, "tableStyleGrayWhiteBorderUnitRow", tabdesc);
                tab.CreateTable();
                AddSubreport(tab);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }



        /// <summary>
        /// Disposes components only when called with disposing true and components is set.
        /// Base.Dispose then runs in every case, so the report's own resources are released as
        /// well.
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
        /// Applies the Detail band's settings from the class's resources and lets the band's own
        /// font take precedence over its style. It then registers Detail, TopMargin and
        /// BottomMargin as the report's bands and keeps Arial and Courier New out of PDF font
        /// embedding. BeginInit and EndInit bracket these changes so they take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.CustomReport_Evidence_Wind));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(Detail, "Detail");
            Detail.StylePriority.UseFont = false;
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin});
            ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
#nullable restore
        }
}
