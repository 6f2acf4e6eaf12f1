/*
 * Builds the wind-evidence section of a DIN A4 report for one floor of a 2D building model. It
 * turns per-wall calculation results into a series of tables built with DevExpress reporting.
 * FillEvidenceWind is the entry point: it takes one wall or all walls of the floor, scans their
 * materials to set note flags, calls the table builders in a fixed order and then appends notes on
 * the design basis. Each table builder fills a column list and a matching list of row lists from
 * supporting common-masonry walls and their governing load combination, then adds both to a
 * TableReport as a subreport. Numeric cells pass through d2s, so undefined values print as a
 * marker text. Each builder catches its own exceptions and writes the message where its table
 * would have gone.
 */
namespace ZALRINIX
{
    using System;
    using BuildingDIN_EN_1998_NA_DE_base;
    using DIN_EN_1998_NA_DE_basics;
    using ZALRINIX.Properties;
    using reportGeneration;

    /// <summary>
    /// Describes customized part of the report for the wind evidence / Beschreibt den spezifischen Teil des Berichts für die Windnachweise.
    /// </summary>
    public class CustomReport_Evidence_Wind : ReportDinA4
    {
        /// <summary>
        /// Container for designer components. Dispose releases it together with the report when it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hint: you can edit the report and its bands in the designer. To do so, Right Click -> Open -> Open in designer
        /// ----------------------------------------------------------------------------
        /// Notiz: Man kann den Bericht und seine Bänder im Bearbeiter bearbeiten. Dazu Rechtsklick -> Öffnen -> Im Bearbeiter öffnen
        /// </summary>
        public CustomReport_Evidence_Wind()
        {
            // Loads the Detail band settings from the class resources and registers the Detail,
            // TopMargin and BottomMargin bands. It also lists Arial and Courier New as fonts that
            // PDF export never embeds. The Fill methods add their content to this report after
            // construction.
            this.InitializeComponent();
        }

        /// <summary>
        /// Convert double value to string while solving special cases / Doublewert in String ungrechnen während spezielle Fälle geregelt werden.
        /// </summary>
        /// <param name="d">Value / Wert.</param>
        /// <returns>general String.</returns>
        private object d2s(double d)
        {
            // Replaces values that cannot be shown as numbers with a marker text, and returns
            // every other value as a boxed double so the column's numeric format still applies. A
            // utilisation such as 50 / 0 is +Infinity and 0 / 0 is NaN, and both return the
            // marker. A value of 0.42 returns the number 0.42.
            if (double.IsNaN(d))
            {
                return "n. def.";
            }
            else
            {
                // double.IsInfinity is true for both positive and negative infinity, so both signs
                // give the same marker as NaN.
                if (double.IsInfinity(d))
                {
                    return "n. def.";
                }
                else
                {
                    return d;
                }
            }
        }

        /// <summary>
        /// Generate the wind evidence data / Erzeuge die Daten der Windnachweise.
        /// </summary>
        /// <param name="building">Building / Gebäude.</param>
        /// <param name="f">The floor / Die Ebene.</param>
        /// <param name="wallId">The wall Id / Die Wand Id.</param>
        /// <param name="opts">The options / Die Optionen.</param>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        public void FillEvidenceWind(
            Structure_2D.Building building,
            Structure_2D.Floor f,
            int wallId,
            Structure_2D.Options opts,
            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm)
        {
            // Any exception ends the section with its message. The tables already added stay in
            // the report, and the notes are skipped.
            try
            {
                // The capacity is the floor's wall count, which is the most walls the list can
                // hold in either branch below.
                System.Collections.Generic.List<Structure_2D.Wall> xwalls = new System.Collections.Generic.List<Structure_2D.Wall>(f.walls.Count);
                // A wallId of 0 or more selects that one wall by its position in f.walls, so every
                // table in the section has at most one row. Any negative value takes all walls in
                // floor order. For example, wallId 2 reports only the third wall, and -1 reports
                // them all.
                if (wallId > -1)
                {
                    xwalls.Add(f.walls[wallId]);
                }
                else
                {
                    // Walls are copied into a separate list in floor order. Every table below
                    // iterates this list, so the rows of all tables follow the same wall order.
                    foreach (Structure_2D.Wall w in f.walls)
                    {
                        xwalls.Add(w);
                    }
                }

                // These three flags are collected over all selected walls before any table is
                // built. Each flag becomes true as soon as one wall meets its condition, and no
                // later wall sets it back to false.
                bool elementMauerwerk = false;
                bool bindemass = false;
                bool licProduct = false;
                // This scan checks every selected wall, including walls that the tables later skip
                // because they are not supporting. Such a wall can therefore still switch on a
                // note or the joint-failure table.
                foreach (Structure_2D.Wall wx in xwalls)
                {
                    // The licensed-product flag only adds a note text after the shear table. It
                    // has no effect on any column or on which tables are built.
                    if (wx.Material is MaterialLicencedMasonryDIN_EN)
                    {
                        licProduct = true;
                    }

                    // The next two checks only apply to common masonry marked as element masonry.
                    // The material is cast to MaterialCommonMasonryDIN_EN to read its mortar and
                    // butt-joint settings, and to Structure_2D.MType to read named properties
                    // through its indexer.
                    if (wx.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)wx.Material).ElementMasonry)
                    {
                        // Bindemaassnachweis notwendig / Bond Strength Evidence needed
                        if (((MaterialCommonMasonryDIN_EN)wx.Material).Mortar == "DM" &&
                            System.Convert.ToDouble(((Structure_2D.MType)wx.Material)[Text_Common.MaterialProperty_Ueberbindemass]) < 0.4)
                        {
                            bindemass = true;
                        }

                        // Set when butt joints are not mortared and the element height is greater
                        // than the element length, both converted to double. Height 500 and length
                        // 250 set the flag, but equal values do not. Because of &&, the two
                        // conversions only run for unmortared butt joints. This flag decides
                        // whether the joint-failure table is built.
                        if (!((MaterialCommonMasonryDIN_EN)wx.Material).ButtJointMortared &&
                            System.Convert.ToDouble(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementhoehe]) >
                            System.Convert.ToDouble(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            elementMauerwerk = true;
                        }
                    }
                }

