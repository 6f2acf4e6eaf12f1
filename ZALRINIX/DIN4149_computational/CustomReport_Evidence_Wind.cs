/*
 * Builds report sections on the supporting masonry walls of one floor. The sections are: tables of
 * the governing load case for normal force and shear at the wall foot, normal force at mid-height,
 * edge strain from the rare load cases, and a summary with pass or fail text. FillEvidenceWind
 * picks the walls and then calls FillNormalForceFoot, FillNormalForceMiddle and FillEvidenceResult
 * in that order, so their captions, tables and remarks appear in that sequence. Each fill method
 * scans a wall's load cases, keeps the case with the highest ratio of rated value to resistance,
 * and collects the indices of failing cases. It turns these into rows for TableReport subreports
 * whose entry counts must match the column descriptors and multi-header spans. The methods share
 * no fields; each one recomputes its worst cases from the wall's CalcVals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using reportGeneration;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /// <summary>
    /// A DIN A4 report built from ReportDinA4. The unqualified AddTableCaption, AddSubreport,
    /// AddText and AddFootnote calls in the fill methods append content to the report in the order
    /// in which they run, so the call order inside each method is the order on the page.
    /// </summary>
    public class CustomReport_Evidence_Wind_DIN4149_comp : ReportDinA4
    {
        /// <summary>
        /// Designer component container. It stays null unless the designer adds components, which
        /// is why Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;

        //Konstruktor
        public CustomReport_Evidence_Wind_DIN4149_comp()
        {
            // Applies the designer resources to the Detail band and registers the Detail,
            // TopMargin and BottomMargin bands before any fill method adds content.
            InitializeComponent();
        }

        /// <summary>
        /// Adds two tables on the wall foot: normal force with edge strain, and shear. Each
        /// supporting common-masonry wall gets one row in each table, built from the governing load
        /// case. Licensed masonry with a reduced offset adds its licence name to a footnote. An
        /// exception anywhere ends the method through the empty catch; content added before that
        /// point stays in the report.
        /// </summary>
        private void FillNormalForceFoot(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // Distinct licence names of licensed masonry walls whose AmountOfOffsetReduced is
                // set. After all walls are processed, they are joined into one footnote sentence.
                List<string> LicenceProducts = new List<string>();

                // Columns of the foot normal-force table: 13 descriptors with indices 0 to 12.
                // They match the multi-header spans 2+3+4+4 built further down. Every row added to
                // cells must have 13 entries in this order.
                List<ColDesc> Cols = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                //Tabellendeklaration
                Cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                // Column 1 receives the material colour from Basics.GetMaterialColor and sits
                // beside the wall name in column 0.
                Cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
                // The value columns use the DefaultDouble format resource. Cells that hold a text,
                // such as the not-defined entry, go into the same columns.
                Cols.Add(new ColDesc(152, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "e/l{_W_}", "[-]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "Φ{_1_}", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "N{_Rd_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // LFK columns use the plain "{0}" format because a cell holds either a
                // comma-separated string of load case indices or a single int index.
                Cols.Add(new ColDesc(151, "LFK", "", 8, "{0}", TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "N{_Ed_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "M{_Ed_}", "[kNm]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // ε_R is shown in units of 10^-4. The stored value is multiplied by 10000, so
                // 0.00015 appears as 1.5.
                Cols.Add(new ColDesc(151, "ε{_R_}", "[10{^-4^}]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(151, "LFK", "", 12, "{0}", TextAlignment.MiddleCenter));

                //Tabellenheader fuellen
                List<ColDesc> langeCol = new List<ColDesc>();
                // Rows of the foot shear table. langeCol has 10 descriptors, indices 0 to 9,
                // matched later by the spans 2+3+5.
                List<List<object>> langeZellen = new List<List<object>>();

                //Tabellendeklaration
                langeCol.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                langeCol.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
                langeCol.Add(new ColDesc(150, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(150, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(150, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // σ_Dd, c and α_S are shown from the governing shear case's resistances, as the
                // inputs that lead to V_Rd.
                langeCol.Add(new ColDesc(150, "σ{_Dd_}", "[kN/m²]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(150, "c", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(150, "α{_S_}", "[m]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(150, "V{_Rd_}", "[kN]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                langeCol.Add(new ColDesc(612, "LFK", "", 9, "{0}", TextAlignment.MiddleCenter));

                // The walls list is either one selected wall or a copy of every wall on the floor,
                // as prepared by FillEvidenceWind.
                foreach (Wall curWall in walls)
                {
                    // Non-supporting walls produce nothing. The common-masonry block and the
                    // licence check below are separate ifs, so one wall can feed both.
                    if (curWall.IsSupporting)
                    {
                        if (curWall.Material is MaterialCommonMasonry)
                        {
                            // The cast expects CalcVals of a masonry wall to be a
                            // DINCompSpecifics_Wall. Any other type throws InvalidCastException,
                            // and the catch ends the method.
                            DINCompSpecifics_Wall dinspec = (DINCompSpecifics_Wall)curWall.CalcVals;

                            // Governing case for the foot normal force. This case supplies every
                            // cell of the normal-force row, not only N.
                            LoadCase InteractionWorstNormalForce = null;
                            // Governing case for the foot shear. It can be a different load case
                            // from the normal-force one, so the two tables may show different N, V
                            // and M for the same wall.
                            LoadCase InteractionWorstShearForce = null;
                            // Governing rare load case for edge strain. It stays null when no rare
                            // case qualifies.
                            LoadCase InteractionWorstEpsD = null;

                            double curInteractionNormalForceFoot = Double.NegativeInfinity;
                            double curInteractionShearForceFoot = Double.NegativeInfinity;
                            // The strain maximum starts at 0, so only a rare case with positive
                            // eps_R can become governing. If none does, InteractionWorstEpsD stays
                            // null and the four strain cells show the CR_TableEntry_entfaellt
                            // text.
                            double curInteractionEpsD = 0;

                            // Positions in LoadCases of the failing cases per check. They are
                            // printed in the LFK columns, and the governing case is moved to the
                            // front where possible.
                            List<int> LFK_NormalForceFoot = new List<int>();
                            List<int> LFK_ShearForceFoot = new List<int>();
                            List<int> LFK_EpsD = new List<int>();

                            // Finds the load case with the highest utilisation, rated value
                            // divided by resistance, separately for normal and shear force.
                            // Starting below every ratio means any non-NaN ratio can become worst. A NaN
                            // resistance gives a NaN ratio, and a comparison with NaN is always
                            // false, so such cases never win here. They are caught by the failure
                            // lists instead.
                            foreach (LoadCase lc in dinspec.LoadCases.LoadCases)
                            {
                                if (curInteractionNormalForceFoot < (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot))
                                {
                                    InteractionWorstNormalForce = lc;
                                    curInteractionNormalForceFoot = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
                                }
                                if (curInteractionShearForceFoot < (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot))
                                {
                                    InteractionWorstShearForce = lc;
                                    curInteractionShearForceFoot = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
                                }

                                // A case fails when its resistance is NaN (no result) or when its
                                // ratio exceeds 1. N_Ed 120 over N_Rd 100 gives 1.2 and is listed;
                                // 100 over 100 gives exactly 1 and is not.
                                if (Double.IsNaN(lc.Resistances.MaxNormalForceFoot)
                                    || (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot) > 1)
                                {
                                    // IndexOf searches the list again from the start. For distinct
                                    // case objects it returns the position of lc in the loop.
                                    LFK_NormalForceFoot.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                                }
                                // The shear check applies the same NaN-or-ratio-above-1 rule to
                                // ShearForceFoot and MaxShearForceFoot, independently of the
                                // normal-force result.
                                if (Double.IsNaN(lc.Resistances.MaxShearForceFoot)
                                    || (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot) > 1)
                                {
                                    LFK_ShearForceFoot.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                                }
                            }

                            // Rare load cases are used only for edge strain. A case whose eps_D is
                            // NaN is skipped both for the maximum and for the fail list.
                            foreach (LoadCase lcR in dinspec.LoadCasesRare.LoadCases)
                            {
                                if (!Double.IsNaN(lcR.Resistances.eps_D))
                                {
                                    // The maximum is taken over eps_R, among only those cases
                                    // whose eps_D is defined.
                                    if (curInteractionEpsD < lcR.Resistances.eps_R)
                                    {
                                        InteractionWorstEpsD = lcR;
                                        curInteractionEpsD = lcR.Resistances.eps_R;
                                    }
                                    // 0.0001 is the 10^-4 limit named in the ε_R ≤ 10^-4 header.
                                    // An eps_R of 0.00012 is listed, while 0.0001 itself is not.
                                    if (lcR.Resistances.eps_R > 0.0001)
                                    {
                                        LFK_EpsD.Add(dinspec.LoadCasesRare.LoadCases.IndexOf(lcR));
                                    }
                                }
                            }

                            // Row for the normal-force table: name, colour, N, V, M, e/l_W, Φ_1,
                            // N_Rd, LFK, then four strain cells. That is 13 entries, matching
                            // Cols.
                            List<object> langeNew = new List<object>();
                            langeNew.Add(curWall.NameText);
                            langeNew.Add(Basics.GetMaterialColor(opts.wallColors, curWall.Material.Id));
                            // lastLFK collects the LFK text. It is rebuilt for the strain group
                            // and again for the shear row.
                            StringBuilder lastLFK = new StringBuilder();
                            if (LFK_NormalForceFoot.Count > 0)
                            {
                                //Check if worst LoadCase has no Result -> Show it always
                                // ATTENTION: Worst InteractionWorstNormalForce is now obsolete.
                                bool onlyOneCaseBad = true;
                                // If a failing case has no result (NaN resistance), the first such
                                // case in scan order replaces the worst-ratio case. That case is
                                // then shown, and the index list keeps its scan order.
                                foreach (int curLFK in LFK_NormalForceFoot)
                                {
                                    if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxNormalForceFoot))
                                    {
                                        InteractionWorstNormalForce = dinspec.LoadCases.LoadCases[curLFK];
                                        onlyOneCaseBad = false;
                                        break;
                                    }
                                }
                                // Otherwise every listed case has a ratio above 1. The worst-ratio
                                // case has the largest ratio, so it is in the list, and Remove
                                // then Insert move it to the front. Failing indices [2, 5, 7] with
                                // worst case 5 become [5, 2, 7], printed "5, 2, 7".
                                if (onlyOneCaseBad)
                                {
                                    int index = dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstNormalForce);
                                    LFK_NormalForceFoot.Remove(index);
                                    LFK_NormalForceFoot.Insert(0, index);
                                }
                                // The first index is written without a separator; the loop adds ",
                                // " before each further index.
                                lastLFK.Append(LFK_NormalForceFoot[0]);

                                for (int i = 1; i < LFK_NormalForceFoot.Count; i++)
                                {
                                    lastLFK.Append(String.Format(", {0}", LFK_NormalForceFoot[i]));
                                }
                            }
                            //Einwirkungen
                            langeNew.Add(InteractionWorstNormalForce.RatedVals.NormalForceFoot);
                            // N, V and M all come from the one governing case, so they belong to a
                            // single load case and are not separate maxima over all cases.
                            langeNew.Add(InteractionWorstNormalForce.RatedVals.ShearForceFoot);
                            langeNew.Add(InteractionWorstNormalForce.RatedVals.MomentumFoot);
                            langeNew.Add(InteractionWorstNormalForce.Resistances.excentricityFoot);
                            langeNew.Add(InteractionWorstNormalForce.Resistances.phi1Foot);
                            //Widerstaende
                            if (Double.IsNaN(InteractionWorstNormalForce.Resistances.MaxNormalForceFoot))
                            {
                                // A NaN resistance is printed as the not-defined text, because a
                                // number cannot be shown.
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_nicht_definiert);
                            }
                            else
                            {
                                langeNew.Add(InteractionWorstNormalForce.Resistances.MaxNormalForceFoot);
                            }
                            //LastFallNrs
                            if (LFK_NormalForceFoot.Count > 0)
                            {
                                // When some cases fail, the LFK cell shows the whole list with the
                                // governing case first.
                                langeNew.Add(lastLFK.ToString());
                            }
                            else
                            {
                                // When no case fails, only the governing case's index is shown,
                                // stored as an int rather than a string.
                                langeNew.Add(dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstNormalForce));
                            }

                            //Randstauchung
                            lastLFK = new StringBuilder();
                            // Every listed rare case has eps_R above 0.0001 and so above 0. The
                            // governing strain case is therefore in the list and can be moved to
                            // the front, as for normal force.
                            if (LFK_EpsD.Count > 0)
                            {
                                int index = dinspec.LoadCasesRare.LoadCases.IndexOf(InteractionWorstEpsD);
                                LFK_EpsD.Remove(index);
                                LFK_EpsD.Insert(0, index);
                                lastLFK.Append(LFK_EpsD[0]);

                                for (int i = 1; i < LFK_EpsD.Count; i++)
                                {
                                    lastLFK.Append(String.Format(", {0}", LFK_EpsD[i]));
                                }
                            }
                            // No qualifying rare case, or a governing case without eps_D: all four
                            // strain cells read entfaellt, which keeps the row at 13 entries.
                            if (InteractionWorstEpsD == null || Double.IsNaN(InteractionWorstEpsD.Resistances.eps_D))
                            {
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                            }
                            else
                            {
                                //Einwirkungen
                                langeNew.Add(InteractionWorstEpsD.RatedVals.NormalForceFoot);
                                // The strain group has four columns (N, M, ε_R, LFK), so the shear
                                // force of the rare case is not shown.
                                langeNew.Add(InteractionWorstEpsD.RatedVals.MomentumFoot);
                                //Widerstaende
                                langeNew.Add(InteractionWorstEpsD.Resistances.eps_R * 10000);
                                //LastFallNrs
                                if (LFK_EpsD.Count > 0)
                                {
                                    // The LFK for strain lists the rare cases above the limit,
                                    // with the governing one first.
                                    langeNew.Add(lastLFK.ToString());
                                }
                                else
                                {
                                    // With no rare case above the limit, the cell shows the
                                    // governing rare case's index in LoadCasesRare.
                                    langeNew.Add(dinspec.LoadCasesRare.LoadCases.IndexOf(InteractionWorstEpsD));
                                }
                            }

                            // The finished 13-entry row goes into the normal-force table. A second
                            // row for the same wall follows for the shear table.
                            cells.Add(langeNew);



                            // Shear row for the same wall, built from the governing shear case. It
                            // has 10 entries: name, colour, N, V, M, σ_Dd, c, α_S, V_Rd, LFK.
                            langeNew = new List<object>();
                            langeNew.Add(curWall.NameText);
                            langeNew.Add(Basics.GetMaterialColor(opts.wallColors, curWall.Material.Id));
                            lastLFK = new StringBuilder();
                            if (LFK_ShearForceFoot.Count > 0)
                            {
                                //Check if worst LoadCase has no Result -> Show it always
                                // ATTENTION: Worst InteractionWorstShearForce is now obsolete.
                                bool onlyOneCaseBad = true;
                                // The same rule as for normal force: a failing case without shear
                                // resistance takes the governing place, or else the worst-ratio
                                // case is moved to the front.
                                foreach (int curLFK in LFK_ShearForceFoot)
                                {
                                    if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxShearForceFoot))
                                    {
                                        InteractionWorstShearForce = dinspec.LoadCases.LoadCases[curLFK];
                                        onlyOneCaseBad = false;
                                        break;
                                    }
                                }
                                if (onlyOneCaseBad)
                                {
                                    // The worst shear case has the largest ratio, so it is among
                                    // the listed indices whenever no NaN case is listed.
                                    int index = dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstShearForce);
                                    LFK_ShearForceFoot.Remove(index);
                                    LFK_ShearForceFoot.Insert(0, index);
                                }
                                lastLFK.Append(LFK_ShearForceFoot[0]);

                                for (int i = 1; i < LFK_ShearForceFoot.Count; i++)
                                {
                                    lastLFK.Append(String.Format(", {0}", LFK_ShearForceFoot[i]));
                                }
                            }
                            //Einwirkungen
                            langeNew.Add(InteractionWorstShearForce.RatedVals.NormalForceFoot);
                            langeNew.Add(InteractionWorstShearForce.RatedVals.ShearForceFoot);
                            langeNew.Add(InteractionWorstShearForce.RatedVals.MomentumFoot);
                            //Widerstaende
                            langeNew.Add(InteractionWorstShearForce.Resistances.sigmaD);
                            // c and α_S come from the governing shear case, alongside σ_Dd, so all
                            // three belong to the case that gives V_Rd.
                            langeNew.Add(InteractionWorstShearForce.Resistances.factor_c);
                            langeNew.Add(InteractionWorstShearForce.Resistances.factor_alpha);
                            // A NaN V_Rd prints the not-defined text in place of a number.
                            if (Double.IsNaN(InteractionWorstShearForce.Resistances.MaxShearForceFoot))
                            {
                                langeNew.Add(Properties.Text_Common.CR_TableEntry_nicht_definiert);
                            }
                            else
                            {
                                langeNew.Add(InteractionWorstShearForce.Resistances.MaxShearForceFoot);
                            }
                            //LastFallNrs
                            if (LFK_ShearForceFoot.Count > 0)
                            {
                                langeNew.Add(lastLFK.ToString());
                            }
                            else
                            {
                                // With no failing shear case, the single governing index is shown
                                // as an int.
                                langeNew.Add(dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstShearForce));
                            }

                            langeZellen.Add(langeNew);
                        }

                        //Neuregelung nach Allgemeiner Bauartgenehmigung fuer Hochlochziegel 2014
                        if (curWall.Material is MaterialLicencedMasonry)
                        {
                            // The cast is safe after the is test. Only walls whose
                            // AmountOfOffsetReduced flag is set add their licence to the footnote.
                            MaterialLicencedMasonry licMat = (MaterialLicencedMasonry)curWall.Material;
                            if (licMat.AmountOfOffsetReduced)
                            {
                                // Contains prevents duplicates, so each licence name appears once,
                                // however many walls use it.
                                if (!LicenceProducts.Contains(licMat.LicenseName))
                                {
                                    LicenceProducts.Add(licMat.LicenseName);
                                }
                            }
                        }
                    }
                }

                // Appended in this order: the normal-force caption, its table and the γ_M remark.
                // Then come the shear caption, its table and remark, and finally the licence
                // footnote.
                AddTableCaption("Nachweis Normalkraft am Wandfuß");

                //Multi-Header fuer Tabelle
                List<ColDesc> MultiHeader = new List<ColDesc>();
                // The spans 2+3+4+4 = 13 equal the number of descriptors in Cols. The empty first
                // group covers the name and colour columns.
                MultiHeader.Add(new ColDesc("", 2));
                MultiHeader.Add(new ColDesc("Einwirkungen", 3));
                MultiHeader.Add(new ColDesc("Widerstand Normalkraft", 4));
                MultiHeader.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Randdehnung, 4));

                //Allgemeine Tabelle
                TableReport reportTable = new TableReport();

                // The table receives the rows, the style name, the columns and the header.
                // CreateTable runs before the table is added as a subreport.
                reportTable.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", Cols, MultiHeader);
                reportTable.CreateTable();

                AddSubreport(reportTable);

                // The remark formats the γ_M symbol and norm.Globals.Gamma_M_Wind into the
                // resource text. The same line follows every table in this class.
                AddText(String.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_Wind));

                AddTableCaption("Nachweis Querkraft am Wandfuß");

                //Multi-Header fuer Tabelle
                MultiHeader = new List<ColDesc>();
                MultiHeader.Add(new ColDesc("", 2));
                MultiHeader.Add(new ColDesc("Einwirkungen", 3));
                // The spans 2+3+5 = 10 equal the number of descriptors in langeCol. The shear
                // group covers σ_Dd, c, α_S, V_Rd and LFK.
                MultiHeader.Add(new ColDesc("Widerstand Querkraft", 5));

                //Allgemeine Tabelle
                reportTable = new TableReport();

                reportTable.SetData(langeZellen, "tableStyleGrayWhiteBorderUnitRow", langeCol, MultiHeader);
                reportTable.CreateTable();

                AddSubreport(reportTable);

                AddText(String.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_Wind));

                // The footnote text stays empty when no licence product was collected.
                StringBuilder LicListentext = new StringBuilder();
                if (LicenceProducts.Count > 0)
                {
                    StringBuilder licProd = new StringBuilder();
                    // Joins the names: all but the last two with ", ", the second-last followed by
                    // the "bzw" separator, then the last. For [A, B, C] the loop adds "A, ", then
                    // "B" plus the separator, then "C". A single name gives just "A".
                    for (int li = 0; li < LicenceProducts.Count - 2; li++)
                    {
                        licProd.Append(LicenceProducts[li] + ", ");
                    }
                    if (LicenceProducts.Count > 1)
                    {
                        licProd.Append(LicenceProducts[LicenceProducts.Count - 2]);
                        licProd.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkLicProducts_Listentrenner_bzw);
                    }
                    licProd.Append(LicenceProducts[LicenceProducts.Count - 1]);

                    // The joined names and the f_vk symbol are formatted into the licence remark
                    // resource.
                    LicListentext.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkLine_LicenceProducts, licProd.ToString(), "f{_vk_}");
                }
                // AddFootnote is called in every run. With no licence products, the text it gets
                // is empty.
                AddFootnote(LicListentext.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the mid-height normal-force table. Each supporting common masonry wall that is not
        /// licensed gets one row. Licensed masonry walls get no row; they add a remark below the
        /// table instead. An exception ends the method through the empty catch, and anything
        /// already added stays.
        /// </summary>
        private void FillNormalForceMiddle(DIN4149_comp_base norm, Options opts, List<Wall> walls)
        {
            try
            {
                // Set when any supporting wall has licensed masonry. It adds the no-buckling
                // remark once after the table.
                bool bFootNoteKnicken = false;

                // 12 descriptors with indices 0 to 11, matching the later spans 2+3+7.
                List<ColDesc> Cols = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                //Tabellendeklaration
                Cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                Cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
                Cols.Add(new ColDesc(166, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // Column e shows the wall's RegularExcMiddle. e_a, e_mk and e_m come from dinspec,
                // scaled by 1000 to fit the [mm] unit.
                Cols.Add(new ColDesc(166, "e", "[mm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "e{_a_}", "[mm]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "e{_mk_}", "[mm]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "e{_m_}", "[mm]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "Φ{_m_}", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(166, "N{_Rd_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(168, "LFK", "", 11, "{0}", TextAlignment.MiddleCenter));

                foreach (Wall curWall in walls)
                {
                    if (curWall.IsSupporting)
                    {
                        //Wandmitte
                        if (curWall.Material is MaterialCommonMasonry && !(curWall.Material is MaterialLicencedMasonry))
                        {
                            // The same cast as at the foot. A CalcVals of another type throws, and
                            // the catch ends the method.
                            DINCompSpecifics_Wall dinspec = (DINCompSpecifics_Wall)curWall.CalcVals;

                            //Sammeln der noetigen Parameter
                            List<object> cell = new List<object>();

                            // Name and colour open the row, before the load cases are scanned.
                            cell.Add(curWall.NameText);
                            cell.Add(Basics.GetMaterialColor(opts.wallColors, curWall.Material.Id));

                            //Groesste Ausnutzung der Normalkraft in der Wandmitte in allen Lastfaellen finden
                            LoadCase InteractionWorstMiddle = null;
                            double curInteractionNormalForceMiddle = Double.NegativeInfinity;

                            //Liste alle grossten Werte im jeweiligen LAF suchen
                            List<int> LFK_NormalForceMiddle = new List<int>();
                            StringBuilder lastLFK = new StringBuilder();

                            // The same scan as at the foot, on the mid-height values
                            // NormalForceMiddle and MaxNormalForceMiddle. NaN ratios never become
                            // governing and are listed as failures instead.
                            foreach (LoadCase lc in dinspec.LoadCases.LoadCases)
                            {
                                if (curInteractionNormalForceMiddle < lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle)
                                {
                                    InteractionWorstMiddle = lc;
                                    curInteractionNormalForceMiddle = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
                                }

                                //Letzte LastFaelle Auflisten
                                if (Double.IsNaN(lc.Resistances.MaxNormalForceMiddle)
                                    || (lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle) > 1)
                                {
                                    LFK_NormalForceMiddle.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                                }
                            }

                            //Auflistung LFK
                            if (LFK_NormalForceMiddle.Count > 0)
                            {
                                //Check if worst LoadCase has no Result -> Show it always
                                // ATTENTION: InteractionWorstMiddle is now obsolete.
                                bool onlyOneCaseBad = true;
                                // A failing case without mid-height resistance takes the governing
                                // place. Otherwise the worst-ratio case, which is then in the
                                // list, moves to the front; [1, 4] with worst case 4 becomes "4,
                                // 1".
                                foreach (int curLFK in LFK_NormalForceMiddle)
                                {
                                    if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxNormalForceMiddle))
                                    {
                                        InteractionWorstMiddle = dinspec.LoadCases.LoadCases[curLFK];
                                        onlyOneCaseBad = false;
                                        break;
                                    }
                                }
                                if (onlyOneCaseBad)
                                {
                                    int index = dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstMiddle);
                                    LFK_NormalForceMiddle.Remove(index);
                                    LFK_NormalForceMiddle.Insert(0, index);
                                }
                                // The first index is written bare, and each further index is
                                // prefixed with ", ".
                                lastLFK.Append(LFK_NormalForceMiddle[0]);

                                for (int i = 1; i < LFK_NormalForceMiddle.Count; i++)
                                {
                                    lastLFK.Append(String.Format(", {0}", LFK_NormalForceMiddle[i]));
                                }
                            }

                            //Einwirkungen
                            cell.Add(InteractionWorstMiddle.RatedVals.NormalForceMiddle);
                            // N, V and M come from the governing case at mid-height. V and M use
                            // the middle values, not the foot values.
                            cell.Add(InteractionWorstMiddle.RatedVals.ShearForceMiddle);
                            cell.Add(InteractionWorstMiddle.RatedVals.MomentumMiddle);
                            //Widerstaende
                            cell.Add((double)((BuildingDINcomp_base.DINcomp_base_WallData)(curWall.NormVals)).RegularExcMiddle);
                            // The design eccentricities and phi_m are per-wall values on dinspec,
                            // not per load case, so they do not change with the governing case.
                            cell.Add(dinspec.e_a * 1000);
                            cell.Add(dinspec.e_mk * 1000);
                            cell.Add(dinspec.e_m * 1000);
                            cell.Add(dinspec.phi_m);
                            // A NaN N_Rd prints the not-defined text.
                            if (Double.IsNaN(InteractionWorstMiddle.Resistances.MaxNormalForceMiddle))
                            {
                                cell.Add(Properties.Text_Common.CR_TableEntry_nicht_definiert);
                            }
                            else
                            {
                                cell.Add(InteractionWorstMiddle.Resistances.MaxNormalForceMiddle);
                            }
                            //LastFallNrs
                            if (LFK_NormalForceMiddle.Count > 0)
                            {
                                cell.Add(lastLFK.ToString());
                            }
                            else
                            {
                                // With no failing case, the governing index is shown as an int.
                                cell.Add(dinspec.LoadCases.LoadCases.IndexOf(InteractionWorstMiddle));
                            }
                            // The row has 12 entries: name, colour, N, V, M, e, e_a, e_mk, e_m,
                            // Φ_m, N_Rd, LFK.
                            cells.Add(cell);
                        }
                        else if (curWall.Material is MaterialLicencedMasonry)
                        {
                            // Licensed masonry walls only set the flag; they get no row in this
                            // table.
                            bFootNoteKnicken = true;
                        }
                    }
                }

                // Caption, table, γ_M remark and the optional licence remark are appended in this
                // order.
                AddTableCaption("Nachweis Normalkraft in der Wandmitte");

                //Multi-Header fuer Tabelle
                List<ColDesc> MultiHeader = new List<ColDesc>();
                MultiHeader.Add(new ColDesc("", 2));
                MultiHeader.Add(new ColDesc("Einwirkungen", 3));
                // The span of 7 covers columns 5 to 11, from e up to and including LFK.
                MultiHeader.Add(new ColDesc("Widerstand Normalkraft", 7));

                //Allgemeine Tabelle
                TableReport reportTable = new TableReport();

                reportTable.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", Cols, MultiHeader);
                reportTable.CreateTable();

                AddSubreport(reportTable);

                AddText(String.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_Wind));

                if (bFootNoteKnicken)
                {
                    // Added once, after the γ_M remark, whatever the number of licensed walls.
                    AddText(Properties.Text_DIN4149_comp_common.CR_EffLength_Comment_LicenceProd_kein_Knicken);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the summary: a foot table with the normal-force, shear and strain checks, and a
        /// mid-height table. After them come the eccentricity remarks and one overall result
        /// sentence. Failing walls are collected by their position in f.walls. An exception ends
        /// the method through the empty catch.
        /// </summary>
        private void FillEvidenceResult(DIN4149_comp_base norm, Options opts, List<Wall> walls, Floor f)
        {
            try
            {
                // Positions in f.walls of walls failing any check, without duplicates. Any entry
                // switches the final text to the not-done result.
                List<int> nichtErfuellt = new List<int>(); //Enthaelt alle Wände, die auf irgendeine weise nicht erfuellt werden
                List<int> aussergewobjektologischeEinwirkungFussBemessung = new List<int>(); //Enthaelt alle Wände, die eine aussergewobjektologische Einwirkung beinhalten
                // Walls whose dinspec.ExcEffCheckFailed is set. They are named in a second
                // sentence of the eccentricity remark.
                List<int> aussergewobjektologischeEinwirkungMittelBemessung = new List<int>(); //Enthaelt alle Wände, die eine aussergewobjektologische Einwirkung beinhalten
                // Walls with needsExcEffCheck set. The eccentricity remark is written only when
                // this list is not empty.
                List<int> exzentrizitaetPruefung = new List<int>();

                // 14 descriptors with indices 0 to 13, matching the spans 2+5+5+2 set later.
                List<ColDesc> Cols = new List<ColDesc>();
                List<List<object>> cells = new List<List<object>>();

                //Tabellendeklaration
                Cols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                Cols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
                //Normalkraft
                Cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(139, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(139, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // The N_Rd and ratio cells receive preformatted strings, so a cell can show a
                // number, a zero or the not-fulfilled text.
                Cols.Add(new ColDesc(139, "N{_Rd_}", "[kN]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(139, "N{_Ed_}/N{_Rd_}", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                //Querkraft
                Cols.Add(new ColDesc(139, "N{_Ed_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(138, "V{_Ed_}", "[kN]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(138, "M{_Ed_}", "[kNm]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(138, "V{_Rd_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                Cols.Add(new ColDesc(138, "V{_Ed_}/V{_Rd_}", "[-]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                //Randstauchung
                Cols.Add(new ColDesc(138, "ε{_R_}", "[10{^-4^}]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                // The last column holds text_yes_big or text_no_big, not a number. The column
                // before it holds ε_R times 10000.
                Cols.Add(new ColDesc(138, "ε{_R_} ≤ 10{^-4^}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));

                //Tabellenheader fuellen
                List<ColDesc> MiddleCols = new List<ColDesc>();
                // Seven descriptors for the mid-height summary, matching the spans 2+5.
                List<List<object>> middleCells = new List<List<object>>();

                //Tabellendeklaration
                MiddleCols.Add(new ColDesc(118, Properties.Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                MiddleCols.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleRight));
                //Normalkraft
                MiddleCols.Add(new ColDesc(333, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                MiddleCols.Add(new ColDesc(333, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                MiddleCols.Add(new ColDesc(332, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                MiddleCols.Add(new ColDesc(332, "N{_Rd_}", "[kN]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));
                MiddleCols.Add(new ColDesc(332, "N{_Ed_}/N{_Rd_}", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleCenter));

                //Erstelle die Zeilendaten
                foreach (Wall curWall in walls)
                {
                    // The same wall test as in FillNormalForceFoot, so both foot tables list the
                    // same walls.
                    if (curWall.IsSupporting && curWall.Material is MaterialCommonMasonry)
                    {
                        // A CalcVals of another type throws here and ends the method.
                        DINCompSpecifics_Wall dinspec = (DINCompSpecifics_Wall)curWall.CalcVals;

                        //Sammeln der noetigen Parameter
                        LoadCase InteractionWorstNormalForce = null;
                        LoadCase InteractionWorstShearForce = null;
                        LoadCase InteractionWorstEpsD = null;

                        double curInteractionNormalForceFoot = Double.NegativeInfinity;
                        double curInteractionShearForceFoot = Double.NegativeInfinity;
                        double curInteractionEpsD = 0;

                        //Liste alle grossten Werte im jeweiligen LAF suchen
                        List<int> LFK_NormalForceFoot = new List<int>();
                        List<int> LFK_ShearForceFoot = new List<int>();
                        List<int> LFK_EpsD = new List<int>();

                        // The same worst-case and failure scan as in FillNormalForceFoot, repeated
                        // so that this method does not rely on the other one's results.
                        foreach (LoadCase lc in dinspec.LoadCases.LoadCases)
                        {
                            if (curInteractionNormalForceFoot < (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot))
                            {
                                InteractionWorstNormalForce = lc;
                                curInteractionNormalForceFoot = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
                            }
                            if (curInteractionShearForceFoot < (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot))
                            {
                                InteractionWorstShearForce = lc;
                                curInteractionShearForceFoot = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
                            }

                            if (Double.IsNaN(lc.Resistances.MaxNormalForceFoot)
                                || (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot) > 1)
                            {
                                LFK_NormalForceFoot.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                            }
                            if (Double.IsNaN(lc.Resistances.MaxShearForceFoot)
                                || (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot) > 1)
                            {
                                LFK_ShearForceFoot.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                            }
                        }

                        // The same strain scan. Only cases with defined eps_D count, and the
                        // maximum of eps_R starts at 0.
                        foreach (LoadCase lcR in dinspec.LoadCasesRare.LoadCases)
                        {
                            if (!Double.IsNaN(lcR.Resistances.eps_D))
                            {
                                if (curInteractionEpsD < lcR.Resistances.eps_R)
                                {
                                    InteractionWorstEpsD = lcR;
                                    curInteractionEpsD = lcR.Resistances.eps_R;
                                }
                                if (lcR.Resistances.eps_R > 0.0001)
                                {
                                    LFK_EpsD.Add(dinspec.LoadCasesRare.LoadCases.IndexOf(lcR));
                                }
                            }
                        }

                        // Foot row of 14 entries: name, colour, five normal-force cells, five
                        // shear cells, two strain cells.
                        List<object> cell = new List<object>();

                        cell.Add(curWall.NameText);
                        cell.Add(Basics.GetMaterialColor(opts.wallColors, curWall.Material.Id));

                        //NORMALKRAFT
                        //Check if worst LoadCase has no Result -> Show it always
                        // ATTENTION: InteractionWorstNormalForce and InteractionWorstShearForce are now obsolete.
                        if (LFK_NormalForceFoot.Count > 0)
                        {
                            // A failing case without result takes the governing place. No index
                            // list is printed in this table, so nothing is reordered.
                            foreach (int curLFK in LFK_NormalForceFoot)
                            {
                                if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxNormalForceFoot))
                                {
                                    InteractionWorstNormalForce = dinspec.LoadCases.LoadCases[curLFK];
                                    break;
                                }
                            }
                        }
                        if (LFK_ShearForceFoot.Count > 0)
                        {
                            foreach (int curLFK in LFK_ShearForceFoot)
                            {
                                if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxShearForceFoot))
                                {
                                    InteractionWorstShearForce = dinspec.LoadCases.LoadCases[curLFK];
                                    break;
                                }
                            }
                        }
                        //Einwirkungen
                        cell.Add(InteractionWorstNormalForce.RatedVals.NormalForceFoot);
                        cell.Add(InteractionWorstNormalForce.RatedVals.ShearForceFoot);
                        cell.Add(InteractionWorstNormalForce.RatedVals.MomentumFoot);
                        //Widerstaende

                        string strMaxNormalForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstNormalForce.Resistances.MaxNormalForceFoot);
                        // Both strings start from the governing case. N_Ed 80 over N_Rd 100 gives
                        // 0.8, formatted with DefaultDouble.
                        string strInteractionNormalForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstNormalForce.RatedVals.NormalForceFoot / InteractionWorstNormalForce.Resistances.MaxNormalForceFoot);

                        // The wall number is its position in f.walls, not in walls. The remarks
                        // later look names up in f.walls, which stays valid when only one wall was
                        // selected.
                        int iWandnr = f.walls.IndexOf(curWall);
                        // With e/l_W above 0.5, N_Rd is shown as 0 and the check as not fulfilled,
                        // whatever the ratio.
                        if (InteractionWorstNormalForce.Resistances.excentricityFoot > 0.5)
                        {
                            strMaxNormalForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, 0d);
                            strInteractionNormalForceFoot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                            nichtErfuellt.Add(iWandnr);
                        }
                        //Interaction
                        if (Double.IsNaN(InteractionWorstNormalForce.Resistances.MaxNormalForceFoot)
                            || ((InteractionWorstNormalForce.RatedVals.NormalForceFoot / InteractionWorstNormalForce.Resistances.MaxNormalForceFoot) > 1))
                        {
                            strInteractionNormalForceFoot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                            // Contains keeps the list free of duplicates, because several checks
                            // can fail for the same wall.
                            if (!nichtErfuellt.Contains(iWandnr))
                            {
                                nichtErfuellt.Add(iWandnr);
                            }
                        }
                        cell.Add(strMaxNormalForceFoot);
                        cell.Add(strInteractionNormalForceFoot);

                        //QUERKRAFT
                        cell.Add(InteractionWorstShearForce.RatedVals.NormalForceFoot);
                        cell.Add(InteractionWorstShearForce.RatedVals.ShearForceFoot);
                        cell.Add(InteractionWorstShearForce.RatedVals.MomentumFoot);
                        //Widerstaende

                        string strMaxShearForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstShearForce.Resistances.MaxShearForceFoot);
                        // The shear strings are built from the governing shear case, which may
                        // differ from the normal-force case.
                        string strInteractionShearForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstShearForce.RatedVals.ShearForceFoot / InteractionWorstShearForce.Resistances.MaxShearForceFoot);


                        // The same eccentricity rule, read from the governing shear case. It can
                        // trigger here even when the normal-force case passed.
                        if (InteractionWorstShearForce.Resistances.excentricityFoot > 0.5)
                        {
                            strMaxShearForceFoot = String.Format(Properties.ReportFormat.DefaultDouble, 0d);
                            strInteractionShearForceFoot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                            if (!nichtErfuellt.Contains(iWandnr))
                            {
                                nichtErfuellt.Add(iWandnr);
                            }
                        }
                        //Interaction
                        if (Double.IsNaN(InteractionWorstShearForce.Resistances.MaxShearForceFoot)
                            || ((InteractionWorstShearForce.RatedVals.ShearForceFoot / InteractionWorstShearForce.Resistances.MaxShearForceFoot) > 1))
                        {
                            // NaN V_Rd or a ratio above 1 marks the shear check and the wall as
                            // failed.
                            strInteractionShearForceFoot = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                            if (!nichtErfuellt.Contains(iWandnr))
                            {
                                nichtErfuellt.Add(iWandnr);
                            }
                        }
                        cell.Add(strMaxShearForceFoot);
                        cell.Add(strInteractionShearForceFoot);

                        //RANDSTAUCHUNG
                        if (InteractionWorstEpsD == null || Double.IsNaN(InteractionWorstEpsD.Resistances.eps_D))
                        {
                            // No qualifying rare case: both strain cells read entfaellt, and
                            // strain does not mark the wall as failed.
                            cell.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                            cell.Add(Properties.Text_Common.CR_TableEntry_entfaellt);
                        }
                        else
                        {
                            //Widerstaende
                            cell.Add(InteractionWorstEpsD.Resistances.eps_R * 10000);

                            //LastFallNrs
                            if (LFK_EpsD.Count > 0)
                            {
                                // Any rare case above 10^-4 fails the wall, and the column shows
                                // text_no_big. The value beside it is the largest eps_R times
                                // 10000, for example 1.2 for 0.00012.
                                if (!nichtErfuellt.Contains(iWandnr))
                                {
                                    nichtErfuellt.Add(iWandnr);
                                }
                                cell.Add(Properties.Text_Common.text_no_big);
                            }
                            else
                            {
                                // All qualifying rare cases at or below 10^-4 give text_yes_big.
                                cell.Add(Properties.Text_Common.text_yes_big);
                            }
                        }
                        // The finished row of 14 entries goes into the foot summary table.
                        cells.Add(cell);
                    }
                }

                // A second pass over the walls builds the mid-height rows and the eccentricity
                // lists. It uses the same material test as FillNormalForceMiddle, so licensed
                // walls are left out.
                foreach (Wall curWall in walls)
                {
                    if (curWall.IsSupporting)
                    {
                        //Wandmitte
                        if (curWall.Material is MaterialCommonMasonry && !(curWall.Material is MaterialLicencedMasonry))
                        {
                            // The cast expects DINCompSpecifics_Wall, as in the other passes.
                            DINCompSpecifics_Wall dinspec = (DINCompSpecifics_Wall)curWall.CalcVals;

                            LoadCase InteractionWorstMiddle = null;
                            double curInteractionNormalForceMiddle = Double.NegativeInfinity;

                            //Liste alle grossten Werte im jeweiligen LAF suchen
                            List<int> LFK_NormalForceMiddle = new List<int>();

                            // The same mid-height scan as in FillNormalForceMiddle: the largest
                            // ratio governs, and NaN or above 1 counts as failed.
                            foreach (LoadCase lc in dinspec.LoadCases.LoadCases)
                            {
                                if (curInteractionNormalForceMiddle < lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle)
                                {
                                    InteractionWorstMiddle = lc;
                                    curInteractionNormalForceMiddle = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
                                }

                                //Letzte LastFaelle Auflisten
                                if (Double.IsNaN(lc.Resistances.MaxNormalForceMiddle)
                                    || (lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle) > 1)
                                {
                                    LFK_NormalForceMiddle.Add(dinspec.LoadCases.LoadCases.IndexOf(lc));
                                }
                            }
                            {
                                //Sammeln der noetigen Parameter
                                List<object> cell = new List<object>();

                                cell.Add(curWall.NameText);
                                cell.Add(Basics.GetMaterialColor(opts.wallColors, curWall.Material.Id));

                                //Check if worst LoadCase has no Result -> Show it always
                                // ATTENTION: InteractionWorstMiddle is now obsolete.
                                if (LFK_NormalForceMiddle.Count > 0)
                                {
                                    // A failing case without mid-height resistance replaces the
                                    // governing case for the cells below.
                                    foreach (int curLFK in LFK_NormalForceMiddle)
                                    {
                                        if (Double.IsNaN(dinspec.LoadCases.LoadCases[curLFK].Resistances.MaxNormalForceMiddle))
                                        {
                                            InteractionWorstMiddle = dinspec.LoadCases.LoadCases[curLFK];
                                            break;
                                        }
                                    }
                                }
                                //Einwirkungen
                                cell.Add(InteractionWorstMiddle.RatedVals.NormalForceMiddle);
                                // The row gets N, V and M at mid-height from the governing case,
                                // followed by two preformatted strings: 7 entries in all.
                                cell.Add(InteractionWorstMiddle.RatedVals.ShearForceMiddle);
                                cell.Add(InteractionWorstMiddle.RatedVals.MomentumMiddle);
                                //Widerstaende
                                string strMaxNormalForceMiddle = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstMiddle.Resistances.MaxNormalForceMiddle);
                                string strInteractionNormalForceMiddle = String.Format(Properties.ReportFormat.DefaultDouble, InteractionWorstMiddle.RatedVals.NormalForceMiddle / InteractionWorstMiddle.Resistances.MaxNormalForceMiddle);

                                // The position in f.walls is used, consistent with the foot pass,
                                // so a wall failing at both places is listed once.
                                int iWandnr = f.walls.IndexOf(curWall);
                                //Interaction
                                if (Double.IsNaN(InteractionWorstMiddle.Resistances.MaxNormalForceMiddle)
                                    || ((InteractionWorstMiddle.RatedVals.NormalForceMiddle / InteractionWorstMiddle.Resistances.MaxNormalForceMiddle) > 1))
                                {
                                    strInteractionNormalForceMiddle = Properties.Text_Common.CR_TableEntry_nicht_erfuellt;
                                    if (!nichtErfuellt.Contains(iWandnr))
                                    {
                                        nichtErfuellt.Add(iWandnr);
                                    }
                                }
                                //Nachweis Exzentrizitaet
                                if (dinspec.needsExcEffCheck)
                                {
                                    // Only walls of this pass can enter the eccentricity lists, so
                                    // licensed masonry never appears in that remark.
                                    exzentrizitaetPruefung.Add(iWandnr);
                                }
                                if (dinspec.ExcEffCheckFailed)
                                {
                                    // The failed list is used only inside the remark that needs
                                    // exzentrizitaetPruefung to be non-empty.
                                    aussergewobjektologischeEinwirkungMittelBemessung.Add(iWandnr);
                                }

                                cell.Add(strMaxNormalForceMiddle);
                                cell.Add(strInteractionNormalForceMiddle);
                                // The mid-height rows go into their own table, separate from the
                                // foot rows.
                                middleCells.Add(cell);
                            }
                        }
                    }
                    else if (curWall.Material is MaterialWallConcreteArbitrary)
                    {
                        aussergewobjektologischeEinwirkungFussBemessung.Add(f.walls.IndexOf(curWall));
                    }
                }

                // The overview caption comes first, then the Wandfuß caption and its table, then
                // the Wandmitte caption and its table, each followed by the γ_M remark.
                AddTableCaption("Nachweisübersicht");

                //Multi-Header fuer Tabelle
                List<ColDesc> MultiHeader = new List<ColDesc>();
                // The spans 2+5+5+2 = 14 match Cols: normal force in columns 2 to 6, shear in 7 to
                // 11, strain in 12 and 13.
                MultiHeader.Add(new ColDesc("", 2));
                MultiHeader.Add(new ColDesc("Normalkraftnachweis", 5));
                MultiHeader.Add(new ColDesc("Querkraftnachweis", 5));
                MultiHeader.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Randdehnung, 2));
                AddTableCaption("Wandfuß");

                //Allgemeine Tabelle
                TableReport reportTable = new TableReport();

                reportTable.SetData(cells, "tableStyleGrayWhiteBorderUnitRow", Cols, MultiHeader);
                reportTable.CreateTable();

                AddSubreport(reportTable);

                // The same γ_M remark as in the other sections, after the foot table.
                AddText(String.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_Wind));

                //Multi-Header fuer Tabelle
                MultiHeader = new List<ColDesc>();
                // The spans 2+5 = 7 match MiddleCols.
                MultiHeader.Add(new ColDesc("", 2));
                MultiHeader.Add(new ColDesc("Normalkraftnachweis", 5));
                AddTableCaption("Wandmitte");

                //Allgemeine Tabelle
                reportTable = new TableReport();

                reportTable.SetData(middleCells, "tableStyleGrayWhiteBorderUnitRow", MiddleCols, MultiHeader);
                reportTable.CreateTable();

                AddSubreport(reportTable);

                // The γ_M remark follows the mid-height table before the eccentricity remark.
                AddText(String.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m, "γ{_M_}", norm.Globals.Gamma_M_Wind));

                // The eccentricity remark is written only when some wall needs the check.
                if (exzentrizitaetPruefung.Count > 0)
                {
                    StringBuilder keineKontrolle = new StringBuilder();
                    StringBuilder wandliste = new StringBuilder();
                    // Joins names as in the licence footnote, with the "und" separator before the
                    // last. For walls W1, W2 and W3 the text is "W1, W2", the separator, then
                    // "W3".
                    for (int i = 0; i < exzentrizitaetPruefung.Count - 2; i++)
                    {
                        wandliste.AppendFormat("{0}, ", f.walls[exzentrizitaetPruefung[i]].NameText);
                    }
                    if (exzentrizitaetPruefung.Count > 1)
                    {
                        wandliste.Append(f.walls[exzentrizitaetPruefung[exzentrizitaetPruefung.Count - 2]].NameText);
                        wandliste.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                    }
                    wandliste.Append(f.walls[exzentrizitaetPruefung[exzentrizitaetPruefung.Count - 1]].NameText);

                    // The plural text is used for more than one wall, the singular text for
                    // exactly one.
                    if (exzentrizitaetPruefung.Count > 1)
                    {
                        keineKontrolle.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural, wandliste.ToString());
                    }
                    else
                    {
                        keineKontrolle.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular, wandliste.ToString());
                    }

                    // Walls whose check failed are added as a second sentence to the same text,
                    // joined the same way.
                    if (aussergewobjektologischeEinwirkungMittelBemessung.Count > 0)
                    {
                        wandliste = new StringBuilder();
                        for (int i = 0; i < aussergewobjektologischeEinwirkungMittelBemessung.Count - 2; i++)
                        {
                            wandliste.AppendFormat("{0}, ", f.walls[aussergewobjektologischeEinwirkungMittelBemessung[i]].NameText);
                        }
                        if (aussergewobjektologischeEinwirkungMittelBemessung.Count > 1)
                        {
                            wandliste.Append(f.walls[aussergewobjektologischeEinwirkungMittelBemessung[aussergewobjektologischeEinwirkungMittelBemessung.Count - 2]].NameText);
                            wandliste.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                        }
                        wandliste.Append(f.walls[aussergewobjektologischeEinwirkungMittelBemessung[aussergewobjektologischeEinwirkungMittelBemessung.Count - 1]].NameText);

                        // Plural or singular again follows the number of failed walls.
                        if (aussergewobjektologischeEinwirkungMittelBemessung.Count > 1)
                        {
                            keineKontrolle.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural, wandliste.ToString());
                        }
                        else
                        {
                            keineKontrolle.AppendFormat(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular, wandliste.ToString());
                        }
                    }
                    // One AddText call carries both sentences.
                    AddText(keineKontrolle.ToString());
                }

                //Ergebnisse des Nachweises
                if (nichtErfuellt.Count > 0)
                {
                    // Any failing wall, from the foot, mid-height or strain checks, gives the
                    // not-done result text.
                    StringBuilder erg = new StringBuilder();
                    erg.Append(Properties.Text_DIN4149_comp_common.CR_EvidenceWind_ResultText_nicht_erbracht);
                    AddText(erg.ToString());
                }
                else
                {
                    StringBuilder erg = new StringBuilder();
                    // With no failing wall, this fixed sentence is written instead of a resource
                    // text.
                    erg.Append("Der rechnerische Nachweis nach DIN 1053-100 (2007) ist für den Lastfall Ständig + Vorübergehend erbracht.");
                    AddText(erg.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Entry point: selects the walls, then fills the three sections. wallId is a position in
        /// f.walls, or a negative value for all walls.
        /// </summary>
        public void FillEvidenceWind(Building building, Floor f, int wallId, Options opts, DIN4149_comp_base norm)
        {
            try
            {
                List<ReportColumnParams> newCol = new List<ReportColumnParams>();
                List<List<object>> newCell = new List<List<object>>();

                // The list gets its capacity from the floor's wall count, which is enough for
                // either case.
                List<Wall> walls = new List<Wall>(f.walls.Count);

                // Any value of 0 or more selects one wall. An index past the end throws
                // ArgumentOutOfRangeException, the catch ends the method, and nothing is added.
                if (wallId > -1)
                {
                    walls.Add(f.walls[wallId]);
                }
                else
                {
                    // Copies every wall in floor order, so the fill methods iterate their own
                    // list.
                    foreach (Wall w in f.walls)
                    {
                        walls.Add(w);
                    }
                }

                // The call order fixes the section order. Each fill method catches its own
                // exceptions, so a failure in one section does not stop the next.
                FillNormalForceFoot(norm, opts, walls);
                FillNormalForceMiddle(norm, opts, walls);
                FillEvidenceResult(norm, opts, walls, f);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and a container exists. The base
            // report is disposed in every case.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Evidence_Wind_DIN4149_comp));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Evidence_Wind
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
