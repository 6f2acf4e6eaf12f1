/*
 * Handles the main window's menu, tool bar and drawing-panel context menu commands by working on
 * form state shared with the rest of MainForm, such as building, curFloor, norm, options, zoom and
 * the backLayer array. View commands only adjust state and call panelDraw.Invalidate so the panel
 * repaints. The model-changing commands here, takeFloorPlan and runOptimization, take an undo
 * point first and then set needSave. Calculation commands pass through checkPlausibility before
 * the building is handed to the norm. Context menu entries reuse the tool bar handlers, so both
 * paths share one behaviour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	// Menus, tool bar, tool windows and the context menu of the drawing panel.
	public partial class MainForm : XtraForm
	{
		#region Datei

		/// <summary>
		/// Starts a new building only when a norm is set and askSave lets the current work go; with
		/// no norm the click does nothing.
		/// </summary>
		private void menuDateiItemNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (norm != null && askSave())
				newBuilding();
		}

		private void menuDateiItemOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			// askSave runs before the dialog, so unsaved work is dealt with even if the user then
			// cancels the file choice.
			if (!askSave())
				return;
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = Text_Common.FileDialogFilter_Gebaeudedateien;
				if (ofd.ShowDialog(this) == DialogResult.OK)
					loadBuilding(ofd.FileName);
			}
		}

		private void menuDateiItemSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			saveBuilding(false);
		}

		private void menuDateiItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			saveBuilding(true);
		}

		private void menuDateiItemEinstellungen_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// The dialog gets the current options; options are replaced by dlg.Opts only on
				// OK, and a cancel leaves both the options and the ini file as they were.
				using (OptionsDialog dlg = new OptionsDialog(options, this))
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return;
					options = dlg.Opts;
				}
				// After OK the options go to the ini file and the wall background colour, held as
				// an ARGB int, is applied to the panel; any exception is shown as a message
				// instead of ending the program.
				WriteIniFile();
				panelDraw.BackColor = Color.FromArgb(options.wallBackground);
				panelDraw.Invalidate();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuDateiItemBeenden_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		#endregion

		#region Zoom

		private void setZoom(float z)
		{
			// Clamps to minZoom..maxZoom, so repeated zooming stops at the bounds; if maxZoom were
			// 4 and zoomFactor 2, zoom 3 would ask for 6 and get 4.
			zoom = Math.Max(minZoom, Math.Min(maxZoom, z));
			// Calls the resize handler directly so that whatever it derives from the zoom is
			// recomputed before the repaint.
			panelDraw_Resize(panelDraw, EventArgs.Empty);
			panelDraw.Invalidate();
		}

		private void menuZoomItemZoomIn_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Zoom in and zoom out are inverse steps of zoomFactor, and both are clamped by
			// setZoom.
			setZoom(zoom * zoomFactor);
		}

		private void menuZoomItemZoomOut_ItemClick(object sender, ItemClickEventArgs e)
		{
			setZoom(zoom / zoomFactor);
		}

		private void menuZoomItemBestFit_ItemClick(object sender, ItemClickEventArgs e)
		{
			BestFit();
		}

		private void bestFitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BestFit();
		}

		/// <summary>
		/// Fits the current floor (at least 1000 x 1000) into the drawing panel.
		/// </summary>
		private void BestFit()
		{
			if (building == null || building.floors.Count == 0)
				return;
			Floor f = building.floors[curFloor];
			// Refreshes maxX and maxY before they are read below.
			f.findMaxValues();
			// Each extent is at least 1000, so a small or empty floor is not blown up; a floor 400
			// wide and 2500 high is fitted as 1000 by 2500.
			float w = (float)Math.Max(f.maxX, 1000), h = (float)Math.Max(f.maxY, 1000);
			// Resetting the pan offset makes the plan start at the panel origin.
			paintOffset = new PointF(0f, 0f);
			// Takes the smaller of the two axis ratios after leaving three borders per axis, so
			// the whole floor fits. For example, a panel 1000 wide and 800 high with both borders
			// 20 and a floor of 1000 by 2500 gives (1000-60)/1000 = 0.94 and (800-60)/2500 =
			// 0.296. The result is 0.296, which setZoom then clamps.
			setZoom(Math.Min((panelDraw.Width - 3 * xBorder) / w, (panelDraw.Height - 3 * yBorder) / h));
		}

		#endregion

		#region Tool bar

		private void mouseDrawActivator_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Draw mode only sets the cross cursor and repaints; unlike the other two modes it
			// does not call cancelDrawing.
			panelDraw.Cursor = Cursors.Cross;
			panelDraw.Invalidate();
		}

		private void mouseMarkActivator_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Leaving draw mode first ends any wall or joist in progress, so no half-drawn element
			// stays active.
			cancelDrawing();
			panelDraw.Cursor = Cursors.Default;
		}

		private void mouseMoveActivator_ItemClick(object sender, ItemClickEventArgs e)
		{
			cancelDrawing();
			panelDraw.Cursor = Cursors.SizeAll;
		}

		/// <summary>
		/// Ends a wall or joist being drawn, frees the cursor and gives back the New groups that
		/// drawing disables.
		/// </summary>
		private void cancelDrawing()
		{
			newWallGroup.Enabled = newJoistGroup.Enabled = newSupportGroup.Enabled = newPointSlabGroup.Enabled = true;
			addingWall = false;
			addingJoist = false;
			// Restores the clip saved in orgClip, which frees the cursor if drawing had confined
			// it.
			Cursor.Clip = orgClip;
			panelDraw.Invalidate();
		}

		private void mouseGridActivator_ItemClick(object sender, ItemClickEventArgs e)
		{
			panelDraw.Invalidate();
		}

		private void mouseGrid_EditValueChanged(object sender, EventArgs e)
		{
			// Convert.ToSingle gives 0 for a null edit value; the new grid size takes effect with
			// the repaint.
			gridSize = Convert.ToSingle(mouseGrid.EditValue);
			panelDraw.Invalidate();
		}

		private void snapAngle_EditValueChanged(object sender, EventArgs e)
		{
			// No repaint follows here, in contrast to the grid size.
			mouseSnapAngle = Convert.ToDouble(snapAngle.EditValue);
		}

		private void angleLengthEdit_EditValueChanged(object sender, EventArgs e)
		{
			snapAngleLength = Convert.ToDouble(angleLengthEdit.EditValue);
		}

		private void barButtonItemUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Restore_undo();
		}

		private void barButtonItemRedo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Restore_Redo();
		}

		private void barButtonImportDXF_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = Text_MINEA_Main.FileDialogFilter_dxf_Dateien;
				if (ofd.ShowDialog(this) == DialogResult.OK)
					importDXF(ofd.FileName);
			}
		}

		/// <summary>
		/// Reads a DXF file as the visible background layer of the current floor.
		/// </summary>
		private void importDXF(string file)
		{
			// The layer is kept only if Init succeeds for the current floor; on failure the
			// floor's previous background layer stays.
			DXFBackLayer layer = new DXFBackLayer(file);
			if (!layer.Init(curFloor, building.floors[curFloor]))
			{
				XtraMessageBox.Show(Text_Common.ErrorMsg_Fehler_Einlesen_Datei + file, Text_Common.ErrMsgHeader_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Replaces any earlier layer of this floor and marks the layer and its check box
			// visible. The resize handler runs so the new layer is laid out before the repaint.
			backLayer[curFloor] = layer;
			barCheckDXF_Visible.Checked = layer.Visible = true;
			panelDraw_Resize(panelDraw, EventArgs.Empty);
			panelDraw.Invalidate();
		}

		private void barButtonDXF_Options_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Repaints only when this floor has a layer and its options dialog returns OK.
			if (backLayer[curFloor] != null && backLayer[curFloor].ShowLayerOptions() == DialogResult.OK)
				panelDraw.Invalidate();
		}

		private void barCheckDXF_Visible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// Guards against both a missing backLayer array and a floor without a layer; the
			// repaint happens either way.
			if (backLayer != null && backLayer[curFloor] != null)
				backLayer[curFloor].Visible = barCheckDXF_Visible.Checked;
			panelDraw.Invalidate();
		}

		#endregion

		#region Ansicht

		/// <summary>
		/// Each visibility property reads and writes the Checked state of its menu item, so the
		/// menu check mark is the only store of that setting.
		/// </summary>
		public bool WallListVisible
		{
			get { return menuViewItemWallListVisible.Checked; }
			set { menuViewItemWallListVisible.Checked = value; }
		}

		public bool JoistListVisible
		{
			get { return menuViewItemJoistListVisible.Checked; }
			set { menuViewItemJoistListVisible.Checked = value; }
		}

		public bool SupportListVisible
		{
			get { return menuViewItemSupportListVisible.Checked; }
			set { menuViewItemSupportListVisible.Checked = value; }
		}

		public bool PanelBackgroundVisible
		{
			get { return menuViewItemPanelBackgroundVisible.Checked; }
			set { menuViewItemPanelBackgroundVisible.Checked = value; }
		}

		public bool DrawingOptionstVisible
		{
			get { return menuViewItemDrawingOptions.Checked; }
			set { menuViewItemDrawingOptions.Checked = value; }
		}

		/// <summary>
		/// True only when a norm is set and it reports joists.
		/// </summary>
		public bool showJoistControls()
		{
			return norm != null && norm.hasJoist;
		}

		/// <summary>
		/// Shows or hides a tool window owned by the main window.
		/// </summary>
		private void showToolWindow(Form dlg, bool visible)
		{
			// A null window is ignored. Show runs only while the window is hidden, so a visible
			// window is not shown twice, and passing this makes the main window its owner.
			if (dlg == null)
				return;
			if (visible && !dlg.Visible)
				dlg.Show(this);
			else if (!visible)
				dlg.Hide();
		}

		private void menuViewItemWallListVisible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			showToolWindow(wallDlg, WallListVisible);
		}

		private void menuViewItemJoistListVisible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			showToolWindow(joistDlg, JoistListVisible);
		}

		private void menuViewItemSupportListVisible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			showToolWindow(supDlg, SupportListVisible);
		}

		private void menuViewItemPanelBackgroundVisible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			showToolWindow(bgDlg, PanelBackgroundVisible);
		}

		private void menuViewItemDrawingOptions_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// The drawing options window is initialised each time it is turned on, before it
			// becomes visible.
			if (DrawingOptionstVisible)
				dof.Init();
			showToolWindow(dof, DrawingOptionstVisible);
		}

		private void menuViewItemZoomBarVisible_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			toolbarMain.Visible = menuViewItemZoomBarVisible.Checked;
		}

		private void menuViewItem3D__ItemClick(object sender, ItemClickEventArgs e)
		{
			// The 3D view opens only after the plausibility check passes; the header given is used
			// for error messages.
			if (!checkPlausibility(Text_MINEA_Main.MF_PlausibilityMsgHeader_keine_3D_Ansicht))
				return;
			using (GL3DViewForm f = new GL3DViewForm(building, options.wallColors, null))
				f.ShowDialog(this);
		}

		#endregion

		#region Berechnung

		/// <summary>
		/// Runs the plausibility check of the floor plan mode; false when the model cannot be
		/// calculated or the user stops at a warning.
		/// </summary>
		private bool checkPlausibility(string header)
		{
			// The building's check fills s with the text that every message branch below shows.
			string s = "";
			// The single floor plan check box decides which set of rules the building checks.
			Building.PlausibilityState state = singleFloorPlanCheck.Checked ? building.SingleFPMode_isPlausible(ref s) : building.MultiFPMode_isPlausible(ref s);
			switch (state)
			{
				case Building.PlausibilityState.CheckPassed:
					return true;
				case Building.PlausibilityState.NoCalc:
					XtraMessageBox.Show(s, Text_MINEA_Main.MF_PlausibilityMsgHeader_Kein_Nachweis_noetig, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				// A minor flaw asks the user, and only Yes lets the caller go on.
				case Building.PlausibilityState.MinorFlaw:
					return DialogResult.Yes == XtraMessageBox.Show(s + Text_MINEA_Main.MF_PlausibilityQuestionSuffix_dennoch_fortfahren, Text_MINEA_Main.MF_PlausibilityQuestHeader_dennoch_fortfahren, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// Any other state is an error shown under the caller's header.
				default:
					XtraMessageBox.Show(s, header, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
			}
		}

		private void singleFloorPlanCheck_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// Does nothing without a building or while fileLoadMode is set, so the check box can
			// change then without touching the model.
			if (building == null || fileLoadMode)
				return;
			// Building and norm both keep the mode; plans are copied only when it is switched on
			// with more than one floor.
			building.SingleFloorPlan = singleFloorPlanCheck.Checked;
			norm.SingleFloorPlan = singleFloorPlanCheck.Checked;
			if (singleFloorPlanCheck.Checked && building.floors.Count > 1)
				takeFloorPlan();
			Update_data();
			panelDraw.Invalidate();
		}

		/// <summary>
		/// In single floor plan mode every floor gets the plan of the floor the user picks.
		/// </summary>
		private void takeFloorPlan()
		{
			using (FloorSelectionForm dlg = new FloorSelectionForm(building.floors.Count))
			{
				// Cancelling leaves the floors unchanged and records no undo step.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				Save_undo();
				// FloorNr counts from 1, hence the minus one.
				Floor plan = building.floors[dlg.FloorNr - 1];
				for (int i = 0; i < building.floors.Count; i++)
				{
					// The chosen floor stays as it is; every other floor becomes a new Floor built
					// from it, keeping only its own height. Picking floor 2 of 3 replaces floors 1
					// and 3 with copies of floor 2 at their old heights.
					if (building.floors[i] == plan)
						continue;
					Floor f = new Floor(plan);
					f.Height = building.floors[i].Height;
					building.floors[i] = f;
				}
				// The view returns to the first floor after the change.
				curFloor = 0;
				showFloor();
				needSave = true;
			}
		}

		private void menuCalcItemGlobals_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A norm without global settings returns null and the click does nothing; otherwise
			// the dialog is disposed once it closes.
			Form dlg = norm.giveGlobalSettingsDlg();
			if (dlg == null)
				return;
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void menuCalcItemStart_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Steps run in order: module check, plausibility check, writeSwitches,
				// calculation; any failing step stops the rest.
				if (!Global.moduleActivated(norm.Description))
				{
					XtraMessageBox.Show(Text_MINEA_Main.MF_InfoMsg_Nachweis_nicht_freigeschaltet, Text_MINEA_Main.MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (!checkPlausibility(Text_MINEA_Main.MF_PlausibilityMsgHeader_Nachweis_nicht_moeglich))
					return;
				norm.writeSwitches();
				// The wait cursor is reset after doCalc and again in the catch, so an exception
				// does not leave it on.
				Cursor = Cursors.WaitCursor;
				bool ok = norm.doCalc(building, options);
				Cursor = Cursors.Default;
				if (ok)
					showResults();
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuCalcItemShowResults_ItemClick(object sender, ItemClickEventArgs e)
		{
			// && binds tighter than ||, so the message shows when no results exist, or when a new
			// calculation is needed and results are not allowed after a change; otherwise the
			// results are shown.
			if (!norm.resultsAvailable || !norm.resultAfterChange && norm.newCalculationNeeded)
				XtraMessageBox.Show(Text_MINEA_Main.MF_InfoMsg_Noch_keine_Ergebnisse, Text_MINEA_Main.MF_InfoMsgHeader_Noch_keine_Ergebnisse, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				showResults();
		}

		/// <summary>
		/// Shows the results and the report settings of the current norm.
		/// </summary>
		private void showResults()
		{
			using (ResultReportForm f = new ResultReportForm(building, options, norm, Text, dataFile))
			{
				f.ShowDialog(this);
				if (f.NeedSave)
					needSave = true;
			}
		}

		private void menuCalcItemImport_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = Text_Common.FileDialogFilter_MINEA_Ergebnis;
				// Importing starts only on OK; on success the title names the imported file before
				// the results show.
				if (ofd.ShowDialog(this) == DialogResult.OK && norm.StartImport(building, ofd.FileName))
				{
					Text = titleText + Text_MINEA_Main.MF_TitleTextInfix_Importiertes_Ergebnis + ofd.FileName;
					showResults();
				}
			}
		}

		private void menuCalcItemExport_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Export is refused while the norm reports that a new calculation is needed.
			if (norm.newCalculationNeeded)
				XtraMessageBox.Show(Text_MINEA_Main.MF_InfoMsg_Export_noch_kein_Ergebnis, Text_MINEA_Main.MF_InfoMsgHeader_Export_noch_kein_Ergebnis, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				norm.StartExport(building);
		}

		/// <summary>
		/// Offers the optimizations of the norm in a menu, each with its options and help; the
		/// chosen one runs on the building.
		/// </summary>
		private void menuCalcItemOptimize_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A new context menu is built on each click from optimizationList, with one entry per
			// name and three sub-items.
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (KeyValuePair<string, Type> kv in optimizationList)
			{
				// t is a fresh local on each pass, so every lambda keeps its own type and not the
				// last one in the list.
				Type t = kv.Value;
				ToolStripMenuItem item = new ToolStripMenuItem(kv.Key);
				item.DropDownItems.Add(kv.Key, null, (s, a) => runOptimization(t));
				item.DropDownItems.Add("Optionen", null, (s, a) => optimizationOptions(t));
				// Help, like the options, creates a new instance of the type with the building
				// just to call it.
				item.DropDownItems.Add("Hilfe", null, (s, a) => ((SystemOptimizationBase)Activator.CreateInstance(t, building)).ShowHelp());
				menu.Items.Add(item);
			}
			menu.Show(Cursor.Position);
		}

		private void optimizationOptions(Type t)
		{
			SystemOptimizationBase opt = (SystemOptimizationBase)Activator.CreateInstance(t, building);
			// A type that reports no settings only produces a message.
			if (!opt.HasSettings)
				XtraMessageBox.Show(opt.Name + " " + Text_MINEA_Main.OptimizationFormMsg_hat_keine_Optionen, Text_MINEA_Main.OptimizationFormMsgHeader_hat_keine_Optionen, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				opt.EditSettings();
		}

		private void runOptimization(Type t)
		{
			try
			{
				// The undo point is taken before the run and removed when DoOptimize returns
				// false, so only a successful run leaves an undo step.
				Save_undo();
				SystemOptimizationBase opt = (SystemOptimizationBase)Activator.CreateInstance(t, building);
				if (!opt.DoOptimize())
				{
					RemoveLastUndo();
					return;
				}
				showFloor();
				needSave = true;
				// The message shows the number of entries in messageList.
				XtraMessageBox.Show(opt.messageList.Count.ToString(), Text_MINEA_Main.OptimizationFormInfoHeader_Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuCalcItemInfo_ItemClick(object sender, ItemClickEventArgs e)
		{
			norm.ShowInfoForm();
		}

		#endregion

		#region Debug

		private void MenuDebugItemSafImport_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "SAF (*.xlsx)|*.xlsx";
				// askSave runs before the dialog opens; the import starts only if the user goes on
				// and picks a file.
				if (askSave() && ofd.ShowDialog(this) == DialogResult.OK)
					BatchImport_SAFFile(ofd.FileName);
			}
		}

		private void barButtonItemDebugOptions_ItemClick(object sender, ItemClickEventArgs e)
		{
			norm.ShowDebugOptions();
		}

		#endregion

		#region Hilfe

		private void menuHelpItemAbout_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (AboutBox f = new AboutBox(normTypes))
				f.ShowDialog(this);
		}

		private void menuHelpLicenseInfos_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (LicenseForm f = new LicenseForm(normTypes, this))
				f.ShowDialog(this);
			// UpdateFromLicense runs after the license dialog closes, whatever its result.
			UpdateFromLicense();
		}

		private void barButtonItemLicense_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The tool bar button reuses the menu handler, so both follow the same path.
			menuHelpLicenseInfos_ItemClick(sender, e);
		}

		private void menuHelpItemLicenceProducts_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (AuthorizedProductsDlg f = new AuthorizedProductsDlg())
				f.ShowDialog(this);
		}

		private void menuHelpItemCheckUpdates_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (UpdateForm f = new UpdateForm(this))
				f.ShowDialog(this);
		}

		#endregion

		#region Context menu

		private void toolStripMenuItemDel_Click(object sender, EventArgs e)
		{
			// The selected tab's Tag picks which delete button is clicked, so the context menu
			// deletes through the same path as the tab's own button; an unknown tag does nothing.
			switch (tabFloor.SelectedTabPage.Tag.ToString())
			{
				case "Walls": deleteWall.PerformClick(); break;
				case "Joists": deleteJoist.PerformClick(); break;
				case "Supports": deleteSupport.PerformClick(); break;
				case "Slabs": deleteElement.PerformClick(); break;
				case "PartitionWalls": deletePartitionWall.PerformClick(); break;
			}
		}

		private void toolStripMenuItemAdditionalData_Click(object sender, EventArgs e)
		{
			// Only walls and joists have an extended property page to switch to.
			if (tabFloor.SelectedTabPage == tabPageWalls)
				xtraTabControlWallProperties.SelectedTabPage = xtraTabPageExtendedWallProperties;
			else if (tabFloor.SelectedTabPage == tabPageJoists)
				xtraTabControlJoistProperties.SelectedTabPage = xtraTabPageExtendedJoistProperties;
		}

		private void toolStripMenuItemShowResults_Click(object sender, EventArgs e)
		{
			// The last argument tells the norm whether the walls tab is active.
			norm.contextShowResult(building, curFloor, SelectedWallIds, SelectedSupportIds, tabFloor.SelectedTabPage == tabPageWalls);
		}

		private void auswahlmodusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Pressing the tool bar button keeps its state in line with the mode; the handler is
			// then called with null event args, which it does not read.
			mouseMarkActivator.Down = true;
			mouseMarkActivator_ItemClick(sender, null);
		}

		private void verschiebemodusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mouseMoveActivator.Down = true;
			mouseMoveActivator_ItemClick(sender, null);
		}

		private void zeichenmodusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mouseDrawActivator.Down = true;
			mouseDrawActivator_ItemClick(sender, null);
		}

		#endregion
	}
}