                // In the simplified method both element-masonry outcomes are dropped. The shear
                // table gets no starred header or footnote, and the joint-failure table is not
                // built. The licensed-product flag is kept.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                {
                    // no Element masonry note needed
                    bindemass = false;
                    elementMauerwerk = false;
                }

                // Tables are appended in this order: normal force at the foot, shear at the foot,
                // normal force at mid-height, edge strain at the foot, then joint failure if it is
                // flagged. Each call has its own try/catch. If one table fails, its message takes
                // the place of that table and the following calls still run.
                this.FillNormalForceFoot(norm, opts, xwalls);
                // The overlap flag is passed as the shear table's asterisk flag. V_Rdlt then gets
                // its starred header and footnote only when some wall met the "DM" overlap
                // condition above.
                this.FillShearForceFoot(norm, bindemass, licProduct, opts, xwalls);
                this.FillNormalForceMiddle(norm, opts, xwalls);

                // The foot edge-strain table uses the rare load combinations rather than the
                // regular ones. Its LFK numbers therefore continue after the regular combination
                // count.
                this.FillRanddehnungFoot(norm, opts, xwalls);

                // Joint failure is only reported when some selected wall has unmortared butt
                // joints and elements taller than long. It never appears in the simplified method,
                // because that flag was cleared above.
                if (elementMauerwerk == true)
                {
                    this.FillFugenversagen(norm, opts, xwalls, f);
                }

                // One closing text names the design basis and appends norm.Globals.Gamma_M_Wind by
                // string concatenation, so the factor appears in its ToString form. If the method
                // matches none of the three branches, no basis text is written.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry)
                {
                    this.AddText("Nachweise nach DIN EN 1996-1-1/NA NCI zu Abschnitt 6.1 und 6.2 mit: ζ=0,85 und γ{_m_}=" + norm.Globals.Gamma_M_Wind);
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                {
                    this.AddText("Nachweise nach DIN EN 1996-1-1/NA NCI Anhang NA.K (informativ) mit: ζ=0,85 und γ{_m_}=" + norm.Globals.Gamma_M_Wind);
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                {
                    // The simplified text states only γ_m, without the ζ value given for the two
                    // DIN EN masonry methods.
                    this.AddText("Nachweise nach DIN EN 1996-1-1 Abschnitt 6.1 und 6.2 mit: γ{_m_}=" + norm.Globals.Gamma_M_Wind);
                }

                // This note does not depend on the resistance method. The same CombinedLoad flag
                // also switches both normal-force tables to their combined column sets.
                if (norm.Globals.CombinedLoad)
                {
                    this.AddText("Tragwiderstände N{_Rd_} unter kombinierter Beanspruchung nach DIN EN 1996-1-1/NA NCI zu 6.1.2.2(NA.iii)");
                }
            }
            catch (System.Exception ex)
            {
                // Only the exception message is written, with no exception type or stack trace.
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate Normalforce at wallbase Chapter / Erzeuge Kapitel zur Interpretation der Normalkraft am Wandfuß.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls in this current level / Die Wände in der aktualen Ebene.</param>
        private void FillNormalForceFoot(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls)
        {
            // Builds the foot normal-force table from each wall's governing combination cv.lcnf.
            // CombinedLoad and the resistance method select one of four layouts. DIN EN masonry
            // and the simplified method share a layout, and the enhanced buckling method has its
            // own. The fourth ColDesc argument is the cell index, so each row below must add cells
            // in exactly that order and number: 11 cells in the first layout, 14 in the others.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                // Each inner list is one table row. Rows are only added for walls that pass the
                // filter below, so a floor without supporting common masonry gives a table with no
                // rows.
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                // Every table in this file starts with the same two columns: the wall name,
                // left-aligned, and an unlabelled centred column 20 wide that receives the
                // material colour.
                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                // In every layout the widths add up to 1800. Here 118 + 20 + 8 × 185 + 182 = 1800,
                // and in the wider layouts 118 + 20 + 11 × 139 + 133 = 1800. Adding a column
                // without shrinking others changes that total.
                if (!norm.Globals.CombinedLoad)
                {
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry ||
                        norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                    {
                        cols.Add(new ColDesc(185, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // Eccentricities and reduction factors use DefaultPrecise, and forces,
                        // moments and strengths use DefaultDouble. LFK has no format because its
                        // cell holds an integer position.
                        cols.Add(new ColDesc(185, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "Φ{_u,||_}", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "f{_d_}", "[kN/m²]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(185, "N{_Rd_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                    {
                        cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // The enhanced buckling layout adds ψ, the head eccentricity e_o and the
                        // slenderness λ_v, and it labels the reduction factor Φ_i instead of
                        // Φ_u,||.
                        cols.Add(new ColDesc(139, "ψ", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "e{_o,||_}", "[m]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "e{_u,||_}", "[m]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "λ{_v_}", "[-]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_i_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry ||
                        norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                    {
                        cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_u,||_}", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // With combined loading the layout adds the perpendicular eccentricity and
                        // reduction factor and their product Φ_u,komb. The row code computes that
                        // product, because no stored field holds it.
                        cols.Add(new ColDesc(139, "e{_u,senk_}", "[m]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_u,senk_}", "[-]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_u,komb_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                    {
                        cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        // The combined enhanced layout has no e_o, e_u,|| or Φ_u,komb column. It
                        // shows ψ and λ_v before the parallel and perpendicular reduction values.
                        cols.Add(new ColDesc(139, "ψ", "[-]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "λ{_v_}", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_u,||_}", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "e{_u,senk_}", "[m]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "Φ{_u,senk_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        cols.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }

                // load walls & conditions / Trage Wände und Bedingungen ein
                foreach (Structure_2D.Wall wx in walls)
                {
                    // Only supporting walls with common DIN EN masonry get a row. CalcVals and
                    // NormVals are then cast to the DIN EN result types. A wall carrying other
                    // types makes the cast throw InvalidCastException, and the catch below
                    // replaces the whole table with the message.
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        DIN_EN_1998_NA_DE_DIN_1996_base_WallData nv = (DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        if (!norm.Globals.CombinedLoad)
                        {
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry ||
                                norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                            {
                                data.Add(wx.NameText);
                                data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                                // LFK is the position of the governing combination in the wall's
                                // load-case list, counted from one. Index 0 prints as 1 and index
                                // 4 as 5.
                                data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnf) + 1));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.ShearForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.MomentumFoot));
                                data.Add(this.d2s(cv.lcnf.Resistances.excentricityFoot));
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_i_Foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.f_d_foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.MaxNormalForceFoot));
                                // Utilisation is computed here from the rated force and the
                                // resistance. For example, 180 / 240 gives 0.75. A zero resistance
                                // gives infinity or NaN, which d2s shows as the marker.
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot / cv.lcnf.Resistances.MaxNormalForceFoot));
                                datas.Add(data);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                            {
                                data.Add(wx.NameText);
                                data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                                data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnf) + 1));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.ShearForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.MomentumFoot));

                                // ψ divides the head eccentricity by the foot eccentricity when
                                // the foot value is greater, and otherwise divides the foot value
                                // by the head value. It is then 1 / (1 − ratio). Foot 0.05 and
                                // head 0.02 give ratio 0.4 and ψ = 1 / 0.6 ≈ 1.667. Foot 0.01 and
                                // head 0.04 take the else branch: ratio 0.25, ψ ≈ 1.333.
                                double psi = 0;
                                if (cv.lcnf.Resistances.excentricityFoot > cv.lcnf.Resistances.excentricityHead)
                                {
                                    psi = 1 / (1 - cv.lcnf.Resistances.excentricityHead / cv.lcnf.Resistances.excentricityFoot); // Hinweis: e0/e1 > 0!
                                }
                                else
                                {
                                    psi = 1 / (1 - cv.lcnf.Resistances.excentricityFoot / cv.lcnf.Resistances.excentricityHead); // Hinweis: e0/e1 <= 0!
                                }

                                // A negative ψ is raised to 0. This happens when the ratio exceeds
                                // 1. For example, with head −0.05 and foot −0.02 the foot is
                                // greater, the ratio is 2.5, and 1 / (1 − 2.5) ≈ −0.667 becomes 0.
                                psi = Math.Max(psi, 0);
                                data.Add(psi);

                                // Head eccentricity comes before foot eccentricity, matching the
                                // e_o and e_u,|| columns 7 and 8.
                                data.Add(this.d2s(cv.lcnf.Resistances.excentricityHead));
                                data.Add(this.d2s(cv.lcnf.Resistances.excentricityFoot));
                                data.Add(this.d2s(cv.lcnf.Resistances.lambda_v));
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_i_Foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.f_d_foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.MaxNormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot / cv.lcnf.Resistances.MaxNormalForceFoot));
                                datas.Add(data);
                            }
                        }
                        else
                        {
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry ||
                                norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                            {
                                data.Add(wx.NameText);
                                data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                                data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnf) + 1));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.ShearForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.MomentumFoot));

                                // In this combined layout psi is not shown in a ψ column. It is an
                                // extra term added to the perpendicular eccentricity below. It
                                // stays 0 for DIN EN masonry and is h_k / 450 in the simplified
                                // method, so h_k 2.7 gives 0.006.
                                double psi = 0;
                                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                                {
                                    psi = (cv.h_k / 450.0); // Einflußbeiwert
                                }

                                data.Add(this.d2s(cv.lcnf.Resistances.excentricityFoot));
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_i_Foot));
                                // e_u,senk is the larger of two values: RegularExcFoot / 1000 plus
                                // psi, and 0.05 × Width / 1000. RegularExcFoot 10, Width 240 and
                                // psi 0 give max(0.010, 0.012) = 0.012. With psi 0.006 the first
                                // term is 0.016 and wins.
                                data.Add(this.d2s(Math.Max((nv.RegularExcFoot / 1000.0) + psi, (0.05 * (wx.Width / 1000.0))))); // e_sqrt
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_senkr));
                                // Φ_u,komb is the product of the perpendicular and parallel
                                // reduction factors. For example, 0.9 × 0.8 gives 0.72.
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_senkr * cv.lcnf.Resistances.phi_i_Foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.f_d_foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.MaxNormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot / cv.lcnf.Resistances.MaxNormalForceFoot));
                                datas.Add(data);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                            {
                                data.Add(wx.NameText);
                                data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                                data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnf) + 1));
                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.ShearForceFoot));
                                data.Add(this.d2s(cv.lcnf.RatedVals.MomentumFoot));

                                // This uses the same ψ rule as the non-combined enhanced row: the
                                // ratio depends on which eccentricity is greater, and the result
                                // is raised to at least 0.
                                double psi = 0;
                                if (cv.lcnf.Resistances.excentricityFoot > cv.lcnf.Resistances.excentricityHead)
                                {
                                    psi = 1 / (1 - cv.lcnf.Resistances.excentricityHead / cv.lcnf.Resistances.excentricityFoot); // Hinweis: e0/e1 > 0!
                                }
                                else
                                {
                                    psi = 1 / (1 - cv.lcnf.Resistances.excentricityFoot / cv.lcnf.Resistances.excentricityHead); // Hinweis: e0/e1 <= 0!
                                }

                                psi = Math.Max(psi, 0);
                                data.Add(psi);

                                data.Add(this.d2s(cv.lcnf.Resistances.lambda_v));

                                // psi2 stays 0, so in this layout e_u,senk is simply
                                // max(RegularExcFoot / 1000, 0.05 × Width / 1000). Unlike the
                                // other combined layout, no slenderness term is added.
                                double psi2 = 0;

                                data.Add(this.d2s(cv.lcnf.Resistances.phi_i_Foot));
                                data.Add(this.d2s(Math.Max((nv.RegularExcFoot / 1000.0) + psi2, (0.05 * (wx.Width / 1000.0))))); // e_sqrt
                                data.Add(this.d2s(cv.lcnf.Resistances.phi_senkr));

                                data.Add(this.d2s(cv.lcnf.Resistances.f_d_foot));
                                data.Add(this.d2s(cv.lcnf.Resistances.MaxNormalForceFoot));

                                data.Add(this.d2s(cv.lcnf.RatedVals.NormalForceFoot / cv.lcnf.Resistances.MaxNormalForceFoot));

                                datas.Add(data);
                            }
                        }
                    }
                }

                // The caption is added before the subreport, so it comes first in the report's
                // content. Every table in this file uses the same named table style.
                this.AddTableCaption("Nachweis Normalkraft am Wandfuß (maßgebende Lastfallkombination)");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                // Each table is a separate TableReport added to this report as a subreport. Only
                // the column descriptions and row lists differ between the builders.
                this.AddSubreport(report);
            }
            catch (System.Exception ex)
            {
                // A failure anywhere in this method, including while rows are built, leaves only
                // the message. Rows collected so far are not shown, because the subreport is added
                // last.
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate Shearforce at wallbase Chapter / Erzeuge Kapitel zur Interpretation der Querkraft am Wandfuß.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="elementMauerwerkNote">State is Element Mason for Note / Element Mauerwerk Bool für Note.</param>
        /// <param name="licProduct">State is Licenced Product for Note / Zulassungspflichtiges Produkt Bool für Note.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls / Die Wände.</param>
        private void FillShearForceFoot(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls)
        {
            // Builds the foot shear table from each wall's governing shear combination cv.lcsf.
            // The resistance method selects one of three layouts, and combined loading has no
            // effect on them. The asterisk flag marks the V_Rdlt header and adds a footnote. The
            // licensed-product flag appends a note after the table.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                // The simplified layout has ten data columns 151 wide and a ratio column 152 wide:
                // 118 + 20 + 1510 + 152 = 1800. It is the only layout that shows f_vk.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                {
                    cols.Add(new ColDesc(151, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "f{_vlt1_}", "[kN/m²]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "f{_vlt2_}", "[kN/m²]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "f{_vk_}", "[kN/m²]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "f{_vd_}", "[kN/m²]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "l{_c_}", "[m]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(151, "V{_Rd_}", "[kN]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(152, "V{_Ed_}/V{_Rd_}", "[-]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry)
                {
                    cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_vlt1_}", "[kN/m²]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_vlt2_}", "[kN/m²]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_vd_}", "[kN/m²]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_u,||_}", "[m]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "c", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "l{_cal_} | l{_c_}", "[m]", 11, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The flag only changes the header text. The value in this column is
                    // MaxShearForceFoot either way, and the footnote added after the table
                    // explains the star.
                    if (elementMauerwerkNote)
                    {
                        cols.Add(new ColDesc(139, "V{_Rdlt_}*", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        cols.Add(new ColDesc(139, "V{_Rdlt_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }

                    cols.Add(new ColDesc(133, "V{_Ed_}/V{_Rdlt_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                {
                    cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_vlt1_}", "[kN/m²]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_vlt2_}", "[kN/m²]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The enhanced layout has no f_vd or e_u,|| column. It shows c, ψ and λ_v, and
                    // its length column receives l_c_lin_Foot.
                    cols.Add(new ColDesc(139, "c", "[-]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "ψ", "[-]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "λ{_v_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "l{_cal_} | l{_c_}", "[m]", 11, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    if (elementMauerwerkNote)
                    {
                        cols.Add(new ColDesc(139, "V{_Rdlt_}*", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else
                    {
                        cols.Add(new ColDesc(139, "V{_Rdlt_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }

                    cols.Add(new ColDesc(133, "V{_Ed_}/V{_Rdlt_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                // load walls & conditions / Trage Wände und Bedingungen ein
                foreach (Structure_2D.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified)
                        {
                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // LFK refers to lcsf here, so the shear table can name a different
                            // combination than the normal-force tables for the same wall.
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcsf) + 1));
                            data.Add(this.d2s(cv.lcsf.RatedVals.NormalForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.MomentumFoot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt1_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt2_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vk_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vd_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.l_c_lin_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.MaxShearForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot / cv.lcsf.Resistances.MaxShearForceFoot));
                            datas.Add(data);
                        }
                        else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_Masonry)
                        {
                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcsf) + 1));
                            data.Add(this.d2s(cv.lcsf.RatedVals.NormalForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.MomentumFoot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt1_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt2_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vd_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.excentricityFoot));
                            data.Add(this.d2s(cv.lcsf.Resistances.factor_c));
                            // The DIN EN row fills the l_cal | l_c column with factor_l_cal_Foot.
                            // The simplified and enhanced rows use l_c_lin_Foot in their length
                            // column.
                            data.Add(this.d2s(cv.lcsf.Resistances.factor_l_cal_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.MaxShearForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot / cv.lcsf.Resistances.MaxShearForceFoot));
                            datas.Add(data);
                        }
                        else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DN_EN_Masonry_with_enhanced_buckling_safety)
                        {
                            // ψ follows the same head/foot rule as in the normal-force table but
                            // uses lcsf's eccentricities. One wall can therefore show a different
                            // ψ here than in the normal-force table when the governing
                            // combinations differ.
                            double psi3 = 0;
                            if (cv.lcsf.Resistances.excentricityFoot > cv.lcsf.Resistances.excentricityHead)
                            {
                                psi3 = 1 / (1 - cv.lcsf.Resistances.excentricityHead / cv.lcsf.Resistances.excentricityFoot); // Hinweis: e0/e1 > 0!
                            }
                            else
                            {
                                psi3 = 1 / (1 - cv.lcsf.Resistances.excentricityFoot / cv.lcsf.Resistances.excentricityHead); // Hinweis: e0/e1 <= 0!
                            }

                            psi3 = Math.Max(psi3, 0);

                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcsf) + 1));
                            data.Add(this.d2s(cv.lcsf.RatedVals.NormalForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot));
                            data.Add(this.d2s(cv.lcsf.RatedVals.MomentumFoot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt1_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.f_vlt2_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.factor_c));
                            // Here ψ passes through d2s, so an undefined value prints as the
                            // marker.
                            data.Add(this.d2s(psi3));
                            data.Add(this.d2s(cv.lcsf.Resistances.lambda_v));
                            data.Add(this.d2s(cv.lcsf.Resistances.l_c_lin_Foot));
                            data.Add(this.d2s(cv.lcsf.Resistances.MaxShearForceFoot));
                            // Utilisation is rated shear over MaxShearForceFoot. For example, 30 /
                            // 60 gives 0.5, and a zero resistance prints as the marker.
                            data.Add(this.d2s(cv.lcsf.RatedVals.ShearForceFoot / cv.lcsf.Resistances.MaxShearForceFoot));
                            datas.Add(data);
                        }
                    }
                }

                this.AddTableCaption("Nachweis Querkraft am Wandfuß (maßgebende Lastfallkombination)");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                this.AddSubreport(report);
                // The footnote and the licensed-product text follow the table. They are only
                // reached if building the table did not throw first.
                if (elementMauerwerkNote)
                {
                    this.AddFootnote("*: Bei Elementmauerwerk mit Dünnbettmörtel und planmäßigen Überbindemaßen l{_ol_}/h{_u_} < 0,4 ergibt sich die Querkrafttragfähigkeit V{_Rdlt_} als Minimum infolge Schubversagen und Schubdruckversagen");
                }

                if (licProduct)
                {
                    this.AddText(Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
                }
            }
            catch (System.Exception ex)
            {
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate Normalforce in the middle of the wall Chapter / Erzeuge Kapitel zur Interpretation der Normalkraft in der Mitte der Wand.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls / Die Wände.</param>
        private void FillNormalForceMiddle(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls)
        {
            // Builds the mid-height normal-force table from each wall's governing combination
            // cv.lcnfm. CombinedLoad only changes columns 6 and 7. Without it they show h_ef and
            // e_m,init,senk; with it they show e_m,|| and Φ_m,||. The resistance method does not
            // change this layout.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));

                if (!norm.Globals.CombinedLoad)
                {
                    cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "h{_ef_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_m,init,senk_}", "[m]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_m,senk_}", "[m]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_mk,senk_}", "[m]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "Φ{_m,senk_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(133, "N{_Ed_} / N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                {
                    cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_m,||_}", "[m]", 6, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "Φ{_m,||_}", "[-]", 7, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_m,senk_}", "[m]", 8, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "e{_mk,senk_}", "[m]", 9, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "Φ{_m,senk_}", "[-]", 10, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    cols.Add(new ColDesc(133, "N{_Ed_} / N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                // load walls & conditions / Trage Wände und Bedingungen ein
                foreach (Structure_2D.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        if (!norm.Globals.CombinedLoad)
                        {
                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnfm) + 1));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.NormalForceMiddle));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.ShearForceMiddle));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.MomentumMiddle));
                            // The h_ef column is filled from cv.h_k. The same value feeds the
                            // simplified eccentricity term in the foot table.
                            data.Add(this.d2s(cv.h_k));
                            data.Add(this.d2s(cv.lcnfm.Resistances.e_init));
                            // e_m,senk is shown without its initial part: e_m − e_init. For
                            // example, 0.030 − 0.010 = 0.020. e_init has its own column just
                            // before it.
                            data.Add(this.d2s(cv.lcnfm.Resistances.e_m - cv.lcnfm.Resistances.e_init));
                            data.Add(this.d2s(cv.lcnfm.Resistances.e_mk));
                            data.Add(this.d2s(cv.lcnfm.Resistances.phi_m));
                            data.Add(this.d2s(cv.lcnfm.Resistances.f_d_middle));
                            data.Add(this.d2s(cv.lcnfm.Resistances.MaxNormalForceMiddle));
                            // Utilisation uses the mid-height force and resistance. For example,
                            // 150 / 200 gives 0.75, and division by zero prints as the marker.
                            data.Add(this.d2s(cv.lcnfm.RatedVals.NormalForceMiddle / cv.lcnfm.Resistances.MaxNormalForceMiddle));
                            datas.Add(data);
                        }
                        else
                        {
                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcnfm) + 1));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.NormalForceMiddle));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.ShearForceMiddle));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.MomentumMiddle));
                            // Combined rows fill columns 6 and 7 with the parallel mid-height
                            // eccentricity and Φ_i. Cells 8 to 13 are the same as in the
                            // non-combined row.
                            data.Add(this.d2s(cv.lcnfm.Resistances.excentricityMiddle));
                            data.Add(this.d2s(cv.lcnfm.Resistances.phi_i_Middle));
                            data.Add(this.d2s(cv.lcnfm.Resistances.e_m - cv.lcnfm.Resistances.e_init));
                            data.Add(this.d2s(cv.lcnfm.Resistances.e_mk));
                            data.Add(this.d2s(cv.lcnfm.Resistances.phi_m));
                            data.Add(this.d2s(cv.lcnfm.Resistances.f_d_middle));
                            data.Add(this.d2s(cv.lcnfm.Resistances.MaxNormalForceMiddle));
                            data.Add(this.d2s(cv.lcnfm.RatedVals.NormalForceMiddle / cv.lcnfm.Resistances.MaxNormalForceMiddle));
                            datas.Add(data);
                        }
                    }
                }

                this.AddTableCaption("Nachweis Normalkraft in Wandmitte (maßgebende Lastfallkombination)");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                this.AddSubreport(report);
            }
            catch (System.Exception ex)
            {
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate wallbase edge expansion Chapter / Erzeuge Kapitel zur Interpretation der Randdehnung am Wandfuß.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls / Die Wände.</param>
        private void FillRanddehnungFoot(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls)
        {
            // Builds the foot edge-strain table from the rare combination cv.lces. A wall gets a
            // full row when eps_D is a number, and a row with "Nein" and four dashes when it is
            // NaN. A star after the name marks walls whose eps_R used the simplified approach. Any
            // star adds the footnote below the table.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // In this table e_u,|| and l_w/6 use DefaultDouble, and the three strain columns
                // use DefaultVeryPrecise.
                cols.Add(new ColDesc(139, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "l{_w_} / 6", "[m]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // The 272-wide column holds the text "Ja" or "Nein". It tells the reader whether
                // the strain check was carried out for that wall.
                cols.Add(new ColDesc(272, "Nachw. erf.", "[-]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_d_}", "[-]", 9, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_r_}", "[-]", 10, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_max_}", "[-]", 11, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_r_} / ε{_max_}", "[-]", 12, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                // load walls & conditions / Trage Wände und Bedingungen ein
                bool hasSimple = false;
                foreach (Structure_2D.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        // Only NaN in eps_D selects the dash row. A finite or infinite value gives
                        // a full row, and d2s shows an infinite value as the marker.
                        if (!double.IsNaN(cv.lces.Resistances.eps_D))
                        {
                            if (!cv.lces.Resistances.eps_R_simple)
                            {
                                data.Add(wx.NameText);
                            }
                            else
                            {
                                data.Add(wx.NameText + "*");
                                hasSimple = true;
                            }

                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // Rare combinations are numbered after the regular ones: position in
                            // LoadCasesRare, plus one, plus the number of regular load cases. With
                            // 8 regular cases, the first rare case prints as 9.
                            data.Add((cv.LoadCasesRare.LoadCases.IndexOf(cv.lces) + 1) + cv.LoadCases.LoadCases.Count);
                            data.Add(this.d2s(cv.lces.RatedVals.NormalForceFoot));
                            data.Add(this.d2s(cv.lces.RatedVals.ShearForceFoot));
                            data.Add(this.d2s(cv.lces.RatedVals.MomentumFoot));
                            data.Add(this.d2s(cv.lces.Resistances.excentricityFoot));
                            // The wall length is converted to metres and divided by 6 to form the
                            // l_w/6 limit. For example, 300 gives 0.5 m.
                            data.Add((wx.Length / 100.0) / 6);
                            data.Add("Ja");
                            data.Add(this.d2s(cv.lces.Resistances.eps_D));
                            data.Add(this.d2s(cv.lces.Resistances.eps_R));
                            // ε_max is the fixed literal 0.0001, and the ratio divides eps_R by
                            // the same literal. eps_R 0.00005 gives 0.5. The two literals must
                            // stay equal, or the ratio will not match the ε_max column.
                            data.Add(0.0001);
                            data.Add(this.d2s(cv.lces.Resistances.eps_R / 0.0001));
                            datas.Add(data);
                        }
                        else
                        {
                            if (!cv.lces.Resistances.eps_R_simple)
                            {
                                data.Add(wx.NameText);
                            }
                            else
                            {
                                data.Add(wx.NameText + "*");
                                hasSimple = true;
                            }

                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCasesRare.LoadCases.IndexOf(cv.lces) + 1) + cv.LoadCases.LoadCases.Count);
                            data.Add(this.d2s(cv.lces.RatedVals.NormalForceFoot));
                            data.Add(this.d2s(cv.lces.RatedVals.ShearForceFoot));
                            data.Add(this.d2s(cv.lces.RatedVals.MomentumFoot));
                            data.Add(this.d2s(cv.lces.Resistances.excentricityFoot));
                            data.Add((wx.Length / 100.0) / 6);
                            // The dash row still shows the forces, the eccentricity and l_w/6.
                            // Only the four strain cells become "-", which keeps the row at 13
                            // cells like the full row.
                            data.Add("Nein");
                            data.Add("-");
                            data.Add("-");
                            data.Add("-");
                            data.Add("-");
                            datas.Add(data);
                        }
                    }
                }

                this.AddTableCaption("Randdehnungsnachweis am Wandfuß (maßgebende Lastfallkombination)");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                this.AddSubreport(report);
                if (hasSimple)
                {
                    this.AddFootnote("*: Der Randdehnungsnachweis erfolgt nach DIN EN 1996-1-1/NA mit dem vereinfachten Elastizitätsmodul von Mauerwerk mit E = 1000 f{_k_}");
                }
            }
            catch (System.Exception ex)
            {
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate wallbase middle expansion Chapter / Erzeuge Kapitel zur Interpretation der Randdehnung in Wandmitte.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls / Die Wände.</param>
        private void FillRanddehnungMiddle(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls)
        {
            // Builds the mid-height edge-strain table with the same columns, widths and footnote
            // rule as the foot table. Rows read the rare combination cv.lcesm and its _middle
            // fields, and the forces come from the mid-height values.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                cols.Add(new ColDesc(139, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "l{_w_} / 6", "[m]", 7, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(272, "Nachw. erf.", "[-]", 8, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_d_}", "[-]", 9, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_r_}", "[-]", 10, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_max_}", "[-]", 11, ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "ε{_r_} / ε{_max_}", "[-]", 12, ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                // load walls & conditions / Trage Wände und Bedingungen ein
                bool hasSimple = false;
                foreach (Structure_2D.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        // NaN in eps_D_middle selects the dash row, and eps_R_middle_simple
                        // decides the star, as at the foot.
                        if (!double.IsNaN(cv.lcesm.Resistances.eps_D_middle))
                        {
                            if (!cv.lcesm.Resistances.eps_R_middle_simple)
                            {
                                data.Add(wx.NameText);
                            }
                            else
                            {
                                data.Add(wx.NameText + "*");
                                hasSimple = true;
                            }

                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // Numbering again places rare combinations after all regular ones.
                            // With 8 regular cases, rare index 2 prints as 11.
                            data.Add((cv.LoadCasesRare.LoadCases.IndexOf(cv.lcesm) + 1) + cv.LoadCases.LoadCases.Count);
                            data.Add(this.d2s(cv.lcesm.RatedVals.NormalForceMiddle));
                            data.Add(this.d2s(cv.lcesm.RatedVals.ShearForceMiddle));
                            data.Add(this.d2s(cv.lcesm.RatedVals.MomentumMiddle));
                            data.Add(this.d2s(cv.lcesm.Resistances.excentricityMiddle));
                            // Like the foot table, this uses Length divided by 100. The two
                            // tables therefore derive l_w/6 from the same quantity and scale.
                            data.Add((wx.Length / 100.0) / 6);
                            data.Add("Ja");
                            data.Add(this.d2s(cv.lcesm.Resistances.eps_D_middle));
                            data.Add(this.d2s(cv.lcesm.Resistances.eps_R_middle));
                            data.Add(0.0001);
                            // The ratio divides by the same 0.0001 shown as ε_max. For example,
                            // eps_R_middle 0.00012 gives 1.2.
                            data.Add(this.d2s(cv.lcesm.Resistances.eps_R_middle / 0.0001));
                            datas.Add(data);
                        }
                        else
                        {
                            if (!cv.lcesm.Resistances.eps_R_middle_simple)
                            {
                                data.Add(wx.NameText);
                            }
                            else
                            {
                                data.Add(wx.NameText + "*");
                                hasSimple = true;
                            }

                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCasesRare.LoadCases.IndexOf(cv.lcesm) + 1) + cv.LoadCases.LoadCases.Count);
                            data.Add(this.d2s(cv.lcesm.RatedVals.NormalForceMiddle));
                            data.Add(this.d2s(cv.lcesm.RatedVals.ShearForceMiddle));
                            data.Add(this.d2s(cv.lcesm.RatedVals.MomentumMiddle));
                            data.Add(this.d2s(cv.lcesm.Resistances.excentricityMiddle));
                            data.Add((wx.Length / 100.0) / 6);
                            data.Add("Nein");
                            data.Add("-");
                            data.Add("-");
                            data.Add("-");
                            data.Add("-");
                            datas.Add(data);
                        }
                    }
                }

                this.AddTableCaption("Randdehnungsnachweis in Wandmitte (maßgebende Lastfallkombination)");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                this.AddSubreport(report);
                if (hasSimple)
                {
                    this.AddFootnote("*: Der Randdehnungsnachweis erfolgt nach DIN EN 1996-1-1/NA mit dem vereinfachten Elastizitätsmodul von Mauerwerk mit E = 1000 f{_k_}");
                }
            }
            catch (System.Exception ex)
            {
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Generate Failure of Joints Chapter / Erzeuge Kapitel zur Interpretation des Fugenversagens.
        /// </summary>
        /// <param name="norm">The norm specification / Die Normeinstellungen.</param>
        /// <param name="opts">The general Options / Die allgemeinen Optionen.</param>
        /// <param name="walls">The walls / Die Wände.</param>
        /// <param name="f">The Floor / Die Ebene.</param>
        private void FillFugenversagen(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics norm, Structure_2D.Options opts, System.Collections.Generic.List<Structure_2D.Wall> walls, Structure_2D.Floor f)
        {
            // Builds the joint-failure table from each wall's combination cv.lcfuge, using its
            // mid-height forces and V_Rdlt_NA23_Middle. The columns show element height, element
            // length and a value derived from the floor height.
            try
            {
                // describe table header / Beschreibe Tabellenkopf
                System.Collections.Generic.List<ColDesc> cols = new System.Collections.Generic.List<ColDesc>();
                System.Collections.Generic.List<System.Collections.Generic.List<object>> datas = new System.Collections.Generic.List<System.Collections.Generic.List<object>>();

                cols.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, string.Empty, 0, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, string.Empty, string.Empty, 1, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                cols.Add(new ColDesc(185, "LFK", "[-]", 2, string.Empty, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "V{_Ed_}", "[kN]", 4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "M{_Ed_}", "[kNm]", 5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "h{_u_}", "[mm]", 6, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "l{_u_}", "[mm]", 7, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "h{_w_}", "[mm]", 8, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "V{_Rdlt_}", "[kN]", 9, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                cols.Add(new ColDesc(182, "V{_Ed_}/V{_Rdlt_}", "[-]", 10, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                // load walls & conditions / Trage Wände und Bedingungen ein
                foreach (Structure_2D.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN)
                    {
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        System.Collections.Generic.List<object> data = new System.Collections.Generic.List<object>();
                        // The element condition is checked again for each wall, so only walls that
                        // themselves have unmortared butt joints and elements taller than long get
                        // a row. One such wall was enough to build the table, so other walls may
                        // be left out of it. Unlike the flag scan, ElementMasonry is not tested
                        // here.
                        if (!((MaterialCommonMasonryDIN_EN)wx.Material).ButtJointMortared &&
                            System.Convert.ToDouble(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementhoehe]) >
                            System.Convert.ToDouble(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            data.Add(wx.NameText);
                            data.Add(Structure_2D.Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            data.Add((cv.LoadCases.LoadCases.IndexOf(cv.lcfuge) + 1));
                            data.Add(this.d2s(cv.lcfuge.RatedVals.NormalForceMiddle));
                            data.Add(this.d2s(cv.lcfuge.RatedVals.ShearForceMiddle));
                            data.Add(this.d2s(cv.lcfuge.RatedVals.MomentumMiddle));
                            // Element height and length are added as returned by the material
                            // indexer, not converted. For numeric values, the {0:f0} column format
                            // shows whole numbers, so 249.6 shows as 250.
                            data.Add(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementhoehe]);
                            data.Add(((Structure_2D.MType)wx.Material)[Text_NoTranslation.MaterialProperty_Elementlaenge]);
                            // h_w is the floor height multiplied by 10. For example, 275 becomes
                            // 2750, shown under the [mm] header.
                            data.Add(f.Height * 10.0);

                            data.Add(this.d2s(cv.lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            // Utilisation is mid-height shear over V_Rdlt_NA23_Middle. For
                            // example, 12 / 40 gives 0.3, and a zero resistance prints as the
                            // marker.
                            data.Add(this.d2s(cv.lcfuge.RatedVals.ShearForceMiddle / cv.lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            datas.Add(data);
                        }
                    }
                }

                this.AddTableCaption("Nachweis des Fugenversagens durch Klaffen der Lagerfugen (maßgebende LFK) in Wandmitte");
                TableReport report = new TableReport();
                report.SetData(datas, "tableStyleGrayWhiteBorderUnitRow", cols);
                report.CreateTable();
                this.AddSubreport(report);
            }
            catch (System.Exception ex)
            {
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used. / Alle verwendeten Ressourcen freigeben.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false / true wenn verwaltete Resource zu disposen sind; ansonsten false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it has been created. The base
            // class Dispose runs in every case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// hold Elements for the Report / Elemente für den Bericht festhalten.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_Wind));
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            resources.ApplyResources((object)this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;

            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
