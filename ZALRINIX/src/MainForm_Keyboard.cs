/*
 * Handles the main form's keyboard shortcuts for the floor plan. Ctrl+C copies the selected walls,
 * joists, supports or one slab polygon of the current floor into a clipboard list for that kind.
 * Ctrl+V pastes them shifted by one grid step, and Ctrl+Shift+V pastes them at their copied
 * coordinates. Ctrl+A selects every element of the active kind, and Ctrl+W, Ctrl+J and Ctrl+S
 * switch tabs. Copy, paste and select-all act only while mouseMarkActivator is down, and pick the
 * element kind from the active tab's Tag plus focus on the drawing panel or that kind's tree. Each
 * paste saves an undo state, appends new elements, updates floor extents, trees and dialog lists,
 * sets needSave and empties the clipboard list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using NLog;

using ZALRINIX.Properties;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Xml.Serialization;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using reportGeneration;
using News;
using CalneFen;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTab;

namespace ZALRINIX
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Each shortcut is tested in its own if-block, but only one key code arrives per event.
        /// Ctrl+V and Ctrl+Shift+V are told apart by the Shift flag, so at most one paste branch
        /// runs.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Every exception from the shortcut handling ends in the error box below. Changes made
            // before the failing step, such as a saved undo state or elements already added, stay
            // in place.
            try
            {
                // Undo is not gated by mouseMarkActivator or focus, so it works in any mode while
                // the form receives keys.
                if ((e.KeyCode == Keys.Z) && (e.Control))
                {
                    Restore_undo();
                }

                // The tab Tag string picks the element kind. It must match "Walls", "Joists",
                // "Supports" or "Slabs" exactly for any branch to run.
                if ((e.KeyCode == Keys.C) && (e.Control) && (mouseMarkActivator.Down))
                {
                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Walls") && ((panelDraw.Focused) || (wallTree.Focused)))
                    {
                        // Copying replaces the previous clipboard for this kind. With an empty
                        // selection the list stays empty, and a later paste adds nothing and saves
                        // no undo state.
                        copyPasteWallList.Clear();
                        // The ids index into the current floor's walls list, so the selection must
                        // refer to that floor.
                        foreach (int go in SelectedWallIds)
                        {
                            // The clipboard holds new Wall objects built from the selected walls,
                            // not the floor's own list entries.
                            Wall wall2Copy = new Wall(building.floors[curFloor].walls[go]);
                            // Extra points are dropped from the copy, so every pasted wall carries
                            // none.
                            wall2Copy.extraPoints.Clear();
                            copyPasteWallList.Add(wall2Copy);
                        }
                    }
                    else if ((tabFloor.SelectedTabPage.Tag.ToString() == "Joists") && ((panelDraw.Focused) || (joistTree.Focused)))
                    {
                        copyPasteJoistList.Clear();
                        foreach (int go in SelectedJoistIds)
                        {
                            Joist joist2Copy = new Joist(building.floors[curFloor].joists[go]);
                            copyPasteJoistList.Add(joist2Copy);
                        }
                    }
                    else if ((tabFloor.SelectedTabPage.Tag.ToString() == "Supports") && ((panelDraw.Focused) || (supportData.Focused)))
                    {
                        copyPasteSupportList.Clear();
                        foreach (int go in SelectedSupportIds)
                        {
                            Support support2Copy = new Support(building.floors[curFloor].supports[go]);
                            copyPasteSupportList.Add(support2Copy);
                        }
                    }
                    else if ((tabFloor.SelectedTabPage.Tag.ToString() == "Slabs") && ((panelDraw.Focused) || (slabData.Focused)))
                    {
                        // Only one polygon is copied at a time, and only when a polygon is
                        // selected. Otherwise the clipboard stays empty.
                        copyPastePolygonList.Clear();
                        if (SelectedPolygon != null)
                        {
                            copyPastePolygonList.Add(new Polygon(SelectedPolygon));
                            // Id 0 marks the copied polygon as the slab edge, and any other id as
                            // an opening. Paste uses this flag to decide whether to fill the edge
                            // polygon or add an opening.
                            if (SelectedPolygonId == 0)
                            {
                                copyPastePolygonSlab = true;
                            }
                            else
                            {
                                copyPastePolygonSlab = false;
                            }
                        }
                    }
                }

                if ((e.KeyCode == Keys.V) && (e.Control) && (!e.Shift) && (mouseMarkActivator.Down))
                {
                    // The paste offset is one grid step on both axes, so the copy lands diagonally
                    // next to the original. With no grid (gridSize 0) the offset falls back to
                    // 12.5.
                    double gridShiftSize = gridSize;
                    if (gridShiftSize == 0)
                    {
                        gridShiftSize = 12.5;
                    }
                    List<Floor> selectedFloors = new List<Floor>();
                    // Pasting goes into every floor only when single-floor-plan view is off and
                    // the all-floors option is on. Otherwise only the current floor receives the
                    // copies.
                    if ((singleFloorPlanCheck.Checked == false) && (allFloorsWallCheck.Checked == true))
                    {
                        selectedFloors.AddRange(building.floors);
                    }
                    else
                    {
                        selectedFloors.Add(building.floors[curFloor]);
                    }

                    // Paste walls
                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Walls") && ((panelDraw.Focused) || (wallTree.Focused)))
                    {
                        // The undo state is saved once per paste, and only when there is something
                        // to paste.
                        if (copyPasteWallList.Count > 0)
                        {
                            Save_undo();
                        }
                        foreach (Wall copyPasteWall in copyPasteWallList)
                        {
                            // The shift changes the clipboard object itself. This is harmless
                            // because the list is cleared after pasting.
                            copyPasteWall.X1 += gridShiftSize;
                            copyPasteWall.X2 += gridShiftSize;
                            copyPasteWall.Y1 += gridShiftSize;
                            copyPasteWall.Y2 += gridShiftSize;
                            // Rounding to one decimal keeps coordinates tidy after the shift. For
                            // example, X1 10.04 with a 12.5 grid becomes 22.54, then 22.5.
                            copyPasteWall.X1 = Math.Round(copyPasteWall.X1, 1);
                            copyPasteWall.X2 = Math.Round(copyPasteWall.X2, 1);
                            copyPasteWall.Y1 = Math.Round(copyPasteWall.Y1, 1);
                            copyPasteWall.Y2 = Math.Round(copyPasteWall.Y2, 1);

                            foreach (Floor floor in selectedFloors)
                            {
                                // Each floor gets its own Wall built from the shifted clipboard
                                // entry, so floors never share one instance.
                                Wall newWall = new Wall(copyPasteWall);
                                // The new name is one past the floor's highest used name, and the
                                // counter is then raised. For example, MaxWallName 7 gives the new
                                // wall name 8 and leaves MaxWallName at 8.
                                newWall.Name = floor.MaxWallName + 1;
                                floor.walls.Add(newWall);
                                floor.MaxWallName++;
                                // The floor extents only grow here, to cover the larger endpoint
                                // coordinate of the pasted wall.
                                floor.maxX = Math.Max(Math.Max(copyPasteWall.X1, copyPasteWall.X2), floor.maxX);
                                floor.maxY = Math.Max(Math.Max(copyPasteWall.Y1, copyPasteWall.Y2), floor.maxY);

                                // A MaterialType of -1 is not registered in the used-types list.
                                if (copyPasteWall.MaterialType != -1)
                                {
                                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, copyPasteWall.MaterialType);
                                }
                                // Only the current floor's elements appear in the wall tree. Other
                                // floors receive model data only.
                                if (floor == building.floors[curFloor])
                                {
                                    // BeginUpdate/EndUpdate batch the node insertion so the tree
                                    // redraws once.
                                    wallTree.BeginUpdate();
                                    TreeListNode tln = addWallToWallTree(newWall);
                                    wallTree.EndUpdate();

                                    // The new node gets focus and the selection is cleared. The
                                    // pasted set is selected together after the loop.
                                    wallTree.FocusedNode = tln;
                                    wallTree.Selection.Clear();
                                }
                            }

                            // This refresh and scroll run once per pasted wall, leaving the dialog
                            // list scrolled to its last node, where the new walls appear.
                            wallDlg.wallList.RefreshDataSource();
                            wallDlg.wallList.TopVisibleNodeIndex = wallDlg.wallList.Nodes.Count - 1;

                            // The support dialog and drawing panel are repainted so they show the
                            // new walls.
                            supDlg.Invalidate(true);
                            panelDraw.Invalidate();
                            treeListDistrRoofLoad.RefreshDataSource();
                            needSave = true;
                        }
                        // The pasted walls are the last N entries of the current floor. Selecting
                        // the last N tree nodes assumes the tree lists the walls in the same
                        // order. For example, 12 walls after pasting 3 selects nodes 9, 10 and 11.
                        wallTree.Selection.Clear();
                        for (int w = 0; w < copyPasteWallList.Count; w++)
                        {
                            wallTree.Selection.Add(wallTree.Nodes[building.floors[curFloor].walls.Count - copyPasteWallList.Count + w]);
                        }
                        // Clearing must come after the selection loop, which uses the list count.
                        // A second Ctrl+V then pastes nothing until the next Ctrl+C.
                        copyPasteWallList.Clear();
                    }

                    // Paste joists
                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Joists") && ((panelDraw.Focused) || (joistTree.Focused)))
                    {
                        if (copyPasteJoistList.Count > 0)
                        {
                            Save_undo();
                        }
                        foreach (Joist copyPasteJoist in copyPasteJoistList)
                        {
                            // Joists get the same shift and one-decimal rounding as walls, by one
                            // grid step or 12.5.
                            copyPasteJoist.X1 += gridShiftSize;
                            copyPasteJoist.X2 += gridShiftSize;
                            copyPasteJoist.Y1 += gridShiftSize;
                            copyPasteJoist.Y2 += gridShiftSize;
                            copyPasteJoist.X1 = Math.Round(copyPasteJoist.X1, 1);
                            copyPasteJoist.X2 = Math.Round(copyPasteJoist.X2, 1);
                            copyPasteJoist.Y1 = Math.Round(copyPasteJoist.Y1, 1);
                            copyPasteJoist.Y2 = Math.Round(copyPasteJoist.Y2, 1);

                            foreach (Floor floor in selectedFloors)
                            {
                                Joist newJoist = new Joist(copyPasteJoist);
                                // Joist names come from the floor's MaxWallName counter, the same
                                // one walls use, so walls and joists share one numbering sequence.
                                // For example, after wall 8 the next joist is named 9.
                                newJoist.Name = floor.MaxWallName + 1;
                                floor.joists.Add(newJoist);
                                floor.MaxWallName++;
                                floor.maxX = Math.Max(Math.Max(copyPasteJoist.X1, copyPasteJoist.X2), floor.maxX);
                                floor.maxY = Math.Max(Math.Max(copyPasteJoist.Y1, copyPasteJoist.Y2), floor.maxY);

                                if (copyPasteJoist.MaterialType != -1)
                                {
                                    // Joist materials are registered through the joist-specific
                                    // used-types update, again skipping -1.
                                    Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.addMat, copyPasteJoist.MaterialType);
                                }
                                if (floor == building.floors[curFloor])
                                {
                                    // As with walls, only the current floor gets a tree node, and
                                    // it is focused with the selection cleared.
                                    joistTree.BeginUpdate();
                                    TreeListNode tln = addJoistToJoistTree(newJoist);
                                    joistTree.EndUpdate();

                                    joistTree.FocusedNode = tln;
                                    joistTree.Selection.Clear();
                                }
                            }

                            // The joist dialog list is refreshed and scrolled to its end after
                            // each pasted joist.
                            joistDlg.joistList.RefreshDataSource();
                            joistDlg.joistList.TopVisibleNodeIndex = joistDlg.joistList.Nodes.Count - 1;

                            supDlg.Invalidate(true);
                            panelDraw.Invalidate();
                            needSave = true;
                        }
                        // The last N joist tree nodes are selected, matching the joists just
                        // appended to the current floor.
                        joistTree.Selection.Clear();
                        for (int w = 0; w < copyPasteJoistList.Count; w++)
                        {
                            joistTree.Selection.Add(joistTree.Nodes[building.floors[curFloor].joists.Count - copyPasteJoistList.Count + w]);
                        }
                        copyPasteJoistList.Clear();
                    }

                    // Paste Supports
                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Supports") && ((panelDraw.Focused) || (supportData.Focused)))
                    {
                        if (copyPasteSupportList.Count > 0)
                        {
                            Save_undo();
                        }
                        foreach (Support copyPasteSupport in copyPasteSupportList)
                        {
                            // Supports are single points, so only X and Y are shifted by one grid
                            // step and rounded to one decimal.
                            copyPasteSupport.X += gridShiftSize;
                            copyPasteSupport.Y += gridShiftSize;
                            copyPasteSupport.X = Math.Round(copyPasteSupport.X, 1);
                            copyPasteSupport.Y = Math.Round(copyPasteSupport.Y, 1);

                            foreach (Floor floor in selectedFloors)
                            {
                                Support newSupport = new Support(copyPasteSupport);
                                // A support's name is one past the name of the floor's last
                                // support, or 0 for an empty floor. For example, a last support
                                // named 4 gives the new one name 5.
                                if (floor.supports.Count > 0)
                                {
                                    newSupport.Name = floor.supports[floor.supports.Count - 1].Name + 1;
                                }
                                else
                                {
                                    newSupport.Name = 0;
                                }
                                floor.supports.Add(newSupport);
                                // Extents grow to include the pasted support point.
                                floor.maxX = Math.Max(copyPasteSupport.X, floor.maxX);
                                floor.maxY = Math.Max(copyPasteSupport.Y, floor.maxY);

                                if (floor == building.floors[curFloor])
                                {
                                    supportData.BeginUpdate();
                                    // The support tree row holds a formatted label built from
                                    // NameText, followed by the X and Y columns.
                                    TreeListNode tln = supportData.AppendNode(new object[] { string.Format(Text_Common.FormatString_Support_with_number, newSupport.NameText), newSupport.X, newSupport.Y }, null);
                                    supportData.EndUpdate();

                                    supportData.FocusedNode = tln;
                                    supportData.Selection.Clear();
                                }
                            }
                        }

                        // Unlike walls and joists, the support dialog is refreshed once after all
                        // supports are pasted.
                        supDlg.supportList.RefreshDataSource();
                        supDlg.supportList.TopVisibleNodeIndex = supDlg.supportList.Nodes.Count - 1;

                        wallDlg.Invalidate(true);
                        // Focus moves to the new-support X input after the paste.
                        newSupportX.Select();
                        panelDraw.Invalidate();
                        needSave = true;
                        supportData.Selection.Clear();
                        // The last N support nodes are selected, matching the supports appended to
                        // the current floor.
                        for (int s = 0; s < copyPasteSupportList.Count; s++)
                        {
                            supportData.Selection.Add(supportData.Nodes[building.floors[curFloor].supports.Count - copyPasteSupportList.Count + s]);
                        }
                        copyPasteSupportList.Clear();
                    }

                    // Paste Polygons
                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Slabs") && ((panelDraw.Focused) || (slabData.Focused)))
                    {
                        if (copyPastePolygonList.Count > 0)
                        {
                            Save_undo();
                            // Only the first clipboard polygon is used, and slab polygons go only
                            // to the current floor, whatever the all-floors setting.
                            Polygon copyPastePolygon = copyPastePolygonList[0];
                            for (int i = 0; i < copyPastePolygon.Count; i++)
                            {
                                // PointF is a struct, so the indexer returns a copy. The shifted
                                // point must be written back by index, or the polygon stays
                                // unchanged.
                                PointF tempPointF = copyPastePolygon[i];
                                tempPointF.X += (float)gridShiftSize;
                                tempPointF.Y += (float)gridShiftSize;
                                // The float coordinates are rounded through double to one decimal,
                                // matching the other element kinds.
                                tempPointF.X = (float)Math.Round(tempPointF.X, 1);
                                tempPointF.Y = (float)Math.Round(tempPointF.Y, 1);
                                copyPastePolygon[i] = tempPointF;
                            }

                            // A copied edge polygon is pasted only when the current slab has no
                            // edge yet. Otherwise nothing is added, but the undo state is already
                            // saved and needSave is still set.
                            if (copyPastePolygonSlab)
                            {
                                if (building.floors[curFloor].slab.edgePolygon.Count == 0)
                                {
                                    foreach (PointF pf in copyPastePolygon)
                                    {
                                        building.floors[curFloor].slab.edgePolygon.Add(pf);
                                    }
                                }
                            }
                            else
                            {
                                // An opening is appended to the slab, and a matching row is added
                                // to the slab tree.
                                building.floors[curFloor].slab.openings.Add(copyPastePolygon);
                                slabData.AppendNode(new object[] { Text_MINEA_Main.MF_SlabDataEntry_Oeffnung, null, null }, null);
                            }
                            // Extents are recomputed from the whole floor instead of grown step by
                            // step as for other kinds.
                            building.floors[curFloor].findMaxValues();
                            panelDraw.Invalidate();
                            needSave = true;
                            // All tab trees are rebuilt so they reflect the changed slab.
                            updateAllTabTrees();
                            copyPastePolygonList.Clear();
                        }
                    }
                }

                if ((e.KeyCode == Keys.V) && (e.Control) && (e.Shift) && (mouseMarkActivator.Down))
                {
                    // Ctrl+Shift+V uses the same floor choice as Ctrl+V: all floors only with
                    // single-floor view off and the all-floors option on.
                    List<Floor> selectedFloors = new List<Floor>();
                    if ((singleFloorPlanCheck.Checked == false) && (allFloorsWallCheck.Checked == true))
                    {
                        selectedFloors.AddRange(building.floors);
                    }
                    else
                    {
                        selectedFloors.Add(building.floors[curFloor]);
                    }

                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Walls") && ((panelDraw.Focused) || (wallTree.Focused)))
                    {
                        if (copyPasteWallList.Count > 0)
                        {
                            Save_undo();
                        }
                        // No shift or rounding is applied here, so the pasted walls sit exactly on
                        // the copied coordinates.
                        foreach (Wall copyPasteWall in copyPasteWallList)
                        {
                            foreach (Floor floor in selectedFloors)
                            {
                                Wall newWall = new Wall(copyPasteWall);
                                // Naming, extents, material registration and tree updates follow
                                // the shifted paste: MaxWallName plus one per floor.
                                newWall.Name = floor.MaxWallName + 1;
                                floor.walls.Add(newWall);
                                floor.MaxWallName++;
                                floor.maxX = Math.Max(Math.Max(copyPasteWall.X1, copyPasteWall.X2), floor.maxX);
                                floor.maxY = Math.Max(Math.Max(copyPasteWall.Y1, copyPasteWall.Y2), floor.maxY);

                                if (copyPasteWall.MaterialType != -1)
                                {
                                    Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, copyPasteWall.MaterialType);
                                }

                                if (floor == building.floors[curFloor])
                                {
                                    wallTree.BeginUpdate();
                                    TreeListNode tln = addWallToWallTree(newWall);
                                    wallTree.EndUpdate();

                                    wallTree.FocusedNode = tln;
                                    wallTree.Selection.Clear();
                                }
                            }

                            wallDlg.wallList.RefreshDataSource();
                            wallDlg.wallList.TopVisibleNodeIndex = wallDlg.wallList.Nodes.Count - 1;

                            supDlg.Invalidate(true);
                            panelDraw.Invalidate();
                            treeListDistrRoofLoad.RefreshDataSource();
                            needSave = true;
                        }
                        wallTree.Selection.Clear();
                        for (int w = 0; w < copyPasteWallList.Count; w++)
                        {
                            wallTree.Selection.Add(wallTree.Nodes[building.floors[curFloor].walls.Count - copyPasteWallList.Count + w]);
                        }
                        copyPasteWallList.Clear();
                    }

                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Joists") && ((panelDraw.Focused) || (joistTree.Focused)))
                    {
                        if (copyPasteJoistList.Count > 0)
                        {
                            Save_undo();
                        }
                        // Joists are pasted in place, named from the shared MaxWallName counter.
                        foreach (Joist copyPasteJoist in copyPasteJoistList)
                        {
                            foreach (Floor floor in selectedFloors)
                            {
                                Joist newJoist = new Joist(copyPasteJoist);
                                newJoist.Name = floor.MaxWallName + 1;
                                floor.joists.Add(newJoist);
                                floor.MaxWallName++;
                                floor.maxX = Math.Max(Math.Max(copyPasteJoist.X1, copyPasteJoist.X2), floor.maxX);
                                floor.maxY = Math.Max(Math.Max(copyPasteJoist.Y1, copyPasteJoist.Y2), floor.maxY);

                                if (copyPasteJoist.MaterialType != -1)
                                {
                                    Basics.updateUsedJoistTypes(Basics.UpdateUsedTypesMode.addMat, copyPasteJoist.MaterialType);
                                }

                                if (floor == building.floors[curFloor])
                                {
                                    joistTree.BeginUpdate();
                                    TreeListNode tln = addJoistToJoistTree(newJoist);
                                    joistTree.EndUpdate();

                                    joistTree.FocusedNode = tln;
                                    joistTree.Selection.Clear();
                                }
                            }

                            joistDlg.joistList.RefreshDataSource();
                            joistDlg.joistList.TopVisibleNodeIndex = joistDlg.joistList.Nodes.Count - 1;

                            supDlg.Invalidate(true);
                            panelDraw.Invalidate();
                            needSave = true;
                        }
                        joistTree.Selection.Clear();
                        for (int w = 0; w < copyPasteJoistList.Count; w++)
                        {
                            joistTree.Selection.Add(joistTree.Nodes[building.floors[curFloor].joists.Count - copyPasteJoistList.Count + w]);
                        }
                        copyPasteJoistList.Clear();
                    }

                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Supports") && ((panelDraw.Focused) || (supportData.Focused)))
                    {
                        if (copyPasteSupportList.Count > 0)
                        {
                            Save_undo();
                        }
                        // Supports are pasted in place, named one past the floor's last support,
                        // or 0 on an empty floor.
                        foreach (Support copyPasteSupport in copyPasteSupportList)
                        {
                            foreach (Floor floor in selectedFloors)
                            {
                                Support newSupport = new Support(copyPasteSupport);
                                if (floor.supports.Count > 0)
                                {
                                    newSupport.Name = floor.supports[floor.supports.Count - 1].Name + 1;
                                }
                                else
                                {
                                    newSupport.Name = 0;
                                }
                                floor.supports.Add(newSupport);
                                floor.maxX = Math.Max(copyPasteSupport.X, floor.maxX);
                                floor.maxY = Math.Max(copyPasteSupport.Y, floor.maxY);

                                if (floor == building.floors[curFloor])
                                {
                                    supportData.BeginUpdate();
                                    TreeListNode tln = supportData.AppendNode(new object[] { string.Format(Text_Common.FormatString_Support_with_number, newSupport.NameText), newSupport.X, newSupport.Y }, null);
                                    supportData.EndUpdate();

                                    supportData.FocusedNode = tln;
                                    supportData.Selection.Clear();
                                }
                            }
                        }

                        // The dialog refresh, focus move and selection of the last N support nodes
                        // match the shifted paste.
                        supDlg.supportList.RefreshDataSource();
                        supDlg.supportList.TopVisibleNodeIndex = supDlg.supportList.Nodes.Count - 1;

                        wallDlg.Invalidate(true);
                        newSupportX.Select();
                        panelDraw.Invalidate();
                        needSave = true;
                        supportData.Selection.Clear();
                        for (int s = 0; s < copyPasteSupportList.Count; s++)
                        {
                            supportData.Selection.Add(supportData.Nodes[building.floors[curFloor].supports.Count - copyPasteSupportList.Count + s]);
                        }
                        copyPasteSupportList.Clear();
                    }

                    if ((tabFloor.SelectedTabPage.Tag.ToString() == "Slabs") && ((panelDraw.Focused) || (slabData.Focused)))
                    {
                        if (copyPastePolygonList.Count > 0)
                        {
                            Save_undo();
                            // The polygon is used unshifted. An edge polygon is still added only
                            // when the slab has none.
                            Polygon copyPastePolygon = copyPastePolygonList[0];
                            if (copyPastePolygonSlab)
                            {
                                if (building.floors[curFloor].slab.edgePolygon.Count == 0)
                                {
                                    foreach (PointF pf in copyPastePolygon)
                                    {
                                        building.floors[curFloor].slab.edgePolygon.Add(pf);
                                    }
                                }
                            }
                            else
                            {
                                building.floors[curFloor].slab.openings.Add(copyPastePolygon);
                                slabData.AppendNode(new object[] { Text_MINEA_Main.MF_SlabDataEntry_Oeffnung, null, null }, null);
                            }
                            // Extents are recomputed, the trees rebuilt and the clipboard emptied,
                            // as in the shifted paste.
                            building.floors[curFloor].findMaxValues();
                            panelDraw.Invalidate();
                            needSave = true;
                            updateAllTabTrees();
                            copyPastePolygonList.Clear();
                        }
                    }
                }

                // Select-all needs focus on the drawing panel itself and has no Slabs case.
                if ((e.KeyCode == Keys.A) && (e.Control) && (panelDraw.Focused) && (mouseMarkActivator.Down))
                {
                    if (tabFloor.SelectedTabPage.Tag.ToString() == "Walls")
                    {
                        wallTree.Selection.Clear();
                        // Tree node i is assumed to show the current floor's wall i, and the tree
                        // must hold at least as many nodes as the floor has walls.
                        for (int i = 0; i < building.floors[curFloor].walls.Count; i++)
                        {
                            wallTree.Selection.Add(wallTree.Nodes[i]);
                        }
                    }
                    else if (tabFloor.SelectedTabPage.Tag.ToString() == "Joists")
                    {
                        joistTree.Selection.Clear();
                        // Same index pairing for joists: every joist of the current floor is
                        // selected through tree node i.
                        for (int i = 0; i < building.floors[curFloor].joists.Count; i++)
                        {
                            joistTree.Selection.Add(joistTree.Nodes[i]);
                        }
                    }
                    else if (tabFloor.SelectedTabPage.Tag.ToString() == "Supports")
                    {
                        supportData.Selection.Clear();
                        // Same index pairing for supports and the support tree.
                        for (int i = 0; i < building.floors[curFloor].supports.Count; i++)
                        {
                            supportData.Selection.Add(supportData.Nodes[i]);
                        }
                    }
                }

                // The tab shortcuts ignore mouseMarkActivator and focus. Ctrl+S switches to the
                // supports tab and does not save.
                if ((e.KeyCode == Keys.W) && (e.Control))
                {
                    tabFloor.SelectedTabPage = tabPageWalls;
                }
                // The joists tab is reachable by shortcut only when the active norm has joists.
                if ((e.KeyCode == Keys.J) && (e.Control) && (norm.hasJoist))
                {
                    tabFloor.SelectedTabPage = tabPageJoists;
                }
                if ((e.KeyCode == Keys.S) && (e.Control))
                {
                    tabFloor.SelectedTabPage = tabPageSupports;
                }
            }
            catch (Exception ex)
            {
                // The exception message appears in a modal error box, and the key event then ends
                // without rethrowing.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
