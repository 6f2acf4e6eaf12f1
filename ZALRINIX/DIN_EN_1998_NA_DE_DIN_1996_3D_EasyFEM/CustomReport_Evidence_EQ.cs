/*
 * Writes the earthquake evidence section for one floor and one load combination onto a DIN A4
 * report page. FillEvidenceEQ picks either one wall or all walls and scans them once to raise
 * floor-wide note flags. It then calls the table builders in a fixed order, so the page reads:
 * axial check at the foot, shear at the foot, axial check at mid-height, joint failure, and then
 * the method remark. Each table builder declares its columns and keeps only load-bearing
 * common-masonry walls. It finds each wall's LoadCase through building.me.buildingForces[lc],
 * using the floor's and the wall's positions, and turns resistances and rated values into cells,
 * mostly through d2s. The report page is the only shared state: every step appends to it, so the
 * call order is the output order, and each builder catches its own errors so that later sections
 * still appear.
 */
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZALRINIX
{
    /// <summary>
    /// A report page derived from ReportDinA4. Every section is appended through the inherited
    /// AddCaption, AddTableCaption, AddText, AddFootnote and AddSubreport calls. Nothing is cleared
    /// between calls, so calling FillEvidenceEQ once per floor stacks the floors one after another
    /// on the same report.
    /// </summary>
    public class CustomReport_Evidence_EQ_DIN_EN_3D : ReportDinA4
    {
        /// <summary>
        /// Set only by the constructor that takes a CustomReport. The parameterless constructor
        /// leaves it null, so code that reads it must allow for that.
        /// </summary>
        private CustomReport cr;
        /// <summary>
        /// Stays null unless the designer registers components. Dispose checks for null before
        /// disposing it, so an empty designer set-up is handled.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the band layout only. An instance made here has no CustomReport attached.
        /// </summary>
        public CustomReport_Evidence_EQ_DIN_EN_3D()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before cr is stored, so the band set-up cannot depend on cr.
        /// Passing null is accepted here and simply leaves the field null.
        /// </summary>
        public CustomReport_Evidence_EQ_DIN_EN_3D(CustomReport cr)
        {
            this.InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Turns NaN and infinite results into the "not defined" text, so a ratio from a zero
        /// resistance (for example 5 / 0 = ∞, or 0 / 0 = NaN) prints as text rather than a number.
        /// Finite values are returned unchanged as boxed doubles.
        /// </summary>
        private object d2s(double d)
        {
            // double.IsNaN and double.IsInfinity never overlap, so both tests are needed. For
            // example, 0 / 0 gives NaN and is caught here, while 5 / 0 gives +∞ and -5 / 0 gives
            // -∞, and both of those reach the second test.
            if (double.IsNaN(d))
            {
                // The resource text is returned in place of the number, so the cell holds a string
                // where the column otherwise expects a double.
                return ZALRINIX.Properties.ReportContent.Not_defined;
            }
            else if (double.IsInfinity(d))
            {
                // Both positive and negative infinity end up here and print the same text.
                return ZALRINIX.Properties.ReportContent.Not_defined;
            }
            else
            {
                // Returning object lets one cell list mix this boxed number with the text returned
                // by the branches above. Callers must not assume a double comes back.
                return d;
            }
        }

        /// <summary>
        /// Writes the whole earthquake section for one floor: the caption, the axial table at the
        /// wall foot, the shear table at the wall foot, the axial table at mid-height, the
        /// joint-failure check, and then the remarks for the chosen method. Pass wallId -1 to
        /// report every wall of the floor; any other value selects one wall by its index in
        /// f.walls.
        /// </summary>
        public void FillEvidenceEQ(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int wallId, int lc, Options opts, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
        {
            // All of this method's own steps run inside this one try. The table builders it calls
            // catch their own exceptions, so an error inside a table never reaches the catch
            // below, and the later tables and remarks are still added.
            try
            {
                // Floor numbers in the caption are one-based. The first floor in building.floors
                // is shown as 1.
                this.AddCaption(string.Format(ZALRINIX.Properties.CommonText.Stockwerk, building.floors.IndexOf(f) + 1));
                // The bookmark is set straight after the caption, so it points at this floor's
                // heading.
                this.SetLastBookmark();

                //nur ein Wand, oder alle Wände
                List<Wall> walls = new List<Wall>(f.walls.Count);
                // An index outside f.walls throws here. The catch below then ends the floor
                // section with the error's message after the caption and bookmark already added.
                if (wallId > -1)
                    walls.Add(f.walls[wallId]);
                else
                    foreach (Wall w in f.walls) { walls.Add(w); }

                // These flags are gathered over every selected wall, so one matching wall turns a
                // note on for the whole floor.
                bool elementMauerwerkNote = false;
                // Raised only for element masonry laid in mortar "DM" whose overlap property is
                // strictly below 0.4. For example, 0.3 raises it and 0.4 does not. The overlap is
                // read only when the mortar test passes, because && short-circuits.
                bool querkraftwiderstandVereinfacht = false;
                // Raised by any selected wall that needs joint-failure rows. FillFugenversagen
                // reads it together with the element flag to choose between the table, the remark,
                // or nothing.
                bool fugenversagen = false;
                // Raised by any licensed-masonry wall in the selection. It controls nothing but
                // the product note that FillShearForceFoot adds after the shear table.
                bool licProduct = false;

                // This loop does not test IsSupporting, so a non-load-bearing wall can still raise
                // the floor flags here. Every table builder then leaves that same wall out of its
                // rows.
                foreach (Wall w in walls)
                {
                    // Licensed-product walls only raise the product note. Every table below skips
                    // them, because each table filters on MaterialCommonMasonryDIN_EN.
                    if (w.Material is MaterialLicencedMasonryDIN_EN)
                        licProduct = true;

                    // The cast runs only after the is-test, so walls of any other material skip
                    // the whole block. ElementMasonry decides whether any joint-related flag can
                    // be raised at all.
                    if (w.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry)
                    {
                        if (((MaterialCommonMasonryDIN_EN)w.Material).Mortar == "DM" && Convert.ToDouble(((MType)w.Material)[ZALRINIX.Properties.Text_Common.MaterialProperty_Ueberbindemass]) < 0.4)
                        {
                            // Once set, the flag stays set for the whole floor. A later wall that
                            // fails the test does not clear it.
                            querkraftwiderstandVereinfacht = true;
                        }

                        // Any element masonry turns the joint-failure section on. The section then
                        // shows either the table or the "not required" remark.
                        elementMauerwerkNote = true;

                        // A joint-failure table is needed only when butt joints are not mortared
                        // and an element is taller than it is long, for example height 500 >
                        // length 250. FillFugenversagen repeats this test for each wall to choose
                        // its rows.
                        if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {                            
                            // Like the other flags, this one is never reset inside the loop. One
                            // qualifying wall is enough to switch the joint-failure table on for
                            // the whole floor.
                            fugenversagen = true;
                        }
                    }
                }

                // The simplified method has no simplified-shear footnote and no joint-failure
                // table. Both flags are cleared here, after the loop, so no wall can set them
                // again.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht)
                {
                    // This flag is what FillShearForceFoot receives as its asterisk and footnote
                    // switch.
                    querkraftwiderstandVereinfacht = false;
                    // With this cleared but the element flag still set, FillFugenversagen prints
                    // only the "not required" remark.
                    fugenversagen = false;
                }

                //Nachweis Normalkraft Wandfuß
                FillNormalForceFoot(building, f, lc, norm, opts, walls);

                //Nachweis Querkraft Wandfuß
                FillShearForceFoot(building, f, lc, norm, querkraftwiderstandVereinfacht, licProduct, opts, walls);

                //Nachweis Normalkraft Wandmitte
                FillNormalForceMiddle(building, f, lc, norm, opts, walls);

                //Nachweis Fugenversagen Wandmitte
                FillFugenversagen(building, f, lc, norm, opts, walls, elementMauerwerkNote, fugenversagen);

                // The three methods each add their own closing remark, with the earthquake
                // material factor inserted into it. Any other method value adds no remark.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                {
                    // Gamma_M_EQ is inserted as the first format argument of the resource text.
                    // string.Format without a provider uses the current culture, so the decimal
                    // separator follows the machine's settings.
                    this.AddText(string.Format(ZALRINIX.Properties.ReportContent.Evidence_Annex_DIN_EN_6, norm.Globals.Gamma_M_EQ));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                {
                    // Same pattern for the NA 2013-02 method, with its own remark resource and the
                    // same earthquake material factor.
                    this.AddText(string.Format(ZALRINIX.Properties.ReportContent.Evidence_Annex_K, norm.Globals.Gamma_M_EQ));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht)
                {
                    // Reached only for the simplified method, which is the same case that cleared
                    // both joint flags above. The remark still receives the material factor.
                    this.AddText(string.Format(ZALRINIX.Properties.ReportContent.Evidence_6_1_6_2, norm.Globals.Gamma_M_EQ));
                }

                // This note is added only for combined loading, and it is added after the method
                // remark.
                if (norm.Globals.CombinedLoad)
                {
                    // Added without format arguments, so the resource text is printed exactly as
                    // it stands.
                    this.AddText(ZALRINIX.Properties.ReportContent.ResistanceNormalForceCombinedLoading_DIN_EN_1996_1_1_NCI_6_1_2_2);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from this method's own steps land here. Examples are an
                // out-of-range wallId, a failed number conversion in the flag loop, or a null
                // argument. The message is appended as plain text after whatever the section had
                // already added.
                this.AddText(ex.Message);
            }
        }

        /// <summary>
        /// Builds the axial-resistance table at the wall foot. The column set depends on two
        /// things: combined loading or not, and the method. Only the NA 2013-02 method adds the
        /// head eccentricity and λ_v columns. Every branch's column widths add up to 1800, and the
        /// last column takes the remainder. For example, 118 + 20 + 7·208 + 206 = 1800.
        /// </summary>
        private void FillNormalForceFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            // The method reads only combination lc for this floor and stores nothing. Calling it
            // twice appends a second copy of the foot table to the page.
            try
            {
                // ------------------------BEMESSUNGSDIAGRAM--------------------------
                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                // One inner list per wall row. The list is passed to SetData even when it is
                // empty, so the caption and the table still appear when no selected wall is
                // load-bearing common masonry.
                List<List<object>> values = new List<List<object>>();

                // The first two columns, the wall name and the colour swatch, are the same in
                // every table in this class. Each row must start with the same two cells.
                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                // The narrow 20-wide column has no header and no unit. Each row fills it with the
                // colour from Basics.GetMaterialColor for the wall's material.
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                // The number of columns set up here must equal the number of cells added for each
                // wall in the matching branch below, in the same order.
                if (!norm.Globals.CombinedLoad)
                {
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        // In the order they are passed, the ColDesc arguments are the width,
                        // header, unit, column index, format string and alignment. This branch
                        // adds six columns of 277, giving 118 + 20 + 6·277 = 1800.
                        columns.Add(new reportGeneration.ColDesc((int)277, "e{_u,||_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)277, "Φ{_u,||_}", "[-]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)277, "f{_d_}", "[kN/m²]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)277, "N{_Rd_}", "[kN]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)277, "N{_Ed_}", "[kN]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)277, "N{_Ed_}/N{_Rd_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                    {
                        columns.Add(new reportGeneration.ColDesc((int)208, "e{_o,||_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "e{_u,||_}", "[m]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "λ{_v_}", "[-]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "Φ{_u,||_}", "[-]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "f{_d_}", "[kN/m²]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "N{_Rd_}", "[kN]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)208, "N{_Ed_}", "[kN]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)206, "N{_Ed_}/N{_Rd_}", "[-]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    // Combined loading adds the perpendicular eccentricity, the perpendicular Φ,
                    // and the combined Φ. The combined Φ is the product of the two Φ values.
                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    {
                        // Nine columns: eight of 185 and one of 182, so 118 + 20 + 8·185 + 182 =
                        // 1800. The three extra columns sit between Φ_u,|| and f_d.
                        columns.Add(new reportGeneration.ColDesc((int)185, "e{_u,||_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "Φ{_u,||_}", "[-]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "e{_u,senk_}", "[m]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "Φ{_u,senk_}", "[-]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "Φ{_u,komb_}", "[-]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "f{_d_}", "[kN/m²]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "N{_Rd_}", "[kN]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)185, "N{_Ed_}", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)182, "N{_Ed_}/N{_Rd_}", "[-]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                    {
                        // Eleven columns: ten of 151 and one of 152, so 118 + 20 + 10·151 + 152 =
                        // 1800. This is the widest foot table and has the narrowest columns.
                        columns.Add(new reportGeneration.ColDesc((int)151, "e{_o,||_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "e{_u,||_}", "[m]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "λ{_v_}", "[-]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "Φ{_u,||_}", "[-]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "e{_u,senk_}", "[m]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "Φ{_u,senk_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "Φ{_u,komb_}", "[-]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "f{_d_}", "[kN/m²]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "N{_Rd_}", "[kN]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)151, "N{_Ed_}", "[kN]", (int)11, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                        columns.Add(new reportGeneration.ColDesc((int)152, "N{_Ed_}/N{_Rd_}", "[-]", (int)12, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    }
                }
                // Only load-bearing walls of common masonry get a row. Other walls are left out
                // without any placeholder row.
                foreach (Wall w in walls)
                {
                    // IsSupporting is tested before the material, so non-load-bearing walls are
                    // skipped whatever they are made of.
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // The wall is found by its position in the floor, not by wallId. The
                            // force tables are indexed floor by floor and wall by wall in the same
                            // order as building.floors and f.walls.
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            // These are direct casts. If CalcVals or NormVals hold another type,
                            // they throw InvalidCastException, and the empty catch then drops this
                            // whole table for the floor.
                            DIN_EN_CompSpecifics_Wall c_spec = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData n_spec = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
                            // The same load-case entry supplies both the resistances and the rated
                            // values. The foot table and the mid-height table read from one
                            // object.
                            LoadCase lcFoot = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcFoot.Resistances;
                            StressResultants_Wall rateds = lcFoot.RatedVals;
                            List<object> cells = new List<object>();

                            if (!norm.Globals.CombinedLoad)
                            {
                                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                                {
                                    cells.Add(w.NameText);
                                    cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                    // The in-plane eccentricity and Φ at the foot are printed as
                                    // stored in the resistance object. Only the ratio at the end
                                    // of the row is computed here.
                                    cells.Add(d2s(resists.excentricityFoot));
                                    cells.Add(d2s(resists.phi_i_Foot));
                                    cells.Add(d2s(resists.f_d_foot));
                                    cells.Add(d2s(resists.MaxNormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot));
                                    // The utilisation shown is the rated force divided by the
                                    // resistance. A zero resistance gives ∞ or NaN, which d2s
                                    // prints as "not defined".
                                    cells.Add(d2s(rateds.NormalForceFoot / resists.MaxNormalForceFoot));
                                }
                                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                                {
                                    cells.Add(w.NameText);
                                    cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                    double lambda_v = 0;
                                    // λ_v compares the smaller eccentricity with the larger one.
                                    // For example, head 0.02 and foot 0.04 give 1 / (1 − 0.5) = 2.
                                    // The table cell, however, shows resists.lambda_v, not this
                                    // local value.
                                    if (resists.excentricityFoot > resists.excentricityHead)
                                        lambda_v = 1 / (1 - (resists.excentricityHead / resists.excentricityFoot));
                                    else
                                        lambda_v = 1 / (1 - (resists.excentricityFoot / resists.excentricityHead));

                                    lambda_v = Math.Max(lambda_v, 0);
                                    cells.Add(d2s(resists.excentricityHead));
                                    cells.Add(d2s(resists.excentricityFoot));
                                    // The printed λ_v comes from the resistance object.
                                    cells.Add(d2s(resists.lambda_v));
                                    cells.Add(d2s(resists.phi_i_Foot));
                                    cells.Add(d2s(resists.f_d_foot));
                                    cells.Add(d2s(resists.MaxNormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot / resists.MaxNormalForceFoot));
                                }
                                values.Add(cells);
                            }
                            else
                            {
                                // The perpendicular eccentricity is the regular foot eccentricity
                                // in metres, plus a height term, plus a support-depth term. It is
                                // never less than 5 % of the wall width.
                                double h_ef_von_Rissfreiheit = 0.0;
                                // AuflagerTiefe is an int percentage. At 100 % the support term
                                // below becomes 0, and at 0 % it is half the width. For example, a
                                // 300 mm wall at 0 % gives 0.15 m.
                                int auflagertiefe = n_spec.AuflagerTiefe;
                                // AuflagerTiefe is read as a percentage and Width in mm. For
                                // example, 50 % and 300 mm give (1 − 0.5) · 0.3 / 2 = 0.075 m. The
                                // integer division is avoided because 100d is a double.
                                double expos_n = (1d - auflagertiefe / 100d) * w.Width / 1000d / 2;


                                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                                {
                                    cells.Add(w.NameText);
                                    cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));

                                    // Only the simplified method uses the h_k / 450 term, and it
                                    // drops the support-depth term. For example, h_k 2.7 gives
                                    // 0.006 m.
                                    if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht)
                                    {
                                        h_ef_von_Rissfreiheit = c_spec.h_k / 450d;
                                        expos_n = 0;
                                    }

                                    // In the combined rows the cells run in this order: in-plane
                                    // eccentricity, in-plane Φ, perpendicular eccentricity,
                                    // perpendicular Φ, combined Φ. This matches column indices 2
                                    // to 6.
                                    cells.Add(d2s(resists.excentricityFoot));
                                    cells.Add(d2s(resists.phi_i_Foot));
                                    // For example, with a regular eccentricity of 10 mm, a height
                                    // term of 0.006, no support term, and a width of 300 mm:
                                    // max(0.016, 0.015) = 0.016 m.
                                    cells.Add(d2s(Math.Max(n_spec.RegularExcFoot/1000d + h_ef_von_Rissfreiheit + expos_n, 0.05 * (w.Width / 1000d))));
                                    cells.Add(d2s(resists.phi_senkr));
                                    // The combined Φ is computed here from the two factors rather
                                    // than read from the results. If you change either factor,
                                    // this cell changes with it.
                                    cells.Add(d2s(resists.phi_senkr * resists.phi_i_Foot));
                                    cells.Add(d2s(resists.f_d_foot));
                                    cells.Add(d2s(resists.MaxNormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot / resists.MaxNormalForceFoot));
                                }
                                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                                {
                                    cells.Add(w.NameText);
                                    cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                    double lambda_v = 0;
                                    if (resists.excentricityFoot > resists.excentricityHead)
                                        lambda_v = 1 / (1 - (resists.excentricityHead / resists.excentricityFoot));
                                    else
                                        lambda_v = 1 / (1 - (resists.excentricityFoot / resists.excentricityHead));

                                    lambda_v = Math.Max(lambda_v, 0);

                                    // Head eccentricity, foot eccentricity and the stored λ_v fill
                                    // column indices 2 to 4, in the same order as the columns
                                    // declared for this branch.
                                    cells.Add(d2s(resists.excentricityHead));
                                    cells.Add(d2s(resists.excentricityFoot));
                                    cells.Add(d2s(resists.lambda_v));
                                    cells.Add(d2s(resists.phi_i_Foot));
                                    // In this branch the height term stays 0, so only the
                                    // support-depth term is added.
                                    cells.Add(d2s(Math.Max(n_spec.RegularExcFoot / 1000d + h_ef_von_Rissfreiheit + expos_n, 0.05 * (w.Width / 1000d))));
                                    cells.Add(d2s(resists.phi_senkr));
                                    cells.Add(d2s(resists.phi_senkr * resists.phi_i_Foot));
                                    cells.Add(d2s(resists.f_d_foot));
                                    cells.Add(d2s(resists.MaxNormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot));
                                    cells.Add(d2s(rateds.NormalForceFoot / resists.MaxNormalForceFoot));
                                }
                                values.Add(cells);
                            }
                        }
                    }
                }

                // The caption and the table are added only after all rows are built. An exception
                // while building a row leaves out this table entirely.
                this.AddTableCaption(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_NachweisNormalkraftWandfuss);
                // A new TableReport is built for every call. SetData receives the rows, the style
                // name and the column set. CreateTable runs next, and only then is the table
                // embedded with AddSubreport. Every table in this class follows this order.
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                // Every detail table in this class uses this same style name, so all the tables on
                // the floor's section look alike.
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the shear table at the wall foot. The fifth parameter receives the
        /// simplified-shear flag from FillEvidenceEQ. It marks the V_Rdlt header with an asterisk
        /// and adds the element-masonry footnote. The widths again add up to 1800, for example 118
        /// + 20 + 9·166 + 168.
        /// </summary>
        private void FillShearForceFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, Options opts, List<Wall> walls)
        {
            //------------------------BEMESSUNGSDIAGRAM Querkraft--------------------------
            try
            {
                // Built like the axial foot table, but here the column set depends only on the
                // resistance method. Combined loading does not change the shear table.
                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                // The simplified method shows the linear compressed length. The DIN EN 1996-1-1
                // method shows the eccentricity, c, and l_cal. NA 2013-02 shows c, λ_v, and l_cal.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht)
                {
                    // Eight columns: seven of 208 and one of 206, giving 118 + 20 + 7·208 + 206 =
                    // 1800. The linear compressed length l_c takes the place of the l_cal columns
                    // used by the other methods.
                    columns.Add(new reportGeneration.ColDesc((int)208, "f{_vlt1_}", "[kN/m²]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "f{_vlt2_}", "[kN/m²]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "f{_vk_}", "[kN/m²]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "f{_vd_}", "[kN/m²]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "l{_c_}", "[m]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "V{_Rd_}", "[kN]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)208, "V{_Ed_}", "[kN]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)206, "V{_Ed_}/V{_Rd_}", "[-]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                {
                    // The four shear strengths f_vlt1, f_vlt2, f_vk and f_vd open every method's
                    // column set at indices 2 to 5, and each row fills them from the matching foot
                    // fields.
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vlt1_}", "[kN/m²]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vlt2_}", "[kN/m²]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vk_}", "[kN/m²]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vd_}", "[kN/m²]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "e{_u,||_}", "[m]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // c is dimensionless and uses the precise format, like the eccentricity to its
                    // left.
                    columns.Add(new reportGeneration.ColDesc((int)166, "c", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "l{_cal_} | l{_c_}", "[m]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // In the simplified method the flag has already been cleared, so these two
                    // methods are the only ones that can show the asterisk.
                    if (elementMauerwerkNote)
                        columns.Add(new reportGeneration.ColDesc((int)166, "V{_Rdlt_}*", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    else
                        columns.Add(new reportGeneration.ColDesc((int)166, "V{_Rdlt_}", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // The rated shear and the utilisation close the row at indices 10 and 11.
                    // These positions are shared with the NA 2013-02 set below.
                    columns.Add(new reportGeneration.ColDesc((int)166, "V{_Ed_}", "[kN]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)168, "V{_Ed_}/V{_Rdlt_}", "[-]", (int)11, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                {
                    // Same widths as the DIN EN 1996-1-1 set. Here the eccentricity column is left
                    // out and λ_v follows c, so the later columns keep the same indices, 8 to 11.
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vlt1_}", "[kN/m²]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vlt2_}", "[kN/m²]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vk_}", "[kN/m²]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_vd_}", "[kN/m²]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "c", "[-]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "λ{_v_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "l{_cal_} | l{_c_}", "[m]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    // Both non-simplified branches choose the V_Rdlt header from the same flag, so
                    // the asterisk and the footnote added after the table always appear together.
                    if (elementMauerwerkNote)
                        columns.Add(new reportGeneration.ColDesc((int)166, "V{_Rdlt_}*", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    else
                        columns.Add(new reportGeneration.ColDesc((int)166, "V{_Rdlt_}", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "V{_Ed_}", "[kN]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)168, "V{_Ed_}/V{_Rdlt_}", "[-]", (int)11, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }

                // Rows are filtered as in the other tables: only load-bearing walls of common
                // masonry, in the order of the walls list.
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            // IndexOf returns -1 when the item is missing, and the force lookup
                            // then throws, which drops the table. With duplicate entries it
                            // returns the first match, so both copies read the first one's forces.
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            MaterialCommonMasonryDIN_EN mas = (MaterialCommonMasonryDIN_EN)w.Material;

                            DIN_EN_CompSpecifics_Wall c_spec = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData n_spec = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
                            // Shear values come from the same load-case entry as the axial tables,
                            // so every table for one wall shows the same combination lc.
                            LoadCase lcFoot = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcFoot.Resistances;
                            StressResultants_Wall rateds = lcFoot.RatedVals;

                            List<object> cells = new List<object>();
                            // Each row branch mirrors its column branch one to one. If the method
                            // matches none of the three, no row is added to the shear table.
                            if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1998_NA_DE_vereinfacht)
                            {
                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.f_vlt1_Foot));
                                cells.Add(d2s(resists.f_vlt2_Foot));
                                cells.Add(d2s(resists.f_vk_Foot));
                                cells.Add(d2s(resists.f_vd_Foot));
                                // The simplified method prints the linear compressed length. The
                                // other methods print l_cal fields.
                                cells.Add(d2s(resists.l_c_lin_Foot));
                                cells.Add(d2s(resists.MaxShearForceFoot));
                                cells.Add(d2s(rateds.ShearForceFoot));
                                // V_Ed / V_Rd is the utilisation. A value above 1 means the rated
                                // shear exceeds the resistance, for example 60 / 50 = 1.2, and the
                                // summary page reports the same case as a failure.
                                cells.Add(d2s(rateds.ShearForceFoot / resists.MaxShearForceFoot));
                                values.Add(cells);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                            {
                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.f_vlt1_Foot));
                                cells.Add(d2s(resists.f_vlt2_Foot));
                                cells.Add(d2s(resists.f_vk_Foot));
                                cells.Add(d2s(resists.f_vd_Foot));
                                cells.Add(d2s(resists.excentricityFoot));
                                // factor_c is printed as stored. This method and NA 2013-02 both
                                // show it, while the simplified method does not.
                                cells.Add(d2s(resists.factor_c));
                                // This branch reads factor_l_cal_Foot, while NA 2013-02 reads
                                // l_cal_Foot. The two fields are not interchangeable.
                                cells.Add(d2s(resists.factor_l_cal_Foot));
                                cells.Add(d2s(resists.MaxShearForceFoot));
                                cells.Add(d2s(rateds.ShearForceFoot));
                                cells.Add(d2s(rateds.ShearForceFoot / resists.MaxShearForceFoot));
                                values.Add(cells);
                            }
                            else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_NA_2013_02)
                            {
                                double lambda_v = 0;
                                if (resists.excentricityFoot > resists.excentricityHead)
                                    lambda_v = 1 / (1 - (resists.excentricityHead / resists.excentricityFoot));
                                else
                                    lambda_v = 1 / (1 - (resists.excentricityFoot / resists.excentricityHead));

                                lambda_v = Math.Max(lambda_v, 0);

                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.f_vlt1_Foot));
                                cells.Add(d2s(resists.f_vlt2_Foot));
                                cells.Add(d2s(resists.f_vk_Foot));
                                cells.Add(d2s(resists.f_vd_Foot));
                                cells.Add(d2s(resists.factor_c));
                                cells.Add(d2s(resists.lambda_v));
                                cells.Add(d2s(resists.l_cal_Foot));
                                cells.Add(d2s(resists.MaxShearForceFoot));
                                cells.Add(d2s(rateds.ShearForceFoot));
                                cells.Add(d2s(rateds.ShearForceFoot / resists.MaxShearForceFoot));
                                values.Add(cells);
                            }
                        }
                    }
                }

                // The shear caption is taken from the same resource class as the axial foot
                // caption, and it is added only after the whole row loop has finished.
                this.AddTableCaption(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_NachweisQuerkraftWandfuss);
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);

                // The footnote follows the table, so the asterisk in the header is explained
                // directly under it.
                if (elementMauerwerkNote)
                    this.AddFootnote(ZALRINIX.Properties.ReportContent.Element_masonry_note);

                // The licensed-product note is added here, after the shear table. It is therefore
                // skipped when this method fails before this point.
                if (licProduct)
                    this.AddText(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the mid-height axial table. Without combined loading, it shows h_ef, the
        /// eccentricity parts, and Φ_m. Combined loading adds the in-plane eccentricity, its Φ, and
        /// the combined Φ. Widths: 138 + 9·166 + 168 = 1800, and 138 + 11·139 + 133 = 1800.
        /// </summary>
        private void FillNormalForceMiddle(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            //------------------------BEMESSUNGSDIAGRAM--------------------------
            try
            {
                // The mid-height column set depends only on combined loading, not on the
                // resistance method, so every method gets the same mid-height layout.
                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                
                if (!norm.Globals.CombinedLoad)
                {
                    // Ten columns after the shared two, filled in order by the ten numeric cells
                    // of the non-combined row.
                    columns.Add(new reportGeneration.ColDesc((int)166, "h{_ef_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "e{_m,init,senk_}", "[m]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "e{_m,k,senk_}", "[m]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "e{_m,senk_}", "[m]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "e{_mk,senk_}", "[m]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "Φ{_m,senk_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "f{_d_}", "[kN/m²]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "N{_Rd_}", "[kN]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)166, "N{_Ed_}", "[kN]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)168, "N{_Ed_} / N{_Rd_}", "[-]", (int)11, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                else
                {
                    // Twelve columns after the shared two. The in-plane pair at indices 2 and 3
                    // comes before the perpendicular set, and the combined Φ sits at index 9.
                    columns.Add(new reportGeneration.ColDesc((int)139, "e{_m,||_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "Φ{_m,||_}", "[-]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "e{_m,init,senk_}", "[m]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "e{_m,k,senk_}", "[m]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "e{_m,senk_}", "[m]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "e{_mk,senk_}", "[m]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "Φ{_m,senk_}", "[-]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "Φ{_m,komb_}", "[-]", (int)9, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "f{_d_}", "[kN/m²]", (int)10, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "N{_Rd_}", "[kN]", (int)11, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)139, "N{_Ed_}", "[kN]", (int)12, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                    columns.Add(new reportGeneration.ColDesc((int)133, "N{_Ed_} / N{_Rd_}", "[-]", (int)13, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                }
                
                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            MaterialCommonMasonryDIN_EN mas = (MaterialCommonMasonryDIN_EN)w.Material;

                            DIN_EN_CompSpecifics_Wall c_spec = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                            BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData n_spec = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
                            LoadCase lcMid = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcMid.Resistances;
                            StressResultants_Wall rateds = lcMid.RatedVals;
                            List<object> cells = new List<object>();

                            if (!norm.Globals.CombinedLoad)
                            {
                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // The h_ef column is filled from c_spec.h_k.
                                cells.Add(d2s(c_spec.h_k));
                                // e_init and e_k are shown as stored. Then come the adjusted e_m,
                                // then e_mk, in column order 3 to 6.
                                cells.Add(d2s(resists.e_init));
                                cells.Add(d2s(resists.e_k));
                                // e_m includes the initial eccentricity, so it is subtracted here.
                                // This leaves the column labelled e_m,senk without e_init. For
                                // example, 0.030 − 0.010 = 0.020.
                                cells.Add(d2s(resists.e_m-resists.e_init));
                                cells.Add(d2s(resists.e_mk));
                                // phi_m fills the Φ_m,senk column. The f_d and N_Rd cells that
                                // follow come from the mid-height fields, not the foot fields.
                                cells.Add(d2s(resists.phi_m));
                                cells.Add(d2s(resists.f_d_middle));
                                cells.Add(d2s(resists.MaxNormalForceMiddle));
                                cells.Add(d2s(rateds.NormalForceMiddle));
                                // A ratio above 1 matches the summary page's test, which flags
                                // MaxNormalForceMiddle below NormalForceMiddle. For example, 120 /
                                // 100 = 1.2. Licensed-masonry walls never reach this row.
                                cells.Add(d2s(rateds.NormalForceMiddle / resists.MaxNormalForceMiddle));
                                values.Add(cells);
                            }
                            else
                            {
                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // In the combined row, the in-plane eccentricity and Φ at
                                // mid-height come first, before the perpendicular values, matching
                                // columns 2 and 3.
                                cells.Add(d2s(resists.excentricityMiddle));
                                cells.Add(d2s(resists.phi_i_Middle));
                                cells.Add(d2s(resists.e_init));
                                cells.Add(d2s(resists.e_k));
                                cells.Add(d2s(resists.e_m - resists.e_init));
                                cells.Add(d2s(resists.e_mk));
                                cells.Add(d2s(resists.phi_m));
                                // The combined Φ is the in-plane Φ times the perpendicular Φ, for
                                // example 0.8 · 0.7 = 0.56.
                                cells.Add(d2s(resists.phi_i_Middle * resists.phi_m));
                                cells.Add(d2s(resists.f_d_middle));
                                cells.Add(d2s(resists.MaxNormalForceMiddle));
                                cells.Add(d2s(rateds.NormalForceMiddle));
                                cells.Add(d2s(rateds.NormalForceMiddle / resists.MaxNormalForceMiddle));
                                values.Add(cells);
                            }
                        }
                    }
                }

                // The mid-height caption comes from the ReportContent resources, while the two
                // foot captions come from Text_DIN_EN_1998_NA_DE_DIN_1996_3D.
                this.AddTableCaption(ZALRINIX.Properties.ReportContent.Nachweis_Normalkraft_Wandmitte);
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the edge-strain table at the wall foot. A wall whose design strain is NaN gets
        /// "No" and dashes instead of strain values. The asterisk after a name marks the simple
        /// edge-strain method.
        /// </summary>
        private void FillRanddehnungFoot(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            //------------------------------Randdehnung------------------------------------
            try
            {
                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                columns.Add(new reportGeneration.ColDesc((int)237, "e{_u_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "l{_w_} / 6", "[m]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, ZALRINIX.Properties.ReportContent.EvidenceNeeded, "[-]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_d_}", "[-]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_r_}", "[-]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_max_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)240, "ε{_r_} / ε{_max_}", "[-]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            LoadCase lcFoot = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcFoot.Resistances;
                            StressResultants_Wall rateds = lcFoot.RatedVals;

                            List<object> cells = new List<object>();
                            if (!double.IsNaN(resists.eps_D))
                            {
                                if (!resists.eps_R_simple)
                                    cells.Add(w.NameText);
                                else
                                    cells.Add(w.NameText + "*");
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.excentricityFoot));
                                // Width is in mm, so l_w / 6 is in metres. For example, 3000 /
                                // 1000 / 6 = 0.5 m.
                                cells.Add(w.Width / 1000d / 6d);
                                cells.Add(ZALRINIX.Properties.ReportContent.Yes);
                                cells.Add(d2s(resists.eps_D));
                                cells.Add(d2s(resists.eps_R));
                                // The strain limit is 0.1 ‰ = 0.0001. The ratio in the next cell
                                // divides by the same number, so change both together.
                                cells.Add(0.1 / 1000d);
                                cells.Add(d2s(resists.eps_R / 0.0001));
                                values.Add(cells);
                            }
                            else
                            {
                                if (!resists.eps_R_simple)
                                    cells.Add(w.NameText);
                                else
                                    cells.Add(w.NameText + "*");
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.excentricityFoot));
                                cells.Add(w.Width / 1000d / 6d);
                                // Keep the eight cells matching the column count even when no
                                // check is needed, so the table lines up.
                                cells.Add(ZALRINIX.Properties.ReportContent.No);
                                cells.Add("-");
                                cells.Add("-");
                                cells.Add("-");
                                cells.Add("-");
                                values.Add(cells);
                            }
                        }
                    }
                }
                this.AddTableCaption(ZALRINIX.Properties.ReportContent.Nachweis_Randdehnung_Wandfuss);
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This is the mid-height counterpart of the foot edge-strain table. It uses the same
        /// columns and limit, but with the middle eccentricity and the middle strain fields.
        /// </summary>
        private void FillRanddehnungMiddle(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls)
        {
            //------------------------------Randdehnung------------------------------------
            try
            {
                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                columns.Add(new reportGeneration.ColDesc((int)237, "e{_m_}", "[m]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "l{_w_} / 6", "[m]", (int)3, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, ZALRINIX.Properties.ReportContent.EvidenceNeeded, "[-]", (int)4, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_d_}", "[-]", (int)5, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_r_}", "[-]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "ε{_max_}", "[-]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultVeryPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)240, "ε{_r_} / ε{_max_}", "[-]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultPrecise, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            LoadCase lcMid = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcMid.Resistances;
                            StressResultants_Wall rateds = lcMid.RatedVals;

                            List<object> cells = new List<object>();
                            if (!double.IsNaN(resists.eps_D_middle))
                            {
                                if (!resists.eps_R_middle_simple)
                                    cells.Add(w.NameText);
                                else
                                    cells.Add(w.NameText + "*");
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.excentricityMiddle));
                                cells.Add(w.Width / 1000d / 6d);
                                cells.Add(ZALRINIX.Properties.ReportContent.Yes);
                                cells.Add(d2s(resists.eps_D_middle));
                                cells.Add(d2s(resists.eps_R_middle));
                                // This must stay equal to the divisor in the next ratio cell.
                                cells.Add(0.1 / 1000d);
                                cells.Add(d2s(resists.eps_R_middle / 0.0001));
                                values.Add(cells);
                            }
                            else
                            {
                                if (!resists.eps_R_middle_simple)
                                    cells.Add(w.NameText);
                                else
                                    cells.Add(w.NameText + "*");
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                cells.Add(d2s(resists.excentricityMiddle));
                                cells.Add(w.Width / 1000d / 6d);
                                cells.Add(ZALRINIX.Properties.ReportContent.No);
                                cells.Add("-");
                                cells.Add("-");
                                cells.Add("-");
                                cells.Add("-");
                                values.Add(cells);
                            }
                        }
                    }
                }
                this.AddTableCaption(ZALRINIX.Properties.ReportContent.Nachweis_Randdehnung_Wandmitte);
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the joint-failure check. It adds nothing without element masonry, and only a
        /// remark when no wall meets the condition. Rows appear only for walls whose elements are
        /// taller than they are long and whose butt joints are unmortared.
        /// </summary>
        private void FillFugenversagen(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Floor f, int lc, DIN_EN_1998_NA_DE_basics norm, Options opts, List<Wall> walls, bool elementMauerwerk, bool fugenversagen)
        {
            //----------------------------------Fugenversagen----------------------------------

            try
            {
                if (!elementMauerwerk)
                    return;

                // The caption comes before the remark, so the section heading still appears when
                // the check is not required.
                if (!fugenversagen)
                {
                    this.AddTableCaption(ZALRINIX.Properties.ReportContent.Nachweis_Fugenversagen_Wandmitte);
                    this.AddText(ZALRINIX.Properties.ReportContent.Fugenversagen_Hinweis_nicht_erforderlich);
                    return;
                }

                List<reportGeneration.ColDesc> columns = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                columns.Add(new reportGeneration.ColDesc((int)118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "", (int)0, "", DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                columns.Add(new reportGeneration.ColDesc((int)20, "", "", (int)1, "", DevExpress.XtraPrinting.TextAlignment.MiddleCenter));
                // Seven columns after the shared two: six of 237 and one of 240, giving 118 + 20 +
                // 6·237 + 240 = 1800.
                columns.Add(new reportGeneration.ColDesc((int)237, "N{_Ed_}", "[kN]", (int)2, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                // The three millimetre columns use "{0:f0}", which rounds to whole numbers. For
                // example, 249.6 prints as 250.
                columns.Add(new reportGeneration.ColDesc((int)237, "h{_u_}", "[mm]", (int)3, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "l{_u_}", "[mm]", (int)4, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "h{_w_}", "[mm]", (int)5, "{0:f0}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "V{_Rd_}", "[kN]", (int)6, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)237, "V{_Ed_}", "[kN]", (int)7, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                columns.Add(new reportGeneration.ColDesc((int)240, "V{_Ed_}/V{_Rd_}", "[-]", (int)8, ZALRINIX.Properties.ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            int idx_floor = building.floors.IndexOf(f);
                            int idx_wall = f.walls.IndexOf(w);
                            LoadCase lcMid = (LoadCase)building.me.buildingForces[lc].floorForces[idx_floor].wallForces[idx_wall].loadCase;
                            Resistances_Wall resists = lcMid.Resistances;
                            StressResultants_Wall rateds = lcMid.RatedVals;

                            List<object> cells = new List<object>();
                            // This is the same condition that set the floor flag. Walls that do
                            // not meet it get no row, even when the table is shown.
                            if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                            {
                                cells.Add(w.NameText);
                                cells.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                                // N_Ed is taken from the mid-height rated values of combination lc
                                // and passed through d2s like the other force cells.
                                cells.Add(d2s(rateds.NormalForceMiddle));
                                // Element height and length are printed raw from the material
                                // indexer, with the "{0:f0}" mm format. They are not passed
                                // through d2s.
                                cells.Add(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
                                cells.Add(((MType)w.Material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
                                // Floor height is multiplied by 10 to fill the h_w column, which
                                // is in mm.
                                cells.Add(f.Height * 10d);
                                // V_Rdlt_NA23_Middle is the same resistance the earthquake summary
                                // page divides by, so for the same combination a ratio above 1
                                // here matches a bed-joint failure listed there. For example, 45 /
                                // 30 = 1.5.
                                cells.Add(d2s(resists.V_Rdlt_NA23_Middle));
                                cells.Add(d2s(rateds.ShearForceMiddle));
                                cells.Add(d2s(rateds.ShearForceMiddle / resists.V_Rdlt_NA23_Middle));
                                values.Add(cells);
                            }
                        }
                    }
                }
                // On this path the caption comes after the row loop. On the remark path above, it
                // is added before the text.
                this.AddTableCaption(ZALRINIX.Properties.ReportContent.Nachweis_Fugenversagen_Wandmitte);
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                table.SetData(values, "tableStyleGrayWhiteBorderUnitRow", columns);
                table.CreateTable();
                this.AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer components before the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, the managed components are left alone. base.Dispose runs in
            // every case, so the base report always releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Band settings for Detail come from this type's resources through ApplyResources. The
        /// three bands are registered between BeginInit and EndInit, so the layout is applied as
        /// one batch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.CustomReport_Evidence_EQ_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
