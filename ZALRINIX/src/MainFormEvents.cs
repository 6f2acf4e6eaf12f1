/*
 * Event handlers on the main form for the wall "supporting" checkbox and for the joists of the
 * current floor. Joists are added from four coordinate inputs, taken as absolute or as offsets
 * from a reference point, to one floor or to all floors. Selected joists can be deleted, with the
 * rest renumbered, and the joist material list can be edited or a material assigned to the
 * selection. The joist tree is kept in step with building.floors[curFloor].joists: a root node's
 * index is used as the joist's index in that list. Handlers that change data call Save_undo first
 * and set needSave, and each wraps its work in a catch that shows the exception message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using reportGeneration;
using System.Drawing;
using DevExpress.Utils;
using System.Drawing.Printing;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    public partial class MainForm : XtraForm
    {
        #region Wall Event Handlers

        #region Event Handlers
        /// <summary>
        /// Copies the checkbox state onto every selected wall. Nothing changes while the tree is
        /// being filled internally (internalWallTreeUpdate), when no wall is selected, or while the
        /// box shows Indeterminate, the state used for a mixed selection. This keeps the act of
        /// merely displaying a state from overwriting the walls.
        /// </summary>
        private void checkIsSupporting_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (!internalWallTreeUpdate && SelectedWallIds.Count > 0 && checkIsSupporting.CheckState != CheckState.Indeterminate)
                {
                    // The snapshot is taken before any flag changes, so undo restores the previous
                    // values.
                    Save_undo();

                    foreach (Wall w in SelectedWalls)
                        w.IsSupportingByUser = checkIsSupporting.Checked;

                    needSave = true;
                }
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Only a change from a set bool to null is rewritten to false. A change away from null
        /// passes through untouched.
        /// </summary>
        private void checkIsSupporting_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Prevent the user from selecting the Unknown state, 
            // if the AllowGrayed option is disabled.
            if (!_allowIsSupportingGrayed && e.OldValue is bool && e.NewValue == null)
                e.NewValue = false;
        }
        #endregion

        #endregion


        #region Joist Event Handlers

        #region Private Functions

        /// <summary>
        /// Appends a root row with the joist label and empty coordinate cells, then two child rows
        /// holding start and end X/Y in columns 1 and 2. The root is appended last, so its index
        /// lines up with a joist appended to the end of the floor's list. The root is returned so
        /// the caller can select it.
        /// </summary>
        private TreeListNode addJoistToJoistTree(Joist w)
        {
            TreeListNode root = joistTree.AppendNode(new object[] { string.Format(Text_Common.FormatString_Joist_with_number, w.NameText), null, null }, null);
            joistTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Startpunkt, w.X1, w.Y1 }, root);
            joistTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Endpunkt, w.X2, w.Y2 }, root);
            return root;
        }

        /// <summary>
        /// If any coordinate is negative and the user agrees, the whole floor plan is shifted by
        /// the amount that brings the smallest X and Y up to zero. Example: X1=-2.5, X2=3, Y1=1,
        /// Y2=4 gives moveX=2.5 and moveY=0. If the user answers No, nothing moves and the later
        /// validation rejects the joist.
        /// </summary>
        private void treatNegativeJoistCoords(Joist w, bool isJoistNew)
        {
            if (w.X1 < 0 || w.X2 < 0 || w.Y1 < 0 || w.Y2 < 0)
            {
                if (DialogResult.Yes == XtraMessageBox.Show(Text_MINEA_Main.MF_Question_negative_Unterzugkoordinaten, Text_MINEA_Main.MF_QuestHeader_negative_Unterzugkoordinaten, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    double minX = Math.Min(w.X1, w.X2);
                    double moveX;
                    if (minX < 0)
                        moveX = Math.Abs(minX);
                    else
                        moveX = 0;

                    double minY = Math.Min(w.Y1, w.Y2);
                    double moveY;
                    if (minY < 0)
                        moveY = Math.Abs(minY);
                    else
                        moveY = 0;

                    building.moveFloorPlan(moveX, moveY);

                    // The joist itself is shifted here only when isJoistNew is true. In this file,
                    // the call for a joist already in the floor's list passes false.
                    if (isJoistNew)
                    {
                        w.X1 += moveX;
                        w.Y1 += moveY;
                        w.X2 += moveX;
                        w.Y2 += moveY;
                    }

                    updateAllTabTrees();
                }
            }
        }

        /// <summary>
        /// Runs both checks independently, so a joist that is negative and also has zero length
        /// gets both messages, one per line. The result is false if either check fails.
        /// </summary>
        private bool validateJoist(Joist j, Floor floor, out string errorMessage)
        {
            bool result = true;
            StringBuilder sb = new StringBuilder();

            j.calcLine();

            if (j.X1 < 0 || j.X2 < 0 || j.Y1 < 0 || j.Y2 < 0)
            {
                result = false;
                sb.AppendLine(Text_MINEA_Main.MF_validateJoistMsg_Koordinaten_positiv);
            }

            // Uses exact equality. Because newJoist_Click rounds to one decimal first, inputs such
            // as 1.04 and 0.96 both become 1.0 and are rejected as zero length.
            if (j.X1 == j.X2 && j.Y1 == j.Y2)
            {
                result = false;
                sb.AppendLine(Text_MINEA_Main.MF_validateJoistMsg_Laenge_Null);
            }

            errorMessage = sb.ToString();
            return result;
        }
        #endregion // Private Functions


        #region Event-Handler

        /// <summary>
        /// Does nothing until all four coordinate inputs hold values. The new joist is numbered one
        /// past the floor's MaxJoistName.
        /// </summary>
        private void newJoist_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != newJoistX1.EditValue && null != newJoistY1.EditValue &&
                    null != newJoistX2.EditValue && null != newJoistY2.EditValue)
                {
                    Save_undo();
                    Joist newJoist = new Joist(building.floors[curFloor].MaxJoistName + 1);

                    // A missing material selection only produces a warning. The joist is still
                    // created, just without a material taken from the list.
                    if (listBoxJoistMaterial.SelectedIndex != -1)
                    {
                        newJoist.Material = (MaterialJoist)(listBoxJoistMaterial.SelectedItem);
                        newJoist.MaterialType = newJoist.Material.Id;
                    }
                    else
                        XtraMessageBox.Show(Text_MINEA_Main.MF_InfoMsg_kein_Unterzugtyp, Text_MINEA_Main.MF_InfoMsgHeader_kein_Unterzugtyp, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    if (null != radioGroupJoist.EditValue)
                        newJoist.IsScreed = (bool)radioGroupJoist.EditValue;

                    // In relative mode each input is an offset from the reference point. Example:
                    // reference (5,2) and inputs (0,0)-(3,0) give a joist from (5,2) to (8,2).
                    if (relCoordsJoists.Down)
                    {
                        newJoist.X1 = Convert.ToDouble(refPointJoistsX.EditValue) + Convert.ToDouble(newJoistX1.EditValue);
                        newJoist.Y1 = Convert.ToDouble(refPointJoistsY.EditValue) + Convert.ToDouble(newJoistY1.EditValue);
                        newJoist.X2 = Convert.ToDouble(refPointJoistsX.EditValue) + Convert.ToDouble(newJoistX2.EditValue);
                        newJoist.Y2 = Convert.ToDouble(refPointJoistsY.EditValue) + Convert.ToDouble(newJoistY2.EditValue);
                    }
                    else
                    {
                        newJoist.X1 = Convert.ToDouble(newJoistX1.EditValue);
                        newJoist.Y1 = Convert.ToDouble(newJoistY1.EditValue);
                        newJoist.X2 = Convert.ToDouble(newJoistX2.EditValue);
                        newJoist.Y2 = Convert.ToDouble(newJoistY2.EditValue);
                    }

                    // Coordinates are rounded to 0.1 before validation, so the zero-length check
                    // and the stored values both see the rounded numbers.
                    newJoist.X1 = Math.Round(newJoist.X1, 1);
                    newJoist.Y1 = Math.Round(newJoist.Y1, 1);
                    newJoist.X2 = Math.Round(newJoist.X2, 1);
                    newJoist.Y2 = Math.Round(newJoist.Y2, 1);

                    string errMsg;
                    // The joist is validated once before any floor is touched. On failure nothing
                    // is added and a combined error message is shown.
                    if (validateJoist(newJoist, building.floors[curFloor], out errMsg))
                    {
                        List<Floor> fList = new List<Floor>();

                        // All floors receive the joist only when the plan is not in single-floor
                        // mode and the all-floors option is checked. Otherwise only the current
                        // floor does.
                        if (!singleFloorPlanCheck.Checked && allFloorsJoistCheck.Checked)
                            fList.AddRange(building.floors);
                        else
                            fList.Add(building.floors[curFloor]);
                        bool warning = false;
                        StringBuilder warn = new StringBuilder();
                        warn.AppendLine(Text_MINEA_Main.MF_WarningPrefix_Unterzuege_nicht_hinzugefuegt_Stockwerke);
                        warn.AppendLine();
                        foreach (Floor f in fList)
                        {
                            string errMsgWall;
                            // Each floor gets its own new Joist object, named from that floor's
                            // own counter. This lets numbering differ between floors.
                            Joist joist4floor = new Joist(newJoist);
                            joist4floor.Name = f.MaxJoistName + 1;
                            // Each per-floor copy is validated again. Failures do not stop the
                            // loop; they are gathered with a 1-based floor number into a single
                            // warning.
                            if (validateJoist(joist4floor, f, out errMsgWall))
                            {
                                f.joists.Add(joist4floor);
                                f.MaxJoistName++;

                                // Extends the floor's extents and registers one use of the
                                // material type for each copy actually added.
                                f.maxX = Math.Max(Math.Max(newJoist.X1, newJoist.X2), f.maxX);
                                f.maxY = Math.Max(Math.Max(newJoist.Y1, newJoist.Y2), f.maxY);
                                if (newJoist.MaterialType != -1)
                                    Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.addMat, newJoist.MaterialType);
                            }
                            else
                            {
                                warning = true;
                                warn.AppendLine(string.Format(Text_Common.FormatString_Floor_with_number, building.floors.IndexOf(f) + 1));
                                warn.AppendLine(errMsgWall);
                            }
                        }

                        if (warning)
                            XtraMessageBox.Show(warn.ToString(), Text_MINEA_Main.MF_WarningHeader_Unterzuege_nicht_hinzugefuegt_Stockwerke, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // An empty tree means the delete button was disabled. It is enabled again
                        // now that a joist will appear.
                        if (0 == joistTree.Nodes.Count)
                            deleteJoist.Enabled = true;

                        joistTree.BeginUpdate();
                        // The tree row is built from newJoist, not from the per-floor copy, and
                        // shows the current floor only.
                        TreeListNode tln = addJoistToJoistTree(newJoist);
                        joistTree.EndUpdate();
                        joistTree.Selection.Clear();
                        joistTree.Selection.Add(tln);

                        // In automatic reference mode the next joist is chained on: the reference
                        // moves to this joist's end point and the offsets reset to zero. Example:
                        // after (5,2)-(8,2) the reference becomes (8,2).
                        if (relCoordsJoists.Down && refPointJoistsRadioAuto.Down)
                        {
                            refPointJoistsX.EditValue = newJoist.X2;
                            refPointJoistsY.EditValue = newJoist.Y2;
                            newJoistX1.EditValue = 0d;
                            newJoistY1.EditValue = 0d;
                            newJoistX2.EditValue = 0d;
                            newJoistY2.EditValue = 0d;
                        }

                        joistDlg.joistList.RefreshDataSource();
                        // Scrolls the list so its last row, the new joist, is visible.
                        joistDlg.joistList.TopVisibleNodeIndex = joistDlg.joistList.Nodes.Count - 1;
                        supDlg.Invalidate(true);
                        newJoistX1.Select();
                        panelDraw.Invalidate();

                        needSave = true;
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                        sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                        sb.AppendLine();
                        sb.AppendLine(errMsg);
                        sb.AppendLine();
                        sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Unterzug_nicht_zugefuegt);

                        XtraMessageBox.Show(sb.ToString(), Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Unterzug, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        newJoistX1.Select();
                    }
                }
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Takes a single undo snapshot for the whole batch. skipUndo stays true until the finally
        /// block so nothing run during the deletions records further snapshots. The loop count is
        /// fixed up front, and each pass removes the first selected node and SelectedJoistIds[0].
        /// </summary>
        private void deleteJoist_Click(object sender, EventArgs e)
        {
            try
            {
                Save_undo();
                skipUndo = true;
                int selCount = joistTree.Selection.Count;
                for (int i = 0; i < selCount; i++)
                {
                    int s = SelectedJoistIds[0];
                    Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.delMat, building.floors[curFloor].joists[s].MaterialType);
                    joistTree.BeginUpdate();
                    joistTree.DeleteNode(joistTree.Selection[0]);
                    joistTree.EndUpdate();
                    building.floors[curFloor].joists.RemoveAt(s);
                    if (0 == joistTree.Nodes.Count)
                        deleteJoist.Enabled = false;
                    // Remaining joists after s are renumbered to index+1 and their tree labels
                    // rewritten. Example: with five joists, deleting index 1 renames the former 3,
                    // 4, 5 to 2, 3, 4 and MaxJoistName drops to 4.
                    building.floors[curFloor].MaxJoistName--;

                    for (int j = s; j < joistTree.Nodes.Count; j++)
                    {
                        building.floors[curFloor].joists[j].Name = j + 1;
                        joistTree.Nodes[j].SetValue(0, string.Format(Text_Common.FormatString_Joist_with_number, building.floors[curFloor].joists[j].NameText));
                    }

                    // The extended-properties editor, if present, is told which index was removed
                    // and is given the updated selection.
                    if (xtraTabPageExtendedJoistProperties.Controls.Count > 0)
                        if (xtraTabPageExtendedJoistProperties.Controls[0] is NormJoistData_EditControl_Base osp)
                        {
                            osp.ReactToJoistDel(s);
                            osp.building = building;
                            osp.CurJoists = SelectedJoists;
                        }
                }

                // The list's scroll position is saved before the refresh and restored after it.
                int visTopNoLoopIndex = joistDlg.joistList.TopVisibleNodeIndex;
                joistDlg.joistList.RefreshDataSource();
                joistDlg.joistList.TopVisibleNodeIndex = visTopNoLoopIndex;
                supDlg.Invalidate(true);
                // Extents are recomputed because the removed joist may have defined the floor's
                // maximum.
                building.floors[curFloor].findMaxValues();
                panelDraw.Invalidate();

                needSave = true;
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { skipUndo = false; }
        }

        /// <summary>
        /// Opens the material editor with the current and standard joist lists. The undo snapshot
        /// is taken before the dialog and dropped again if the dialog is not confirmed with OK.
        /// </summary>
        private void editJoistMaterials_Click(object sender, EventArgs e)
        {
            SimpleMaterialsDialog sd = null;
            try
            {
                sd = new SimpleMaterialsDialog(
                    norm,
                    Basics.matLists.materialsJoist,
                    Basics.matListsStd.materialsJoist,
                    typeof(MaterialJoist),
                    listBoxJoistMaterial.SelectedIndex);

                Save_undo();
                if (DialogResult.OK == sd.ShowDialog())
                {
                    listBoxJoistMaterial.SelectedIndex = sd.SelectedMaterialIndex;

                    List<Joist> invalidWalls = new List<Joist>();
                    List<int> invalidWallsFloors = new List<int>();
                    // In single-floor mode only the first floor is scanned. A joist whose Material
                    // object is no longer in the list is relinked by Id, or marked invalid if no
                    // entry with that Id remains.
                    foreach (Floor f in building.floors)
                        if (!singleFloorPlanCheck.Checked || building.floors.IndexOf(f) == 0)
                            foreach (Joist w in f.joists)
                                if (-1 != w.MaterialType && !Basics.matLists.materialsJoist.Contains(w.Material))
                                {
                                    MaterialJoist newMat = null;
                                    foreach (MaterialJoist matjoist in Basics.matLists.materialsJoist)
                                        if (matjoist.Id == w.MaterialType)
                                            newMat = matjoist;
                                    if (null != newMat)
                                        w.Material = newMat;
                                    else
                                    {
                                        invalidWalls.Add(w);
                                        invalidWallsFloors.Add(building.floors.IndexOf(f) + 1);
                                    }
                                }

                    // Invalid joists lose their usage count and get type -1 and a null material
                    // before the warning lists them.
                    if (0 != invalidWalls.Count)
                    {
                        foreach (Joist sameWallSections in invalidWalls)
                        {
                            Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.delMat, sameWallSections.MaterialType);
                            sameWallSections.MaterialType = -1;
                            sameWallSections.Material = null;
                        }

                        StringBuilder msgWalls = new StringBuilder();
                        // The first n-2 entries use the comma format and the last two are joined
                        // by the "and" format. Example: with four invalid joists, entries 0 and 1
                        // get commas and entries 2 and 3 are joined. With exactly two, the loop
                        // runs zero times.
                        if (1 < invalidWalls.Count)
                        {
                            for (int i = 0; i < invalidWalls.Count - 2; i++)
                                msgWalls.AppendFormat(Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_wand_komma, invalidWalls[i].NameText, invalidWallsFloors[i]);

                            msgWalls.AppendFormat(Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_wand_und_wand,
                                invalidWalls[invalidWalls.Count - 2].NameText,
                                invalidWallsFloors[invalidWalls.Count - 2],
                                invalidWalls[invalidWalls.Count - 1].NameText,
                                invalidWallsFloors[invalidWalls.Count - 1]);

                            XtraMessageBox.Show(string.Format(Text_MINEA_Main.MF_delJoistTypeMsgFormat_Plural, msgWalls.ToString()), Text_MINEA_Main.MF_delJoistTypeMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            msgWalls.AppendFormat(Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_einzelne_wand, invalidWalls[0].NameText, invalidWallsFloors[0]);
                            XtraMessageBox.Show(string.Format(Text_MINEA_Main.MF_delJoistTypeMsgFormat_Singular, msgWalls.ToString()), Text_MINEA_Main.MF_delJoistTypeMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    WriteStdMatLists();
                    needSave = true;
                }
                else
                    RemoveLastUndo();


                // Runs whether or not OK was pressed. It points every joist's Material at the list
                // entry with the matching Id, so joists refer to the objects now in the list.
                foreach (Floor f in building.floors)
                    if (!singleFloorPlanCheck.Checked || building.floors.IndexOf(f) == 0)
                    {
                        foreach (Joist w in f.joists)
                            foreach (MaterialJoist matwand in Basics.matLists.materialsJoist)
                                if (matwand.Id == w.MaterialType)
                                    w.Material = matwand;
                    }

                // This dispose is for the normal path; the catch block disposes the dialog if an
                // exception occurs.
                sd.Dispose();

                listBoxJoistMaterial.Refresh();

                // Collects the distinct material types of the selected joists. A single positive
                // type is reselected, mixed types clear the list selection, and a single type of
                // zero or below leaves the index set earlier from the dialog.
                List<int> typesJoist = new List<int>();
                foreach (int index in SelectedJoistIds)
                {
                    Joist wall = building.floors[curFloor].joists[index];
                    if (!typesJoist.Contains(wall.MaterialType))
                        typesJoist.Add(wall.MaterialType);
                }


                if (1 == typesJoist.Count && 0 < typesJoist[0])
                    listBoxJoistMaterial.SelectedValue = typesJoist[0];
                else if (1 < typesJoist.Count)
                    listBoxJoistMaterial.SelectedIndex = -1;

                int sameTopIndex = joistDlg.joistList.TopVisibleNodeIndex;
                joistDlg.joistList.RefreshDataSource();
                joistDlg.joistList.TopVisibleNodeIndex = sameTopIndex;
                joistTree.Invalidate();
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                if (sd != null)
                    sd.Dispose();
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A double click opens the same material editor.
        /// </summary>
        private void listBoxJoistMaterial_DoubleClick(object sender, EventArgs e)
        {
            editJoistMaterials_Click(sender, e);
        }

        /// <summary>
        /// Assigns the chosen material to every selected joist. The recalculation flag is captured
        /// before any change so it can be restored if nothing actually changed.
        /// </summary>
        private void listBoxJoistMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (-1 != listBoxJoistMaterial.SelectedIndex)
                {
                    bool materialChanged = false;
                    bool lastCalcNeeded = norm.newCalculationNeeded;
                    Save_undo();
                    foreach (int index in SelectedJoistIds)
                    {
                        Joist wall = building.floors[curFloor].joists[index];
                        if (wall.MaterialType != ((MaterialJoist)listBoxJoistMaterial.SelectedItem).Id)
                            materialChanged = true;

                        int prevMatWallType = wall.MaterialType;
                        wall.Material = (MaterialJoist)listBoxJoistMaterial.SelectedItem;
                        wall.MaterialType = wall.Material.Id;
                        int newMatWallType = wall.MaterialType;

                        // When the type changes, the old type gets delMat and the new one addMat.
                        // When the type stays the same, both calls pass the combined delMat|addMat
                        // flags for that one type.
                        Basics.UpdateUsedTypesMode umode = Basics.UpdateUsedTypesMode.delMat;
                        if (prevMatWallType == newMatWallType)
                            umode |= Basics.UpdateUsedTypesMode.addMat;
                        Basics.updateUsedJoistTypes(umode, prevMatWallType);

                        umode = Basics.UpdateUsedTypesMode.addMat;
                        if (prevMatWallType == newMatWallType)
                            umode |= Basics.UpdateUsedTypesMode.delMat;
                        Basics.updateUsedJoistTypes(umode, wall.MaterialType);
                    }
                    joistTree.Invalidate();
                    panelDraw.Invalidate();

                    int sameTopIndex = joistDlg.joistList.TopVisibleNodeIndex;
                    joistDlg.joistList.RefreshDataSource();
                    joistDlg.joistList.TopVisibleNodeIndex = sameTopIndex;
                    supDlg.Invalidate(true);


                    // If no selected joist had a different type, the undo snapshot is removed and
                    // the recalculation flag restored. Picking the material the joists already
                    // have therefore leaves no trace.
                    if (!materialChanged)
                    {
                        RemoveLastUndo();
                        norm.newCalculationNeeded = lastCalcNeeded;
                    }
                }
                needSave = true;
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }


        /// <summary>
        /// Coordinate columns 1 and 2 are editable only on start/end rows, recognised by the label
        /// ending in the point suffix. Root rows get the non-editing editor.
        /// </summary>
        private void joistTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (1 == e.Column.AbsoluteIndex || 2 == e.Column.AbsoluteIndex)
            {
                if (e.Node.GetValue(0).ToString().EndsWith(Text_MINEA_Main.MF_WallTreeEntrySuffix_punkt))
                    e.RepositoryItem = reposWallsPointEdit;
                else
                    e.RepositoryItem = reposWallsNoEdit;
            }
        }

        /// <summary>
        /// Column 0 is coloured by the material of the joist whose index equals the root node's
        /// index. Color.Empty keeps the default colour, and the coordinate columns are
        /// right-aligned.
        /// </summary>
        private void joistTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.AbsoluteIndex == 0)
                {
                    int wallIndex = joistTree.Nodes.IndexOf(e.Node.RootNode);
                    int matType = building.floors[curFloor].joists[wallIndex].MaterialType;

                    Color mColor = Basics.GetJoistMaterialColor(options.wallColors, matType);
                    if (mColor != Color.Empty)
                        e.Appearance.ForeColor = mColor;
                }
                else
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Replacing nodes in Selection raises this event again, so internalJoistTreeUpdate guards
        /// against re-entry. The selection is copied to a list first so it is not changed while
        /// being enumerated.
        /// </summary>
        private void joistTree_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!internalJoistTreeUpdate)
                {
                    internalJoistTreeUpdate = true;
                    List<TreeListNode> selNodes = new List<TreeListNode>();

                    foreach (TreeListNode tln in joistTree.Selection)
                        selNodes.Add(tln);

                    // A click on a start or end row selects the whole joist, so every later step
                    // works on root nodes only.
                    foreach (TreeListNode tln in selNodes)
                        if (tln.Level > 0)
                        {
                            joistTree.Selection.Remove(tln);    // remove sub nodes from selection
                            joistTree.Selection.Add(tln.RootNode); // add root nodes instead
                        }


                    internalJoistTreeUpdate = false;

                    if (0 < joistTree.Selection.Count)
                    {
                        deleteJoist.Enabled = true;
                        if (1 < joistTree.Selection.Count)
                            deleteJoist.Text = Text_MINEA_Main.MF_ButtonText_Unterzug_loeschen;
                        else
                            deleteJoist.Text = Text_MINEA_Main.MF_ButtonText_Unterzuege_loeschen;


                        // Get Materials and load list from all selected joists.
                        List<int> types = new List<int>();
                        // Material and screed controls show a value only when all selected joists
                        // agree. Otherwise they are cleared, and a material type of zero or below
                        // also clears the material list.
                        List<bool> screeds = new List<bool>();
                        foreach (int index in SelectedJoistIds)
                        {
                            Joist wall = building.floors[curFloor].joists[index];
                            if (!types.Contains(wall.MaterialType))
                                types.Add(wall.MaterialType);

                            if (!screeds.Contains(wall.IsScreed))
                                screeds.Add(wall.IsScreed);
                        }


                        if (1 == types.Count && 0 < types[0])
                            listBoxJoistMaterial.SelectedValue = types[0];
                        else
                            listBoxJoistMaterial.SelectedIndex = -1;

                        if (1 == screeds.Count)
                            radioGroupJoist.EditValue = screeds[0];
                        else
                            radioGroupJoist.EditValue = null;

                        xtraTabPageExtendedJoistProperties.PageEnabled = true;
                    }
                    else
                    {
                        deleteJoist.Enabled = false;
                        xtraTabPageExtendedJoistProperties.PageEnabled = false;
                    }

                    // The extended-properties editor, if present, receives the current floor, the
                    // building and the selected joists whenever the selection changes.
                    if (xtraTabPageExtendedJoistProperties.Controls.Count > 0)
                        if (xtraTabPageExtendedJoistProperties.Controls[0] is NormJoistData_EditControl_Base osp)
                        {
                            osp.CurFloor = curFloor;
                            osp.building = building;
                            osp.CurJoists = SelectedJoists;
                        }


                    joistDlg.Invalidate(true);
                    panelDraw.Invalidate();
                }
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The check runs only when focus leaves a start or end row and moves to another joist, or
        /// to the root of the same joist. Moving between rows of one joist skips it. Example: after
        /// editing joist 2's start point, clicking joist 3 triggers the check, while clicking joist
        /// 2's end point does not.
        /// </summary>
        private void joistTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            try
            {
                if (e.OldNode != null && e.Node != null && e.OldNode.ParentNode != null) // to find out, whether the user switches the node in the list, not clicking on a value.
                {
                    if (e.Node.RootNode != e.OldNode.RootNode || e.Node == e.OldNode.RootNode) // nodes' roots are different => user switches the node in the list.
                    {
                        int wallIndex = joistTree.Nodes.IndexOf(e.OldNode.RootNode);
                        // The index is bounds-checked because a tree row may not correspond to an
                        // existing joist.
                        if (wallIndex >= 0 && wallIndex < building.floors[curFloor].joists.Count)
                        {
                            Joist curJoist = building.floors[curFloor].joists[wallIndex];

                            // Negative coordinates are offered for correction before validation,
                            // so a shifted plan can pass the check.
                            treatNegativeJoistCoords(curJoist, false);

                            string errMsg;
                            if (validateJoist(curJoist, building.floors[curFloor], out errMsg))
                                e.CanFocus = true;
                            else
                            {
                                // Refusing focus keeps the user on the invalid joist until its
                                // coordinates are fixed.
                                e.CanFocus = false;

                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                                sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                                sb.AppendLine();
                                sb.AppendLine(errMsg);

                                XtraMessageBox.Show(sb.ToString(), Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Unterzug, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // The list is refreshed with its scroll position kept, and the extents
                            // are recomputed because the coordinates may have been edited or
                            // shifted.
                            int sameTopIndex = joistDlg.joistList.TopVisibleNodeIndex;
                            joistDlg.joistList.RefreshDataSource();
                            joistDlg.joistList.TopVisibleNodeIndex = sameTopIndex;
                            building.floors[curFloor].findMaxValues();
                            panelDraw.Invalidate();
                        }
                    }
                }
            }
            catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion
        #endregion
    }
}
