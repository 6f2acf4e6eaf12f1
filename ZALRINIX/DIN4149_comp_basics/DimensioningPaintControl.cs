/*
 * Draws a colour-coded contour plot of dimensioning results for one floor slab or one wall, with a
 * vertical colour legend beside it. Init stores the prepared building, mesh and evidence results
 * and builds the legend gradient. InitFloor or InitWall then picks one result set, scans it for
 * the value range, fits the view, sets initOk and invalidates both panels. The Paint handlers read
 * that shared state: panelDraw maps model coordinates through givePanelDrawMatrix and fills each
 * element with a colour from getColor, while panelScale draws the gradient and nine labels from
 * min to max. The context menu renders the whole control into a bitmap for a file or the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZALRINIX.Properties;

using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// This UserControl handles the dimensioning results of the floors and walls
    /// </summary>
    public partial class DimensioningPaintControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// max and min globals coords, float since mapped onto a panel
        /// zoom and zoomed are paint helpers, zoom is fit to panel
        /// paintoffset is also a helper
        /// floornr and wallnr are stored to basically be able to repeat paintings
        /// same goes for the load case and the dimensioning direction
        /// since we store the vectors for min max, it's easy to call the paint events directly
        /// </summary>
        private double maxX = 0, maxY = 0;
        /// <summary>
        /// Grid spacing in model units; drawGrid rounds its first line to a multiple of this value
        /// and steps by it.
        /// </summary>
        private float gridSize = 10f;
        /// <summary>
        /// Multiplies zoom; bestFit divides its fit by scale, so zoom*scale is the pixels per model
        /// unit and any change to scale is cancelled by the next fit.
        /// </summary>
        private float scale = 0.5f;
        /// <summary>
        /// Tells givePanelDrawMatrix whether to include the zoom*scale factor; the mapping helpers
        /// always ask for it, while panelDraw_Paint passes this flag and then prepends the factor
        /// itself.
        /// </summary>
        private Boolean zoomed = false;
        /// <summary>
        /// Set by bestFit so that zoom*scale equals the smaller of the width and height fit ratios.
        /// </summary>
        private float zoom = 1f;
        /// <summary>
        /// Pixel shift set by bestFit that centres the drawing along the axis with room to spare;
        /// after a fit only one of X and Y is nonzero.
        /// </summary>
        private PointF paintOffset = new PointF();
        /// <summary>
        /// Selection kept between calls so paints can repeat it. A wallNr of -1 makes
        /// panelDraw_Paint draw the floor and any other value draws the wall. The indices must be
        /// valid positions in pm and me when InitFloor or InitWall runs.
        /// </summary>
        private int floorNr = -1, loadcaseNr = -1, wallNr = -1, dimensioningDirection = -1, dimensioningType = -1;
        /// <summary>
        /// Legend gradient; Init replaces its colour and position arrays with 271 stops, and
        /// drawScale assigns it to the brush.
        /// </summary>
        private ColorBlend cb = new ColorBlend(270);
        /// <summary>
        /// Mirrors both the element colours in getColor and the gradient direction in drawScale, so
        /// min keeps the same colour in the plot and in the legend.
        /// </summary>
        private bool reverse = true;
        /// <summary>
        /// DrawWall fills wall elements only while this is true.
        /// </summary>
        private bool linear = true;
        private const int startAngle = 0;
        private const int endAngle = 270;
        /// <summary>
        /// Seeded with opposite infinities so the first value seen by Math.Min and Math.Max
        /// replaces both; InitFloor and InitWall reset them before each scan.
        /// </summary>
        private double min = Double.PositiveInfinity, max = Double.NegativeInfinity;
        private System.Collections.Generic.List<Color> color = new System.Collections.Generic.List<Color>();
        private System.Random r = new Random(DateTime.Now.Millisecond);
        private DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();

        //calculating results
        private PrepareMesh._floor floor;
        private PrepareMesh._wall wall;
        /// <summary>
        /// Mesh whose elementList is indexed by a result's eleNumber and whose nodeList supplies
        /// each element's corner points.
        /// </summary>
        private GenerateMesh gm;
        private MeshResults mr;
        private PrepareMesh pm;
        /// <summary>
        /// Evidence holding maxDimensioningResults and linearDimensioningResults, indexed by load
        /// case, then floor, then wall.
        /// </summary>
        private DIN4149_1053_EvidenceBase me;
        /// <summary>
        /// Result sets chosen by InitFloor and InitWall and read by the draw and colour methods.
        /// </summary>
        private DIN4149_1053_EvidenceBase.FloorDimensioningResults fdr;
        private DIN4149_1053_EvidenceBase.WallDimensioningResults wdr;

        /// <summary>
        /// Set once InitFloor or InitWall has a result set and a range; both Paint handlers return
        /// early until then.
        /// </summary>
        private bool initOk = false;

        /// <summary>
        /// Public constructor. Initializes the components and applies the global scaling
        /// </summary>
        public DimensioningPaintControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        ~DimensioningPaintControl()
        {
        }

        /// <summary>
        /// Setting Linear does not invalidate the panels, so a change appears at the next repaint.
        /// </summary>
        public Boolean Linear
        {
            get
            {
                return linear;
            }
            set
            {
                linear = value;
            }
        }

        /// <summary>
        /// Translation of the cloud coord system over the panel version https://de.wikipedia.org/wiki/Abbildungsmatrix
        /// </summary>
        /// <param name="zoomed"></param>
        /// <returns></returns>
        private Matrix givePanelDrawMatrix(Boolean zoomed)
        {
            // Starts with a Y flip so model Y grows upward. Matrix.Translate and Scale prepend by
            // default, so each later step acts on model points before the flip.
            Matrix m = new Matrix(1, 0, 0, -1, 0, 0);
            // The origin moves to the bottom edge T, the larger of the panel height and the scaled
            // model height plus 60 and the offset. The next step lifts it 45 pixels and shifts it
            // 50 right, so with T 400 and no scroll or offset, model point (0,0) lands at pixel
            // (50,355).
            m.Translate(0, -1f * (float)Math.Max(panelDraw.Size.Height, (maxY * zoom * scale) + 60 + paintOffset.Y));
            m.Translate(50, 45);
            // Adds the panel's scroll position; Y is negated because this step is applied before
            // the flip.
            m.Translate(panelDraw.AutoScrollPosition.X, -1 * panelDraw.AutoScrollPosition.Y);
            m.Translate(paintOffset.X, paintOffset.Y);
            // Being prepended, the scale applies to model points first, so the offsets above stay
            // in pixels.
            if (zoomed)
            {
                m.Scale(zoom * scale, zoom * scale);
            }
            return m;
        }

        /// <summary>
        /// Translates the mouse position to cloud coords
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private PointF BacktrackMouse(MouseEventArgs e)
        {
            // Inverting the fully scaled matrix turns a panel pixel back into model coordinates;
            // CoordsToPanel and CoordsToPanelF go the other way.
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = new PointF[] { new PointF(e.X, e.Y) };
            m.TransformPoints(p);
            return p[0];
        }

        private PointF BacktrackMouse(PointF point)
        {
            Matrix m = givePanelDrawMatrix(true);
            m.Invert();
            PointF[] p = new PointF[] { point };
            m.TransformPoints(p);
            return p[0];
        }

        private Point CoordsToPanel(PointF p)
        {
            Matrix m = givePanelDrawMatrix(true);
            // The model point is truncated to integers before mapping, so fractional model
            // coordinates are lost; CoordsToPanelF keeps them.
            Point[] pos = new Point[] { new Point((int)p.X, (int)p.Y) };
            m.TransformPoints(pos);
            return pos[0];
        }

        private PointF CoordsToPanelF(PointF p)
        {
            Matrix m = givePanelDrawMatrix(true);
            PointF[] pos = new PointF[] { p };
            m.TransformPoints(pos);
            return pos[0];
        }

        /// <summary>
        /// Draws a grid on the panel for better visual cues on measures
        /// First gets the upper left and lower right corner as point coordinates
        /// then finds the first square that can be drawn and draws it from bottom left corner up
        /// then draws it from top right corner down
        /// </summary>
        /// <param name="g">Graphics object to draw on</param>
        private void drawGrid(Graphics g)
        {
            //get left and right corner of drawing area to generate grid
            //0,0 is lower left
            PointF lowerLeft = BacktrackMouse(new MouseEventArgs(new MouseButtons(), 0, 0, 0, 0));
            // Panel pixel (0,0) is the top-left corner, which maps to the smallest model X but the
            // largest model Y. So lowerLeft carries the higher Y, and the buffer raises its Y and
            // lowers upperRight's Y by 10 each.
            PointF upperRight = BacktrackMouse(new MouseEventArgs(new MouseButtons(), 0, panelDraw.Right, panelDraw.Bottom, 0));
            //add some buffer for better orientation
            lowerLeft = PointF.Subtract(lowerLeft, new SizeF(10, -10));
            upperRight = PointF.Add(upperRight, new SizeF(10, -10));

            //calculate how many lines we need
            int mx = (int)((upperRight.X - lowerLeft.X) / gridSize) + 1, ny = (int)((lowerLeft.Y - upperRight.Y) / gridSize) + 1;
            Pen pen = new Pen(Color.Gainsboro);

            //draw from 0,0 up                
            for (int x = 0; x < mx; x++)
            {
                // Rounding snaps the first line onto the grid: lowerLeft.X of -23 with gridSize 10
                // gives -20, then -10, 0, 10 and so on. Lines at negative positions are skipped,
                // so the grid starts at the model axes.
                float zz = (float)(Math.Round(lowerLeft.X / gridSize) * gridSize + x * gridSize);
                if (zz >= 0)
                {
                    // Vertical lines stop at model Y 0 when the view reaches below it.
                    g.DrawLine(pen, zz, lowerLeft.Y, zz, Math.Max(0, upperRight.Y));
                }
            }
            for (int y = 0; y < ny; y++)
            {
                // Horizontal lines step downward from the rounded higher Y; for example, 57 rounds
                // to 60, then 50, 40 and so on.
                float zz = (float)(Math.Round(lowerLeft.Y / gridSize) * gridSize - y * gridSize);
                if (zz >= 0)
                {
                    // Horizontal lines begin at model X 0 when the view starts left of it.
                    g.DrawLine(pen, Math.Max(0, lowerLeft.X), zz, upperRight.X, zz);
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws the scale for the panel. Scaling is between min and max
        /// </summary>
        /// <param name="g">Graphics object to draw on</param>
        private void drawScale(Graphics g)
        {
            try
            {
                Font f = new Font("Arial", 12);
                // The height of the min label sets a half-label margin at the top and bottom, so
                // the bar ends and the ticks line up with label centres.
                SizeF size = g.MeasureString(min.ToString("f2"), f);

                LinearGradientBrush lgb = null;
                // With reverse, the gradient runs bottom to top, which puts position 0 (the colour
                // of angle 270) at the bottom beside min. getColor also gives min that colour in
                // this case, and the other branch mirrors both.
                if (!reverse) lgb = new LinearGradientBrush(new Point(0, (int)(size.Height / 2)), new Point(0, (int)(panelScale.Height - size.Height / 2)), Color.White, Color.White);
                else lgb = new LinearGradientBrush(new Point(0, (int)(panelScale.Height - size.Height / 2)), new Point(0, (int)(size.Height / 2)), Color.White, Color.White);
                lgb.InterpolationColors = cb;
                g.FillRectangle(lgb, 0, size.Height / 2, 25, panelScale.Height - size.Height - 1);

                // Worked example: a panel height of 420 and a label height of 20 give RE 50, and
                // min 0 with max 8 gives D 1. Labels 8 down to 1 then sit 50 pixels apart from the
                // top, and 0 sits at 400.
                float RE = (panelScale.Height - size.Height) / 8;
                double D = (max - min) / 8;

                g.DrawString((max).ToString("f2"), f, Brushes.Black, new PointF(40, 0));
                g.DrawString((max - 1 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 1 * RE));
                g.DrawString((max - 2 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 2 * RE));
                g.DrawString((max - 3 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 3 * RE));
                // The min label is pinned to the bottom edge, and the fifth step is drawn as the
                // exact midpoint centred at half height instead of as max - 4*D.
                g.DrawString((min).ToString("f2"), f, Brushes.Black, new PointF(40, panelScale.Height - size.Height));
                g.DrawString(((max - min) / 2 + min).ToString("f2"), f, Brushes.Black, new PointF(40, panelScale.Height / 2 - 0.5f * size.Height));
                g.DrawString((max - 5 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 5 * RE));
                g.DrawString((max - 6 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 6 * RE));
                g.DrawString((max - 7 * D).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + 7 * RE));

                // Each tick sits half a label height below its label's top, at the label's
                // vertical centre; the last two ticks mark min and the midpoint.
                g.DrawLine(Pens.Black, 25, size.Height / 2, 35, size.Height / 2);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 1 * RE, 35, size.Height / 2 + 1 * RE);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 2 * RE, 35, size.Height / 2 + 2 * RE);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 3 * RE, 35, size.Height / 2 + 3 * RE);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 5 * RE, 35, size.Height / 2 + 5 * RE);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 6 * RE, 35, size.Height / 2 + 6 * RE);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 7 * RE, 35, size.Height / 2 + 7 * RE);
                g.DrawLine(Pens.Black, 25, panelScale.Height - 1 - size.Height / 2, 35, panelScale.Height - 1 - size.Height / 2);
                g.DrawLine(Pens.Black, 25, panelScale.Height / 2, 35, panelScale.Height / 2);

                f.Dispose();
                lgb.Dispose();
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        /// <summary>
        /// Converts an angle to a color
        /// https://stackoverflow.com/a/6089045
        /// </summary>
        /// <param name="angle">Angle ranging from 0 to 360</param>
        /// <returns>Color of the angle</returns>
        private Color Angle2Color(int angle)// from 0 to 360° 
        {
            // HSV to RGB conversion with saturation U 1 and value V 0.8; because U is 1, v is 0,
            // so each colour has at most two nonzero channels.
            double U = 1, V = 0.8;
            //using S=1
            int i = angle / 60;
            double f = (angle / 60.0) - i;
            // factorial part of h 

            double v = V * (1 - U);
            double q = V * (1 - U * f);
            double t = V * (1 - U * (1 - f));

            double R = 0, G = 0, B = 0;
            switch (i)
            {
                case 0: R = V; G = t; B = v; break;
                case 1: R = q; G = V; B = v; break;
                case 2: R = v; G = V; B = t; break;
                case 3: R = v; G = q; B = V; break;
                case 4: R = t; G = v; B = V; break;
                case 5: R = V; G = v; B = q; break;
                // Case 6 covers 360 to 419 and repeats the sector 0 formula, so 360 gives the same
                // (204, 0, 0) as 0; from 420 up no case matches and the result is black.
                case 6: R = V; G = t; B = v; break;
            }
            // Channels are truncated, so 0.8 becomes 204.
            return Color.FromArgb((int)(R * 255), (int)(G * 255), (int)(B * 255));
        }


        /// <summary>
        /// Initializes the scaling of the panell and scale based on the calculations done
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="gm"></param>
        /// <param name="mr"></param>
        /// <param name="me"></param>
        public void Init(PrepareMesh pm, GenerateMesh gm, MeshResults mr, DIN4149_1053_EvidenceBase me)
        {
            try
            {
                // Must run before InitFloor or InitWall, which read pm and me. Without it they
                // throw into their own catch and do not set initOk, so nothing is painted.
                this.pm = pm;
                this.gm = gm;
                this.mr = mr;
                this.me = me;
                // 271 stops give one per whole angle from 0 to 270. Stop i sits at i/270 with the
                // colour of angle 270-i, so position 0 holds the angle 270 colour and position 1
                // the angle 0 colour, with the first and last positions at 0 and 1 as ColorBlend
                // requires.
                cb.Colors = new Color[271];
                cb.Positions = new float[271];

                for (int i = 0; i <= 270; i++)
                {
                    cb.Colors[i] = Angle2Color(270 - i);
                    cb.Positions[i] = 0 + i / 270f;
                }
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        /// <summary>
        /// Init for the 3D EasyFEM module: copies the v2 mesh and the evidence's max and linear
        /// dimensioning results into the shapes the paint code reads (only the members it reads),
        /// then runs the Init above.
        /// </summary>
        public void Init(PrepareMesh_v2 pm, GenerateMesh_v2 gm, List<BuildingDimensioningResults> maxDimensioningResults, List<BuildingDimensioningResults> linearDimensioningResults)
        {
            // Rebuilds the v2 data into the older shapes in source order, so the floor, wall, node
            // and element positions used by InitFloor, InitWall and the draw methods still point
            // at the same items.
            PrepareMesh p = new PrepareMesh();
            p.build = pm.build;
            foreach (PrepareMesh_v2._floor f2 in pm.preparedBuilding.floors)
            {
                PrepareMesh._floor f = new PrepareMesh._floor { height = f2.height, abs_height = f2.abs_height, floornr = f2.floornr, nrwalls = f2.nrwalls };
                f.slab.poly = f2.slab.poly;
                foreach (PrepareMesh_v2._wall w2 in f2.walls) f.walls.Add(new PrepareMesh._wall { floornr = w2.floornr, wallnr = w2.wallnr, newlength = w2.newlength, poly = w2.poly });
                foreach (PrepareMesh_v2._hole h2 in f2.holes) f.holes.Add(new PrepareMesh._hole { floornr = h2.floornr, holenr = h2.holenr, poly = h2.poly });
                p.preparedBuilding.floors.Add(f);
            }
            GenerateMesh g = new GenerateMesh();
            // Nodes and elements are appended in order because results locate elements by
            // eleNumber and elements locate nodes by their newNode indices.
            foreach (GenerateMesh_v2.Node n2 in gm.nodeList) g.nodeList.Add(new GenerateMesh.Node { x = n2.x, y = n2.y, z = n2.z });
            // v2 types past Quad (springs, beams, joists) have no outline; None keeps them unoutlined.
            foreach (GenerateMesh_v2.Element e2 in gm.elementList)
                g.elementList.Add(new GenerateMesh.Element { eleType = e2.eleType <= GenerateMesh_v2.ElementType.Quad ? (GenerateMesh.ElementType)(int)e2.eleType : GenerateMesh.ElementType.None, newNode1 = e2.newNode1, newNode2 = e2.newNode2, newNode3 = e2.newNode3, newNode4 = e2.newNode4 });
            DIN4149_1053_EvidenceBase e = new DIN4149_1053_EvidenceBase();
            // This overload has no catch, so a null results list makes the foreach in
            // ToEvidenceBaseResults throw out of this call.
            e.maxDimensioningResults = ToEvidenceBaseResults(maxDimensioningResults);
            e.linearDimensioningResults = ToEvidenceBaseResults(linearDimensioningResults);
            // mr is passed as null; nothing in this control reads the stored mr.
            Init(p, g, null, e);
        }

        /// <summary>
        /// Copies the nested building, floor, slab and wall, and element lists while keeping every
        /// list order, so load case, floor and wall indices stay valid. Per element, only
        /// eleNumber, floor, wall and the gzt, riss and robust result arrays are carried over.
        /// </summary>
        private static List<DIN4149_1053_EvidenceBase.BuildingDimensioningResults> ToEvidenceBaseResults(List<BuildingDimensioningResults> list)
        {
            List<DIN4149_1053_EvidenceBase.BuildingDimensioningResults> ret = new List<DIN4149_1053_EvidenceBase.BuildingDimensioningResults>();
            foreach (BuildingDimensioningResults b2 in list)
            {
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults b = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults { desc = b2.desc };
                foreach (FloorDimensioningResults f2 in b2.floorResults)
                {
                    DIN4149_1053_EvidenceBase.FloorDimensioningResults f = new DIN4149_1053_EvidenceBase.FloorDimensioningResults { floor = f2.floor };
                    foreach (SlabElementDimensioningResult s2 in f2.slabResults)
                        f.slabResults.Add(new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult { sder = new MeshResults.SlabDimElementResult { eleNumber = s2.sder.eleNumber, floor = s2.sder.floor }, gztResult = s2.gztResult, rissResult = s2.rissResult, robustResult = s2.robustResult });
                    foreach (WallDimensioningResults w2 in f2.wallResults)
                    {
                        DIN4149_1053_EvidenceBase.WallDimensioningResults w = new DIN4149_1053_EvidenceBase.WallDimensioningResults { floor = w2.floor, wall = w2.wall };
                        foreach (WallElementDimensioningResult we2 in w2.elementResults)
                            w.elementResults.Add(new DIN4149_1053_EvidenceBase.WallElementDimensioningResult { wder = new MeshResults.WallDimElementResult { eleNumber = we2.wder.eleNumber, floor = we2.wder.floor, wall = we2.wder.wall }, gztResult = we2.gztResult, rissResult = we2.rissResult, robustResult = we2.robustResult });
                        f.wallResults.Add(w);
                    }
                    b.floorResults.Add(f);
                }
                ret.Add(b);
            }
            return ret;
        }

        /// <summary>
        /// Prepares scaling of the panel and scale for the floor results
        /// </summary>
        /// <param name="floorNr">The floor's number</param>
        public void InitFloor(int floorNr, int loadcase, int resList, int direction, int type)
        {
            try
            {
                this.floorNr = floorNr;
                this.loadcaseNr = loadcase;
                this.dimensioningDirection = direction;
                this.dimensioningType = type;
                // floorNr is used directly as a position in preparedBuilding.floors.
                floor = pm.preparedBuilding.floors[floorNr];
                maxX = 0;
                maxY = 0;
                // Only the largest X and Y are kept, and both start at 0, so the fit spans from
                // the model origin to the outline's far corner; negative coordinates do not widen
                // it.
                foreach (PointF p in floor.slab.poly)
                {
                    if (p.X > maxX) maxX = p.X;
                    if (p.Y > maxY) maxY = p.Y;
                }
                bestFit();

                min = Double.PositiveInfinity;
                max = Double.NegativeInfinity;

                // resList picks the source. Values 0 and 2 force load case positions 4 and 3 of
                // maxDimensioningResults, 1 uses the caller's load case there, and 3 uses it in
                // linearDimensioningResults. Any other value keeps the previous fdr.
                if (resList == 0)
                {
                    loadcaseNr = 4;
                    fdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr];
                }
                else if (resList == 1)
                {
                    fdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr];
                }
                else if (resList == 2)
                {
                    loadcaseNr = 3;
                    fdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr];
                }
                else if (resList == 3)
                {
                    fdr = me.linearDimensioningResults[loadcaseNr].floorResults[floorNr];
                }

                // Scans the gzt, robust or riss array for dimensioningType 0, 1 or 2 at position
                // dimensioningDirection; any other type leaves min and max at their infinities.
                foreach (DIN4149_1053_EvidenceBase.SlabElementDimensioningResult sedr in fdr.slabResults)
                {
                    if (dimensioningType == 0)
                    {
                        min = Math.Min(min, sedr.gztResult[dimensioningDirection]);
                        max = Math.Max(max, sedr.gztResult[dimensioningDirection]);
                    }
                    else if (dimensioningType == 1)
                    {
                        min = Math.Min(min, sedr.robustResult[dimensioningDirection]);
                        max = Math.Max(max, sedr.robustResult[dimensioningDirection]);
                    }
                    else if (dimensioningType == 2)
                    {
                        min = Math.Min(min, sedr.rissResult[dimensioningDirection]);
                        max = Math.Max(max, sedr.rissResult[dimensioningDirection]);
                    }
                }

                // A wallNr of -1 switches panelDraw_Paint to DrawFloor.
                this.wallNr = -1;
                initOk = true;
                // Both panels repaint because the plot and the legend depend on the new range.
                panelDraw.Invalidate();
                panelScale.Invalidate();
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        /// <summary>
        /// Prepares scalling of the panel and scale for the wall results
        /// </summary>
        /// <param name="floorNr">The floor's number</param>
        /// <param name="wallNr">The wall's number</param>
        public void InitWall(int floorNr, int wallNr, int loadcase, int resList, int direction)
        {
            try
            {
                this.floorNr = floorNr;
                this.loadcaseNr = loadcase;
                this.wallNr = wallNr;
                this.dimensioningDirection = direction;
                floor = pm.preparedBuilding.floors[floorNr];
                wall = pm.preparedBuilding.floors[floorNr].walls[wallNr];
                // The wall is fitted as its length by the storey height instead of by outline
                // points.
                maxX = wall.newlength;
                maxY = pm.preparedBuilding.floors[floorNr].height;
                bestFit();

                min = Double.PositiveInfinity;
                max = Double.NegativeInfinity;

                // Same resList selection as InitFloor, one level deeper at the wall.
                if (resList == 0)
                {
                    loadcaseNr = 4;
                    wdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr].wallResults[wallNr];
                }
                else if (resList == 1)
                {
                    wdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr].wallResults[wallNr];
                }
                else if (resList == 2)
                {
                    loadcaseNr = 3;
                    wdr = me.maxDimensioningResults[loadcaseNr].floorResults[floorNr].wallResults[wallNr];
                }
                else if (resList == 3)
                {
                    wdr = me.linearDimensioningResults[loadcaseNr].floorResults[floorNr].wallResults[wallNr];
                }

                // Walls always use gztResult; dimensioningType is not set here and the wall
                // getColor does not read it.
                foreach (DIN4149_1053_EvidenceBase.WallElementDimensioningResult wedr in wdr.elementResults)
                {
                    min = Math.Min(min, wedr.gztResult[dimensioningDirection]);
                    max = Math.Max(max, wedr.gztResult[dimensioningDirection]);
                }
                initOk = true;
                panelDraw.Invalidate();
                panelScale.Invalidate();
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        /// <summary>
        /// "Meld" the panel to the coordination
        /// </summary>
        private void bestFit()
        {
            try
            {
                // Subtracts 71 by 61 pixels of margin from the panel size before fitting.
                SizeF sizePanel = SizeF.Subtract(panelDraw.Size, new SizeF(50 + 21, 50 + 11));

                float zoomWidth = sizePanel.Width / (float)maxX;
                float zoomHeigth = sizePanel.Height / (float)maxY;
                // Worked example: a 471 by 361 panel leaves 400 by 300. With maxX 20 and maxY 10
                // the ratios are 20 and 30, so zoom*scale is 20 and, with scale 0.5, zoom is 40.
                float z = Math.Min(zoomWidth, zoomHeigth) / scale;
                zoom = z;
                // The looser axis is centred; in the example height is looser, so paintOffset.Y is
                // ceil(300/2 - 20*10/2) = 50.
                if (zoomWidth > zoomHeigth) paintOffset = new PointF((float)Math.Ceiling(sizePanel.Width / 2 - zoom * scale * (float)maxX / 2), 0);
                else paintOffset = new PointF(0, (float)Math.Ceiling(sizePanel.Height / 2 - zoom * scale * (float)maxY / 2));
                panelDraw.Invalidate();
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box rather than ignored.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does the mapping of the value  to a color scale
        /// </summary>
        /// <param name="sedr">SlabElementDimensioningResult containing the GZT and Robust dimensioning results</param>
        /// <returns>Color determined by the value of the desired result type</returns>
        private Color getColor(DIN4149_1053_EvidenceBase.SlabElementDimensioningResult sedr)
        {
            int mappedAngle = 0;
            if (dimensioningType == 0)
            {
                // Maps the value linearly onto 0 to 270; min 2, max 8 and value 5 give 270/6*3 =
                // 135.
                mappedAngle = (int)((270) / (max - min) * (sedr.gztResult[dimensioningDirection] - min));
            }
            else if (dimensioningType == 1)
            {
                mappedAngle = (int)((270) / (max - min) * (sedr.robustResult[dimensioningDirection] - min));
            }
            else if (dimensioningType == 2)
            {
                mappedAngle = (int)((270) / (max - min) * (sedr.rissResult[dimensioningDirection] - min));
            }

            // Values outside the scanned range are clamped to the ends of the colour scale.
            if (mappedAngle < 0) mappedAngle = 0;
            if (mappedAngle > 270) mappedAngle = 270;
            // With reverse the angle is mirrored, so min takes the colour of angle 270 and max
            // that of angle 0, matching the legend.
            if (reverse) return Angle2Color(270 - mappedAngle);
            return Angle2Color(mappedAngle);
        }

        private Color getColor(DIN4149_1053_EvidenceBase.WallElementDimensioningResult wedr)
        {
            int mappedAngle = 0;
            // Wall elements are always coloured by their gzt result.
            mappedAngle = (int)((270) / (max - min) * (wedr.gztResult[dimensioningDirection] - min));

            if (mappedAngle < 0) mappedAngle = 0;
            if (mappedAngle > 270) mappedAngle = 270;
            if (reverse) return Angle2Color(270 - mappedAngle);
            return Angle2Color(mappedAngle);
        }

        /// <summary>
        /// Draws the floor with the dimensioning results for the floor on the panel
        /// </summary>
        /// <param name="g"></param>
        private void DrawFloor(Graphics g)
        {
            Pen pen = new Pen(Color.LightSeaGreen);
            pen.Width = 15;

            Pen penDotted = new Pen(Color.Black);
            penDotted.DashStyle = DashStyle.Dot;
            penDotted.Width = 2;

            Pen penRed = new Pen(Color.Red);
            penRed.Width = 5;

            Pen penBlue = new Pen(Color.Blue);
            penBlue.Width = 7;

            Pen penYellowLight = new Pen(Color.LightYellow);
            penYellowLight.Width = 7;

            Pen penYellow = new Pen(Color.Yellow);
            penYellow.Width = 15;


            // Fills each element using the corner points of gm's element at position eleNumber, in
            // the scaled model transform set by panelDraw_Paint.
            foreach (DIN4149_1053_EvidenceBase.SlabElementDimensioningResult eder in fdr.slabResults)
            {
                SolidBrush sb = new SolidBrush(getColor(eder));
                g.FillPolygon(sb, gm.elementList[eder.sder.eleNumber].points(gm.nodeList).ToArray(), FillMode.Winding);
            }
            foreach (PrepareMesh._wall w in floor.walls)
            {
                // Only walls at positions below nrwalls are outlined.
                if (floor.walls.IndexOf(w) < floor.nrwalls)
                {
                    for (int a = 0; a < w.poly.Count - 1; a++)
                    {
                        g.DrawLine(pen, w.poly[a], w.poly[a + 1]);
                    }
                }
            }
            foreach (var h in floor.holes)
            {
                for (int a = 0; a < h.poly.Count - 1; a++)
                {
                    g.DrawLine(penDotted, h.poly[a], h.poly[a + 1]);
                }
                // Closes each hole outline from the last point back to the first; the slab outline
                // below is closed the same way.
                g.DrawLine(penDotted, h.poly[h.poly.Count - 1], h.poly[0]);
            }
            for (int l = 0; l < floor.slab.poly.Count - 1; l++)
            {
                g.DrawLine(penDotted, floor.slab.poly[l], floor.slab.poly[l + 1]);
            }
            g.DrawLine(penDotted, floor.slab.poly[floor.slab.poly.Count - 1], floor.slab.poly[0]);

            foreach (DIN4149_1053_EvidenceBase.SlabElementDimensioningResult eder in fdr.slabResults)
            {
                // Elements of type None, such as the converted v2 types past Quad, get no outline.
                if (gm.elementList[eder.sder.eleNumber].eleType != GenerateMesh.ElementType.None)
                {
                    g.DrawLines(penDotted, gm.elementList[eder.sder.eleNumber].points(gm.nodeList).ToArray());
                }
            }

            pen.Dispose();
            penDotted.Dispose();
            penRed.Dispose();
            penBlue.Dispose();
            penYellow.Dispose();
            penYellowLight.Dispose();
        }

        /// <summary>
        /// Draws the wall with the dimensioning results on the panel
        /// </summary>
        /// <param name="g"></param>
        private void DrawWall(Graphics g)
        {
            Pen pen = new Pen(Color.LightSeaGreen);
            pen.Width = 15;

            Pen penDotted = new Pen(Color.Black);
            penDotted.DashStyle = DashStyle.Dot;
            penDotted.Width = 2;

            Pen penRed = new Pen(Color.Red);
            penRed.Width = 5;

            Pen penBlue = new Pen(Color.Blue);
            penBlue.Width = 7;

            Pen penYellowLight = new Pen(Color.LightYellow);
            penYellowLight.Width = 7;

            Pen penYellow = new Pen(Color.Yellow);
            penYellow.Width = 15;

            // The wall's first outline point, passed to wallPoints as the reference for placing
            // each element.
            PointF tl = wall.poly[0];
            if (linear)
            {
                foreach (DIN4149_1053_EvidenceBase.WallElementDimensioningResult eder in wdr.elementResults)
                {
                    // daf wand höhe über bezug genommen
                    double distance = pm.preparedBuilding.floors[wdr.floor].abs_height - pm.preparedBuilding.floors[wdr.floor].height;
                    // distance is the results floor's abs_height minus its height, and the angle
                    // is the negated wall NormalAngle less a quarter turn. Both go to wallPoints
                    // with tl to place each element in the drawing.
                    List<PointF> wallElementPoints = gm.elementList[eder.wder.eleNumber].wallPoints(gm.nodeList, tl, -(pm.build.floors[floorNr].walls[wallNr].NormalAngle - Math.PI / 2), distance);
                    SolidBrush sb = new SolidBrush(getColor(eder));
                    g.FillPolygon(sb, wallElementPoints.ToArray(), FillMode.Winding);
                    g.DrawLines(penDotted, wallElementPoints.ToArray());
                    sb.Dispose();
                }
            }

            pen.Dispose();
            penDotted.Dispose();
            penRed.Dispose();
            penBlue.Dispose();
            penYellow.Dispose();
            penYellowLight.Dispose();
        }

        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Paints nothing until InitFloor or InitWall has succeeded.
                if (!initOk) return;
                //draw all the results
                Matrix m1 = givePanelDrawMatrix(zoomed);
                e.Graphics.Transform = m1;
                // The state is saved before the scale is added, so Restore brings back the
                // unscaled flipped transform in which Basics.drawCoords draws.
                GraphicsState gs = e.Graphics.Save();
                // The prepended scale draws model geometry at zoom*scale pixels per unit.
                m1.Scale(zoom * scale, zoom * scale);
                e.Graphics.Transform = m1;

                if (wallNr == -1) DrawFloor(e.Graphics);
                else DrawWall(e.Graphics);

                e.Graphics.Restore(gs);
                Basics.drawCoords(e.Graphics);
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        private void DimensioningPaintForm_ResizeEnd(object sender, EventArgs e)
        {
            // Refits the view to the current panel size and repaints both panels.
            bestFit();
            panelDraw.Invalidate();
            panelScale.Invalidate();
        }

        private void panelScale_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The legend waits for a successful InitFloor or InitWall, like the plot.
                if (!initOk) return;
                drawScale(e.Graphics);
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        /// <summary>
        /// Getter/Setter for the reverse property
        /// </summary>
        public Boolean Reverse
        {
            get
            {
                return reverse;
            }
            set
            {
                reverse = value;
                // Both panels repaint because the legend direction and the element colours depend
                // on this flag.
                panelScale.Invalidate();
                panelDraw.Invalidate();
            }
        }

        private void panelDraw_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void panelDraw_Resize(object sender, EventArgs e)
        {
            // Refits on every resize so zoom and offset follow the panel size; bestFit also
            // invalidates the drawing panel.
            bestFit();
        }

        private void bildSpeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Bitmaps (*.bmp)|*.bmp";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Renders the whole control, legend and unit label included, at its current
                    // size.
                    Bitmap bm = new Bitmap(this.Width, this.Height);
                    this.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
                    bm.Save(sfd.FileName);
                    bm.Dispose();
                }
            }
            catch (Exception)
            {
                /* ignore */
            }
        }

        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the same whole-control rendering to the clipboard, then frees the bitmap.
                Bitmap bm = new Bitmap(this.Width, this.Height);
                this.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
                Clipboard.SetImage(bm);
                bm.Dispose();
            }
            catch (Exception)
            {
                /* ignore */
            }
        }
    }
}
