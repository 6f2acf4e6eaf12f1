/*
 * Handles the main form's editor events for support materials, numeric input fields and the slab
 * outline with its openings. Numeric editors share a set of handlers that map '.' and ',' to the
 * current culture's separator, reject text that does not parse and turn strings into doubles.
 * Model changes are preceded by Save_undo and mostly end by setting needSave and invalidating
 * panelDraw so the plan is redrawn. The tree lists mirror the current floor: wall, joist and
 * support root rows follow the order of their collections, and slab root row 0 stands for the edge
 * polygon while root row n stands for opening n-1. updateAllTabTrees and updateFormTreelists copy
 * model coordinates back into those views after edits that move geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;

using NLog;

namespace ZALRINIX
{
	public partial class MainForm : XtraForm
		{
        #region Editorsteuerung

        /// <summary>
        /// Opens the support material dialog on the live and standard support material lists,
        /// preselecting the current list box entry, then re-links the supports to the material list
        /// as it stands afterwards. Supports whose Material object is no longer in the list are
        /// matched again by Id; those with no match lose their material and are named in a warning.
        /// The list box, the support list and the plan are then refreshed to match.
        /// </summary>
        void editMaterialsSup_Click(object sender, EventArgs e)
		{
			// Eingabefenster für Stützenmaterialien
			SimpleMaterialsDialog dlg = null;
			try
			{
				dlg = new SimpleMaterialsDialog(norm,
					Basics.matLists.materialsSupport, Basics.matListsStd.materialsSupport, typeof(MaterialSupport), listBoxSupMaterial.SelectedIndex);
                // The snapshot is taken before the dialog edits the shared lists; on Cancel
                // RemoveLastUndo discards it again, while on OK a second snapshot is added.
                Save_undo();
				if (DialogResult.OK == dlg.ShowDialog())
				{
					Save_undo();

					listBoxSupMaterial.SelectedIndex = dlg.SelectedMaterialIndex;

                    // Stütze Material setzen
                    List<Support> lostSupList = new List<Support>();
                    List<int> lostSupFloorNos = new List<int>();
					foreach (Floor floor in building.floors)
					{
						// All floors are scanned, or only floor index 0 when singleFloorPlanCheck
						// is checked.
						if (!singleFloorPlanCheck.Checked || building.floors.IndexOf(floor) == 0)
						{
							foreach (Support sup in floor.supports)
							{
								// Supports with MaterialType -1 carry no material (the cleanup
								// below sets -1 together with a null Material) and are skipped.
								if (sup.MaterialType != -1 &&
                                    !Basics.matLists.materialsSupport.Contains(sup.Material))
								{
                                    // Versuche vorhandenes Material zu finden
                                    MaterialSupport tempMat = null;
                                    // There is no break, so if several materials share the Id, the
                                    // last one in the list is used.
                                    foreach (MaterialSupport wMat in Basics.matLists.materialsSupport)
                                    {
                                        if (wMat.Id == sup.MaterialType)
                                        {
                                            tempMat = wMat;
                                        }
                                    }

                                    // Vorhanden gefunden
                                    if (tempMat != null)
                                    {
                                        sup.Material = tempMat;
                                    }
                                    // Nicht vorhanden, Eintrag löschen und für Fehlermeldung aufnehmen
                                    else
                                    {
                                        lostSupList.Add(sup);
                                        // Floor numbers are stored 1-based for the message and
                                        // stay parallel to lostSupList by index.
                                        lostSupFloorNos.Add(building.floors.IndexOf(floor) + 1);
                                    }
								}
							}
						}
					}
                    if (lostSupList.Count != 0)
                    {
                        // Materialverweise von gelöschten Stützenmaterialien entfernen
                        foreach (Support dType in lostSupList)
                        {
                            // Puts these supports into the same state that the check above skips,
                            // so they are not reported again on the next run.
                            dType.MaterialType = -1;
                            dType.Material = null;
                        }
                        StringBuilder sbGeloeschtWand = new StringBuilder();
                        // Builds a list such as "a, b and c": with 3 lost supports the loop runs
                        // for i = 0 only (i < 1) and writes entry 0 with the comma format, then
                        // entries 1 and 2 go through the "and" format; with 2 the loop is skipped.
                        if (lostSupList.Count > 1)
                        {
                            for (int i = 0; i < lostSupList.Count - 2; i++)
                            {
                                sbGeloeschtWand.AppendFormat(ZALRINIX.Properties.Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_wand_komma, lostSupList[i].NameText, lostSupFloorNos[i]);
                            }
                            sbGeloeschtWand.AppendFormat(ZALRINIX.Properties.Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_wand_und_wand,
                                lostSupList[lostSupList.Count - 2].NameText, lostSupFloorNos[lostSupList.Count - 2],
                                lostSupList[lostSupList.Count - 1].NameText, lostSupFloorNos[lostSupList.Count - 1]);
                            XtraMessageBox.Show(string.Format(ZALRINIX.Properties.Text_MINEA_Main.MF_delSupTypeMsgFormat_Plural, sbGeloeschtWand.ToString()),
                                ZALRINIX.Properties.Text_MINEA_Main.MF_delSupTypeMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            sbGeloeschtWand.AppendFormat(ZALRINIX.Properties.Text_MINEA_Main.MF_delWallTypeMsgWallListFormatStr_einzelne_wand,
                                lostSupList[0].NameText, lostSupFloorNos[0]);
                            XtraMessageBox.Show(ZALRINIX.Properties.Text_MINEA_Main.MF_delSupTypeMsgFormat_Singular,
                                ZALRINIX.Properties.Text_MINEA_Main.MF_delSupTypeMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    WriteStdMatLists();
					// Fenster wurde mit OK geschlossen, Änderung an Dokument
					needSave = true;
				}
                else
                {
                    RemoveLastUndo();
                }

                // Stützen ggf. mit Verweisen auf neu hinzugefügte Materialien versehen
                foreach (Floor floor in building.floors)
                {
					// Runs after OK and Cancel alike: each support gets the material whose Id
					// equals its MaterialType, so supports pointing at an Id that the dialog
					// created now receive that object.
					if (!singleFloorPlanCheck.Checked || building.floors.IndexOf(floor) == 0)
					{
						foreach (Support sup in floor.supports)
						{
							foreach (MaterialSupport mat in Basics.matLists.materialsSupport)
							{
								if (mat.Id == sup.MaterialType)
								{
									sup.Material = mat;
								}
							}
						}
					}
                }
				dlg.Dispose();
				listBoxSupMaterial.Refresh();
				// Materialeinheiten aktualisieren
				List<int> mTypes = new List<int>();
				// Collects the distinct material Ids of the supports selected on the current floor
				// to decide what the list box shows.
				foreach (int iSelSup in SelectedSupportIds)
				{
					Support iSup = building.floors[curFloor].supports[iSelSup];
					if (!mTypes.Contains(iSup.MaterialType))
					{
						mTypes.Add(iSup.MaterialType);
					}
				}
				// One shared Id above 0 is selected by value; several different Ids clear the
				// selection; no selected support or a single Id of 0 or below leaves the current
				// selection as it is.
				if (1 == mTypes.Count && mTypes[0] > 0)
				{
					listBoxSupMaterial.SelectedValue = mTypes[0];
				}
				else if (mTypes.Count > 1)
				{
					listBoxSupMaterial.SelectedIndex = -1;
				}

				// The top visible row is saved before RefreshDataSource and restored after it,
				// keeping the user's scroll position.
				int maxVisible = supDlg.supportList.TopVisibleNodeIndex;
				supDlg.supportList.RefreshDataSource();
				supDlg.supportList.TopVisibleNodeIndex = maxVisible;

				supportData.Invalidate();
				panelDraw.Invalidate();
			}
			catch (Exception exc)
			{
				if (dlg != null)
					dlg.Dispose();
				XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Switches the support coordinate inputs between absolute and relative entry. The
		/// reference group's Enabled flag is flipped on every click instead of being read from the
		/// button, so it only stays in step with relCoordsSupport.Down if both start matched. The
		/// labels show dX/dY when Down reads false in this handler and X/Y otherwise.
		/// </summary>
		void relCoordsSupport_Click(object sender, EventArgs e)
		{
			try
			{
				refPointSupportGroup.Enabled = !refPointSupportGroup.Enabled;

				if (!relCoordsSupport.Down)
				{
					nSuLX.Text = "dX:";
					nSuLY.Text = "dY:";
				}
				else
				{
					nSuLX.Text = "X:";
					nSuLY.Text = "Y:";
				}

				panelDraw.Invalidate();
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}	  


		#endregion
		
		#region Helfer
		
		void immediateEditors_EditValueChanging(object sender, ChangingEventArgs e)
		{
			try
			{
				// EinzelneEinträge
				if(e.NewValue != null && e.NewValue.ToString() != "")
				{
					// Punkt bei deutschem Format sofort als falsch erkennen
					if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
					{
						if (e.NewValue.ToString().Contains("."))
						{
							e.Cancel = true;
						}
						else
							Convert.ToDouble(e.NewValue.ToString());
					}
				}
			}
			catch (Exception)
			{
				e.Cancel = true;
			}
		}


        /// <summary>
        /// Lighter variant of the handler above: under a comma culture it only cancels text
        /// containing '.', leaving other invalid text to validateEditors_Validating.
        /// </summary>
        private void validateEditors_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null &&
				Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," &&
				e.NewValue.ToString().Contains("."))
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Parses the editor value when focus leaves; the cast of sender to TextEdit also sits
        /// inside the try. On failure the leave is cancelled, holding focus in the editor, only
        /// while the mouse is over the form's client area; with the pointer outside, the leave goes
        /// through and needSave is set.
        /// </summary>
        void validateEditors_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				TextEdit ed = (TextEdit)sender;
				if (ed.EditValue != null && ed.EditValue.ToString() != string.Empty)
				{
					Convert.ToDouble(ed.EditValue);
				}
			}
			catch (Exception)
			{
				// MousePosition is in screen coordinates, so it is converted to client coordinates
				// before the test against ClientRectangle.
				if (ClientRectangle.Contains(PointToClient(MousePosition)))
				{
					e.Cancel = true;
				}
				else
				{
					needSave = true;
				}
			}
		}

		
		/// <summary>
		/// Lets either key act as the decimal separator: under a comma culture both '.' and ','
		/// become ',', so a typed dot never reaches the dot checks in the EditValueChanging
		/// handlers. Under other cultures the character passes unchanged.
		/// </summary>
		void textEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Zusätzliche Dezimaltrennzeichen zulassen
			if ('.' == e.KeyChar || ',' == e.KeyChar)
			{
				// Umwandeln in KommaFormat, falls nötig
				if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
				{
					e.KeyChar = ',';
				}
			}
		}

		
		/// <summary>
		/// Converts string input with the current culture: on success e.Value becomes a double and
		/// Handled stops further parsing; on failure Handled stays false and the editor's own
		/// parsing applies. An empty string is marked handled with its value left empty.
		/// </summary>
		void textEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
		{
			// Allgemeiner Parser für alle mit Zahlen arbeitenden Eingabefelder
			if(e.Value is string)
			{
				if (e.Value.ToString() != "")
				{
					try
					{
						e.Value = Convert.ToDouble(e.Value);

						e.Handled = true;
					}
					catch
					{
					}
				}
				else
					e.Handled = true;
			}
		}

        #endregion

        #region XtraTabCtrl event handler

		/// <summary>
		/// Copies the current floor's coordinates into the wall, joist, support and slab tree
		/// lists. Root row i in the first three trees is matched to element i of the floor's list,
		/// so row order must equal list order; wall and joist roots must have two children, start
		/// then end point, with X in column 1 and Y in column 2. Slab point rows are rebuilt from
		/// the polygons instead of updated, so the focus is saved by index and restored afterwards.
		/// </summary>
		void updateAllTabTrees()
		{
			// Wände aktualisieren
			wallTree.BeginUpdate();
			foreach (TreeListNode node in wallTree.Nodes)
			{
				Wall w = building.floors[curFloor].walls[wallTree.Nodes.IndexOf(node)];
				node.Nodes[0].SetValue(1, w.X1);
				node.Nodes[0].SetValue(2, w.Y1);
				node.Nodes[1].SetValue(1, w.X2);
				node.Nodes[1].SetValue(2, w.Y2);
			}
			wallTree.EndUpdate();

			// DeckenPlateAussparung (Joists) aktualisieren
			joistTree.BeginUpdate();
			foreach (TreeListNode node in joistTree.Nodes)
			{
				Joist j = building.floors[curFloor].joists[joistTree.Nodes.IndexOf(node)];
				node.Nodes[0].SetValue(1, j.X1);
				node.Nodes[0].SetValue(2, j.Y1);
				node.Nodes[1].SetValue(1, j.X2);
				node.Nodes[1].SetValue(2, j.Y2);
			}
			joistTree.EndUpdate();

			// Stützen aktualisieren
			supportData.BeginUpdate();
			foreach (TreeListNode node in supportData.Nodes)
			{
				Support s = building.floors[curFloor].supports[supportData.Nodes.IndexOf(node)];
				node.SetValue(1, s.X);
				node.SetValue(2, s.Y);
			}
			supportData.EndUpdate();

			// Focus is remembered as root index and child index because the child rows are
			// recreated below. If a root row itself is focused, its index among its own children
			// is -1, which later restores focus to that root.
			int oPolyIndex = -1;
			if (slabData.FocusedNode != null)
			{
				oPolyIndex = slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode);
			}
			int oPointIndex = -1;
			if (oPolyIndex > -1)
			{
				oPointIndex = slabData.Nodes[oPolyIndex].Nodes.IndexOf(slabData.FocusedNode);
			}
			// Decke aktualisieren
			slabData.BeginUpdate();
			foreach (TreeListNode pNode in slabData.Nodes)
			{
				// The edge polygon row is recognised by its display text; every other root maps to
				// openings[index - 1], so the edge polygon row must stay at index 0. Example: root
				// index 2 is openings[1].
				Polygon poly;
				// Randpolygon ist immer der 1. Eintrag
				if (ZALRINIX.Properties.Text_MINEA_Main.MF_SlabDataEntry_Randpolygon == pNode.GetDisplayText(0))
				{
					poly = building.floors[curFloor].slab.edgePolygon;
				}
				else
				{
					poly = building.floors[curFloor].slab.openings[slabData.Nodes.IndexOf(pNode) - 1];
				}

				// All point rows are dropped and appended again in polygon order, so points added
				// or removed in the model show up here too.
				pNode.Nodes.Clear();

				for (int i = 0; i < poly.Count; i++)
				{
					slabData.AppendNode(new object[] { ZALRINIX.Properties.Text_MINEA_Main.MF_SlabDataEntry_Punkt,
						poly[i].X, poly[i].Y },
						pNode);
				}
			}
			slabData.EndUpdate();
			// FokusNode wiederherstellen
			if (oPolyIndex > -1 && oPointIndex > -1)
			{
				slabData.FocusedNode = slabData.Nodes[oPolyIndex].Nodes[oPointIndex];
			}
			else if (oPolyIndex > -1)
			{
				slabData.FocusedNode = slabData.Nodes[oPolyIndex];
			}
			else
				slabData.FocusedNode = null;
		}

		void tabFloor_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			panelDraw.Invalidate();
		}

		/// <summary>
		/// Public refresh entry: updates the tab trees and re-binds the wall and support dialog
		/// lists while keeping their scroll positions. Any exception is swallowed, so a failure
		/// leaves the views partly updated without a message.
		/// </summary>
		public void updateFormTreelists()
		{
			try
			{
				// Decke, Decköffnungen
				updateAllTabTrees();

				int maxVisible = wallDlg.wallList.TopVisibleNodeIndex;
				wallDlg.wallList.RefreshDataSource();
				wallDlg.wallList.TopVisibleNodeIndex = maxVisible;

				maxVisible = supDlg.supportList.TopVisibleNodeIndex;
				supDlg.supportList.RefreshDataSource();
				supDlg.supportList.TopVisibleNodeIndex = maxVisible;
			}
			catch (Exception)
			{
			}
		}


		#endregion


		#region Decke

		/// <summary>
		/// Chooses the editor for the X and Y cells (columns 1 and 2): rows whose first column
		/// holds the point label get reposPointEdit, polygon header rows get reposNoEdit so their
		/// empty coordinates cannot be edited.
		/// </summary>
		void slabData_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
            // Zulassen der Eingabe je nach Nodetyp (Point oder Öffnung)
			if (e.Column.AbsoluteIndex == 1 || e.Column.AbsoluteIndex == 2)
			{
				if (ZALRINIX.Properties.Text_MINEA_Main.MF_SlabDataEntry_Punkt == e.Node.GetValue(0).ToString())
				{
					e.RepositoryItem = reposPointEdit;
				}
				else
				{
					e.RepositoryItem = reposNoEdit;
				}
			}
		}

		void slabData_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			// Rechtsbündig dargestellte Spaltenwerte
			if (e.Column.AbsoluteIndex == 1 || e.Column.AbsoluteIndex == 2)
			{
				e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			}
		}

        void slabData_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Sicherung Focus für ggf. erneute Eingabe, .ColumnIndex überlappt sich
                slabData.FocusedColumn = slabData.Columns["X"];

                panelDraw.Invalidate();

                // Öffnung verbinden nur unter Dachpolygon aktivieren
                if (slabData.FocusedNode != null)
                {
                    // Root 0 is the edge polygon, so merging is only enabled under an opening.
                    // With no focused node the button keeps its last state.
                    if (slabData.FocusedNode.RootNode == slabData.Nodes[0])
                    {
                        mergeHole.Enabled = false;
                    }
                    else
                    {
                        mergeHole.Enabled = true;
                    }
                }
            }
            catch(Exception exc)
            {
                XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}


		/// <summary>
		/// Same toggle as relCoordsSupport_Click for the slab point inputs: the reference group's
		/// Enabled flag flips on every click and the labels follow relCoordsSlab.Down as read here.
		/// </summary>
		void relCoordsSlab_Click(object sender, EventArgs e)
		{
			try
			{	
				refPointSlabGroup.Enabled = !refPointSlabGroup.Enabled;

				if (!relCoordsSlab.Down)
				{
					nPSLX.Text = "dX:";
					nPSLY.Text = "dY:";
				}
				else
				{
					nPSLX.Text = "X:";
					nPSLY.Text = "Y:";
				}

				panelDraw.Invalidate();
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Adds one point to the selected slab polygon and, when all floors are edited together, to
		/// the matching polygon on every floor. The entered value is made absolute, rounded and
		/// checked for being non-negative and new; a negative value can instead shift the whole
		/// building. Afterwards the focused polygon's rows are rebuilt and, in auto mode, the
		/// reference point moves to the new point.
		/// </summary>
		void addPoint_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.SelectedPolygon != null &&
					newPointSlabX.EditValue != null &&
					newPointSlabY.EditValue != null)
				{
                    // The undo snapshot is taken even if the point is later refused as a duplicate
                    // or as negative.
                    Save_undo();
					// In relative mode the inputs are offsets from the reference point: reference
					// (10, 5) with input (2.5, -1) gives (12.5, 4).
					PointF newPoint = new PointF();
					// Konvertieren relativer Koordinaten in Entwurfskoordinaten	
					if (relCoordsSlab.Down)
					{
						newPoint.X = Convert.ToSingle(refPointSlabX.EditValue) + Convert.ToSingle(newPointSlabX.EditValue);
						newPoint.Y = Convert.ToSingle(refPointSlabY.EditValue) + Convert.ToSingle(newPointSlabY.EditValue);
					}
					else
					{
						newPoint.X = Convert.ToSingle(newPointSlabX.EditValue);
						newPoint.Y = Convert.ToSingle(newPointSlabY.EditValue);
					}
					// Neuen Deckenpunkt runden, damit Koordinaten gut ablesbar sind
					newPoint.X = (float)Math.Round(newPoint.X, 1);
					// Rounding to one decimal makes entries of nearly the same value compare equal
					// in the exact tests below: 3.14 and 3.1 both become 3.1.
					newPoint.Y = (float)Math.Round(newPoint.Y, 1);

					if (newPoint.X < 0 || newPoint.Y < 0)
					{
						if (DialogResult.Yes == XtraMessageBox.Show(ZALRINIX.Properties.Text_MINEA_Main.MF_Question_negative_Deckenkoordinaten,
							ZALRINIX.Properties.Text_MINEA_Main.MF_QuestHeader_negative_Deckenkoordinaten,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							// Alle Geschosse verschieben, lokalen Offset durch Geschossteilung anpassen
							float xOff = Math.Abs(Math.Min(0, newPoint.X));
							// Only negative axes are shifted: point (-2.5, 3) gives xOff 2.5 and
							// yOff 0, the building moves by (2.5, 0) and the point becomes (0, 3).
							// Answering No leaves the point negative, so the check below reports
							// the error.
							float yOff = Math.Abs(Math.Min(0, newPoint.Y));
							building.moveFloorPlan(xOff, yOff);

							newPoint.X += xOff;
							newPoint.Y += yOff;

							// Datengrids neu anfüllen
							updateAllTabTrees();

							// The move changed coordinates on every floor, so all views are
							// refilled before the point is added.
							int maxVisible = wallDlg.wallList.TopVisibleNodeIndex;
							wallDlg.wallList.RefreshDataSource();
							wallDlg.wallList.TopVisibleNodeIndex = maxVisible;

							maxVisible = supDlg.supportList.TopVisibleNodeIndex;
							supDlg.supportList.RefreshDataSource();
							supDlg.supportList.TopVisibleNodeIndex = maxVisible;
						}
					}

					if (newPoint.X >= 0 && newPoint.Y >= 0)
					{
						if (!this.SelectedPolygon.Contains(newPoint))
						{
							// Alle Stockwerke mit einbeziehen?
							List<Floor> relFloors = new List<Floor>();
							// With singleFloorPlanCheck checked only the current floor changes,
							// even if allFloorsSlabCheck is checked.
							if (!singleFloorPlanCheck.Checked && allFloorsSlabCheck.Checked)
							{
								relFloors.AddRange(building.floors);
							}
							else
							{
								relFloors.Add(building.floors[curFloor]);
							}
							// Alte Grösse der ausgewählten Ecke für Index bei insert
							int cpNodeCnt = SelectedPolygon.Count;
							// Original selected polygon for comparison
							Polygon orgPoly = new Polygon(SelectedPolygon);

							// Punkt in Decke einfügen
							foreach (Floor iFloor in relFloors)
							{
								// The count and the copy above are taken before the loop because
								// the current floor's SelectedPolygon is itself changed inside it;
								// matching on the other floors compares against this unchanged
								// copy. pAdded records whether this floor received the point.
								bool pAdded = false;
								// Nur ein Geschoss betroffen
								if (relFloors.Count == 1)
								{
									// Anderen Punkt anhängen
									if (this.SelectedPolygonId > -1)
									{
										// Single floor: insert right after the selected point, or
										// append when no point is selected (SelectedPointId -1).
										if (this.SelectedPointId != -1)
										{
											this.SelectedPolygon.Insert(this.SelectedPointId + 1, newPoint);
										}
										else
										{
											this.SelectedPolygon.Add(newPoint);
										}
									}
									pAdded = true;
								}
								else
								{
									// New point is new edgepolygon point in multiple floors
									if (this.SelectedPolygonId == 0 && !iFloor.slab.edgePolygon.Contains(newPoint))
									{
										// Selected org point in original polygon
										if (this.SelectedPoint != emptyPoint)
										{
											// A floor takes the point only where its edge polygon
											// has the selected point followed by the same
											// neighbour as in the original, so floors with a
											// different outline are left alone. Example: original
											// A, B, C with B selected; a floor with A, B, C
											// becomes A, B, new, C, one with A, B, D is unchanged.
											// The modulo wraps from the last point to the first.
											int iPos = iFloor.slab.edgePolygon.IndexOf(this.SelectedPoint);
											if (iPos > -1)
											{
												// Nachbarpunkte check, stopp bei geringem Unterschied
												if (orgPoly[(SelectedPointId + 1) % cpNodeCnt] == iFloor.slab.edgePolygon[(iPos + 1) % iFloor.slab.edgePolygon.Count])
												{
													iFloor.slab.edgePolygon.Insert(iPos + 1, newPoint);
													pAdded = true;
												}
											}
										}
										else if (cpNodeCnt == 0)
										{
											// An empty original polygon only seeds floors whose
											// edge polygon is empty too.
											if (iFloor.slab.edgePolygon.Count == 0)
											{
												iFloor.slab.edgePolygon.Add(newPoint);
												pAdded = true;
											}
										}
										else
										{
											// An letzten Punkt des Originalpolygons anhängen
											int iPos = iFloor.slab.edgePolygon.IndexOf(orgPoly[cpNodeCnt - 1]);
											// With no point selected the point goes after the
											// original's last point, but only where that point is
											// followed by the original's first point, that is
											// where the floor's polygon closes the same way.
											if (iPos > -1 &&
												orgPoly[0] == iFloor.slab.edgePolygon[(iPos + 1) % iFloor.slab.edgePolygon.Count])
											{
												iFloor.slab.edgePolygon.Insert(iPos + 1, newPoint);
												pAdded = true;
											}
										}
                                    }
									// New point is opening point in multiple floors
									else if (this.SelectedPolygonId > 0)
									{
										// Gleiche Öffnung im Geschoss suchen
										Polygon matchPoly = null;
										// An opening counts as the same one only if it has the
										// same count and identical points in identical order; a
										// rotated or reversed copy does not match.
										foreach (Polygon opening in iFloor.slab.openings)
										{
											if (opening.Count == orgPoly.Count)
											{
												bool isEqual = true;
												for (int i = 0; i < opening.Count; i++)
												{
													if (opening[i] != orgPoly[i])
													{
														isEqual = false;
														break;
													}
												}
												if (isEqual)
												{
													matchPoly = opening;
													break;
												}
											}
										}

										if (this.SelectedPoint != emptyPoint)
										{
											if (matchPoly != null)
											{
												matchPoly.Insert(matchPoly.IndexOf(this.SelectedPoint) + 1, newPoint);
												pAdded = true;
											}
											else
											{
												// Öffnung mit ausgewähltem Punkt suchen
												int iPos = -1;
												Polygon hitPoly = null;
												// Otherwise an opening containing the selected point
												// whose next point matches the original's next point
												// takes the new point, and the search stops at the
												// first such hit.
												foreach (Polygon pointOpening in iFloor.slab.openings)
												{
													iPos = pointOpening.IndexOf(this.SelectedPoint);
													if (iPos > -1)
													{
														hitPoly = pointOpening;
													}
													if (hitPoly != null && !hitPoly.Contains(newPoint) &&
														orgPoly[(SelectedPointId + 1) % cpNodeCnt] == hitPoly[(iPos + 1) % hitPoly.Count])
													{
														hitPoly.Insert(iPos + 1, newPoint);
														pAdded = true;
														break;
													}
												}
											}
										}
										else if (matchPoly != null)
										{
											// No point selected: append to the identical opening,
											// or, for an empty original, to the floor's first
											// empty opening.
											matchPoly.Add(newPoint);
											pAdded = true;
										}
										else if (cpNodeCnt == 0)
										{
											// Erste leere Öffnung verwenden
											Polygon emptyPoly = null;
											foreach (Polygon emptyOpening in iFloor.slab.openings)
											{
												if (emptyOpening.Count == 0)
												{
													emptyPoly = emptyOpening;
													break;
												}
											}
											if (emptyPoly != null)
											{
												emptyPoly.Add(newPoint);
												pAdded = true;
											}
										}
										else
										{
											// An letzten Punkt des Originalpolygons anhängen
											int iPos = -1;
											Polygon hitPoly = null;
											// Same closing test as for the edge polygon: the
											// opening must contain the original's last point with
											// the original's first point after it.
											foreach (Polygon lastOpening in iFloor.slab.openings)
											{
												iPos = lastOpening.IndexOf(orgPoly[cpNodeCnt - 1]);
												if (iPos > -1)
												{
													hitPoly = lastOpening;
												}
												if (hitPoly != null && !hitPoly.Contains(newPoint) &&
													orgPoly[0] == hitPoly[(iPos + 1) % hitPoly.Count])
												{
													hitPoly.Insert(iPos + 1, newPoint);
													pAdded = true;
													break;
												}
											}
										}
									}
									if (pAdded)
									{
										// The floor extents grow to cover the new point; they are
										// never reduced here.
										iFloor.maxX = Math.Max(iFloor.maxX, newPoint.X);
										iFloor.maxY = Math.Max(iFloor.maxY, newPoint.Y);
									}
								}
							}
							// Datengrids neu anfüllen

							TreeListNode oPolyNode = slabData.FocusedNode.RootNode;
							// Only the focused polygon's rows are rebuilt. Focus goes to child
							// index SelectedPointId + 1 as read before the rows are cleared, which
							// is the inserted point when a point was selected and index 0 when
							// none was (-1 + 1).
							Polygon selPoly = this.SelectedPolygon;
							int iPoint = this.SelectedPointId + 1;
							slabData.BeginUpdate();
							slabData.FocusedNode.RootNode.Nodes.Clear();
							foreach (PointF iPt in selPoly)
							{
								slabData.AppendNode(new object[] {ZALRINIX.Properties.Text_MINEA_Main.MF_SlabDataEntry_Punkt,
							iPt.X, iPt.Y},
							oPolyNode);
							}
							slabData.EndUpdate();
							slabData.FocusedNode = oPolyNode.Nodes[iPoint];

							panelDraw.Invalidate();

							// Auto-update reference point for easy coordinate input when this option is checked
							if (relCoordsSlab.Down && refPointSlabRadioAuto.Down)
							{
								// Auto mode chains entries: reference (10, 5) plus offset (2, 0)
								// gives (12, 5), which becomes the new reference with zero
								// offsets, so the next point is entered relative to the last one.
								refPointSlabX.EditValue = newPoint.X;
								refPointSlabY.EditValue = newPoint.Y;
								newPointSlabX.EditValue = 0f;
								newPointSlabY.EditValue = 0f;
							}

							needSave = true;
						}
						else
						{
							XtraMessageBox.Show(ZALRINIX.Properties.Text_MINEA_Main.MF_ErrMsg_Punkt_schon_enthalten,
								ZALRINIX.Properties.Text_MINEA_Main.MF_ErrMsgHeader_Punkt_schon_enthalten, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						XtraMessageBox.Show(ZALRINIX.Properties.Text_MINEA_Main.MF_ErrMsg_Punkt_Koordinaten_positiv,
							ZALRINIX.Properties.Text_MINEA_Main.MF_ErrMsgHeader_Punkt_Koordinaten_positiv, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Eingabe
					newPointSlabX.Select();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Adds an empty opening to the current floor, or to every floor when all floors are edited
		/// together and the single plan option is off, and appends one header row for it at the end
		/// of the slab tree. Row n maps to openings[n - 1] on the current floor, so the tree and
		/// that list must keep the same order. Its points come later through addPoint_Click, which
		/// matches an empty original to each floor's first empty opening.
		/// </summary>
		void addHole_Click(object sender, EventArgs e)
		{
			try
			{
                Save_undo();
				// Alle Planebenen mit einbeziehen?
				if (!singleFloorPlanCheck.Checked && allFloorsSlabCheck.Checked)
				{
					foreach (Floor iFloor in building.floors)
					{
						iFloor.slab.openings.Add(new Polygon());
					}
				}
				else
				{
					building.floors[curFloor].slab.openings.Add(new Polygon());
				}
				// Neue Decköffnung anhängen
				slabData.AppendNode(new object[] { ZALRINIX.Properties.Text_MINEA_Main.MF_SlabDataEntry_Oeffnung, null, null }, null);

				needSave = true;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Merges the focused opening into the slab outline on the current floor:
		/// PolyHasBorderMerge tests copies of both polygons, and DiffPolygon fills dResPoly with
		/// the polygon that becomes the new outline. Only if both return true is an undo snapshot
		/// taken and the model changed; otherwise nothing happens and no message is shown, and any
		/// exception is swallowed as well.
		/// </summary>
		void mergeHole_Click(object sender, EventArgs e)
		{
			try
			{
				// Check selected polygon and belonging root node, merge enabled?
				PrepareMesh prep = new PrepareMesh();
				if (this.SelectedPolygon != null && slabData.FocusedNode.RootNode != slabData.Nodes[0])
				{
					Polygon dSlabPol = new Polygon(building.floors[curFloor].slab.edgePolygon);
					// Check if delete requested root node is not the root polygon
					Polygon dOpeningPoly = new Polygon(building.floors[curFloor].slab.openings[slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode) - 1]);
					if (prep.PolyHasBorderMerge(dSlabPol, dOpeningPoly))
					{
						// Get outer border line polygon, don't use covered overlap polygon from Boolean operation !!!
						Polygon dResPoly = new Polygon();
						if (prep.DiffPolygon(dSlabPol, dOpeningPoly, ref dResPoly))
						{
							Save_undo();
							// The edge polygon is cleared and refilled in place instead of
							// replaced, so the slab keeps the same Polygon object.
							building.floors[curFloor].slab.edgePolygon.Clear();
							foreach (PointF iPt in dResPoly)
							{
								building.floors[curFloor].slab.edgePolygon.Add(iPt);
							}
							// The opening index is read from the tree before DeleteNode removes
							// the root row; row n is openings[n - 1] because row 0 is the outline.
							building.floors[curFloor].slab.openings.RemoveAt(slabData.Nodes.IndexOf(slabData.FocusedNode.RootNode) - 1);
							slabData.DeleteNode(slabData.FocusedNode.RootNode);
							if (mouseDrawActivator.Down)
							{
								slabData.FocusedNode = null;
							}
                            building.floors[curFloor].findMaxValues();

							panelDraw.Invalidate();

							needSave = true;

                            // Rebuilds the slab rows so the outline row lists the merged points.
                            updateAllTabTrees();
						}
					}
				}
			}
			catch (Exception)
			{
            }
		}


        #endregion
    }
}
