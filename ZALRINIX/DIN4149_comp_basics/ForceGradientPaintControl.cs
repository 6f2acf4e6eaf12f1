/*
 * Draws, for one chosen wall, its normal force, shear force and moment along the building height
 * as three diagrams side by side. The drawing goes into an off-screen bitmap, and the panel's
 * Paint handler copies it onto the screen. Init stores the building, the results and the storey
 * heights and fixes the column positions. InitWall then picks wall, storey, load case and result
 * type, checks whether the wall sits at the same place in every floor plan, fills the per-storey
 * force lists through InitForces and renders through Draw. The trackbars rescale each diagram and
 * trigger a full redraw, and the context menu saves or copies the bitmap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class ForceGradientPaintControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Selects which result list of the evidence object InitForces reads; any value other than
        /// 0 to 3 leaves every force list empty.
        /// </summary>
        private int resType; //-> {0: quasi-static, 1: dynamic, 2: total}; falls 3 gegeben ist, dann sind die Lastfallkombinationen gemeint
        private int lc = -1; //wird von außen gesetzt
        /// <summary>
        /// Wall index within the storey given by floor; both are 0-based here and shown 1-based in
        /// the heading that Draw writes.
        /// </summary>
        private int wall = -1;
        private int floor = -1;

        /// <summary>
        /// Storey count taken from building.floors; it drives every loop in InitForces and the Draw
        /// methods.
        /// </summary>
        private int nrFloors = -1;

        /// <summary>
        /// Layout constants in pixels: each diagram column is groundWidth wide, and dist is half
        /// the gap between columns (see x2 and x3 in Init).
        /// </summary>
        private int groundWidth = 150;
        private int dist = 50;

        private int leftPadding = 50;
        private int topPadding = 35;
        private int rightPadding = 25;

        /// <summary>
        /// Y pixel of the topmost storey line; storey i is drawn between top + (nrFloors - i - 1) *
        /// floorHeight and the line one floorHeight lower.
        /// </summary>
        private int top = 70;
        /// <summary>
        /// Every storey gets the same 100 px band whatever its real height; the real heights only
        /// appear as the axis labels.
        /// </summary>
        private int floorHeight = 100;

        /// <summary>
        /// Absolute storey heights copied from the prepared mesh; Draw labels grid line i with the
        /// entry counted from the end, so it needs at least nrFloors entries.
        /// </summary>
        private List<double> heights = new List<double>();

        /// <summary>
        /// Set by InitWall just before the first real Draw; while false, Draw only creates an empty
        /// bitmap and returns.
        /// </summary>
        private bool initialised = false;

        /// <summary>
        /// zeigt an, ob die Wand über alle Raumpläne hinweg an der gleichen Stelle liegt
        /// </summary>
        private bool persistantWall = true;

        /// <summary>
        /// Scale percentages for the three diagrams, fed from the trackbars, whose maximum is 100;
        /// 100 lets the largest value fill the half-column width.
        /// </summary>
        private int scaleN = 100;
        private int scaleQ = 100;
        private int scaleM = 100;

        /// <summary>
        /// Result source for InitForces; the second Init overload builds it from the v2 results.
        /// </summary>
        private DIN4149_1053_EvidenceBase me = null;
        private Building building = null;
        private PrepareMesh pm = null;

        /// <summary>
        /// Left pixel edges of the N, Q and M columns, computed in Init.
        /// </summary>
        private int x1;
        private int x2;
        private int x3;

        /// <summary>
        /// One entry per storey, indexed by storey, holding the value at the top and bottom of the
        /// wall, rounded to two decimals; storeys without the wall hold 0.
        /// </summary>
        private List<double> normalForceBottom = new List<double>();
        private List<double> normalForceTop = new List<double>();
        /// <summary>
        /// Largest absolute value over both lists; every diagram offset is a fraction of it, so the
        /// largest value reaches the full scaled width.
        /// </summary>
        private double maxNormalForce = double.MinValue;

        private List<double> shearForceBottom = new List<double>();
        private List<double> shearForceTop = new List<double>();
        private double maxShearForce = double.MinValue;

        private List<double> momentumBottom = new List<double>();
        private List<double> momentumTop = new List<double>();
        private double maxMomentum = double.MinValue;

        /// <summary>
        /// Off-screen image and its Graphics. Draw replaces both each time, and Paint, the save
        /// item and the copy item all read the bitmap.
        /// </summary>
        public Bitmap bitmap = null;
        public Graphics g = null;

        /// <summary>
        /// Global.SetScale runs after InitializeComponent, once the child controls exist.
        /// </summary>
        public ForceGradientPaintControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Finalizer that releases the bitmap and its Graphics, ignoring any exception thrown while
        /// doing so.
        /// </summary>
        ~ForceGradientPaintControl()
        {
            try
            {
                if (bitmap != null) bitmap.Dispose();
                if (g != null) g.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// initialisiert das aktuelle Kontrollfenster und setzt die notwendigen Variablen
        /// </summary>
        /// <param name="building">Gebäude</param>
        /// <param name="me">Berechnung</param>
        public void Init(Building building, DIN4149_1053_EvidenceBase me, PrepareMesh pm)
        {
            // Must run before InitWall, which reads building and pm; any exception is swallowed
            // and leaves the fields as far as they got.
            try
            {
                this.me = me;
                this.building = building;
                this.pm = pm;
                // The storey count comes from the building, while the heights come from the
                // prepared mesh; Draw relies on both having at least nrFloors entries.
                this.nrFloors = building.floors.Count;

                heights.Clear();
                for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
                    heights.Add(pm.preparedBuilding.floors[i].abs_height);

                // With groundWidth 150, dist 50 and leftPadding 50, the columns start at x1 = 50,
                // x2 = 300 and x3 = 550, so each column is 250 px from the next.
                x1 = leftPadding;
                x2 = groundWidth + 2 * dist + leftPadding;
                x3 = 2 * groundWidth + 4 * dist + leftPadding;

                // Heading area plus 160 px below the ground line for the hatching and the info
                // text; for 3 storeys this gives 3 * 100 + 35 + 160 = 495 px.
                this.Height = nrFloors * floorHeight + topPadding + 80 + 80;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Init for the 3D EasyFEM module: copies the storey heights and the wall forces of the v2
        /// results into the shapes InitForces and Draw read, then runs the Init above.
        /// </summary>
        public void Init(Building building, ReadResults me, PrepareMesh_v2 pm)
        {
            // Only each floor's height, absolute height and number are copied into a fresh
            // PrepareMesh; the first Init reads nothing else from it but the floor list.
            PrepareMesh p = new PrepareMesh();
            foreach (PrepareMesh_v2._floor f2 in pm.preparedBuilding.floors)
                p.preparedBuilding.floors.Add(new PrepareMesh._floor { height = f2.height, abs_height = f2.abs_height, floornr = f2.floornr });
            DIN4149_1053_EvidenceBase e = new DIN4149_1053_EvidenceBase();
            // All four result lists are converted, because InitForces may read any of them
            // depending on resType.
            e.linearForces = ToEvidenceBaseForces(me.linearForces);
            e.dynamicForces = ToEvidenceBaseForces(me.dynamicForces);
            e.buildingForces = ToEvidenceBaseForces(me.buildingForces);
            e.minMaxForces = ToEvidenceBaseForces(me.minMaxForces);
            Init(building, e, p);
        }

        /// <summary>
        /// Deep-copies the results level by level, building then floor then wall, keeping desc,
        /// floor and wall indices and all nine F/Q/M values at top, middle and bottom, so the list
        /// order and indices match the input exactly.
        /// </summary>
        private static List<DIN4149_1053_EvidenceBase.BuildingForces> ToEvidenceBaseForces(List<BuildingForces> list)
        {
            List<DIN4149_1053_EvidenceBase.BuildingForces> ret = new List<DIN4149_1053_EvidenceBase.BuildingForces>();
            foreach (BuildingForces b2 in list)
            {
                DIN4149_1053_EvidenceBase.BuildingForces b = new DIN4149_1053_EvidenceBase.BuildingForces { desc = b2.desc };
                foreach (FloorForces f2 in b2.floorForces)
                {
                    DIN4149_1053_EvidenceBase.FloorForces f = new DIN4149_1053_EvidenceBase.FloorForces { floor = f2.floor };
                    foreach (WallForcesBase w in f2.wallForces)
                        f.wallForces.Add(new DIN4149_1053_EvidenceBase.WallForcesBase { floor = w.floor, wall = w.wall, F_top = w.F_top, Q_top = w.Q_top, M_top = w.M_top, F_middle = w.F_middle, Q_middle = w.Q_middle, M_middle = w.M_middle, F_bottom = w.F_bottom, Q_bottom = w.Q_bottom, M_bottom = w.M_bottom });
                    b.floorForces.Add(f);
                }
                ret.Add(b);
            }
            return ret;
        }

        /// <summary>
        /// initialisiert das aktuelle Kontrollfenster in Bezug auf die zu betrachtende Wand
        /// </summary>
        /// <param name="wall">Wand-Index</param>
        /// <param name="floor">Etagenummer</param>
        /// <param name="lc">Lastfall</param>
        /// <param name="resType">Lastfalltypus (0: quasi-statisch, 1: dynamisch, 2: total)</param>
        public void InitWall(int wall, int floor, int lc, int resType)
        {
            // Any exception, for example from a building that was never set through Init, is
            // swallowed before initialised becomes true, so Draw then keeps producing only an
            // empty bitmap.
            try
            {
                this.wall = wall;
                this.floor = floor;
                this.lc = lc;
                this.resType = resType;

                //check whether the given wall doesn't change its position when comparing the different floor plans
                bool persistantWall = true;
                // With one shared floor plan, every storey has the same walls under the same
                // indices, so the wall counts as continuous without any search.
                if (building.SingleFloorPlan)
                    persistantWall = true;
                else
                {
                    // Reference wall from the chosen storey; every other storey is searched for a
                    // wall with exactly the same four stored coordinates.
                    Wall consideredWall = building.floors[floor].walls[wall];

                    // The wall counts as continuous only if each storey has such a match; the
                    // chosen storey always matches itself, and the first storey without one ends
                    // the search with false.
                    foreach (Floor floor_iter in building.floors)
                    {
                        bool alreadyFound = false;

                        foreach (Wall wall_iter in floor_iter.walls)
                        {
                            if ((wall_iter.X1s == consideredWall.X1s) && (wall_iter.X2s == consideredWall.X2s) &&
                                (wall_iter.Y1s == consideredWall.Y1s) && (wall_iter.Y2s == consideredWall.Y2s))
                            {
                                alreadyFound = true;
                                break;
                            }
                        }

                        if (!alreadyFound)
                        {
                            persistantWall = false;
                            break;
                        }
                    }
                }

                this.persistantWall = persistantWall;

                // Set before InitForces and Draw so that Draw renders the diagrams instead of
                // returning early.
                initialised = true;
                InitForces();
                this.Draw();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hatches the ground line: stroke i runs 10 px down and 10 px left from startx + i * 10,
        /// so count 15 yields 16 strokes across a 150 px column.
        /// </summary>
        private void drawGround(Graphics g, int startx, int height, int count)
        {
            try
            {
                for (int i = 0; i <= count; i++)
                {
                    g.DrawLine(Pens.Black, new Point(startx + i * 10, height), new Point(startx + i * 10 - 10, height + 10));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// klärt, ob die Wand aus der gegebenen Etage im gegebenen Geschoss existiert und gibt im positiven Falle den Index zurück
        /// </summary>
        /// <param name="f">gegebene Etage</param>
        /// <param name="number">Index der gefundenen Wand</param>
        /// <returns>true, falls die Wand existiert - andernfalls false</returns>
        private bool containsWall(int f, ref int number)
        {
            // Returns through number the index of this wall in storey f, so force results can be
            // looked up per storey even when wall indices differ between floor plans.
            try
            {
                // With a single floor plan, indices agree on every storey and the selected index
                // is returned unchanged.
                if (building.SingleFloorPlan)
                {
                    number = wall;
                    return true;
                }

                Wall consideredWall = building.floors[floor].walls[wall];

                bool alreadyFound = false;
                foreach (Wall wall_iter in building.floors[f].walls)
                {
                    if ((wall_iter.X1s == consideredWall.X1s) && (wall_iter.X2s == consideredWall.X2s) &&
                                (wall_iter.Y1s == consideredWall.Y1s) && (wall_iter.Y2s == consideredWall.Y2s))
                    {
                        // IndexOf returns the first list entry equal to the matched wall.
                        number = building.floors[f].walls.IndexOf(wall_iter);
                        alreadyFound = true;
                        break;
                    }
                }

                return alreadyFound;
            }
            catch (Exception)
            {
                // An exception, such as an index out of range, reports the wall as missing, so
                // callers fall back to zero values or skip the labels.
                return false;
            }
        }

        /// <summary>
        /// setzt die unterschiedlichen Kräfte
        /// </summary>
        private void InitForces()
        {
            // Rebuilds all six lists and the three maxima from scratch for the current wall,
            // storey, load case and result type.
            try
            {
                maxNormalForce = double.MinValue;
                normalForceBottom.Clear();
                normalForceTop.Clear();

                maxShearForce = double.MinValue;
                shearForceBottom.Clear();
                shearForceTop.Clear();

                maxMomentum = double.MinValue;
                momentumBottom.Clear();
                momentumTop.Clear();

                // The four branches differ only in the result list they read: linear, dynamic,
                // building or min/max forces, each indexed by load case lc, then storey i, then
                // the wall index found by containsWall.
                if (resType == 0)
                {
                    for (int i = 0; i < nrFloors; i++)
                    {
                        int number = -1;
                        if (containsWall(i, ref number))
                        {
                            normalForceTop.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].F_top, 2));
                            normalForceBottom.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].F_bottom, 2));

                            shearForceTop.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].Q_top, 2));
                            shearForceBottom.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].Q_bottom, 2));

                            momentumTop.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].M_top, 2));
                            momentumBottom.Add(Math.Round(me.linearForces[lc].floorForces[i].wallForces[number].M_bottom, 2));
                        }
                        else
                        {
                            // Zeros keep the list index equal to the storey index when the wall is
                            // missing in storey i, and they draw as a line on the axis.
                            normalForceTop.Add(0);
                            normalForceBottom.Add(0);

                            shearForceBottom.Add(0);
                            shearForceTop.Add(0);

                            momentumBottom.Add(0);
                            momentumTop.Add(0);
                        }
                    }
                }
                else if (resType == 1)
                {
                    for (int i = 0; i < nrFloors; i++)
                    {
                        int number = -1;
                        if (containsWall(i, ref number))
                        {
                            normalForceTop.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].F_top, 2));
                            normalForceBottom.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].F_bottom, 2));

                            shearForceTop.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].Q_top, 2));
                            shearForceBottom.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].Q_bottom, 2));

                            momentumTop.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].M_top, 2));
                            momentumBottom.Add(Math.Round(me.dynamicForces[lc].floorForces[i].wallForces[number].M_bottom, 2));
                        }
                        else
                        {
                            normalForceTop.Add(0);
                            normalForceBottom.Add(0);

                            shearForceBottom.Add(0);
                            shearForceTop.Add(0);

                            momentumBottom.Add(0);
                            momentumTop.Add(0);
                        }
                    }
                }
                else if (resType == 2)
                {
                    for (int i = 0; i < nrFloors; i++)
                    {
                        int number = -1;
                        if (containsWall(i, ref number))
                        {
                            normalForceTop.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].F_top, 2));
                            normalForceBottom.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].F_bottom, 2));

                            shearForceTop.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].Q_top, 2));
                            shearForceBottom.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].Q_bottom, 2));

                            momentumTop.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].M_top, 2));
                            momentumBottom.Add(Math.Round(me.buildingForces[lc].floorForces[i].wallForces[number].M_bottom, 2));
                        }
                        else
                        {
                            normalForceTop.Add(0);
                            normalForceBottom.Add(0);

                            shearForceBottom.Add(0);
                            shearForceTop.Add(0);

                            momentumBottom.Add(0);
                            momentumTop.Add(0);
                        }
                    }
                }
                else if (resType == 3)
                {
                    for (int i = 0; i < nrFloors; i++)
                    {
                        int number = -1;
                        if (containsWall(i, ref number))
                        {
                            normalForceTop.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].F_top, 2));
                            normalForceBottom.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].F_bottom, 2));

                            shearForceTop.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].Q_top, 2));
                            shearForceBottom.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].Q_bottom, 2));

                            momentumTop.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].M_top, 2));
                            momentumBottom.Add(Math.Round(me.minMaxForces[lc].floorForces[i].wallForces[number].M_bottom, 2));
                        }
                        else
                        {
                            normalForceTop.Add(0);
                            normalForceBottom.Add(0);

                            shearForceBottom.Add(0);
                            shearForceTop.Add(0);

                            momentumBottom.Add(0);
                            momentumTop.Add(0);
                        }
                    }
                }

                // Maxima use absolute values, so negative results scale like positive ones; for
                // top values 120 and -240 the maximum is 240.
                foreach (double d in normalForceBottom)
                    maxNormalForce = Math.Max(maxNormalForce, Math.Abs(d));
                foreach (double d in normalForceTop)
                    maxNormalForce = Math.Max(maxNormalForce, Math.Abs(d));

                foreach (double d in shearForceBottom)
                    maxShearForce = Math.Max(maxShearForce, Math.Abs(d));
                foreach (double d in shearForceTop)
                    maxShearForce = Math.Max(maxShearForce, Math.Abs(d));

                foreach (double d in momentumBottom)
                    maxMomentum = Math.Max(maxMomentum, Math.Abs(d));
                foreach (double d in momentumTop)
                    maxMomentum = Math.Max(maxMomentum, Math.Abs(d));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// stellt den Normalkraftverlauf im Modell dar
        /// </summary>
        /// <param name="g">Grafik-Objekt zum Zeichnen</param>
        private void DrawNormalForce(Graphics g)
        {
            // The scaled half-width starts as 150 / 2 - 20 = 55 px; at scaleN 50 it becomes
            // (int)(55 * 0.5) = 27.
            try
            {
                for (int i = 0; i < nrFloors; i++)
                {
                    int width = groundWidth / 2 - 20;
                    //Skalierung
                    width = (int)(width * ((double)(scaleN) / 100.0));

                    int forceNormalTop = 0, forceNormalBottom = 0;

                    // Offset from the axis in pixels, keeping the sign: with width 55, a value of
                    // 120 and a maximum of 240 give (int)(55 * 0.5) = 27. A maximum of 0 leaves
                    // both offsets at 0.
                    if (maxNormalForce > 0) forceNormalTop = (int)(width * (normalForceTop[i] / maxNormalForce));
                    if (maxNormalForce > 0) forceNormalBottom = (int)(width * (normalForceBottom[i] / maxNormalForce));

                    if (Math.Abs(forceNormalTop) > width) forceNormalTop = width;
                    if (Math.Abs(forceNormalBottom) > width) forceNormalBottom = width;

                    // The four points trace the storey's diagram: from the axis out to the top
                    // value, from the axis out to the bottom value, and a straight line joining
                    // the two values.
                    Point p1 = new Point(x1 + groundWidth / 2 + forceNormalTop, top + (nrFloors - i - 1) * floorHeight);
                    Point p2 = new Point(x1 + groundWidth / 2, top + (nrFloors - i - 1) * floorHeight);
                    Point p3 = new Point(x1 + groundWidth / 2, top + (nrFloors - i) * floorHeight);
                    Point p4 = new Point(x1 + groundWidth / 2 + forceNormalBottom, top + (nrFloors - i) * floorHeight);

                    g.DrawLine(Pens.Black, p2, p1);
                    g.DrawLine(Pens.Black, p3, p4);
                    g.DrawLine(Pens.Black, p1, p4);

                    // One font per storey, disposed at the end of each loop pass.
                    Font font = new Font("Arial", 8.0f);
                    SizeF sizeF = g.MeasureString(normalForceTop[i].ToString("f1"), font);

                    int number = -1;
                    // Labels are written only where the wall exists in storey i, so the zero
                    // entries of missing storeys stay unlabelled.
                    if (containsWall(i, ref number))
                    {
                        // Positive values are labelled 5 px to the right of the line end, negative
                        // ones 5 px to the left by subtracting the measured text width.
                        if (forceNormalTop >= 0)
                            g.DrawString(normalForceTop[i].ToString("f1"), font, Brushes.Black, new PointF(x1 + groundWidth / 2 + forceNormalTop + 5, top + (nrFloors - i - 1) * floorHeight));
                        else
                            g.DrawString(normalForceTop[i].ToString("f1"), font, Brushes.Black, new PointF(x1 + groundWidth / 2 + forceNormalTop - sizeF.Width - 5, top + (nrFloors - i - 1) * floorHeight));

                        // Re-measured for the bottom text; its height raises the bottom label
                        // above the storey's lower line.
                        sizeF = g.MeasureString(normalForceBottom[i].ToString("f1"), font);

                        if (forceNormalBottom >= 0)
                            g.DrawString(normalForceBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x1 + groundWidth / 2 + forceNormalBottom + 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                        else
                            g.DrawString(normalForceBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x1 + groundWidth / 2 + forceNormalBottom - sizeF.Width - 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                    }

                    font.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// stellt den Querkraftverlauf im Modell dar
        /// </summary>
        /// <param name="g">Grafik-Objekt zum Zeichnen</param>
        private void DrawShearForce(Graphics g)
        {
            // Same construction as the normal force diagram, drawn in the column at x2 and scaled
            // by scaleQ and maxShearForce.
            try
            {
                for (int i = 0; i < nrFloors; i++)
                {
                    int width = groundWidth / 2 - 20;
                    //Skalierung
                    width = (int)(width * ((double)(scaleQ) / 100.0));

                    int forceShearTop = 0, forceShearBottom = 0;

                    if (maxShearForce > 0) forceShearTop = (int)(width * (shearForceTop[i] / maxShearForce));
                    if (maxShearForce > 0) forceShearBottom = (int)(width * (shearForceBottom[i] / maxShearForce));

                    if (Math.Abs(forceShearTop) > width) forceShearTop = width;
                    if (Math.Abs(forceShearBottom) > width) forceShearBottom = width;

                    // Points at the top and bottom of storey i, measured from the column's centre
                    // axis at x2 + 75.
                    Point p1 = new Point(x2 + groundWidth / 2 + forceShearTop, top + (nrFloors - i - 1) * floorHeight);
                    Point p2 = new Point(x2 + groundWidth / 2, top + (nrFloors - i - 1) * floorHeight);
                    Point p3 = new Point(x2 + groundWidth / 2, top + (nrFloors - i) * floorHeight);
                    Point p4 = new Point(x2 + groundWidth / 2 + forceShearBottom, top + (nrFloors - i) * floorHeight);

                    g.DrawLine(Pens.Black, p2, p1);
                    g.DrawLine(Pens.Black, p3, p4);
                    g.DrawLine(Pens.Black, p1, p4);

                    Font font = new Font("Arial", 8.0f);
                    SizeF sizeF = g.MeasureString(shearForceTop[i].ToString("f1"), font);

                    int number = -1;
                    // Shear labels also appear only for storeys that contain the wall.
                    if (containsWall(i, ref number))
                    {
                        if (forceShearTop >= 0)
                            g.DrawString(shearForceTop[i].ToString("f1"), font, Brushes.Black, new PointF(x2 + groundWidth / 2 + forceShearTop + 5, top + (nrFloors - i - 1) * floorHeight));
                        else
                            g.DrawString(shearForceTop[i].ToString("f1"), font, Brushes.Black, new PointF(x2 + groundWidth / 2 + forceShearTop - sizeF.Width - 5, top + (nrFloors - i - 1) * floorHeight));

                        sizeF = g.MeasureString(shearForceBottom[i].ToString("f1"), font);

                        if (forceShearBottom >= 0)
                            g.DrawString(shearForceBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x2 + groundWidth / 2 + forceShearBottom + 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                        else
                            g.DrawString(shearForceBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x2 + groundWidth / 2 + forceShearBottom - sizeF.Width - 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                    }

                    font.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// stellt den Momentadverlauf im Modell dar
        /// </summary>
        /// <param name="g">Grafik-Objekt zum Zeichnen</param>
        private void DrawMomentum(Graphics g)
        {
            // Same construction again, in the column at x3, scaled by scaleM and maxMomentum.
            try
            {
                for (int i = 0; i < nrFloors; i++)
                {
                    int width = groundWidth / 2 - 20;
                    //Skalierung
                    width = (int)(width * ((double)(scaleM) / 100.0));

                    int forceMomentumTop = 0, forceMomentumBottom = 0;

                    if (maxMomentum > 0) forceMomentumTop = (int)(width * (momentumTop[i] / maxMomentum));
                    if (maxMomentum > 0) forceMomentumBottom = (int)(width * (momentumBottom[i] / maxMomentum));

                    if (Math.Abs(forceMomentumTop) > width) forceMomentumTop = width;
                    if (Math.Abs(forceMomentumBottom) > width) forceMomentumBottom = width;

                    // The moment column's centre axis lies at x3 + 75.
                    Point p1 = new Point(x3 + groundWidth / 2 + forceMomentumTop, top + (nrFloors - i - 1) * floorHeight);
                    Point p2 = new Point(x3 + groundWidth / 2, top + (nrFloors - i - 1) * floorHeight);
                    Point p3 = new Point(x3 + groundWidth / 2, top + (nrFloors - i) * floorHeight);
                    Point p4 = new Point(x3 + groundWidth / 2 + forceMomentumBottom, top + (nrFloors - i) * floorHeight);

                    g.DrawLine(Pens.Black, p2, p1);
                    g.DrawLine(Pens.Black, p3, p4);
                    g.DrawLine(Pens.Black, p1, p4);

                    Font font = new Font("Arial", 8.0f);
                    SizeF sizeF = g.MeasureString(momentumTop[i].ToString("f1"), font);

                    int number = -1;
                    // Moment labels follow the same placement rule: right of positive ends, left
                    // of negative ones, and the bottom label raised by its own height.
                    if (containsWall(i, ref number))
                    {
                        if (forceMomentumTop >= 0)
                            g.DrawString(momentumTop[i].ToString("f1"), font, Brushes.Black, new PointF(x3 + groundWidth / 2 + forceMomentumTop + 5, top + (nrFloors - i - 1) * floorHeight));
                        else
                            g.DrawString(momentumTop[i].ToString("f1"), font, Brushes.Black, new PointF(x3 + groundWidth / 2 + forceMomentumTop - sizeF.Width - 5, top + (nrFloors - i - 1) * floorHeight));

                        sizeF = g.MeasureString(momentumBottom[i].ToString("f1"), font);

                        if (forceMomentumBottom >= 0)
                            g.DrawString(momentumBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x3 + groundWidth / 2 + forceMomentumBottom + 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                        else
                            g.DrawString(momentumBottom[i].ToString("f1"), font, Brushes.Black, new PointF(x3 + groundWidth / 2 + forceMomentumBottom - sizeF.Width - 5, top + (nrFloors - i) * floorHeight - sizeF.Height));
                    }

                    font.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole image: the old bitmap and Graphics are released and new ones are
        /// created at the panel's current size, so a resized panel takes effect on the next redraw.
        /// </summary>
        private void Draw()
        {
            try
            {
                if (g != null) g.Dispose();
                if (bitmap != null) bitmap.Dispose();
                bitmap = new Bitmap(this.panelControlMain.Width, this.panelControlMain.Height);
                g = Graphics.FromImage(bitmap);

                // Before InitWall has succeeded the new bitmap is left uncleared, and the panel is
                // not invalidated.
                if (!initialised) return;

                //Hintergrund weiß zeichnen
                g.Clear(Color.White);

                //Schriften
                Font fontBig = new Font("Arial", 14.0f);
                Font fontSmall = new Font("Arial", 10.0f);

                //setup Glättung
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                //Wand-Info
                g.DrawString(String.Format(Text_Common.FormatString_Floor_y_Wall_x, wall + 1, floor + 1), fontSmall, Brushes.Black, new PointF(5, 5));

                //Normalkraftverlauf
                g.DrawString("N", fontBig, Brushes.Black, new PointF(x1, topPadding));
                // Each column heading is the letter inside a 25 px circle, followed by its unit.
                g.DrawEllipse(Pens.Black, x1 - 4, topPadding - 2, 25, 25);
                g.DrawString("[kN]", fontSmall, Brushes.Black, new PointF(x1 + 25, topPadding + 6));

                //Querkraftverlauf
                g.DrawString("Q", fontBig, Brushes.Black, new PointF(x2, topPadding));
                g.DrawEllipse(Pens.Black, x2 - 2, topPadding - 2, 25, 25);
                g.DrawString("[kN]", fontSmall, Brushes.Black, new PointF(x2 + 25, topPadding + 6));

                //Momentenverlauf
                g.DrawString("M", fontBig, Brushes.Black, new PointF(x3, topPadding));
                g.DrawEllipse(Pens.Black, x3 - 2, topPadding - 2, 25, 25);
                g.DrawString("[kNm]", fontSmall, Brushes.Black, new PointF(x3 + 25, topPadding + 6));

                //Gitter
                Pen dottedPen = new Pen(Color.Black);
                dottedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                dottedPen.Width = 1.5f;

                // Y pixel of the ground line: nrFloors * 100 + 70, for example 370 for 3 storeys.
                int height = nrFloors * floorHeight + top;
                SizeF sizeF = g.MeasureString("m", fontSmall);

                // Dotted line i lies at the top edge of storey nrFloors - 1 - i, counted from the
                // top, and is labelled with the matching height entry divided by 100.
                for (int i = 0; i < nrFloors; i++)
                {
                    g.DrawLine(dottedPen, new Point(x1, top + i * floorHeight), new Point(x3 + groundWidth, top + i * floorHeight));
                    double hh = (double)heights[heights.Count - 1 - i] / 100.0;
                    g.DrawString(hh.ToString() + " m", fontSmall, Brushes.Black, new PointF(x3 + groundWidth + rightPadding, top + i * floorHeight - sizeF.Height / 2));
                }

                //nullte Ebene
                g.DrawString("0 m", fontSmall, Brushes.Black, new PointF(x3 + groundWidth + rightPadding, height - sizeF.Height / 2));

                //Gitterrand
                g.DrawLine(Pens.Black, new Point(x1, height), new Point(x1 + groundWidth, height));
                g.DrawLine(Pens.Black, new Point(x2, height), new Point(x2 + groundWidth, height));
                g.DrawLine(Pens.Black, new Point(x3, height), new Point(x3 + groundWidth, height));

                //vertikale Linien
                g.DrawLine(Pens.Black, new Point(x1 + groundWidth / 2, height), new Point(x1 + groundWidth / 2, top));
                g.DrawLine(Pens.Black, new Point(x2 + groundWidth / 2, height), new Point(x2 + groundWidth / 2, top));
                g.DrawLine(Pens.Black, new Point(x3 + groundWidth / 2, height), new Point(x3 + groundWidth / 2, top));

                //Boden ergänzen
                drawGround(g, x1, height, groundWidth / 10);
                drawGround(g, x2, height, groundWidth / 10);
                drawGround(g, x3, height, groundWidth / 10);

                //NormalForceVerlauf
                DrawNormalForce(g);

                //ShearForceVerlauf
                DrawShearForce(g);

                //MomentVerlauf
                DrawMomentum(g);

                // The note is placed 20 px below the ground line, in the space that Init added to
                // the control height.
                if (!persistantWall)
                    g.DrawString(Text_DIN_comp_basics.ForceGradientPaintControl_Info_Wand_nicht_durchgehend,
                        fontSmall, Brushes.Black, new PointF(x1, height + 20));

                // Makes the panel repaint, so its Paint handler copies the new bitmap onto the
                // screen.
                this.panelControlMain.Invalidate();

                fontSmall.Dispose();
                fontBig.Dispose();

                dottedPen.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// zeichnet die Grafik auf dem hierfür bereitgestellten Flächenobjekt
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">PainEventArgs</param>
        private void ForceGradientPaintControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Copies the ready-made bitmap instead of drawing here; while the bitmap is still
                // null the call throws and nothing is shown.
                e.Graphics.DrawImage(this.bitmap, new Point(0, 0));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// gibt die Abbildungsskalierung für die Normalkräfte an
        /// </summary>
        public int ScaleN
        {
            get
            {
                return this.scaleN;
            }
            set
            {
                // Each setter stores the percentage, redraws the whole bitmap and repaints the
                // panel, so a trackbar move updates all three diagrams.
                this.scaleN = value;
                this.Draw();
                this.panelControlMain.Invalidate();
            }
        }
        /// <summary>
        /// gibt die Abbildungsskalierung für die Querkräfte an
        /// </summary>
        public int ScaleQ
        {
            get
            {
                return this.scaleQ;
            }
            set
            {
                this.scaleQ = value;
                this.Draw();
                this.panelControlMain.Invalidate();
            }
        }
        /// <summary>
        /// gibt die Abbildungsskalierung für die Momente an
        /// </summary>
        public int ScaleM
        {
            get
            {
                return this.scaleM;
            }
            set
            {
                this.scaleM = value;
                this.Draw();
                this.panelControlMain.Invalidate();
            }
        }

        private void trackBarControlN_EditValueChanged(object sender, EventArgs e)
        {
            // The trackbar value is routed through the property so the redraw happens in one
            // place.
            this.ScaleN = this.trackBarControlN.Value;
        }

        private void trackBarControlQ_EditValueChanged(object sender, EventArgs e)
        {
            this.ScaleQ = this.trackBarControlQ.Value;
        }

        private void trackBarControlM_EditValueChanged(object sender, EventArgs e)
        {
            this.ScaleM = this.trackBarControlM.Value;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter only limits which file names are offered; the bitmap is then saved to
                // the chosen path.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Bitmaps (*.bmp)|*.bmp";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.bitmap.Save(sfd.FileName);
                }
            }
            catch (Exception) { }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the current bitmap, as last drawn, to the clipboard.
                Clipboard.SetImage(this.bitmap);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// The bitmap and Graphics are released here only on explicit disposal, together with the
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                try
                {
                    if (bitmap != null) bitmap.Dispose();
                    if (g != null) g.Dispose();
                }
                catch (Exception)
                {
                }
            }
            base.Dispose(disposing);
        }
    }
}
