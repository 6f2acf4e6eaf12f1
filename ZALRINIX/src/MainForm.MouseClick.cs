/*
 * Handles mouse clicks on the drawing panel in one of two modes, chosen by whether
 * mouseDrawActivator is down. In drawing mode, a left click turns the pointer into model
 * coordinates, with optional grid, DXF and angle snapping. It writes them into the input fields of
 * the element type on the active tabFloor page and fires that page's add button, so the existing
 * add handlers create the wall, joist, support or slab point. A right click cancels an unfinished
 * wall or joist, ends slab polygon drawing, or opens a reduced context menu. In selection mode, a
 * left click hit-tests the current floor's elements and mirrors the hits into the matching tree
 * list selection. A right click selects under the pointer when nothing is selected and then fills
 * the context menu with material entries. State shared with other handlers includes addingWall,
 * addingJoist, point1, point2, Cursor.Clip and the tree selections.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Branches first on the mode, then on the mouse button, then on the Tag string of the
        /// selected tabFloor page: "Walls", "Joists", "Supports" or "Slabs". A tag outside these
        /// four matches no case, so the click only reselects the panel.
        /// </summary>
        private void panelDraw_MouseClick(object sender, MouseEventArgs e)
        {
            // The whole handler sits inside one try block. A failed cast, a bad node index or a
            // null tag anywhere below ends in the error dialog at the bottom instead of leaving
            // the event unhandled.
            try
            {
                // Drawing mode: clicks create geometry through the add buttons instead of
                // selecting existing elements.
                if (mouseDrawActivator.Down)
                {
                    // Gives the drawing panel input focus before any add button or menu is
                    // triggered; it is selected again once the branch has finished.
                    panelDraw.Select();
                    //Mouse-Click im Zeichenmodus
                    PointF click = (BacktrackMouse(e));
                    // Snapping is applied in a fixed order. The grid snap runs first; a successful
                    // DXF snap then replaces the result completely. For second and later points,
                    // the Control-key angle snap further down starts again from the raw
                    // BacktrackMouse(e) position, so it overrides both.
                    if (mouseGridActivator.Down)
                    {
                        click = (SnapCoordsToGrid(click));
                    }
                    // Only a placeholder for the ref argument; its value is used solely when
                    // SnapMouseToDXF returns true.
                    PointF snapCoords = new PointF(0, 0);
                    // SnapMouseToDXF is given the raw panel location e.Location, not the
                    // back-tracked model point. It reports through its return value whether it
                    // wrote a snapped point into snapCoords.
                    if (SnapMouseToDXF(e.Location, ref snapCoords))
                    {
                        click = snapCoords;
                    }

                    // Only the left and right buttons are handled; middle and extra buttons fall
                    // through without effect in both modes.
                    switch (e.Button)
                    {
                        case MouseButtons.Left:
                            // Tag.ToString() throws when the selected page has no Tag; the outer
                            // catch reports this as an error message.
                            switch (tabFloor.SelectedTabPage.Tag.ToString())
                            {
                                case "Walls":
                                    // Walls are drawn as a chain. The first click only records
                                    // point1 and sets addingWall. Each later click closes a
                                    // segment, and if a wall was really added its end becomes the
                                    // start of the next one. The chain runs until a right click
                                    // clears addingWall.
                                    if (!addingWall)
                                    {
                                        //Wand wird neu angelegt
                                        point1 = click;
                                        // From now on every left click on the Walls page takes the
                                        // else branch until addingWall is reset by a right click.
                                        addingWall = true;
                                        newWallX1.EditValue = point1.X;
                                        newWallY1.EditValue = point1.Y;
                                        // Confines the pointer to the panel's screen rectangle
                                        // while a wall is open, so the second point cannot be
                                        // picked outside the panel. orgClip restores the old clip
                                        // when drawing is cancelled.
                                        Cursor.Clip = panelDraw.RectangleToScreen(panelDraw.ClientRectangle);
                                    }
                                    else
                                    {
                                        //Bereits mindestens ein Punkt der Wand wurde gezeichnet
                                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                        {
                                            // With Control held, the end point is angle-snapped
                                            // relative to point1, using the unsnapped pointer
                                            // position rather than the grid or DXF result.
                                            click = (SnapCoordsToAngle(point1, BacktrackMouse(e)));
                                        }
                                        point2 = click;
                                        // The wall count is read before the add button fires, so
                                        // afterwards the code can tell whether the add handler
                                        // really appended a wall.
                                        int odrWall = building
                                            .floors[curFloor]
                                            .walls
                                            .Count;
                                        // The end point goes into the second coordinate fields;
                                        // the start point is already in newWallX1/newWallY1 from
                                        // the previous click.
                                        newWallX2.EditValue = point2.X;
                                        newWallY2.EditValue = point2.Y;
                                        // The group is enabled only around PerformClick and
                                        // disabled right after it, so the add path runs with the
                                        // values filled in here while the fields stay disabled
                                        // between clicks.
                                        newWallGroup.Enabled = true;
                                        // If the extended wall property page is showing, the basic
                                        // property page is selected and the form repainted before
                                        // the add button is clicked.
                                        if (xtraTabControlWallProperties.SelectedTabPage == xtraTabPageExtendedWallProperties)
                                        {
                                            xtraTabControlWallProperties.SelectedTabPage = xtraTabPageWallProperties;
                                            this.Refresh();
                                        }
                                        // Adding the wall is left to the add button's own handler,
                                        // which reads the coordinates set above.
                                        newWall.PerformClick();
                                        newWallGroup.Enabled = false;
                                        // True only when the count grew, i.e. the add succeeded.
                                        // If the handler rejected the input, point1 and the start
                                        // fields stay unchanged, so the next click retries from
                                        // the same start point.
                                        if (odrWall < building
                                            .floors[curFloor]
                                            .walls.Count)
                                        {
                                            // Runs only when one of the endpoints has a negative
                                            // coordinate. Only click is offset here, by the amount
                                            // that brings the most negative X and the most
                                            // negative Y of the two endpoints to zero.
                                            if (point1.X < 0 || point1.Y < 0 || click.X < 0 || click.Y < 0)
                                            {
                                                //shift building to the right bottom corner if otherwise the new wall would have a negative coordinate
                                                float shiftx = Math.Min(point1.X, click.X);
                                                // A non-negative minimum gives no shift. Example:
                                                // point1 = (-20, 5) and click = (30, -10) give
                                                // shiftx = 20 and shifty = 10, so click becomes (50,
                                                // 0).
                                                shiftx = shiftx < 0 ? Math.Abs(shiftx) : 0;
                                                float shifty = Math.Min(point1.Y, click.Y);
                                                shifty = shifty < 0 ? Math.Abs(shifty) : 0;
                                                click = PointF.Add(click, new SizeF(shiftx, shifty));
                                            }
                                            // The end of the new wall becomes the start of the
                                            // next one, and the start fields are updated to match.
                                            // addingWall stays true, so the next click draws a
                                            // connected segment.
                                            point1 = click;
                                            newWallX1.EditValue = point1.X;
                                            newWallY1.EditValue = point1.Y;
                                        }
                                    }

                                    break;

                                // Joists follow the same chain scheme as walls but use their own
                                // flag (addingJoist), their own input fields, property tabs and
                                // the newJoist button.
                                case "Joists":

                                    // The first click records point1, sets addingJoist and clips
                                    // the pointer to the panel; later clicks close a segment.
                                    if (!addingJoist)
                                    {
                                        //Unterzug wird neu angelegt
                                        point1 = click;
                                        addingJoist = true;
                                        newJoistX1.EditValue = point1.X;
                                        newJoistY1.EditValue = point1.Y;
                                        Cursor.Clip = panelDraw.RectangleToScreen(panelDraw.ClientRectangle);
                                    }
                                    else
                                    {
                                        //Bereits mindestens ein Punkt des Unterzuges wurde gezeichnet
                                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                        {
                                            // With Control held, the joist end is angle-snapped
                                            // against point1 from the raw pointer position,
                                            // overriding grid and DXF snapping.
                                            click = (SnapCoordsToAngle(point1, BacktrackMouse(e)));
                                        }
                                        point2 = click;
                                        // Count before the add; comparing it afterwards shows
                                        // whether newJoist created a joist.
                                        int odrJoist = building
                                            .floors[curFloor]
                                            .joists
                                            .Count;
                                        newJoistX2.EditValue = point2.X;
                                        newJoistY2.EditValue = point2.Y;
                                        // As with walls, the joist group is enabled only for the
                                        // PerformClick call and disabled again right after it.
                                        newJoistGroup.Enabled = true;
                                        // Switches from the extended joist properties to the basic
                                        // page and repaints before the add button is clicked.
                                        if (xtraTabControlJoistProperties.SelectedTabPage == xtraTabPageExtendedJoistProperties)
                                        {
                                            xtraTabControlJoistProperties.SelectedTabPage = xtraTabPageJoistProperties;
                                            this.Refresh();
                                        }
                                        newJoist.PerformClick();
                                        newJoistGroup.Enabled = false;
                                        // Only a successful add moves the chain start forward; a
                                        // rejected joist leaves point1 where it was.
                                        if (odrJoist < building
                                            .floors[curFloor]
                                            .joists.Count)
                                        {
                                            // Same offset rule as for walls. Example: point1 =
                                            // (10, -40) and click = (-5, 20) give shiftx = 5 and
                                            // shifty = 40, so click becomes (0, 60).
                                            if (point1.X < 0 || point1.Y < 0 || click.X < 0 || click.Y < 0)
                                            {
                                                //shift building to the right bottom corner if otherwise the new joist would have a negative coordinate
                                                float shiftx = Math.Min(point1.X, click.X);
                                                shiftx = shiftx < 0 ? Math.Abs(shiftx) : 0;
                                                float shifty = Math.Min(point1.Y, click.Y);
                                                shifty = shifty < 0 ? Math.Abs(shifty) : 0;
                                                click = PointF.Add(click, new SizeF(shiftx, shifty));
                                            }
                                            // The joist end becomes the next start point, which
                                            // keeps consecutive joists connected.
                                            point1 = click;
                                            newJoistX1.EditValue = point1.X;
                                            newJoistY1.EditValue = point1.Y;
                                        }
                                    }
                                    break;

                                // Supports need a single click: the point goes straight into the
                                // support fields and addSupport is fired. There is no pending
                                // state and no pointer clipping.
                                case "Supports":
                                    //Stütze wird neu angelegt
                                    newSupportX.EditValue = click.X;
                                    newSupportY.EditValue = click.Y;

                                    // The support group is enabled only while the add button is
                                    // clicked and disabled again right after it.
                                    newSupportGroup.Enabled = true;
                                    addSupport.PerformClick();
                                    newSupportGroup.Enabled = false;

                                    break;

                                // Points are added only when a polygon is selected and the slab's
                                // IsBraced flag is set; otherwise a left click on the Slabs page
                                // does nothing.
                                case "Slabs":
                                    //Schachtpolygon wird weiter gezeichnet
                                    if (SelectedPolygon != null && building.floors[curFloor].slab.IsBraced)
                                    {
                                        // The angle snap uses the polygon's last vertex as
                                        // reference. The Count > 0 check keeps an empty polygon
                                        // from indexing at -1, so its first point is never
                                        // angle-snapped.
                                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedPolygon.Count > 0)
                                        {
                                            click = (SnapCoordsToAngle(SelectedPolygon[SelectedPolygon.Count - 1],
                                             BacktrackMouse(e)));
                                        }
                                        // The point is placed into the slab point fields and
                                        // appended by addPoint's click handler, with the group
                                        // enabled only for that call.
                                        newPointSlabX.EditValue = click.X;
                                        newPointSlabY.EditValue = click.Y;

                                        newPointSlabGroup.Enabled = true;
                                        addPoint.PerformClick();
                                        newPointSlabGroup.Enabled = false;
                                    }

                                    break;
                            }

                            break;

                        // In drawing mode a right click first cancels work in progress. Only when
                        // nothing is pending does it open the context menu.
                        case MouseButtons.Right:
                            switch (tabFloor.SelectedTabPage.Tag.ToString())
                            {
                                case "Walls":
                                    // Cancelling clears addingWall, restores the pointer clip
                                    // saved in orgClip and requests a repaint. The next left click
                                    // then starts a new chain.
                                    if (addingWall)
                                    {
                                        //Zeichnen einer Wand wird abgebrochen
                                        addingWall = false;
                                        Cursor.Clip = orgClip;
                                        panelDraw.Invalidate();
                                    }
                                    else
                                    {
                                        // The drawing-mode menu is reduced: item 0 is labelled
                                        // "Zeichenmodus" and items 2, 3, 4 and the separator at 6
                                        // are hidden. The casts require those indices to hold a
                                        // menu item and a separator; otherwise the exception ends
                                        // in the error dialog.
                                        contextMenuStripPanelDraw.Items[0].Text =
                                        "Zeichenmodus";
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                        ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = false;
                                        contextMenuStripPanelDraw.Show(panelDraw, e.Location);
                                    }

                                    break;

                                // Same cancel-or-menu logic as for walls, using addingJoist.
                                case "Joists":

                                    // Clearing addingJoist and restoring the clip ends the joist
                                    // chain; the repaint shows the new state.
                                    if (addingJoist)
                                    {
                                        //Zeichnen eines Unterzuges wird abgebrochen
                                        addingJoist = false;
                                        Cursor.Clip = orgClip;
                                        panelDraw.Invalidate();
                                    }
                                    else
                                    {
                                        contextMenuStripPanelDraw.Items[0].Text =
                                        "Zeichenmodus";
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                        ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = false;
                                        contextMenuStripPanelDraw.Show(panelDraw, e.Location);
                                    }

                                    break;

                                // Supports have no pending state, so a right click always opens
                                // the reduced menu.
                                case "Supports":
                                    contextMenuStripPanelDraw.Items[0].Text =
                                        "Zeichenmodus";
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = false;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = false;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                    ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = false;
                                    contextMenuStripPanelDraw.Show(panelDraw, e.Location);
                                    break;

                                case "Slabs":
                                    // A focused slab node counts as drawing in progress. Clearing
                                    // FocusedNode ends it, and only a right click with nothing
                                    // focused opens the menu.
                                    if (slabData.FocusedNode != null)
                                    {
                                        //Schachtzeichnung wird beendet
                                        slabData.FocusedNode = null;
                                        panelDraw.Invalidate();
                                    }
                                    else
                                    {
                                        contextMenuStripPanelDraw.Items[0].Text =
                                            "Zeichenmodus";
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = false;
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                        ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = false;
                                        contextMenuStripPanelDraw.Show((Control)panelDraw, e.Location);
                                    }
                                    break;
                            }

                            break;
                    }
                    // Focus goes back to the panel after any add button or context menu call in
                    // this branch.
                    panelDraw.Select();
                }
                else
                {
                    // Selection mode: clicks pick existing elements of the current floor instead
                    // of creating new ones.
                    panelDraw.Select();
                    // Back-tracked model coordinates without any snapping, so hit tests compare
                    // against the stored element geometry.
                    PointF mouseClick = BacktrackMouse(e);

                    switch (e.Button)
                    {
                        // A left click selects only while no point, selection or building move is
                        // in progress and the move tool is not down; otherwise the selection is
                        // left untouched.
                        case MouseButtons.Left:

                            //Element in der TreeView auswählen, wenn kein Zeichnungselement verschoben wird
                            if (!drawPointMoveLine && !drawSelectionMove && !drawBuildingMove && !mouseMoveActivator.Down)
                            {
                                switch (tabFloor.SelectedTabPage.Tag.ToString())
                                {
                                    case "Walls":

                                        // Each wall becomes a line from (X1, Y1) to (X2, Y2),
                                        // widened by a pen of wall.Width / 10. The clickable band
                                        // is therefore Width / 10 wide and centred on the wall
                                        // axis. Example: Width 300 gives a band 30 wide, so on a
                                        // wall from (0, 0) to (100, 0) a click at (50, 10) hits.
                                        // Every wall under the point is collected, not just one.
                                        List<int> selectedWalls = new List<int>();
                                        foreach (Wall wall in building.floors[curFloor].walls)
                                        {
                                            // An exception while testing one wall is swallowed, so
                                            // the remaining walls are still tested.
                                            try
                                            {
                                                Pen p = new Pen(Color.Black, wall.Width / 10);
                                                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                graphicsPath.AddLine((float)wall.X1, (float)wall.Y1, (float)wall.X2, (float)wall.Y2);
                                                graphicsPath.Widen(p);
                                                p.Dispose();
                                                if (graphicsPath.IsVisible(mouseClick))
                                                {
                                                    // The wall's position in the list is used as an
                                                    // index into wallTree.Nodes, which relies on the
                                                    // tree nodes being in the same order as the walls
                                                    // list.
                                                    selectedWalls.Add(building.floors[curFloor].walls.IndexOf(wall));
                                                }

                                                graphicsPath.Dispose();
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        // Without Control, the old selection is cleared, so a
                                        // click on empty space deselects everything.
                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            wallTree.Selection.Clear();
                                        }

                                        // With Control held, each hit wall is toggled: removed
                                        // when SelectedWallIds already contains its index,
                                        // otherwise added. Without Control, every hit is simply
                                        // added.
                                        foreach (var selectedWall in selectedWalls)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedWallIds.Contains(selectedWall))
                                                wallTree.Selection.Remove(wallTree.Nodes[selectedWall]);
                                            else
                                                wallTree.Selection.Add(wallTree.Nodes[selectedWall]);
                                        }
                                        // Gives focus back to the panel after the tree selection
                                        // has changed.
                                        panelDraw.Focus();
                                        break;

                                    case "Joists":
                                        // Joists are hit-tested exactly like walls, with a band
                                        // Width / 10 wide around the axis, and mapped to joistTree
                                        // by list index.
                                        List<int> selectedJoists = new List<int>();
                                        foreach (Joist joist in building.floors[curFloor].joists)
                                        {
                                            try
                                            {
                                                Pen p = new Pen(Color.Black, joist.Width / 10);
                                                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                graphicsPath.AddLine((float)joist.X1, (float)joist.Y1, (float)joist.X2, (float)joist.Y2);
                                                graphicsPath.Widen(p);
                                                p.Dispose();
                                                if (graphicsPath.IsVisible(mouseClick))
                                                {
                                                    selectedJoists.Add(building.floors[curFloor].joists.IndexOf(joist));
                                                }

                                                graphicsPath.Dispose();
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        // Same rules as for walls: without Control, clear first;
                                        // with Control, toggle hits against SelectedJoistIds.
                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            joistTree.Selection.Clear();
                                        }

                                        foreach (var selectedJoist in selectedJoists)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedJoistIds.Contains(selectedJoist))
                                                joistTree.Selection.Remove(joistTree.Nodes[selectedJoist]);
                                            else
                                                joistTree.Selection.Add(joistTree.Nodes[selectedJoist]);
                                        }
                                        panelDraw.Focus();
                                        break;

                                    case "Supports":
                                        List<int> selectedSupports = new List<int>();
                                        // Each support is tested against an axis-aligned square
                                        // centred on (X, Y). Although named halfLength, the value
                                        // is used as the full side, sqrt(Area) / 10. Example: Area
                                        // 900 gives a side of 3, so the square runs from X - 1.5
                                        // to X + 1.5.
                                        foreach (Support supp in building.floors[curFloor].supports)
                                        {
                                            var halfLength = ((float)Math.Sqrt(supp.Area)) / 10;
                                            // A computed side of exactly 0 is replaced by 15, so a
                                            // support with no area still has a clickable square 15
                                            // wide.
                                            if (halfLength == 0)
                                            {
                                                halfLength = 15;
                                            }

                                            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                            graphicsPath.AddRectangle(
                                                new RectangleF(
                                                    (float)supp.X - (halfLength / 2),
                                                    (float)supp.Y - (halfLength / 2),
                                                    halfLength,
                                                    halfLength));
                                            if (graphicsPath.IsVisible(mouseClick))
                                            {
                                                selectedSupports.Add(building.floors[curFloor].supports.IndexOf(supp));
                                            }

                                            graphicsPath.Dispose();
                                        }

                                        // Supports follow the same clear-or-toggle rules, using
                                        // SelectedSupportIds and supportData nodes by list index.
                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            supportData.Selection.Clear();
                                        }

                                        foreach (var selectedSupport in selectedSupports)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedSupportIds.Contains(selectedSupport))
                                                supportData.Selection.Remove(supportData.Nodes[selectedSupport]);
                                            else
                                                supportData.Selection.Add(supportData.Nodes[selectedSupport]);
                                        }
                                        panelDraw.Focus();
                                        break;

                                    // The slab is selected through its outline only. Widening the
                                    // edge polygon with a 15-wide pen gives a band reaching 7.5
                                    // units to each side of the edge; clicks well inside the slab
                                    // area do not hit.
                                    case "Slabs":
                                        bool slabSelected = false;
                                        // Only polygons with at least three points are tested.
                                        if (building.floors[curFloor].slab.edgePolygon.Count > 2)
                                        {
                                            try
                                            {
                                                Pen p = new Pen(Color.Black, 15);
                                                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                graphicsPath.AddPolygon(building.floors[curFloor].slab.edgePolygon.ToArray());
                                                graphicsPath.Widen(p);
                                                p.Dispose();
                                                if (graphicsPath.IsVisible(mouseClick))
                                                {
                                                    slabSelected = true;
                                                }

                                                graphicsPath.Dispose();
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        // Openings are tested only when the slab edge was not hit.
                                        // The first opening whose widened outline contains the
                                        // point wins.
                                        bool slabOpeningSelected = false;
                                        int selectedOpening = -1;
                                        if (!slabSelected)
                                        {
                                            foreach (Polygon polygon in building.floors[curFloor].slab.openings)
                                            {
                                                if (polygon.Count > 2)
                                                {
                                                    try
                                                    {
                                                        Pen p = new Pen(Color.Black, 15);
                                                        System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                        graphicsPath.AddPolygon(polygon.ToArray());
                                                        graphicsPath.Widen(p);
                                                        p.Dispose();
                                                        if (graphicsPath.IsVisible(mouseClick))
                                                        {
                                                            slabOpeningSelected = true;
                                                            // The path is disposed before break, since the
                                                            // disposal at the end of the loop body is skipped
                                                            // once the loop is left.
                                                            graphicsPath.Dispose();
                                                            selectedOpening = building.floors[curFloor].slab.openings.IndexOf(polygon);
                                                            break;
                                                        }

                                                        graphicsPath.Dispose();
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                            }
                                        }

                                        // In slabData the first node is the slab outline and
                                        // opening i sits at node i + 1. Example: the second
                                        // opening (index 1) focuses Nodes[2]. A miss clears the
                                        // focus. Slabs have no Control toggling; a click always
                                        // replaces the focus.
                                        if (slabSelected)
                                        {
                                            slabData.FocusedNode = slabData.Nodes.FirstNode;
                                        }
                                        else if (slabOpeningSelected)
                                        {
                                            slabData.FocusedNode = slabData.Nodes[selectedOpening + 1];
                                        }
                                        else
                                        {
                                            slabData.FocusedNode = null;
                                        }
                                        panelDraw.Focus();
                                        break;
                                }
                            }

                            break;

                        // In selection mode a right click opens the context menu for the marked
                        // elements. For walls, joists and supports, an empty selection is first
                        // filled by hit-testing at the pointer, so the menu applies to the element
                        // under it; an existing selection is kept unchanged.
                        case MouseButtons.Right:
                            switch (tabFloor.SelectedTabPage.Tag.ToString())
                            {
                                case "Walls":
                                    // Same widened-line hit test and clear-or-toggle selection as
                                    // the left click, run only when wallTree has nothing selected.
                                    List<int> selectedWalls = new List<int>();
                                    if (wallTree.Selection.Count == 0)
                                    {
                                        foreach (Wall wall in building.floors[curFloor].walls)
                                        {
                                            try
                                            {
                                                Pen p = new Pen(Color.Black, wall.Width / 10);
                                                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                graphicsPath.AddLine((float)wall.X1, (float)wall.Y1, (float)wall.X2, (float)wall.Y2);
                                                graphicsPath.Widen(p);
                                                p.Dispose();
                                                if (graphicsPath.IsVisible(mouseClick))
                                                {
                                                    selectedWalls.Add(building.floors[curFloor].walls.IndexOf(wall));
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            wallTree.Selection.Clear();
                                        }

                                        foreach (var selectedWall in selectedWalls)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedWallIds.Contains(selectedWall))
                                                wallTree.Selection.Remove(wallTree.Nodes[selectedWall]);
                                            else
                                                wallTree.Selection.Add(wallTree.Nodes[selectedWall]);
                                        }
                                    }

                                    // Item 0 gets the resource label for marked walls, and items
                                    // 2, 3 and the separator are shown. Item 3's submenu is
                                    // cleared and refilled on every right click, so entries from
                                    // an earlier opening or another element type do not remain.
                                    contextMenuStripPanelDraw.Items[0].Text = Properties.Text_MINEA_Main.MF_ContextMenuItemPanelDraw_Markierte_Wandscheiben;
                                    ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Enabled = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Clear();
                                    // One submenu entry per material name in
                                    // Basics.matLists.materials, in list order.
                                    foreach (var item in Basics.matLists.materials)
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Add(item.Name);
                                    }
                                    // Each new entry calls changeWallMat when clicked. Add(string)
                                    // creates a ToolStripMenuItem, which the as-cast to
                                    // ToolStripDropDownItem accepts. Item 4 is shown only while
                                    // the extended wall page is visible; its tooltip comes from
                                    // that page's first control, which must be a
                                    // NormWallData_EditControl_Base.
                                    foreach (var item in ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems)
                                    {
                                        (item as ToolStripDropDownItem).Click += new EventHandler(changeWallMat);
                                    }
                                    // für Norm Daten Editor
                                    if (xtraTabPageExtendedWallProperties.PageVisible)
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = true;
                                        (contextMenuStripPanelDraw.Items[4] as ToolStripMenuItem).ToolTipText = (xtraTabPageExtendedWallProperties.Controls[0] as NormWallData_EditControl_Base).allDataToolTip;
                                    }
                                    else
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                    }
                                    contextMenuStripPanelDraw.Show((Control)panelDraw, e.Location);
                                    break;

                                case "Joists":
                                    // Joists use the same select-if-empty step against joistTree
                                    // before the menu is built.
                                    List<int> selectedJoists = new List<int>();
                                    if (joistTree.Selection.Count == 0)
                                    {
                                        foreach (Joist looking4Joist in building.floors[curFloor].joists)
                                        {
                                            try
                                            {
                                                Pen p = new Pen(Color.Black, looking4Joist.Width / 10);
                                                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                                graphicsPath.AddLine((float)looking4Joist.X1, (float)looking4Joist.Y1,
                                                    (float)looking4Joist.X2, (float)looking4Joist.Y2);
                                                graphicsPath.Widen(p);
                                                p.Dispose();
                                                if (graphicsPath.IsVisible(mouseClick))
                                                {
                                                    selectedJoists.Add(building.floors[curFloor].joists.IndexOf(looking4Joist));
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }

                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            joistTree.Selection.Clear();
                                        }

                                        foreach (var selectedJoist in selectedJoists)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedJoistIds.Contains(selectedJoist))
                                                joistTree.Selection.Remove(joistTree.Nodes[selectedJoist]);
                                            else
                                                joistTree.Selection.Add(joistTree.Nodes[selectedJoist]);
                                        }
                                    }

                                    // The joist menu is filled from Basics.matLists.materialsJoist
                                    // with changeJoistMat as the click handler.
                                    contextMenuStripPanelDraw.Items[0].Text = Properties.Text_MINEA_Main.MF_ContextMenuItemPanelDraw_Markierte_Unterzuege;
                                    ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Enabled = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Clear();
                                    foreach (var item in Basics.matLists.materialsJoist)
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Add(item.Name);
                                    }
                                    // Item 4 is only hidden when the extended joist page is not
                                    // visible; otherwise its visibility is left as earlier code
                                    // set it.
                                    foreach (var item in ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems)
                                    {
                                        (item as ToolStripDropDownItem).Click += new EventHandler(changeJoistMat);
                                    }

                                    //für Norm Daten Editor
                                    if (!xtraTabPageExtendedJoistProperties.PageVisible)
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                    }

                                    contextMenuStripPanelDraw.Show((Control)panelDraw, e.Location);
                                    break;

                                case "Supports":
                                    List<int> selectedSupports = new List<int>();
                                    // Supports are selected only when supportData has nothing
                                    // selected. Here the side is sqrt(Area) / 10 with no
                                    // replacement, so a support with Area 0 gets an empty square
                                    // and is not hit.
                                    if (supportData.Selection.Count == 0)
                                    {
                                        foreach (Support looking4Supp in building.floors[curFloor].supports)
                                        {
                                            var halfLength = ((float)Math.Sqrt(looking4Supp.Area)) / 10;
                                            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                                            graphicsPath.AddRectangle(
                                                new RectangleF(
                                                    (float)looking4Supp.X - (halfLength / 2),
                                                    (float)looking4Supp.Y - (halfLength / 2),
                                                    halfLength,
                                                    halfLength));
                                            if (graphicsPath.IsVisible(mouseClick))
                                            {
                                                selectedSupports.Add(building.floors[curFloor].supports.IndexOf(looking4Supp));
                                            }
                                        }

                                        if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        {
                                            supportData.Selection.Clear();
                                        }

                                        foreach (var selectedSupport in selectedSupports)
                                        {
                                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && SelectedSupportIds.Contains(selectedSupport))
                                                supportData.Selection.Remove(supportData.Nodes[selectedSupport]);
                                            else
                                                supportData.Selection.Add(supportData.Nodes[selectedSupport]);
                                        }
                                    }
                                    // Item 4 is always hidden for supports, and the material
                                    // submenu comes from materialsSupport with changeSupMat as the
                                    // handler.
                                    contextMenuStripPanelDraw.Items[0].Text = Properties.Text_MINEA_Main.MF_ContextMenuItemPanelDraw_Markierte_Stuetzen;
                                    ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Enabled = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Clear();
                                    foreach (var item in Basics.matLists.materialsSupport)
                                    {
                                        ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Add(item.Name);
                                    }
                                    foreach (var item in ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems)
                                    {
                                        (item as ToolStripDropDownItem).Click += new EventHandler(changeSupMat);
                                    }
                                    contextMenuStripPanelDraw.Show((Control)panelDraw, e.Location);
                                    break;

                                // Slabs get no hit test here. Item 3 stays visible but is emptied
                                // and disabled, since no slab material list is offered, and item 4
                                // is hidden.
                                case "Slabs":

                                    contextMenuStripPanelDraw.Items[0].Text = Properties.Text_MINEA_Main.MF_ContextMenuItemPanelDraw_Markiertes_Element;
                                    ((ToolStripSeparator)contextMenuStripPanelDraw.Items[6]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[2]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[4]).Visible = false;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Visible = true;
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).DropDownItems.Clear();
                                    ((ToolStripMenuItem)contextMenuStripPanelDraw.Items[3]).Enabled = false;
                                    contextMenuStripPanelDraw.Show((Control)panelDraw, e.Location);
                                    break;
                            }

                            break;
                    }
                    // Returns focus to the panel after the menu has been shown.
                    panelDraw.Select();
                }
            }
            catch (System.Exception Exp)
            {
                // Any exception from the handler shows its message under the common error header,
                // after which the form keeps running. State already changed before the failure,
                // such as addingWall or Cursor.Clip, is not rolled back.
                XtraMessageBox.Show(
                    Exp.Message,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }   
    }
}
