/*
 * Builds a wind report for one storey of a building, with one table per check on the supporting
 * masonry walls. FillResultTables is the public entry point: it picks the walls, writes the storey
 * caption, then calls five table writers in a fixed order. Each writer looks up, per wall, which
 * wind combination governs a check and reads that combination's load case. It fills rows in header
 * column order, hands them to a TableReport subreport and adds a footnote with the wind γ_M. Each
 * writer catches its own exceptions, so a failing table is replaced by its message and the next
 * table is still written.
 */
using DevExpress.XtraPrinting;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;

#pragma warning disable CS8618

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport_WindResults.
    /// </summary>
    public class CustomReport_WindResults : ReportDinA4
    {
        /// <summary>
        /// The custom report object reference, so that pictures can be created
        /// </summary>
        private CustomReport cr;

        /// <summary>
        /// Designer component container; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless constructor for designer use; it leaves the cr field unset.
        /// </summary>
        public CustomReport_WindResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used with a CustomReport reference, stored in cr after the designer setup.
        /// </summary>
        public CustomReport_WindResults(CustomReport cr)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.cr = cr;
        }

        /// <summary>
        /// Writes the axial-force check at the wall foot for supporting masonry walls. It shows the
        /// governing axial-force case with its resistance and the governing edge-strain case. Any
        /// exception ends this table, writing its message instead, without affecting the tables
        /// that follow.
        /// </summary>
        private void FillEvidenceNormalForceFoot(BuildingDINfe building, Options opts,
            DIN4149_comp_base norm, List<Wall> walls, int floor)
        {
            try
            {

                #region Headline

                // Column descriptors for the table; each carries a width, caption, unit,
                // zero-based data index, number format and alignment.
                var tableheader = new List<ColDesc>();
                // One inner list per wall row, with cells in the same order as the column indices
                // in tableheader.
                var tabledata = new List<List<dynamic>>();


                // Only the name and colour columns get fixed widths (118 and 20), as do the two LF
                // columns (200); the value columns are given width 0. The whole list then goes to
                // CalcColWidth with a total of 1800.
                tableheader.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableheader.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "e/l{_W_}", "[-]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "Φ{_1_}", "[-]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(200, "LF", "", 8, "", TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "ε{_R_}", "[10{^-4^}]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(200, "LF", "", 12, "", TextAlignment.MiddleRight));

                // The 13 columns defined here must match the spans of the top header further down:
                // 2 + 7 + 4 = 13.
                CalcColWidth(tableheader, 1800);
                
                #endregion

                foreach (var wall in walls)
                {
                    // Only load-bearing walls made of common masonry (or a subclass of it) get a
                    // row; all other walls are skipped.
                    if ( wall.IsSupporting && wall.Material is MaterialCommonMasonry)
                    {
                        // The per-floor result arrays are indexed by the wall's position in the
                        // floor's wall list, not by its position in the filtered walls list.
                        // FillResultTables builds walls from that same floor list, so the lookup
                        // finds the wall.
                        int wallNumber = building.floors[floor].walls.IndexOf(wall);

                        // authoritative vertical force
                        int comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomNormalForce.authoritativeComb;

                        // comb selects one entry of windBuildingForces; the wall's force record
                        // there holds the load case with the design values and resistances of that
                        // combination.
                        var lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        var tablerow = new List<dynamic>();

                        // This table labels rows by wall name, while the shear and mid-wall tables
                        // use the 1-based wall index.
                        tablerow.Add(wall.NameText);
                        tablerow.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                        tablerow.Add(lc.RatedVals.NormalForceFoot);
                        tablerow.Add(lc.RatedVals.ShearForceFoot);
                        tablerow.Add(lc.RatedVals.MomentumFoot);
                        tablerow.Add(lc.Resistances.excentricityFoot);
                        tablerow.Add(lc.Resistances.phi1Foot);
                        tablerow.Add(lc.Resistances.MaxNormalForceFoot);
                        // The LF cell is the list text produced by the result object of the same
                        // check whose combination was used above.
                        tablerow.Add(building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomNormalForce.List2String());

                        // authoritative moment
                        comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].border.authoritativeComb;

                        // lc is replaced, so every cell from here on comes from the combination
                        // that governs the edge strain, which may differ from the axial-force one.
                        lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        // es kann nur ein Material vollfassend geprügt werden
                        if (double.IsNaN(lc.Resistances.eps_D))
                        {
                            // All four edge-strain cells are filled with the "not applicable"
                            // text, so the row keeps the 13 cells the header expects.
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                        }
                        else
                        {
                            tablerow.Add(lc.RatedVals.NormalForceFoot);
                            tablerow.Add(lc.RatedVals.MomentumFoot);
                            // The strain is scaled by 10000 to match the [10^-4] unit header; for
                            // example, 0.00025 becomes 2.5.
                            tablerow.Add(lc.Resistances.eps_R * 10000);                            
                            tablerow.Add(building.me.bwei.floorRes[floor].wallRes[wallNumber].border.List2String());

                        }

                        tabledata.Add(tablerow);
                    }
                }

                // The caption is added only after all rows are built. If an exception occurs while
                // building rows, neither caption nor table appears, only the message.
                AddTableCaption(Text_DIN4149_fe.CR_Caption_NachweisNormalkraftWandfuss);

                var topheader = new List<ColDesc>();

                // The top header groups columns by span: the empty cell over name and colour (2),
                // the governing axial-force cases (7), and the edge strain (4).
                topheader.Add(new ColDesc("", 2));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfaelle_Normalkraft, 7));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Randdehnung, 4));

                var table = new TableReport();

                // The style name is passed as a string and must match a style known to
                // TableReport.
                table.SetData(tabledata, "tableStyleGrayWhiteBorderUnitRow", tableheader, topheader);
                table.CreateTable();
                AddSubreport(table);

                // The footnote shows the material safety factor for wind from the norm's globals,
                // formatted with the symbol γ_M.
                AddFootnote(string.Format(Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_Wind));
            }
            catch (Exception ex)
            {
                // The message replaces only this table. The caller then goes on with the next
                // table writer.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Writes the shear check at the wall foot for the same supporting masonry walls. It shows
        /// the design forces of the governing shear combination, the shear resistance with its
        /// factors, and the LF text; errors are handled as in the axial-force table.
        /// </summary>
        private void FillEvidenceShearForceFoot(BuildingDINfe building, Options opts,
            DIN4149_comp_base norm, List<Wall> walls, int floor)
        {
            try
            {

                #region Headline

                var tableheader = new List<ColDesc>();
                var tabledata = new List<List<dynamic>>();


                // Ten columns are defined here; the top header spans 2 + 8 = 10 must stay equal to
                // this count.
                tableheader.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableheader.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "σ{_Dd_}", "[kN/m²]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "c", "[-]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "α{_S_}", "[m]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Rd_}", "[kN]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(350, "LF", "", 9, "", TextAlignment.MiddleRight));


                CalcColWidth(tableheader, 1800);
                
                #endregion

                foreach (Wall wall in walls)
                {
                    if ( wall.IsSupporting && wall.Material is MaterialCommonMasonry)
                    {
                        // Position of the wall in its floor's list; it indexes the result arrays
                        // and gives the 1-based label shown in the first column.
                        int wallNumber = building.floors[floor].walls.IndexOf(wall);

                        // authoritative shearing force
                        int comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomShearForce.authoritativeComb;

                        // The load case comes from the combination that governs bottom shear, so
                        // its axial force and moment can differ from those in the axial-force
                        // table.
                        var lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        var tablerow = new List<dynamic>();

                        // The row is labelled with the 1-based wall index, so wall position 0 is
                        // shown as 1.
                        tablerow.Add(wallNumber + 1);
                        tablerow.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                        tablerow.Add(lc.RatedVals.NormalForceFoot);
                        tablerow.Add(lc.RatedVals.ShearForceFoot);
                        tablerow.Add(lc.RatedVals.MomentumFoot);
                        tablerow.Add(lc.Resistances.sigmaD);
                        tablerow.Add(lc.Resistances.factor_c);
                        tablerow.Add(lc.Resistances.factor_alpha);
                        tablerow.Add(lc.Resistances.MaxShearForceFoot);
                        // The row ends with the LF text of the shear result, which makes the 10th
                        // cell for column index 9.
                        tablerow.Add(building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomShearForce.List2String());
                        tabledata.Add(tablerow);
                    }
                }

                AddTableCaption(Text_DIN4149_fe.CR_Caption_NachweisQuerkraftWandfuss);

                var topheader = new List<ColDesc>();

                topheader.Add(new ColDesc("", 2));
                // The span of 8 covers the value columns 2 through 9.
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfaelle_Querkraft, 8));               

                var table = new TableReport();

                table.SetData(tabledata, "tableStyleGrayWhiteBorderUnitRow", tableheader, topheader);
                table.CreateTable();
                AddSubreport(table);

                AddFootnote(string.Format(Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_Wind));
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Writes the mid-height axial-force check with the eccentricity terms e, e_a, e_mk, e_m
        /// and the reduction factor Φ_m. Walls of licensed masonry are counted and get no values;
        /// if any were found, a note is added after the table.
        /// </summary>
        private void FillEvidenceNormalForceMiddle(BuildingDINfe building, Options opts,
            DIN4149_comp_base norm, List<Wall> walls, int floor)
        {
            try
            {

                #region Headline

                var tableheader = new List<ColDesc>();
                var tabledata = new List<List<dynamic>>();


                tableheader.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableheader.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "e", "[mm]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "e{_a_}", "[mm]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "e{_mk_}", "[mm]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "e{_m_}", "[mm]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "Φ{_m_}", "[-]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                // Twelve columns in total, matching the top header spans 2 + 10.
                tableheader.Add(new ColDesc(200,"LF", "", 11, "", TextAlignment.MiddleRight));

                CalcColWidth(tableheader, 1800);
                
                #endregion

                // The count of licensed-masonry walls decides whether the closing note about
                // licensed products is written.
                int licensedProductsCount = 0;
                foreach (Wall wall in walls)
                {
                    if (wall.IsSupporting && wall.Material is MaterialCommonMasonry)
                    {
                        bool IsLicenseProduct = false;
                        // Licensed masonry is tested inside the common-masonry branch, so it
                        // counts here only if MaterialLicencedMasonry also passes the
                        // MaterialCommonMasonry type test above.
                        if (wall.Material is MaterialLicencedMasonry) // licensed product no check applies
                        {
                            IsLicenseProduct = true;
                            licensedProductsCount++;
                        }

                        int wallNumber = building.floors[floor].walls.IndexOf(wall);

                        // authoritative vertical force
                        int comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].middle.authoritativeComb;

                        var lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        // The wall's calculation values are cast to the DIN-specific wall data
                        // that hold the eccentricities and Φ_m; a wall with other CalcVals makes
                        // the cast throw and ends this table.
                        var csp = (DINCompSpecifics_Wall)wall.CalcVals;

                        var tablerow = new List<dynamic>();
                        // licensed products no check applies
                        if (!IsLicenseProduct)
                        {
                            tablerow.Add(wallNumber + 1);
                            tablerow.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                            tablerow.Add(lc.RatedVals.NormalForceMiddle);
                            tablerow.Add(lc.RatedVals.ShearForceMiddle);
                            tablerow.Add(lc.RatedVals.MomentumMiddle);                           
                            // The regular mid-height eccentricity is read from the wall's norm
                            // data and cast to double for the [mm] column without scaling.
                            tablerow.Add((double)((BuildingDINcomp_base.DINcomp_base_WallData)wall.NormVals).RegularExcMiddle);
                            // e_a, e_mk and e_m are multiplied by 1000 to fit the [mm] headers;
                            // for example, 0.012 becomes 12.
                            tablerow.Add(csp.e_a * 1000d);
                            tablerow.Add(csp.e_mk * 1000d);
                            tablerow.Add(csp.e_m * 1000d);
                            tablerow.Add(csp.phi_m);                            
                            tablerow.Add(lc.Resistances.MaxNormalForceMiddle);
                            tablerow.Add(building.me.bwei.floorRes[floor].wallRes[wallNumber].middle.List2String());
                        }
                        
                        // The row is added whether or not it was filled.
                        tabledata.Add(tablerow);                        
                    }
                }

                AddTableCaption(Text_DIN4149_fe.CR_Caption_NachweisNormalkraftWandmitte);

                var topheader = new List<ColDesc>();

                topheader.Add(new ColDesc("", 2));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfaelle_Normalkraft, 10));

                var table = new TableReport();

                table.SetData(tabledata, "tableStyleGrayWhiteBorderUnitRow", tableheader, topheader);
                table.CreateTable();
                AddSubreport(table);

                AddFootnote(string.Format(Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_Wind));
                // licensed products no check applies
                if (licensedProductsCount > 0)
                {
                    AddText(Text_DIN4149_comp_common.CR_EffLength_Comment_LicenceProd_kein_Knicken);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including a failed cast of CalcVals or NormVals, ends the
                // table with its message.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Writes the foot summary. For each wall it shows the governing axial-force and shear
        /// cases with their utilisation ratios, plus the edge strain and a yes/no verdict. Three
        /// different governing combinations feed each row, one per check.
        /// </summary>
        private void FillEvidenceOverviewFoot(BuildingDINfe building, Options opts,
             DIN4149_comp_base norm, List<Wall> walls, int floor)
        {
            try
            {

                #region Headline

                var tableheader = new List<ColDesc>();
                var tabledata = new List<List<dynamic>>();


                // Fourteen columns, matching the top header spans 2 + 5 + 5 + 2.
                tableheader.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableheader.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Ed_}/N{_Rd_}", "[-]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 7, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 8, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 9, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Rd_}", "[kN]", 10, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}/V{_Rd_}", "[-]", 11, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "ε{_R_}", "[10{^-4^}]", 12, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "ε{_R_} ≤ 10{^-4^}", "", 13, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                CalcColWidth(tableheader, 1800);
                
                #endregion

                foreach (var wall in walls)
                {

                    if ( wall.IsSupporting && wall.Material is MaterialCommonMasonry)
                    {
                        int wallNumber = building.floors[floor].walls.IndexOf(wall);

                        // authoritative vertical force
                        int comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomNormalForce.authoritativeComb;

                        var lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        var tablerow = new List<dynamic>();

                        // Cells 0 to 6 come from the combination that governs axial force at the
                        // foot.
                        tablerow.Add(wall.NameText);
                        tablerow.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                        tablerow.Add(lc.RatedVals.NormalForceFoot);
                        tablerow.Add(lc.RatedVals.ShearForceFoot);
                        tablerow.Add(lc.RatedVals.MomentumFoot);
                        tablerow.Add(lc.Resistances.MaxNormalForceFoot);
                        // Utilisation is the design force divided by the resistance; for example,
                        // 120 kN over 300 kN gives 0.4.
                        tablerow.Add(lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot);

                        // authoritative shearing force
                        comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].bottomShearForce.authoritativeComb;

                        // Cells 7 to 11 come from the combination that governs bottom shear, so
                        // the N_Ed and M_Ed shown here can differ from those in cells 2 and 4.
                        lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        tablerow.Add(lc.RatedVals.NormalForceFoot);
                        tablerow.Add(lc.RatedVals.ShearForceFoot);
                        tablerow.Add(lc.RatedVals.MomentumFoot);
                        tablerow.Add(lc.Resistances.MaxShearForceFoot);
                        tablerow.Add(lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot);

                        // authoritative moment
                        comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].border.authoritativeComb;

                        // The last two cells come from the combination that governs the edge
                        // strain.
                        lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        // es kann nur ein Material vollfassend geprügt werden
                        if (double.IsNaN(lc.Resistances.eps_D))
                        {
                            // Two "not applicable" cells fill the edge-strain group, so every row
                            // has 14 cells.
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                            tablerow.Add(Text_Common.CR_TableEntry_entfaellt);
                        }
                        else
                        {                          
                            tablerow.Add(lc.Resistances.eps_R * 10000);
                            // The verdict is "no" if the edge-strain result lists any failing
                            // combination and "yes" if that list is empty. It does not compare the
                            // strain value itself.
                            if (building.me.bwei.floorRes[floor].wallRes[wallNumber].border.failComb.Count > 0)
                            {
                                tablerow.Add(Text_Common.text_no_big);
                            }
                            else
                            {
                                tablerow.Add(Text_Common.text_yes_big);
                            }
                        }

                        tabledata.Add(tablerow);
                    }
                }

                // This caption heads both overview tables. The mid-wall overview that follows adds
                // only its own table caption.
                AddCaption(Text_DIN4149_fe.CR_Caption_Nachweisuebersicht);

                AddTableCaption(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss);

                var topheader = new List<ColDesc>();

                topheader.Add(new ColDesc("", 2));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfall_Normalkraft, 5));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfall_Querkraft, 5));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Randdehnung, 2));

                var table = new TableReport();

                table.SetData(tabledata, "tableStyleGrayWhiteBorderUnitRow", tableheader, topheader);
                table.CreateTable();
                AddSubreport(table);

                AddFootnote(string.Format(Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_Wind));
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Writes the mid-wall summary with utilisation and collects walls that need the additional
        /// check for exceptional actions, as well as those that fail it. It ends with a remark
        /// naming both groups.
        /// </summary>
        private void FillEvidenceOverviewMiddle(BuildingDINfe building, Options opts,
            DIN4149_comp_base norm, List<Wall> walls, int floor)
        {
            try
            {

                #region Headline

                var tableheader = new List<ColDesc>();
                var tabledata = new List<List<dynamic>>();


                tableheader.Add(new ColDesc(118, Text_Common.CR_TableRowCaption_Wand, "", 0, "", TextAlignment.MiddleLeft));
                tableheader.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                tableheader.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 5, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                tableheader.Add(new ColDesc(0, "N{_Ed_}/N{_Rd_}", "[-]", 6, ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                // Seven columns, matching the top header spans 2 + 5.
                CalcColWidth(tableheader, 1800);

                // Wall positions within the floor that need the additional exceptional-action
                // check, in the order the walls are visited.
                List<int> aussereinwirkung = new List<int>();
                // Wall positions where that additional check failed; a subset collected in the
                // same pass.
                List<int> aussereinwirkungFail = new List<int>();
                
                #endregion

                foreach (var wall in walls)
                {

                    if ( wall.IsSupporting && wall.Material is MaterialCommonMasonry)
                    {

                        bool IsLicensedProduct = false;
                        if (wall.Material is MaterialLicencedMasonry) // licensed product no check applies
                        {
                            IsLicensedProduct = true;
                        }

                        int wallNumber = building.floors[floor].walls.IndexOf(wall);

                        // authoritative vertical force
                        int comb = building.me.bwei.floorRes[floor].wallRes[wallNumber].middle.authoritativeComb;

                        var lc = (LoadCase)((MeshEvidence.WallForces)(building.me.windBuildingForces[comb].floorForces[floor].wallForces[wallNumber])).loadCase;

                        var csp = (DINCompSpecifics_Wall)wall.CalcVals;

                        var tablerow = new List<dynamic>();
                        // licensed product no check applies
                        if (!IsLicensedProduct)
                        {
                            if (((DINCompSpecifics_Wall)wall.CalcVals).needsExcEffCheck)
                            {
                                // The position is found again through the Building-typed floor
                                // list; it gives the same index as wallNumber.
                                aussereinwirkung.Add(((Building)building).floors[floor].walls.IndexOf(wall));
                            }

                            if (((DINCompSpecifics_Wall)wall.CalcVals).ExcEffCheckFailed)
                            {
                                aussereinwirkungFail.Add(((Building)building).floors[floor].walls.IndexOf(wall));
                            }

                            tablerow.Add(wallNumber + 1);
                            tablerow.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                            tablerow.Add(lc.RatedVals.NormalForceMiddle);
                            tablerow.Add(lc.RatedVals.ShearForceMiddle);
                            tablerow.Add(lc.RatedVals.MomentumMiddle);
                            tablerow.Add(lc.Resistances.MaxNormalForceMiddle);
                            // Utilisation at mid-height: design axial force over resistance, read
                            // from the combination that governs the middle check.
                            tablerow.Add(lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle);
                        }
                        
                        tabledata.Add(tablerow);                        
                    }
                }

                AddTableCaption(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandmitte);

                var topheader = new List<ColDesc>();

                topheader.Add(new ColDesc("", 2));
                topheader.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_massg_Lastfaelle_Normalkraft, 5));

                var table = new TableReport();

                table.SetData(tabledata, "tableStyleGrayWhiteBorderUnitRow", tableheader, topheader);
                table.CreateTable();
                AddSubreport(table);

                AddFootnote(string.Format(Text_DIN4149_comp_common.CR_EvidenceWind_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_Wind));

                // The remark is written only when at least one wall needs the additional check.
                // The failed list is reported only inside this branch.
                if(aussereinwirkung.Count > 0)
                {
                    Floor curFloor = ((Building)building).floors[floor];
                    StringBuilder sb = new StringBuilder();
                    StringBuilder sb2 = new StringBuilder();
                    // Joins wall names as "A, B, ... Y" + and-separator + "Z". For example, with
                    // three walls A, B and C, the loop runs once and writes "A, ", then "B" and
                    // the separator are added, then "C". With one wall, only its name is written.
                    for (int passe = 0; passe < aussereinwirkung.Count - 2; passe++)
                    {
                        sb2.AppendFormat("{0}, ", curFloor.walls[aussereinwirkung[passe]].NameText);
                    }
                    if (aussereinwirkung.Count >1)
                    {
                        sb2.Append(curFloor.walls[aussereinwirkung[aussereinwirkung.Count-2]].NameText);
                        sb2.Append(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                    }
                    sb2.Append(curFloor.walls[aussereinwirkung[aussereinwirkung.Count - 1]].NameText);

                    // The plural or singular format string is chosen by the number of named walls.
                    if (aussereinwirkung.Count > 1)
                    {
                        sb.AppendFormat(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural,
                            sb2.ToString());
                    }
                    else
                    {
                        sb.AppendFormat(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular,
                            sb2.ToString());
                    }

                    // The failure sentence is built with the same joining rule and appended to the
                    // same text, so both sentences go out in one paragraph.
                    if (aussereinwirkungFail.Count > 0)
                    {
                        // A fresh builder is used so the failed names do not follow the names of
                        // the checked walls.
                        sb2 = new StringBuilder();
                        for (int passe = 0; passe < aussereinwirkungFail.Count - 2; passe++)
                        {
                            sb2.AppendFormat("{0}, ", curFloor.walls[aussereinwirkungFail[passe]].NameText);
                        }
                        if (aussereinwirkungFail.Count > 1)
                        {
                            sb2.Append(curFloor.walls[aussereinwirkungFail[aussereinwirkungFail.Count - 2]].NameText);
                            sb2.Append(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                        }
                        sb2.Append(curFloor.walls[aussereinwirkungFail[aussereinwirkungFail.Count - 1]].NameText);

                        if (aussereinwirkungFail.Count > 1)
                        {
                            sb.AppendFormat(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural,
                                sb2.ToString());
                        }
                        else
                        {
                            sb.AppendFormat(Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular,
                                sb2.ToString());
                        }
                    }

                    // One text block is added after the footnote, containing the checked walls
                    // and, if any, the failed ones.
                    AddText(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere here, including while building the remark, replaces the
                // rest of this table's output with the message.
                AddText(ex.Message);
            }
        }


        /// <summary>
        /// Writes all tables for one storey. wall = -1 selects every wall on the floor; any other
        /// value selects the single wall at that index.
        /// </summary>
        public void FillResultTables(BuildingDINfe building, int floor, int wall, 
            Options opts, DIN4149_comp_base norm)
        {

            try
            {
                // The selected walls are taken from the same floor list the table writers use for
                // IndexOf, so those lookups never return -1.
                var walls = new List<Wall>();

                if (wall == -1)
                {
                    foreach (Wall wll in building.floors[floor].walls)
                    {
                        walls.Add(wll);
                    }
                }
                else
                {
                    // An index outside the floor's wall list throws here, and the catch below then
                    // ends the whole call.
                    walls.Add(building.floors[floor].walls[wall]);
                }

                // floor is zero-based; the caption shows it 1-based, so floor 0 becomes storey 1.
                AddCaption(string.Format(CommonText.Stockwerk, floor+1));

                // The fixed order here sets the page order: foot axial force, foot shear, mid-wall
                // axial force, then the foot overview and the mid-wall overview. The foot overview
                // writes the caption that covers both overview tables.
                FillEvidenceNormalForceFoot(building, opts, norm, walls, floor);
                FillEvidenceShearForceFoot(building, opts, norm, walls, floor);
                FillEvidenceNormalForceMiddle(building, opts, norm, walls, floor);
                FillEvidenceOverviewFoot(building, opts, norm, walls, floor);
                FillEvidenceOverviewMiddle(building, opts, norm, walls, floor);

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
            // Releases the designer container if it exists, then lets the base report release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WindResults));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_WindResults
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
