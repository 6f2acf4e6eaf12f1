/*
 * Builds the earthquake evidence section of a masonry wall report as three tables in a fixed
 * order. The first shows design actions and resistances at the wall foot, the second the
 * normal-force check at mid-height, and the third a summary that marks each failing check.
 * FillEvidenceEQ is the entry point: it picks the walls of one floor and hands the same list to
 * the three fill methods. Each fill method reads precomputed values from a wall's CalcVals and
 * only formats them. Only supporting walls are reported, and only walls with MaterialCommonMasonry
 * get table rows. Each fill method discards its own exceptions, so one broken table does not stop
 * the following ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report page on the A4 base layout. Its body is assembled at run time through
    /// AddTableCaption, AddSubreport, AddFootnote and AddText.
    /// </summary>
    public class CustomReport_Evidence_EQ_DIN4149_comp : ReportDinA4
    {
        /// <summary>
        /// Designer component container. It stays null unless something assigns it, which Dispose
        /// allows for.
        /// </summary>
        IContainer components;

        #region C'tor and Dispose
        
        /// <summary>
        /// Only runs the designer setup; the content is added later by calling FillEvidenceEQ.
        /// </summary>
        public CustomReport_Evidence_EQ_DIN4149_comp()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Turns NaN or infinite values into the "n. def." text for a table cell. Any finite value
        /// is returned as the boxed double, so the column's number format still applies.
        /// </summary>
        object d2s(double d)
        {
            if (double.IsNaN(d))
                return "n. def.";
            if (double.IsInfinity(d))
                return "n. def.";
            return d;
        }

        /// <summary>
        /// Builds the wall-foot table: twelve columns under four header spans and one row per
        /// supporting common-masonry wall. It then adds a footnote with the partial safety factor
        /// and, when needed, a remark listing licensed products.
        /// </summary>
        private void FillNormalForceFoot(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // Holds the distinct license names of licensed masonry with a reduced offset
                // amount, in first-seen order, for the footnote.
                List<string> liz = new List<string>();

                List<ColDesc> cols = new List<ColDesc>();
                List<List<object>> rows = new List<List<object>>();

                // The first two columns, wall name and material color, carry no number format. All
                // widths add up to 1800, the same total as the other two tables.
                cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                // The index arguments run from 0 to 11 and must match the position of each value
                // added to a row below.
                cols.Add(new ColDesc(167, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(167, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "e/l{_W_}", "[-]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "Φ{_1_}", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "N{_Rd_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "σ{_Dd_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "c", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "α{_S_}", "[m]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(166, "V{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    // Non-supporting walls are skipped entirely, both for rows and for the license
                    // list.
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonry)
                        {
                            // Direct cast: the wall results must already hold DIN comp specifics.
                            // Otherwise the cast throws and the catch below drops the whole table.
                            DINCompSpecifics_Wall cv = (DINCompSpecifics_Wall)w.CalcVals;

                            List<object> r = new List<object>();
                            r.Add(w.NameText);
                            // The color cell is looked up by material id in the options' wall
                            // color table.
                            r.Add(Basics.GetMaterialColor(opts.wallColors, ((MType)w.Material).Id));

                            r.Add(cv.NormalForceFoot);
                            r.Add(cv.ShearForceFoot);
                            r.Add(cv.MomentumFoot);
                            r.Add(cv.ExcentricityFoot);
                            r.Add(cv.Phi1Foot);
                            r.Add(cv.MaxNormalForceFoot);
                            // An infinite compressive stress is shown as "not defined" text
                            // instead of a number.
                            if (double.IsInfinity(cv.sigmaD))
                                r.Add(Properties.Text_Common.CR_TableEntry_nicht_definiert);
                            else
                                r.Add(cv.sigmaD);
                            r.Add(cv.c);
                            r.Add(cv.alpha);
                            // A NaN shear resistance is written as 0.0, so the cell still shows a
                            // number.
                            if (double.IsNaN(cv.MaxShearForceFoot))
                                r.Add(0.0);
                            else
                                r.Add(cv.MaxShearForceFoot);
                            rows.Add(r);
                        }
                        // This is tested apart from the common-masonry branch, so a licensed
                        // material contributes its license name even if it gets no row.
                        if (w.Material is MaterialLicencedMasonry)
                        {
                            MaterialLicencedMasonry mlm = (MaterialLicencedMasonry)w.Material;
                            // Contains keeps each license name once, even when several walls use
                            // the same product.
                            if (mlm.AmountOfOffsetReduced && !liz.Contains(mlm.LicenseName))
                                liz.Add(mlm.LicenseName);
                        }
                    }
                }

                AddTableCaption("Nachweis Normalkraft und Querkraft am Wandfuß");

                List<ColDesc> parentCols = new List<ColDesc>();
                // Header spans must sum to the column count: 2 + 3 + 3 + 4 = 12.
                parentCols.Add(new ColDesc("", 2));
                parentCols.Add(new ColDesc("Einwirkungen", 3));
                parentCols.Add(new ColDesc("Widerstand Normalkraft", 3));
                parentCols.Add(new ColDesc("Widerstand Querkraft", 4));

                TableReport table = new TableReport();
                // Rows, column descriptions and header spans go to the table together. CreateTable
                // runs after SetData and before the table is added as a subreport.
                table.SetData(rows, "tableStyleGrayWhiteBorderUnitRow", cols, parentCols);
                table.CreateTable();
                AddSubreport(table);

                System.Text.StringBuilder txt = new System.Text.StringBuilder();
                // The first footnote line always carries γM for the earthquake case, taken from
                // the norm's globals.
                txt.Append(string.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_EQ));
                if (liz.Count > 0)
                {
                    txt.AppendLine();
                    System.Text.StringBuilder li_lz_str = new System.Text.StringBuilder();
                    // Joins names as "a, b, c<separator>d". Every name except the last two gets a
                    // trailing comma, the second to last is followed by the separator text, then
                    // comes the last. Three names A, B, C give "A, " + "B" + separator + "C"; a
                    // single name gives just "A".
                    for (int i = 0; i < liz.Count - 2; i++)
                        li_lz_str.Append(liz[i] + ", ");
                    if (liz.Count > 1)
                    {
                        li_lz_str.Append(liz[liz.Count - 2]);
                        li_lz_str.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkLicProducts_Listentrenner_bzw);
                    }
                    li_lz_str.Append(liz[liz.Count - 1]);
                    // The joined list and the fvk symbol fill the placeholders of the license
                    // remark.
                    txt.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkLine_LicenceProducts, li_lz_str.ToString(), "f{_vk_}");
                }
                AddFootnote(txt.ToString());
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the mid-height table: eleven columns under three header spans, with the
        /// eccentricity parts in millimetres. It has one row per supporting common-masonry wall
        /// that is not licensed masonry, followed by the safety factor footnote and an extra text
        /// when licensed walls were met.
        /// </summary>
        private void FillNormalForceMiddle(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // Set when any supporting wall uses licensed masonry, whether or not it produced a
                // row.
                bool haveLicProds = false;

                List<ColDesc> cols = new List<ColDesc>();
                List<List<object>> rows = new List<List<object>>();

                cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                cols.Add(new ColDesc(185, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                // The eccentricity columns are in mm. The values below are converted from metres
                // by the factor 1000, except e, which is taken as stored.
                cols.Add(new ColDesc(185, "e", "[mm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "e{_a_}", "[mm]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(185, "e{_mk_}", "[mm]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(184, "e{_m_}", "[mm]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(184, "Φ{_m_}", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(184, "N{_Rd_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonry)
                        {
                            DINCompSpecifics_Wall cv = (DINCompSpecifics_Wall)w.CalcVals;

                            List<object> r = new List<object>();
                            // Licensed masonry gets no mid-height row; the extra text added at the
                            // end is shown for such walls instead.
                            if (!(w.Material is MaterialLicencedMasonry))
                            {
                                r = new List<object>();
                                r.Add(w.NameText);
                                r.Add(Basics.GetMaterialColor(opts.wallColors, ((MType)w.Material).Id));

                                r.Add(cv.NormalForceMiddle);
                                r.Add(cv.ShearForceMiddle);
                                r.Add(cv.MomentumMiddle);
                                // The regular eccentricity comes from the norm-specific wall data
                                // in NormVals, not from CalcVals, and needs that cast to succeed.
                                r.Add((double)((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle);
                                // For example, e_a = 0.012 m is shown as 12 mm.
                                r.Add(cv.e_a * 1000);
                                r.Add(cv.e_mk * 1000);
                                r.Add(cv.e_m * 1000);
                                r.Add(cv.phi_m);
                                // A NaN resistance is shown as "not defined" text.
                                if (double.IsNaN(cv.MaxNormalForceMiddle))
                                    r.Add(Properties.Text_Common.CR_TableEntry_nicht_definiert);
                                else
                                    r.Add(cv.MaxNormalForceMiddle);
                                rows.Add(r);
                            }
                        }
                        if (w.Material is MaterialLicencedMasonry)
                        {
                            haveLicProds = true;
                        }
                    }
                }

                AddTableCaption("Nachweis Normalkraft in der Wandmitte");

                List<ColDesc> parentCols = new List<ColDesc>();
                parentCols.Add(new ColDesc("", 2));
                parentCols.Add(new ColDesc("Einwirkungen", 3));
                // Spans 2 + 3 + 6 = 11 match the eleven columns.
                parentCols.Add(new ColDesc("Widerstand Normalkraft", 6));

                TableReport table = new TableReport();
                table.SetData(rows, "tableStyleGrayWhiteBorderUnitRow", cols, parentCols);
                table.CreateTable();
                AddSubreport(table);
                AddFootnote(string.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_EQ));
                // Added once, after the footnote, however many licensed walls there are.
                if (haveLicProds)
                    AddText(Properties.Text_DIN4149_comp_common.CR_EffLength_Comment_LicenceProd_kein_Knicken);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the summary table: foot values and utilisation ratios next to the mid-height
        /// values and ratio. It collects the indices of failing walls, then writes remarks on
        /// exceptional-effect checks and a final pass or fail sentence.
        /// </summary>
        private void FillEvidenceResult(DIN4149_comp_base norm, Options opts, List<Wall> walls, Floor f)
        {
            try
            {
                // The index lists hold positions in f.walls, not in walls, so wall names can later
                // be looked up in the floor.
                List<int> failed = new List<int>();
                List<int> walls_no_check_CommonProducts = new List<int>();
                List<int> being_checked_exc_effects = new List<int>();
                List<int> failed_exc_effects = new List<int>();

                List<ColDesc> cols = new List<ColDesc>();
                List<List<object>> rows = new List<List<object>>();


                // Widths again sum to 1800; the spans below cover 2 + 7 + 5 = 14 columns.
                cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "V{_Rd_}", "[kN]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(139, "N{_Ed_}/N{_Rd_}", "[-]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "V{_Ed_}/V{_Rd_}", "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "N{_Ed_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "V{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "M{_Ed_}", "[kNm]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                cols.Add(new ColDesc(138, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));


                foreach (Wall w in walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Material is MaterialCommonMasonry)
                        {
                            DINCompSpecifics_Wall cv = (DINCompSpecifics_Wall)w.CalcVals;

                            List<object> r = new List<object>();

                            r.Add(w.NameText);
                            r.Add(Basics.GetMaterialColor(opts.wallColors, ((MType)w.Material).Id));

                            r.Add(cv.NormalForceFoot);
                            r.Add(cv.ShearForceFoot);
                            r.Add(cv.MomentumFoot);

                            // Resistances and ratios are preformatted as strings, so a failing
                            // cell can be replaced by the "not fulfilled" text in the same column.
                            string str_maxNf_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.MaxNormalForceFoot);
                            string str_maxVf_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.MaxShearForceFoot);
                            // A zero or NaN resistance yields an infinite or NaN ratio; the checks
                            // below handle both.
                            string str_ufN_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.NormalForceFoot / cv.MaxNormalForceFoot);
                            string str_ufV_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.ShearForceFoot / cv.MaxShearForceFoot);

                            // IndexOf gives the wall's position in the floor, which is what the
                            // remark lists are indexed by.
                            int index = f.walls.IndexOf(w);
                            // An eccentricity ratio above 0.5 fails both foot checks outright.
                            // Both resistances show 0 and both ratios show "not fulfilled".
                            if (cv.ExcentricityFoot > 0.5)
                            {
                                str_maxNf_foot = str_maxVf_foot = string.Format(Properties.ReportFormat.DefaultDouble, 0.0);
                                str_ufN_foot = str_ufV_foot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                                failed.Add(index);
                            }
                            // NaN must be tested explicitly because any comparison with NaN is
                            // false. For example, N = 120 kN against NRd = 100 kN gives 1.2 > 1.0,
                            // which fails.
                            if (double.IsNaN(cv.MaxNormalForceFoot) || cv.NormalForceFoot / cv.MaxNormalForceFoot > 1.0)
                            {
                                str_ufN_foot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                                // Contains keeps each wall once in failed, although a wall can
                                // fail several checks.
                                if (!failed.Contains(index))
                                    failed.Add(index);
                            }
                            if (double.IsNaN(cv.MaxShearForceFoot) || cv.ShearForceFoot / cv.MaxShearForceFoot > 1.0)
                            {
                                str_ufV_foot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                                if (!failed.Contains(index))
                                    failed.Add(index);
                            }

                            r.Add(str_maxNf_foot);
                            r.Add(str_maxVf_foot);
                            r.Add(str_ufN_foot);
                            r.Add(str_ufV_foot);

                            // From here on, the same string variables are reused for the
                            // mid-height resistance and ratio.
                            r.Add(cv.NormalForceMiddle);
                            r.Add(cv.ShearForceMiddle);
                            r.Add(cv.MomentumMiddle);

                            // Licensed masonry shows "-" for mid-height resistance and ratio. It
                            // is neither checked nor counted for exceptional effects.
                            if (w.Material is MaterialLicencedMasonry)
                            {
                                str_maxNf_foot = str_ufN_foot = "-";
                            }
                            else
                            {
                                str_maxNf_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.MaxNormalForceMiddle);
                                str_ufN_foot = string.Format(Properties.ReportFormat.DefaultDouble, cv.NormalForceMiddle / cv.MaxNormalForceMiddle);
                                if (double.IsNaN(cv.MaxNormalForceMiddle) || cv.NormalForceMiddle / cv.MaxNormalForceMiddle > 1.0)
                                {
                                    str_ufN_foot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                                    if (!failed.Contains(index))
                                        failed.Add(index);
                                }
                                // Both flags come from the precomputed results, so a wall can be
                                // listed as checked and as failed.
                                if (cv.needsExcEffCheck)
                                    being_checked_exc_effects.Add(index);
                                if (cv.ExcEffCheckFailed)
                                    failed_exc_effects.Add(index);
                            }

                            r.Add(str_maxNf_foot);
                            r.Add(str_ufN_foot);

                            rows.Add(r);
                        }
                        else if (w.Material is MaterialWallConcreteArbitrary)
                        {
                            walls_no_check_CommonProducts.Add(f.walls.IndexOf(w));
                        }
                    }
                }

                AddTableCaption("Nachweisübersicht");

                List<ColDesc> parentCols = new List<ColDesc>();
                parentCols.Add(new ColDesc("", 2));
                parentCols.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss, 7));
                // Spans 2 + 7 + 5 match the fourteen columns.
                parentCols.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandmitte, 5));

                TableReport table = new TableReport();
                table.SetData(rows, "tableStyleGrayWhiteBorderUnitRow", cols, parentCols);
                table.CreateTable();
                AddSubreport(table);

                // The remark names the walls with exceptional-effect checks, joined with the same
                // pattern as the license list. Singular or plural text is chosen by the count.
                if (being_checked_exc_effects.Count > 0)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    System.Text.StringBuilder sb_walls = new System.Text.StringBuilder();
                    for (int i = 0; i < being_checked_exc_effects.Count - 2; i++)
                        sb_walls.AppendFormat("{0}, ", f.walls[being_checked_exc_effects[i]].NameText);
                    if (being_checked_exc_effects.Count > 1)
                    {
                        sb_walls.Append(f.walls[being_checked_exc_effects[being_checked_exc_effects.Count - 2]].NameText);
                        sb_walls.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                    }
                    sb_walls.Append(f.walls[being_checked_exc_effects[being_checked_exc_effects.Count - 1]].NameText);

                    if (being_checked_exc_effects.Count > 1)
                        sb.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural, sb_walls.ToString());
                    else
                        sb.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular, sb_walls.ToString());

                    // A second sentence lists the walls whose exceptional-effect check failed,
                    // added only when there are any.
                    if (failed_exc_effects.Count > 0)
                    {
                        sb_walls = new System.Text.StringBuilder();
                        for (int i = 0; i < failed_exc_effects.Count - 2; i++)
                            sb_walls.AppendFormat("{0}, ", f.walls[failed_exc_effects[i]].NameText);
                        if (failed_exc_effects.Count > 1)
                        {
                            sb_walls.Append(f.walls[failed_exc_effects[failed_exc_effects.Count - 2]].NameText);
                            sb_walls.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                        }
                        sb_walls.Append(f.walls[failed_exc_effects[failed_exc_effects.Count - 1]].NameText);

                        if (failed_exc_effects.Count > 1)
                            sb.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural, sb_walls.ToString());
                        else
                            sb.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular, sb_walls.ToString());
                    }
                    AddText(sb.ToString());
                }

                // Any index in failed switches the closing sentence to the failure text; otherwise
                // the fixed sentence naming the norms is added.
                if (failed.Count > 0)
                    AddText(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_ResultText_nicht_erbracht);
                else
                    AddText("Der rechnerische Nachweis nach DIN 4149 (2005), DIN 1053-100 (2007) ist für den Lastfall Erdbeben erbracht.");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Entry point: wallId is an index into f.walls, and any negative value means all walls of
        /// the floor. The three sections are added in the order foot, middle, summary.
        /// </summary>
        public void FillEvidenceEQ(Building building, Floor f, int wallId, Options opts, DIN4149_comp_base norm)
        {
            try
            {
                // The capacity is the floor's wall count, which is enough for either case.
                List<Wall> wallsToFill = new List<Wall>(f.walls.Count);
                if (wallId > -1)
                    wallsToFill.Add(f.walls[wallId]);
                else
                    foreach (Wall w in f.walls)
                        wallsToFill.Add(w);

                // Each call discards its own exceptions. The outer catch therefore only sees
                // failures from selecting the walls, such as a wallId past the end of f.walls.
                FillNormalForceFoot(norm, opts, wallsToFill);
                FillNormalForceMiddle(norm, opts, wallsToFill);
                FillEvidenceResult(norm, opts, wallsToFill, f);
            }
            catch (Exception ex)
            {
                // Such an error message is written into the report as text instead of being thrown
                // to the caller.
                AddText(ex.Message);
            }
        }

        #region Designer
        /// <summary>
        /// Releases the component container on explicit disposal, then lets the base report release
        /// its own resources.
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
        /// Applies the localized resources to the detail band and registers the detail and margin
        /// bands. It also keeps Arial and Courier New out of PDF font embedding; BeginInit and
        /// EndInit bracket these settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_EQ_DIN4149_comp));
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
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

    }
}
