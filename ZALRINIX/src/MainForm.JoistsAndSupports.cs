/*
 * Lets the user edit the joists and supports of the current floor, building.floors[curFloor],
 * through tree lists, buttons and a material list box. When a cell is edited, the handler writes
 * the value into the matching model object rounded to one decimal, raises the floor's maxX or
 * maxY, refreshes the dialog list while keeping its scroll position, redraws panelDraw and sets
 * needSave. Validating and focus handlers run treatNegativeJoistCoords or
 * treatNegativeSupportCoords, then validate the object, and can block the focus change with an
 * error box. New supports can be copied to every floor, and deleting supports renumbers the ones
 * after them. Tree node positions are used directly as list indexes, so tree order and list order
 * must stay the same.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    public partial class MainForm
    {
        #region Unterzüge

        /// <summary>
        /// Only rows whose first column shows the start-point or end-point label are handled; other
        /// rows change nothing, although an undo snapshot is still taken. Column 1 holds X and
        /// column 2 holds Y; other columns fall through the switch but still cause a redraw and set
        /// needSave.
        /// </summary>
        private void joistTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // Save_undo runs before the row check, so every cell edit in this tree records an
                // undo step, even one the branches below ignore.
                Save_undo();
                if (Properties.Text_MINEA_Main.MF_WallTreeEntry_Startpunkt == e.Node.GetDisplayText(0))
                {
                    // Point rows are children of a joist node, so the index of their root node
                    // among the top-level nodes selects the joist. This works only while the root
                    // order matches the joists list.
                    int index = joistTree.Nodes.IndexOf(e.Node.RootNode);
                    Joist joist = building.floors[curFloor].joists[index];

                    switch (e.Column.AbsoluteIndex)
                    {
                        case 1:
                            // Rounding to one decimal turns an input of 3.14159 into 3.1. The
                            // floor's maxX can only grow here; shrinking it is left to the
                            // findMaxValues call in joistTree_Validating.
                            joist.X1 = Math.Round(Convert.ToDouble(e.Value),1);
                            building.floors[curFloor].maxX = Math.Max(building.floors[curFloor].maxX, joist.X1);
                            break;
                        case 2:
                            joist.Y1 = Math.Round(Convert.ToDouble(e.Value), 1);
                            building.floors[curFloor].maxY = Math.Max(building.floors[curFloor].maxY, joist.Y1);
                            break;
                    }

                    panelDraw.Invalidate();

                    // RefreshDataSource resets the scroll position of joistList, so the top
                    // visible index is saved before it and restored after it.
                    int firstVisibleNodeIdxJoist = joistDlg.joistList.TopVisibleNodeIndex;
                    joistDlg.joistList.RefreshDataSource();
                    joistDlg.joistList.TopVisibleNodeIndex = firstVisibleNodeIdxJoist;

                    needSave = true;
                }
                else if (Properties.Text_MINEA_Main.MF_WallTreeEntry_Endpunkt == e.Node.GetDisplayText(0))
                {
                    // Same lookup as the start-point branch: the root node index gives the joist.
                    // Here the edited values go to X2 and Y2.
                    int index = joistTree.Nodes.IndexOf(e.Node.RootNode);
                    Joist joist = building.floors[curFloor].joists[index];

                    switch (e.Column.AbsoluteIndex)
                    {
                        case 1:
                            joist.X2 = Math.Round(Convert.ToDouble(e.Value),1);
                            building.floors[curFloor].maxX = Math.Max(building.floors[curFloor].maxX, joist.X2);
                            break;
                        case 2:
                            joist.Y2 = Math.Round(Convert.ToDouble(e.Value),1);
                            building.floors[curFloor].maxY = Math.Max(building.floors[curFloor].maxY, joist.Y2);
                            break;
                    }

                    panelDraw.Invalidate();

                    int firstVisibleNodeIdxJoist = joistDlg.joistList.TopVisibleNodeIndex;
                    joistDlg.joistList.RefreshDataSource();
                    joistDlg.joistList.TopVisibleNodeIndex = firstVisibleNodeIdxJoist;

                    needSave = true;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when focus leaves joistTree. The joist is taken from FocusedJoistId, not from the
        /// focused node's index. A negative coordinate is handled first, so validateJoist sees the
        /// result of that step.
        /// </summary>
        private void joistTree_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (joistTree.FocusedNode != null)
                {
                    Joist joist = building.floors[curFloor].joists[FocusedJoistId];

                    treatNegativeJoistCoords(joist, false);

                    string errorMessage;
                    bool isValid = validateJoist(joist, building.floors[curFloor], out errorMessage);
                    // If the cursor is inside the form's client area, the focus change is
                    // cancelled for an invalid joist and the errors are listed. If the cursor is
                    // outside, nothing is cancelled. In that case an invalid joist resets needSave
                    // to false, and a valid one leaves it as it was.
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                    {
                        e.Cancel = !isValid;
                        if (!isValid)
                        {
                            // Any open bar menus are closed before the modal error box appears.
                            barManager.CloseMenus();
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                            sb.AppendLine();
                            sb.AppendLine(errorMessage);
                            
                            XtraMessageBox.Show(sb.ToString(),
                                Properties.Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Unterzug,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (needSave)
                    {
                        needSave = isValid;
                    }
                }

                // These steps run whether the joist was valid or not, and whether the focus change
                // was cancelled or not. The list is refreshed with its scroll position kept,
                // findMaxValues is called on the floor, and the plan is redrawn.
                int firstVisibleNodeIdxJoist = joistDlg.joistList.TopVisibleNodeIndex;
                joistDlg.joistList.RefreshDataSource();
                joistDlg.joistList.TopVisibleNodeIndex = firstVisibleNodeIdxJoist;
                building.floors[curFloor].findMaxValues();
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the joist reference-point group on or off and swaps the four coordinate labels.
        /// While relCoordsJoists.Down is false the labels read dX1/dY1/dX2/dY2, and otherwise
        /// X1/Y1/X2/Y2. Enabled is flipped blindly, so it only matches the labels if both start out
        /// consistent.
        /// </summary>
        private void relCoordsJoist_Click(object sender, EventArgs e)
        {
            try
            {
                refPointJoistsGroup.Enabled = !refPointJoistsGroup.Enabled;
                if (!relCoordsJoists.Down)
                {
                    nJLX1.Text = "dX1:";
                    nJLY1.Text = "dY1:";
                    nJLX2.Text = "dX2:";
                    nJLY2.Text = "dY2:";
                }
                else
                {
                    nJLX1.Text = "X1:";
                    nJLY1.Text = "Y1:";
                    nJLX2.Text = "X2:";
                    nJLY2.Text = "Y2:";
                }
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets IsScreed on every selected joist to the radio group's value, which is cast to bool.
        /// With no selection or a null value, nothing happens and no undo snapshot is taken. Any
        /// exception, for example a failed cast, is swallowed without a message.
        /// </summary>
        private void radioGroupJoist_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJoistIds.Count > 0 && radioGroupJoist.EditValue != null)
                {
                    Save_undo();
                    // SelectedJoists is enumerated only after the SelectedJoistIds count check, so
                    // the undo snapshot comes before the first change.
                    foreach (Joist j in SelectedJoists) //Element einer Auswahl
                    {
                        j.IsScreed = (bool)radioGroupJoist.EditValue;
                    }
                    needSave = true;
                    panelDraw.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Stützen

        /// <summary>
        /// In column 0, the text is colored by the support's material type, looked up through
        /// options.wallColors; Color.Empty keeps the default color. All other columns, which hold
        /// the coordinates, are right-aligned. The node index is used as the support index.
        /// </summary>
        private void supportData_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.AbsoluteIndex == 0)
                {
                    int materialType = building.floors[curFloor].supports[supportData.Nodes.IndexOf(e.Node)].MaterialType;
                    Color col = Basics.GetSupportMaterialColor(options.wallColors, materialType);

                    if (col != Color.Empty)
                    {
                        e.Appearance.ForeColor = col;
                    }
                }
                else
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables the delete button and picks the singular or plural button text from the number
        /// of selected nodes. With no selection, only the button is disabled, and the material list
        /// keeps its current choice.
        /// </summary>
        private void supportData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (supportData.Selection.Count > 0)
                {
                    deleteSupport.Enabled = true;
                    if (supportData.Selection.Count > 1)
                    {
                        deleteSupport.Text = Properties.Text_MINEA_Main.MF_ButtonText_Stuetzen_loeschen;
                    }
                    else
                    {
                        deleteSupport.Text = Properties.Text_MINEA_Main.MF_ButtonText_Stuetze_loeschen;
                    }
                    // Collects the distinct MaterialType values of the selected supports. Types
                    // {2, 2} give a single entry, 2, which is then preselected; {2, 3}, or a
                    // single type of 0 or less, clears the list box selection to -1.
                    List<int> supTypes = new List<int>();
                    foreach (int idx in SelectedSupportIds)
                    {
                        Support sup = building.floors[curFloor].supports[idx];
                        if (!supTypes.Contains(sup.MaterialType))
                        {
                            supTypes.Add(sup.MaterialType);
                        }
                    }
                    if (1 == supTypes.Count && supTypes[0] > 0)
                    {
                        // If this assignment raises listBoxSupMaterial_SelectedIndexChanged, every
                        // selected support already has that material, so that handler finds no
                        // change, restores newCalculationNeeded and removes its undo entry.
                        listBoxSupMaterial.SelectedValue = supTypes[0];
                    }
                    else
                    {
                        listBoxSupMaterial.SelectedIndex = -1;
                    }
                }
                else
                {
                    deleteSupport.Enabled = false;
                }
                supDlg.Invalidate(true);
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The node index is used directly as the support index. Column 1 is X and column 2 is Y,
        /// both rounded to one decimal. maxX and maxY can only grow here; other columns still
        /// refresh the list, redraw and set needSave.
        /// </summary>
        private void supportData_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                Save_undo();
                int idx = supportData.Nodes.IndexOf(e.Node);
                Support sup = building.floors[curFloor].supports[idx];

                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        sup.X = Math.Round(Convert.ToDouble(e.Value),1);
                        building.floors[curFloor].maxX = Math.Max(building.floors[curFloor].maxX, sup.X);
                        break;
                    case 2:
                        sup.Y = Math.Round(Convert.ToDouble(e.Value),1);
                        building.floors[curFloor].maxY = Math.Max(building.floors[curFloor].maxY, sup.Y);
                        break;
                }
                int firstVisibleNodeIdxSupport = supDlg.supportList.TopVisibleNodeIndex;
                supDlg.supportList.RefreshDataSource();
                supDlg.supportList.TopVisibleNodeIndex = firstVisibleNodeIdxSupport;
                panelDraw.Invalidate();
                needSave = true;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing, and takes no undo snapshot, unless both coordinate editors have a value.
        /// The new name is one more than the name of the last support on the current floor, or 0 on
        /// an empty floor (-1 + 1). For example, supports named 0 to 4 give 5.
        /// </summary>
        private void addSupport_Click(object sender, EventArgs e)
        {
            try
            {
                if (newSupportX.EditValue != null && newSupportY.EditValue != null)
                {
                    Save_undo();
                    int initName = -1;
                    if (building.floors[curFloor].supports.Count > 0)
                    {
                        initName = building.floors[curFloor].supports[building.floors[curFloor].supports.Count - 1].Name;
                    }
                    Support sup = new Support(initName + 1);
                    // With no material selected, a warning is shown, but the support is still
                    // created and added without a material.
                    if (listBoxSupMaterial.SelectedIndex != -1)
                    {
                        sup.Material = (MaterialSupport)listBoxSupMaterial.SelectedItem;
                        sup.MaterialType = sup.Material.Id;
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_MINEA_Main.MF_InfoMsg_kein_Stuetzentyp, Properties.Text_MINEA_Main.MF_InfoMsgHeader_kein_Stuetzentyp,
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // In relative mode the entries are offsets from the reference point: reference
                    // (2.0, 3.0) plus entries (1.5, -0.5) gives (3.5, 2.5). Rounding comes after
                    // the sum, so the result is rounded, not the parts.
                    if (relCoordsSupport.Down)
                    {
                        sup.X = Convert.ToDouble(refPointSupportX.EditValue) + Convert.ToDouble(newSupportX.EditValue);
                        sup.Y = Convert.ToDouble(refPointSupportY.EditValue) + Convert.ToDouble(newSupportY.EditValue);
                    }
                    else
                    {
                        sup.X = Convert.ToDouble(newSupportX.EditValue);
                        sup.Y = Convert.ToDouble(newSupportY.EditValue);
                    }

                    sup.X = Math.Round(sup.X,1);
                    sup.Y = Math.Round(sup.Y, 1);

                    // The true flag makes the new support move by the same shift as the plan,
                    // because it is not yet part of the building.
                    treatNegativeSupportCoords(sup, true);

                    string errorMessage;
                    // The support is checked against the current floor first; if that fails,
                    // nothing is added to any floor and the error box below is shown.
                    if (validateSupport(sup, building.floors[curFloor], out errorMessage))
                    {
                        List<Floor> floors = new List<Floor>();
                        // Every floor receives the support only when single-floor-plan mode is off
                        // and the all-floors box is checked; otherwise only the current floor
                        // does.
                        if (!singleFloorPlanCheck.Checked && allFloorsSupportCheck.Checked)
                        {
                            floors.AddRange(building.floors);
                        }
                        else
                        {
                            floors.Add(building.floors[curFloor]);
                        }

                        bool errorDetected = false;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.AppendLine(Properties.Text_MINEA_Main.MF_WarningPrefix_Stuetzen_nicht_hinzugefuegt_Stockwerke);
                        sb.AppendLine();
                        foreach (Floor f in floors)
                        {
                            string errorMsg;
                            // Each target floor gets its own Support built from sup, named one
                            // more than that floor's last support, or 0 when the floor has none.
                            // Names can therefore differ between floors. Floors that fail
                            // validation are collected into one warning, listed by 1-based floor
                            // number.
                            Support newSupport = new Support(sup);
                            if (f.supports.Count > 0)
                            {
                                newSupport.Name = f.supports[f.supports.Count - 1].Name + 1;
                            }
                            else
                            {
                                newSupport.Name = 0;
                            }
                            if (validateSupport(newSupport, f, out errorMsg))
                            {
                                f.supports.Add(newSupport);
                                f.maxX = Math.Max(sup.X, f.maxX);
                                f.maxY = Math.Max(sup.Y, f.maxY);
                            }
                            else
                            {
                                errorDetected = true;
                                sb.AppendLine(String.Format(Properties.Text_Common.FormatString_Floor_with_number, building.floors.IndexOf(f) + 1));
                                sb.AppendLine(errorMsg);
                            }
                        }
                        if (errorDetected)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(sb.ToString(),
                                Properties.Text_MINEA_Main.MF_WarningHeader_Stuetzen_nicht_hinzugefuegt_Stockwerke,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // An empty tree means the delete button was disabled, so it is turned back
                        // on for the first node.
                        if (supportData.Nodes.Count == 0)
                        {
                            deleteSupport.Enabled = true;
                        }

                        supportData.BeginUpdate();

                        // Only one node is appended, for the current floor, showing the label, X
                        // and Y of sup. Other floors that received a copy get no node in this
                        // tree.
                        TreeListNode newNode = supportData.AppendNode(new object[] { String.Format(Properties.Text_Common.FormatString_Support_with_number, sup.NameText), sup.X, sup.Y }, null);

                        supportData.EndUpdate();
                        supportData.Selection.Add(newNode);
                        supportData.Selection.Clear();

                        // In automatic reference mode, the support just added becomes the new
                        // reference point and the offsets are reset to 0. After adding at (3.5,
                        // 2.5), the next entry is measured from (3.5, 2.5).
                        if (relCoordsSupport.Down && refPointSupportRadioAuto.Down)
                        {
                            refPointSupportX.EditValue = sup.X;
                            refPointSupportY.EditValue = sup.Y;

                            newSupportX.EditValue = 0.0;
                            newSupportY.EditValue = 0.0;
                        }

                        supDlg.supportList.RefreshDataSource();
                        // After the refresh, the list is scrolled to its last node, where the new
                        // support was appended. Focus then returns to the X entry, ready for the
                        // next support.
                        supDlg.supportList.TopVisibleNodeIndex = supDlg.supportList.Nodes.Count - 1;
                        wallDlg.Invalidate(true);
                        newSupportX.Select();
                        panelDraw.Invalidate();
                        needSave = true;
                    }
                    else
                    {
                        // When the first validation fails, the error box explains why and says
                        // that the support was not added. Focus returns to the X entry so the
                        // values can be corrected.
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                        sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                        sb.AppendLine();
                        sb.AppendLine(errorMessage);
                        sb.AppendLine();
                        sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Stuetze_nicht_zugefuegt);

                        XtraMessageBox.Show(sb.ToString(),
                            Properties.Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        newSupportX.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts only when X or Y is negative. If the user answers Yes, the whole building plan is
        /// shifted by the absolute value of each negative coordinate and by 0 for each non-negative
        /// one. For example, (-1.5, 2.0) gives xShift 1.5 and yShift 0. A No answer changes
        /// nothing, so a later validateSupport still fails.
        /// </summary>
        private void treatNegativeSupportCoords(Support s, bool isSupNew)
        {
            if (s.X < 0.0 || s.Y < 0.0)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_MINEA_Main.MF_Question_negative_Stuetzenkoordinaten,
                    Properties.Text_MINEA_Main.MF_QuestHeader_negative_Stuetzenkoordinaten,
                    MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    double xShift = s.X;
                    if (xShift < 0.0)
                        xShift = Math.Abs(xShift);
                    else
                        xShift = 0.0;

                    double yShift = s.Y;
                    if (yShift < 0.0)
                        yShift = Math.Abs(yShift);
                    else
                        yShift = 0.0;

                    building.moveFloorPlan(xShift, yShift);

                    // A new support is not yet in the building, so it is shifted by hand. With
                    // false, s is not changed here.
                    if (isSupNew)
                    {
                        s.X += xShift;
                        s.Y += yShift;
                    }
                    updateAllTabTrees();
                }
            }
        }

        /// <summary>
        /// Fails only when X or Y is below 0, adding one message line; on success, errorMessage is
        /// the empty text of the unused builder. The floor argument is not read.
        /// </summary>
        private bool validateSupport(Support sup, Floor floor, out string errorMessage)
        {
            bool result = true;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (sup.X < 0.0 || sup.Y < 0.0)
            {
                result = false;
                sb.AppendLine(Properties.Text_MINEA_Main.MF_validateSupportMsg_Koordinaten_positiv);
            }

            errorMessage = sb.ToString();

            return result;
        }

        /// <summary>
        /// Deletes the selected nodes one at a time, always the first selected one, with a single
        /// undo snapshot taken beforehand. skipUndo stays true for the whole loop and is reset in
        /// finally, even when an exception stops the loop.
        /// </summary>
        private void deleteSupport_Click(object sender, EventArgs e)
        {
            try
            {
                Save_undo();
                skipUndo = true;
                int oldSelectedCount = supportData.Selection.Count;
                for (int i = 0; i < oldSelectedCount; i++)
                {
                    // The model index is read while its node is still selected. After the node is
                    // deleted, the same index is removed from the supports list, so the tree and
                    // the list stay aligned.
                    int idxToDel = SelectedSupportIds[0];
                    supportData.BeginUpdate();
                    supportData.DeleteNode(supportData.Selection[0]);
                    supportData.EndUpdate();
                    building.floors[curFloor].supports.RemoveAt(idxToDel);

                    if (supportData.Nodes.Count == 0)
                    {
                        deleteSupport.Enabled = false;
                    }
                    // Supports after the removed index get Name set to their index, and their
                    // labels are rewritten. Deleting index 1 from names 0 to 4 turns the old 2, 3
                    // and 4 into 1, 2 and 3. The loop bound uses the node count, so it relies on
                    // that count equaling the number of supports.
                    for (int j = idxToDel; j < supportData.Nodes.Count; ++j)
                    {
                        building.floors[curFloor].supports[j].Name = j;
                        supportData.Nodes[j].SetValue(0, String.Format(Properties.Text_Common.FormatString_Support_with_number, building.floors[curFloor].supports[j].NameText));
                    }
                }

                // Runs once after all deletions: the list refresh keeps its scroll position,
                // wallDlg repaints, findMaxValues is called on the floor, and the plan redraws.
                int firstVisibleNodeIdxSupport = supDlg.supportList.TopVisibleNodeIndex;
                supDlg.supportList.RefreshDataSource();
                supDlg.supportList.TopVisibleNodeIndex = firstVisibleNodeIdxSupport;
                wallDlg.Invalidate(true);
                building.floors[curFloor].findMaxValues();
                panelDraw.Invalidate();
                needSave = true;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                skipUndo = false;
            }
        }

        /// <summary>
        /// Runs only when focus moves between two existing nodes, and checks the support being
        /// left. An invalid support cancels the move and shows the errors. The index is
        /// range-checked against the supports list before it is used.
        /// </summary>
        private void supportData_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            try
            {
                if (e.OldNode != null && e.Node != null)
                {
                    int supIdx = supportData.Nodes.IndexOf(e.OldNode);
                    if (supIdx >= 0 && supIdx < building.floors[curFloor].supports.Count)
                    {
                        Support sup = building.floors[curFloor].supports[supIdx];

                        // With false, only the plan is shifted if the user agrees; validation then
                        // sees the support as it is afterwards.
                        treatNegativeSupportCoords(sup, false);

                        string errorMessage;
                        if (validateSupport(sup, building.floors[curFloor], out errorMessage))
                        {
                            e.CanFocus = true;
                        }
                        else
                        {
                            e.CanFocus = false;
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                            sb.AppendLine();
                            sb.AppendLine(errorMessage);
                            
                            XtraMessageBox.Show(sb.ToString(),
                                Properties.Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Only reached for an index in range. The refresh keeps the scroll
                        // position and happens whether the move was allowed or blocked.
                        int firstVisibleNodeIdxSupport = supDlg.supportList.TopVisibleNodeIndex;
                        supDlg.supportList.RefreshDataSource();
                        supDlg.supportList.TopVisibleNodeIndex = firstVisibleNodeIdxSupport;
                        building.floors[curFloor].findMaxValues();
                        panelDraw.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like joistTree_Validating, but the support is found by the focused node's index in
        /// supportData. The cursor-in-client-area test decides between cancelling with an error box
        /// and only resetting needSave.
        /// </summary>
        private void supportData_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (supportData.FocusedNode != null)
                {
                    int focussedSupportIdx = supportData.Nodes.IndexOf(supportData.FocusedNode);
                    Support sup = building.floors[curFloor].supports[focussedSupportIdx];

                    treatNegativeSupportCoords(sup, false);

                    string errorMessage;
                    bool isValid = validateSupport(sup, building.floors[curFloor], out errorMessage);
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                    {
                        e.Cancel = !isValid;
                        if (!isValid)
                        {
                            barManager.CloseMenus();
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
                            sb.AppendLine(Properties.Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
                            sb.AppendLine();
                            sb.AppendLine(errorMessage);

                            XtraMessageBox.Show(sb.ToString(),
                                Properties.Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (needSave)
                    {
                        needSave = isValid;
                    }
                }

                int firstVisibleNodeIdxSupport = supDlg.supportList.TopVisibleNodeIndex;
                supDlg.supportList.RefreshDataSource();
                supDlg.supportList.TopVisibleNodeIndex = firstVisibleNodeIdxSupport;
                building.floors[curFloor].findMaxValues();
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives every selected support the chosen material and its Id as MaterialType. If no
        /// support's type actually changed, newCalculationNeeded gets back the value it had before
        /// Save_undo and the loop, and the new undo entry is removed. Choosing a material that is
        /// already in place therefore leaves no undo step.
        /// </summary>
        private void listBoxSupMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBoxSupMaterial.SelectedIndex != -1)
                {
                    bool materialChanged = false;
                    // The flag is read before Save_undo so it can be put back exactly if nothing
                    // changed.
                    bool oldcalculationneeded = norm.newCalculationNeeded;
                    Save_undo();
                    foreach (int idx in this.SelectedSupportIds) //Element einer Auswahl
                    {
                        Support sup = building.floors[curFloor].supports[idx];
                        if (sup.MaterialType != ((MaterialSupport)listBoxSupMaterial.SelectedItem).Id)
                        {
                            materialChanged = true;
                        }

                        sup.Material = (MaterialSupport)listBoxSupMaterial.SelectedItem;
                        sup.MaterialType = sup.Material.Id;
                    }
                    supportData.Invalidate();
                    panelDraw.Invalidate();

                    if (!materialChanged)
                    {
                        norm.newCalculationNeeded = oldcalculationneeded;
                        RemoveLastUndo();
                    }
                }

                // Runs even when the selection index is -1. The list is refreshed with its scroll
                // position kept, wallDlg repaints, and needSave is set in every case.
                int firstVisibleNodeIdxSupport = supDlg.supportList.TopVisibleNodeIndex;
                supDlg.supportList.RefreshDataSource();
                supDlg.supportList.TopVisibleNodeIndex = firstVisibleNodeIdxSupport;
                wallDlg.Invalidate(true);
                needSave = true;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a material runs the same code as editMaterialsSup_Click, passing on the
        /// same sender and arguments.
        /// </summary>
        private void listBoxSupMaterial_DoubleClick(object sender, EventArgs e)
        {
            editMaterialsSup_Click(sender, e);
        }

        #endregion
    }
}
