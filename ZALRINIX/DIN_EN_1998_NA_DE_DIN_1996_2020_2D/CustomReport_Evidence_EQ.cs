/*
 * Writes the earthquake checks for one wall or a whole floor into this report as a series of
 * captioned tables. FillEvidenceEQ picks the walls and scans their materials once to set three
 * flags: the element-masonry footnote, the joint-failure table and the licensed-product note. It
 * then calls the table builders for axial load at the foot, shear at the foot and axial load at
 * mid-height, adds the joint-failure table when flagged, and ends with the method note and the
 * combined-load note. Each builder keeps only supporting walls of common masonry and fills one row
 * per wall, with values in column order. It then hands the rows and the column descriptions to a
 * TableReport, which is added as a subreport. Each builder catches its own exceptions, so a table
 * that fails does not stop the tables after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// A DIN A4 report page whose content is built entirely by FillEvidenceEQ and the private table
    /// builders it calls, which all append to this same report.
    /// </summary>
    public class CustomReport_Evidence_EQ : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container. InitializeComponent does not assign it, so Dispose skips it while it
        /// is still null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Runs the designer setup so the Detail band and both margins are in place before any fill
        /// method appends captions, tables or text.
        /// </summary>
        public CustomReport_Evidence_EQ()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// NaN and infinite values are printed as "not defined" text rather than as a number.
        /// Division by a zero resistance further down produces Infinity or NaN, and this is where
        /// those values are caught.
        /// </summary>
        object d2s(double d)
        {
            // Finite values come back as a boxed double, and the two other cases come back as a
            // string. That is why the result type is object and why one column can hold both
            // numbers and the "not defined" text.
            if (double.IsNaN(d))
                return Properties.ReportContent.Not_defined;
            else if (double.IsInfinity(d))
                return Properties.ReportContent.Not_defined;
            else return d;
        }

        /// <summary>
        /// Writes the earthquake section in a fixed order: axial load at the foot, shear at the
        /// foot, axial load at mid-height, optional joint failure, then notes on the method and on
        /// combined loading. Each table includes only supporting walls of common DIN EN masonry.
        /// </summary>
        public void FillEvidenceEQ(Building building, Floor f, int wallId, Options opts, DIN_EN_1998_NA_DE_basics norm)
        {
			// Only wall selection and the material scan can land in this catch. The table builders
			// swallow their own errors, so a failure inside them never replaces this section with
			// an error message.
			try
			{
				// When wallId is -1 or lower the whole floor is reported. Any other value is used
				// as an index into f.walls, so an index out of range throws and the outer catch
				// puts the error's message in place of the section.
				List<Wall> walls = new List<Wall>(f.walls.Count);
				if (wallId > -1)
				{
					walls.Add(f.walls[wallId]);
				}
				else
				{
					// The floor's walls are copied into a separate list so that every builder
					// takes the same list type, whether one wall or the whole floor was requested.
					foreach (ZALRINIX.Wall w in f.walls)
					{
						// Walls are kept in floor order, and that order becomes the row order in
						// every table.
						walls.Add(w);
					}
				}

				// Set when an element-masonry wall with the DM mortar has an Ueberbindemass value
				// below 0.4. It is passed to FillShearForceFoot, where it stars the V_Rdlt header
				// and adds the matching footnote.
				bool elementMauerwerkNote = false;
				// Set when at least one element-masonry wall has unmortared butt joints and an
				// element height greater than its element length. It decides whether
				// FillFugenversagen runs at all.
				bool elementMauerwerk = false;
				// Set by any licensed-masonry wall in the selection. It is only read after the
				// shear table, where it adds the licensed-product note.
				bool licProduct = false;

				// This scan looks at every selected wall, whether it is supporting or not. The
				// tables then keep supporting walls only.
				foreach (ZALRINIX.Wall w in walls)
				{
					// Licensed masonry is a different material type from common masonry, so a wall
					// that sets this flag never takes the element-masonry branch below.
					if (w.Material is MaterialLicencedMasonryDIN_EN)
						licProduct = true;
					// The is-test comes before the && and guards the cast that follows. A wall of
					// any other material never reaches the ElementMasonry read.
					if (w.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry)
					{
						// The mortar is compared with the exact string "DM". Any other value skips
						// the overlap check, so it cannot set the footnote flag.
						if (((MaterialCommonMasonryDIN_EN)w.Material).Mortar == "DM")
						{
							// The DM check needs both the Ueberbindemass material entry and the
							// element-masonry flag. Values below 0.4 mark V_Rdlt with an asterisk
							// and add the footnote.
							if (Convert.ToDouble(w.Material[Properties.Text_Common.MaterialProperty_Ueberbindemass]) < 0.4)
								elementMauerwerkNote = true;
						}
						// This condition must match the per-wall filter in FillFugenversagen. If
						// it does not, the joint-failure table can appear with no rows, or some
						// walls can be left out.
						if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
							elementMauerwerk = true;
					}
				}
				// The simplified method has no separate joint-failure table and no element-masonry
				// footnote, so both flags are cleared after the scan no matter which walls set
				// them.
				if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method)
				{
					elementMauerwerkNote = false;
					elementMauerwerk = false;
				}

                // Each call appends one captioned table. The order here fixes the order in the
                // printed section.
                FillNormalForceFoot(norm, opts, walls);

				// The shear table is the only one that takes the two scan flags. It uses them for
				// the starred header and for the two notes written below the table.
				FillShearForceFoot(norm, elementMauerwerkNote, licProduct, opts, walls);

				// The mid-height axial table uses the same wall list and switches its layout on
				// CombinedLoad alone.
				FillNormalForceMiddle(norm, opts, walls);

				// The joint-failure table is only added when at least one listed wall is
				// unmortared element masonry that is taller than it is long.
				if (elementMauerwerk)
					FillFugenversagen(norm, opts, walls, f);

				// Exactly one method note is written for each of the three known methods, with
				// Gamma_M_EQ passed as the format argument. Any other method value writes no note.
				if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
					AddText(string.Format(Properties.ReportContent.Evidence_Annex_DIN_EN_6, norm.Globals.Gamma_M_EQ));
				else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
					AddText(string.Format(Properties.ReportContent.Evidence_Annex_K, norm.Globals.Gamma_M_EQ));
				else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method)
					AddText(string.Format(Properties.ReportContent.Evidence_6_1_6_2, norm.Globals.Gamma_M_EQ));
                // The combined-load text follows the method note. It appears only together with
                // the extra combined columns that the axial tables add under the same setting.
                if (norm.Globals.CombinedLoad)
                {
                    AddText(Properties.ReportContent.Combined_load);
                }
            }
			catch (Exception ex) { AddText(ex.Message); }
        }

        /// <summary>
        /// Builds the table for axial load at the foot. The header set is chosen from CombinedLoad
        /// and the resistance method, and the same two choices then pick the row branch, so both
        /// must change together.
        /// </summary>
        void FillNormalForceFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, List<ZALRINIX.Wall> walls)
        {
			// Errors are swallowed here, so a failing wall drops this table while the shear and
			// mid-height tables are still written.
			try
			{
				// The column index in each ColDesc must match the position in the per-wall data
				// list. The first two columns are always the wall name and its material colour.
				List<ColDesc> cds = new List<ColDesc>();
				// One inner list per wall. Each entry sits at the position that its column's index
				// points to.
				List<List<object>> datacol = new List<List<object>>();
				// Every table in this class starts with a name column of width 118 and a colour
				// column of width 20, which together take 138 of the row.
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				// Unlabelled column for the material colour swatch. It is filled from
				// GetMaterialColor in each row.
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				// Combined loading adds the transverse eccentricity and the transverse and
				// combined reduction factors. The column widths change so that every layout keeps
				// the same total width.
				if (!norm.Globals.CombinedLoad)
				{
					// The simplified method and DIN EN 1996-1-5-4 share this layout. Six value
					// columns of 277 plus the 138 for name and colour give a width of 1800.
					if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
					{
						// Eccentricities, reduction factors and strengths use DefaultPrecise.
						// Forces and the ratio use DefaultDouble.
						cds.Add(new ColDesc(277, "e{_u,||_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(277, "Φ{_u,||_}", "[-]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(277, "f{_d_}", "[kN/m²]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(277, "N{_Rd_}", "[kN]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(277, "N{_Ed_}", "[kN]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(277, "N{_Ed_}/N{_Rd_}", "[-]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					}
					else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
					{
						// Annex K inserts lambda_v at index 3, which moves every later index up by
						// one. The Annex K row branch adds lambda_v at the same position.
						cds.Add(new ColDesc(237, "e{_u,||_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(237, "λ{_v_}", "[-]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(237, "Φ{_u,||_}", "[-]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(237, "f{_d_}", "[kN/m²]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(237, "N{_Rd_}", "[kN]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(237, "N{_Ed_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(239, "N{_Ed_}/N{_Rd_}", "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					}
				}
				else
				{
					// With combined loading, three columns follow Φ_u,|| at indices 4 to 6: the
					// transverse eccentricity, the transverse factor and their product. Example:
					// 138 + 8 * 185 + 182 = 1800.
					if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
					{
						cds.Add(new ColDesc(185, "e{_u,||_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "Φ{_u,||_}", "[-]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "e{_u,senk_}", "[m]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "Φ{_u,senk_}", "[-]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "Φ{_u,komb_}", "[-]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "f{_d_}", "[kN/m²]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "N{_Rd_}", "[kN]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(182, "N{_Ed_}/N{_Rd_}", "[-]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					}
					else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
					{
						// In Annex K the three combined columns come after lambda_v and Φ_u,||, so
						// they sit at indices 5 to 7. Example: 138 + 9 * 166 + 168 = 1800.
						cds.Add(new ColDesc(166, "e{_u,||_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "λ{_v_}", "[-]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "Φ{_u,||_}", "[-]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "e{_u,senk_}", "[m]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "Φ{_u,senk_}", "[-]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "Φ{_u,komb_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "f{_d_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "N{_Rd_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(166, "N{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
						cds.Add(new ColDesc(168, "N{_Ed_}/N{_Rd_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					}
				}

				// The rows follow the order of the wall list, so a single-wall call gives at most
				// one row.
				foreach (ZALRINIX.Wall w in walls)
				{
					// Licensed masonry and non-supporting walls are skipped. The casts assume that
					// CalcVals and NormVals hold the DIN EN types for every wall that passes this
					// filter.
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						// comp supplies every value read from resist_EQ and stress_EQ below,
						// together with h_k for the simplified eccentricity term.
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						// This cast runs for every listed wall, although wd is only read in the
						// combined-load branch. A wall with another NormVals type throws here, and
						// the catch below drops the whole table.
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						if (!norm.Globals.CombinedLoad)
						{
							// Any resistance method other than these three adds no row. The table
							// is still captioned and added, even when it is empty.
							if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
							{
								// Column 0 is the wall's display name, shown as stored.
								data.Add(w.NameText);
                                // The material id is looked up in the colour options. The result
                                // fills the narrow unlabelled column at index 1.
                                data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));

								// Each computed value goes through d2s, so a NaN or infinite
								// result shows as text instead of breaking the number format.
								data.Add(d2s(comp.resist_EQ.excentricityFoot));
								data.Add(d2s(comp.resist_EQ.phi_i_Foot));

								data.Add(d2s(comp.resist_EQ.f_d_foot));
								// N_Rd comes before N_Ed, matching the header order at indices 5
								// and 6.
								data.Add(d2s(comp.resist_EQ.MaxNormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot));

								// When MaxNormalForceFoot is 0 this gives Infinity or NaN, which
								// d2s turns into the "not defined" text.
								data.Add(d2s(comp.stress_EQ.NormalForceFoot / comp.resist_EQ.MaxNormalForceFoot));
								// A row is added only inside a matching method branch, so the row
								// count can be lower than the number of listed walls.
								datacol.Add(data);
							}
							else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
							{
								data.Add(w.NameText);
                                data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
								// Annex K repeats the first two values of the other layout, then
								// puts lambda_v between the eccentricity and Φ_u,||.
								data.Add(d2s(comp.resist_EQ.excentricityFoot));
								data.Add(d2s(comp.resist_EQ.lambda_v));
								data.Add(d2s(comp.resist_EQ.phi_i_Foot));
								data.Add(d2s(comp.resist_EQ.f_d_foot));
								data.Add(d2s(comp.resist_EQ.MaxNormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot / comp.resist_EQ.MaxNormalForceFoot));
								datacol.Add(data);
							}
						}
						else
						{
							// Starts at zero, so DIN EN 1996-1-5-4 and Annex K add nothing for
							// this term. Only the simplified branch gives it a value.
							double c_c_min = 0;
							// Bearing depth as stored in the wall's norm data. It is read only
							// here and only feeds the side offset on the next line.
							int auflagertiefe = wd.AuflagerTiefe;
							// Side offset from the bearing depth: AuflagerTiefe is a percentage of
							// the wall width and Width is in mm, so the result is in metres.
							// Example: depth 80 and width 240 mm give (1 - 0.8) * 0.24 / 2 = 0.024
							// m. Integer division cannot happen here because the divisor is 100.0.
							double e_auflagerseitlich = (1.0 - auflagertiefe / 100.0) * w.Width / 1000 / 2;
							// Both methods share the headers of this branch. Only the simplified
							// method changes the terms that go into the transverse eccentricity.
							if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method || norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
							{
								data.Add(w.NameText);
                                data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
								// Must run before the eccentricity is computed, because it swaps
								// the bearing offset for the h_k term.
								if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method)
								{
									// In the simplified method this term replaces the bearing
									// offset, so e_auflagerseitlich is reset to zero just below.
									// Example: h_k = 2.7 m gives 2.7 / 450 = 0.006 m.
									c_c_min = comp.h_k / 450.0; // nach 4.1 (9) mit 450 = 300 * 1.5;
									e_auflagerseitlich = 0;
								}
								// The in-plane eccentricity and factor are read as stored, exactly
								// as in the layout without combined loading.
								data.Add(d2s(comp.resist_EQ.excentricityFoot));
								data.Add(d2s(comp.resist_EQ.phi_i_Foot));
								// The transverse eccentricity shown is never below 5 % of the wall
								// width. Example: width 240 mm gives a floor of 0.012 m, which
								// applies when RegularExcFoot (mm) plus the other terms stays
								// under it.
								data.Add(d2s(Math.Max(wd.RegularExcFoot / 1000.0 + c_c_min + e_auflagerseitlich, 0.05 * (w.Width / 1000.0))));
								// Φ_u,senk is read as stored. Unlike the eccentricity column
								// before it, it is not recomputed here, so the two can come from
								// different inputs.
								data.Add(d2s(comp.resist_EQ.phi_senkr));
								// The combined reduction factor is the product of the in-plane and
								// transverse factors. It is shown here and is not read back from
								// comp.
								data.Add(d2s(comp.resist_EQ.phi_senkr * comp.resist_EQ.phi_i_Foot));
								// The last four values match the layout without combined loading,
								// so N_Rd, N_Ed and their ratio always take the final three
								// columns.
								data.Add(d2s(comp.resist_EQ.f_d_foot));
								data.Add(d2s(comp.resist_EQ.MaxNormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot));

								// When MaxNormalForceFoot is zero, this ratio becomes infinite or
								// NaN and shows as the "not defined" text.
								data.Add(d2s(comp.stress_EQ.NormalForceFoot / comp.resist_EQ.MaxNormalForceFoot));
								datacol.Add(data);
							}
							else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
							{
								// The Annex K combined row has the same length as its eleven-value
								// header list plus name and colour.
								data.Add(w.NameText);
                                data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
								data.Add(d2s(comp.resist_EQ.excentricityFoot));
								data.Add(d2s(comp.resist_EQ.lambda_v));
								data.Add(d2s(comp.resist_EQ.phi_i_Foot));
								// c_c_min is always 0 in Annex K, so only the regular and bearing
								// offsets enter before the 5 % floor is applied.
								data.Add(d2s(Math.Max(wd.RegularExcFoot / 1000.0 + c_c_min + e_auflagerseitlich, 0.05 * (w.Width / 1000.0))));
								// The transverse factor and then the product of the two factors
								// follow, in the same order as the simplified combined row.
								data.Add(d2s(comp.resist_EQ.phi_senkr));
								data.Add(d2s(comp.resist_EQ.phi_senkr * comp.resist_EQ.phi_i_Foot));
								data.Add(d2s(comp.resist_EQ.f_d_foot));
								data.Add(d2s(comp.resist_EQ.MaxNormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot));
								data.Add(d2s(comp.stress_EQ.NormalForceFoot / comp.resist_EQ.MaxNormalForceFoot));
								datacol.Add(data);
							}
						}
					}
				}
				// The caption is added only after all rows are built, so an exception in the loop
				// above leaves neither a caption nor a table.
				AddTableCaption(Properties.Text_DIN_EN_3D.CR_Caption_NachweisNormalkraftWandfuss);
				// SetData receives the rows, a style name and the column list. CreateTable is
				// called after it and before AddSubreport, the same order that every table here
				// uses.
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception) { }
        }

        /// <summary>
        /// Builds the table for shear at the foot. Its columns depend only on the resistance
        /// method, not on CombinedLoad. The two flags passed in control the V_Rdlt star and the two
        /// notes after the table.
        /// </summary>
        void FillShearForceFoot(DIN_EN_1998_NA_DE_basics norm, bool elementMauerwerkNote, bool licProduct, Options opts, List<ZALRINIX.Wall> walls)
        {
			try
			{
				// Column descriptions and rows are built fresh for each call, so nothing is shared
				// with the axial tables.
				List<ColDesc> cds = new List<ColDesc>();
				List<List<object>> datacol = new List<List<object>>();
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				// Simplified layout: eight value columns. Example: 138 + 7 * 208 + 206 = 1800.
				if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method)
				{
					cds.Add(new ColDesc(208, "f{_vlt1_}", "[kN/m²]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(208, "f{_vlt2_}", "[kN/m²]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(208, "f{_vk_}", "[kN/m²]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(208, "f{_vd_}", "[kN/m²]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					// The simplified row fills this length column from l_c_lin_Foot.
					cds.Add(new ColDesc(208, "l{_c_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(208, "V{_Rd_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(208, "V{_Ed_}", "[kN]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(206, "V{_Ed_}/V{_Rd_}", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				}
				else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
				{
					// DIN EN 1996-1-5-4 adds the in-plane eccentricity and factor c before the
					// length column, so V_Rdlt lands at index 9.
					cds.Add(new ColDesc(166, "f{_vlt1_}", "[kN/m²]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vlt2_}", "[kN/m²]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vk_}", "[kN/m²]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vd_}", "[kN/m²]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "e{_u,||_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "c", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					// Both the calculated length and the effective length are listed under one
					// header. This column is filled from factor_l_cal_Foot.
					cds.Add(new ColDesc(166, "l{_cal_} | l{_c_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					// The star changes only the header text. The values in the column are the same
					// in both cases.
					if (elementMauerwerkNote)
						cds.Add(new ColDesc(166, "V{_Rdlt_}*", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					else
						cds.Add(new ColDesc(166, "V{_Rdlt_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "V{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(168, "V{_Ed_}/V{_Rdlt_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				}
				else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
				{
					// Annex K prints the four shear strengths with DefaultPrecise, where the other
					// two methods use DefaultDouble.
					cds.Add(new ColDesc(166, "f{_vlt1_}", "[kN/m²]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vlt2_}", "[kN/m²]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vk_}", "[kN/m²]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "f{_vd_}", "[kN/m²]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					// Annex K puts c before lambda_v, while DIN EN 1996-1-5-4 puts e_u,|| before
					// c. The row branches keep the same orders.
					cds.Add(new ColDesc(166, "c", "[-]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "λ{_v_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "l{_cal_} | l{_c_}", "[m]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					if (elementMauerwerkNote)
						cds.Add(new ColDesc(166, "V{_Rdlt_}*", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					else
						cds.Add(new ColDesc(166, "V{_Rdlt_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "V{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(168, "V{_Ed_}/V{_Rdlt_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				}

				// Uses the same filter as the axial tables, so the rows here line up with the rows
				// of those tables for the same wall list.
				foreach (ZALRINIX.Wall w in walls)
				{
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						MaterialCommonMasonryDIN_EN m = (MaterialCommonMasonryDIN_EN)w.Material;
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						// The row branches mirror the header branches. For any other method no row
						// is added, but the captioned table still appears.
						if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Simplified_Method)
						{
							data.Add(w.NameText);
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // The shear strengths are read as stored for the foot section. None of
                            // them is recomputed here.
                            data.Add(d2s(comp.resist_EQ.f_vlt1_Foot));
							data.Add(d2s(comp.resist_EQ.f_vlt2_Foot));
							data.Add(d2s(comp.resist_EQ.f_vk_Foot));
							data.Add(d2s(comp.resist_EQ.f_vd_Foot));
							data.Add(d2s(comp.resist_EQ.l_c_lin_Foot));
							data.Add(d2s(comp.resist_EQ.MaxShearForceFoot));
							data.Add(d2s(comp.stress_EQ.ShearForceFoot));
							// The ratio is V_Ed over V_Rd. When MaxShearForceFoot is zero the
							// result is NaN or infinite, which d2s turns into text.
							data.Add(d2s(comp.stress_EQ.ShearForceFoot / comp.resist_EQ.MaxShearForceFoot));
							datacol.Add(data);
						}
						else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_5_4)
						{
							data.Add(w.NameText);
							data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
							data.Add(d2s(comp.resist_EQ.f_vlt1_Foot));
							data.Add(d2s(comp.resist_EQ.f_vlt2_Foot));
							data.Add(d2s(comp.resist_EQ.f_vk_Foot));
							data.Add(d2s(comp.resist_EQ.f_vd_Foot));
							// Only this method shows the in-plane eccentricity in the shear table.
							// It is the same excentricityFoot that the axial table shows.
							data.Add(d2s(comp.resist_EQ.excentricityFoot));
							data.Add(d2s(comp.resist_EQ.factor_c));
							data.Add(d2s(comp.resist_EQ.factor_l_cal_Foot));
							data.Add(d2s(comp.resist_EQ.MaxShearForceFoot));
							data.Add(d2s(comp.stress_EQ.ShearForceFoot));
							data.Add(d2s(comp.stress_EQ.ShearForceFoot / comp.resist_EQ.MaxShearForceFoot));
							// The row holds twelve entries, indices 0 to 11, matching the twelve
							// columns declared for this method.
							datacol.Add(data);
						}
						else if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1_Annex_K)
						{
							data.Add(w.NameText);
							data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
							data.Add(d2s(comp.resist_EQ.f_vlt1_Foot));
							data.Add(d2s(comp.resist_EQ.f_vlt2_Foot));
							data.Add(d2s(comp.resist_EQ.f_vk_Foot));
							data.Add(d2s(comp.resist_EQ.f_vd_Foot));
							data.Add(d2s(comp.resist_EQ.factor_c));
							data.Add(d2s(comp.resist_EQ.lambda_v));
							// Annex K fills the l_cal | l_c column from l_c_lin_Foot, not from
							// factor_l_cal_Foot as method 1_5_4 does.
							data.Add(d2s(comp.resist_EQ.l_c_lin_Foot));
							data.Add(d2s(comp.resist_EQ.MaxShearForceFoot));
							data.Add(d2s(comp.stress_EQ.ShearForceFoot));
							data.Add(d2s(comp.stress_EQ.ShearForceFoot / comp.resist_EQ.MaxShearForceFoot));
							datacol.Add(data);
						}
					}
				}
				// The caption is added after the loop, so a cast failure on any wall leaves this
				// table and both notes out.
				AddTableCaption(Properties.Text_DIN_EN_3D.CR_Caption_NachweisQuerkraftWandfuss);
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);

				// The footnote explains the asterisk on V_Rdlt. It is only set in methods other
				// than the simplified one, where that column exists.
				if (elementMauerwerkNote)
					AddFootnote(Properties.ReportContent.Element_masonry_note);
				// The licensed-product note is added even though licensed walls never appear in
				// these tables.
				if (licProduct)
					AddText(Properties.Text_DIN_EN_1998_NA_DE_common.LicencedProductNote);
			}
			catch (Exception) { }
        }

        /// <summary>
        /// Builds the table for axial load at mid-height. Without combined loading it starts with
        /// h_ef and the transverse eccentricities. With combined loading the in-plane eccentricity
        /// and factor come first and a combined factor is added.
        /// </summary>
        void FillNormalForceMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, List<ZALRINIX.Wall> walls)
        {
			try
			{
				List<ColDesc> cds = new List<ColDesc>();
				List<List<object>> datacol = new List<List<object>>();
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				// Without combined loading: 138 + 168 + 9 * 166 = 1800. With combined loading: 138
				// + 144 + 11 * 138 = 1800.
				if (!norm.Globals.CombinedLoad)
				{
					// The h_ef column is filled from comp.h_k, the same value that the simplified
					// foot table divides by 450.
					cds.Add(new ColDesc(168, "h{_ef_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "e{_m,init,senk_}", "[m]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "e{_m,k,senk_}", "[m]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "e{_m,senk_}", "[m]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "e{_mk,senk_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "Φ{_m,senk_}", "[-]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					// Here f_d uses DefaultDouble, while the foot table prints f_d with
					// DefaultPrecise.
					cds.Add(new ColDesc(166, "f{_d_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "N{_Rd_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "N{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(166, "N{_Ed_} / N{_Rd_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				}
				else
				{
					// With combined loading the in-plane pair goes first, which moves every
					// transverse column up by two indices.
					cds.Add(new ColDesc(144, "e{_m,||_}", "[m]", 2, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "Φ{_m,||_}", "[-]", 3, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "e{_m,init,senk_}", "[m]", 4, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "e{_m,k,senk_}", "[m]", 5, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "e{_m,senk_}", "[m]", 6, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "e{_mk,senk_}", "[m]", 7, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "Φ{_m,senk_}", "[-]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "Φ{_m,komb_}", "[-]", 9, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "f{_d_}", "[kN/m²]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "N{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "N{_Ed_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
					cds.Add(new ColDesc(138, "N{_Ed_} / N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				}

				// The wall filter matches the other tables. Inside it, only CombinedLoad chooses
				// the row layout.
				foreach (ZALRINIX.Wall w in walls)
				{
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						MaterialCommonMasonryDIN_EN m = (MaterialCommonMasonryDIN_EN)w.Material;
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						// No resistance-method check applies here, so every method gets rows in
						// this table, unlike the two foot tables.
						if (!norm.Globals.CombinedLoad)
						{
							data.Add(w.NameText);
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            data.Add(d2s(comp.h_k));
							// The initial and the k eccentricity are listed separately before the
							// derived mid-height value.
							data.Add(d2s(comp.resist_EQ.e_init));
							data.Add(d2s(comp.resist_EQ.e_k));
							// The displayed e_m,senk is the total mid-height eccentricity with the
							// initial part taken off, because e_init is listed in its own column.
							data.Add(d2s(comp.resist_EQ.e_m - comp.resist_EQ.e_init));
							// e_mk and phi_m are read as stored. Only e_m,senk and the combined
							// factor are derived in this method.
							data.Add(d2s(comp.resist_EQ.e_mk));
							data.Add(d2s(comp.resist_EQ.phi_m));
							data.Add(d2s(comp.resist_EQ.f_d_middle));
							data.Add(d2s(comp.resist_EQ.MaxNormalForceMiddle));
							data.Add(d2s(comp.stress_EQ.NormalForceMiddle));
							// When MaxNormalForceMiddle is zero this ratio becomes NaN or infinite
							// and prints as "not defined".
							data.Add(d2s(comp.stress_EQ.NormalForceMiddle / comp.resist_EQ.MaxNormalForceMiddle));
							datacol.Add(data);
						}
						else
						{
							data.Add(w.NameText);
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // The in-plane mid-height eccentricity and factor come first, matching
                            // header indices 2 and 3.
                            data.Add(d2s(comp.resist_EQ.excentricityMiddle));
							data.Add(d2s(comp.resist_EQ.phi_i_Middle));
							data.Add(d2s(comp.resist_EQ.e_init));
							data.Add(d2s(comp.resist_EQ.e_k));
							// The same subtraction as in the branch without combined loading, so
							// e_m,senk means the same thing in both layouts.
							data.Add(d2s(comp.resist_EQ.e_m - comp.resist_EQ.e_init));
							data.Add(d2s(comp.resist_EQ.e_mk));
							data.Add(d2s(comp.resist_EQ.phi_m));
							// The combined factor at mid-height is the product of the in-plane and
							// transverse factors.
							data.Add(d2s(comp.resist_EQ.phi_i_Middle * comp.resist_EQ.phi_m));
							data.Add(d2s(comp.resist_EQ.f_d_middle));
							// The last three entries are N_Rd, N_Ed and their ratio, at indices 11
							// to 13.
							data.Add(d2s(comp.resist_EQ.MaxNormalForceMiddle));
							data.Add(d2s(comp.stress_EQ.NormalForceMiddle));
							data.Add(d2s(comp.stress_EQ.NormalForceMiddle / comp.resist_EQ.MaxNormalForceMiddle));
							datacol.Add(data);
						}
					}
				}
				// The caption comes from ReportContent, while the two foot tables take theirs from
				// Text_DIN_EN_3D.
				AddTableCaption(Properties.ReportContent.Nachweis_Normalkraft_Wandmitte);
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception) { }
        }

        /// <summary>
        /// The row is flagged with an asterisk when eps_R came from the simplified approach. When
        /// eps_D is NaN the strain check is reported as not needed and dashes are shown. The
        /// maximum strain is the fixed value 0.0001, so the ratio is eps_R * 10000.
        /// </summary>
        void FillRanddehnungFoot(DIN_EN_1998_NA_DE_basics norm, Options opts, List<ZALRINIX.Wall> walls)
        {
			try
			{
				// The layout is fixed: neither the resistance method nor CombinedLoad changes the
				// columns of this table.
				List<ColDesc> cds = new List<ColDesc>();
				List<List<object>> datacol = new List<List<object>>();
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				cds.Add(new ColDesc(237, "e{_u_}", "[m]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "l{_w_} / 6", "[m]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				// The header text comes from resources. The cells in this column are the Yes or No
				// texts set per row.
				cds.Add(new ColDesc(237, Properties.ReportContent.EvidenceNeeded, "[-]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				// The three strain columns use DefaultVeryPrecise, and the final ratio uses
				// DefaultPrecise.
				cds.Add(new ColDesc(237, "ε{_d_}", "[-]", 5, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "ε{_r_}", "[-]", 6, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "ε{_max_}", "[-]", 7, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));

				// Same wall filter as the other tables. Every listed wall gets exactly one row
				// here, in either branch.
				foreach (ZALRINIX.Wall w in walls)
				{
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						MaterialCommonMasonryDIN_EN m = (MaterialCommonMasonryDIN_EN)w.Material;
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						// A NaN eps_D marks a wall without a strain check. Any other value,
						// including an infinite one, takes the full row, and d2s handles the
						// infinite case.
						if (!double.IsNaN(comp.resist_EQ.eps_D))
						{
							if (!comp.resist_EQ.eps_R_simple)
								data.Add(w.NameText);
							else
								data.Add(w.NameText + "*");
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            data.Add(d2s(comp.resist_EQ.excentricityFoot));
							// Width is in mm, so this column is in metres. Example: a 1500 mm wall
							// gives 0.25 m.
							data.Add(w.Width / 1000.0 / 6.0);
							// The Yes text marks that the strain check applies to this wall.
							data.Add(Properties.ReportContent.Yes);
							data.Add(d2s(comp.resist_EQ.eps_D));
							data.Add(d2s(comp.resist_EQ.eps_R));
							// Fixed limit strain. Example: eps_R = 0.00005 gives a ratio of 0.5.
							data.Add(0.0001);
							// eps_R goes through d2s, so a NaN strain shows as text in both the
							// strain column and the ratio column.
							data.Add(d2s(comp.resist_EQ.eps_R / 0.0001));
							datacol.Add(data);
						}
						else
						{
							if (!comp.resist_EQ.eps_R_simple)
								data.Add(w.NameText);
							else
								data.Add(w.NameText + "*");
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            data.Add(d2s(comp.resist_EQ.excentricityFoot));
							// Both branches keep the same first four values, so the No rows line
							// up with the Yes rows. Only the last four cells turn into dashes.
							data.Add(w.Width / 1000.0 / 6.0);
							data.Add(Properties.ReportContent.No);
							// Four dashes fill indices 5 to 8, which keeps the row as long as the
							// header list.
							data.Add("-");
							data.Add("-");
							data.Add("-");
							data.Add("-");
							datacol.Add(data);
						}
					}
				}
				// This caption and table are written only when this method is called.
				// FillEvidenceEQ itself writes no strain table.
				AddTableCaption(Properties.ReportContent.Nachweis_Randdehnung_Wandfuss);
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception) { }
        }
        /// <summary>
        /// This is the mid-height counterpart of the foot table and uses the middle eccentricity
        /// and the middle strains.
        /// </summary>
        void FillRanddehnungMiddle(DIN_EN_1998_NA_DE_basics norm, Options opts, List<ZALRINIX.Wall> walls)
        {
			// Same layout and widths as the foot version. Only the source fields, the asterisk
			// flag and the caption differ.
			try
			{
				List<ColDesc> cds = new List<ColDesc>();
				List<List<object>> datacol = new List<List<object>>();
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				cds.Add(new ColDesc(237, "e{_m_}", "[m]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "l{_w_} / 6", "[m]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, Properties.ReportContent.EvidenceNeeded, "[-]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "ε{_d_}", "[-]", 5, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "ε{_r_}", "[-]", 6, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "ε{_max_}", "[-]", 7, Properties.ReportFormat.DefaultVeryPrecise, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(240, "ε{_r_} / ε{_max_}", "[-]", 8, Properties.ReportFormat.DefaultPrecise, TextAlignment.MiddleCenter));

				foreach (ZALRINIX.Wall w in walls)
				{
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						MaterialCommonMasonryDIN_EN m = (MaterialCommonMasonryDIN_EN)w.Material;
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						// Here NaN in eps_D_middle plays the same role as eps_D does at the foot.
						if (!double.IsNaN(comp.resist_EQ.eps_D_middle))
						{
							// The asterisk follows eps_R_middle_simple, not the foot flag, so a
							// wall can be starred in one table and not in the other.
							if (!comp.resist_EQ.eps_R_middle_simple)
								data.Add(w.NameText);
							else
								data.Add(w.NameText + "*");
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            data.Add(d2s(comp.resist_EQ.excentricityMiddle));
							data.Add(w.Width / 1000.0 / 6.0);
							data.Add(Properties.ReportContent.Yes);
							data.Add(d2s(comp.resist_EQ.eps_D_middle));
							data.Add(d2s(comp.resist_EQ.eps_R_middle));
							// Same fixed limit as at the foot. Example: eps_R_middle = 0.00003
							// gives a ratio of 0.3.
							data.Add(0.0001);
							data.Add(d2s(comp.resist_EQ.eps_R_middle / 0.0001));
							datacol.Add(data);
						}
						else
						{
							if (!comp.resist_EQ.eps_R_middle_simple)
								data.Add(w.NameText);
							else
								data.Add(w.NameText + "*");
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            data.Add(d2s(comp.resist_EQ.excentricityMiddle));
							// l_w / 6 is the same at the foot and at mid-height, because it
							// depends only on the wall width.
							data.Add(w.Width / 1000.0 / 6.0);
							data.Add(Properties.ReportContent.No);
							data.Add("-");
							data.Add("-");
							data.Add("-");
							data.Add("-");
							datacol.Add(data);
						}
					}
				}
				// The caption is added after the loop, so an error in any row leaves this table
				// out completely.
				AddTableCaption(Properties.ReportContent.Nachweis_Randdehnung_Wandmitte);
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception) { }
        }

        /// <summary>
        /// Lists only unmortared element-masonry walls where the element height is greater than the
        /// element length. Unit sizes are printed as stored in mm, with no decimals.
        /// </summary>
        void FillFugenversagen(DIN_EN_1998_NA_DE_basics norm, Options opts, List<ZALRINIX.Wall> walls, Floor f)
        {
			// Called only when the scan in FillEvidenceEQ found a matching wall, and never under
			// the simplified method.
			try
			{
				List<ColDesc> cds = new List<ColDesc>();
				List<List<object>> datacol = new List<List<object>>();
				cds.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
				cds.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
				// This column is filled from the mid-height axial force, not from the force at the
				// foot.
				cds.Add(new ColDesc(237, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				// A fixed-point format with no decimals. Example: 498.6 prints as 499.
				cds.Add(new ColDesc(237, "h{_u_}", "[mm]", 3, "{0:f0}", TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "l{_u_}", "[mm]", 4, "{0:f0}", TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "h{_w_}", "[mm]", 5, "{0:f0}", TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "V{_Rd_}", "[kN]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(237, "V{_Ed_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				cds.Add(new ColDesc(240, "V{_Ed_}/V{_Rd_}", "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
				foreach (ZALRINIX.Wall w in walls)
				{
					// This outer filter matches the other tables. The inner check then narrows the
					// rows to the element-masonry walls.
					if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
					{
						MaterialCommonMasonryDIN_EN m = (MaterialCommonMasonryDIN_EN)w.Material;
						DIN_EN_CompSpecifics_Wall comp = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
						BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData wd = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals;
						List<object> data = new List<object>();
						// This check repeats the element-masonry condition from FillEvidenceEQ,
						// because the table receives all walls, not only the walls that set the
						// flag.
						if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
						{
							data.Add(w.NameText);
                            data.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            // Cast again from CalcVals rather than taken from comp. It reads the
                            // same object.
                            data.Add(d2s(((DIN_EN_CompSpecifics_Wall)w.CalcVals).stress_EQ.NormalForceMiddle));
							// Element height and length come straight from the material's indexer,
							// with no d2s or conversion, while the check above compared them as
							// doubles.
							data.Add(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]);
							data.Add(w.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]);
							// Floor height times 10 is shown in mm, which implies f.Height is
							// stored in cm. Example: 275 becomes 2750 mm.
							data.Add(f.Height * 10.0);
							// V_Rd here is V_Rdlt_NA23_Middle, a mid-height value, unlike the
							// resistance in the shear table at the foot.
							data.Add(d2s(((DIN_EN_CompSpecifics_Wall)w.CalcVals).resist_EQ.V_Rdlt_NA23_Middle));
							data.Add(d2s(((DIN_EN_CompSpecifics_Wall)w.CalcVals).stress_EQ.ShearForceMiddle));
							// Mid-height shear over that resistance. A zero resistance gives NaN
							// or infinity, which d2s prints as text.
							data.Add(d2s(((DIN_EN_CompSpecifics_Wall)w.CalcVals).stress_EQ.ShearForceMiddle / ((DIN_EN_CompSpecifics_Wall)w.CalcVals).resist_EQ.V_Rdlt_NA23_Middle));
							datacol.Add(data);
						}
					}
				}
				// The caption is added even when no wall passes the inner check, so this table can
				// appear with only its header.
				AddTableCaption(Properties.ReportContent.Nachweis_Fugenversagen_Wandmitte);
				TableReport tr = new TableReport();
				tr.SetData(datacol, "tableStyleGrayWhiteBorderUnitRow", cds);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception) { }
        }

        /// <summary>
        /// Releases the designer components before the base report is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose. The base report is disposed
            // in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The Detail band's settings come from this class's resources, then Detail
        /// and both margins are added as bands, and Arial and Courier New are never embedded in PDF
        /// exports.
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
    }
}
