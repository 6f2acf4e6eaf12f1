/*
 * Shows one floor of a prepared building with the mesh generated for it, and lets the user pick a
 * floor, zoom, pan and flag small slab or roof elements. Selecting a floor in the combo box loads
 * it, raises the stored slab extents and calls bestFit to derive zoom and paintOffset. Each paint
 * builds one world-to-pixel matrix from zoom, scale, paintOffset and the panel's scroll position,
 * then draws the grid and the floor in world units with Y pointing up. The zoom buttons, the mouse
 * wheel and left-button dragging change zoom, paintOffset or the scroll position and invalidate
 * the panel, so all drawing happens in panelDraw_Paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using OpenTK;
using DevExpress.XtraEditors;
using NLog;
using OpenTK.Input;
using System.Linq;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class MeshPaintForm : XtraForm
    {
        public MeshPaintForm(PrepareMesh._floor floor, GenerateMesh gm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Any exception during setup is swallowed; if no floor gets selected, floor stays null
            // and panelDraw_Paint returns without drawing.
            try
            {
                this.gm = gm;

                // Items are the 1-based labels "1" to "N", so SelectedIndex is the 0-based floor
                // index.
                comboBoxEditFloor.Properties.Items.Clear();
                for (int i = 0; i < gm.build.floors.Count; i++)
                {
                    comboBoxEditFloor.Properties.Items.Add((i + 1).ToString());
                }

                // The designer does not wire MouseWheel, so it is hooked here; the panel gets
                // wheel input once it has focus, which panelDraw_MouseClick provides.
                panelDraw.MouseWheel += this.panelDraw_MouseWheel;
                // Selecting index 0 raises comboBoxEditFloor_SelectedIndexChanged, which loads the
                // first floor and fits the view, so gm and the items must be set before this line.
                comboBoxEditFloor.SelectedIndex = 0;
            }
            catch (Exception)
            { }

        }

        #region vars
        /// <summary>
        /// World-space spacing between grid lines, in the same units as the floor coordinates.
        /// </summary>
        private float gridSize = 10.0f;
        /// <summary>
        /// Fixed base factor; pixels per world unit are always zoom * scale, which is why bestFit
        /// divides by it.
        /// </summary>
        private float scale = 0.5f;
        /// <summary>
        /// Largest slab X and Y seen so far, starting at 0; read by bestFit and
        /// givePanelDrawMatrix.
        /// </summary>
        private double maxX = 0;
        private double maxY = 0;
        private float zoom = 1;
        /// <summary>
        /// Passed to givePanelDrawMatrix by panelDraw_Paint; when false, the paint handler applies
        /// the zoom scale itself after saving the graphics state.
        /// </summary>
        private bool zoomed;
        /// <summary>
        /// Pixel shift of the drawing inside the panel, set by bestFit to centre it and by
        /// dragging.
        /// </summary>
        PointF paintOffset = new PointF() { };
        int floorNr = -1;
        private PrepareMesh._floor floor = null;
        GenerateMesh gm = null;
        /// <summary>
        /// Zoom steps multiply or divide by zoomFactor; the limits are checked before each step, so
        /// zoom can end up to one factor beyond them.
        /// </summary>
        private const float minZoom = 0.02f;
        private const float maxZoom = 2000f;
        private const float zoomFactor = 1.5f;
        /// <summary>
        /// True between a left MouseDown and MouseUp; lastPosition holds the last pixel position
        /// handled during the drag.
        /// </summary>
        bool moveBuilding;
        PointF lastPosition;

        #endregion

        #region control methods
        /// <summary>
        /// Picks the largest uniform zoom at which the maxX by maxY extent fits the panel, and
        /// centres the drawing on the axis with spare room. Example: a panel of 871x661 leaves
        /// 800x600; with maxX 400 and maxY 200, sx is 2, sy is 3, s is 2, zoom becomes 4, and the Y
        /// offset is ceil(300 - 200) = 100.
        /// </summary>
        private void bestFit()
        {
            try
            {
                // fit drawing to panel
                var ps = (SizeF)panelDraw.Size;

                // A fixed 71 by 61 pixel reserve is kept free around the drawing.
                var stupid = SizeF.Subtract(ps, new SizeF(71, 61));
                // If maxX or maxY is still 0, float division yields positive infinity rather than
                // throwing, so the other axis decides the fit.
                float sx = stupid.Width / (float)maxX;
                float sy = stupid.Height / (float)maxY;
                float s = Math.Min(sx, sy);
                // Dividing by scale makes zoom * scale, the factor givePanelDrawMatrix applies,
                // equal to s.
                s /= scale;
                zoom = s;

                // The axis with the smaller ratio fills the panel exactly and its offset is 0; the
                // other axis gets half its leftover space as offset.
                if (sx > sy)
                {
                    paintOffset = new PointF((float)Math.Ceiling(stupid.Width / 2 - zoom * scale * (float)maxX / 2), 0);
                }
                else
                {
                    paintOffset = new PointF(0, (float)Math.Ceiling(stupid.Height / 2 - zoom * scale * (float)maxY / 2));
                }

                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds the world-to-pixel transform. Matrix.Translate and Scale prepend by default, so a
        /// point is first scaled (if zoomed), then shifted by paintOffset, the scroll position and
        /// the 25/45 margins, moved by the height H, and finally mirrored in Y. This gives x = s*px
        /// + offX + scrollX + 25 and y = H - 45 - offY + scrollY - s*py. Example: H 600, s 2, no
        /// offset or scroll, world (10, 20) lands at pixel (45, 515).
        /// </summary>
        private Matrix givePanelDrawMatrix(bool zoomed)
        {
            Matrix m1 = new Matrix(1, 0, 0, -1, 0, 0);
            // H is the larger of the panel height and the scaled drawing height plus margin, so a
            // drawing taller than the panel is anchored to the scrollable area.
            m1.Translate(0.0f, -1 * (float)Math.Max(panelDraw.Size.Height, maxY * zoom * scale + 60 + paintOffset.Y));
            m1.Translate(25, 45);
            // AutoScrollPosition is negative once scrolled; Y is negated before the mirror so
            // scrolling down moves the drawing up.
            m1.Translate(panelDraw.AutoScrollPosition.X, -1 * panelDraw.AutoScrollPosition.Y);
            m1.Translate(paintOffset.X, paintOffset.Y);
            if (zoomed)
            {
                m1.Scale(zoom * scale, zoom * scale);
            }
            return m1;
        }

        /// <summary>
        /// Maps a panel pixel back to world coordinates by inverting the zoomed transform, using
        /// the current zoom, offset and scroll position.
        /// </summary>
        private PointF BacktrackMouse(System.Windows.Forms.MouseEventArgs e)
        {
            Matrix m1 = givePanelDrawMatrix(true);

            m1.Invert();
            var points = new[] { new PointF(e.X, e.Y) };
            m1.TransformPoints(points);

            return points[0];
        }

        private PointF BacktrackMouse(PointF point)
        {
            Matrix m1 = givePanelDrawMatrix(true);

            m1.Invert();
            var points = new[] { point };
            m1.TransformPoints(points);

            return points[0];
        }

        /// <summary>
        /// World to pixel; the input is truncated to whole units before transforming, and the
        /// integer TransformPoints overload rounds the result, whereas CoordsToPanelF keeps
        /// fractions.
        /// </summary>
        private Point CoordsToPanel(PointF p)
        {
            var m1 = givePanelDrawMatrix(true);

            var points = new[] { new Point((int)p.X, (int)p.Y) };
            m1.TransformPoints(points);
            return points[0];
        }
        private PointF CoordsToPanelF(PointF p)
        {
            var m1 = givePanelDrawMatrix(true);

            var points = new[] { p };
            m1.TransformPoints(points);
            return points[0];
        }

        /// <summary>
        /// Draws grid lines every gridSize world units over the visible area, only where X and Y
        /// are non-negative. It must run with the world-space transform active because it draws in
        /// world units.
        /// </summary>
        private void drawGrid(Graphics g)
        {
            // Panel corners mapped to world space; with Y mirrored, p0 holds the smallest X and
            // largest Y and p1 the opposite corner.
            var p0 = BacktrackMouse(new System.Windows.Forms.MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            var p1 = BacktrackMouse(new System.Windows.Forms.MouseEventArgs(MouseButtons.None, 0, panelDraw.Right, panelDraw.Bottom, 0));
            // Both corners are pushed one grid cell outward so lines at the edges are not cut
            // short.
            p0 = PointF.Subtract(p0, new SizeF(10, -10));
            p1 = PointF.Add(p1, new SizeF(10, -10));

            // Line counts across the visible width and height, plus one to cover the last partial
            // cell.
            int stepX = (int)((p1.X - p0.X) / gridSize) + 1;
            int stepY = (int)((p0.Y - p1.Y) / gridSize) + 1;

            Pen pen = new Pen(Color.Gainsboro);
            for (int i = 0; i < stepX; i++)
            {
                // The start is p0.X rounded to a multiple of gridSize; e.g. p0.X of -23 gives -20,
                // -10, 0, 10 and onward, and the check below skips the negatives.
                float x = (float)(Math.Round(p0.X / gridSize) * gridSize + i * gridSize);
                if (x >= 0)
                    g.DrawLine(pen, x, p0.Y, x, Math.Max(0, p1.Y));
            }

            for (int i = 0; i < stepY; i++)
            {
                // Y steps downward from the rounded top edge; each horizontal line starts no
                // further left than X 0.
                float y = (float)(Math.Round(p0.Y / gridSize) * gridSize - i * gridSize);
                if (y >= 0)
                    g.DrawLine(pen, Math.Max(0, p0.X), y, p1.X, y);
            }

            pen.Dispose();
        }
        #endregion

        #region drawing methods
        /// <summary>
        /// Draws the floor's structure and the mesh elements on that floor in world units, so pen
        /// widths and the 10-unit vertex squares scale with zoom. Walls and joists are open
        /// polylines, while holes and the slab are closed back to their first point.
        /// </summary>
        private void DrawFloor(Graphics g)
        {
            if (floor == null)
            {
                return;
            }

            // Walls below index nrwalls use pen1 and the rest pen7; supports below nrsupports use
            // pen5 and the rest pen6; the dotted pen10 outlines holes, the slab and mesh elements.
            Pen pen1 = new Pen(Color.LightSeaGreen); pen1.Width = 15;
            Pen pen2 = new Pen(Color.LightCoral); pen2.Width = 10;
            Pen pen3 = new Pen(Color.Orange); pen3.Width = 15;
            Pen pen10 = new Pen(Color.Black); pen10.DashStyle = DashStyle.Dot; pen10.Width = 2;
            Pen pen4 = new Pen(Color.Red); pen4.Width = 5;
            Pen pen5 = new Pen(Color.Blue); pen5.Width = 7;
            Pen pen6 = new Pen(Color.LightYellow); pen6.Width = 7;
            Pen pen7 = new Pen(Color.Yellow); pen7.Width = 15;
            Pen pen8 = new Pen(Color.Pink); pen8.Width = 15;

            foreach (PrepareMesh._wall wall in floor.walls)
            {
                if (floor.walls.IndexOf(wall) < floor.nrwalls)
                {
                    for (int j = 0; j < wall.poly.Count - 1; j++)
                    {
                        g.DrawLine(pen1, wall.poly[j], wall.poly[j + 1]);
                    }
                }
                else
                {
                    for (int j = 0; j < wall.poly.Count - 1; j++)
                    {
                        g.DrawLine(pen7, wall.poly[j], wall.poly[j + 1]);
                    }
                }

            }

            foreach (PrepareMesh._joist joist in floor.joists)
            {
                for (int j = 0; j < joist.poly.Count - 1; j++)
                {
                    g.DrawLine(pen2, joist.poly[j], joist.poly[j + 1]);
                }
            }

            foreach (PrepareMesh._hole hole in floor.holes)
            {
                for (int j = 0; j < hole.poly.Count - 1; j++)
                {
                    g.DrawLine(pen10, hole.poly[j], hole.poly[j + 1]);
                }
                // Closing segment from the last vertex back to the first.
                g.DrawLine(pen10, hole.poly[hole.poly.Count - 1], hole.poly[0]);
            }

            for (int j = 0; j < floor.slab.poly.Count - 1; j++)
            {
                g.DrawLine(pen10, floor.slab.poly[j], floor.slab.poly[j + 1]);
            }
            // The slab needs at least one vertex: an empty poly makes this index -1 and throws,
            // which panelDraw_Paint catches, so nothing after this point is drawn.
            g.DrawLine(pen10, floor.slab.poly[floor.slab.poly.Count - 1], floor.slab.poly[0]);
            for (int j = 0; j < floor.slab.poly.Count; j++)
            {
                // Each 10 by 10 square is offset by half its size, so it is centred on the vertex.
                g.DrawRectangle(pen4, floor.slab.poly[j].X - 5, floor.slab.poly[j].Y - 5, 10, 10);
            }

            foreach (PrepareMesh._wall wall in floor.walls)
            {
                for (int j = 0; j < wall.poly.Count; j++)
                {
                    g.DrawRectangle(pen4, wall.poly[j].X - 5, wall.poly[j].Y - 5, 10, 10);
                }
            }

            foreach (PrepareMesh._joist joist in floor.joists)
            {
                for (int j = 0; j < joist.poly.Count; j++)
                {
                    g.DrawRectangle(pen4, joist.poly[j].X - 5, joist.poly[j].Y - 5, 10, 10);
                }
            }

            foreach (PrepareMesh._hole hole in floor.holes)
            {
                for (int j = 0; j < hole.poly.Count; j++)
                {
                    g.DrawRectangle(pen4, hole.poly[j].X - 5, hole.poly[j].Y - 5, 10, 10);
                }
            }

            foreach (PrepareMesh._support support in floor.supports)
            {
                if (floor.supports.IndexOf(support) < floor.nrsupports)
                {
                    g.DrawRectangle(pen5, support.point.X - 5, support.point.Y - 5, 10, 10);
                }
                else
                {
                    g.DrawRectangle(pen6, support.point.X - 5, support.point.Y - 5, 10, 10);
                }
            }

            foreach (PrepareMesh._simplewall simplewall in floor.simplewalls)
            {
                g.DrawRectangle(pen3, simplewall.point.X - 5, simplewall.point.Y - 5, 10, 10);
            }

            // Elements are matched against the floor's own floornr, not the combo box index.
            foreach (GenerateMesh.Element element in gm.elementList)
            {
                if (element.floorNr == floor.floornr)
                {
                    if (element.eleType != GenerateMesh.ElementType.Line)
                    {
                        // Only surface elements get an outline; Line elements are skipped.
                        g.DrawLines(pen10, element.points(gm.nodeList).ToArray());
                    }

                    // The threshold is read from the spin editor on every paint.
                    double area = (double)spinEditMinArea.Value;

                    // With error drawing on, slab and roof quads and triangles whose area is below
                    // the threshold get a marker; each ring repeats its first node to close it
                    // before Area is taken.
                    if (checkEditDrawError.Checked == true)
                    {
                        if (element.partOf == GenerateMesh.PartOf.Slab || element.partOf == GenerateMesh.PartOf.Roof)
                        {
                            if (element.eleType == GenerateMesh.ElementType.Quad)
                            {
                                var poly = new Polygon() { new PointF((float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y),
                                                           new PointF((float)gm.nodeList[element.newNode2].x, (float)gm.nodeList[element.newNode2].y),
                                                           new PointF((float)gm.nodeList[element.newNode3].x, (float)gm.nodeList[element.newNode3].y),
                                                           new PointF((float)gm.nodeList[element.newNode4].x, (float)gm.nodeList[element.newNode4].y), new PointF((float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y) };
                                                               
                                // The absolute value is compared, so a negative Area result counts
                                // by its magnitude.
                                if (Math.Abs(poly.Area()) < area)
                                {
                                    // The 25 by 25 ellipse has its bounding-box corner on the
                                    // first node, so on screen it sits above and to the right of
                                    // that node.
                                    g.DrawEllipse(pen8, (float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y, 25, 25);
                                }
                            }
                            else if (element.eleType == GenerateMesh.ElementType.Triangle)
                            {
                                var poly = new Polygon() { new PointF((float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y),
                                                           new PointF((float)gm.nodeList[element.newNode2].x, (float)gm.nodeList[element.newNode2].y),
                                                           new PointF((float)gm.nodeList[element.newNode3].x, (float)gm.nodeList[element.newNode3].y), new PointF((float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y) };

                                if (Math.Abs(poly.Area()) < area)
                                {
                                    g.DrawEllipse(pen8, (float)gm.nodeList[element.newNode1].x, (float)gm.nodeList[element.newNode1].y, 25, 25);
                                }
                            }
                        }
                    }
                }
            }

            pen1.Dispose();
            pen2.Dispose();
            pen10.Dispose();
            pen4.Dispose();
            pen5.Dispose();
            pen7.Dispose();
            pen6.Dispose();
            pen3.Dispose();
            pen8.Dispose();
        }
        #endregion

        #region events
        /// <summary>
        /// Returns early until a floor is selected. All exceptions are swallowed, so a failure
        /// mid-draw leaves a partly drawn panel with no message.
        /// </summary>
        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (floor == null)
                {
                    return;
                }

                double maxx = 0;
                double maxy = 0;
                // For a single floor plan the extent always comes from floor 0; otherwise it comes
                // from the selected floor.
                if (gm.build.SingleFloorPlan)
                {
                    maxx = gm.build.floors[0].maxX;
                    maxy = gm.build.floors[0].maxY;
                }
                else
                {
                    maxx = gm.build.floors[floorNr].maxX;
                    maxy = gm.build.floors[floorNr].maxY;
                }
                // The scroll size follows the scaled drawing plus margin and offset, so scrollbars
                // appear once zoom makes the drawing larger than the panel; e.g. maxx 400, zoom 4
                // and offset 0 give a width of 845 pixels.
                panelDraw.AutoScrollMinSize = new Size((int)(maxx * zoom * scale + 45 + paintOffset.X), (int)(maxy * zoom * scale + 45 + paintOffset.Y));
                // set translation matrix
                var m = givePanelDrawMatrix(zoomed);
                e.Graphics.Transform = m;
                // The state is saved while only the pixel-space transform is active, so Restore
                // below drops the world scale again.
                var end = e.Graphics.Save();

                //scale to world space
                m.Scale(zoom * scale, zoom * scale);
                // With the scale prepended, the transform now equals givePanelDrawMatrix(true),
                // the one BacktrackMouse inverts, so drawGrid's bounds match what is drawn.
                e.Graphics.Transform = m;

                drawGrid(e.Graphics);
                this.DrawFloor(e.Graphics);
                e.Graphics.Restore(end);
            }
            catch (Exception)
            {
            }
        }

        private void MeshPaintForm_Resize(object sender, EventArgs e)
        {
            // Refits the drawing to the new panel size, replacing any zoom or pan the user set.
            bestFit();
            panelDraw.Invalidate();
        }
        private void comboBoxEditFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is chosen; that case is ignored.
                if (comboBoxEditFloor.SelectedIndex > -1)
                {
                    floorNr = comboBoxEditFloor.SelectedIndex;
                    // The same index serves gm.pm.preparedBuilding.floors here and, as floorNr,
                    // gm.build.floors, so both lists must line up.
                    floor = gm.pm.preparedBuilding.floors[comboBoxEditFloor.SelectedIndex];

                    // maxX and maxY are only increased, so after switching floors they hold the
                    // largest slab extent of all floors viewed so far, and they never drop below
                    // 0.
                    foreach (PointF p in floor.slab.poly)
                    {
                        if (p.X > maxX)
                        {
                            maxX = p.X;
                        }
                        if (p.Y > maxY)
                        {
                            maxY = p.Y;
                        }
                    }
                    bestFit();
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        /// <summary>
        /// A non-positive Delta, including 0, zooms out; PerformClick reuses the button handlers
        /// and their limits.
        /// </summary>
        private void panelDraw_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                simpleButtonZoomIn.PerformClick();
            }
            else
            {
                simpleButtonZoomOut.PerformClick();
            }
        }

        private void simpleButtonZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Zoom scales about the drawing's anchor and leaves paintOffset unchanged; e.g.
                // zoom 1900 passes the check and becomes 2850.
                if (zoom < maxZoom)
                {
                    zoom *= zoomFactor;
                }
                panelDraw.Invalidate();
            }
            catch (Exception)
            { }
        }

        private void simpleButtonZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // E.g. zoom 0.025 becomes about 0.0167, below minZoom, after which further steps
                // out are refused.
                if (zoom > minZoom)
                {
                    zoom /= zoomFactor;
                }
                panelDraw.Invalidate();
            }
            catch (Exception)
            { }
        }

        private void simpleButtonResetZoom_Click(object sender, EventArgs e)
        {
            bestFit();
        }

        private void panelDraw_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Gives the panel focus so it receives MouseWheel events.
            panelDraw.Select();
        }

        private void panelDraw_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A drag pans by changing paintOffset while the scaled drawing fits inside the
                // panel with margin, and by scrolling once it does not.
                if (moveBuilding == true)
                {
                    float dX = e.X - lastPosition.X;
                    // dY is reversed because world Y points up while pixel Y points down.
                    float dY = lastPosition.Y - e.Y;

                    double maxx = gm.build.floors[floorNr].maxX;
                    double maxy = gm.build.floors[floorNr].maxY;

                    double posx = maxx * zoom * scale;
                    double posy = maxy * zoom * scale;

                    if (posx < panelDraw.ClientSize.Width - 45)
                    {
                        paintOffset.X = paintOffset.X + dX;
                        // Clamps paintOffset.X to 0 through width - posx - 45, keeping a 45-pixel
                        // right margin. Example: width 500 and posx 300 allow 0 to 155; offset 150
                        // dragged by 20 reaches 170 and is cut back to 155.
                        if (panelDraw.ClientSize.Width - (int)posx - paintOffset.X < 45)
                        {
                            paintOffset.X = panelDraw.ClientSize.Width - (int)posx - 45;
                        }
                        if (paintOffset.X < 0)
                        {
                            paintOffset.X = 0;
                        }
                    }
                    else
                    {
                        // AutoScrollPosition reads back negative but is set with positive values,
                        // hence the negation; the net effect is new scroll X = old scroll X - dX,
                        // so the content follows the mouse.
                        Point pp = panelDraw.AutoScrollPosition;
                        pp.X += (int)dX;
                        panelDraw.AutoScrollPosition = new Point(-pp.X, -pp.Y);
                    }


                    // Same scheme vertically, with a 65-pixel margin instead of 45.
                    if (posy < panelDraw.ClientSize.Height - 65)
                    {
                        paintOffset.Y = paintOffset.Y + dY;
                        if (panelDraw.ClientSize.Height - (int)posy - paintOffset.Y < 65)
                        {
                            paintOffset.Y = panelDraw.ClientSize.Height - (int)posy - 65;
                        }
                        if (paintOffset.Y < 0)
                        {
                            paintOffset.Y = 0;
                        }
                    }
                    else
                    {
                        Point pp = panelDraw.AutoScrollPosition;
                        // Subtracting dY and negating gives new scroll Y = old scroll Y + dY, so
                        // dragging upward scrolls down and the content moves up with the mouse.
                        pp.Y -= (int)dY;
                        panelDraw.AutoScrollPosition = new Point(-pp.X, -pp.Y);
                    }

                    // Each move is measured from the previous event, not from the MouseDown point.
                    lastPosition.X = e.X; lastPosition.Y = e.Y;
                    panelDraw.Invalidate();
                }
            }
            catch (Exception)
            {

            }
        }

        private void panelDraw_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a drag; lastPosition is seeded so the first move
                // measures from the press point.
                moveBuilding = true;
                lastPosition.X = e.X; lastPosition.Y = e.Y;
            }
        }

        private void panelDraw_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                moveBuilding = false;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// DrawFloor reads the check box while painting, so a repaint is all that is needed.
        /// </summary>
        private void checkEditDrawError_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                panelDraw.Invalidate();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// A repaint makes DrawFloor pick up the new area threshold.
        /// </summary>
        private void spinEditMinArea_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                panelDraw.Invalidate();
            }
            catch (Exception)
            { }
        }
    }
}
