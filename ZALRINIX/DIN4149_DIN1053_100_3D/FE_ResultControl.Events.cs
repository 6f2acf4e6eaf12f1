/*
 * Handles the lifecycle and UI events of the FE result view: it starts, stops and fits the two 3D
 * viewers eigenformViewer1 and verformViewer1, fills combo-box lists, redraws the slab and wall
 * dimensioning drawings, colours and filters the tree-list results, and collects the failed walls
 * for the summary drawing. Most selection handlers end in InitDimensioningSlabControl or
 * InitDimensioningWallControl, which draw only when every combo box they read has a selection.
 * ParentTabChanged and xtraTabControlResults_SelectedPageChanged call
 * xtraTabControl3DResults_SelectedPageChanged with null arguments to re-apply the viewer state for
 * the current inner tab. The shared flags eigeformShown and verformShown make each viewer fit
 * itself only the first time its tab is shown. Most handlers wrap their body in an empty catch, so
 * a failure leaves the UI as it was.
 */
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class FE_ResultControl : BaseResultControl
    {
        /// <summary>
        /// Stops both animations before disposing the inner controls of the two viewers. An
        /// exception from any of these steps is swallowed, and the later steps are then skipped.
        /// </summary>
        public override void FormClosed()
        {
            base.FormClosed();
            try
            {
                eigenformViewer1.StopAnimation();
                verformViewer1.StopAnimation();

                eigenformViewer1.baseEigenformControl1.Dispose();
                verformViewer1.baseVerformControl1.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fits both viewers to their content once the form is shown. Errors are ignored.
        /// </summary>
        public override void FormShown()
        {
            base.FormShown();
            try
            {
                eigenformViewer1.Fit();
                verformViewer1.Fit();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// On every parent tab change both viewers are made inactive and their animations stopped.
        /// Only for index 0 is the inner 3D tab handler replayed. That handler reads
        /// SelectedTabPage itself and ignores its arguments, so the null arguments are harmless,
        /// and the viewer on the selected inner page is reactivated.
        /// </summary>
        public override void ParentTabChanged(int index)
        {
            base.ParentTabChanged(index);
            try
            {
                verformViewer1.SetInactive();
                eigenformViewer1.SetInactive();
                eigenformViewer1.StopAnimation();
                verformViewer1.StopAnimation();
                if (index == 0)
                {
                    xtraTabControl3DResults_SelectedPageChanged(null, null);
                }
            }
            catch (Exception)
            {
            }
        }
        private void comboBoxEditSummaryFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillSummaryFailWalls();
        }

        /// <summary>
        /// Builds the list of wall indices on the selected floor that fail any check. It makes two
        /// passes over the same wall indices and hands the result to
        /// failedWallsPaintControlSummary.
        /// </summary>
        private void FillSummaryFailWalls()
        {
            try
            {
                // Both the floor and the combination selection are needed. Without them, nothing
                // is recalculated and the summary drawing keeps its previous state.
                if (this.comboBoxEditSummaryFloor.SelectedIndex > -1 && this.comboBoxEditsrssComb.SelectedIndex > -1)
                {
                    int floor = this.comboBoxEditSummaryFloor.SelectedIndex;
                    List<int> FailedWalls = new List<int>();
                    // The wall count comes from force set 10 for this floor. The same wall index i
                    // is then used to index every other force set, both the earthquake sets and
                    // the wind sets.
                    for (int i = 0; i < this.building.me.buildingForces[10].floorForces[floor].wallForces.Count; i++)
                    {
                        List<int> erdbebenFail = new List<int>();
                        int iMin = 0, iMax = 0;
                        // Chooses the inclusive range of force sets to check from the combination
                        // combo. If the index is not 0, 1 or 2, iMin and iMax both stay 0, so only
                        // set 0 is checked.
                        if (comboBoxEditsrssComb.SelectedIndex == 0)
                        {
                            iMin = 18;
                            iMax = 25;
                        }
                        else if (comboBoxEditsrssComb.SelectedIndex == 1)
                        {
                            iMin = 26;
                            iMax = 29;
                        }
                        else if (comboBoxEditsrssComb.SelectedIndex == 2)
                        {
                            iMin = 30;
                            iMax = 33;
                        }
                        // For example, selection 1 checks sets 26 to 29, and failures are recorded
                        // as 1 to 4, because j - iMin + 1 numbers the sets from 1 within the
                        // range.
                        for (int j = iMin; j <= iMax; j++)
                        {
                            LoadCase lc = (LoadCase)((MeshEvidence.WallForces)this.building.me.buildingForces[j].floorForces[floor].wallForces[i]).loadCase;
                            // A set fails when the foot normal or foot shear resistance is NaN or
                            // smaller than its rated value. The middle normal-force check counts
                            // only when isLicensedMaterial returns false for this wall and floor,
                            // because the && binds only to the parenthesised middle group.
                            if (double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot ||
                                double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot ||
                                ((double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                && !this.isLicensedMaterial(i, floor)))
                            {
                                erdbebenFail.Add(j - iMin + 1);
                            }
                        }
                        // A single failing set is enough to mark the wall as failed. Only the
                        // count of erdbebenFail is used afterwards, not the set numbers it holds.
                        if (erdbebenFail.Count > 0)
                        {
                            FailedWalls.Add(i);
                        }
                    }
                    // The second pass adds walls that fail in windBuildingForces.
                    for (int i = 0; i < this.building.me.buildingForces[10].floorForces[floor].wallForces.Count; i++)
                    {
                        List<int> charFail = new List<int>();
                        // Every wind set except the last 12 is checked with the same three
                        // criteria as the first pass.
                        for (int j = 0; j < this.building.me.windBuildingForces.Count - 12; j++)
                        {
                            LoadCase lc = (LoadCase)((MeshEvidence.WallForces)this.building.me.windBuildingForces[j].floorForces[floor].wallForces[i]).loadCase;
                            if (double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot ||
                                double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot ||
                                ((double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                && !this.isLicensedMaterial(i, floor)))
                            {
                                charFail.Add(j + 1);
                            }
                        }
                        // Sets from index 192 to the end use a separate strain test. It applies
                        // only where eps_D is a number, and the set fails when eps_R exceeds
                        // 0.0001 or is NaN. For example, eps_R = 0.0002 fails, while 0.00005
                        // passes.
                        for (int j = 192; j < this.building.me.windBuildingForces.Count; j++)
                        {
                            LoadCase lc = (LoadCase)((MeshEvidence.WallForces)this.building.me.windBuildingForces[j].floorForces[floor].wallForces[i]).loadCase;
                            if (!double.IsNaN(lc.Resistances.eps_D))
                            {
                                if (lc.Resistances.eps_R > 0.0001 || double.IsNaN(lc.Resistances.eps_R))
                                {
                                    // A set that already failed the force checks is not listed
                                    // twice.
                                    if (!charFail.Contains(j + 1))
                                    {
                                        charFail.Add(j + 1);
                                    }
                                }
                            }
                        }
                        if (charFail.Count > 0)
                        {
                            // A wall that failed in the first pass is not added again, so each
                            // index appears at most once. The list is not sorted: the first pass
                            // adds indices in ascending order, and the second pass appends new
                            // ones after them.
                            if (!FailedWalls.Contains(i))
                            {
                                FailedWalls.Add(i);
                            }
                        }
                    }
                    this.failedWallsPaintControlSummary.CalcFailedEqWalls(this.building, floor, FailedWalls);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads all five slab combos. The order of the arguments passed to InitFloor differs from
        /// the order they are read in: floor, load case, result type, direction, type. A missing
        /// selection (-1) in any combo skips the redraw.
        /// </summary>
        private void InitDimensioningSlabControl()
        {
            try
            {
                int floor = this.comboBoxEditDimensioningSlabFloor.SelectedIndex;
                int vecno = this.comboBoxEditDimensioningSlabDirection.SelectedIndex;
                int type = this.comboBoxEditDimensioningSlabType.SelectedIndex;
                int resulttype = this.comboBoxEditDimensioningSlabResultType.SelectedIndex;
                int k = this.comboBoxEditDimensioningSlabLoadcase.SelectedIndex;
                if (floor > -1 && vecno > -1 && type > -1 && resulttype > -1 && k > -1)
                {
                    this.dimensioningPaintControlSlab.InitFloor(floor, k, resulttype, vecno, type);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This handler and the three that follow only trigger a redraw with the current
        /// selections.
        /// </summary>
        private void comboBoxEditdimensioningIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningSlabControl();
        }

        private void comboBoxEditdimensioningType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningSlabControl();
        }

        private void comboBoxEditDimensioningFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningSlabControl();
        }

        private void comboBoxEditDimensioningLoadcase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningSlabControl();
        }

        /// <summary>
        /// Draws the wall dimensioning only when the selected wall's material is
        /// MaterialWallConcreteArbitrary, and otherwise hides the drawing. If any of the five
        /// selections is missing, the visibility is left as it was. The material is looked up in
        /// building.floors, while the wall list is filled from building.pm.preparedBuilding.floors.
        /// </summary>
        private void InitDimensioningWallControl()
        {
            try
            {
                int floor = comboBoxEditDimensioningWallFloor.SelectedIndex;
                int wall = comboBoxEditDimensioningWallWall.SelectedIndex;
                int resulttype = comboBoxEditDimensioningWallResultType.SelectedIndex;
                int k = comboBoxEditDimensioningWallLoadcase.SelectedIndex;
                int vecno = comboBoxEditDimensioningWallDirection.SelectedIndex;
                if (floor > -1 && wall > -1 && resulttype > -1 && k > -1 && vecno>-1)
                {
                    if (this.building.floors[floor].walls[wall].Material is MaterialWallConcreteArbitrary)
                    {
                        this.dimensioningPaintControlWall.InitWall(floor, wall, k, resulttype, vecno);
                        this.dimensioningPaintControlWall.Visible = true;
                    }
                    else
                    {
                        this.dimensioningPaintControlWall.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refills the wall list with the numbers 1 to nrwalls for the chosen floor; for example, 3
        /// walls give "1", "2" and "3". No wall is selected here, so the following redraw happens
        /// only if the wall combo still reports a selection.
        /// </summary>
        private void comboBoxEditDimensioningWallFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int floor = comboBoxEditDimensioningWallFloor.SelectedIndex;
            if (floor > -1)
            {
                this.comboBoxEditDimensioningWallWall.Properties.Items.Clear();
                for (int i = 0; i < this.building.pm.preparedBuilding.floors[floor].nrwalls; i++)
                {
                    this.comboBoxEditDimensioningWallWall.Properties.Items.Add((i + 1).ToString());
                }
                this.InitDimensioningWallControl();
            }
        }

        private void comboBoxEditDimensioningWallWall_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningWallControl();
        }

        /// <summary>
        /// Rebuilds the wall load-case list from the result type. Type 0 lists
        /// maxDimensioningResults[4], type 1 lists entries 0 to 2, type 2 lists entry 3, and type 3
        /// lists linearDimensioningResults 0 to 7. The first entry is then selected and the drawing
        /// refreshed.
        /// </summary>
        private void comboBoxEditDimensioningWallResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int type = this.comboBoxEditDimensioningWallResultType.SelectedIndex;
                if (type > -1)
                {
                    this.comboBoxEditDimensioningWallLoadcase.Properties.Items.Clear();
                    if (type == 0)
                    {
                        this.comboBoxEditDimensioningWallLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[4].desc);
                    }
                    else if (type == 1)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            this.comboBoxEditDimensioningWallLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[i].desc);
                        }
                    }
                    else if (type == 2)
                    {
                        this.comboBoxEditDimensioningWallLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[3].desc);
                    }
                    else if (type == 3)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            this.comboBoxEditDimensioningWallLoadcase.Properties.Items.Add(this.building.me.linearDimensioningResults[i].desc);
                        }
                    }
                    this.comboBoxEditDimensioningWallLoadcase.SelectedIndex = 0;
                }
                // This call runs even when no result type is selected, and
                // InitDimensioningWallControl then does nothing.
                this.InitDimensioningWallControl();
            }
            catch (Exception)
            {
            }
        }

        private void comboBoxEditDimensioningWallLoadcase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningWallControl();
        }

        private void comboBoxEditDimensioningWallDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitDimensioningWallControl();
        }

        /// <summary>
        /// Uses the same result-type mapping as the wall version, but for the slab combos. Unlike
        /// the wall version, it does not call InitDimensioningSlabControl itself after selecting
        /// the first entry.
        /// </summary>
        private void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int type = this.comboBoxEditDimensioningSlabResultType.SelectedIndex;
                if (type > -1)
                {
                    this.comboBoxEditDimensioningSlabLoadcase.Properties.Items.Clear();
                    if (type == 0)
                    {
                        this.comboBoxEditDimensioningSlabLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[4].desc);
                    }
                    else if (type == 1)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            this.comboBoxEditDimensioningSlabLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[i].desc);
                        }
                    }
                    else if (type == 2)
                    {
                        this.comboBoxEditDimensioningSlabLoadcase.Properties.Items.Add(this.building.me.maxDimensioningResults[3].desc);
                    }
                    else if (type == 3)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            this.comboBoxEditDimensioningSlabLoadcase.Properties.Items.Add(this.building.me.linearDimensioningResults[i].desc);
                        }
                    }
                    this.comboBoxEditDimensioningSlabLoadcase.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Hides nodes whose Id is above 191, so only Ids 0 to 191 stay visible. Setting Handled
        /// keeps the tree list's default filtering from overriding this choice.
        /// </summary>
        private void treeListWindWallRes_FilterNode(object sender, FilterNodeEventArgs e)
        {
            try
            {
                if (e.Node.Id > 191)
                {
                    e.Node.Visible = false;
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the same Id limit as treeListWindWallRes_FilterNode, this time to the
        /// middle-section table.
        /// </summary>
        private void treeListWindWallResMiddle_FilterNode(object sender, FilterNodeEventArgs e)
        {
            try
            {
                if (e.Node.Id > 191)
                {
                    e.Node.Visible = false;
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colours the treeListColumnN3Wind cell green when its value lies in the closed range 0 to
        /// 1, and red otherwise. For example, 0.85 is green, while 1.2 and -0.1 are red. A cell
        /// whose value is not a double makes the cast throw, and the cell keeps its default style.
        /// </summary>
        private void treeListWindWallResMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN3Wind)
                {
                    if ((double)e.Node[e.Column] >= 0 && (double)e.Node[e.Column] <= 1)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This filter is the complement of the other two: nodes with Id below 192 are hidden. That
        /// matches the range from 192 on that FillSummaryFailWalls checks with the strain test.
        /// </summary>
        private void treeListWindWallResEdgeStrain_FilterNode(object sender, FilterNodeEventArgs e)
        {
            try
            {
                if (e.Node.Id < 192)
                {
                    e.Node.Visible = false;
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Red appears only when the treeListColumnEdgeStrainNeeded cell is true and the success
        /// cell is false. A cell that is either successful or not needed is green.
        /// </summary>
        private void treeListWindWallResEdgeStrain_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnEdgeStrainSuccess)
                {
                    if ((bool)e.Node[e.Column] || !(bool)e.Node[this.treeListColumnEdgeStrainNeeded])
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same 0 to 1 green/red rule as the wind table, applied to treeListColumnN3Eq.
        /// </summary>
        private void treeList2_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN3Eq)
                {
                    if ((double)e.Node[e.Column] >= 0 && (double)e.Node[e.Column] <= 1)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a modal dialog showing the mesh of floor 0 only. Unlike the other handlers, it has
        /// no try/catch.
        /// </summary>
        private void simpleButtonShowMesh_Click(object sender, EventArgs e)
        {
            MeshPaintForm meshPaintForm = new MeshPaintForm(building.pm.preparedBuilding.floors[0], building.gm);
            meshPaintForm.ShowDialog();
        }

        /// <summary>
        /// Stops both animations when the control is disabled. Enabling the control again does not
        /// restart them.
        /// </summary>
        private void FE_ResultControl_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.Enabled)
                {
                    eigenformViewer1.StopAnimation();
                    verformViewer1.StopAnimation();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Activates the viewer on the selected inner tab, stops the other viewer's animation and
        /// deactivates it. Each viewer is fitted only the first time its tab is shown, tracked by
        /// its flag. The frequencies tab deactivates both viewers, and any other page leaves their
        /// state unchanged.
        /// </summary>
        private void xtraTabControl3DResults_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (this.xtraTabControl3DResults.SelectedTabPage == this.xtraTabPageEigenmodes)
                {
                    verformViewer1.SetInactive();
                    verformViewer1.StopAnimation();
                    eigenformViewer1.SetActive();
                    if (!eigeformShown)
                    {
                        eigeformShown = true;
                        eigenformViewer1.Fit();
                    }
                }
                else if (this.xtraTabControl3DResults.SelectedTabPage == this.xtraTabPageVerform)
                {
                    eigenformViewer1.SetInactive();
                    eigenformViewer1.StopAnimation();
                    verformViewer1.SetActive();
                    if (!verformShown)
                    {
                        verformShown = true;
                        verformViewer1.Fit();
                    }
                }
                else if (xtraTabControl3DResults.SelectedTabPage == this.xtraTabPageFeFrequencies)
                {
                    this.verformViewer1.SetInactive();
                    this.eigenformViewer1.SetInactive();
                    eigenformViewer1.StopAnimation();
                    verformViewer1.StopAnimation();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switching to the 3D results page re-applies the state for the current inner tab.
        /// Switching to any other page stops both animations but leaves the viewers' active state
        /// as it was.
        /// </summary>
        private void xtraTabControlResults_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (this.xtraTabControlResults.SelectedTabPage == this.xtraTabPage3Dresults)
                {
                    this.xtraTabControl3DResults_SelectedPageChanged(null, null);
                }
                else
                {
                    eigenformViewer1.StopAnimation();
                    verformViewer1.StopAnimation();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer-created components when they exist, then lets the base class
        /// dispose the rest.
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
