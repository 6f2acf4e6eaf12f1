/*
 * Fills and colors the result grids of a verification view for DIN EN masonry walls.
 * InitEffectiveLength builds the effective-length list for the supporting walls of the first floor
 * and sets the explanatory notes. Each floor combo box handler clears one table of dataSetEq or
 * dataSetWind and refills it from the walls of the chosen floor. It takes resistance and acting
 * values from each wall's DIN_EN_CompSpecifics_Wall and adds their quotient as the checked column.
 * Matching NodeCellStyle handlers then paint that checked cell green when it lies in the range 0
 * to 1 and red otherwise. Most handlers catch and discard exceptions, so a failure stops the
 * refill without any message.
 */
using System;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    /// <summary>
    /// Nachweiskontrolle für DIN EN
    /// </summary>
    public partial class DIN_EN_EvidenceResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Init slenderness

        /// <summary>
        /// Builds the effective-length table for the supporting masonry walls of floor 0 only and
        /// sets the two note labels. The slenderness limit is chosen from the building's EQZone
        /// before the loop because every row copies it into lambdaMax. Zones 1, 2 and 3 give 27, 18
        /// and 15; any other zone leaves slenderness at whatever value it already held. Any
        /// exception is discarded, so the grid and labels stay as they were at the failing step.
        /// </summary>
        private void InitEffectiveLength()
        {
            try
            {
                #region Schlankheit EZ

                // b is cast to BuildingDIN_EN_1998_base for each comparison; if b is of another
                // type, the cast throws and the whole method falls into the empty catch.
                if (((BuildingDIN_EN_1998_base)b).EQZone == 1)
                {
                    slenderness = 27;
                }
                else if (((BuildingDIN_EN_1998_base)b).EQZone == 2)
                {
                    slenderness = 18;
                }
                else if (((BuildingDIN_EN_1998_base)b).EQZone == 3)
                {
                    slenderness = 15;
                }

                #endregion Schlankheit EZ
                // Set as soon as any listed wall reports bLengthFailed; after the loop it decides
                // whether the fail note is shown.
                bool falsewallcheck = false;
                // data is cleared before refilling, so repeated calls do not stack duplicate rows
                // for the same walls.
                data.Clear();
                foreach (Wall w in b.floors[0].walls)
                {

                    // Only supporting walls with MaterialCommonMasonryDIN_EN material get a row;
                    // all other walls are skipped silently.
                    if (w.Material is MaterialCommonMasonryDIN_EN && w.IsSupporting)
                    {
                        wallDataLength wL = new wallDataLength();
                        wL.wallName = w.NameText;
                        // The values come precomputed from the wall's DIN_EN_CompSpecifics_Wall;
                        // this method only copies them and computes nothing of its own.
                        wL.h_k = (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k;
                        wL.rho = (w.CalcVals as DIN_EN_CompSpecifics_Wall).rho;
                        wL.bLength = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLength;
                        wL.bLengthFailed = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed;
                        if ((w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed)
                        {
                            falsewallcheck = true;
                        }
                        wL.bracingCount = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bracingCount;
                        // bracingCount and origBracingCount are both copied unchanged from the
                        // wall's calculation values.
                        wL.origBracingCount = (w.CalcVals as DIN_EN_CompSpecifics_Wall).origBracingCount;
                        // t_ef is taken straight from the wall's Width, with no reduction applied.
                        wL.t_ef = (w.Width);

                        // Every row gets the same zone-based limit, for example 18 for every wall
                        // when EQZone is 2.
                        wL.lambdaMax = slenderness;




                        data.Add(wL);
                    }
                }
                // Setting DataSource and then calling RefreshDataSource makes the tree list show
                // the new contents of the same data object after each rebuild.
                treeListWallData.DataSource = data;
                treeListWallData.RefreshDataSource();


                // The note text depends on the global effective-length method; if it is neither
                // QS_methode nor NA_3_3, labelControlNote keeps whatever text it had before.
                if (norm.Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.QS_methode)
                {
                    labelControlNote.Text = @"Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1 5.5.1.2 und unter Annahme einer Auflagertiefe a von mindestens 2/3 der Wanddicke. " +
                                            @"Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }
                else if (norm.Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.NA_3_3)
                {
                    labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1/NA NCI zu 5.5.1.2. Dabei werden folgende Auflagertiefen a vorausgesetzt: a ≥ 100 mm für t < 125 mm und a ≥ 2/3 t für t ≥ 125 mm. " +
                                            "Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }
                // One failing wall among any number of walls is enough to show the fail note; with
                // no failing wall, the note is hidden again, so a later call can undo an earlier
                // warning.
                if (falsewallcheck)
                {
                    labelControlFailNote.Visible = true;
                }
                else { 
                  labelControlFailNote.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region Failed Walls
        /// <summary>
        /// Passes the chosen index to the failed-walls drawing control as its current floor. An
        /// index of -1 (no selection) is ignored, so CurFloor keeps its last value.
        /// </summary>
        private void comboBoxEditFailedFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditFailedFloor.SelectedIndex;
                if (cur > -1)
                {
                    failedWallsPaintControl1.CurFloor = cur;
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region Eq
        #region normalforce

        /// <summary>
        /// Rebuilds dataSetEq table 0 with the foot normal-force check of the supporting masonry
        /// walls on the chosen floor. The combo index is used directly as the index into b.floors,
        /// so the combo items must follow the floor order. Each row holds the wall label,
        /// MaxNormalForceFoot from resist_EQ, NormalForceFoot from stress_EQ and the acting value
        /// divided by the resistance; for example 120 over 150 gives 0.8.
        /// </summary>
        private void comboBoxEditNormalForce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditNormalForce.SelectedIndex;
                if (cur > -1)
                {
                    // BeginUpdate and EndUpdate bracket the clear and the refill, so the tree list
                    // redraws once instead of once per row.
                    treeListNormalForce.BeginUpdate();
                    // Clearing first drops the rows of the previously selected floor before the
                    // new floor's walls are added.
                    dataSetEq.Tables[0].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            // The last column is acting value over resistance, so a value above 1
                            // means the acting force exceeds the resistance, and the style handler
                            // turns that cell red.
                            dataSetEq.Tables[0].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.MaxNormalForceFoot, calcWall.stress_EQ.NormalForceFoot, (calcWall.stress_EQ.NormalForceFoot / calcWall.resist_EQ.MaxNormalForceFoot));
                        }
                    }
                    treeListNormalForce.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Colors only the quotient column colN_Rd_N_Ed: values from 0 to 1 inclusive are green,
        /// and anything else is red; for example 1.0 is green and 1.01 is red. Negative values are
        /// red, and a NaN value fails both comparisons and is red as well. The cell is cast to
        /// double, so a cell holding another type throws and keeps its default appearance.
        /// </summary>
        private void treeListNormalForce_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colN_Rd_N_Ed)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion normalforce

        #region shearforce

        #region shearforceBottom

        /// <summary>
        /// Same rebuild as the foot normal-force handler, but for dataSetEq table 1 and the foot
        /// shear force. It places MaxShearForceFoot from resist_EQ next to ShearForceFoot from
        /// stress_EQ, with ShearForceFoot divided by MaxShearForceFoot as the checked column.
        /// </summary>
        private void comboBoxEditShearForceBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditShearForceBottom.SelectedIndex;
                if (cur > -1)
                {
                    treeListShearForceBottom.BeginUpdate();
                    dataSetEq.Tables[1].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetEq.Tables[1].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.MaxShearForceFoot, calcWall.stress_EQ.ShearForceFoot, (calcWall.stress_EQ.ShearForceFoot / calcWall.resist_EQ.MaxShearForceFoot));
                        }
                    }
                    treeListShearForceBottom.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Paints the colV_Ed_V_Rd quotient cell by the same rule: 0 to 1 inclusive is green, and
        /// everything else is red.
        /// </summary>
        private void treeListShearForceBottom_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        
        #endregion shearforceBottom

        #region shearforceMiddle
        /// <summary>
        /// Same green and red rule for colV_Ed_V_Rd1 in the middle shear-force table.
        /// </summary>
        private void treeListShearForceMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd1)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Fills dataSetEq table 2 with MaxShearForceMiddle, ShearForceMiddle and their quotient.
        /// Unlike its neighbours, this handler rethrows any exception, so a failure here reaches
        /// the code that raised the SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditShearForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditShearForceMiddle.SelectedIndex;
                if (cur > -1)
                {
                    treeListShearForceMiddle.BeginUpdate();
                    dataSetEq.Tables[2].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetEq.Tables[2].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.MaxShearForceMiddle, calcWall.stress_EQ.ShearForceMiddle, (calcWall.stress_EQ.ShearForceMiddle / calcWall.resist_EQ.MaxShearForceMiddle));
                        }
                    }
                    treeListShearForceMiddle.EndUpdate();
                }
            }
            catch (Exception)
            { throw; }
        }

        #endregion shearforceMiddle

        #region lagerfugen

        /// <summary>
        /// Fills dataSetEq table 3 with the bed-joint check for a narrower set of walls than the
        /// other tables use. V_Rdlt_NA23_Middle from resist_EQ is the resistance and
        /// ShearForceMiddle from stress_EQ is the acting value.
        /// </summary>
        private void comboBoxEditLagerfugen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditLagerfugen.SelectedIndex;
                if (cur > -1)
                {
                    treeListLagerfugen.BeginUpdate();
                    dataSetEq.Tables[3].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry && !((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared && Convert.ToDouble(w.Material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(w.Material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]))
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetEq.Tables[3].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.V_Rdlt_NA23_Middle, calcWall.stress_EQ.ShearForceMiddle, (calcWall.stress_EQ.ShearForceMiddle / calcWall.resist_EQ.V_Rdlt_NA23_Middle));
                        }
                    }
                    treeListLagerfugen.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same green and red rule on colV_Ed_V_Rd2.
        /// </summary>
        private void treeListLagerfugen_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd2)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion lagerfugen
        #endregion shearforce

        #region eccentricity

        #region eccentricityBottom

        /// <summary>
        /// Fills dataSetEq table 4 with the foot edge-strain check. The columns are the wall label,
        /// excentricityFoot, Width divided by 1000 and then by 6, eps_D, eps_R, and eps_R divided
        /// by 0.0001. For a Width of 240 the third column is 0.24 / 6 = 0.04, and an eps_R of
        /// 0.00005 gives 0.5 in the last column.
        /// </summary>
        private void comboBoxEditRanddehnungBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditRanddehnungBottom.SelectedIndex;
                if (cur > -1)
                {
                    treeListRanddehnungBottom.BeginUpdate();
                    dataSetEq.Tables[4].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            // A wall whose eps_D is NaN gets no row at all, so this table can list
                            // fewer walls than the force tables for the same floor.
                            if (!double.IsNaN(calcWall.resist_EQ.eps_D))
                            {
                                dataSetEq.Tables[4].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.excentricityFoot, (w.Width / 1000.0) / 6.0, calcWall.resist_EQ.eps_D, calcWall.resist_EQ.eps_R, (calcWall.resist_EQ.eps_R / 0.0001));
                            }
                        }
                    }
                    treeListRanddehnungBottom.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        #endregion eccentricityBottom

        #region eccentricityMiddle

        /// <summary>
        /// Middle counterpart of the foot strain table, written to dataSetEq table 5. It uses
        /// excentricityMiddle, eps_D_middle and eps_R_middle, with the same Width / 1000 / 6 column
        /// and eps_R_middle scaled by 0.0001.
        /// </summary>
        private void comboBoxEditRanddehnungMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditRanddehnungMiddle.SelectedIndex;
                if (cur > -1)
                {
                    treeListRanddehnungMiddle.BeginUpdate();
                    dataSetEq.Tables[5].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            // A NaN in eps_D_middle skips the wall, just as a NaN eps_D does in
                            // the foot table.
                            if (!double.IsNaN(calcWall.resist_EQ.eps_D_middle))
                            {
                                dataSetEq.Tables[5].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.excentricityMiddle, (w.Width / 1000.0) / 6.0, calcWall.resist_EQ.eps_D_middle, calcWall.resist_EQ.eps_R_middle, (calcWall.resist_EQ.eps_R_middle / 0.0001));
                            }
                        }
                    }
                    treeListRanddehnungMiddle.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Colors coleps_r_eps_max, the scaled eps_R column. For example, eps_R 0.0001 scales to
        /// 1.0 and stays green, while 0.00012 scales to 1.2 and turns red.
        /// </summary>
        private void treeListRanddehnungBottom_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.coleps_r_eps_max)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same rule for coleps_r_eps_max1 in the middle strain table.
        /// </summary>
        private void treeListRanddehnungMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.coleps_r_eps_max1)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion eccentricityMiddle

        #endregion eccentricity
        /// <summary>
        /// Fills dataSetEq table 6 with the middle normal-force check: MaxNormalForceMiddle from
        /// resist_EQ, NormalForceMiddle from stress_EQ and their quotient.
        /// </summary>
        private void comboBoxEditNormalForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditNormalForceMiddle.SelectedIndex;
                if (cur > -1)
                {
                    treeListNormalForceMiddle.BeginUpdate();
                    dataSetEq.Tables[6].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetEq.Tables[6].Rows.Add("Wand " + w.NameText, calcWall.resist_EQ.MaxNormalForceMiddle, calcWall.stress_EQ.NormalForceMiddle, (calcWall.stress_EQ.NormalForceMiddle / calcWall.resist_EQ.MaxNormalForceMiddle));
                        }
                    }
                    treeListNormalForceMiddle.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Green and red rule on treeListColumnN_Rd_N_Ed_middle, with 0 and 1 both counted as
        /// green.
        /// </summary>
        private void treeListNormalForceMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_middle)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion Eq

        #region Normal

        #region wind
        #region normalforce

        /// <summary>
        /// Counterpart of the foot normal-force table for dataSetWind table 0. The resistance and
        /// acting value come from calcWall.lcnf.Resistances and calcWall.lcnf.RatedVals instead of
        /// resist_EQ and stress_EQ; the row layout and the quotient stay the same.
        /// </summary>
        private void comboBoxEditNormalForceWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditNormalForceWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListNormalForceWind.BeginUpdate();
                    dataSetWind.Tables[0].Clear();

                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetWind.Tables[0].Rows.Add("Wand " + w.NameText, calcWall.lcnf.Resistances.MaxNormalForceFoot, calcWall.lcnf.RatedVals.NormalForceFoot, (calcWall.lcnf.RatedVals.NormalForceFoot / calcWall.lcnf.Resistances.MaxNormalForceFoot));
                        }
                    }
                    treeListNormalForceWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Fills dataSetWind table 6 from lcnfm: MaxNormalForceMiddle against NormalForceMiddle,
        /// plus their quotient, for supporting masonry walls of the chosen floor.
        /// </summary>
        private void comboBoxEditNormalForceMiddleWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditNormalForceMiddleWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListNormalForceMiddleWind.BeginUpdate();
                    dataSetWind.Tables[6].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetWind.Tables[6].Rows.Add("Wand " + w.NameText, calcWall.lcnfm.Resistances.MaxNormalForceMiddle, calcWall.lcnfm.RatedVals.NormalForceMiddle, (calcWall.lcnfm.RatedVals.NormalForceMiddle / calcWall.lcnfm.Resistances.MaxNormalForceMiddle));
                        }
                    }
                    treeListNormalForceMiddleWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }
        #endregion normalforce
        #region shearforce

        #region shearforceBottom

        /// <summary>
        /// Fills dataSetWind table 1 from lcsf: MaxShearForceFoot against ShearForceFoot, plus
        /// their quotient.
        /// </summary>
        private void comboBoxEditShearForceBottomWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditShearForceBottomWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListShearForceBottomWind.BeginUpdate();
                    dataSetWind.Tables[1].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            dataSetWind.Tables[1].Rows.Add("Wand " + w.NameText, calcWall.lcsf.Resistances.MaxShearForceFoot, calcWall.lcsf.RatedVals.ShearForceFoot, (calcWall.lcsf.RatedVals.ShearForceFoot / calcWall.lcsf.Resistances.MaxShearForceFoot));
                        }
                    }
                    treeListShearForceBottomWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        #endregion shearforceBottom

        #endregion shearforce

        #region eccentricity

        #region eccentricityBottom

        /// <summary>
        /// Fills dataSetWind table 4 with the foot strain values from lces.Resistances, skipping
        /// walls whose eps_D is NaN.
        /// </summary>
        private void comboBoxEditRanddehnungBottomWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditRanddehnungBottomWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListRanddehnungBottomWind.BeginUpdate();
                    dataSetWind.Tables[4].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(calcWall.lces.Resistances.eps_D))
                            {
                                // The third column here is the wall's Length divided by 100 and
                                // then by 6; for example, a Length of 600 gives 1.0. The last
                                // column is eps_R divided by 0.0001, as in the other strain
                                // tables.
                                dataSetWind.Tables[4].Rows.Add("Wand " + w.NameText, calcWall.lces.Resistances.excentricityFoot, (w.Length / 100.0) / 6.0, calcWall.lces.Resistances.eps_D, calcWall.lces.Resistances.eps_R, (calcWall.lces.Resistances.eps_R / 0.0001));
                            }
                        }
                    }
                    treeListRanddehnungBottomWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        #endregion eccentricityBottom

        #region eccentricityMiddle

        /// <summary>
        /// Fills dataSetWind table 5 from lcesm.Resistances with the middle eccentricity and
        /// strains; a NaN eps_D_middle skips the wall.
        /// </summary>
        private void comboBoxEditRanddehnungMiddleWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditRanddehnungMiddleWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListRanddehnungMiddleWind.BeginUpdate();
                    dataSetWind.Tables[5].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(calcWall.lcesm.Resistances.eps_D_middle))
                            {
                                // Length / 100 / 6 again, and eps_R_middle divided by 0.0001 for
                                // the colored column; for example, 0.00003 gives 0.3.
                                dataSetWind.Tables[5].Rows.Add("Wand " + w.NameText, calcWall.lcesm.Resistances.excentricityMiddle, (w.Length / 100.0) / 6.0, calcWall.lcesm.Resistances.eps_D_middle, calcWall.lcesm.Resistances.eps_R_middle, (calcWall.lcesm.Resistances.eps_R_middle / 0.0001));
                            }
                        }
                    }
                    treeListRanddehnungMiddleWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }

        #endregion eccentricityMiddle

        #endregion eccentricity

        #region lagerfuge
        /// <summary>
        /// Fills dataSetWind table 3 from lcfuge with V_Rdlt_NA23_Middle against ShearForceMiddle
        /// and their quotient. Unlike the other tables, walls are selected by the per-wall
        /// fugeEvidence flag rather than by the material checks.
        /// </summary>
        private void comboBoxEditFugenversagenWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int cur = comboBoxEditFugenversagenWind.SelectedIndex;
                if (cur > -1)
                {
                    treeListFugenversagenWind.BeginUpdate();
                    dataSetWind.Tables[3].Clear();
                    foreach (Wall w in b.floors[cur].walls)
                    {
                        if (w.IsSupporting)
                        {
                            DIN_EN_CompSpecifics_Wall calcWall = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (calcWall.fugeEvidence)
                            {
                                dataSetWind.Tables[3].Rows.Add("Wand " + w.NameText, calcWall.lcfuge.Resistances.V_Rdlt_NA23_Middle, calcWall.lcfuge.RatedVals.ShearForceMiddle, (calcWall.lcfuge.RatedVals.ShearForceMiddle / calcWall.lcfuge.Resistances.V_Rdlt_NA23_Middle));
                            }
                        }
                    }
                    treeListFugenversagenWind.EndUpdate();
                }
            }
            catch (Exception)
            { }
        }
        #endregion
        /// <summary>
        /// Green for 0 to 1 inclusive and red otherwise on treeListColumnN_Rd_N_Ed_Wind.
        /// </summary>
        private void treeListNormalForceWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same rule on treeListColumnN_Rd_N_Ed_Middle_Wind.
        /// </summary>
        private void treeListNormalForceMiddleWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_Middle_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Same rule on treeListColumnV_Ed_V_Rd_Wind.
        /// </summary>
        private void treeListShearForceBottomWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnV_Ed_V_Rd_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Same rule on treeListColumnRanddehnungWind, the scaled eps_R column of the foot strain
        /// table.
        /// </summary>
        private void treeListRanddehnungBottomWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnRanddehnungWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same rule on treeListColumnRanddehnungMiddleWind.
        /// </summary>
        private void treeListRanddehnungMiddleWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnRanddehnungMiddleWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Same rule on treeListColumnLagerfugenWind, so a joint quotient of exactly 1 stays green.
        /// </summary>
        private void treeListFugenversagenWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnLagerfugenWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1)
                    {
                        e.Appearance.BackColor = Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception)
            { }
        }
        #endregion wind
        #endregion normal

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
