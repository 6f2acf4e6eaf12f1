/*
 * Paints the floor-plan panel, converts points between panel pixels and model coordinates, snaps
 * points, zooms with the mouse wheel and handles typed keys. The paint handler draws in a fixed
 * order: the background layer, then model-space content under the matrix from givePanelDrawMatrix,
 * then pixel-space overlays under an identity transform. BacktrackMouse inverts that same matrix
 * to turn panel pixels into model coordinates, and CoordsToPanel/CoordsToPanelF apply it the other
 * way. Snapping rounds in model coordinates, so callers backtrack first and snap second. The wheel
 * handler changes zoom and shifts paintOffset so the model point under the cursor stays put. The
 * key handler keeps a short rolling buffer of typed characters and reacts to Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using DevExpress.Utils;
using System.Drawing.Printing;

namespace ZALRINIX
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Repaints the current floor (index curFloor into building.floors) and its live editing
        /// previews. Its inputs are fields set by the mouse handlers:
        /// selRectStartPoint/selRectEndPoint in panel pixels, and point1/lastPointCm in model
        /// units.
        /// </summary>
        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            // The whole frame runs inside a try whose catch is empty, so an exception ends the
            // frame where it happened: anything drawn before it stays on screen and nothing after
            // it is drawn.
            try
            {
                // With no floors there is nothing to index, so the panel stays blank.
                if (building.floors.Count != 0)
                {
                    double mx = building.floors[curFloor].maxX;
                    double my = building.floors[curFloor].maxY;
                    if (backLayer[curFloor] != null && backLayer[curFloor].Visible)
                    {
                        mx = Math.Max(mx, backLayer[curFloor].Bounds.Right);
                        my = Math.Max(my, backLayer[curFloor].Bounds.Bottom);

                        // The background layer paints before the draw matrix is set, so it gets the
                        // current zoom and offset first (a layer copied back by undo or on another
                        // floor holds older ones).
                        panelDraw_Resize(panelDraw, EventArgs.Empty);
                        backLayer[curFloor].PaintLayer(e.Graphics);
                    }

                    // From here until the transform is reset to identity, every coordinate passed
                    // to e.Graphics is in model units, and this matrix maps them to panel pixels.
                    Matrix drawMatrix = givePanelDrawMatrix();
                    e.Graphics.Transform = drawMatrix;

                    //drawing background
                    if(panelBackground!=null)
                    {
                        // The picture is copied on every paint, so MakeTransparent changes only
                        // the copy and panelBackground stays untouched; the copy is disposed once
                        // it has been drawn.
                        Bitmap picture = new Bitmap(panelBackground);
                        if(bgTransparent)
                            picture.MakeTransparent();
                        // Translate and Rotate prepend by default, so a point is first rotated
                        // about the image's own top-left corner, then moved to (bgOffsetX,
                        // bgOffsetY), then mapped by the draw matrix. The image therefore pivots
                        // on its anchor rather than on the model origin.
                        Matrix picMatrix = drawMatrix.Clone();
                        picMatrix.Translate(bgOffsetX, bgOffsetY);
                        if (bgAngle != 0)
                        {
                            picMatrix.Rotate((float)bgAngle);
                        }
                        e.Graphics.Transform = picMatrix;
                        // The image is stretched to bgWidth by bgHeight model units, whatever its
                        // pixel size.
                        e.Graphics.DrawImage(picture, 0, 0, bgWidth, bgHeight);
                        // Put the plain draw matrix back so the rotation and offset of the picture
                        // do not carry over to the walls.
                        e.Graphics.Transform = drawMatrix;
                        picture.Dispose();
                    }

                    // The grid is drawn only while the grid toggle is pressed; the same toggle
                    // turns on snapping in the move previews further down.
                    if (mouseGridActivator.Down) drawGrid(e.Graphics);

                    // The selected wall, support and joist id lists go to the floor drawing
                    // together with the floor data.
                    Basics.drawFloor(e.Graphics, this.options.wallColors, building, SelectedWallIds, SelectedSupportIds, SelectedJoistIds, curFloor);

                    if (OptionDrawOpeningPoint) DrawOpeningPoints(e.Graphics);
                    if (OptionDrawEdgePolyPoint) DrawEdgePolyPoints(e.Graphics);
                    if (OptionDrawWallAxis) DrawWallAxis(e.Graphics);
                    if (OptionDrawWallPoint) DrawWallPoints(e.Graphics);
                    if (OptionDrawJoistAxis) DrawJoistAxis(e.Graphics);
                    if (OptionDrawJoistPoint) DrawJoistPoints(e.Graphics);

                    // In multi-floor mode the floor below is drawn as well, and it is drawn after
                    // the current floor, so above ground floor index 0 it lies on top of the
                    // current floor's lines.
                    if (!singleFloorPlanCheck.Checked && curFloor > 0 && OptionDrawFloor)
                        Basics.drawFloor(e.Graphics, options.wallColors, building, curFloor - 1, true);

                    // Rubber-band line for a wall being placed, from the first clicked point to
                    // the last cursor position, both in model units under the draw matrix.
                    if ("Walls" == tabFloor.SelectedTabPage.Tag.ToString() && addingWall)
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            e.Graphics.DrawLine(pen, point1, lastPointCm);
                        }
                    }

                    // The same rubber band for a joist being placed; it uses the same
                    // point1/lastPointCm pair as walls.
                    if ("Joists" == tabFloor.SelectedTabPage.Tag.ToString() && addingJoist)
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            e.Graphics.DrawLine(pen, point1, lastPointCm);
                        }
                    }

                    if ("Slabs" == tabFloor.SelectedTabPage.Tag.ToString() && SelectedPolygon != null && SelectedPolygon.Count >= 1)
                    {
                        if (building.floors[curFloor].slab.IsBraced
                        && mouseDrawActivator.Down)
                        {
                            // For a braced slab a solid line runs from the selected vertex to the
                            // cursor, and a dashed line runs from the cursor to the next vertex.
                            // The modulo wraps the last vertex to the first: with 4 vertices and
                            // SelectedPointId 3, j is 0.
                            int i = SelectedPointId;  //Drag first point
                            int j = (SelectedPointId + 1) % SelectedPolygon.Count;

                            using (Pen pen = new Pen(Color.Black))
                            {
                                e.Graphics.DrawLine(pen, SelectedPolygon[i], lastPointCm);

                                pen.DashPattern = new float[] { 2f, 10f };
                                e.Graphics.DrawLine(pen, lastPointCm, SelectedPolygon[j]);
                            }
                        }
                    }

                    // Saving the graphics state lets the coordinate display draw under its own
                    // matrix; Restore then brings back drawMatrix exactly for the move-point
                    // drawing that follows.
                    GraphicsState actualState = e.Graphics.Save();
                    e.Graphics.Transform = givePanelDrawMatrix(false);

                    Basics.drawCoords(e.Graphics);
                    e.Graphics.Restore(actualState);

                    switch (tabFloor.SelectedTabPage.Tag.ToString())
                    {
                        case "Walls":
                            drawMatrix.Translate(Convert.ToSingle(refPointWallsX.EditValue), Convert.ToSingle(refPointWallsY.EditValue));
                            break;
                        case "Joists":
                            drawMatrix.Translate(Convert.ToSingle(refPointJoistsX.EditValue), Convert.ToSingle(refPointJoistsY.EditValue));
                            break;
                        case "Supports":
                            drawMatrix.Translate(Convert.ToSingle(refPointSupportX.EditValue), Convert.ToSingle(refPointSupportY.EditValue));
                            break;
                        case "Slabs":
                            drawMatrix.Translate(Convert.ToSingle(refPointSlabX.EditValue), Convert.ToSingle(refPointSlabY.EditValue));
                            break;
                    }

                    // These run while the Graphics transform is still drawMatrix.
                    DrawWallMovePoints(e.Graphics);
                    DrawJoistMovePoints(e.Graphics);

                    DrawPolygonPoints(e.Graphics);

                    // Identity transform: everything below is drawn in raw panel pixels, which is
                    // the space the selection and drag points are stored in.
                    e.Graphics.Transform = new Matrix();

                    if (!singleFloorPlanCheck.Checked)
                    {
                        // Floor label, 1-based (curFloor 0 shows as floor 1), drawn at pixel
                        // (10,10) in black with alpha 50 out of 255. It is shown only in
                        // multi-floor mode.
                        Font myFont = new Font("Arial", 18);
                        SolidBrush br1 = new SolidBrush(Color.FromArgb(50, Color.Black));

                        string floorText = string.Format(ZALRINIX.Properties.Text_Common.FormatString_Floor_with_number, curFloor + 1);

                        e.Graphics.DrawString(floorText, myFont, br1, 10, 10);

                        br1.Dispose();
                        myFont.Dispose();
                    }

                    if (drawSelectRectangle)
                    {
                        Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                        float xx = 0;
                        float yy = 0;
                        float ww = 0;
                        float hh = 0;

                        // Normalizes the rectangle so width and height are non-negative whichever
                        // way the user dragged. For example, start (100,50) and end (40,80) give x
                        // 40, y 50, width 60, height 30.
                        if (selRectStartPoint.X < selRectEndPoint.X)
                        {
                            xx = selRectStartPoint.X;
                            ww = selRectEndPoint.X - selRectStartPoint.X;
                        }
                        else
                        {
                            xx = selRectEndPoint.X;
                            ww = selRectStartPoint.X - selRectEndPoint.X;
                        }

                        if (selRectStartPoint.Y < selRectEndPoint.Y)
                        {
                            yy = selRectStartPoint.Y;
                            hh = selRectEndPoint.Y - selRectStartPoint.Y;
                        }
                        else
                        {
                            yy = selRectEndPoint.Y;
                            hh = selRectStartPoint.Y - selRectEndPoint.Y;
                        }

                        e.Graphics.DrawRectangle(aPen, xx, yy, ww, hh);
                        aPen.Dispose();
                    }

                    // Drag-line preview for moving a single point. Walls and joists show a
                    // straight line from where the drag started to the cursor.
                    if (drawPointMoveLine)
                    {
                        Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                        switch (tabFloor.SelectedTabPage.Tag.ToString())
                        {
                            case "Walls":
                                e.Graphics.DrawLine(aPen, selRectStartPoint, selRectEndPoint);
                                break;
                            case "Joists":
                                e.Graphics.DrawLine(aPen, selRectStartPoint, selRectEndPoint);
                                break;
                            case "Slabs":
                                if (SelectedPolygon != null)
                                {
                                    // Adding Count before subtracting 1 keeps the modulo operand
                                    // non-negative. With 5 vertices and polyMovePointIndex 0, the
                                    // previous vertex is 4 and the next is 1. The two dashed lines
                                    // show the polygon edges as if the dragged vertex already sat
                                    // at the cursor.
                                    int iSel = SelectedPolygon.Count + polyMovePointIndex - 1; iSel = iSel % SelectedPolygon.Count;
                                    int iSelNext = polyMovePointIndex + 1; iSelNext = iSelNext % SelectedPolygon.Count;
                                    e.Graphics.DrawLine(aPen, CoordsToPanelF(SelectedPolygon[iSel]), selRectEndPoint);
                                    e.Graphics.DrawLine(aPen, selRectEndPoint, CoordsToPanelF(SelectedPolygon[iSelNext]));
                                }
                                break;
                        }
                        aPen.Dispose();
                    }

                    if(drawBuildingMove)
                    {
                        // Both drag ends are turned back into model coordinates. With the grid on,
                        // each end is snapped separately, so the resulting shift is always a whole
                        // number of grid steps.
                        PointF start = BacktrackMouse(selRectStartPoint);
                        PointF end = BacktrackMouse(selRectEndPoint);
                        if (mouseGridActivator.Down)
                        {
                            start = SnapCoordsToGrid(start);
                            end = SnapCoordsToGrid(end);
                        }

                        // One displacement, in model units, applied to every element of the floor.
                        float distX = end.X - start.X;
                        float distY = end.Y - start.Y;

                        for (int i = 0; i < building.floors[curFloor].walls.Count; i++)
                        {
                            PointF p1 = new PointF((float)building.floors[curFloor].walls[i].X1, (float)building.floors[curFloor].walls[i].Y1);
                            PointF p2 = new PointF((float)building.floors[curFloor].walls[i].X2, (float)building.floors[curFloor].walls[i].Y2);

                            p1.X += distX;
                            p1.Y += distY;
                            p2.X += distX;
                            p2.Y += distY;

                            // The shifted endpoints are mapped to pixels by hand because the
                            // Graphics transform is identity at this point.
                            p1 = CoordsToPanelF(p1);
                            p2 = CoordsToPanelF(p2);
                            Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                            e.Graphics.DrawLine(aPen, p1, p2);
                            aPen.Dispose();
                        }

                        for (int i = 0; i < building.floors[curFloor].joists.Count; i++)
                        {
                            PointF p1 = new PointF((float)building.floors[curFloor].joists[i].X1, (float)building.floors[curFloor].joists[i].Y1);
                            PointF p2 = new PointF((float)building.floors[curFloor].joists[i].X2, (float)building.floors[curFloor].joists[i].Y2);

                            p1.X += distX;
                            p1.Y += distY;
                            p2.X += distX;
                            p2.Y += distY;

                            p1 = CoordsToPanelF(p1);
                            p2 = CoordsToPanelF(p2);
                            Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                            e.Graphics.DrawLine(aPen, p1, p2);
                            aPen.Dispose();
                        }

                        for (int i = 0; i < building.floors[curFloor].supports.Count; i++)
                        {
                            PointF p1 = new PointF((float)building.floors[curFloor].supports[i].X, (float)building.floors[curFloor].supports[i].Y);

                            p1.X += distX;
                            p1.Y += distY;

                            p1 = CoordsToPanelF(p1);
                            Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                            // A support is previewed as an 8×8 pixel square centered on its
                            // shifted position, so its size on screen does not change with zoom.
                            e.Graphics.DrawRectangle(aPen, 
                                p1.X - 4,
                                p1.Y - 4,
                                8,
                                8);
                            aPen.Dispose();
                        }
                    }

                    // Same preview as the whole-building move, limited to the selected elements of
                    // the active tab. The ids in Selected*Ids are used directly as indexes into
                    // the current floor's lists.
                    if (drawSelectionMove)
                    {
                        PointF start = BacktrackMouse(selRectStartPoint);
                        PointF end = BacktrackMouse(selRectEndPoint);
                        if (mouseGridActivator.Down)
                        {
                            start = SnapCoordsToGrid(start);
                            end = SnapCoordsToGrid(end);
                        }

                        float distX = end.X - start.X;
                        float distY = end.Y - start.Y;

                        // Only the tab that is shown previews its selection, even if other lists
                        // still hold selected ids.
                        if (tabFloor.SelectedTabPage.Tag.ToString() == "Walls")
                            foreach (int i in SelectedWallIds)
                            {
                                PointF p1 = new PointF((float)building.floors[curFloor].walls[i].X1, (float)building.floors[curFloor].walls[i].Y1);
                                PointF p2 = new PointF((float)building.floors[curFloor].walls[i].X2, (float)building.floors[curFloor].walls[i].Y2);

                                p1.X += distX;
                                p1.Y += distY;
                                p2.X += distX;
                                p2.Y += distY;

                                p1 = CoordsToPanelF(p1);
                                p2 = CoordsToPanelF(p2);
                                Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                                e.Graphics.DrawLine(aPen, p1, p2);
                                aPen.Dispose();
                            }
                        if (tabFloor.SelectedTabPage.Tag.ToString() == "Joists")
                            foreach (int i in SelectedJoistIds)
                            {
                                PointF p1 = new PointF((float)building.floors[curFloor].joists[i].X1, (float)building.floors[curFloor].joists[i].Y1);
                                PointF p2 = new PointF((float)building.floors[curFloor].joists[i].X2, (float)building.floors[curFloor].joists[i].Y2);

                                p1.X += distX;
                                p1.Y += distY;
                                p2.X += distX;
                                p2.Y += distY;

                                p1 = CoordsToPanelF(p1);
                                p2 = CoordsToPanelF(p2);
                                Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                                e.Graphics.DrawLine(aPen, p1, p2);
                                aPen.Dispose();
                            }
                        if (tabFloor.SelectedTabPage.Tag.ToString() == "Supports")
                            foreach (int i in SelectedSupportIds)
                            {
                                PointF p1 = new PointF((float)building.floors[curFloor].supports[i].X, (float)building.floors[curFloor].supports[i].Y);

                                p1.X += distX;
                                p1.Y += distY;

                                p1 = CoordsToPanelF(p1);
                                Pen aPen = new Pen(Color.Black) { DashStyle = DashStyle.DashDotDot };
                                e.Graphics.DrawRectangle(aPen,
                                    p1.X - 4,
                                    p1.Y - 4,
                                    8,
                                    8);
                                aPen.Dispose();
                            }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any change to a reference-point field just triggers a repaint; the paint handler reads
        /// the field values itself.
        /// </summary>
        private void refPointChanged(object sender, EventArgs e)
        {
            panelDraw.Invalidate();
        }

        /// <summary>
        /// Maps a mouse position in panel pixels to model coordinates by inverting the current draw
        /// matrix. Zoom or offset changes take effect on the next call because the matrix is
        /// rebuilt each time.
        /// </summary>
        private PointF BacktrackMouse(MouseEventArgs e)
        {
            Matrix backtrack = givePanelDrawMatrix();
            backtrack.Invert();
            PointF[] points = new PointF[] { new PointF(e.X, e.Y) };
            backtrack.TransformPoints(points);
            return points[0];
        }


        /// <summary>
        /// Same inverse mapping for a stored panel point, such as a selection corner.
        /// </summary>
        private PointF BacktrackMouse(PointF point)
        {
            Matrix backtrack = givePanelDrawMatrix();
            backtrack.Invert();
            PointF[] points = new PointF[] { point };
            backtrack.TransformPoints(points);
            return points[0];
        }



        /// <summary>
        /// The model point is truncated to whole units before transforming, so 12.9 becomes 12. Use
        /// CoordsToPanelF where sub-unit accuracy matters.
        /// </summary>
        private Point CoordsToPanel(PointF p)
        {
            Matrix translate = givePanelDrawMatrix();
            Point[] points = new Point[] { new Point((int)p.X, (int)p.Y) };
            translate.TransformPoints(points);
            return points[0];
        }

        /// <summary>
        /// Maps a model point to panel pixels with the current draw matrix, keeping the fractions.
        /// </summary>
        private PointF CoordsToPanelF(PointF p)
        {
            Matrix translate = givePanelDrawMatrix();
            PointF[] points = new PointF[] { p };
            translate.TransformPoints(points);
            return points[0];
        }

        /// <summary>
        /// Rounds each coordinate to the nearest multiple of gridSize, then to one decimal to trim
        /// float noise. For example, gridSize 25 and x 37 give 37/25 = 1.48, which rounds to 1, so
        /// x becomes 25. Math.Round rounds halves to even, so x 12.5 becomes 0 and not 25. A
        /// gridSize of 0 returns the point unchanged, which also avoids dividing by zero.
        /// </summary>
        private PointF SnapCoordsToGrid(PointF p)
        {
            if (gridSize != 0)
            {
                //Round( Round(posX/GirdSize) * GridSize, 1)
                float x = (float)Math.Round(Math.Round(p.X / gridSize) * gridSize, 1);
                float y = (float)Math.Round(Math.Round(p.Y / gridSize) * gridSize, 1);

                return new PointF(x, y);
            }
            else
                return p;
        }

        /// <summary>
        /// Snaps end so that, seen from start, it lies on a multiple of mouseSnapAngle degrees and,
        /// if snapAngleLength is set, at a multiple of that length. It works on model coordinates.
        /// </summary>
        private PointF SnapCoordsToAngle(PointF start, PointF end)
        {
            double alpha = 0;
            double radius = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));

            // Acos gives 0..π, so the sign of the y difference picks the half-plane and puts alpha
            // in 0..2π. A zero-length vector would divide by a radius of 0, so it gets angle 0
            // instead.
            if (start.Y != end.Y || start.X != end.X)   //special case for 0 length vectors
            {
                if (end.Y - start.Y >= 0) //upper
                    alpha = Math.Acos((end.X - start.X) / radius);
                else    //lower
                    alpha = 2 * Math.PI - Math.Acos((end.X - start.X) / radius);
            }
            else
                alpha = 0;

            // Worked example: start (0,0), end (10,1), snap angle 45°. The radius is about 10.05
            // and alpha is about 0.0997 rad; 0.0997/0.785 rounds to 0, so alpha becomes 0.
            if (mouseSnapAngle != 0)
            {
                //round alpha to mouseSnapAngle deg
                alpha = Math.Round(alpha / (mouseSnapAngle * Math.PI / 180)) * (mouseSnapAngle * Math.PI / 180);
            }

            //////////// Create radius vector with fixed radius length

            radius = Math.Abs((end.X - start.X) * Math.Cos(alpha) + (end.Y - start.Y) * Math.Sin(alpha));

            // The new radius is the projection of the raw vector onto the snapped direction, so
            // the point lands where the cursor is closest along that ray. In the example the
            // radius becomes |10·1 + 1·0| = 10. With snapAngleLength 4, 10/4 = 2.5 rounds to even
            // 2, giving 8.
            if (snapAngleLength != 0)
            {
                radius = Math.Round(radius / snapAngleLength) * snapAngleLength;
            }

            // The offsets are rounded to one decimal before they are added to start; in the
            // example the result is (10,0), or (8,0) with the length snap.
            float X = start.X + (float)Math.Round(Math.Cos(alpha) * radius, 1);
            float Y = start.Y + (float)Math.Round(Math.Sin(alpha) * radius, 1);

            return new PointF(X, Y);
        }

        /// <summary>
        /// Tries to catch a point of the current floor's background layer near mousePos. It returns
        /// false when there is no layer, when the radius field gives no usable number, or when
        /// neither catch option is ticked. nearPoint is written only when it returns true.
        /// </summary>
        bool SnapMouseToDXF(Point mousePos, ref PointF nearPoint)
        {
            if (backLayer[curFloor] == null)
                return false;

            bool bConvOK = true;
            double d1 = 0.0;

            try
            {
                // A radius value that cannot be converted throws, and the catch below treats that
                // the same as NaN: no snapping.
                d1 = Convert.ToDouble(barEditDXF_Radius.EditValue);
                if (double.IsNaN(d1))
                    bConvOK = false;
            }
            catch (Exception)
            {
                bConvOK = false;
            }

            BackgroundLayer.CatchType catchType = BackgroundLayer.CatchType.none;
            // The two check boxes combine as flags, so both end points and center points can be
            // caught at the same time.
            if (barCheckDXF_CatchEnd.Checked) catchType |= BackgroundLayer.CatchType.lineEnd;
            if (barCheckDXF_CatchCenter.Checked) catchType |= BackgroundLayer.CatchType.lineCenter;

            if (bConvOK && catchType != BackgroundLayer.CatchType.none)
            {
                PointF p1 = PointF.Empty;
                if (backLayer[curFloor].CatchPoint(mousePos, d1, catchType, ref p1))
                {
                    nearPoint = p1;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Zooms around the cursor. The model point under the mouse is taken before and after the
        /// zoom change, and paintOffset is shifted by the difference so that point stays under the
        /// mouse.
        /// </summary>
        private void panelDraw_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                PointF prev = BacktrackMouse(e);

                // Each wheel event changes zoom by a factor of 1.1 no matter how large Delta is; a
                // Delta of 0 leaves zoom alone, so dX and dY come out as 0.
                if (e.Delta > 0)
                {
                    zoom *= 1.1f;
                }
                else if (e.Delta < 0)
                {
                    zoom /= 1.1f;
                }

                // .. and this should probably be done anyway when zoom is changed
                panelDraw.Invalidate();

                // post differs from prev only because of the new zoom, since paintOffset has not
                // changed yet.
                PointF post = BacktrackMouse(e);

                float dX = post.X - prev.X;
                float dY = post.Y - prev.Y;

                paintOffset.X += dX;
                paintOffset.Y += dY;
                panelDraw.Invalidate();
            }
            catch(Exception)
            { }
        }

        /// <summary>
        /// Keeps the last 13 typed characters and compares them, ignoring case, with fixed key
        /// sequences; the longest sequence is 13 characters. Escape is handled after those checks.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                userinput += e.KeyChar.ToString();
                if (userinput.Length > 13)
                    userinput = userinput.Substring(userinput.Length - 13);

                //easteregg (valentine)
                if (userinput.ToUpper().Contains("ICHWILLROSA"))
                {
                    // The buffer is cleared after a match so the same sequence does not fire again
                    // on the next key.
                    userinput = "";
                    // Style is set to Skin together with SkinName for the chosen skin to apply to
                    // the default look and feel.
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Valentine";
                }

                //easteregg (xmas)
                if (userinput.ToUpper().Contains("HOHOHOHO"))
                {
                    userinput = "";
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Xmas 2008 Blue";
                }

                //easteregg (halloween)
                if (userinput.ToUpper().Contains("TRICKORTREAT"))
                {
                    userinput = "";
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Pumpkin";
                }

                //easteregg (darkside)
                if (userinput.ToUpper().Contains("IAMYOURFATHER"))
                {
                    userinput = "";
                    defaultLookAndFeel.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    defaultLookAndFeel.LookAndFeel.SkinName = "Dark Side";
                }

                //Sinnlosform anzeigen
                if (userinput.ToUpper().Contains("NARTROF"))
                {
                    userinput = "";
                    // The plausibility check depends on the mode: the single-floor check when the
                    // single-floor option is ticked, otherwise the multi-floor check. Its message
                    // text comes back through s.
                    if (singleFloorPlanCheck.Checked)
                    {
                        string s = "";
                        switch (building.SingleFPMode_isPlausible(ref s))
                        {
                            // Only CheckPassed, or MinorFlaw confirmed with Yes, goes on to the
                            // dialog. Every other result shows s and returns.
                            case Building.PlausibilityState.CheckPassed:
                                break;
                            case Building.PlausibilityState.NoCalc:
                                XtraMessageBox.Show(s, "Kein Nachweis notwendig!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            case Building.PlausibilityState.MinorFlaw:
                                if (DialogResult.Yes != XtraMessageBox.Show(s + "\nMöchten Sie dennoch fortfahren?", "Daten korrekt?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    return;
                                break;
                            case Building.PlausibilityState.SevereFlaw:
                                XtraMessageBox.Show(s, "Nachweis nicht möglich!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            case Building.PlausibilityState.CriticalFlaw:
                                XtraMessageBox.Show(s, "Kritischer Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            default:
                                XtraMessageBox.Show(s, "Kritischer Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                        }
                    }
                    else
                    {
                        string s = "";
                        switch (building.MultiFPMode_isPlausible(ref s))
                        {
                            case Building.PlausibilityState.NoCalc:
                                XtraMessageBox.Show(s, "Kein Nachweis notwendig!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            case Building.PlausibilityState.MinorFlaw:
                                if (DialogResult.Yes != XtraMessageBox.Show(s + "\nMöchten Sie dennoch fortfahren?", "Daten korrekt?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    return;
                                break;
                            case Building.PlausibilityState.SevereFlaw:
                                XtraMessageBox.Show(s, "Nachweis nicht möglich!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            case Building.PlausibilityState.CriticalFlaw:
                                XtraMessageBox.Show(s, "Kritischer Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            default:
                                XtraMessageBox.Show(s, "Kritischer Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            case Building.PlausibilityState.CheckPassed:
                                break;
                        }
                    }
                    // Shown modally with norm.Description and disposed once closed.
                    SinnlosForm sf = new SinnlosForm(norm.Description);
                    sf.ShowDialog();
                    sf.Dispose();
                }

                // Escape while the panel has focus. In select mode it clears the active tab's
                // selection. In draw mode it cancels the wall or joist being placed, or clears the
                // slab focus, and also drops the latest undo entry.
                if (panelDraw.Focused && e.KeyChar == 27)  // Escape
                {
                    if (mouseMarkActivator.Down)
                    {
                        switch (tabFloor.SelectedTabPage.Tag.ToString())
                        {
                            case "Walls":
                                wallTree.Selection.Clear();
                                break;
                            case "Joists":
                                joistTree.Selection.Clear();
                                break;
                            case "Supports":
                                supportData.Selection.Clear();
                                break;
                            case "Slabs":
                                slabData.FocusedNode = null;
                                break;
                        }
                    }
                    else if (mouseDrawActivator.Down)
                    {
                        switch (tabFloor.SelectedTabPage.Tag.ToString())
                        {
                            case "Walls":
                                addingWall = false;
                                // Restores the cursor clip to orgClip, so the cursor can leave the
                                // area it was held to while drawing.
                                Cursor.Clip = orgClip;
                                panelDraw.Invalidate();

                                RemoveLastUndo();

                                break;
                            case "Joists":
                                addingJoist = false;
                                Cursor.Clip = orgClip;
                                panelDraw.Invalidate();

                                RemoveLastUndo();
                                break;
                            case "Slabs":
                                slabData.FocusedNode = null;
                                panelDraw.Invalidate();

                                RemoveLastUndo();
                                break;
                        }
                    }
                }

                //Esc Key
                else if (e.KeyChar == 27)
                {
                    if (mouseDrawActivator.Down)
                    {
                        switch (tabFloor.SelectedTabPage.Tag.ToString())
                        {
                            case "Walls":
                                addingWall = false;
                                Cursor.Clip = orgClip;
                                panelDraw.Invalidate();
                                break;
                            case "Joists":
                                addingJoist = false;
                                Cursor.Clip = orgClip;
                                panelDraw.Invalidate();
                                break;
                            case "Slabs":
                                slabData.FocusedNode = null;
                                panelDraw.Invalidate();
                                break;
                        }
                    }
                    else if (mouseMarkActivator.Down)
                    {
                        switch (tabFloor.SelectedTabPage.Tag.ToString())
                        {
                            case "Walls":
                                wallTree.Selection.Clear();
                                break;
                            case "Joists":
                                joistTree.Selection.Clear();
                                break;
                            case "Supports":
                                supportData.Selection.Clear();
                                break;
                            case "Slabs":
                                slabData.FocusedNode = null;
                                break;
                        }
                    }
                }
            }
            catch(Exception)
            {}
        }
    }
}
