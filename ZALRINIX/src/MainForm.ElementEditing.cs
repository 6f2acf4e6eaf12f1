/*
 * Lets the main window edit walls, partition walls, the slab, floors and the building tree, and
 * turn drags on the drawing panel into selections or moves of the floor plan. The selection
 * properties turn selected or focused tree nodes into root indices, and use them directly as
 * indices into the current floor's element lists, so each tree's root order has to match its list.
 * Edit handlers mostly save an undo snapshot first, then change the model, refresh the trees, the
 * tool window list and the panel, and set needSave. Flags such as internalWallTreeUpdate stop
 * selection handlers that set list boxes from writing a material back onto the walls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	// Walls, partition walls, slabs, floors, the building tree and the selection of the main window.
	public partial class MainForm : XtraForm
	{
		#region Selection

		/// <summary>
		/// Indices of the elements whose root nodes are selected in the tree, in selection order.
		/// </summary>
		private static List<int> selectedRootIds(TreeList tree)
		{
			// Any selected node, root or point row, counts as its root element, so selecting a
			// wall and its start point gives one id; for example, children 0 and 1 of root 2 give
			// [2].
			List<int> ids = new List<int>();
			foreach (TreeListNode n in tree.Selection)
			{
				// IndexOf gives -1 for a root missing from tree.Nodes, and such nodes are skipped.
				int i = tree.Nodes.IndexOf(n.RootNode);
				if (i >= 0 && !ids.Contains(i))
					ids.Add(i);
			}
			return ids;
		}

		/// <summary>
		/// A new list comes back on every call, so callers such as deleteWall_Click may sort it
		/// without touching the selection.
		/// </summary>
		public List<int> SelectedWallIds
		{
			get { return selectedRootIds(wallTree); }
		}

		public List<int> SelectedJoistIds
		{
			get { return selectedRootIds(joistTree); }
		}

		public List<int> SelectedSupportIds
		{
			get { return selectedRootIds(supportData); }
		}

		private List<Wall> SelectedWalls
		{
			// The objects come from the current floor in selection order, which relies on the
			// tree's root order matching the walls list.
			get { return SelectedWallIds.ConvertAll(i => building.floors[curFloor].walls[i]); }
		}

		private List<Joist> SelectedJoists
		{
			get { return SelectedJoistIds.ConvertAll(i => building.floors[curFloor].joists[i]); }
		}

		private int FocusedJoistId
		{
			// -1 without a focused node, else the index of the focused node's root.
			get { return joistTree.FocusedNode == null ? -1 : joistTree.Nodes.IndexOf(joistTree.FocusedNode.RootNode); }
		}

		/// <summary>
		/// 0 for the slab outline, n for opening n-1, -1 without a focused slab node.
		/// </summary>
		public int SelectedPolygonId
		{
			get { return slabData.FocusedNode == null ? -1 : slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode); }
		}

		public Polygon SelectedPolygon
		{
			get
			{
				int id = SelectedPolygonId;
				if (id < 0 || building == null)
					return null;
				Slab slab = building.floors[curFloor].slab;
				// Example: the third root (id 2) gives openings[1]; id 0 gives the outline itself.
				return id == 0 ? slab.edgePolygon : slab.openings[id - 1];
			}
		}

		/// <summary>
		/// Index of the focused point in its polygon, -1 when a polygon node or nothing is focused.
		/// </summary>
		public int SelectedPointId
		{
			// Only the direct parent is used, so point rows are expected one level under their
			// polygon row.
			get { return slabData.FocusedNode == null || slabData.FocusedNode.ParentNode == null ? -1 : slabData.FocusedNode.ParentNode.Nodes.IndexOf(slabData.FocusedNode); }
		}

		public PointF SelectedPoint
		{
			// The point comes from SelectedPolygon, and emptyPoint is the result when no point row
			// is focused.
			get { return SelectedPointId < 0 ? emptyPoint : SelectedPolygon[SelectedPointId]; }
		}

		#endregion

		#region Walls

		private bool validateWall(Wall w, out string errorMessage)
		{
			// Every failing check adds one line, so the user sees all problems at once; an empty
			// message means the wall is valid.
			StringBuilder sb = new StringBuilder();
			w.calcLine();
			if (w.X1 < 0 || w.X2 < 0 || w.Y1 < 0 || w.Y2 < 0)
				sb.AppendLine(Text_MINEA_Main.MF_validateWallMsg_Koordinaten_positiv);
			// Exact equality works because input coordinates are rounded to one decimal before
			// they get here.
			if (w.X1 == w.X2 && w.Y1 == w.Y2)
				sb.AppendLine(Text_MINEA_Main.MF_validateWallMsg_Laenge_Null);
			errorMessage = sb.ToString();
			return errorMessage.Length == 0;
		}

		/// <summary>
		/// Offers to shift the floor plan so that the wall has no negative coordinate.
		/// </summary>
		private void treatNegativeWallCoords(Wall w, bool isWallNew)
		{
			// Nothing changes when no coordinate is negative or when the user answers No; the
			// negative wall is then caught by validateWall.
			if (Math.Min(Math.Min(w.X1, w.X2), Math.Min(w.Y1, w.Y2)) >= 0 ||
				DialogResult.Yes != XtraMessageBox.Show(Text_MINEA_Main.MF_Question_negative_Wandkoordinaten, Text_MINEA_Main.MF_QuestHeader_negative_Wandkoordinaten, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;
			// Each shift is just large enough to bring the lowest coordinate to 0. Example: X1 =
			// -20, X2 = 50, Y1 = 10, Y2 = 30 gives moveX = 20 and moveY = 0.
			double moveX = Math.Max(0, -Math.Min(w.X1, w.X2));
			double moveY = Math.Max(0, -Math.Min(w.Y1, w.Y2));
			building.moveFloorPlan(moveX, moveY);
			// A new wall is not yet in any floor, so it gets the same shift here by hand; an
			// existing wall is left to moveFloorPlan.
			if (isWallNew)
			{
				w.X1 += moveX; w.X2 += moveX;
				w.Y1 += moveY; w.Y2 += moveY;
			}
			// The trees show coordinates, and the shift has changed them.
			updateAllTabTrees();
		}

		/// <summary>
		/// Coordinates of the new element inputs, relative to the reference point when rel is down.
		/// </summary>
		private static double inputCoord(TextEdit edit, TextEdit refEdit, bool rel)
		{
			// Example: relative mode, reference X 200 and input 35 give 235; the result is rounded
			// to one decimal. A value that is not a number makes Convert throw, and the callers
			// catch that.
			double v = Convert.ToDouble(edit.EditValue) + (rel ? Convert.ToDouble(refEdit.EditValue) : 0);
			return Math.Round(v, 1);
		}

		private void newWall_Click(object sender, EventArgs e)
		{
			try
			{
				// With any input field empty the click does nothing and leaves no undo step.
				if (newWallX1.EditValue == null || newWallY1.EditValue == null || newWallX2.EditValue == null || newWallY2.EditValue == null)
					return;
				// The snapshot is taken before treatNegativeWallCoords can move the plan.
				Save_undo();
				// The name only matters for the template; each floor's copy is renamed from that
				// floor's own counter below.
				Wall w = new Wall(building.floors[curFloor].MaxWallName + 1);
				// With no material chosen the wall is still added and the user is only warned; the
				// used-types count is then touched only if MaterialType is not -1.
				if (listBoxMaterial.SelectedIndex != -1)
				{
					w.Material = (MaterialWall)listBoxMaterial.SelectedItem;
					w.MaterialType = w.Material.Id;
				}
				else
					XtraMessageBox.Show(Text_MINEA_Main.MF_InfoMsg_kein_Wandscheibentyp, Text_MINEA_Main.MF_InfoMsgHeader_kein_Wandscheibentyp, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				w.X1 = inputCoord(newWallX1, refPointWallsX, relCoordsWalls.Down);
				w.Y1 = inputCoord(newWallY1, refPointWallsY, relCoordsWalls.Down);
				w.X2 = inputCoord(newWallX2, refPointWallsX, relCoordsWalls.Down);
				w.Y2 = inputCoord(newWallY2, refPointWallsY, relCoordsWalls.Down);
				// The shift is offered before validation, so an accepted shift makes the
				// coordinates valid and a refusal lets validation reject the wall.
				treatNegativeWallCoords(w, true);
				string errMsg;
				if (!validateWall(w, out errMsg))
				{
					// The snapshot is dropped so that a rejected wall leaves no undo step.
					RemoveLastUndo();
					showCoordError(errMsg, Text_MINEA_Main.MF_ErrMsgLine_Wandscheibe_nicht_zugefuegt, Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Wand);
					newWallX1.Select();
					return;
				}
				// The wall goes to every floor only when floors have their own plans (single-plan
				// check off) and the all-floors check is on.
				List<Floor> floors = !singleFloorPlanCheck.Checked && allFloorsWallCheck.Checked ? building.floors : new List<Floor> { building.floors[curFloor] };
				foreach (Floor f in floors)
				{
					// Each floor gets its own copy, named from its own counter. Example: floor 0
					// with MaxWallName 5 and floor 1 with 3 give names 6 and 4.
					Wall w4floor = new Wall(w);
					w4floor.Name = f.MaxWallName + 1;
					f.walls.Add(w4floor);
					f.MaxWallName++;
					// The floor extents only grow here; deleting recomputes them with
					// findMaxValues.
					f.maxX = Math.Max(Math.Max(w.X1, w.X2), f.maxX);
					f.maxY = Math.Max(Math.Max(w.Y1, w.Y2), f.maxY);
					// The used-type count rises once per floor copy, matching the one decrement
					// per wall made on delete.
					if (w.MaterialType != -1)
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, w.MaterialType);
				}
				// The new wall is the last entry of the current floor; its node is selected and
				// the handler is called directly so the material box and property page follow it.
				TreeListNode tln = addWallToWallTree(building.floors[curFloor].walls[building.floors[curFloor].walls.Count - 1]);
				wallTree.Selection.Clear();
				wallTree.Selection.Add(tln);
				wallTree_SelectionChanged(wallTree, EventArgs.Empty);
				// With relative input and an automatic reference point, the next wall starts at
				// this wall's end. Example: reference (0,0), offsets 0,0,300,0 give wall
				// (0,0)-(300,0); the reference becomes (300,0) and the offsets reset to 0.
				if (relCoordsWalls.Down && refPointWallsRadioAuto.Down)
				{
					refPointWallsX.EditValue = w.X2;
					refPointWallsY.EditValue = w.Y2;
					newWallX1.EditValue = newWallY1.EditValue = newWallX2.EditValue = newWallY2.EditValue = 0d;
				}
				// toEnd scrolls to the new last row.
				refreshList(wallDlg.wallList, true);
				panelDraw.Invalidate();
				needSave = true;
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private static void showCoordError(string errMsg, string lastLine, string header)
		{
			StringBuilder sb = new StringBuilder();
			// Two fixed header lines and a blank line, then the collected errors, then the
			// caller's closing line, which may be empty.
			sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Koordinaten_Fehler);
			sb.AppendLine(Text_MINEA_Main.MF_ErrMsgLine_Folgende_Fehler);
			sb.AppendLine();
			sb.AppendLine(errMsg);
			sb.AppendLine(lastLine);
			XtraMessageBox.Show(sb.ToString(), header, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Re-reads a tool window list, keeping its scroll position or showing its end.
		/// </summary>
		private static void refreshList(TreeList list, bool toEnd)
		{
			// The scroll position is read before RefreshDataSource so it can be put back
			// afterwards.
			int top = list.TopVisibleNodeIndex;
			list.RefreshDataSource();
			list.TopVisibleNodeIndex = toEnd ? list.Nodes.Count - 1 : top;
		}

		private void deleteWall_Click(object sender, EventArgs e)
		{
			try
			{
				Save_undo();
				Floor f = building.floors[curFloor];
				List<int> ids = SelectedWallIds;
				// After sorting, removal runs from the highest index down so earlier removals
				// don't shift indices still to come. Example: ids [4,1] sort to [1,4]; 4 goes
				// first, then 1.
				ids.Sort();
				for (int k = ids.Count - 1; k >= 0; k--)
				{
					int s = ids[k];
					Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, f.walls[s].MaterialType);
					f.walls.RemoveAt(s);
					f.MaxWallName--;
					// The property page hears about each removed index in the same descending
					// order.
					if (xtraTabPageExtendedWallProperties.Controls.Count > 0 && xtraTabPageExtendedWallProperties.Controls[0] is NormWallData_EditControl_Base osp)
						osp.ReactToWallDel(s);
				}
				// Names are renumbered 1..n, so after a delete each name equals its position plus
				// one.
				for (int j = 0; j < f.walls.Count; j++)
					f.walls[j].Name = j + 1;
				// The extents are recomputed because a removed wall may have set the maximum.
				f.findMaxValues();
				showFloor();
				refreshList(wallDlg.wallList, false);
				needSave = true;
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private void relCoordsWalls_Click(object sender, EventArgs e)
		{
			refPointWallsGroup.Enabled = !refPointWallsGroup.Enabled;
			setPointLabels(!relCoordsWalls.Down, nWLX1, nWLY1, nWLX2, nWLY2);
			panelDraw.Invalidate();
		}

		/// <summary>
		/// dX/dY labels for offsets to the reference point, X/Y for absolute values.
		/// </summary>
		private static void setPointLabels(bool relative, params LabelControl[] labels)
		{
			// Labels are matched in order to X1, Y1, X2, Y2, so at most four may be passed.
			string[] names = { "X1:", "Y1:", "X2:", "Y2:" };
			for (int i = 0; i < labels.Length; i++)
				labels[i].Text = (relative ? "d" : "") + names[i];
		}

		private void wallTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			// Coordinate columns are right-aligned; only column 0 gets the material colour.
			if (e.Column.AbsoluteIndex != 0)
			{
				e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
				return;
			}
			int i = wallTree.Nodes.IndexOf(e.Node.RootNode);
			// Bounds are checked because the tree can hold roots for which the current floor has
			// no wall, for example while it is being rebuilt.
			if (building != null && i >= 0 && i < building.floors[curFloor].walls.Count)
			{
				Color c = Basics.GetMaterialColor(options.wallColors, building.floors[curFloor].walls[i].MaterialType);
				// Color.Empty means the material has no colour set, so the default fore colour
				// stays.
				if (c != Color.Empty)
					e.Appearance.ForeColor = c;
			}
		}

		private void wallTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			// Coordinate cells are editable only on point rows; an element's root row shows its
			// values without an editor.
			if (1 == e.Column.AbsoluteIndex || 2 == e.Column.AbsoluteIndex)
				e.RepositoryItem = e.Node.ParentNode != null ? (DevExpress.XtraEditors.Repository.RepositoryItem)reposWallsPointEdit : reposWallsNoEdit;
		}

		private void wallTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				// Edits outside the coordinate columns or on root rows are ignored and leave no
				// undo step.
				if (e.Node.ParentNode == null || (e.Column.AbsoluteIndex != 1 && e.Column.AbsoluteIndex != 2))
					return;
				Save_undo();
				Wall w = building.floors[curFloor].walls[wallTree.Nodes.IndexOf(e.Node.RootNode)];
				double v = Math.Round(Convert.ToDouble(e.Value), 1);
				// The first child row is the start point and any other the end point. Example: a
				// column 2 edit on the second child sets Y2.
				bool start = e.Node.ParentNode.Nodes.IndexOf(e.Node) == 0;
				if (e.Column.AbsoluteIndex == 1)
				{
					if (start) w.X1 = v; else w.X2 = v;
				}
				else
				{
					if (start) w.Y1 = v; else w.Y2 = v;
				}
				// The extents follow the edit, but the wall is checked only when focus leaves it,
				// in BeforeFocusNode or Validating.
				building.floors[curFloor].findMaxValues();
				refreshList(wallDlg.wallList, false);
				panelDraw.Invalidate();
				needSave = true;
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private void wallTree_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				List<int> ids = SelectedWallIds;
				deleteWall.Enabled = ids.Count > 0;
				deleteWall.Text = ids.Count > 1 ? Text_MINEA_Main.MF_ButtonText_Wandscheiben_loeschen : Text_MINEA_Main.MF_ButtonText_Wandscheibe_loeschen;
				// Distinct values only, so one entry means every selected wall agrees.
				List<int> types = new List<int>();
				List<bool> supporting = new List<bool>();
				foreach (Wall w in SelectedWalls)
				{
					if (!types.Contains(w.MaterialType)) types.Add(w.MaterialType);
					if (!supporting.Contains(w.IsSupportingByUser)) supporting.Add(w.IsSupportingByUser);
				}
				// The flag makes listBoxMaterial_SelectedIndexChanged ignore the change made
				// below, which would otherwise write the shown material onto all selected walls.
				internalWallTreeUpdate = true;
				// Example: types 3 and 3 show material 3; 3 and 5, or a type of 0 or less, clear
				// the box.
				if (types.Count == 1 && types[0] > 0)
					listBoxMaterial.SelectedValue = types[0];
				else
					listBoxMaterial.SelectedIndex = -1;
				_allowIsSupportingGrayed = supporting.Count > 1;
				// Indeterminate only for a mixed selection; an empty selection shows Unchecked.
				checkIsSupporting.CheckState = supporting.Count > 1 ? CheckState.Indeterminate : supporting.Count == 1 && supporting[0] ? CheckState.Checked : CheckState.Unchecked;
				internalWallTreeUpdate = false;
				xtraTabPageExtendedWallProperties.PageEnabled = ids.Count > 0;
				// The extended property page gets the current floor, the building and the selected
				// walls.
				if (xtraTabPageExtendedWallProperties.Controls.Count > 0 && xtraTabPageExtendedWallProperties.Controls[0] is NormWallData_EditControl_Base osp)
				{
					osp.CurFloor = curFloor;
					osp.building = building;
					osp.CurWalls = SelectedWalls;
				}
				wallDlg.Invalidate(true);
				panelDraw.Invalidate();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private void wallTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			// The check runs only when focus leaves a point row for a node of another wall; moves
			// inside one wall, or away from a root row, pass.
			if (e.OldNode == null || e.Node == null || e.OldNode.ParentNode == null || e.Node.RootNode == e.OldNode.RootNode)
				return;
			int i = wallTree.Nodes.IndexOf(e.OldNode.RootNode);
			// CanFocus false keeps focus on the invalid wall until it is corrected.
			if (i >= 0 && i < building.floors[curFloor].walls.Count)
				e.CanFocus = checkWall(building.floors[curFloor].walls[i]);
		}

		private void wallTree_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (wallTree.FocusedNode == null || building == null)
				return;
			int i = wallTree.Nodes.IndexOf(wallTree.FocusedNode.RootNode);
			if (i >= 0 && i < building.floors[curFloor].walls.Count && !checkWall(building.floors[curFloor].walls[i]))
			{
				// With the mouse inside the window, focus stays on the invalid wall; otherwise the
				// tree lets go of it and needSave is cleared.
				if (ClientRectangle.Contains(PointToClient(MousePosition)))
					e.Cancel = true;
				else
					needSave = false;
			}
		}

		/// <summary>
		/// Checks an edited wall; a bad one is reported and stays focused.
		/// </summary>
		private bool checkWall(Wall w)
		{
			// isWallNew false: the wall is already in the floor, so only the plan is shifted.
			treatNegativeWallCoords(w, false);
			string errMsg;
			bool ok = validateWall(w, out errMsg);
			if (!ok)
				showCoordError(errMsg, "", Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Wand);
			// The extents are recomputed whether or not the wall passed.
			building.floors[curFloor].findMaxValues();
			panelDraw.Invalidate();
			return ok;
		}

		private void listBoxMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Programmatic changes, an empty selection and a missing building are ignored, so only
			// a user's pick changes materials.
			if (internalWallTreeUpdate || internalUpdate || listBoxMaterial.SelectedIndex == -1 || building == null)
				return;
			setWallMaterial((MaterialWall)listBoxMaterial.SelectedItem);
		}

		/// <summary>
		/// Gives the selected walls a material and keeps the used types counted.
		/// </summary>
		private void setWallMaterial(MaterialWall mat)
		{
			// With no selected walls the call does nothing and leaves no undo step.
			if (SelectedWallIds.Count == 0)
				return;
			Save_undo();
			foreach (Wall w in SelectedWalls)
			{
				// Each wall's old type is taken off the used-types count before the new one is
				// added, so the counts stay balanced.
				Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.delMat, 0, w.MaterialType);
				w.Material = mat;
				w.MaterialType = mat.Id;
				Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMat, 0, w.MaterialType);
			}
			wallTree.Invalidate();
			refreshList(wallDlg.wallList, false);
			panelDraw.Invalidate();
			needSave = true;
		}

		private void changeWallMat(object sender, EventArgs e)
		{
			// The menu item's text is matched against material names, and the first match wins.
			Material m = Basics.matLists.materials.Find(x => x.Name == ((ToolStripItem)sender).Text);
			if (m != null)
				setWallMaterial((MaterialWall)m);
		}

		private void changeJoistMat(object sender, EventArgs e)
		{
			// The change goes through the list box selection instead of being assigned directly to
			// the joists.
			int i = Basics.matLists.materialsJoist.FindIndex(x => x.Name == ((ToolStripItem)sender).Text);
			if (i >= 0)
				listBoxJoistMaterial.SelectedIndex = i;
		}

		private void changeSupMat(object sender, EventArgs e)
		{
			int i = Basics.matLists.materialsSupport.FindIndex(x => x.Name == ((ToolStripItem)sender).Text);
			if (i >= 0)
				listBoxSupMaterial.SelectedIndex = i;
		}

		/// <summary>
		/// Edits a material list of the project with the norm's materials dialog; elements whose
		/// material is gone keep their type id until it is given again.
		/// </summary>
		private bool editMaterialList(List<Material> list, List<Material> stdList, Type baseType, ListBoxControl box)
		{
			// The dialog starts at the box's current selection.
			using (SimpleMaterialsDialog sd = new SimpleMaterialsDialog(norm, list, stdList, baseType, box.SelectedIndex))
			{
				// bindMatLists is switched off around the dialog and back on afterwards, whatever
				// the answer.
				Save_undo();
				bindMatLists(false);
				bool ok = DialogResult.OK == sd.ShowDialog(this);
				bindMatLists(true);
				// Cancelling drops the snapshot, so an unchanged list leaves no undo step.
				if (!ok)
				{
					RemoveLastUndo();
					return false;
				}
				WriteStdMatLists();
				bindMaterials();
				// The box follows the material picked in the dialog.
				box.SelectedIndex = sd.SelectedMaterialIndex;
				panelDraw.Invalidate();
				needSave = true;
				return true;
			}
		}

		private void editMaterials_Click(object sender, EventArgs e)
		{
			editMaterialList(Basics.matLists.materials, Basics.matListsStd.materials, typeof(MaterialWall), listBoxMaterial);
		}

		private void editPartitionMaterials_Click(object sender, EventArgs e)
		{
			// Partition walls share the wall material list but select in their own box.
			editMaterialList(Basics.matLists.materials, Basics.matListsStd.materials, typeof(MaterialWall), listBoxPartitionMaterial);
		}

		private void editMaterialsSlab_Click(object sender, EventArgs e)
		{
			editMaterialList(Basics.matLists.materialsSlab, Basics.matListsStd.materialsSlab, typeof(MaterialSlab_intermediate), listBoxSlabMaterial);
		}

		private void editMaterialsRoof_Click(object sender, EventArgs e)
		{
			editMaterialList(Basics.matLists.materialsRoof, Basics.matListsStd.materialsRoof, typeof(MaterialSlab_roof), listBoxRoofMaterial);
		}

		#endregion

		#region Partition walls

		private void newPartitionWall_Click(object sender, EventArgs e)
		{
			try
			{
				// Unlike walls, no shift is offered here: negative or zero-length input is
				// rejected, and the undo snapshot is taken only after the checks pass.
				if (newPartitionWallX1.EditValue == null || newPartitionWallY1.EditValue == null || newPartitionWallX2.EditValue == null || newPartitionWallY2.EditValue == null)
					return;
				Floor f = building.floors[curFloor];
				PartitionWall w = new PartitionWall(f.MaxPartitionWallName + 1);
				if (listBoxPartitionMaterial.SelectedIndex != -1)
				{
					w.Material = (MaterialWall)listBoxPartitionMaterial.SelectedItem;
					w.MaterialType = w.Material.Id;
				}
				bool rel = relCoordsPartitionWalls.Down;
				w.X1 = inputCoord(newPartitionWallX1, refPointPartitionWallsX, rel);
				w.Y1 = inputCoord(newPartitionWallY1, refPointPartitionWallsY, rel);
				w.X2 = inputCoord(newPartitionWallX2, refPointPartitionWallsX, rel);
				w.Y2 = inputCoord(newPartitionWallY2, refPointPartitionWallsY, rel);
				w.calcLine();
				if (Math.Min(Math.Min(w.X1, w.X2), Math.Min(w.Y1, w.Y2)) < 0 || (w.X1 == w.X2 && w.Y1 == w.Y2))
				{
					showCoordError(Text_MINEA_Main.MF_validateWallMsg_Koordinaten_positiv, Text_MINEA_Main.MF_ErrMsgLine_Wandscheibe_nicht_zugefuegt, Text_MINEA_Main.MF_ErrMsgHeader_Koordinaten_Fehler_Wand);
					return;
				}
				Save_undo();
				// Only the current floor gets the partition wall, whatever the all-floors checks
				// say.
				f.partitionWalls.Add(w);
				f.MaxPartitionWallName++;
				addPartitionWallToTree(w);
				panelDraw.Invalidate();
				needSave = true;
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private void deletePartitionWall_Click(object sender, EventArgs e)
		{
			List<int> ids = selectedRootIds(partitionWallTree);
			if (ids.Count == 0)
				return;
			Save_undo();
			// Descending removal as for walls; the remaining partition walls keep their names.
			ids.Sort();
			Floor f = building.floors[curFloor];
			for (int k = ids.Count - 1; k >= 0; k--)
			{
				f.partitionWalls.RemoveAt(ids[k]);
				f.MaxPartitionWallName--;
			}
			showFloor();
			needSave = true;
		}

		private void relCoordsPartitionWalls_Click(object sender, EventArgs e)
		{
			refPointPartitionWallsGroup.Enabled = !refPointPartitionWallsGroup.Enabled;
			setPointLabels(!relCoordsPartitionWalls.Down, nPartWLX1, nPartWLY1, nPartWLX2, nPartWLY2);
		}

		private void partitionWallTree_SelectionChanged(object sender, EventArgs e)
		{
			// The delete button is enabled only while something is selected.
			deletePartitionWall.Enabled = partitionWallTree.Selection.Count > 0;
		}

		private void partitionWallTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Node.ParentNode == null || (e.Column.AbsoluteIndex != 1 && e.Column.AbsoluteIndex != 2))
				return;
			Save_undo();
			// The root index picks the partition wall; calcLine runs after the edit, and the floor
			// extents are not recomputed.
			PartitionWall w = building.floors[curFloor].partitionWalls[partitionWallTree.Nodes.IndexOf(e.Node.RootNode)];
			double v = Math.Round(Convert.ToDouble(e.Value), 1);
			bool start = e.Node.ParentNode.Nodes.IndexOf(e.Node) == 0;
			if (e.Column.AbsoluteIndex == 1) { if (start) w.X1 = v; else w.X2 = v; }
			else { if (start) w.Y1 = v; else w.Y2 = v; }
			w.calcLine();
			panelDraw.Invalidate();
			needSave = true;
		}

		#endregion

		#region Slab

		/// <summary>
		/// Deletes the focused slab point, or the focused opening, or clears the outline.
		/// </summary>
		private void deleteElement_Click(object sender, EventArgs e)
		{
			// Example: the second point of opening 1 (polygon id 2, point id 1) removes that
			// point; the outline's root row empties the outline but keeps it.
			Polygon poly = SelectedPolygon;
			if (poly == null)
				return;
			Save_undo();
			Slab slab = building.floors[curFloor].slab;
			int pointId = SelectedPointId;
			if (pointId >= 0)
				poly.RemoveAt(pointId);
			else if (SelectedPolygonId > 0)
				slab.openings.Remove(poly);
			else
				poly.Clear();
			showFloor();
			needSave = true;
		}

		private void slabData_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			int pointId = SelectedPointId;
			// Only edits on the focused point row count; polygon rows are ignored.
			if (pointId < 0 || e.Node != slabData.FocusedNode)
				return;
			Save_undo();
			// PointF is a value type, so a new point is built and written back through the
			// indexer.
			PointF p = SelectedPolygon[pointId];
			// Rounded to one decimal like all coordinate input and stored as float.
			float v = (float)Math.Round(Convert.ToDouble(e.Value), 1);
			SelectedPolygon[pointId] = e.Column.AbsoluteIndex == 1 ? new PointF(v, p.Y) : new PointF(p.X, v);
			building.floors[curFloor].findMaxValues();
			panelDraw.Invalidate();
			needSave = true;
		}

		private void bracedSlab_CheckedChanged(object sender, EventArgs e)
		{
			// An unchanged flag returns at once, so a programmatic set to the same value leaves no
			// undo step.
			if (building == null || building.floors[curFloor].slab.IsBraced == bracedSlab.Checked)
				return;
			Save_undo();
			foreach (Floor f in slabFloors())
				f.slab.IsBraced = bracedSlab.Checked;
			panelDraw.Invalidate();
			needSave = true;
		}

		/// <summary>
		/// The floors a slab setting goes to: all with the all-floors check, else the current one.
		/// </summary>
		private List<Floor> slabFloors()
		{
			// Same rule as for new walls: all floors only without a shared plan and with the
			// all-floors check on.
			return !singleFloorPlanCheck.Checked && allFloorsSlabCheck.Checked ? building.floors : new List<Floor> { building.floors[curFloor] };
		}

		private void listBoxSlabMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (internalUpdate || listBoxSlabMaterial.SelectedIndex == -1 || building == null)
				return;
			MaterialSlab m = (MaterialSlab)listBoxSlabMaterial.SelectedItem;
			Save_undo();
			// Only the all-floors material check decides here; the top floor is skipped because
			// its slab is the roof, set from its own list. Example: with three floors, floors 0
			// and 1 change.
			List<Floor> floors = allFloorsSlabMaterialCheck.Checked ? building.floors : new List<Floor> { building.floors[curFloor] };
			foreach (Floor f in floors)
				if (f != building.floors[building.floors.Count - 1])
				{
					f.slab.Material = m;
					f.slab.MaterialType = m.Id;
				}
			needSave = true;
		}

		private void listBoxRoofMaterial_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (internalUpdate || listBoxRoofMaterial.SelectedIndex == -1 || building == null)
				return;
			MaterialSlab m = (MaterialSlab)listBoxRoofMaterial.SelectedItem;
			Save_undo();
			// The roof is the last floor's slab.
			Slab roof = building.floors[building.floors.Count - 1].slab;
			roof.Material = m;
			roof.MaterialType = m.Id;
			needSave = true;
		}

		private void floorInfo_Click(object sender, EventArgs e)
		{
			norm.ShowSupremeFloorInfo();
		}

		#endregion

		#region Floors

		private void floorTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (e.Node == null || building == null || internalFloorTreeUpdate)
				return;
			int f = floorTree.Nodes.IndexOf(e.Node);
			// Out-of-range nodes and the already shown floor are ignored.
			if (f < 0 || f >= building.floors.Count || f == curFloor)
				return;
			// Any drawing in progress is cancelled before the floor changes.
			cancelDrawing();
			// With a shared plan the floor shown stays 0 whichever node is focused.
			curFloor = singleFloorPlanCheck.Checked ? 0 : f;
			showFloor();
			// The slab material panel is off on the top floor, whose slab is the roof.
			slabMaterialPanel.Enabled = curFloor != building.floors.Count - 1;
		}

		private void floorTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				Save_undo();
				double h = Convert.ToDouble(e.Value);
				// With a shared plan every floor gets the height; otherwise the node's index picks
				// the floor.
				if (singleFloorPlanCheck.Checked)
					building.floors.ForEach(f => f.Height = h);
				else
					building.floors[floorTree.Nodes.IndexOf(e.Node)].Height = h;
				Update_data();
				needSave = true;
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		/// <summary>
		/// Sets the number of floors: new floors are inserted where the user says (a copy of a
		/// chosen floor or empty), surplus floors are removed as the user picks them.
		/// </summary>
		private void changeFloorCount(int count)
		{
			// One snapshot covers the whole change, however many dialogs follow.
			Save_undo();
			// One dialog for each floor to add; a cancel stops adding, leaving fewer floors than
			// asked for.
			while (building.floors.Count < count)
			{
				using (FloorInsertForm dlg = new FloorInsertForm(building.floors.Count))
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
						break;
					// FloorNr >= 0 copies that floor, else the floor starts empty; SlabNr >= 0
					// then replaces its slab with a copy of that floor's slab.
					Floor f = dlg.FloorNr >= 0 ? new Floor(building.floors[dlg.FloorNr]) : new Floor();
					if (dlg.SlabNr >= 0)
						f.slab = new Slab(building.floors[dlg.SlabNr].slab);
					// A negative insert position is clamped to 0; backLayer grows by one entry for
					// each added floor.
					building.floors.Insert(Math.Max(0, dlg.InsertFloorAt), f);
					backLayer.Add(null);
				}
			}
			if (building.floors.Count > count)
				removeFloors(building.floors.Count - count);
			// The floor shown goes back to 0 because the old index may no longer exist.
			curFloor = 0;
			Update_data();
			showFloor();
			needSave = true;
		}

		private void removeFloors(int delCount)
		{
			using (FloorRemoveForm dlg = new FloorRemoveForm(building.floors.Count, delCount))
			{
				// Nothing is removed unless the dialog returns exactly delCount floors, so the
				// count can stay above what was asked for.
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.FloorNrs.Count != delCount)
					return;
				// The roof slab is kept before removal, because removing the top floor changes
				// which slab comes last.
				Slab roof = building.floors[building.floors.Count - 1].slab;
				List<int> nrs = new List<int>();
				foreach (int i in dlg.FloorNrs)
					nrs.Add(i);
				nrs.Sort();
				// Descending removal keeps the remaining indices valid. Example: floors [1,3]
				// remove 3, then 1; backLayer loses the same entries.
				for (int k = nrs.Count - 1; k >= 0; k--)
				{
					building.floors.RemoveAt(nrs[k]);
					backLayer.RemoveAt(nrs[k]);
				}
				// On request, the new top floor's slab takes over the old roof's material.
				if (dlg.KeepRoofMat)
				{
					building.floors[building.floors.Count - 1].slab.Material = roof.Material;
					building.floors[building.floors.Count - 1].slab.MaterialType = roof.MaterialType;
				}
			}
		}

		#endregion

		#region Building tree

		/// <summary>
		/// The building tree: the building's own rows, then one group for each kind of norm data.
		/// </summary>
		private void fillBuildingTree()
		{
			buildingTree.BeginUnboundLoad();
			buildingTree.ClearNodes();
			// Column 0 holds the index into BuildingTreeElems, or -1 for rows that aren't norm
			// entries; column 1 the text; column 2 the value shown.
			TreeListNode root = buildingTree.AppendNode(new object[] { -1, Text_MINEA_Main.MF_BuildingTreeEntry_Gebaeude, null }, null);
			buildingTree.AppendNode(new object[] { -1, Text_MINEA_Main.MF_BuildingTreeEntry_Projektdaten, building.customer.name }, root);
			buildingTree.AppendNode(new object[] { -1, Text_MINEA_Main.MF_BuildingTreeEntry_Stockwerke, building.floors.Count }, root);
			// The array is indexed by an entry's Type value, so values must lie in 0..4; index 0
			// has no group because type-0 entries go straight under the building root.
			string[] groups = { null, Text_MINEA_Main.MF_BuildingTreeEntry_Erdbebendaten, Text_MINEA_Main.MF_BuildingTreeEntry_Winddaten,
				Text_MINEA_Main.MF_BuildingTreeEntry_Netz_Parameter, Text_MINEA_Main.MF_BuildingTreeEntry_Berechnungs_Parameter };
			TreeListNode[] groupNodes = new TreeListNode[groups.Length];
			groupNodes[0] = root;
			List<TreeListEntry> elems = norm.BuildingTreeElems ?? new List<TreeListEntry>();
			for (int i = 0; i < elems.Count; i++)
			{
				int g = (int)elems[i].Type;
				// A group node is created at the first entry of its type, so types without entries
				// get no group.
				if (groupNodes[g] == null)
					groupNodes[g] = buildingTree.AppendNode(new object[] { -1, groups[g], null }, null);
				buildingTree.AppendNode(new object[] { i, elems[i].Description, null }, groupNodes[g]);
			}
			buildingTree.EndUnboundLoad();
		}

		private void buildingTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			// Only column 2 gets an editor; the other columns keep the default.
			if (e.Column.AbsoluteIndex != 2)
				return;
			// a group of norm data (earthquake, wind, ...) opens its dialog from its own row
			if (e.Node.ParentNode == null && (e.Node == buildingTree.Nodes[0] || e.Node.Nodes.Count == 0))
			{
				e.RepositoryItem = reposNoEdit;
				return;
			}
			// A group row decides its editor from its first child. Example: a wind group whose
			// first child's Type is wind gets reposWind.
			TreeListNode row = e.Node.ParentNode == null ? e.Node.Nodes[0] : e.Node;
			string text = row.GetDisplayText(1);
			int idx = Convert.ToInt32(row.GetValue(0));
			// The two building rows are recognized by their localized display text.
			if (text == Text_MINEA_Main.MF_BuildingTreeEntry_Projektdaten)
				e.RepositoryItem = reposBuilding;
			else if (text == Text_MINEA_Main.MF_BuildingTreeEntry_Stockwerke)
				e.RepositoryItem = reposNrOfFloors;
			else if (idx < 0 || row == e.Node && !norm.BuildingTreeElems[idx].ShowEditor)
				e.RepositoryItem = reposNoEdit;
			else
			{
				// Same order of types as the groups in fillBuildingTree; a child row whose entry
				// has ShowEditor false, or with index -1, got reposNoEdit above.
				DevExpress.XtraEditors.Repository.RepositoryItem[] byType = { reposNormDependent, reposEQZone, reposWind, reposGridParams, reposCalcParams };
				e.RepositoryItem = byType[(int)norm.BuildingTreeElems[idx].Type];
			}
		}

		/// <summary>
		/// Opens the dialog of the building tree row whose button was pressed.
		/// </summary>
		private void reposBuilding_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				TreeListNode node = buildingTree.FocusedNode;
				// The building root and empty group rows have no dialog.
				if (node == null || node.ParentNode == null && (node == buildingTree.Nodes[0] || node.Nodes.Count == 0))
					return;
				// A group row's button acts for its first entry, matching the editor chosen in
				// buildingTree_CustomNodeCellEdit.
				if (node.ParentNode == null)
					node = node.Nodes[0];
				string text = node.GetDisplayText(1);
				if (text == Text_MINEA_Main.MF_BuildingTreeEntry_Projektdaten)
					editProjectData();
				else if (text == Text_MINEA_Main.MF_BuildingTreeEntry_Stockwerke)
					editFloorCount();
				else
					editNormData(norm.BuildingTreeElems[Convert.ToInt32(node.GetValue(0))]);
				// Column 2 is reset: the project row shows the customer name again, any other row
				// gets null.
				node.SetValue(2, text == Text_MINEA_Main.MF_BuildingTreeEntry_Projektdaten ? (object)building.customer.name : null);
				Update_data();
			}
			catch (Exception ex) { XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}

		private void editProjectData()
		{
			using (ProjectDialog dlg = new ProjectDialog(building.customer))
			{
				// The customer values are copied only on OK, and the snapshot is taken after it,
				// so a cancel leaves no undo step.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				Save_undo();
				building.customer.name = dlg.CustomerName;
				building.customer.street = dlg.CustomerStreet;
				building.customer.city = dlg.CustomerCity;
				building.customer.jobnr = dlg.JobNr;
				building.customer.notes = dlg.Notes;
				needSave = true;
			}
		}

		private void editFloorCount()
		{
			using (simpleFloorNumberDialog dlg = norm.GiveFloorNumberDlg(building))
			{
				// changeFloorCount runs only for a changed count.
				if (dlg.ShowDialog(this) == DialogResult.OK && dlg.NumberOfFloors != building.floors.Count)
					changeFloorCount(dlg.NumberOfFloors);
			}
		}

		/// <summary>
		/// Shows the norm's dialog for the row's kind of data and takes the values over on OK.
		/// </summary>
		private void editNormData(TreeListEntry entry)
		{
			Form dlg;
			// Both switches have to stay in step: the dialog the norm gives for a type goes back
			// to that type's update method, and other entries use their description as the key.
			switch (entry.Type)
			{
				case TreeListEntry.entryType.earthquake: dlg = norm.GiveEQForm(building); break;
				case TreeListEntry.entryType.wind: dlg = norm.GiveWindForm(building); break;
				case TreeListEntry.entryType.gridParams: dlg = norm.GiveGridParamsForm(building); break;
				case TreeListEntry.entryType.calcParams: dlg = norm.GiveCalcParamsForm(building); break;
				default: dlg = norm.GiveForm(entry.Description, building); break;
			}
			// A null dialog means the norm has none for this entry, and nothing happens.
			if (dlg == null)
				return;
			using (dlg)
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				Save_undo();
				switch (entry.Type)
				{
					case TreeListEntry.entryType.earthquake: norm.UpdateBuildingEQVals(dlg, building); break;
					case TreeListEntry.entryType.wind: norm.UpdateBuildingWindVals(dlg, building); break;
					case TreeListEntry.entryType.gridParams: norm.UpdateBuildingGridParamsVals(dlg, building); break;
					case TreeListEntry.entryType.calcParams: norm.UpdateBuildingCalcParamsVals(dlg, building); break;
					default: norm.UpdateBuildingVal(entry.Description, dlg, building); break;
				}
				needSave = true;
			}
		}

		#endregion

		#region Drawing panel mouse

		private void panelDraw_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || building == null)
				return;
			// Both corners start at the press point, so a click without movement gives an empty
			// rectangle.
			selRectStartPoint = selRectEndPoint = e.Location;
			if (mouseMarkActivator.Down)
				drawSelectRectangle = true;
			else if (mouseMoveActivator.Down)
				drawBuildingMove = true;
		}

		private void panelDraw_MouseMove(object sender, MouseEventArgs e)
		{
			if (building == null)
				return;
			PointF p = BacktrackMouse(e);
			if (mouseGridActivator.Down)
				p = SnapCoordsToGrid(p);
			// Holding Control while adding a wall or joist snaps the angle from point1 using the
			// raw mouse point, replacing any grid snap.
			if ((addingWall || addingJoist) && (Control.ModifierKeys & Keys.Control) == Keys.Control)
				p = SnapCoordsToAngle(point1, BacktrackMouse(e));
			// lastPointCm holds model coordinates, selRectEndPoint panel pixels.
			lastPointCm = p;
			selRectEndPoint = e.Location;
			// The panel is repainted only while something drawn follows the mouse.
			if (addingWall || addingJoist || drawSelectRectangle || drawBuildingMove || mouseDrawActivator.Down)
				panelDraw.Invalidate();
		}

		private void panelDraw_MouseUp(object sender, MouseEventArgs e)
		{
			if (drawSelectRectangle)
			{
				drawSelectRectangle = false;
				// The rectangle is normalized for any drag direction; a drag of at most 3 pixels
				// both ways counts as a click and selects nothing.
				RectangleF r = RectangleF.FromLTRB(Math.Min(selRectStartPoint.X, e.X), Math.Min(selRectStartPoint.Y, e.Y), Math.Max(selRectStartPoint.X, e.X), Math.Max(selRectStartPoint.Y, e.Y));
				// The click that follows the button release selects at its point, so the
				// rectangle's selection is made after it.
				if (r.Width > 3 || r.Height > 3)
					BeginInvoke(new Action(() => selectInRectangle(r)));
				panelDraw.Invalidate();
			}
			else if (drawBuildingMove)
			{
				drawBuildingMove = false;
				// Both the press and release points are turned into model coordinates before the
				// move.
				moveBuildingBy(BacktrackMouse(selRectStartPoint), BacktrackMouse(new PointF(e.X, e.Y)));
			}
		}

		/// <summary>
		/// Moves the floor plan by the distance between two model points (snapped to the grid).
		/// </summary>
		private void moveBuildingBy(PointF start, PointF end)
		{
			// Both ends are snapped, so the distance moved lines up with the grid.
			if (mouseGridActivator.Down)
			{
				start = SnapCoordsToGrid(start);
				end = SnapCoordsToGrid(end);
			}
			// A zero move only repaints to clear the drag, with no undo step.
			if (start == end)
			{
				panelDraw.Invalidate();
				return;
			}
			Save_undo();
			// Example: start (100,50) and end (130,20) move the plan by (30,-30).
			building.moveFloorPlan(end.X - start.X, end.Y - start.Y);
			updateAllTabTrees();
			// The extents of every floor change with the move.
			building.floors.ForEach(f => f.findMaxValues());
			panelDraw.Invalidate();
			needSave = true;
		}

		/// <summary>
		/// In move mode a double click asks for the distance to move the floor plan by.
		/// </summary>
		private void panelDraw_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!mouseMoveActivator.Down || building == null)
				return;
			using (CoordsForm dlg = new CoordsForm())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
					moveBuildingBy(PointF.Empty, new PointF(Convert.ToSingle(dlg.spinEditX.Value), Convert.ToSingle(dlg.spinEditY.Value)));
			}
		}

		/// <summary>
		/// Selects the elements of the current tab that lie inside a panel rectangle.
		/// </summary>
		private void selectInRectangle(RectangleF panelRect)
		{
			PointF a = BacktrackMouse(new PointF(panelRect.Left, panelRect.Bottom));
			PointF b = BacktrackMouse(new PointF(panelRect.Right, panelRect.Top));
			// FromLTRB takes a as the low corner and b as the high one.
			RectangleF r = RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
			Floor f = building.floors[curFloor];
			// The tab's Tag picks the element kind; other tabs select nothing.
			switch (tabFloor.SelectedTabPage.Tag.ToString())
			{
				case "Walls":
					// A wall or joist counts only with both end points inside; a support needs
					// only its single point.
					selectNodes(wallTree, f.walls.ConvertAll(w => r.Contains((float)w.X1, (float)w.Y1) && r.Contains((float)w.X2, (float)w.Y2)));
					break;
				case "Joists":
					selectNodes(joistTree, f.joists.ConvertAll(j => r.Contains((float)j.X1, (float)j.Y1) && r.Contains((float)j.X2, (float)j.Y2)));
					break;
				case "Supports":
					selectNodes(supportData, f.supports.ConvertAll(s => r.Contains((float)s.X, (float)s.Y)));
					break;
			}
		}

		private void selectNodes(TreeList tree, List<bool> inside)
		{
			// Without Control the selection is replaced; with it, new nodes are added.
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
				tree.Selection.Clear();
			// The loop is bounded by both counts; each inside[i] belongs to root node i.
			for (int i = 0; i < inside.Count && i < tree.Nodes.Count; i++)
				if (inside[i])
					tree.Selection.Add(tree.Nodes[i]);
			panelDraw.Invalidate();
		}

		#endregion
	}
}
