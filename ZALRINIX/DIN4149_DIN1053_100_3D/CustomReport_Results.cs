/*
 * Writes detailed earthquake evidence tables for the walls of one floor. FillResultTables decides
 * which buildingForces indices and which walls to report. For each index it then calls
 * FillEvidenceFoot, FillEvidenceMiddle and FillEvidenceOverview in that order. Each of these
 * builds its own column list and rows, then adds a caption, a TableReport subreport and a γM
 * footnote. Only supporting walls whose material is MaterialCommonMasonry get rows. Walls whose
 * material is also MaterialLicencedMasonry get no middle evidence row and show dashes in the
 * overview's middle columns. Each filler swallows its own exceptions, so a failure drops only that
 * table, and the following tables are still attempted.
 */
using System;

using System.Collections.Generic;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using reportGeneration;


namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport_Results.
    /// </summary>
    public class CustomReport_Results : ReportDinA4
    {
        CustomReport cr;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_Results()
        {
            InitializeComponent();
        }

        public CustomReport_Results(CustomReport cr)
        {
            InitializeComponent();

            this.cr = cr;
        }

        /// <summary>
        /// Adds the wall-foot table for one force index lc on one floor, filled from the rated
        /// values and resistances of each wall's LoadCase. The walls argument may be the whole
        /// floor or a single wall; either way, each wall is looked up again in
        /// building.floors[floor].walls to find its force entry.
        /// </summary>
        private void FillEvidenceFoot(
            BuildingDINfe building, Options opts, DIN4149_comp_base norm,
            List<Wall> walls, int lc, int floor)
        {
            try
            {
                List<ColDesc> lcd = new List<ColDesc>();
                List<List<object>> data = new List<List<object>>();

                // The fourth ColDesc argument runs 0 to 11 in the same order in which values are
                // added to each row below. A new column needs an entry in both places, at matching
                // positions.
                lcd.Add(new ColDesc(118,
                    Properties.Text_Common.CR_TableRowCaption_Wand, "",
                    0, "", TextAlignment.MiddleLeft));
                lcd.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                lcd.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "e/l{_W_}", "[-]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "Φ{_1_}", "[-]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "σ{_Dd_}", "[kN/m²]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "c", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "α{_S_}", "[m]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Rd_}", "[kN]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                CalcColWidth(lcd, 1800);

                foreach (Wall w in walls)
                {
                    // Non-supporting walls and walls of any other material are left out of the
                    // table entirely.
                    if ((w.IsSupporting) && (w.Material is MaterialCommonMasonry))
                    {
                        // The wall's position in the floor list is its index into wallForces, so
                        // the two lists must share order. A wall that is not in the floor gives
                        // -1, the indexing throws, and the empty catch drops the whole table.
                        int wI = building.floors[floor].walls.IndexOf(w);

                        LoadCase lcase = (LoadCase)((MeshEvidence.WallForces)building.me.buildingForces[lc].floorForces[floor].wallForces[wI]).loadCase;

                        List<object> row = new List<object>();

                        row.Add(w.NameText);
                        // Column 1 holds the color configured for the wall's material, shown in
                        // the narrow 20-wide column.
                        row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        row.Add(lcase.RatedVals.NormalForceFoot);
                        row.Add(lcase.RatedVals.ShearForceFoot);
                        row.Add(lcase.RatedVals.MomentumFoot);
                        row.Add(lcase.Resistances.excentricityFoot);
                        row.Add(lcase.Resistances.phi1Foot);
                        row.Add(lcase.Resistances.MaxNormalForceFoot);
                        row.Add(lcase.Resistances.sigmaD);
                        row.Add(lcase.Resistances.factor_c);
                        row.Add(lcase.Resistances.factor_alpha);
                        row.Add(lcase.Resistances.MaxShearForceFoot);

                        data.Add(row);
                    }
                }

                // The caption, table and footnote are added only after every row is built, so an
                // exception while building rows leaves no partial table.
                AddTableCaption(Properties.Text_DIN4149_fe.CR_Caption_NachweisAmWandfuss);

                TableReport wallTable = new TableReport();
                wallTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", lcd);
                wallTable.CreateTable();

                AddSubreport(wallTable);

                // The footnote is formatted from the shared remark resource, with γM taken from
                // norm.Globals.Gamma_M_EQ.
                AddFootnote(string.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_EQ));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the wall-middle table for one force index. Besides the LoadCase values, it reads
        /// eccentricities and a reduction factor from the wall's own NormVals and CalcVals. Those
        /// two objects must be the DIN comp types they are cast to; otherwise the cast throws and
        /// the table is dropped.
        /// </summary>
        private void FillEvidenceMiddle(
            BuildingDINfe building, Options opts, DIN4149_comp_base norm,
            List<Wall> walls, int lc, int floor)
        {
            try
            {
                List<ColDesc> lcd = new List<ColDesc>();
                List<List<object>> data = new List<List<object>>();

                lcd.Add(new ColDesc(118,
                    Properties.Text_Common.CR_TableRowCaption_Wand, "",
                    0, "", TextAlignment.MiddleLeft));
                lcd.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                lcd.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "e", "[mm]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "e{_a_}", "[mm]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "e{_mk_}", "[mm]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "e{_m_}", "[mm]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "Φ{_m_}", "[-]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                CalcColWidth(lcd, 1800);

                // Counts licensed-masonry walls that were left out, so the explanatory text can be
                // added after the table.
                int licmatCount = 0;

                foreach (Wall w in walls)
                {
                    if ((w.IsSupporting) && (w.Material is MaterialCommonMasonry))
                    {
                        bool skipWall = false;

                        // Licensed masonry gets no row here, because its middle check is replaced
                        // by the remark added after the table.
                        if (w.Material is MaterialLicencedMasonry)
                        {
                            skipWall = true;
                            licmatCount++;
                        }

                        int wI = building.floors[floor].walls.IndexOf(w);

                        LoadCase lcase = (LoadCase)((MeshEvidence.WallForces)building.me.buildingForces[lc].floorForces[floor].wallForces[wI]).loadCase;

                        List<object> row = new List<object>();

                        if (!skipWall)
                        {
                            row.Add(w.NameText);
                            row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                            row.Add(lcase.RatedVals.NormalForceMiddle);
                            row.Add(lcase.RatedVals.ShearForceMiddle);
                            row.Add(lcase.RatedVals.MomentumMiddle);
                            row.Add((double)((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle);
                            DINCompSpecifics_Wall wcs = (DINCompSpecifics_Wall)w.CalcVals;
                            // e_a, e_mk and e_m are multiplied by 1000 to fit the [mm] columns, so
                            // a stored 0.015 is shown as 15.
                            row.Add(wcs.e_a * 1000);
                            row.Add(wcs.e_mk * 1000);
                            row.Add(wcs.e_m * 1000);
                            row.Add(wcs.phi_m);

                            row.Add(lcase.Resistances.MaxNormalForceMiddle);

                            data.Add(row);
                        }
                    }
                }

                AddTableCaption(Properties.Text_DIN4149_fe.CR_Caption_NachweisInDerWandmitte);

                TableReport wallTable = new TableReport();
                wallTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", lcd);
                wallTable.CreateTable();

                AddSubreport(wallTable);

                AddFootnote(string.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_EQ));

                if (licmatCount > 0)
                {
                    // The remark appears once per table, however many licensed walls were skipped.
                    AddText(Properties.Text_DIN4149_comp_common.CR_EffLength_Comment_LicenceProd_kein_Knicken);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the overview table for one force index: the foot forces, resistances and
        /// utilisations followed by the middle ones. It also writes a remark naming the walls whose
        /// needsExcEffCheck or ExcEffCheckFailed flag is set in their CalcVals.
        /// </summary>
        private void FillEvidenceOverview(
            BuildingDINfe building, Options opts, DIN4149_comp_base norm,
            List<Wall> walls, int lc, int floor)
        {
            try
            {
                List<ColDesc> lcd = new List<ColDesc>();
                List<List<object>> data = new List<List<object>>();

                // Fourteen columns: two for the wall, seven for the foot (indices 2 to 8) and five
                // for the middle (indices 9 to 13). The group header below spans 2 + 7 + 5 to
                // match.
                lcd.Add(new ColDesc(118,
                    Properties.Text_Common.CR_TableRowCaption_Wand, "",
                    0, "", TextAlignment.MiddleLeft));
                lcd.Add(new ColDesc(20, "", "", 1, "", TextAlignment.MiddleCenter));
                lcd.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 2, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 3, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 4, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 5, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Rd_}", "[kN]", 6, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Ed_}/N{_Rd_}", "[-]", 7, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Ed_}/V{_Rd_}", "[-]", 8, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Ed_}", "[kN]", 9, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "V{_Ed_}", "[kN]", 10, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "M{_Ed_}", "[kNm]", 11, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Rd_}", "[kN]", 12, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));
                lcd.Add(new ColDesc(0, "N{_Ed_}/N{_Rd_}", "[-]", 13, Properties.ReportFormat.DefaultDouble, TextAlignment.MiddleRight));

                CalcColWidth(lcd, 1800);

                // The two lists hold wall indices in building.floors[floor].walls, not positions
                // within the walls argument, so the names can be read from the floor later.
                int licmatCount = 0;
                List<int> excEffCheckNeeded = new List<int>();
                List<int> excEffCheckFailed = new List<int>();

                foreach (Wall w in walls)
                {
                    if ((w.IsSupporting) && (w.Material is MaterialCommonMasonry))
                    {
                        bool skipWall = false;

                        if (w.Material is MaterialLicencedMasonry)
                        {
                            skipWall = true;
                            licmatCount++;
                        }

                        // Licensed-masonry walls are never added to either check list, whatever
                        // their flags say.
                        if (!skipWall)
                        {
                            if (((DINCompSpecifics_Wall)w.CalcVals).needsExcEffCheck)
                            {
                                excEffCheckNeeded.Add(building.floors[floor].walls.IndexOf(w));
                            }

                            if (((DINCompSpecifics_Wall)w.CalcVals).ExcEffCheckFailed)
                            {
                                excEffCheckFailed.Add(building.floors[floor].walls.IndexOf(w));
                            }
                        }

                        int wI = building.floors[floor].walls.IndexOf(w);

                        LoadCase lcase = (LoadCase)((MeshEvidence.WallForces)building.me.buildingForces[lc].floorForces[floor].wallForces[wI]).loadCase;

                        List<object> row = new List<object>();

                        row.Add(w.NameText);
                        row.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                        row.Add(lcase.RatedVals.NormalForceFoot);
                        row.Add(lcase.RatedVals.ShearForceFoot);
                        row.Add(lcase.RatedVals.MomentumFoot);
                        row.Add(lcase.Resistances.MaxNormalForceFoot);
                        row.Add(lcase.Resistances.MaxShearForceFoot);
                        // The utilisations are plain double divisions: N_Ed 120 with N_Rd 200
                        // gives 0.6. A zero resistance gives Infinity or NaN instead of throwing.
                        row.Add(lcase.RatedVals.NormalForceFoot / lcase.Resistances.MaxNormalForceFoot);
                        row.Add(lcase.RatedVals.ShearForceFoot / lcase.Resistances.MaxShearForceFoot);
                        row.Add(lcase.RatedVals.NormalForceMiddle);
                        row.Add(lcase.RatedVals.ShearForceMiddle);
                        row.Add(lcase.RatedVals.MomentumMiddle);

                        // Licensed walls still get a full row, so the column count stays at 14,
                        // but the last two middle cells hold "-".
                        if (!skipWall)
                        {
                            row.Add(lcase.Resistances.MaxNormalForceMiddle);
                            row.Add(lcase.RatedVals.NormalForceMiddle / lcase.Resistances.MaxNormalForceMiddle);
                        }
                        else
                        {
                            row.Add("-");
                            row.Add("-");
                        }

                        data.Add(row);
                    }
                }

                AddTableCaption(Properties.Text_DIN4149_fe.CR_Caption_Nachweisuebersicht);

                List<ColDesc> lcdgroup = new List<ColDesc>();
                lcdgroup.Add(new ColDesc("", 2));
                lcdgroup.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss, 7));
                lcdgroup.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandmitte, 5));

                TableReport wallTable = new TableReport();
                wallTable.SetData(data, "tableStyleGrayWhiteBorderUnitRow", lcd, lcdgroup);
                wallTable.CreateTable();

                AddSubreport(wallTable);

                AddFootnote(string.Format(Properties.Text_DIN4149_comp_common.CR_EvidenceEQ_RemarkLine_eta_gamma_m,
                    "γ{_M_}", norm.Globals.Gamma_M_EQ));

                // The remark is written only when at least one wall needs the check, so the failed
                // list is printed only inside this block.
                if (excEffCheckNeeded.Count > 0)
                {
                    Floor fl = building.floors[floor];

                    System.Text.StringBuilder comb = new System.Text.StringBuilder();
                    System.Text.StringBuilder geom = new System.Text.StringBuilder();

                    // The names are joined as a list: every name except the last two is followed
                    // by ", ", the second-to-last is followed by the separator resource, then the
                    // last name. Three walls A, B, C give "A, B" + separator + "C", and a single
                    // wall gives just its name.
                    for (int i = 0; i < excEffCheckNeeded.Count - 2; i++)
                    {
                        geom.AppendFormat("{0}, ",
                            fl.walls[excEffCheckNeeded[i]].NameText);
                    }

                    if (excEffCheckNeeded.Count > 1)
                    {
                        geom.Append(fl.walls[excEffCheckNeeded[excEffCheckNeeded.Count - 2]].NameText);
                        geom.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                    }

                    geom.Append(fl.walls[excEffCheckNeeded[excEffCheckNeeded.Count - 1]].NameText);

                    // The plural or singular resource is chosen by count and receives the joined
                    // names as its format argument.
                    if (excEffCheckNeeded.Count > 1)
                    {
                        comb.AppendFormat(
                            Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Plural,
                            geom.ToString());
                    }
                    else
                    {
                        comb.AppendFormat(
                            Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_geprueft_Singular,
                            geom.ToString());
                    }

                    // The failed sentence is built the same way in a fresh builder and appended
                    // directly after the first one in comb, so both end up in one AddText.
                    if (excEffCheckFailed.Count > 0)
                    {
                        geom = new System.Text.StringBuilder();

                        for (int i = 0; i < excEffCheckFailed.Count - 2; i++)
                        {
                            geom.AppendFormat("{0}, ",
                                fl.walls[excEffCheckFailed[i]].NameText);
                        }

                        if (excEffCheckFailed.Count > 1)
                        {
                            geom.Append(fl.walls[excEffCheckFailed[excEffCheckFailed.Count - 2]].NameText);
                            geom.Append(Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_Listentrenner_und);
                        }

                        geom.Append(fl.walls[excEffCheckFailed[excEffCheckFailed.Count - 1]].NameText);

                        if (excEffCheckFailed.Count > 1)
                        {
                            comb.AppendFormat(
                                Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Plural,
                                geom.ToString());
                        }
                        else
                        {
                            comb.AppendFormat(
                                Properties.Text_DIN4149_comp_common.CR_Evidence_RemarkAussergewEinwirkung_durchfuehren_Singular,
                                geom.ToString());
                        }
                    }

                    AddText(comb.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Entry point. floor is a zero-based index into building.floors, and the caption shows
        /// floor + 1. comb == -1 reports every index in the srssComb range for the whole floor and
        /// ignores wall. wall == -1 reports the given comb for all walls of the floor. Otherwise
        /// only walls[wall] is reported for comb. comb is used directly as the buildingForces
        /// index, not as the index minus 17 that CustomReport_FailResults prints.
        /// </summary>
        public void FillResultTables(BuildingDINfe building, int floor, int wall, int comb,
            Options opts, DIN4149_comp_base norm)
        {
            try
            {
                // print all
                if (comb == -1)
                {
                    AddCaption(string.Format(Properties.Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1));

                    int minCombo = 0;
                    int maxCombo = 0;

                    // Same index ranges as in CustomReport_FailResults: srssComb 0 gives 18..25,
                    // so eight index blocks of three tables, 24 tables in all, follow one floor
                    // caption.
                    if (building.srssComb == 0)
                    {
                        minCombo = 18;
                        maxCombo = 25;
                    }
                    else if (building.srssComb == 1)
                    {
                        minCombo = 26;
                        maxCombo = 29;
                    }
                    else if (building.srssComb == 2)
                    {
                        minCombo = 30;
                        maxCombo = 33;
                    }

                    for (int i = minCombo; i <= maxCombo; i++)
                    {
                        // A new copy of the floor's wall list is made for each force index before
                        // it is passed to the three fillers.
                        List<Wall> walls = new List<Wall>();

                        foreach (Wall w in building.floors[floor].walls)
                        {
                            walls.Add(w);
                        }

                        // The fillers run in this order for every index: foot table, middle table,
                        // then overview table with its remarks.
                        FillEvidenceFoot(building, opts, norm, walls, i, floor);
                        FillEvidenceMiddle(building, opts, norm, walls, i, floor);
                        FillEvidenceOverview(building, opts, norm, walls, i, floor);
                    }
                }
                // all walls of a floor
                else if (wall == -1)
                {
                    List<Wall> walls = new List<Wall>();

                    foreach (Wall w in building.floors[floor].walls)
                    {
                        walls.Add(w);
                    }

                    AddCaption(string.Format(Properties.Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1));

                    FillEvidenceFoot(building, opts, norm, walls, comb, floor);
                    FillEvidenceMiddle(building, opts, norm, walls, comb, floor);
                    FillEvidenceOverview(building, opts, norm, walls, comb, floor);
                }
                // one wall of one floor
                else
                {
                    List<Wall> walls = new List<Wall>();
                    // Only this wall is reported, but each filler still finds its force entry
                    // through its position in the floor's full wall list.
                    walls.Add(building.floors[floor].walls[wall]);

                    AddCaption(string.Format(Properties.Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1));

                    FillEvidenceFoot(building, opts, norm, walls, comb, floor);
                    FillEvidenceMiddle(building, opts, norm, walls, comb, floor);
                    FillEvidenceOverview(building, opts, norm, walls, comb, floor);
                }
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
            // Disposes the designer container only on explicit disposal, then lets the base report
            // release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Results));
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Results
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }
        #endregion
    }
}
