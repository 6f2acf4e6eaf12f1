/*
 * Runs the masonry wall checks and writes diagnostic spreadsheets. DoWindEvidence and DoEvidence
 * walk every combination, floor and wall in windBuildingForces or buildingForces and turn the
 * signed wall forces into non-negative design values at foot, middle and head. They store these
 * values with a new resistance object as the wall's loadCase and let the norm object compute the
 * shear and normal-force resistances into it. The wind pass then summarises the results through
 * bwei.FillWindEvidenceInfo, and the earthquake pass builds force envelopes with
 * CalcGradientMinMaxForces. The save methods write the stored values to Excel XML workbooks under
 * the en-US culture and restore the thread culture afterwards.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using CarlosAg.ExcelXmlWriter;
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
    {
        /// <summary>
        /// DIN_EN_EvidenceBase Wind: For each wall evidence is checked at foot, in the middle and at the top.
        /// </summary>
        public void DoWindEvidence()
        {
            // Every entry of windBuildingForces is processed in list order, and each wall force
            // object must be a WallForces, because its loadCase is set through a cast. The
            // combination indices that FillWindEvidenceInfo later records are positions in this
            // same list. The catch only rethrows, so the exception reaches the caller unchanged
            // and FillWindEvidenceInfo does not run.
            try
            {
                for (int j = 0; j < this.windBuildingForces.Count; j++)
                {
                    // Each combination's description is reported before its walls are checked, so
                    // the last message shows which combination was running if a check throws.
                    this.Message(String.Format(Properties.Text_Common.FormatString_Nachweis_X, this.windBuildingForces[j].desc));
                    // für jeden Nachweisfall
                    foreach (FloorForces floor_f in this.windBuildingForces[j].floorForces)
                    {
                        // für jedes stockwerk
                        foreach (WallForcesBase wallf in floor_f.wallForces)
                        {
                            // für jede Wand
                            LoadCase resValues = new LoadCase(); // Kraftgrößen aus der FEM-Berechnung sortieren

                            // The floor and wall numbers of the force object index directly into
                            // the building model, so forces and model must use the same numbering.
                            int stockwerkNr = -1;
                            int wandNr = -1;
                            stockwerkNr = wallf.floor;
                            wandNr = wallf.wall;
                            // die Wand des zu überprüfenden Wandelements
                            Wall x = this.b.floors[stockwerkNr].walls[wandNr];
                            Floor f = this.b.floors[stockwerkNr];
                            StressResultants_Wall stressResultants = new StressResultants_Wall();
                            // Moments and shear forces are taken as absolute values, so their sign
                            // is lost, while normal forces keep only compression. Example:
                            // F_bottom = -150 gives 150, and F_bottom = 20 gives 0.
                            stressResultants.MomentumFoot = Math.Abs(wallf.M_bottom);
                            if (wallf.F_bottom > 0d)
                                //Druck -> Zug setzen wir auf Null, weil wir Zugkräfte noch nicht nachweisen können.
                                stressResultants.NormalForceFoot = 0;
                            else
                                stressResultants.NormalForceFoot = Math.Abs(wallf.F_bottom);


                            stressResultants.ShearForceFoot = Math.Abs(wallf.Q_bottom);

                            stressResultants.MomentumHead = Math.Abs(wallf.M_top);
                            if (wallf.F_top > 0d)
                                stressResultants.NormalForceHead = 0;
                            else
                                stressResultants.NormalForceHead = Math.Abs(wallf.F_top);

                            stressResultants.ShearForceHead = Math.Abs(wallf.Q_top);

                            // Middle values are derived, not read from F_middle, Q_middle or
                            // M_middle. The moment and shear force are means of the absolute foot
                            // and head values, while the normal force is the mean of the signed
                            // values, set to 0 if that mean is tension. Example: F_bottom = -100
                            // and F_top = 40 give a mean of -30 and so 30; M_bottom = -8 and M_top
                            // = 4 give 6.
                            stressResultants.MomentumMiddle = (stressResultants.MomentumFoot + stressResultants.MomentumHead) / 2d;
                            if ((wallf.F_bottom + wallf.F_top) / 2d > 0d)
                                stressResultants.NormalForceMiddle = 0;
                            else
                                stressResultants.NormalForceMiddle = Math.Abs((wallf.F_bottom + wallf.F_top) / 2d);

                            stressResultants.ShearForceMiddle = (stressResultants.ShearForceFoot + stressResultants.ShearForceHead) / 2d;

                            // This LoadCase is attached to the force entry below, and
                            // FillWindEvidenceInfo and the export read RatedVals and Resistances
                            // back through it.
                            resValues.RatedVals = stressResultants;
                            // The wind checks use Gamma_M_Wind, the flags false and true for shear
                            // and the value 0.85 (0.75 + 0.1) for the normal force, where
                            // DoEvidence uses Gamma_M_EQ, true and true, and 1. Clearing the
                            // evidences of non-masonry walls casts CalcVals to
                            // DIN_EN_CompSpecifics_Wall, so such a wall's CalcVals must be of that
                            // type.
                            resValues.Resistances = new Resistances_Wall();

                            ((WallForces)wallf).loadCase = resValues;

                            // Überprüfung von V_Ed
                            norm.CalcMaxShearForces(b, f, x, norm.Globals.Gamma_M_Wind, resValues.RatedVals, resValues.Resistances, false, true);

                            // Überprüfung von N_Ed
                            norm.CalcMaxNormalForces(b, f, x, norm.Globals.Gamma_M_Wind, 0.75+0.1, resValues.RatedVals, resValues.Resistances);

                            // Nachweise werden nur für MaterialCommonMasonry aufbewahrt, sonst gelöscht
                            if (!(x.Material is MaterialCommonMasonry))
                                ((DIN_EN_CompSpecifics_Wall)x.CalcVals).wallEvidences.Clear();
                        }
                    }
                }

                // Runs once after all combinations, over the whole windBuildingForces list, and
                // relies on the loop above having set a LoadCase on every wall force.
                this.bwei.FillWindEvidenceInfo(this.b, this);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// Earthquake counterpart of DoWindEvidence over buildingForces. It uses the earthquake
        /// partial factor and ends with the force envelopes instead of the wind summary.
        /// </summary>
        public void DoEvidence()
        {
            try
            {
                for (int j = 0; j < this.buildingForces.Count; j++)
                {
                    this.Message(String.Format(Properties.Text_Common.FormatString_Nachweis_X, this.buildingForces[j].desc));
                    // für jeden Nachweisfall
                    foreach (FloorForces floor_f in this.buildingForces[j].floorForces)
                    {
                        // für jedes stockwerk
                        foreach (WallForcesBase wallf in floor_f.wallForces)
                        {
                            // für jede Wand
                            LoadCase resValues = new LoadCase(); // Kraftgrößen aus der FEM-Berechnung sortieren

                            int stockwerkNr = -1;
                            int wandNr = -1;
                            stockwerkNr = wallf.floor;
                            wandNr = wallf.wall;
                            // die Wand des zu überprüfenden Wandelements
                            Wall x = this.b.floors[stockwerkNr].walls[wandNr];
                            Floor f = this.b.floors[stockwerkNr];
                            StressResultants_Wall stressResultants = new StressResultants_Wall();
                            stressResultants.MomentumFoot = Math.Abs(wallf.M_bottom);
                            if (wallf.F_bottom > 0d)
                            {
                                //Druck -> Zug setzen wir auf Null, weil wir Zugkräfte noch nicht nachweisen können.
                                stressResultants.NormalForceFoot = 0;
                            }
                            else
                            {
                                stressResultants.NormalForceFoot = Math.Abs(wallf.F_bottom);
                            }


                            stressResultants.ShearForceFoot = Math.Abs(wallf.Q_bottom);

                            stressResultants.MomentumHead = Math.Abs(wallf.M_top);
                            if (wallf.F_top > 0d)
                            {
                                stressResultants.NormalForceHead = 0;
                            }
                            else
                            {
                                stressResultants.NormalForceHead = Math.Abs(wallf.F_top);
                            }

                            stressResultants.ShearForceHead = Math.Abs(wallf.Q_top);

                            stressResultants.MomentumMiddle = (stressResultants.MomentumFoot + stressResultants.MomentumHead) / 2d;
                            if ((wallf.F_bottom + wallf.F_top) / 2d > 0d)
                            {
                                stressResultants.NormalForceMiddle = 0;
                            }
                            else
                            {
                                // Example: F_bottom = -20 and F_top = 60 average to 20, which is
                                // tension, so the middle normal force is 0 even though the foot is
                                // in compression.
                                stressResultants.NormalForceMiddle = Math.Abs((wallf.F_bottom + wallf.F_top)/2d);
                            }
                            stressResultants.ShearForceMiddle = (stressResultants.ShearForceFoot + stressResultants.ShearForceHead) / 2d;

                            resValues.RatedVals = stressResultants;
                            // Each combination gets a new Resistances_Wall, so values from an
                            // earlier combination never carry over into this one.
                            resValues.Resistances = new Resistances_Wall();

                            ((WallForces)wallf).loadCase = resValues;

                            // Überprüfung von V_Ed
                            norm.CalcMaxShearForces(b, f, x, norm.Globals.Gamma_M_EQ, resValues.RatedVals, resValues.Resistances, true, true);
                           
                            // Überprüfung von N_Ed
                            norm.CalcMaxNormalForces(b, f, x, norm.Globals.Gamma_M_EQ, 1, resValues.RatedVals, resValues.Resistances);

                            // Nachweise werden nur für MaterialCommonMasonry aufbewahrt, sonst gelöscht
                            if (!(x.Material is MaterialCommonMasonry))
                                ((DIN_EN_CompSpecifics_Wall)x.CalcVals).wallEvidences.Clear();
                        }
                    }
                }
                // Needs buildingForces to hold at least indices 18 to 33, or the envelopes fail.
                this.CalcGradientMinMaxForces();
            }
            catch (Exception)
            {
                // Rethrows unchanged, so CalcGradientMinMaxForces is skipped as soon as any wall
                // check throws.
                throw;
            }
        }

        /// <summary>
        /// Saves the evidence result.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public void SaveEvidenceResult(string filename)
        {
            // The caller's culture is kept so the finally block can restore it; in between, en-US
            // makes every number's ToString use a dot as the decimal separator. One worksheet is
            // written per floor of buildingForces[0]. Every exception, including a failed Save, is
            // swallowed, so the caller gets no signal when no file was written.
            System.Globalization.CultureInfo oldCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                Workbook wb = new Workbook();
                wb.Properties.Created = DateTime.Now;

                // The header cells refer to this style by the name Header1.
                WorksheetStyle headerStyle = wb.Styles.Add("Header1");
                headerStyle.Font.Bold = true;

                headerStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                foreach (FloorForces ff in this.buildingForces[0].floorForces)
                {
                    Worksheet sheet = wb.Worksheets.Add(String.Format("Ergebnisse Stockwerk {0}", ff.floor + 1));
                    WorksheetColumn col = sheet.Table.Columns.Add();
                    col.AutoFitWidth = true;
                    WorksheetRow row = sheet.Table.Rows.Add();

                    // Three empty cells fill columns 1 to 3, so the first group header lands in
                    // column 4. Cell indices are 1-based: the first Unten spans 4 to 7, Mitte 9 to
                    // 12, Oben 14 to 17, the second Unten 19 to 20, and the last Mitte sits in 22.
                    // These spans line up with the empty separator cells in each data row.
                    row.Cells.Add();
                    row.Cells.Add();
                    row.Cells.Add();

                    WorksheetCell c;

                    c = new WorksheetCell("Unten", "Header1");
                    c.MergeAcross = 3;
                    row.Cells.Add(c);
                    c = new WorksheetCell("Mitte", "Header1");
                    c.Index = 9;
                    c.MergeAcross = 3;
                    row.Cells.Add(c);
                    c = new WorksheetCell("Oben", "Header1");
                    c.Index = 14;
                    c.MergeAcross = 3;
                    row.Cells.Add(c);
                    c = new WorksheetCell("Unten", "Header1");
                    c.Index = 19;
                    c.MergeAcross = 1;
                    row.Cells.Add(c);
                    c = new WorksheetCell("Mitte", "Header1");
                    c.Index = 22;
                    row.Cells.Add(c);

                    // The caption row starts with an empty cell over the combination description;
                    // Komb and Wand head columns 2 and 3, and each following caption lines up with
                    // one data cell of the rows below.
                    WorksheetRow rowCaptions = sheet.Table.Rows.Add();
                    rowCaptions.Cells.Add();
                    c = new WorksheetCell("Komb", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("Wand", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_ed / N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_Ed / N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("M_Ed / N_Ed", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("N_Rd", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Rd", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("N_Rd.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("lambda_v", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("phi_i u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("phi_i m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("phi_senkr", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("l_cal u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("l_cal m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vd u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vd m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("factor c", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Rd19", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Rd19 m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Rd21", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("V_Rd21 m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vlt1 u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vlt1 m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vlt2 u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vlt2 m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vk u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_vk m.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("f_bt_cal", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("sigma_d u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("sigma_d n.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("sigma_dd u.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("sigma_dd n.", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("h_k", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("blength", "Header1");
                    rowCaptions.Cells.Add(c);
                    c = new WorksheetCell("rho", "Header1");
                    rowCaptions.Cells.Add(c);

                    // Rows are grouped by wall: for wall k there is one row per combination from
                    // index 18 to the end of buildingForces, then an empty separator row. The wall
                    // count comes from buildingForces[0], and floorForces is indexed by ff.floor,
                    // so every combination must list its floors by number and hold the same walls.
                    for (int k = 0; k < this.buildingForces[0].floorForces[ff.floor].wallForces.Count; k++)
                    {
                        for (int l = 18; l < this.buildingForces.Count; l++)
                        {
                            row = sheet.Table.Rows.Add();
                            // A wall force without a loadCase makes the reads below throw, and the
                            // whole export then ends in the catch without saving.
                            WallForces wf = (WallForces)this.buildingForces[l].floorForces[ff.floor].wallForces[k];

                            row.Cells.Add(this.buildingForces[l].desc);
                            // The combination column shows l - 9, so the first row of each wall, l
                            // = 18, is labelled 9.
                            row.Cells.Add((l - 9).ToString());
                            row.Cells.Add(new WorksheetCell((wf.wall + 1).ToString(), DataType.String));

                            LoadCase lc = (LoadCase)wf.loadCase;

                            row.Cells.Add(new WorksheetCell(lc.RatedVals.NormalForceFoot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.ShearForceFoot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.MomentumFoot.ToString(), DataType.String));
                            // This is a double division: a normal force set to 0 for tension puts
                            // Infinity in the cell, or NaN if the moment is also 0, rather than
                            // throwing.
                            row.Cells.Add(new WorksheetCell((lc.RatedVals.MomentumFoot / lc.RatedVals.NormalForceFoot).ToString(), DataType.String));
                            row.Cells.Add("");
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.NormalForceMiddle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.ShearForceMiddle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.MomentumMiddle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell((lc.RatedVals.MomentumMiddle / lc.RatedVals.NormalForceMiddle).ToString(), DataType.String));
                            row.Cells.Add("");
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.NormalForceHead.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.ShearForceHead.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.RatedVals.MomentumHead.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell((lc.RatedVals.MomentumHead / lc.RatedVals.NormalForceHead).ToString(), DataType.String));
                            row.Cells.Add("");
                            row.Cells.Add(new WorksheetCell(lc.Resistances.MaxNormalForceFoot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.MaxShearForceFoot.ToString(), DataType.String));
                            row.Cells.Add("");
                            row.Cells.Add(new WorksheetCell(lc.Resistances.MaxNormalForceMiddle.ToString(), DataType.String));
                            row.Cells.Add("");
                            row.Cells.Add(new WorksheetCell(lc.Resistances.lambda_v.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.phi_i_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.phi_i_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.phi_senkr.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.l_cal_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.l_cal_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vd_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vd_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.factor_c.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.V_Rdlt_NA19.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.V_Rdlt_NA19_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.V_Rdlt_NA21.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.V_Rdlt_NA21_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vlt1_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vlt1_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vlt2_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vlt2_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vk_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_vk_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.f_bt_cal.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.sigma_d_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.sigma_d_Middle.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.sigma_Dd_Foot.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(lc.Resistances.sigma_Dd_Middle.ToString(), DataType.String));
                            row.Cells.Add("");
                            // The last three columns come from the wall's CalcVals, which must be
                            // a DINCompSpecifics_Wall_3D_base for this cast to succeed.
                            DINCompSpecifics_Wall_3D_base w = (DINCompSpecifics_Wall_3D_base)this.b.floors[wf.floor].walls[wf.wall].CalcVals;
                            row.Cells.Add(new WorksheetCell(w.h_k.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(w.bLength.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(w.rho.ToString(), DataType.String));
                        }
                        WorksheetRow mr = sheet.Table.Rows.Add();
                    }
                }
                // Save runs only after every sheet is built, and the culture is restored in
                // finally whether it succeeds or not.
                wb.Save(filename);
            }
            catch (Exception e)
            { }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCultureInfo;
            }
        }

        /// <summary>
        /// Saves the joist result_linear.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public void SaveJoistResult_linear(string filename)
        {
            // Writes every linear load case of linearForces into one worksheet named Linear. Each
            // block has a title row with the description, a caption row, two rows per joist
            // element (start point with the A-end forces, end point with the B-end forces) and an
            // empty row. Numbers are formatted under en-US, and any exception is swallowed before
            // the culture is restored.
            System.Globalization.CultureInfo oldCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                Workbook wb = new Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle headerStyle = wb.Styles.Add("Header1");
                headerStyle.Font.Bold = true;

                headerStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                Worksheet sheet = wb.Worksheets.Add("Linear");
                WorksheetColumn col = sheet.Table.Columns.Add();
                col.AutoFitWidth = true;

                // Each load case adds three rows of its own (title, captions, trailing empty row)
                // plus two rows per joist element.
                foreach(BuildingForces bf in this.linearForces) {
                WorksheetRow rowTitle = sheet.Table.Rows.Add();
                rowTitle.Cells.Add(new WorksheetCell(bf.desc, DataType.String));

                WorksheetRow rowCaptions = sheet.Table.Rows.Add();
                rowCaptions.Cells.Add(new WorksheetCell("Floor", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("Joist", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("EleNr", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("EleLength [cm]", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("EleCoords", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("N", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("Q2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("Q3", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("M1", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("M2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("M3", DataType.String));

               
                foreach (FloorForces ff in bf.floorForces) {
                    foreach (JoistForcesBase wf in ff.joistForces) {
                        foreach (JoistEleForces ef in wf.eleResults) {
                            WorksheetRow row = sheet.Table.Rows.Add();
                            // The joist geometry comes from the prepared building reached through
                            // mr.gm.pm. Its polygon must be a List<PointF> with one more point
                            // than the joist has elements.
                            PrepareMesh._joist j = this.mr.gm.pm.preparedBuilding.floors[ff.floor].joists[wf.joist];
                            // IndexOf searches eleResults for this element, so element i uses
                            // polygon points i and i + 1. Example: the third element (index 2) of
                            // a joist with points P0 to P3 runs from P2 to P3.
                            PointF sp = ((List<PointF>)j.poly)[wf.eleResults.IndexOf(ef)];
                            PointF ep = ((List<PointF>)j.poly)[wf.eleResults.IndexOf(ef)+1];

                            row.Cells.Add(new WorksheetCell((ff.floor + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell((wf.joist + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.ele.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.length.ToString(), DataType.String));
                            // Coordinates are written as X/Y, formatted under the culture set
                            // above.
                            row.Cells.Add(new WorksheetCell(String.Format("{0}/{1}", sp.X, sp.Y), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_N.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_Q2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_Q3.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M1.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M3.ToString(), DataType.String));
                            
                            // The second row leaves the first four columns empty, so the end point
                            // and the B-end forces sit under the start point and the A-end forces.
                            WorksheetRow row2 = sheet.Table.Rows.Add();
                            row2.Cells.Add(new WorksheetCell("", DataType.String));
                            row2.Cells.Add(new WorksheetCell("", DataType.String));
                            row2.Cells.Add(new WorksheetCell("", DataType.String));
                            row2.Cells.Add(new WorksheetCell("", DataType.String));
                            row2.Cells.Add(new WorksheetCell(String.Format("{0}/{1}", ep.X, ep.Y), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_N.ToString(), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_Q2.ToString(), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_Q3.ToString(), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_M1.ToString(), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_M2.ToString(), DataType.String));
                            row2.Cells.Add(new WorksheetCell(ef.B_M3.ToString(), DataType.String));
                        }
                    }
                }
                WorksheetRow row3 = sheet.Table.Rows.Add();
                row3.Cells.Add(new WorksheetCell(""));
                }
               

                wb.Save(filename);
            }
            catch (Exception e)
            { }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCultureInfo;
            }
        }

        /// <summary>
        /// Saves the joist result_dynamic.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public void SaveJoistResult_dynamic(string filename)
        {
            // Same pattern as SaveJoistResult_linear but over dynamicForces into a sheet named
            // Dynamic. Each element gets one row holding both ends' forces and no coordinates, so
            // the prepared joist geometry is not needed.
            System.Globalization.CultureInfo oldCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                Workbook wb = new Workbook();
                wb.Properties.Created = DateTime.Now;

                WorksheetStyle headerStyle = wb.Styles.Add("Header1");
                headerStyle.Font.Bold = true;

                headerStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                Worksheet sheet = wb.Worksheets.Add("Dynamic");
                WorksheetColumn col = sheet.Table.Columns.Add();
                col.AutoFitWidth = true;

                foreach(BuildingForces bf in this.dynamicForces) {
                WorksheetRow rowTitle = sheet.Table.Rows.Add();
                rowTitle.Cells.Add(new WorksheetCell(bf.desc, DataType.String));

                WorksheetRow rowCaptions = sheet.Table.Rows.Add();
                rowCaptions.Cells.Add(new WorksheetCell("Floor", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("Joist", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("Ele", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_N", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_Q2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_Q3", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_M1", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_M2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("A_M3", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_N", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_Q2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_Q3", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_M1", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_M2", DataType.String));
                rowCaptions.Cells.Add(new WorksheetCell("B_M3", DataType.String));

                foreach (FloorForces ff in bf.floorForces) {
                    foreach (JoistForcesBase wf in ff.joistForces)
                    {
                        foreach (JoistEleForces ef in wf.eleResults)
                        {
                            WorksheetRow row = sheet.Table.Rows.Add();
                            

                            // Floor and joist numbers are written 1-based; the element number is
                            // written as stored.
                            row.Cells.Add(new WorksheetCell((ff.floor + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell((wf.joist + 1).ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.ele.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_N.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_Q2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_Q3.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M1.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.A_M3.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_N.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_Q2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_Q3.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_M1.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_M2.ToString(), DataType.String));
                            row.Cells.Add(new WorksheetCell(ef.B_M3.ToString(), DataType.String));
                        }
                    }
                }
                WorksheetRow row3 = sheet.Table.Rows.Add();
                row3.Cells.Add(new WorksheetCell(""));
            }

                wb.Save(filename);
            }
            catch (Exception e)
            { }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCultureInfo;
            }
        }
    }
}
