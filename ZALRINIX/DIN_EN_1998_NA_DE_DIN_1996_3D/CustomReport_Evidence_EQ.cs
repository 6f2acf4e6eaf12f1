/*
 * Builds the earthquake check section of a DevExpress report for one floor of a masonry building.
 * FillEvidenceEQ adds the floor caption, picks one wall or all walls, derives note flags from
 * their materials and then calls the table builders in a fixed order, ending with a note on the
 * resistance method. Each table builder defines its column descriptors, walks the chosen walls,
 * reads the load-case results from building.me.buildingForces[lc] by floor and wall position,
 * turns them into rows, and then adds a caption and a TableReport subreport. The only shared state
 * is the report content, which grows through AddCaption, AddText, AddFootnote and AddSubreport in
 * the order they are called.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence;
using reportGeneration;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using DIN_EN_1998_NA_DE_basics;

namespace ZALRINIX
{

    /// <summary>
    /// Report section with the earthquake checks of one floor's masonry walls. Every table keeps
    /// the wall name in column 0 and the material colour in column 1, and the widths of all other
    /// columns add up to 1662, so each table is 1800 wide (118 + 20 + 1662).
    /// </summary>
    public class CustomReport_Evidence_EQ : ReportDinA4
    {

        /// <summary>
        /// Zusätzlich angegebene CustomReport mit relevanten Informationen
        /// </summary>
        CustomReport cr;

        #region Konstruktoren

        /// <summary>
        /// Designer constructor. InitializeComponent applies the resources, registers the Detail,
        /// TopMargin and BottomMargin bands and sets the PDF font option. With this constructor the
        /// cr field stays null.
        /// </summary>
        public CustomReport_Evidence_EQ() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the same designer setup as the default constructor and then stores the given
        /// CustomReport in cr. Without an explicit base call, C# still runs the parameterless base
        /// constructor first, so both constructors start from the same base state.
        /// </summary>
        public CustomReport_Evidence_EQ(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion

        /// <summary>
        /// Returns object, not string, so valid numbers stay numeric and are formatted by the
        /// column's format string. Only NaN and ±Infinity become the text "n. def.", for example a
        /// utilisation N_Ed / N_Rd with N_Rd = 0.
        /// </summary>
        private object d2s(double d)
        {
            // NaN and infinity are tested separately because double.IsInfinity is false for NaN.
            // Both tests lead to the same text, so the table cannot tell a 0 / 0 result from a
            // division by zero.
            if (double.IsNaN(d)) return "n. def.";
            if (Double.IsInfinity(d)) return "n. def.";
            // The valid double is returned boxed as object, so the caller can add it to a
            // List<object> row next to the strings that the other branches return.
            return d;
        }

        #region Nachweise der Wände

        /// <summary>
        /// A wallId of -1 or less reports every wall of the floor. Any other value is used directly
        /// as an index into f.walls. Tables are added in a fixed order: normal force at the foot,
        /// shear at the foot, normal force at mid-height, bed-joint failure, then the method note.
        /// Any exception ends the section with its message, and the tables already added stay in
        /// the report.
        /// </summary>
        public void FillEvidenceEQ(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int wallId, int lc, ZALRINIX.Options opts, DIN_EN_1998_NA_DE_DIN_1996_3D norm)
        {

            try
            {
                // Floor numbers in the caption start at 1, while building.floors is indexed from
                // 0.
                AddCaption(string.Format(CommonText.Stockwerk, building.floors.IndexOf(f) + 1));
                // Runs right after the floor caption and before any table is added, so it is tied
                // to that caption rather than to a later element.
                SetLastBookmark();


                // The list holds the Wall objects of f.walls themselves. The sub-tables look up
                // forces through f.walls.IndexOf(w), so copies would not be found.
                List<ZALRINIX.Wall> listWall = new();

                // wallId 0 selects the first wall of f.walls. A value equal to or above
                // f.walls.Count makes the List indexer throw ArgumentOutOfRangeException, so the
                // report shows only the floor caption followed by that exception message.
                if (wallId > -1)
                {
                    listWall.Add(f.walls[wallId]);
                }
                else
                {
                    // The references are copied in the order of f.walls, which makes the row order
                    // of every table follow the floor's wall order.
                    foreach (var w in f.walls)
                    {
                        listWall.Add(w);
                    }
                }

                // Each of the four flags starts false and the loop below can only set it to true.
                // One qualifying wall is therefore enough to switch a note or table on for the
                // whole selection. Two of the flags can be switched off again by the method check
                // after the loop.
                bool elementMasonry = false; // Elementmauerwerk vorhanden?
                bool fugenversagen = false; // Nachweis Lagerfugenversagen für Elementmauerwerk nur in Wandmitte erforderlich?
                bool elementMasonryNote = false; // Note wenn Elementmauerwerk planmäßige Überbindemaß < 0,4hu?
                bool licProduct = false; // Bei LIC Produkten muss nochmals auf die Voraussetzungen aus der ETA hingewiesen werden

                {
                    // These flags are collected from the selected walls only, so the footnotes and
                    // the bed-joint table depend on which walls are reported.
                    foreach (var w in listWall)
                    {
                        // Licensed products set only the note flag. Their walls fail the
                        // MaterialCommonMasonryDIN_EN test in the tables and get no rows.
                        if (w.Material is MaterialLicencedMasonryDIN_EN) licProduct = true;
                        // Only common DIN EN masonry marked as element masonry is examined
                        // further. The pattern variable commonMasonry gives typed access to Mortar
                        // and ButtJointMortared. For such walls the loop checks the overlap note,
                        // sets elementMasonry, and runs the element-shape test that also decides
                        // which rows appear in the bed-joint table.
                        if (w.Material is MaterialCommonMasonryDIN_EN commonMasonry && commonMasonry.ElementMasonry)
                        {
                            // Thin-bed mortar ("DM") with a planned overlap below 0.4 triggers the
                            // asterisk on V_Rdlt and the footnote under the shear table.
                            if (commonMasonry.Mortar == "DM" && Convert.ToDouble(w.Material[Text_Common.MaterialProperty_Ueberbindemass]) < 0.4) elementMasonryNote = true;

                            elementMasonry = true;

                            //Hochformat = Element-Achse vertikal
                            if (!commonMasonry.ButtJointMortared && Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge])) fugenversagen = true;
                        }
                    }

                    // Under plain DIN EN 1996-1-1 both national-annex checks are switched off. The
                    // element-masonry flag itself stays set, so the bed-joint section still prints
                    // its "not required" note.
                    if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        elementMasonryNote = false; // nur für NA DIN EN 1996-1-1/NA relevant
                        fugenversagen = false;  // nur für NA DIN EN 1996-1-1/NA relevant
                    }

                    // The four builders run in this order and each adds its own caption and
                    // subreport, so the call order is the order of the tables in the report. The
                    // flags are passed by value. Only the shear table and the bed-joint check read
                    // them.
                    FillNormalForceFoot(building, f, lc, norm, opts, listWall);
                    // elementMasonryNote decides both the asterisk in the V_Rdlt heading and the
                    // footnote under the table. licProduct decides the licence note after it.
                    FillShearForceFoot(building, f, lc, norm, elementMasonryNote, licProduct, opts, listWall);
                    FillNormalForceMiddle(building, f, lc, norm, opts, listWall);
                    // elementMasonry decides whether the bed-joint part appears at all.
                    // fugenversagen chooses between the real table and the short "not required"
                    // text.
                    FillFugenversagen(building, f, lc, norm, opts, listWall, elementMasonry, fugenversagen);

                    // At most one of the three method notes is printed. A ResistenceMethod outside
                    // these three values adds no method note, although the combined-load note
                    // below can still appear.
                    if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2)
                    {
                        // Gamma_M_EQ is joined by string concatenation, so it appears in its plain
                        // ToString form and not through a column format. The text uses the same {_
                        // _} notation as the column headings.
                        AddText("Nachweise nach DIN EN 1996-1-1/NA mit: ζ=1,0 und γ{_m_}=" + norm.Globals.Gamma_M_EQ);
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                    {
                        AddText("Nachweise nach DIN EN 1996-1-1/NA NCI Anhang NA.K (informativ) mit: ζ=1,0 und γ{_m_}=" + norm.Globals.Gamma_M_EQ);
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        AddText("Nachweise nach DIN EN 1996-1-1 mit: γ{_m_}=" + norm.Globals.Gamma_M_EQ);
                    }

                    // The combined-load note matches the extra columns added in the combined-load
                    // tables.
                    if (norm.Globals.CombinedLoad) AddText("Tragwiderstände N{_Rd_} unter kombinierter Beanspruchung nach DIN EN 1996-1-1/NA NCI zu 6.1.2.2");
                }
            }
            catch (Exception ex)
            {
                // Only the message text is added, as ordinary text after whatever element was
                // added last. The stack trace and exception type are not shown.
                AddText(ex.Message);
            }

        }

        #endregion

        #region Nachweis Normalkraft am Wandfuß

        /// <summary>
        /// Columns for the normal-force check at the wall foot. The number of columns depends on
        /// CombinedLoad and on the method. Each column's index must match the position of its value
        /// in the row built below. Example: 6 × 277 = 1662.
        /// </summary>
        private void FillNormalForceFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls)
        {
            // An exception during column setup or row building goes to the catch at the end of the
            // method, which discards it. The caption and subreport are added only after the loop,
            // so in that case nothing of this table reaches the report.
            try
            {
                // The headers and the rows are built as two parallel lists. The fourth ColDesc
                // argument counts up from 0 in the same order in which values are added to each
                // row, so the k-th value of a row belongs under the column carrying index k.
                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                // The wall-name column has an empty format string and the 20-wide second column
                // holds the material colour. These two widths, 118 and 20, open every table in
                // this class.
                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));

                // The header branches here and the row branches below test CombinedLoad and then
                // ResistenceMethod in the same way. Every row therefore has exactly as many values
                // as there are columns: 8, 11, 11 or 14 in the four cases. With any other
                // ResistenceMethod only the two fixed columns exist and no row is added.
                if (!norm.Globals.CombinedLoad)
                {
                    //Nachweis auf zentrische Normalkraft
                    if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2 || norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        // NK2 and plain DIN EN 1996-1-1 share this six-column layout.
                        // Eccentricities and reduction factors use the precise format, and
                        // strengths, forces and the utilisation use the default double format.
                        tableColDesc.Add(new ColDesc(277, "e{_u,||_}", "[m]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(277, "Φ{_u,||_}", "[-]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(277, "f{_d_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(277, "N{_Rd_}", "[kN]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(277, "N{_Ed_}", "[kN]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(277, "N{_Ed_}/N{_Rd_}", "[-]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                    {
                        // NK3 shows ψ, both eccentricities and λ_v as well: 8 × 185 + 182 = 1662.
                        tableColDesc.Add(new ColDesc(185, "ψ", "[-]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        // The NK3 layout puts ψ and the head eccentricity e_o before the foot
                        // eccentricity, and puts λ_v before Φ. The NK3 row below adds its values
                        // in exactly this order.
                        tableColDesc.Add(new ColDesc(185, "e{_o,||_}", "[m]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "e{_u,||_}", "[m]", 4, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "λ{_v_}", "[-]", 5, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "Φ{_u,||_}", "[-]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "f{_d_}", "[kN/m²]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "N{_Rd_}", "[kN]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    //Nachweis auf Normalkraft mit senkrechter Belastung
                    if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2 || norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        // Combined load adds the eccentricity and reduction factor of the
                        // perpendicular direction and their product: 8 × 185 + 182 = 1662.
                        tableColDesc.Add(new ColDesc(185, "e{_u,||_}", "[m]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        // These columns describe the in-plane and perpendicular directions at the
                        // foot. Φ_u,komb in column 6 is not read from the resistances but computed
                        // in the row as the product of the two factors.
                        tableColDesc.Add(new ColDesc(185, "Φ{_u,||_}", "[-]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "e{_u,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "Φ{_u,senk_}", "[-]", 5, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "Φ{_u,komb_}", "[-]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "f{_d_}", "[kN/m²]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "N{_Rd_}", "[kN]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                    {
                        // NK3 with combined load has 12 value columns: 11 × 139 + 133 = 1662.
                        tableColDesc.Add(new ColDesc(139, "ψ", "[-]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        // NK3 with combined load joins the NK3 columns ψ, e_o and λ_v with the
                        // three perpendicular columns. Values 2 to 13 of the matching row must
                        // keep this order.
                        tableColDesc.Add(new ColDesc(139, "e{_o,||_}", "[m]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "e{_u,||_}", "[m]", 4, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "λ{_v_}", "[-]", 5, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "Φ{_u,||_}", "[-]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "e{_u,senk_}", "[m]", 7, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "Φ{_u,senk_}", "[-]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "Φ{_u,komb_}", "[-]", 9, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 12, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        tableColDesc.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                }

                // walls is the selection made in FillEvidenceEQ, either one wall or the whole
                // floor, and its order is the row order of the table.
                foreach (var w in walls)
                {
                    // Only supporting walls of common DIN EN masonry get a row. Other walls are
                    // left out without a placeholder row.
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // stry and i are list positions found by IndexOf, not ids. A floor
                            // that is not in building.floors gives −1, the indexer in the next
                            // lookup then throws, and the whole table is dropped through the
                            // catch.
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            // Forces are indexed by load case, then by floor position in
                            // building.floors, then by wall position in f.walls.
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            // The stored load case is cast to LoadCase to reach Resistances and
                            // RatedVals. Any other runtime type throws InvalidCastException here,
                            // with the same effect as a failed lookup.
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;

                            // Both casts run for every qualifying wall, whichever branch is taken
                            // later, even though cd and nd are only read in the combined-load
                            // rows. These are h_k, lcnf and RegularExcFoot.
                            DIN_EN_CompSpecifics_Wall cd = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData nd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;

                            // A new row list is created for each wall. It reaches tableRowData
                            // only at the end of a matching method branch.
                            List<object> row = new();

                            if (!norm.Globals.CombinedLoad)
                            {
                                //Nachweis auf zentrische Normalkraft
                                if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2 || norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                                {
                                    // Values follow column indexes 0 to 7 of the six-column
                                    // layout. Adding, removing or reordering a value here needs
                                    // the same change in the header list above.
                                    row.Add(w.NameText);
                                    // GetMaterialColor looks up the material Id in opts.wallColors
                                    // and returns the value shown in the narrow column 1.
                                    row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                    row.Add(d2s(resistances.excentricityFoot));
                                    row.Add(d2s(resistances.phi_i_Foot));
                                    row.Add(d2s(resistances.f_d_foot));
                                    row.Add(d2s(resistances.MaxNormalForceFoot));
                                    row.Add(d2s(ratedVals.NormalForceFoot));
                                    // Example of the utilisation: N_Ed = 150 kN and N_Rd = 300 kN
                                    // give 0.5, which is shown with the default double format.
                                    row.Add(d2s(ratedVals.NormalForceFoot / resistances.MaxNormalForceFoot));
                                    tableRowData.Add(row);

                                }
                                else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                                {
                                    row.Add(w.NameText);
                                    row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));

                                    // The initial 0 is always overwritten by one of the two
                                    // branches below. The clamp then limits only negative results.
                                    double psi = 0;

                                    if (resistances.excentricityFoot > resistances.excentricityHead)
                                    {
                                        // ψ is 1 / (1 − ratio), where the ratio is the head
                                        // eccentricity divided by the foot eccentricity, or the
                                        // reverse when the head value is the larger one. Example:
                                        // e_foot = 0.02 and e_head = 0.01 give 1 / (1 − 0.5) = 2.
                                        // An opposite sign, e_head = −0.01, gives 1 / 1.5 ≈ 0.667.
                                        psi = 1.0 / (1.0 - resistances.excentricityHead / resistances.excentricityFoot);
                                    }
                                    else
                                    {
                                        // This branch also runs when both eccentricities are
                                        // equal. For example, 0.01 and 0.01 give 1 / (1 − 1) = +∞,
                                        // and two zero eccentricities give 0 / 0 = NaN. Math.Max
                                        // passes NaN through unchanged.
                                        psi = 1.0 / (1.0 - resistances.excentricityFoot / resistances.excentricityHead);
                                    }
                                    // Negative ψ values are clamped to 0. ψ is added without d2s,
                                    // so a non-finite value is shown as a number rather than "n.
                                    // def.".
                                    psi = Math.Max(psi, 0);

                                    row.Add(psi);
                                    row.Add(d2s(resistances.excentricityHead)); // e_o,II
                                    row.Add(d2s(resistances.excentricityFoot)); // e_u,II
                                    row.Add(d2s(resistances.lambda_v)); // lambda_V
                                    row.Add(d2s(resistances.phi_i_Foot)); // phi_u,II
                                    row.Add(d2s(resistances.f_d_foot)); // f_d in [kN/m²]
                                    row.Add(d2s(resistances.MaxNormalForceFoot)); // N_Rd, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot)); // N_Ed, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot / resistances.MaxNormalForceFoot)); // Max Auslastung
                                    tableRowData.Add(row);
                                }
                            }
                            else
                            {
                                //Nachweis auf Normalkraft mit senkrechter Belastung
                                if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2 || norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                                {
                                    row.Add(w.NameText);
                                    row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                    // The h_k / 450 term applies only under plain DIN EN 1996-1-1
                                    // and stays 0 for NK2.
                                    double ho_kritisch = 0;
                                    if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                                    {
                                        // The h_k / 450 term is added to the regular eccentricity
                                        // in the e_u,senk column. Example: h_k = 2.7 gives 2.7 /
                                        // 450 = 0.006.
                                        ho_kritisch = cd.h_k / 450;
                                    }
                                    row.Add(d2s(resistances.excentricityFoot)); // e_u,II
                                    row.Add(d2s(resistances.phi_i_Foot)); // phi_u,II
                                    // e_u,senk is the regular foot eccentricity converted from mm
                                    // to m plus the h_k term, and it is never less than 5 % of the
                                    // wall length. Example: a width of 2500 mm gives a lower bound
                                    // of 0.05 × 2.5 = 0.125 m.
                                    row.Add(d2s(Math.Max(nd.RegularExcFoot / 1000 + ho_kritisch, 0.05 * (w.Width / 1000)))); // e_u,sen
                                    // phi_senkr comes already computed with the load case's
                                    // resistances. This table only displays it and multiplies it
                                    // into the combined factor in the next value.
                                    row.Add(d2s(resistances.phi_senkr)); // phi_u,sen
                                    // The combined reduction factor is the product of the in-plane
                                    // and perpendicular factors.
                                    row.Add(d2s(resistances.phi_senkr * resistances.phi_i_Foot)); // phi_u,komb
                                    row.Add(d2s(resistances.f_d_foot)); // f_d in [kN/m²]
                                    row.Add(d2s(resistances.MaxNormalForceFoot)); // N_Rd, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot)); // N_Ed, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot / resistances.MaxNormalForceFoot)); // Max Auslastung
                                    tableRowData.Add(row);

                                }
                                else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                                {
                                    // Same row start as the NK3 branch without combined load:
                                    // name, colour and then ψ. The three perpendicular values come
                                    // after Φ_u,||, matching header indexes 7 to 9.
                                    row.Add(w.NameText);
                                    row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));

                                    double psi = 0;

                                    if (resistances.excentricityFoot > resistances.excentricityHead)
                                    {
                                        // This is the same ψ formula as in the NK3 branch without
                                        // combined load and in the NK3 shear table. The three
                                        // copies have to be changed together to stay consistent.
                                        psi = 1.0 / (1.0 - resistances.excentricityHead / resistances.excentricityFoot);
                                    }
                                    else
                                    {
                                        psi = 1.0 / (1.0 - resistances.excentricityFoot / resistances.excentricityHead);
                                    }
                                    psi = Math.Max(psi, 0);

                                    row.Add(psi);
                                    // No h_k / 450 term is used under NK3, so e_u,senk is the
                                    // regular eccentricity alone or the 5 % lower bound.
                                    double ho_kritisch = 0;

                                    // Head and foot eccentricities come from this load case, while
                                    // λ_v two lines below is taken from cd.lcnf. Within one row
                                    // the values can therefore come from two different result
                                    // objects.
                                    row.Add(d2s(resistances.excentricityHead)); // e_o,II
                                    row.Add(d2s(resistances.excentricityFoot)); // e_u,II
                                    // Under NK3 with combined load, λ_v is taken from cd.lcnf
                                    // rather than from this load case's resistances.
                                    row.Add(d2s(cd.lcnf.Resistances.lambda_v)); // lambda_v
                                    row.Add(d2s(resistances.phi_i_Foot)); // phi_u,II

                                    // With ho_kritisch = 0 this is max(RegularExcFoot / 1000, 0.05
                                    // × Width / 1000). Example: RegularExcFoot = 50 and Width =
                                    // 2000 give max(0.05, 0.1) = 0.1.
                                    row.Add(d2s(Math.Max(nd.RegularExcFoot / 1000 + ho_kritisch, 0.05 * (w.Width / 1000)))); // e_u,sen
                                    row.Add(d2s(resistances.phi_senkr)); // phi_u,sen
                                    row.Add(d2s(resistances.phi_senkr * resistances.phi_i_Foot)); // phi_u,komb
                                    row.Add(d2s(resistances.f_d_foot)); // f_d in [kN/m²]
                                    row.Add(d2s(resistances.MaxNormalForceFoot)); // N_Rd, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot)); // N_Ed, Wand
                                    row.Add(d2s(ratedVals.NormalForceFoot / resistances.MaxNormalForceFoot)); // Max Auslastung
                                    tableRowData.Add(row);
                                }
                            }
                        }
                    }
                }
                // The caption, table and subreport are added only after every row is built. If no
                // wall qualifies, for instance when all walls are non-supporting or of licensed
                // masonry, an empty row list is still passed to the table.
                AddTableCaption("Nachweis Normalkraft am Wandfuß");
                TableReport tr = new();
                // Every table in this class uses the same style name, so they all look alike.
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Nachweis Querkraft am Wandfuß

        /// <summary>
        /// Columns for the shear check at the wall foot. elementMauerwerkNote adds the asterisk to
        /// the V_Rdlt heading so that it points to the footnote added after the table. Example: 7 ×
        /// 208 + 206 = 1662.
        /// </summary>
        private void FillShearForceFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls)
        {
            // Same structure as the normal-force table: headers, rows, then caption and subreport,
            // inside a catch that discards the table on any exception. The footnote and licence
            // note come after the subreport, so an exception before them drops them as well.
            try
            {
                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));

                // The shear layout depends only on ResistenceMethod. CombinedLoad plays no part
                // here. Column counts are 10 for plain DIN EN 1996-1-1, 12 for NK2 and 13 for NK3,
                // and the row branches below add the same numbers of values.
                if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                {
                    tableColDesc.Add(new ColDesc(208, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "l{_c_}", "[m]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "V{_Rd_}", "[kN]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(208, "V{_Ed_}", "[kN]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(206, "V{_Ed_}/V{_Rd_}", "[-]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2)
                {
                    // NK2 also shows e_u, c and l_cal: 9 × 166 + 168 = 1662.
                    tableColDesc.Add(new ColDesc(166, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "e{_u,||_}", "[m]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "c", "[-]", 7, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "l{_cal_} | l{_c_}", "[m]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    // Only the heading text changes with the note. Column index 9, width 166 and
                    // format stay the same, so the rows need no change either way.
                    if (elementMauerwerkNote) tableColDesc.Add(new ColDesc(166, "V{_Rdlt_}*", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    else tableColDesc.Add(new ColDesc(166, "V{_Rdlt_}", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "V{_Ed_}", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(168, "V{_Ed_}/V{_Rdlt_}", "[-]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                {
                    // NK3 shows c, ψ and λ_v instead of e_u: 10 × 151 + 152 = 1662.
                    tableColDesc.Add(new ColDesc(151, "f{_vlt1_}", "[kN/m²]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "f{_vlt2_}", "[kN/m²]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "f{_vk_}", "[kN/m²]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "f{_vd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "c", "[-]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "ψ", "[-]", 7, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "λ{_v_}", "[-]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "l{_cal_} | l{_c_}", "[m]", 9, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    // Same asterisk rule as in NK2, here at index 10 because NK3 has one value
                    // column more before V_Rdlt.
                    if (elementMauerwerkNote) tableColDesc.Add(new ColDesc(151, "V{_Rdlt_}*", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    else tableColDesc.Add(new ColDesc(151, "V{_Rdlt_}", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(152, "V{_Ed_}/V{_Rdlt_}", "[-]", 12, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }

                foreach (var w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // Same lookup as in the normal-force table: load case, then floor
                            // position, then wall position. All tables therefore read the same
                            // WallForces entry for a given wall.
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;
                            MaterialCommonMasonryDIN_EN com_dat = (MaterialCommonMasonryDIN_EN)w.Material;
                            DIN_EN_CompSpecifics_Wall cd = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData nd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;

                            List<object> row = new();
                            // The row branches repeat the three header branches one for one. With
                            // any other ResistenceMethod the header has only two columns and no
                            // row is added.
                            if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                            {

                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // Plain DIN EN 1996-1-1 reports the linear compressed length l_c.
                                row.Add(d2s(resistances.f_vlt1_Foot)); // f_vlt1
                                row.Add(d2s(resistances.f_vlt2_Foot)); // f_vlt2
                                row.Add(d2s(resistances.f_vk_Foot)); // f_vk
                                row.Add(d2s(resistances.f_vd_Foot)); // f_vd
                                row.Add(d2s(resistances.l_c_lin_Foot)); // l_c,lin
                                row.Add(d2s(resistances.MaxShearForceFoot)); // V_Rd, Wand
                                row.Add(d2s(ratedVals.ShearForceFoot)); // V_Ed, Wand
                                row.Add(d2s(ratedVals.ShearForceFoot / resistances.MaxShearForceFoot)); // Max Auslastung
                                tableRowData.Add(row);

                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK2)
                            {
                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.f_vlt1_Foot)); // f_vlt1
                                row.Add(d2s(resistances.f_vlt2_Foot)); // f_vlt2
                                row.Add(d2s(resistances.f_vk_Foot)); // f_vk
                                row.Add(d2s(resistances.f_vd_Foot)); // f_vd
                                // Only NK2 shows the foot eccentricity in the shear table, placed
                                // between f_vd and the factor c.
                                row.Add(d2s(resistances.excentricityFoot)); // e_u,II
                                row.Add(d2s(resistances.factor_c)); // c
                                // In NK2 the "l_cal | l_c" column is filled from
                                // factor_l_cal_Foot, the computed length at the foot.
                                row.Add(d2s(resistances.factor_l_cal_Foot)); // l_cal
                                row.Add(d2s(resistances.MaxShearForceFoot)); // V_Rd, Wand
                                row.Add(d2s(ratedVals.ShearForceFoot)); // V_Ed, Wand
                                // Example: V_Ed = 40 kN and V_Rd = 80 kN give a utilisation of
                                // 0.5.
                                row.Add(d2s(ratedVals.ShearForceFoot / resistances.MaxShearForceFoot)); // Max Auslastung
                                tableRowData.Add(row);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_1996_1_1_NCI_Anhang_NK3)
                            {

                                // ψ is computed the same way as in the normal-force table and is
                                // likewise clamped at 0.
                                double psi = 0;

                                if (resistances.excentricityFoot > resistances.excentricityHead)
                                {
                                    psi = 1.0 / (1.0 - resistances.excentricityHead / resistances.excentricityFoot);
                                }
                                else
                                {
                                    psi = 1.0 / (1.0 - resistances.excentricityFoot / resistances.excentricityHead);
                                }
                                psi = Math.Max(psi, 0);

                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.f_vlt1_Foot)); // f_vlt1
                                row.Add(d2s(resistances.f_vlt2_Foot)); // f_vlt2
                                row.Add(d2s(resistances.f_vk_Foot)); // f_vk
                                row.Add(d2s(resistances.f_vd_Foot)); // f_vd
                                row.Add(d2s(resistances.factor_c)); // c
                                // Unlike the normal-force tables, ψ passes through d2s here. An
                                // infinite or NaN ψ from equal or zero eccentricities is therefore
                                // shown as "n. def." in this table.
                                row.Add(d2s(psi)); // psi
                                // λ_v comes from this load case's resistances, as in the NK3
                                // normal-force table without combined load, not from cd.lcnf.
                                row.Add(d2s(resistances.lambda_v)); // lambda_v
                                // This column carries the "l_cal | l_c" heading but takes the
                                // linear compressed length.
                                row.Add(d2s(resistances.l_c_lin_Foot));
                                row.Add(d2s(resistances.MaxShearForceFoot)); // V_Rd, Wand
                                row.Add(d2s(ratedVals.ShearForceFoot)); // V_Ed, Wand
                                row.Add(d2s(ratedVals.ShearForceFoot / resistances.MaxShearForceFoot)); // Max Auslastung
                                tableRowData.Add(row);
                            }
                        }
                    }
                }
                // The caption is added only after all rows, which keeps the caption and the table
                // together on success and leaves both out after an exception.
                AddTableCaption("Nachweis Querkraft am Wandfuß");
                TableReport tr = new();
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);

                // Bemerkung das bei Elementmauerwerk 9.2.4(4) und 9.2.5 nachgewiesen werden muss //
                if (elementMauerwerkNote) AddFootnote("*: Bei Elementmauerwerk mit Dünnbettmörtel und planmäßigen Überbindemaßen l{_ol_} / h{_u_} < 0,4 ergibt sich die Querkrafttragfähigkeit V{_Rdlt_} als Minimum infolge Schubversagen und Schubdruckversagen");
                // The licence note goes after the table and after the asterisk footnote whenever
                // any selected wall has licensed masonry, although those walls have no row in this
                // table.
                if (licProduct) AddText(Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);

            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Nachweis Normalkraft in Wandmitte

        /// <summary>
        /// Columns for the normal-force check at mid-height. Without combined load: 9 × 166 + 168 =
        /// 1662. With combined load: 11 × 139 + 133 = 1662.
        /// </summary>
        private void FillNormalForceMiddle(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls)
        {
            // Follows the pattern of the foot tables, but the layout here depends only on
            // CombinedLoad. ResistenceMethod is not read, so all three methods share these
            // mid-height columns.
            try
            {
                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                // Without combined load there are 12 columns and with combined load 14. The two
                // row branches below add 12 and 14 values respectively.
                if (!norm.Globals.CombinedLoad)
                {

                    tableColDesc.Add(new ColDesc(166, "h{_ef_}", "[m]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "e{_m,init,senk_}", "[m]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "e{_m,k,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "e{_m,senk_}", "[m]", 5, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "e{_mk,senk_}", "[m]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "Φ{_m,senk_}", "[-]", 7, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "f{_d_}", "[kN/m²]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "N{_Rd_}", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(166, "N{_Ed_}", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(168, "N{_Ed_} / N{_Rd_}", "[-]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                }
                else
                {
                    // With combined load the in-plane eccentricity and factor at mid-height come
                    // before the perpendicular columns. Their product follows at index 9.
                    tableColDesc.Add(new ColDesc(139, "e{_m,||_}", "[m]", 2, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "Φ{_m,||_}", "[-]", 3, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "e{_m,init,senk_}", "[m]", 4, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "e{_m,k,senk_}", "[m]", 5, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "e{_m,senk_}", "[m]", 6, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "e{_mk,senk_}", "[m]", 7, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "Φ{_m,senk_}", "[-]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "Φ{_m,komb_}", "[-]", 9, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 12, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    tableColDesc.Add(new ColDesc(133, "N{_Ed_} / N{_Rd_}", "[-]", 13, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                }

                foreach (var w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // Same position lookup as in the foot tables. The values read below
                            // are the mid-height members of the same Resistances_Wall and
                            // StressResultants_Wall objects.
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;
                            MaterialCommonMasonryDIN_EN com_dat = (MaterialCommonMasonryDIN_EN)w.Material;
                            DIN_EN_CompSpecifics_Wall cd = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData nd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;

                            List<object> row = new();
                            if (!norm.Globals.CombinedLoad)
                            {
                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // The h_ef column shows cd.h_k.
                                row.Add(d2s(cd.h_k));
                                row.Add(d2s(resistances.e_init));
                                // e_init and e_k are shown as they are. The next column is
                                // derived. Example: e_m = 0.03 and e_init = 0.01 give 0.02.
                                row.Add(d2s(resistances.e_k));
                                // The e_m,senk column shows e_m with the initial eccentricity
                                // e_init removed.
                                row.Add(d2s(resistances.e_m - resistances.e_init));
                                row.Add(d2s(resistances.e_mk));
                                // phi_m is the perpendicular reduction factor at mid-height. It is
                                // also the second factor of Φ_m,komb in the combined-load row.
                                row.Add(d2s(resistances.phi_m));
                                row.Add(d2s(resistances.f_d_middle));
                                row.Add(d2s(resistances.MaxNormalForceMiddle));
                                row.Add(d2s(ratedVals.NormalForceMiddle));
                                // The utilisation at mid-height uses only the middle force and
                                // resistance and never the foot values. Example: 120 kN over 240
                                // kN gives 0.5.
                                row.Add(d2s(ratedVals.NormalForceMiddle / resistances.MaxNormalForceMiddle));
                                tableRowData.Add(row);

                            }
                            else
                            {
                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.excentricityMiddle));
                                row.Add(d2s(resistances.phi_i_Middle));
                                row.Add(d2s(resistances.e_init));
                                row.Add(d2s(resistances.e_k));
                                // Same subtraction as in the row without combined load, so
                                // e_m,senk means the same in both layouts.
                                row.Add(d2s(resistances.e_m - resistances.e_init));
                                row.Add(d2s(resistances.e_mk));
                                row.Add(d2s(resistances.phi_m));
                                // The combined factor at mid-height is the in-plane factor
                                // multiplied by the perpendicular factor.
                                row.Add(d2s(resistances.phi_i_Middle * resistances.phi_m));
                                row.Add(d2s(resistances.f_d_middle));
                                row.Add(d2s(resistances.MaxNormalForceMiddle));
                                row.Add(d2s(ratedVals.NormalForceMiddle));
                                // Mid-height utilisation in the combined-load layout. With
                                // MaxNormalForceMiddle = 0 this column shows "n. def.".
                                row.Add(d2s(ratedVals.NormalForceMiddle / resistances.MaxNormalForceMiddle));
                                tableRowData.Add(row);

                            }
                        }
                    }
                }
                // Caption and subreport follow the rows, so this table lands in the report between
                // the shear table and the bed-joint part.
                AddTableCaption("Nachweis Normalkraft in Wandmitte");
                TableReport tr = new();
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Randdehnungsnachweis am Wandfuß

        /// <summary>
        /// Edge-strain check at the wall foot. The check is required when eps_D is a number. A NaN
        /// eps_D gives "Nein" and dashes in the four strain columns. An asterisk after the wall
        /// name marks walls with eps_R_simple set.
        /// </summary>
        private void FillRanddehnungFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls)

        {
            // The columns are fixed here with no method or load branches: 2 + 7 columns, with 6 ×
            // 237 + 240 = 1662 for the value columns.
            try
            {
                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableColDesc.Add(new ColDesc(237, "e{_u_}", "[m]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "l{_w_} / 6", "[m]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                // This column receives the text "Ja" or "Nein" rather than a number.
                tableColDesc.Add(new ColDesc(237, "Nachw. erf.", "[-]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_d_}", "[-]", 5, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_r_}", "[-]", 6, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_max_}", "[-]", 7, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));

                foreach (var w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // Same position lookup as in the other tables. Only Resistances and
                            // the wall width feed this table.
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;

                            List<object> row = new();
                            // A NaN eps_D means that the check is not required. Any number,
                            // including 0, makes the row show "Ja" and the strain values.
                            if (!double.IsNaN(resistances.eps_D))
                            {
                                // The asterisk depends only on eps_R_simple and not on the NaN
                                // test, which is why the same choice appears in both branches.
                                if (!resistances.eps_R_simple)
                                {
                                    row.Add(w.NameText);
                                }
                                else
                                {
                                    row.Add(w.NameText + "*");
                                }

                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.excentricityFoot));
                                // Wall width is converted from mm to m before dividing by 6.
                                // Example: 3000 mm gives 0.5 m.
                                row.Add(w.Width / 1000 / 6);
                                // "Ja" is added as a plain string in column 4 between the numeric
                                // columns.
                                row.Add("Ja");
                                row.Add(d2s(resistances.eps_D));
                                row.Add(d2s(resistances.eps_R));
                                // ε_max is fixed at 0.0001, so the utilisation is eps_R / 0.0001.
                                // Example: eps_R = 0.00005 gives 0.5.
                                row.Add(0.0001);
                                row.Add(d2s((resistances.eps_R / 0.0001)));
                                tableRowData.Add(row);
                            }
                            else
                            {
                                if (!resistances.eps_R_simple)
                                {
                                    row.Add(w.NameText);
                                }
                                else
                                {
                                    row.Add(w.NameText + "*");
                                }
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.excentricityFoot));
                                // The e_u and l_w / 6 columns are filled in both branches. Only
                                // the four strain columns are replaced.
                                row.Add(w.Width / 1000 / 6);
                                row.Add("Nein");

                                // Four dashes fill columns 5 to 8, so this row has the same nine
                                // entries as a "Ja" row.
                                row.Add("-");
                                row.Add("-");
                                row.Add("-");
                                row.Add("-");
                                tableRowData.Add(row);
                            }
                        }
                    }
                }
                // Caption and subreport follow the rows, as in the other tables.
                AddTableCaption("Randdehnungsnachweis am Wandfuß");
                TableReport tr = new();
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Randdehnungsnachweis in Wandmitte

        /// <summary>
        /// Edge-strain check at mid-height. It uses the same layout and rules as the foot check,
        /// with the _middle values.
        /// </summary>
        private void FillRanddehnungMiddle(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls)
        {
            // Same layout and row rules as the foot version. The values come from
            // excentricityMiddle and the _middle strain members, and the first value heading reads
            // e_m.
            try
            {
                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableColDesc.Add(new ColDesc(237, "e{_m_}", "[m]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "l{_w_} / 6", "[m]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "Nachw. erf.", "[-]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_d_}", "[-]", 5, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_r_}", "[-]", 6, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "ε{_max_}", "[-]", 7, ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));

                foreach (var w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;

                            List<object> row = new();
                            // This NaN test looks only at eps_D_middle, so a wall can need the
                            // edge-strain check at mid-height and not at the foot, or the other
                            // way round.
                            if (!double.IsNaN(resistances.eps_D_middle))
                            {
                                if (!resistances.eps_R_middle_simple)
                                {
                                    row.Add(w.NameText);
                                }
                                else
                                {
                                    row.Add(w.NameText + "*");
                                }

                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.excentricityMiddle));
                                // The width term is added without d2s and is therefore always
                                // numeric. Example: 2400 mm gives 0.4 m.
                                row.Add(w.Width / 1000 / 6);
                                row.Add("Ja");
                                row.Add(d2s(resistances.eps_D_middle));
                                row.Add(d2s(resistances.eps_R_middle));
                                row.Add(0.0001);
                                // Example: eps_R_middle = 0.00012 divided by the fixed 0.0001
                                // gives 1.2.
                                row.Add(d2s(resistances.eps_R_middle / 0.0001));
                                tableRowData.Add(row);
                            }
                            else
                            {
                                if (!resistances.eps_R_middle_simple)
                                {
                                    row.Add(w.NameText);
                                }
                                else
                                {
                                    row.Add(w.NameText + "*");
                                }
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                row.Add(d2s(resistances.excentricityMiddle));
                                row.Add(w.Width / 1000 / 6);
                                // Same "Nein" row shape as at the foot: four value columns
                                // followed by four dashes.
                                row.Add("Nein");

                                row.Add("-");
                                row.Add("-");
                                row.Add("-");
                                row.Add("-");
                                tableRowData.Add(row);
                            }
                        }
                    }
                }
                // Same style, caption order and subreport step as the foot table.
                AddTableCaption("Randdehnungsnachweis in Wandmitte");
                TableReport tr = new();
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Nachweis des Fugenversagens durch Klaffen der Lagerfugen in Wandmitte

        /// <summary>
        /// Bed-joint failure check at mid-height. Without element masonry nothing is printed. If
        /// element masonry is present but no wall qualifies (for example under plain DIN EN
        /// 1996-1-1), only the caption and the "not required" note are printed.
        /// </summary>
        private void FillFugenversagen(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, ZALRINIX.Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, ZALRINIX.Options opts, List<ZALRINIX.Wall> walls, bool elementMauerwerk, bool fugenversagen)
        {
            try
            {
                // With no element masonry in the selection, this return adds nothing at all, not
                // even a caption.
                if (!elementMauerwerk) return;

                // fugenversagen is false either because no element-masonry wall passed the shape
                // test or because FillEvidenceEQ cleared it for plain DIN EN 1996-1-1. Both cases
                // print the same caption and text.
                if (!fugenversagen)
                {
                    AddTableCaption("Nachweis des Fugenversagens durch Klaffen der Lagerfugen in Wandmitte");
                    AddText(ReportContent.Fugenversagen_Hinweis_nicht_erforderlich);
                    return;
                }

                List<ColDesc> tableColDesc = new();
                List<List<object>> tableRowData = new();

                // 2 + 7 columns with 6 × 237 + 240 = 1662. The three dimension columns use
                // "{0:f0}", so they show whole numbers with no decimals.
                tableColDesc.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableColDesc.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableColDesc.Add(new ColDesc(237, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "h{_u_}", "[mm]", 3, "{0:f0}", TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "l{_u_}", "[mm]", 4, "{0:f0}", TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "h{_w_}", "[mm]", 5, "{0:f0}", TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "V{_Rd_}", "[kN]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(237, "V{_Ed_}", "[kN]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableColDesc.Add(new ColDesc(240, "V{_Ed_}/V{_Rd_}", "[-]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                // Reached only when fugenversagen is true. Rows are still filtered per wall below,
                // so not every wall in the selection appears.
                foreach (var w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int stry = building.floors.IndexOf(f);
                            int i = f.walls.IndexOf(w);
                            DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces fkr = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)building.me.buildingForces[lc].floorForces[stry].wallForces[i];
                            LoadCase lcase = (LoadCase)fkr.loadCase;
                            Resistances_Wall resistances = lcase.Resistances;
                            StressResultants_Wall ratedVals = lcase.RatedVals;

                            // The row test below does not check ElementMasonry or the mortar type.
                            // Any supporting common-masonry wall with unmortared butt joints and
                            // elements taller than long gets a row once this table is active.
                            List<object> row = new();
                            // Only walls with unmortared butt joints and elements taller than they
                            // are long get a row. This is the same test that set the fugenversagen
                            // flag.
                            if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                            {
                                row.Add(w.NameText);
                                row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // The normal force comes from the mid-height value of this load
                                // case.
                                row.Add(d2s(ratedVals.NormalForceMiddle)); // NEd
                                // Element height and length are added without d2s, as raw material
                                // property values, and are formatted with {0:f0} in mm.
                                row.Add(w.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]); // hu
                                row.Add(w.Material[Text_NoTranslation.MaterialProperty_Elementlaenge]); // lu
                                // The floor height is multiplied by 10 for the [mm] column.
                                // Example: 275 gives 2750.
                                row.Add(f.Height * 10); // hw
                                // The resistance for this check is V_Rdlt_NA23_Middle, which
                                // differs from the shear resistance at the foot. The acting force
                                // is the mid-height shear.
                                row.Add(d2s(resistances.V_Rdlt_NA23_Middle)); // VRd
                                row.Add(d2s(ratedVals.ShearForceMiddle)); // Ved
                                // Example: V_Ed = 30 kN over V_Rd = 60 kN gives 0.5. A zero
                                // resistance shows "n. def.".
                                row.Add(d2s(ratedVals.ShearForceMiddle / resistances.V_Rdlt_NA23_Middle));// Ausnutzung
                                tableRowData.Add(row);
                            }
                        }
                    }
                }
                // The caption is added again here, separate from the early-exit path, so each path
                // prints it exactly once.
                AddTableCaption("Nachweis des Fugenversagens durch Klaffen der Lagerfugen in Wandmitte");
                TableReport tr = new();
                tr.SetData(tableRowData, "tableStyleGrayWhiteBorderUnitRow", tableColDesc);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The designer container is disposed only on a real Dispose call (disposing true) and only
        /// when it exists. base.Dispose then runs in every case.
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
        /// Designer container read by Dispose. The null initial value is what the null test in
        /// Dispose guards against.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_EQ));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // Detail
            //
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Evidence_EQ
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
