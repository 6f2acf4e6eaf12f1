/*
 * Writes the wind-load verification section of a masonry report for one storey as a sequence of
 * captions, tables, notes and footnotes. FillEvidenceWind is the entry point: it picks one wall or
 * every wall of the storey, scans that selection once for flags that apply to the whole storey,
 * then calls the table builders in a fixed order and ends with a note for the chosen resistance
 * method. Each builder assembles a column list shaped by the resistance method and the
 * combined-load setting, fills one row per supporting common-masonry wall from that wall's
 * decisive load-combination results, and adds the finished TableReport as a subreport. Numeric
 * cells pass through d2s, and each builder turns its own exception into a line of text instead of
 * a table.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using reportGeneration;
using BUEA_Base = ZALRINIX;

namespace ZALRINIX
{
    /// <summary>
    /// Content is appended through methods this class does not declare (AddCaption,
    /// AddTableCaption, AddText, AddFootnote, AddSubreport, SetLastBookmark), so they come from
    /// ReportDinA4 or a class above it. The order of those calls is the order of the output on the
    /// page.
    /// </summary>
    public class CustomReport_Evidence_Wind_DIN_EN_3D : ReportDinA4
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only lays out the empty report bands; no content appears until FillEvidenceWind is
        /// called.
        /// </summary>
        public CustomReport_Evidence_Wind_DIN_EN_3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns a NaN or infinite result into the "not defined" text so the table never prints
        /// those raw values. Every ratio column goes through here, so a resistance of zero shows up
        /// as "not defined" instead of infinity or NaN.
        /// </summary>
        private object d2s(double d)
        {
            // In the ratio columns NaN typically comes from 0 divided by 0, and infinity from a
            // non-zero value divided by 0.
            if (Double.IsNaN(d))
                return Properties.ReportContent.Not_defined;

            // Positive and negative infinity both map to the same text.
            if (Double.IsInfinity(d))
                return Properties.ReportContent.Not_defined;

            // Finite values come back as a boxed double, so a cell holds either a number or the
            // not-defined text; zero and negative numbers pass through unchanged.
            return d;
        }

        //Gesamteintrag Nachweis Wind
        public void FillEvidenceWind(BUEA_Base.Building building, BUEA_Base.Floor f, int wallId,
            Options opts, DIN_EN_1998_NA_DE_basics norm)
        {
            // Any exception here ends the section after the storey caption; its message is added
            // as text and the report goes on without it. Each Fill method has its own try block, so a failing
            // table drops only that table and the ones after it still appear.
            try
            {
                // Storeys are numbered from 1 in the caption, based on their position in
                // building.floors.
                AddCaption(string.Format(Properties.CommonText.Stockwerk, building.floors.IndexOf(f) + 1));
                // Runs once per call, right after the storey caption and before any table is
                // written.
                SetLastBookmark();

                // Holds the walls this call reports on, in the storey's order, which becomes the
                // row order of every table. The storey's own list is not modified.
                List<BUEA_Base.Wall> walls = new List<BUEA_Base.Wall>(f.walls.Count);
                // A wallId of -1 or less means every wall of the storey is reported. Otherwise it
                // is an index into f.walls, and an out-of-range index throws and is caught by the
                // outer catch.
                if (wallId > -1)
                {
                    // The list then holds this one wall alone, so the storey-wide flags, the
                    // footnotes and every table are decided by it only.
                    walls.Add(f.walls[wallId]);
                }
                else //alle Wände analysieren, ansonsten gefilterten Bereich
                {
                    // Every wall is taken, whatever its material or whether it carries load; the
                    // IsSupporting and material filters are applied later, inside each table
                    // method.
                    foreach (BUEA_Base.Wall wx in f.walls)
                    {
                        walls.Add(wx);
                    }
                }

                // These flags are gathered over all listed walls before any table is built,
                // because the column headers, the footnotes and the joint-failure table depend on
                // them for the whole storey. A single matching wall is enough to set a flag.
                bool elementMauerwerkNote = false;
                // Despite its name, this flag records element masonry. It reaches
                // FillFugenversagen as the parameter named elementMauerwerk, and false there means
                // the joint-failure part is not written at all.
                bool fugenversagen = false;
                // Reaches FillFugenversagen as its parameter named fugenversagen; when false
                // there, only a caption and a not-required note appear instead of the table.
                bool crosswiseJoint = false;
                // Used only by FillShearForceFoot, which adds the licensed-product note below the
                // shear table.
                bool licProduct = false;
                // The loop never stops early, so every selected wall gets the chance to set each
                // flag.
                foreach (BUEA_Base.Wall wx in walls)
                {
                    // Licensed products only add a note below the shear table; they are not listed
                    // in the tables, which take common masonry only.
                    if (wx.Material is MaterialLicencedMasonryDIN_EN)
                    {
                        // A licensed product is only counted here; it sets none of the masonry
                        // flags below.
                        licProduct = true;
                    }
                    if (wx.Material is MaterialCommonMasonryDIN_EN lx)
                    {
                        // Only walls marked as element masonry can set any of the three masonry
                        // flags; ordinary common masonry sets none.
                        if(lx.ElementMasonry)
                        {
                            if (lx.Mortar == "DM" &&
                                Convert.ToDouble(wx.Material[Properties.Text_Common.MaterialProperty_Ueberbindemass]) < 0.4)
                                elementMauerwerkNote = true;

                            // Any element masonry at all sets this flag, which decides whether the
                            // joint-failure part is written.
                            fugenversagen = true;

                            // Unmortared butt joints with element height above element length make
                            // the gapping check needed. FillFugenversagen tests the same condition
                            // per wall, so the two must stay in step.
                            if (!lx.ButtJointMortared && Convert.ToDouble(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) >
                                Convert.ToDouble(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                                crosswiseJoint = true;
                        }
                    }
                }

                // For simplified22 the asterisk note and the gapping check are turned off after
                // the scan. Element masonry then shows only the "not required" note in the
                // joint-failure part.
                if (norm.Globals.ResistenceMethod ==
                    DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22)
                {
                    // Clearing the note flag keeps the element-masonry footnote off the shear
                    // table for simplified22; the columns of that table do not depend on the flag.
                    elementMauerwerkNote = false;
                    crosswiseJoint = false;
                }

                // The order of these calls is the order of the tables in the report. The notes for
                // the chosen method follow after the last table.
                FillNormalForceFoot(norm, opts, walls);
                // The two flags passed in affect only this table: one switches the asterisked
                // V_Rdlt heading and its footnote, the other the licensed-product note.
                FillShearForceFoot(norm, elementMauerwerkNote, licProduct, opts, walls);
                // Uses the mid-height decisive combination rather than the base one, with the same
                // wall filter as the other tables.
                FillNormalForceMiddle(norm, opts, walls);

                // Writes a row for every supporting common-masonry wall, including walls whose
                // strain was not computed, so its row count depends on the wall filter alone.
                FillRanddehnungFoot(norm, opts, walls);

                // The element-masonry flag goes in as FillFugenversagen's third flag argument and
                // the crosswise-joint flag as its last; the method reads them in that order.
                FillFugenversagen(norm, opts, walls, f,  fugenversagen, crosswiseJoint);

                // Only one of these three method notes is added. Each is formatted with the wind
                // partial safety factor Gamma_M_Wind.
                if(norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                {
                    // Note for the ds method. string.Format ignores arguments the text does not
                    // reference, so a resource text without a placeholder simply leaves the factor
                    // out.
                    AddText(string.Format(Properties.ReportContent
                        .Evidence_DIN_EN_1996_1_1_NA_NCI_6_1_6_2,
                        norm.Globals.Gamma_M_Wind));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                {
                    // Note for the precisely method, formatted the same way with Gamma_M_Wind.
                    AddText(string.Format(Properties.ReportContent
                        .Evidence_DIN_EN_1996_1_1_NA_NCI_Annex_K,
                        norm.Globals.Gamma_M_Wind));
                }
                else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22)
                {
                    // Note for simplified22. A resistance method other than these three adds no
                    // method note at all.
                    AddText(string.Format(Properties.ReportContent
                        .Evidence_6_1_6_2,
                        norm.Globals.Gamma_M_Wind));
                }
                // The combined-loading note is added only when the combined-load tables were
                // printed.
                if(norm.Globals.CombinedLoad)
                {
                    // Comes after the method note, so when present it is the last text of the
                    // section.
                    AddText(Properties.ReportContent.ResistanceNormalForceCombinedLoading_DIN_EN_1996_1_1_NCI_6_1_2_2);
                }
            }
            catch (Exception ex)
            {
                // Only the message is written, without the exception type or stack trace; whatever
                // was added before the failure stays in the report.
                AddText(ex.Message);
            }
        }
        #region Eintragen Normalkraft Illustration
        /// <summary>
        /// Table of the axial force at the wall base for the decisive load case combination. Its
        /// column set depends on both the resistance method and the combined-load flag.
        /// </summary>
        private void FillNormalForceFoot(DIN_EN_1998_NA_DE_basics norm,
            Options opts, List<BUEA_Base.Wall> walls)
        {
            // Caption, table and subreport are added only after every row has been built, so an
            // exception in the row loop leaves no caption behind, only the message text.
            try
            {
                // The first two columns are fixed for every table: wall name and material colour.
                // The fourth ColDesc argument is the index into each row's values, so the
                // row-building branches below must add values in exactly this column order.
                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter)
                };
                // Each header branch here has a matching row branch further down; changing one
                // without the other shifts values under the wrong headings.
                if (!norm.Globals.CombinedLoad)
                {
                    // Without combined loading, simplified22 and ds share one set of eleven
                    // columns: the two fixed ones plus nine result columns ending in the
                    // utilisation.
                    if (norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22 ||
                        norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                    {
                        // Column 2 holds the 1-based number of the decisive combination, so it
                        // gets an empty number format.
                        Colist.Add(new ColDesc(185, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        // This eccentricity column is filled from Resistances.excentricityFoot and
                        // the reduction factor next to it from phi_i_Foot.
                        Colist.Add(new ColDesc(185, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "f{_d_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(185, "N{_Rd_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                    {
                        // The precisely set adds the head eccentricity and λ_v, giving thirteen
                        // columns; the head eccentricity comes first, at index 6.
                        Colist.Add(new ColDesc(151, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "e{_o,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "e{_u,||_}", "[m]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "λ{_v_}", "[-]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "Φ{_i_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "f{_d_}", "[kN/m²]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "N{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(152, "N{_Ed_}/N{_Rd_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                }
                else
                {
                    // With combined loading, ds and simplified22 gain a transverse eccentricity,
                    // its reduction factor and the combined factor, giving fourteen columns.
                    if (norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22 ||
                        norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                    {
                        Colist.Add(new ColDesc(139, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "e{_u,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "Φ{_u,senk_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        // This column receives the product of the transverse and in-plane factors
                        // formed in the row code, not a stored value.
                        Colist.Add(new ColDesc(139, "Φ{_u,komb_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    else if (norm.Globals.ResistenceMethod ==
                        DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                    {
                        // Combined loading under precisely shows λ_v in place of the in-plane
                        // eccentricity and has no combined-factor column, giving thirteen columns.
                        Colist.Add(new ColDesc(151, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "λ{_v_}", "[-]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "Φ{_u,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "e{_u,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "Φ{_u,senk_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "f{_d_}", "[kN/m²]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(151, "N{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                        Colist.Add(new ColDesc(152, "N{_Ed_}/N{_Rd_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                }
                // Only supporting walls of common masonry get a row. Other walls are left out, and
                // with no such wall the table is still written with no rows.
                List<List<object>> ResultList = new List<List<object>>();

                //falls mind eine Wand vorhanden ist, die nicht Stahlbetonwand ist
                foreach (BUEA_Base.Wall wx in walls)
                {
                    // IsSupporting is tested first, so a non-supporting wall never reaches the
                    // material test or the casts below.
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN mx)
                    {
                        // Assumes CalcVals and NormVals of a masonry wall hold these DIN EN types;
                        // any other type makes the cast throw and the table is dropped.
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        // A fresh list per wall. It is added to ResultList only inside a matching
                        // method branch, so with a resistance method outside the three known ones
                        // the table gets just the two fixed columns and no rows.
                        List<object> values = new List<object>();
                        if (!norm.Globals.CombinedLoad)
                        {
                            if( norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22 ||
                            norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                            {
                                // Column 0 is the wall's display name and column 1 the colour
                                // looked up by material id in the options' wall colours.
                                values.Add(wx.NameText);
                                values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                                // The load case combination index is stored from 0 and shown from
                                // 1.
                                values.Add(wall.lcnfId + 1);
                                // Loads come from RatedVals of the axial-force combination lcnf,
                                // and every cell in this row comes from that one combination.
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.ShearForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.MomentumFoot));
                                // Goes under the e_u,|| heading, and phi_i_Foot on the next line
                                // under Φ_u,||.
                                values.Add(d2s(wall.lcnf.Resistances.excentricityFoot));
                                values.Add(d2s(wall.lcnf.Resistances.phi_i_Foot));
                                values.Add(d2s(wall.lcnf.Resistances.f_d_foot));
                                // N_Rd is the base resistance of the same combination, so the
                                // ratio below compares values of one load case. Example: N_Ed 300
                                // kN over N_Rd 400 kN gives 0.75.
                                values.Add(d2s(wall.lcnf.Resistances.MaxNormalForceFoot));
                                // Utilisation is N_Ed / N_Rd; a zero resistance gives "not
                                // defined" through d2s.
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot / wall.lcnf.Resistances.MaxNormalForceFoot));

                                ResultList.Add(values);
                            }
                            else if (norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                            {
                                values.Add(wx.NameText);
                                values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                                values.Add(wall.lcnfId + 1);
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.ShearForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.MomentumFoot));

                                // The precisely rows put the head eccentricity before the base
                                // one, matching header indices 6 and 7, and then λ_v at index 8.
                                values.Add(d2s(wall.lcnf.Resistances.excentricityHead));
                                values.Add(d2s(wall.lcnf.Resistances.excentricityFoot));
                                values.Add(d2s(wall.lcnf.Resistances.lambda_v));
                                values.Add(d2s(wall.lcnf.Resistances.phi_i_Foot));
                                values.Add(d2s(wall.lcnf.Resistances.f_d_foot));
                                values.Add(d2s(wall.lcnf.Resistances.MaxNormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot / wall.lcnf.Resistances.MaxNormalForceFoot));
                                ResultList.Add(values);
                            }
                        }
                        else
                        {
                            if (norm.Globals.ResistenceMethod ==
                                DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22 ||
                                norm.Globals.ResistenceMethod ==
                                DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                            {
                                values.Add(wx.NameText);
                                values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                                values.Add(wall.lcnfId + 1);
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.ShearForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.MomentumFoot));
                                // Extra eccentricity for the transverse direction. It is h_k/450
                                // for simplified22 and stays 0 for ds; for example h_k = 2.7 m
                                // gives 0.006 m.
                                double a = 0.0;

                                if (norm.Globals.ResistenceMethod ==
                                    DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22)
                                {
                                    a = (wall.h_k / 450);
                                }

                                // The in-plane eccentricity and factor at the base go to indices 6
                                // and 7, before the transverse pair at 8 and 9.
                                values.Add(d2s(wall.lcnf.Resistances.excentricityFoot));
                                values.Add(d2s(wall.lcnf.Resistances.phi_i_Foot));
                                // Transverse eccentricity in metres: RegularExcFoot is divided by
                                // 1000 and the wall width by 1000, with 5 % of the width as the
                                // lower bound. Example: RegularExcFoot 5, a 0.006, width 240 gives
                                // max(0.011, 0.012) = 0.012 m.
                                values.Add(d2s(Math.Max(data.RegularExcFoot / 1000 + a, 0.05 * (wx.Width / 1000))));
                                values.Add(d2s(wall.lcnf.Resistances.phi_senkr));
                                // The combined reduction factor is the product of the transverse
                                // and in-plane factors, e.g. 0.8 × 0.9 = 0.72.
                                values.Add(d2s(wall.lcnf.Resistances.phi_senkr * wall.lcnf.Resistances.phi_i_Foot));
                                // N_Rd and f_d are read from Resistances as stored; the combined
                                // factor shown just before is not applied to them here.
                                values.Add(d2s(wall.lcnf.Resistances.f_d_foot));
                                values.Add(d2s(wall.lcnf.Resistances.MaxNormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot / wall.lcnf.Resistances.MaxNormalForceFoot));

                                ResultList.Add(values);
                            }
                            else if (norm.Globals.ResistenceMethod ==
                                DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                            {
                                values.Add(wx.NameText);
                                values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                                values.Add(wall.lcnfId + 1);
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.ShearForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.MomentumFoot));

                                // λ_v goes to index 6 and phi_i_Foot to index 7, the Φ_u,||
                                // column; this set has no in-plane eccentricity column.
                                values.Add(d2s(wall.lcnf.Resistances.lambda_v));
                                // In this branch a is never changed, so the eccentricity is only
                                // the larger of RegularExcFoot/1000 and 5 % of the width.
                                double a = 0.0;
                                values.Add(d2s(wall.lcnf.Resistances.phi_i_Foot));

                                values.Add(d2s(Math.Max(data.RegularExcFoot / 1000 + a, 0.05 * (wx.Width / 1000))));
                                values.Add(d2s(wall.lcnf.Resistances.phi_senkr));

                                values.Add(d2s(wall.lcnf.Resistances.f_d_foot));
                                values.Add(d2s(wall.lcnf.Resistances.MaxNormalForceFoot));
                                values.Add(d2s(wall.lcnf.RatedVals.NormalForceFoot / wall.lcnf.Resistances.MaxNormalForceFoot));
                                ResultList.Add(values);
                            }
                        }
                    }
                }

                // The caption names the decisive combination at the wall base and comes before the
                // table because both are appended in call order.
                AddTableCaption(Properties.ReportContent.Evidence_NormalForce_WallBase_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                // Rows, the named style and the column list are handed over in one call;
                // CreateTable then builds the layout, and only after that is the table added as a
                // subreport.
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);
            }
            catch (Exception ex)
            {
                // The message takes the table's place, and the next table method still runs.
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Table of the shear force at the wall base. The asterisk on V_Rdlt and the footnote below
        /// come from elementMauerwerkNote, which is always false for simplified22.
        /// </summary>
        private void FillShearForceFoot(DIN_EN_1998_NA_DE_basics norm,
            bool elementMauerwerkNote, bool licProduct,
            Options opts, List<BUEA_Base.Wall> walls)
        {
            // Unlike the axial tables, this one ignores the combined-load setting; only the
            // resistance method shapes its columns and rows.
            try
            {
                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter)
                };
                // simplified22 lists f_vk and f_vd and a plain V_Rd heading with no asterisk
                // option, thirteen columns in all.
                if (norm.Globals.ResistenceMethod ==
                    DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22)
                {
                    Colist.Add(new ColDesc(151, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vk_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vd_}", "[kN/m²]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "l{_c_}", "[m]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "V{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(152, "V{_Ed_}/V{_Rd_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod ==
                    DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                {
                    // The ds column set has 14 columns; the rows built for ds below must match
                    // that count and order.
                    Colist.Add(new ColDesc(129, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "f{_vd_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    // ds shows the base eccentricity and factor c ahead of l_cal, filled from
                    // excentricityFoot, factor_c and factor_l_cal_Foot.
                    Colist.Add(new ColDesc(139, "e{_u,||_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "c", "[-]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "l{_cal_} | l{_c_}", "[m]", 11, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    // Only the heading text changes with the flag; the column index 12 and the
                    // value placed in it stay the same.
                    if (elementMauerwerkNote)
                    {
                        Colist.Add(new ColDesc(139, "V{_Rdlt_}*", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    else
                    {
                        Colist.Add(new ColDesc(139, "V{_Rdlt_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    Colist.Add(new ColDesc(143, "V{_Ed_}/V{_Rdlt_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }
                else if (norm.Globals.ResistenceMethod ==
                    DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                {
                    // precisely shows c and λ_v instead of an eccentricity, with l_cal read from
                    // l_cal_Foot; the asterisk option sits at index 11.
                    Colist.Add(new ColDesc(151, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vlt1_}", "[kN/m²]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "f{_vlt2_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "c", "[-]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "λ{_v_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(151, "l{_cal_} | l{_c_}", "[m]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    if (elementMauerwerkNote)
                    {
                        Colist.Add(new ColDesc(151, "V{_Rdlt_}*", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    else
                    {
                        Colist.Add(new ColDesc(151, "V{_Rdlt_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    }
                    Colist.Add(new ColDesc(152, "V{_Ed_}/V{_Rdlt_}", "[-]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }

                List<List<object>> ResultList = new List<List<object>>();

                //falls mind eine Wand vorhanden ist, die nicht Stahlbetonwand ist
                foreach (BUEA_Base.Wall wx in walls)
                {
                    // Same filter as for the axial force table: supporting common-masonry walls
                    // only.
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN )
                    {
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        List<object> values = new List<object>();
                        // Row shapes follow the three header branches one to one; with any other
                        // method no row is added.
                        if (norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.simplified22)
                        {
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                            // Shear rows use the shear-decisive combination lcsf, which can differ
                            // from the one used for the axial force table.
                            values.Add(wall.lcsfId + 1);
                            values.Add(d2s(wall.lcsf.RatedVals.NormalForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.MomentumFoot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt1_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt2_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vk_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vd_Foot));
                            // l_c_lin_Foot fills the l_c column here; the other two methods fill
                            // their l_cal | l_c column from other fields.
                            values.Add(d2s(wall.lcsf.Resistances.l_c_lin_Foot));
                            // Example of the ratio below: V_Ed 40 kN against V_Rd 80 kN gives 0.5.
                            values.Add(d2s(wall.lcsf.Resistances.MaxShearForceFoot));
                            // Utilisation is V_Ed / V_Rd, with "not defined" for a zero
                            // resistance.
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot / wall.lcsf.Resistances.MaxShearForceFoot));

                            ResultList.Add(values);
                        }
                        else if (norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds)
                        {
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                            values.Add(wall.lcsfId + 1);
                            values.Add(d2s(wall.lcsf.RatedVals.NormalForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.MomentumFoot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt1_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt2_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vd_Foot));
                            // Index 9 gets the base eccentricity of the shear combination, which
                            // need not equal the value shown in the axial table.
                            values.Add(d2s(wall.lcsf.Resistances.excentricityFoot));
                            values.Add(d2s(wall.lcsf.Resistances.factor_c));
                            // factor_l_cal_Foot fills the l_cal | l_c column for ds, whereas
                            // precisely uses l_cal_Foot under the same heading.
                            values.Add(d2s(wall.lcsf.Resistances.factor_l_cal_Foot));
                            // V_Rdlt comes from MaxShearForceFoot, the same field the simplified22
                            // V_Rd column uses.
                            values.Add(d2s(wall.lcsf.Resistances.MaxShearForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot / wall.lcsf.Resistances.MaxShearForceFoot));
                            ResultList.Add(values);
                        }
                        else if (norm.Globals.ResistenceMethod ==
                            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.precisely)
                        {
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));

                            values.Add(wall.lcsfId + 1);
                            values.Add(d2s(wall.lcsf.RatedVals.NormalForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.MomentumFoot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt1_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.f_vlt2_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.factor_c));
                            // λ_v at index 9, then l_cal_Foot at index 10, in header order.
                            values.Add(d2s(wall.lcsf.Resistances.lambda_v));
                            values.Add(d2s(wall.lcsf.Resistances.l_cal_Foot));
                            values.Add(d2s(wall.lcsf.Resistances.MaxShearForceFoot));
                            values.Add(d2s(wall.lcsf.RatedVals.ShearForceFoot / wall.lcsf.Resistances.MaxShearForceFoot));
                            ResultList.Add(values);
                        }
                    }
                }

                // The caption precedes the table, and the footnote and licensed-product note are
                // added after it.
                AddTableCaption(Properties.ReportContent.Evidence_ShearForce_WallBase_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);

                // The footnote is added only after the table so it follows the asterisked column
                // heading.
                if (elementMauerwerkNote)
                    AddFootnote(Properties.ReportContent.Element_masonry_note);

                // Appears whenever any selected wall is a licensed product, even though such walls
                // have no row in this table.
                if (licProduct)
                    AddText(Properties.Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
            }
            catch (Exception ex)
            {
                // The notes sit inside the same try block, so a failing table also drops the
                // footnote and the licensed-product note.
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Table of the axial force at mid-height, using the mid-height decisive combination lcnfm.
        /// </summary>
        private void FillNormalForceMiddle(DIN_EN_1998_NA_DE_basics norm,
            Options opts, List<BUEA_Base.Wall> walls)
        {
            // The columns depend only on the combined-load setting; all three resistance methods
            // share them.
            try
            {
                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter)
                };

                // Without combined loading the table lists h_ef and the initial eccentricity
                // instead of the in-plane eccentricity and factor.
                if (!norm.Globals.CombinedLoad)
                {
                    Colist.Add(new ColDesc(119, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "h{_ef_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(159, "e{_m,init,senk_}", "[m]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "e{_m,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "e{_mk,senk_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "Φ{_m,senk_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }
                else
                {
                    // With combined loading the in-plane eccentricity and factor at mid-height
                    // replace h_ef and e_init; both sets have fourteen columns.
                    Colist.Add(new ColDesc(139, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "e{_m,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "Φ{_m,||_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "e{_m,senk_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "e{_mk,senk_}", "[m]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "Φ{_m,senk_}", "[-]", 10, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "f{_d_}", "[kN/m²]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                    Colist.Add(new ColDesc(133, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                }

                List<List<object>> ResultList = new List<List<object>>();

                foreach (BUEA_Base.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN mx)
                    {
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        List<object> values = new List<object>();

                        if (!norm.Globals.CombinedLoad)
                        {
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // lcnfm is the mid-height decisive combination; every value in the row
                            // comes from it and its Middle fields, apart from h_k.
                            values.Add(wall.lcnfmId + 1);
                            values.Add(d2s(wall.lcnfm.RatedVals.NormalForceMiddle));
                            values.Add(d2s(wall.lcnfm.RatedVals.ShearForceMiddle));
                            values.Add(d2s(wall.lcnfm.RatedVals.MomentumMiddle));

                            // The h_ef column shows h_k.
                            values.Add(d2s(wall.h_k));
                            // Example with the next line: e_m 0.020 m and e_init 0.005 m show as
                            // 0.005 here and 0.015 in the e_m,senk column.
                            values.Add(d2s(wall.lcnfm.Resistances.e_init));
                            // Shows the mid-height eccentricity without its initial part, because
                            // e_init has its own column in the non-combined table.
                            values.Add(d2s(wall.lcnfm.Resistances.e_m - wall.lcnfm.Resistances.e_init));
                            // e_mk and phi_m are shown as stored, with no combination with an
                            // in-plane factor.
                            values.Add(d2s(wall.lcnfm.Resistances.e_mk));
                            values.Add(d2s(wall.lcnfm.Resistances.phi_m));

                            values.Add(d2s(wall.lcnfm.Resistances.f_d_middle));
                            values.Add(d2s(wall.lcnfm.Resistances.MaxNormalForceMiddle));
                            // Utilisation at mid-height is N_Ed over N_Rd, both from lcnfm; a zero
                            // resistance gives the not-defined text.
                            values.Add(d2s(wall.lcnfm.RatedVals.NormalForceMiddle / wall.lcnfm.Resistances.MaxNormalForceMiddle));
                            ResultList.Add(values);
                        }
                        else
                        {
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            values.Add(wall.lcnfmId + 1);
                            values.Add(d2s(wall.lcnfm.RatedVals.NormalForceMiddle));
                            values.Add(d2s(wall.lcnfm.RatedVals.ShearForceMiddle));
                            values.Add(d2s(wall.lcnfm.RatedVals.MomentumMiddle));
                            // In-plane eccentricity and factor at mid-height, for the e_m,|| and
                            // Φ_m,|| columns.
                            values.Add(d2s(wall.lcnfm.Resistances.excentricityMiddle));
                            values.Add(d2s(wall.lcnfm.Resistances.phi_i_Middle));
                            // This table has no e_init column, yet the cell still shows e_m minus
                            // e_init, as in the non-combined rows.
                            values.Add(d2s(wall.lcnfm.Resistances.e_m - wall.lcnfm.Resistances.e_init));
                            values.Add(d2s(wall.lcnfm.Resistances.e_mk));
                            values.Add(d2s(wall.lcnfm.Resistances.phi_m));
                            values.Add(d2s(wall.lcnfm.Resistances.f_d_middle));
                            values.Add(d2s(wall.lcnfm.Resistances.MaxNormalForceMiddle));
                            values.Add(d2s(wall.lcnfm.RatedVals.NormalForceMiddle / wall.lcnfm.Resistances.MaxNormalForceMiddle));
                            ResultList.Add(values);
                        }
                    }
                }

                // Caption for the mid-height table, added only after all rows are built.
                AddTableCaption(Properties.ReportContent.Evidence_NormalForce_WallMiddle_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);
            }
            catch (Exception ex)
            {
                // The edge-strain table that follows still runs after a failure here.
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Table of the edge strain at the wall base. Walls whose strain was not computed (eps_D is
        /// NaN) still get a row, marked "No", with dashes in the strain columns.
        /// </summary>
        private void FillRanddehnungFoot(DIN_EN_1998_NA_DE_basics norm,
            Options opts, List<BUEA_Base.Wall> walls)
        {
            // This table has one fixed set of thirteen columns; neither the resistance method nor
            // the combined-load setting changes it.
            try
            {

                // Column 8 holds Yes or No text under a double format, and columns 9 to 12 hold
                // either numbers or a dash.
                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter),
                    new ColDesc(139, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight),
                    new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "l{_w_} / 6", "[m]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(272, Properties.ReportContent.EvidenceNeeded, "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_d_}", "[-]", 9, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_r_}", "[-]", 10, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_max_}", "[-]", 11, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_r_}/ε{_max_}", "[-]", 12, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
                };

                List<List<object>> ResultList = new List<List<object>>();
                // Set when at least one selected wall shows the simplified strain; it adds one
                // footnote under the table however many walls are marked.
                bool simple = false;

                foreach (BUEA_Base.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN mx)
                    {
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        List<object> values = new List<object>();

                        // Only eps_D decides between the full row and the dashed row; eps_R is not
                        // tested here and goes through d2s.
                        if (!Double.IsNaN(wall.lces.Resistances.eps_D))
                        {
                            // An asterisk after the wall name marks the simplified strain; it also
                            // triggers the footnote under the table.
                            if (!wall.lces.Resistances.eps_R_simple)
                            {
                                values.Add(wx.NameText);
                            }
                            else
                            {
                                values.Add(wx.NameText + "*");
                                simple = true;
                            }

                            
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // lces is the edge-strain decisive combination, shown from 1 like the
                            // others.
                            values.Add(wall.lcesId + 1);
                            values.Add(d2s(wall.lces.RatedVals.NormalForceFoot));
                            values.Add(d2s(wall.lces.RatedVals.ShearForceFoot));
                            values.Add(d2s(wall.lces.RatedVals.MomentumFoot));
                            values.Add(d2s(wall.lces.Resistances.excentricityFoot));
                            // Wall length in centimetres to l_w/6 in metres: a length of 600 gives
                            // 600 / 100 / 6 = 1.0 m. This value does not go through d2s.
                            values.Add(wx.Length / 100 / 6);
                            values.Add(Properties.ReportContent.Yes);
                            values.Add(d2s(wall.lces.Resistances.eps_D));
                            values.Add(d2s(wall.lces.Resistances.eps_R));
                            // The limiting strain ε_max is fixed at 0.0001 here. The ratio column
                            // divides by the same constant, so both must change together.
                            values.Add(0.0001);
                            // Example: eps_R = 0.00005 gives a ratio of 0.5.
                            values.Add(d2s(wall.lces.Resistances.eps_R / 0.0001));
                            ResultList.Add(values);
                        }
                        else
                        {
                            // The asterisk and the footnote can appear on a No row too, because
                            // eps_R_simple is checked in this branch as well.
                            if (!wall.lces.Resistances.eps_R_simple)
                            {
                                values.Add(wx.NameText);
                            }
                            else
                            {
                                values.Add(wx.NameText + "*");
                                simple = true;
                            }


                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            values.Add(wall.lcesId + 1);
                            values.Add(d2s(wall.lces.RatedVals.NormalForceFoot));
                            values.Add(d2s(wall.lces.RatedVals.ShearForceFoot));
                            values.Add(d2s(wall.lces.RatedVals.MomentumFoot));
                            values.Add(d2s(wall.lces.Resistances.excentricityFoot));
                            // Both row kinds fill the load, eccentricity and l_w/6 columns; only
                            // the evidence columns differ.
                            values.Add(wx.Length / 100 / 6);
                            values.Add(Properties.ReportContent.No);
                            // Four dashes fill columns 9 to 12, keeping this row at thirteen
                            // values like the full row.
                            values.Add("-");
                            values.Add("-");
                            values.Add("-");
                            values.Add("-");
                            ResultList.Add(values);
                        }

                    }
                }

                AddTableCaption(Properties.ReportContent.Evidence_EdgeStrain_WallBase_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);
                // The footnote is added after the subreport, so it sits below the table.
                if(simple)
                {
                    AddFootnote(Properties
                        .ReportContent
                        .Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Mid-height counterpart of FillRanddehnungFoot, with the same thirteen columns and the
        /// same Yes/No and dash rules, but drawing on the lcesm combination and the eps_*_middle
        /// fields. The eccentricity cell takes excentricityMiddle and the loads take the Middle
        /// values of that combination.
        /// </summary>
        private void FillRanddehnungMiddle(DIN_EN_1998_NA_DE_basics norm,
            Options opts, List<BUEA_Base.Wall> walls)
        {
            try
            {

                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter),
                    new ColDesc(139, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight),
                    new ColDesc(139, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "l{_w_} / 6", "[m]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(272, Properties.ReportContent.EvidenceNeeded, "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_d_}", "[-]", 9, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_r_}", "[-]", 10, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_max_}", "[-]", 11, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleRight),
                    new ColDesc(139, "ε{_r_}/ε{_max_}", "[-]", 12, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
                };

                List<List<object>> ResultList = new List<List<object>>();
                // Marks whether any row carries the simplified-strain asterisk, as in the base
                // table.
                bool simple = false;

                foreach (BUEA_Base.Wall wx in walls)
                {
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN mx)
                    {
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        List<object> values = new List<object>();

                        // NaN in eps_D_middle selects the dashed row; eps_R_middle is not tested.
                        if (!Double.IsNaN(wall.lcesm.Resistances.eps_D_middle))
                        {
                            if (!wall.lcesm.Resistances.eps_R_middle_simple)
                            {
                                values.Add(wx.NameText);
                            }
                            else
                            {
                                values.Add(wx.NameText + "*");
                                simple = true;
                            }


                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            values.Add(wall.lcesmId + 1);
                            values.Add(d2s(wall.lcesm.RatedVals.NormalForceMiddle));
                            values.Add(d2s(wall.lcesm.RatedVals.ShearForceMiddle));
                            values.Add(d2s(wall.lcesm.RatedVals.MomentumMiddle));
                            values.Add(d2s(wall.lcesm.Resistances.excentricityMiddle));
                            // Wall length is converted to l_w/6 exactly as in the base table.
                            values.Add(wx.Length / 100 / 6);
                            values.Add(Properties.ReportContent.Yes);
                            values.Add(d2s(wall.lcesm.Resistances.eps_D_middle));
                            values.Add(d2s(wall.lcesm.Resistances.eps_R_middle));
                            // The same fixed limit of 0.0001 as in the base table; the ratio below
                            // divides by it, so eps_R_middle 0.00002 gives 0.2.
                            values.Add(0.0001);
                            values.Add(d2s(wall.lcesm.Resistances.eps_R_middle / 0.0001));
                            ResultList.Add(values);
                        }
                        else
                        {
                            // eps_R_middle_simple is checked in the dashed branch as well, so a No
                            // row can still carry the asterisk.
                            if (!wall.lcesm.Resistances.eps_R_middle_simple)
                            {
                                values.Add(wx.NameText);
                            }
                            else
                            {
                                values.Add(wx.NameText + "*");
                                simple = true;
                            }

                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            values.Add(wall.lcesmId + 1);
                            values.Add(d2s(wall.lcesm.RatedVals.NormalForceMiddle));
                            values.Add(d2s(wall.lcesm.RatedVals.ShearForceMiddle));
                            values.Add(d2s(wall.lcesm.RatedVals.MomentumMiddle));
                            values.Add(d2s(wall.lcesm.Resistances.excentricityMiddle));
                            values.Add(wx.Length / 100 / 6);
                            values.Add(Properties.ReportContent.No);
                            values.Add("-");
                            values.Add("-");
                            values.Add("-");
                            values.Add("-");
                            ResultList.Add(values);
                        }

                    }
                }

                // Uses its own mid-height caption but the same footnote text as the base table.
                AddTableCaption(Properties.ReportContent.Evidence_EdgeStrain_WallMiddle_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);
                if (simple)
                {
                    AddFootnote(Properties
                        .ReportContent
                        .Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Joint-failure (gapping) table at mid-height. The third argument is the element-masonry
        /// flag and the last is the crosswise-joint flag, in that order. Without element masonry
        /// nothing is written; with element masonry but no crosswise joint only the caption and a
        /// "not required" note appear.
        /// </summary>
        private void FillFugenversagen(DIN_EN_1998_NA_DE_basics norm,
            Options opts, List<BUEA_Base.Wall> walls, BUEA_Base.Floor floor,  bool elementMauerwerk,
            bool fugenversagen)
        {
            try
            {
                if (!elementMauerwerk)
                    return;

                if(!fugenversagen)
                {
                    AddTableCaption(Properties.ReportContent.Evidence_JointFailureGapping_WallMiddle_DecisiveLoadCaseComb);
                    AddText(Properties.ReportContent.Fugenversagen_Hinweis_nicht_erforderlich);
                    return;
                }

                // Eleven columns; the three mm columns use "{0:f0}", which prints whole numbers
                // without decimals, so 249.6 shows as 250.
                List<ColDesc> Colist = new List<ColDesc>
                {
                    new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft),
                    new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter),
                    new ColDesc(185, Properties.LegendText.Lastdaten_LFK_val, "[-]", 2, "", TextAlignment.MiddleRight),
                    new ColDesc(185, "N{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(185, "V{_Ed_}", "[kN]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(185, "M{_Ed_}", "[kNm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(185, "h{_u_}", "[mm]", 6, "{0:f0}", TextAlignment.MiddleRight),
                    new ColDesc(185, "l{_u_}", "[mm]", 7, "{0:f0}", TextAlignment.MiddleRight),
                    new ColDesc(185, "h{_w_}", "[mm]", 8, "{0:f0}", TextAlignment.MiddleRight),
                    new ColDesc(185, "V{_Rdlt_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
                    new ColDesc(182, "V{_Ed_}/V{_Rdlt_}", "[-]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight)
                };

                List<List<object>> ResultList = new List<List<object>>();

                foreach (BUEA_Base.Wall wx in walls)
                {
                    // The outer pattern check guarantees that the cast in the test below succeeds.
                    // That test does not look at ElementMasonry, so once the table is written, any
                    // supporting common-masonry wall with unmortared butt joints and element
                    // height above element length gets a row.
                    if (wx.IsSupporting && wx.Material is MaterialCommonMasonryDIN_EN mx)
                    {
                        DIN_EN_CompSpecifics_Wall wall = (DIN_EN_CompSpecifics_Wall)wx.CalcVals;
                        var data = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)wx.NormVals;
                        List<object> values = new List<object>();

                        // Rows only for walls with unmortared butt joints and element height above
                        // element length, the same test used to set the flag in FillEvidenceWind.
                        if (!((MaterialCommonMasonryDIN_EN)wx.Material).ButtJointMortared && 
                            Convert.ToDouble(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > 
                            Convert.ToDouble(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            // Walls that fail the test get no row, so the table can end up empty
                            // under its caption.
                            values.Add(wx.NameText);
                            values.Add(Basics.GetMaterialColor(opts.wallColors, wx.Material.Id));
                            // lcfuge is the joint-failure decisive combination; each cast of
                            // CalcVals here yields the same object as the local wall.
                            values.Add(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfugeId + 1);
                            values.Add(d2s(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.RatedVals.NormalForceMiddle));
                            values.Add(d2s(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.RatedVals.ShearForceMiddle));
                            values.Add(d2s(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.RatedVals.MomentumMiddle));

                            // Element height and length are shown as stored in the material,
                            // unrounded to kN and without d2s; the mm columns print them with no
                            // decimals.
                            values.Add(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
                            values.Add(wx.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
                            // Storey height times 10 gives the mm column, so Height is taken as
                            // centimetres: 275 gives 2750 mm.
                            values.Add(floor.Height * 10);

                            // V_Rdlt at mid-height comes from V_Rdlt_NA23_Middle, and the next
                            // value divides the mid-height shear by it. Example: 12 kN over 48 kN
                            // gives 0.25.
                            values.Add(d2s(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            // Utilisation is the mid-height shear over V_Rdlt; a zero resistance
                            // shows "not defined".
                            values.Add(d2s(((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.RatedVals.ShearForceMiddle / ((DIN_EN_CompSpecifics_Wall)wx.CalcVals).lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            ResultList.Add(values);
                        }
                    }
                }

                // As in the other builders, the caption and table follow the rows and are written
                // even when no wall met the test.
                AddTableCaption(Properties.ReportContent.Evidence_JointFailureGapping_WallMiddle_DecisiveLoadCaseComb);
                TableReport table = new TableReport();
                table.SetData(ResultList, "tableStyleGrayWhiteBorderUnitRow", Colist);
                table.CreateTable();
                AddSubreport(table);
            }
            catch (Exception ex)
            {
                // This is the last table; after it FillEvidenceWind adds only the method note and,
                // when set, the combined-loading note.
                AddText(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Standard component disposal: the container goes first, then the base report releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer-generated container is disposed only on explicit disposal and only if
            // it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: applies resource values to the Detail band, registers the Detail,
        /// top-margin and bottom-margin bands, and tells PDF export never to embed Arial or Courier
        /// New. It runs once, from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_Wind_DIN_EN_3D));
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
