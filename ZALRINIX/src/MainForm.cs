using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    // Enthält u.a. alle Zeichenoperationen für die Gitter, Wände, Decken,...

    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Builds the expected result path as outdir, a backslash, the optional date prefix, the
        /// input's file name without extension, " -- " and the current norm's Description plus
        /// ".pdf", and reports whether a file exists there. Any exception, for example a null norm,
        /// yields false rather than an error.
        /// </summary>
        public bool ResultExists(string outdir, string filename, bool disableDate)
        {
            try
            {
                // The prefix is the local date as year_month_day followed by a dash, with month
                // and day zero-padded to two digits (month 3 gives "03"); with disableDate the
                // name starts directly with the input's base name.
                string datestr = System.DateTime.Now.Year + "_" + System.DateTime.Now.Month.ToString("00") + "_" + System.DateTime.Now.Day.ToString("00") + "-";
                if (disableDate) datestr = "";

                // Example: outdir "C:\out", filename "house.dat", no date and Description "X" give
                // "C:\out\house -- X.pdf".
                string path = string.Format("{0}\\{1}{2} -- {3}.pdf", outdir, datestr, Path.GetFileNameWithoutExtension(filename), norm.Description);

                if (File.Exists(path))
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads only the norm description from a saved file, without loading the rest. The stream
        /// is opened read-only, and exceptions such as a missing file reach the caller.
        /// </summary>
        public string batchGetNormName(string filename)
        {
            string normdesc = "";

            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {

                // Encoding.Unicode (UTF-16) must match the encoding the file's strings were
                // written with, or ReadString returns garbled text.
                BinaryReader r = new BinaryReader(fs, Encoding.Unicode);
                // The leading Int32 is read only to advance past it; its value is discarded. The
                // next field is a length-prefixed string.
                r.ReadInt32();
                normdesc = r.ReadString();
            }

            return normdesc;
        }

        /// <summary>
        /// Compares desc with the short Type.Name of each registered norm type, not with the
        /// dictionary key. It creates a fresh instance through the type's parameterless
        /// constructor. The first match in enumeration order wins, and null means no type has that
        /// name.
        /// </summary>
        public Norm batchGetNorm(string desc)
        {
            foreach (KeyValuePair<string, System.Type> keyvalue in normTypes)
            {
                if (keyvalue.Value.Name == desc)
                {
                    return (Norm)Activator.CreateInstance(keyvalue.Value);
                }
            }
            return null;
        }

        /// <summary>
        /// Starts the current norm's debug mode for the current building. Any failure, including a
        /// null norm, is shown in a message box instead of ending the application.
        /// </summary>
        private void menuDebugItemNormDebugMode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.norm.StartDebugMode(this.building);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Processes the one file in Global.singleBatchPath: load, optional skip, calculate, save.
        /// Results go into the input file's own folder. Every path, including exceptions, ends by
        /// closing the form.
        /// </summary>
        public void SingleBatchMode()
        {
            try
            {
                string normStringName = "";
                // batchLoad fills normStringName by reference, but the value is not used further
                // here. A failed load closes the form before any calculation.
                if (!batchLoad(Global.singleBatchPath, ref normStringName))
                {
                    Close();
                    return;
                }

                // Because && short-circuits, ResultExists runs only when skipping is enabled. An
                // existing PDF then ends the run without recalculating.
                if (Global.singleBatchSkipExisting && ResultExists(Path.GetDirectoryName(Global.singleBatchPath), Global.singleBatchPath, Global.singleBatchNoDate))
                {
                    Close();
                    return;
                }

                // Saving happens only on BatchCalcState.Ok. Any other state falls through to Close
                // and writes no output.
                if (batchCalc(Path.GetDirectoryName(Global.singleBatchPath), Global.singleBatchPath, Global.singleBatchNoDate) == BatchCalcState.Ok)
                {
                    batchSave(Path.GetDirectoryName(Global.singleBatchPath), Global.singleBatchPath, Global.singleBatchNoDate);
                }
                Close();
            }
            catch (Exception)
            {
                Close();
            }
        }

        private void panelDraw_Resize(object sender, EventArgs e)
        {
            try
            {
                // The back layer may not exist yet when the panel is resized during start-up, so
                // the paint options are only passed on once it does. The offset holds the border,
                // as givePanelDrawMatrix adds both.
                if (backLayer != null && backLayer[curFloor] != null)
                {
                    backLayer[curFloor]
                        .SetPaintOptions(zoom, new PointF(paintOffset.X + xBorder, paintOffset.Y + yBorder), panelDraw.Size);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// These accessors only store the drawing switches. Setting one does not repaint anything,
        /// so a repaint such as updatePanel is needed before the change becomes visible.
        /// </summary>
        public bool OptionDrawFloor
        {
            get { return optionDrawFloor; }
            set { optionDrawFloor = value; }
        }

        public bool OptionDrawWallPoint
        {
            get { return optionDrawWallPoint; }
            set { optionDrawWallPoint = value; }
        }

        public bool OptionDrawOpeningPoint
        {
            get { return optionDrawOpeningPoint; }
            set { optionDrawOpeningPoint = value; }
        }

        public bool OptionDrawEdgePolyPoint
        {
            get { return optionDrawEdgePolyPoint; }
            set { optionDrawEdgePolyPoint = value; }
        }

        public bool OptionDrawWallAxis
        {
            get { return optionDrawWallAxis; }
            set { optionDrawWallAxis = value; }
        }

        public bool OptionDrawJoistPoint
        {
            get { return optionDrawJoistPoint; }
            set { optionDrawJoistPoint = value; }
        }

        public bool OptionDrawJoistAxis
        {
            get { return optionDrawJoistAxis; }
            set { optionDrawJoistAxis = value; }
        }

        /// <summary>
        /// Invalidate marks the whole panel dirty and Refresh then repaints it synchronously, so
        /// the new picture is on screen before this method returns.
        /// </summary>
        public void updatePanel()
        {
            this.panelDraw.Invalidate();
            this.panelDraw.Refresh();
        }

        /// <summary>
        /// Mono's Refresh invalidates only the form's direct children, so the drawing panel, nested
        /// in the split container, is repainted here too (Windows repaints every descendant).
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.panelDraw.Refresh();
        }

        // gibt die Basis-Matrix zur?qck, die alle Transformationen für die Bilderzeugung enth?lt
        private Matrix givePanelDrawMatrix(bool zoomed = true)
        {
            // The matrix starts with a Y flip so that model Y grows upward. Matrix.Translate
            // prepends by default, so a point is first shifted by minus the panel height and then
            // flipped, giving y' = height - y. This puts the model origin at the panel's
            // bottom-left corner.
            Matrix m = new Matrix(1f, 0f, 0f, -1f, 0f, 0f);
            m.Translate(0f, (float)-this.panelDraw.Size.Height);
            if (zoomed)
            {
                // With prepending, a model point is shifted by paintOffset, then by the border,
                // then scaled by zoom, and only then flipped. Border and offset therefore count in
                // model units and grow with zoom. Example: zoom 2, border 10 and offset 5 map
                // model x 0 to screen x (0 + 5 + 10) * 2 = 30.
                m.Scale(this.zoom, this.zoom);
                m.Translate(this.xBorder, this.yBorder);
                m.Translate(this.paintOffset.X, this.paintOffset.Y);
            }
            else
            {
                // Without zoom, only the border is applied, with no scaling and no panning.
                m.Translate(this.xBorder, this.yBorder);
            }
            return m;
        }

        // zeichnet das Gitter im Hintergrund
        private void drawGrid(Graphics g)
        {
            // Draws only the lines inside the visible area. It passes the panel's top-left corner
            // and its Right/Bottom point through BacktrackMouse to get the range to cover. Lines
            // then lie on multiples of gridSize within that range.
            try
            {
                PointF topLeft = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                PointF bottomRight = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, this.panelDraw.Right, this.panelDraw.Bottom, 0x0));
                // Y grows upward here, so subtracting (10, -10) moves topLeft left and up, and
                // adding it moves bottomRight right and down. Together they widen the range by 10
                // units on every side.
                topLeft = PointF.Subtract(topLeft, new SizeF(10f, -10f));
                bottomRight = PointF.Add(bottomRight, new SizeF(10f, -10f));

                // Each count is the span divided by gridSize, truncated, plus one. Example: a
                // width of 95 with gridSize 10 gives 9 + 1 = 10 vertical lines.
                int horCount = ((int)((bottomRight.X - topLeft.X) / this.gridSize)) + 1;
                int verCount = ((int)((topLeft.Y - bottomRight.Y) / this.gridSize)) + 1;

                Pen gridPen = new Pen(Color.Gainsboro);
                // draw vertical lines
                for (int i = 0; i < horCount; i++)
                {
                    // The first line snaps to the nearest multiple with Math.Round, so it may sit
                    // slightly outside the range. Example: topLeft.X 23 and gridSize 10 give lines
                    // at 20, 30, 40 and so on.
                    float x = (float)((Math.Round((double)(topLeft.X / this.gridSize)) * this.gridSize) + (i * this.gridSize));
                    // Lines left of x 0 are skipped, and each vertical line stops at y 0 through
                    // Math.Max. This keeps the grid within non-negative coordinates.
                    if (x >= 0f)
                        g.DrawLine(gridPen, x, topLeft.Y, x, Math.Max(0f, bottomRight.Y));
                }

                // draw horontal lines
                for (int i = 0; i < verCount; i++)
                {
                    // Horizontal lines step downward from the top, which is why i * gridSize is
                    // subtracted here.
                    float y = (float)((Math.Round((double)(topLeft.Y / this.gridSize)) * this.gridSize) - (i * this.gridSize));
                    if (y >= 0f)
                        g.DrawLine(gridPen, Math.Max(0f, topLeft.X), y, bottomRight.X, y);
                }

                gridPen.Dispose();
            }
            catch (Exception)
            {
            }
        }

        //Geometriepunkte für Wand verschieben zeichnen
        private void DrawWallMovePoints(Graphics g)
        {
            try
            {
                // All three conditions must hold. SelectedWallIds[0] indexes the floor's walls
                // list and is read only when exactly one tree node is selected. A missing tab Tag
                // throws, and the empty catch swallows it.
                if (this.mouseMarkActivator.Down && tabFloor.SelectedTabPage.Tag.ToString() == "Walls" && wallTree.Selection.Count == 1)
                {
                    float size = 4;
                    double x = building.floors[curFloor].walls[SelectedWallIds[0]].X1;
                    double y = building.floors[curFloor].walls[SelectedWallIds[0]].Y1;

                    // Each end point gets its own Save/Restore pair. The second marker is
                    // therefore translated from the original transform, not from the first point.
                    // The square spans plus or minus size around the point, so it is centred on
                    // it.
                    GraphicsState s = g.Save();
                    Matrix m = g.Transform.Clone();
                    m.Translate((float)x, (float)y);
                    g.Transform = m;

                    Pen pen = new Pen(Color.Red);

                    // Doubling the default pen width of 1 gives a 2-unit outline.
                    pen.Width *= 2;
                    g.DrawRectangle(pen, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);

                    s = g.Save();
                    m = g.Transform.Clone();
                    x = building.floors[curFloor].walls[SelectedWallIds[0]].X2;
                    y = building.floors[curFloor].walls[SelectedWallIds[0]].Y2;
                    m.Translate((float)x, (float)y);
                    g.Transform = m;

                    g.DrawRectangle(pen, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);

                    pen.Dispose();
                }
            } catch( Exception )
            {}

        }

        //Geometriepunkte für Sparren verschieben zeichnen
        private void DrawJoistMovePoints(Graphics g)
        {
            try
            {
                // The joist markers work like the wall markers, but apply on the Joists tab and
                // use SelectedJoistIds[0] as the index into the floor's joists.
                if (this.mouseMarkActivator.Down && tabFloor.SelectedTabPage.Tag.ToString() == "Joists" && joistTree.Selection.Count == 1)
                {
                    float size = 4;
                    double x = building.floors[curFloor].joists[SelectedJoistIds[0]].X1;
                    double y = building.floors[curFloor].joists[SelectedJoistIds[0]].Y1;

                    GraphicsState s = g.Save();
                    Matrix m = g.Transform.Clone();
                    m.Translate((float)x, (float)y);
                    g.Transform = m;

                    Pen pen = new Pen(Color.Red);
                    pen.Width *= 2;
                    g.DrawRectangle(pen, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);

                    s = g.Save();
                    m = g.Transform.Clone();
                    x = building.floors[curFloor].joists[SelectedJoistIds[0]].X2;
                    y = building.floors[curFloor].joists[SelectedJoistIds[0]].Y2;
                    m.Translate((float)x, (float)y);
                    g.Transform = m;

                    g.DrawRectangle(pen, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);

                    pen.Dispose();
                }
            }
            catch (Exception)
            { }

        }

        //alle Punkte für Wände zeichnen
        private void DrawWallPoints(Graphics g)
        {
            try
            {
                // Each wall end gets a filled dark red square of side 2 * size = 6. A new brush is
                // made and disposed for every wall. An exception stops the remaining walls
                // silently.
                float size = 3;                    
                foreach (Wall w in building.floors[curFloor].walls)
                {
                    Brush b = new SolidBrush(Color.DarkRed);

                    GraphicsState s = g.Save();
                    Matrix m = g.Transform.Clone();
                    m.Translate((float)w.X1, (float)w.Y1);
                    g.Transform = m;

                    g.FillRectangle(b, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);

                    s = g.Save();
                    m = g.Transform.Clone();
                    m.Translate((float)w.X2, (float)w.Y2);
                    g.Transform = m;

                    g.FillRectangle(b, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);
                    
                    b.Dispose();
                }
            }
            catch (Exception)
            { }

        }

        // alle Punkte für Sparren zeichnen
        private void DrawJoistPoints(Graphics g)
        {
            try
            {
                float size = 3;
                // The joist end points are marked exactly like the wall ends, with the same 6-unit
                // dark red squares for every joist on the current floor.
                foreach (Joist j in building.floors[curFloor].joists)
                {
                    Brush b = new SolidBrush(Color.DarkRed);

                    GraphicsState s = g.Save();
                    Matrix m = g.Transform.Clone();
                    m.Translate((float)j.X1, (float)j.Y1);
                    g.Transform = m;

                    g.FillRectangle(b, -size, -size, 2 * size, 2 * size);
                    g.Restore(s);

                    s = g.Save();
                    m = g.Transform.Clone();
                    m.Translate((float)j.X2, (float)j.Y2);
                    g.Transform = m;

                    g.FillRectangle(b, -size, -size, 2 * size, 2 * size);
                    g.Restore(s);

                    b.Dispose();
                }
            }
            catch (Exception)
            { }

        }

        // alle Punkte für Aussparungen zeichnen
        private void DrawOpeningPoints(Graphics g)
        {
            try
            {
                float size = 5;
                // Each vertex of every opening polygon in the current floor's slab gets a dark
                // gray square of side 10. Each Polygon is enumerated as a sequence of PointF.
                foreach (Polygon opening in building.floors[curFloor].slab.openings)
                {
                    foreach (PointF p in opening)
                    {
                        Brush b = new SolidBrush(Color.DarkGray);

                        GraphicsState s = g.Save();
                        Matrix m = g.Transform.Clone();
                        m.Translate(p.X, p.Y);
                        g.Transform = m;

                        g.FillRectangle(b, -size, -size, 2 * size, 2 * size);

                        g.Restore(s);
                        b.Dispose();
                    }
                }
            }
            catch (Exception)
            { }

        }

        // alle Punkte des Randpolygons zeichnen
        private void DrawEdgePolyPoints(Graphics g)
        {
            try
            {
                float size = 5;
                // Each vertex of the slab's edge polygon gets the same dark gray 10-unit square as
                // the opening vertices.
                foreach (PointF p in building.floors[curFloor].slab.edgePolygon)
                {
                    Brush b = new SolidBrush(Color.DarkGray);

                    GraphicsState s = g.Save();
                    Matrix m = g.Transform.Clone();
                    m.Translate(p.X, p.Y);
                    g.Transform = m;

                    g.FillRectangle(b, -size, -size, 2 * size, 2 * size);

                    g.Restore(s);
                    b.Dispose();
                }
            }
            catch (Exception)
            { }

        }

        // einen Plan für die Wände zeichnen
        private void DrawWallAxis(Graphics g)
        {
            try
            {
                // A single dotted black pen is shared by all walls. Each wall is drawn as a
                // straight line from (X1, Y1) to (X2, Y2), with coordinates narrowed from double
                // to float.
                Pen p = new Pen(Color.Black);
                p.DashStyle = DashStyle.Dot;
                foreach (Wall w in building.floors[curFloor].walls)
                {
                    PointF p0 = new PointF((float)w.X1, (float)w.Y1);
                    PointF p1 = new PointF((float)w.X2, (float)w.Y2);

                    g.DrawLine(p, p0, p1);
                }
                p.Dispose();
            }
            catch (Exception)
            { }
        }

        //Einen Plan für die Sparren zeichnen
        private void DrawJoistAxis(Graphics g)
        {
            try
            {
                // The joists are drawn the same way as the wall axes, one dotted line per joist
                // from its first to its second end point.
                Pen p = new Pen(Color.Black);
                p.DashStyle = DashStyle.Dot;              
                foreach (Joist j in building.floors[curFloor].joists)
                {
                    PointF p0 = new PointF((float)j.X1, (float)j.Y1);
                    PointF p1 = new PointF((float)j.X2, (float)j.Y2);

                    g.DrawLine(p, p0, p1);
                }

                p.Dispose();
            }
            catch (Exception)
            { }
        }

        // alle Polygonpunkte für die aktuelle Decke zeichnen
        private void DrawPolygonPoints(Graphics g)
        {
            // There is no try block here, unlike the other drawing methods, so exceptions such as
            // a missing tab Tag reach the caller.
            if (mouseMarkActivator.Down && tabFloor.SelectedTabPage.Tag.ToString() == "Slabs")
            {
                if (SelectedPolygon != null)
                {
                    float size = 5;
                    foreach (PointF p in SelectedPolygon)
                    {
                        GraphicsState s = g.Save();
                        Matrix m = g.Transform.Clone();
                        m.Translate(p.X, p.Y);
                        g.Transform = m;

                        // PointF equality compares X and Y exactly as floats. Any vertex with the
                        // same coordinates as SelectedPoint is filled; every other vertex gets a
                        // red outline.
                        if (this.SelectedPoint == p)
                        {
                            Brush b = new SolidBrush(Color.Red);
                            g.FillRectangle(b, -size, -size, 2 * size, 2 * size);
                            b.Dispose();
                        }
                        else
                        {
                            Pen pen = new Pen(Color.Red);
                            pen.Width *= 2;
                            g.DrawRectangle(pen, -size, -size, 2 * size, 2 * size);
                            pen.Dispose();
                        }

                        g.Restore(s);
                    }
                }
            }
        }

        // rotiert ein Bild um einen bestimmte Winkel
        private Bitmap RotateImage(Bitmap image, double angle)
        {
            // The four image corners are rotated about the image centre, and their bounding
            // rectangle gives the output size. The bounds fit only if PointMath.RotatePoints turns
            // the corners the same way Matrix.RotateAt does, which takes degrees.
            PointF[] points = new PointF[] {
                new PointF(0, 0),
                new PointF(image.Width, 0),
                new PointF(0, image.Height),
                new PointF(image.Width, image.Height) };
            PointMath.RotatePoints(points, new PointF(image.Width / 2f, image.Height / 2f), angle);

            Rectangle r = PointMath.GetBounds(points);

            // A new Bitmap starts fully transparent, so the areas outside the rotated image stay
            // empty.
            Bitmap rotated = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                Matrix m = new Matrix();
                m.RotateAt((float)angle, new PointF(image.Width / 2f, image.Height / 2f));
                // MatrixOrder.Append applies this shift after the rotation, in output space.
                // Example: a 100-by-50 image turned 90 degrees spans x 25..75 and y -25..75.
                // Shifting by (-25, +25) places it in a 50-by-100 bitmap starting at 0,0.
                m.Translate(-r.Left, -r.Top, System.Drawing.Drawing2D.MatrixOrder.Append);
                g.Transform = m;

                g.DrawImage(image, 0, 0);
            }

            return rotated;
        }
    }
}
