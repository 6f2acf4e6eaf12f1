/*
 * Distributes a floor slab's area over its walls and supports and computes the slab's second
 * moments. Init copies the floor, adds each joist as a wall, snaps the slab's bounding box to a
 * grid of DistLimit spacing and resets the results; Calc must follow it. Calc collects the centres
 * of grid cells on the slab on worker threads, then assigns each cell to its nearest wall or
 * support, measuring a detour around polygon corners when the slab edge or an opening blocks the
 * straight path. Hit counts become fractions, each assignee's cells are traced into outlines, and
 * the moment sums give Ip and ls. All threads share fields under objLock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX {
    /// <summary>
    /// One instance carries a single Init/Calc run: the grid, the cell lists, the moment sums and
    /// the per-wall and per-support results all live in fields that Calc's worker threads read and
    /// write concurrently.
    /// </summary>
    public class MassDistribution {
        private enum FieldDesc { BottomLeft, BottomRight, TopLeft, TopRight };
        /// <summary>
        /// Per-axis position of a point against a wall's bounding rectangle or a support point:
        /// inside means strictly between the rectangle's bounds (or equal to the support
        /// coordinate), bigger means beyond the maximum, and smaller covers everything else,
        /// including a value lying exactly on a bound.
        /// </summary>
        private enum RectangleRelation { smaller, bigger, inside };
        /// <summary>
        /// Tracing headings on the occupancy grid of CalcWallLoadAreas, with y growing upward: up
        /// is +y, right is +x, and each diagonal name combines the two.
        /// </summary>
        private enum SearchDir { up, upright, right, downright, down, downleft, left, upleft };
        /// <summary>
        /// Geometry helper used here to subdivide the grid lines, to test whether a point lies on a
        /// two-point line (OnBorder) and to intersect two segments.
        /// </summary>
        private PrepareMesh pm = new PrepareMesh();
        /// <summary>
        /// Private copy of the floor made by Init; joists are appended to its walls, so wall
        /// indices past the floor's own walls refer to joists.
        /// </summary>
        private Floor floor;
        /// <summary>
        /// Bounding box of the slab edge, snapped by Init so that minX and minY sit on the grid and
        /// the box width and height are whole multiples of the spacing.
        /// </summary>
        private double minX;
        private double minY;
        private double maxX;
        private double maxY;
        /// <summary>
        /// Two-point polylines along the box's left side (vertPoly) and bottom side (horPoly),
        /// subdivided by pm.dividePoly; consecutive points are the row and column boundaries, so
        /// the cell count on each axis is Count - 1.
        /// </summary>
        private Polygon vertPoly;
        private Polygon horPoly;
        /// <summary>
        /// Set by IsConvexPoly for the slab edge; when true, PolyCut skips testing against the edge
        /// and only checks the openings.
        /// </summary>
        private bool convexEdgePoly = false;
        /// <summary>
        /// Grid spacing; Init overwrites this default with its integer argument, and
        /// CalcWallLoadAreas truncates it to an int step.
        /// </summary>
        private double distLimit = 0.1;
        /// <summary>
        /// Cell centres found by InitField, one list per quadrant of the grid index range;
        /// CalcField later writes each item's wall or support in place, and Calc clears all four at
        /// its end, so EleCount reads zero after Calc returns.
        /// </summary>
        private List<MassInfo> bottomLeft = new List<MassInfo>();
        private List<MassInfo> bottomRight = new List<MassInfo>();
        private List<MassInfo> topLeft = new List<MassInfo>();
        private List<MassInfo> topRight = new List<MassInfo>();
        /// <summary>
        /// Slab centroid from Init; the moment sums in InitField are taken about this point.
        /// </summary>
        private double centX;
        private double centY;
        /// <summary>
        /// Net slab area: edge polygon area minus every opening's area, divided by 10000 at the end
        /// of Calc.
        /// </summary>
        private double area;
        /// <summary>
        /// Second moments of area summed cell by cell under objLock: Ix from squared y offsets, Iy
        /// from squared x offsets; Ip is their sum and ls is sqrt(Ip / area).
        /// </summary>
        private double Ix;
        private double Iy;
        private double Ip;
        private double ls;
        /// <summary>
        /// Guards every structure shared by worker threads: the quadrant lists, threadPool, Ix and
        /// Iy, the hit counters and LoadAreaBorders.
        /// </summary>
        private object objLock = new object();
        /// <summary>
        /// Threads started by the current Calc stage; WaitForThreads polls them and Calc clears the
        /// list between stages.
        /// </summary>
        private List<Thread> threadPool = new List<Thread>();
        /// <summary>
        /// Bounding rectangles parallel by index to floor.walls and floor.slab.openings, used to
        /// skip openings that cannot lie between a point and a wall.
        /// </summary>
        private List<PolyRectangle> wallRectangles = new List<PolyRectangle>();
        private List<PolyRectangle> holeRectangles = new List<PolyRectangle>();
        #region Results
        /// <summary>
        /// One entry per traced cloud of more than one cell, each a list of outlines in rounded
        /// world coordinates ending on their start point; entries are appended as threads finish,
        /// so their order and count need not match the wall and support indices.
        /// </summary>
        public List<List<List<Point>>> LoadAreaBorders = new List<List<List<Point>>>();
        /// <summary>
        /// Recursion depth of CalcFields; the grid is split into 4^maxDepth blocks, each filled by
        /// its own InitField thread.
        /// </summary>
        private int maxDepth = 1;
        /// <summary>
        /// Share of all slab cells assigned to each wall, by floor.walls index (joists included),
        /// computed as wallsHit[i] / EleCount in Calc.
        /// </summary>
        public List<double> walls = new List<double>();
        private List<int> wallsHit = new List<int>();
        /// <summary>
        /// Share of all slab cells assigned to each support, by floor.supports index, from the
        /// counts in supportsHit.
        /// </summary>
        public List<double> supports = new List<double>();
        private List<int> supportsHit = new List<int>();
        #endregion

        public MassDistribution() {
        }
        /// <summary>
        /// Must run before Calc: it prepares the grid and sizes the result lists to the wall and
        /// support counts that CalcField indexes directly. Any exception is swallowed, leaving
        /// whatever was set up before it.
        /// </summary>
        public void Init(Floor f, int distLimit) {
            try {
                DistLimit = distLimit;
                floor = new Floor(f);
                foreach (Joist j in floor.joists) {
                    // Each joist becomes a wall between its two end points, so cells can be
                    // assigned to joists exactly as to walls; the remaining constructor arguments
                    // are fixed values.
                    floor.walls.Add(new Wall(j.X1, j.Y1, j.X2, j.Y2, 100, 0, 0, 0));
                }
                // Centroid and net area feed the moment sums in InitField and the final ls =
                // sqrt(Ip / area).
                PointF p = floor.slab.Centroid();
                centX = p.X;
                centY = p.Y;
                area = floor.slab.edgePolygon.Area();
                foreach (Polygon po in floor.slab.openings) {
                    area -= po.Area();
                }

                // Start from the extreme double values so the first vertex sets every bound.
                minX = double.MaxValue;
                minY = double.MaxValue;
                maxX = double.MinValue;
                maxY = double.MinValue;
                foreach (PointF point in floor.slab.edgePolygon) {
                    minX = Math.Min(minX, point.X);
                    minY = Math.Min(minY, point.Y);
                    maxX = Math.Max(maxX, point.X);
                    maxY = Math.Max(maxY, point.Y);
                }
                vertPoly = new Polygon();
                horPoly = new Polygon();
                // Snap the near sides onto the grid: with spacing 10 and minX 23, minX % 10 is 3
                // and minX becomes 20. The parameter distLimit, not the field, is used here.
                if (minX % distLimit != 0) {
                    minX -= minX % distLimit;
                }
                if (minY % distLimit != 0) {
                    minY -= minY % distLimit;
                }
                // Extend the far side so the width is a whole number of cells: with minX 20 and
                // maxX 57, (57 - 20) % 10 is 7 and maxX grows by 3 to 60, giving four cells of 10.
                if ((maxX - minX) % distLimit != 0) {
                    maxX += distLimit - (maxX - minX) % distLimit;
                }
                if ((maxY - minY) % distLimit != 0) {
                    maxY += distLimit - (maxY - minY) % distLimit;
                }
                // Only the left and bottom sides are built, because every row shares the column
                // boundaries of horPoly and every column shares the row boundaries of vertPoly.
                vertPoly.Add(new PointF((float)minX, (float)minY));
                vertPoly.Add(new PointF((float)minX, (float)maxY));
                horPoly.Add(new PointF((float)minX, (float)minY));
                horPoly.Add(new PointF((float)maxX, (float)minY));
                // pm.dividePoly is given DistLimit as spacing; the resulting points are what
                // InitField reads as column and row boundaries.
                pm.dividePoly(vertPoly, false, (float)DistLimit);
                pm.dividePoly(horPoly, false, (float)DistLimit);

                bottomLeft.Clear();
                bottomRight.Clear();
                topLeft.Clear();
                topRight.Clear();

                // walls/wallsHit and supports/supportsHit get one zero per wall and per support,
                // because CalcField and Calc index them directly by wall or support number.
                walls.Clear();
                wallsHit.Clear();
                for (int i = 0; i < floor.walls.Count; i++) {
                    walls.Add(0);
                    wallsHit.Add(0);
                }
                supports.Clear();
                supportsHit.Clear();
                for (int i = 0; i < floor.supports.Count; i++) {
                    supports.Add(0);
                    supportsHit.Add(0);
                }
                LoadAreaBorders.Clear();
                wallRectangles.Clear();
                holeRectangles.Clear();
                // Rectangles are built in the same order as the openings and walls, so
                // holeRectangles[i] and wallRectangles[w] line up with floor.slab.openings[i] and
                // floor.walls[w].
                foreach (Polygon po in floor.slab.openings) {
                    holeRectangles.Add(new PolyRectangle(po));
                }
                foreach (Wall w in floor.walls) {
                    wallRectangles.Add(new PolyRectangle(w));
                }
                // Computed once here because PolyCut runs for many cell-wall pairs and only reads
                // this flag.
                convexEdgePoly = IsConvexPoly(floor.slab.edgePolygon);
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Runs the stages in a fixed order, joining each before the next: cell generation,
        /// nearest-assignee search, fractions, outline tracing per wall then per support, and
        /// moment scaling. Each stage reads what the previous one wrote to the shared lists, so no
        /// wait can be skipped. Exceptions are swallowed.
        /// </summary>
        public void Calc(int maxDepth) {
            try {
                this.maxDepth = maxDepth;
                // Index ranges span all columns (horPoly.Count - 1) and all rows (vertPoly.Count -
                // 1); CalcFields only starts threads and returns.
                CalcFields(0, horPoly.Count - 1, 0, vertPoly.Count - 1, bottomLeft, bottomRight, topLeft, topRight, 0);
                // Every InitField thread must have finished before the lists are read; the pool is
                // cleared so the next stage's wait only sees its own threads.
                WaitForThreads();
                threadPool.Clear();

                // Distances are only computed for the four top-level lists that CalcFields filled.
                // CalcFieldDistance runs at depth 0 and always starts its threads there.
                CalcFieldDistance(0, bottomLeft.Count, 0, bottomRight.Count, 0, topLeft.Count, 0, topRight.Count, bottomLeft, bottomRight, topLeft, topRight, 0);
                WaitForThreads();
                threadPool.Clear();

                // Fraction of cells per wall: 30 hits out of 120 cells gives 0.25. With no cells
                // at all, 0/0 in double arithmetic gives NaN.
                for (int i = 0; i < wallsHit.Count; i++) {
                    walls[i] = (double)wallsHit[i] / (double)EleCount;
                }
                for (int i = 0; i < supportsHit.Count; i++) {
                    supports[i] = (double)supportsHit[i] / (double)EleCount;
                }

                // One thread per wall traces its cells; the -1 support index makes
                // CalcWallLoadAreas use the wall cloud. This runs only after the assignment stage
                // is joined, since the clouds are built from the wall and support values it set.
                for (int i = 0; i < floor.walls.Count; i++) {
                    Thread t = new Thread(CalcWallLoadAreas);
                    t.Start(new object[] { i, -1 });
                    threadPool.Add(t);
                }
                WaitForThreads();
                threadPool.Clear();

                // Then one thread per support, with -1 as the wall index.
                for (int i = 0; i < floor.supports.Count; i++) {
                    Thread t = new Thread(CalcWallLoadAreas);
                    t.Start(new object[] { -1, i });
                    threadPool.Add(t);
                }
                WaitForThreads();
                threadPool.Clear();

                // The cell lists are released once the outlines exist; EleCount reads zero from
                // here on.
                bottomLeft.Clear();
                bottomRight.Clear();
                topLeft.Clear();
                topRight.Clear();

                // Dividing the fourth-power moments by 1e8 and the area by 1e4 equals dividing
                // every length by 100 before summing, so ls comes out one hundredth of the input
                // length unit. Example: Ip 2e8 and area 2e4 give ls 100 unscaled, and after
                // scaling Ip 2, area 2 and ls 1.
                Ix /= 1e8;
                Iy /= 1e8;
                Ip = Ix + Iy;

                area /= 10000;

                // Radius of gyration of the slab about its centroid: the square root of polar
                // moment over area.
                ls = Math.Sqrt(Ip / area);
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Read-only views of the results; they hold meaningful values only after Calc has
        /// finished.
        /// </summary>
        public double Ix_ { get { return Ix; } }
        public double Iy_ { get { return Iy; } }
        public double Ip_ { get { return Ip; } }
        public double ls_ { get { return ls; } }

        /// <summary>
        /// Halves the index rectangle [startX, endX) x [startY, endY) on each axis and recurses
        /// until depth reaches maxDepth, then starts one InitField thread per quadrant. Below the
        /// top level the same list fills all four slots, so every block inside the top-level
        /// bottom-left quadrant lands in bottomLeft, and so on. Example: 10 columns give wX 5 and
        /// halves [0,5) and [5,10); 11 columns give [0,5) and [5,11). The list parameters shadow
        /// the fields of the same names.
        /// </summary>
        private void CalcFields(int startX, int endX, int startY, int endY, List<MassInfo> bottomLeft, List<MassInfo> bottomRight, List<MassInfo> topLeft, List<MassInfo> topRight, int depth) {
            /* divide all into fields and assign field value to
             * all elements 
             */
            try {
                int wX = (endX - startX) / 2;
                int wY = (endY - startY) / 2;
                // With maxDepth 1 this level makes four child calls that each start four threads,
                // so 16 InitField threads write into the four lists.
                if (depth < maxDepth) {
                    CalcFields(startX, startX + wX, startY, startY + wY, bottomLeft, bottomLeft, bottomLeft, bottomLeft, depth + 1);
                    CalcFields(startX + wX, endX, startY, startY + wY, bottomRight, bottomRight, bottomRight, bottomRight, depth + 1);
                    CalcFields(startX, startX + wX, startY + wY, endY, topLeft, topLeft, topLeft, topLeft, depth + 1);
                    CalcFields(startX + wX, endX, startY + wY, endY, topRight, topRight, topRight, topRight, depth + 1);
                } else {
                    Thread t1 = new Thread(InitField);
                    Thread t2 = new Thread(InitField);
                    Thread t3 = new Thread(InitField);
                    Thread t4 = new Thread(InitField);
                    t1.Start(new object[] { startX, startX + wX, startY, startY + wY, bottomLeft });
                    t2.Start(new object[] { startX + wX, endX, startY, startY + wY, bottomRight });
                    t3.Start(new object[] { startX, startX + wX, startY + wY, endY, topLeft });
                    t4.Start(new object[] { startX + wX, endX, startY + wY, endY, topRight });
                    // Threads are registered through AddThread, which takes objLock as
                    // WaitForThreads does when it reads the pool.
                    AddThread(t1);
                    AddThread(t2);
                    AddThread(t3);
                    AddThread(t4);
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Starts one CalcField thread per quadrant list over the given index ranges; Calc passes
        /// each list's full range, so each thread handles every cell of one quadrant and writes the
        /// result into that list's items.
        /// </summary>
        private void CalcFieldDistance(int start1, int end1, int start2, int end2, int start3, int end3, int start4, int end4, List<MassInfo> bottomLeft, List<MassInfo> bottomRight, List<MassInfo> topLeft, List<MassInfo> topRight, int depth) {
            try {
                if (depth >= maxDepth || depth == 0) {
                    Thread t1 = new Thread(CalcField);
                    Thread t2 = new Thread(CalcField);
                    Thread t3 = new Thread(CalcField);
                    Thread t4 = new Thread(CalcField);
                    t1.Start(new object[] { start1, end1, bottomLeft });
                    t2.Start(new object[] { start2, end2, bottomRight });
                    t3.Start(new object[] { start3, end3, topLeft });
                    t4.Start(new object[] { start4, end4, topRight });
                    AddThread(t1);
                    AddThread(t2);
                    AddThread(t3);
                    AddThread(t4);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Appends one thread's batch to a shared quadrant list under objLock, then empties the
        /// batch; several InitField threads target the same list when maxDepth is above 0, so the
        /// lock serialises their AddRange calls.
        /// </summary>
        private void AddItems(List<MassInfo> items, List<MassInfo> newItems) {
            try {
                Monitor.Enter(objLock);
                items.AddRange(newItems);
                Monitor.Exit(objLock);
                newItems.Clear();
            } catch (Exception) {
            }
        }

        private void AddThread(Thread t) {
            try {
                Monitor.Enter(objLock);
                threadPool.Add(t);
                Monitor.Exit(objLock);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Polls the pool every 50 ms until no registered thread is alive, calling
        /// Application.DoEvents in between so a UI thread running Calc keeps handling window
        /// messages. The scan resumes at the thread found alive last time, since a thread that has
        /// ended never runs again and earlier entries need no recheck; Count is reread each pass,
        /// so threads added meanwhile are seen.
        /// </summary>
        private void WaitForThreads() {
            try {
                int i = 0;
                while (true) {
                    bool f = false;
                    Monitor.Enter(objLock);
                    for (int j = i; j < threadPool.Count; j++) {
                        if (threadPool[j].IsAlive) {
                            i = j;
                            f = true;
                            break;
                        }
                    }
                    Monitor.Exit(objLock);
                    if (!f) {
                        break;
                    }
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Thread body for one grid block, taking [startX, endX, startY, endY, list] boxed in an
        /// object[] and returning silently on any other shape. For each cell it takes the centre
        /// and size from the subdivided grid lines, keeps cells whose centre is not outside the
        /// slab edge and not strictly inside an opening, and adds them to the list in one batch at
        /// the end.
        /// </summary>
        private void InitField(object data) {
            try {
                if (data.GetType() != typeof(object[])) {
                    return;
                }
                object[] parameters = (object[])data;
                if (parameters.Length != 5) {
                    return;
                }
                int startX = (int)parameters[0];
                int endX = (int)parameters[1];
                int startY = (int)parameters[2];
                int endY = (int)parameters[3];
                List<MassInfo> items = (List<MassInfo>)parameters[4];

                List<MassInfo> newItems = new List<MassInfo>();
                for (int j = startY; j < endY; j++) {
                    for (int i = startX; i < endX; i++) {
                        MassInfo mi = new MassInfo();
                        // Cell centre: with column boundaries at 20 and 30, mi.x = (30 - 20) / 2 +
                        // 20 = 25, and the cell width d1 is 10.
                        mi.x = (horPoly[i + 1].X - horPoly[i].X) / 2 + horPoly[i].X;
                        mi.y = (vertPoly[j + 1].Y - vertPoly[j].Y) / 2 + vertPoly[j].Y;
                        
                        double d1 = horPoly[i + 1].X - horPoly[i].X;
                        double d2 = vertPoly[j + 1].Y - vertPoly[j].Y;
                        // Cell area weights this cell's share of Ix and Iy; the local shadows the
                        // net-area field of the same name.
                        double area = d1 * d2;

                        //==================================
                        // Get all inside border elements = corret in correlation to Robot
                        if (floor.slab.edgePolygon.whereIs(new PointF((float)mi.x, (float)mi.y)) == Polygon.Point2PolyRelation.outside) {
                            continue;
                        }
                        // Only a result of inside rejects a cell here, so centres on an opening's
                        // border stay in the slab; likewise the edge test above only drops outside
                        // centres and keeps border ones.
                        bool insideOpening = false;
                        foreach (Polygon openP in floor.slab.openings) {
                            if (openP.whereIs(new PointF((float)mi.x, (float)mi.y)) == Polygon.Point2PolyRelation.inside) {
                                insideOpening = true;
                                break;
                            }
                        }
                        if (insideOpening) {
                            continue;
                        }
                        newItems.Add(mi);
                        // Each cell adds its area times its squared offset from the centroid: with
                        // centY 50, mi.y 65 and cell area 100, Ix grows by 15^2 * 100 = 22500. The
                        // lock is needed because every InitField thread adds to the same two
                        // fields.
                        Monitor.Enter(objLock);
                        Ix += Math.Pow(mi.y - centY, 2) * area;
                        Iy += Math.Pow(mi.x - centX, 2) * area;
                        Monitor.Exit(objLock);
                        //==================================
                    }
                }
                // One AddItems call per thread keeps locking to a single AddRange per block.
                AddItems(items, newItems);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Thread body assigning each cell in [start, end) of one list to its closest wall or
        /// support. Walls are measured to their nearest point; when the straight path crosses the
        /// slab edge or an opening, the corner-to-corner detour from FindWallMinDist is used
        /// instead. Supports only compete when nearer than the best wall, and the wall wins an
        /// exact tie. The chosen index is stored on the item and counted under objLock.
        /// </summary>
        private void CalcField(object data) {
            try {
                if (data.GetType() != typeof(object[])) {
                    return;
                }
                object[] parameters = (object[])data;
                if (parameters.Length != 3) {
                    return;
                }
                int start = (int)parameters[0];
                int end = (int)parameters[1];
                List<MassInfo> items = (List<MassInfo>)parameters[2];
                // Each thread has its own generator with a fixed seed, so tie-breaks follow the
                // same random sequence every run; which cell gets which draw still depends on the
                // order cells reached the list.
                Random r = new Random(42);
                for (int i = start; i < end; i++) {
                    // Best unobstructed wall distance so far and, in minDistIndex and cutpoints,
                    // every wall index and nearest point tied at that distance.
                    double minDist = double.MaxValue;
                    int minDistWall = -1;
                    double minDistSupport = double.MaxValue;
                    int minDistSupport_ = -1;
                    // Each CalcField thread owns one list and no thread adds to the lists during
                    // this stage, so items are read without the lock.
                    MassInfo mi = items[i];
                    List<int> minDistIndex = new List<int>();
                    List<PointF> cutpoints = new List<PointF>();
                    List<int> minDistSupportIndex = new List<int>();
                    // Walls whose straight path is blocked, kept with their straight distance and
                    // nearest point for the detour pass below.
                    List<Wall> possibleWalls = new List<Wall>();
                    List<float> possibleWallDistances = new List<float>();
                    List<PointF> possibleWallCutPoints = new List<PointF>();

                    foreach (Wall w in floor.walls) {
                        PointF cutPoint = new PointF();
                        // Straight distance from the cell centre to the wall segment; cutPoint
                        // receives the segment point where it is reached.
                        float dist = distance(new PointF((float)w.X1s, (float)w.Y1s), new PointF((float)w.X2s, (float)w.Y2s), new PointF((float)mi.x, (float)mi.y), out cutPoint);
                        // Only walls at or under the current best are examined; a blocked one is
                        // queued even on a tie, and an unblocked one becomes the new best or joins
                        // the tie list.
                        if (dist <= minDist) {
                            // Blocked means the segment from the cell centre to cutPoint meets the
                            // slab edge or one opening in two or more points.
                            if (PolyCut(new PointF((float)mi.x, (float)mi.y), cutPoint, floor.walls.IndexOf(w))) {
                                possibleWalls.Add(w);
                                possibleWallDistances.Add(dist);
                                possibleWallCutPoints.Add(cutPoint);
                            } else {
                                if (dist < minDist) {
                                    minDist = dist;
                                    minDistWall = floor.walls.IndexOf(w);
                                    minDistIndex.Clear();
                                    cutpoints.Clear();
                                    minDistIndex.Add(floor.walls.IndexOf(w));
                                    cutpoints.Add(cutPoint);
                                } else if (minDist == dist) {
                                    minDistIndex.Add(floor.walls.IndexOf(w));
                                    cutpoints.Add(cutPoint);
                                }
                            }
                        }
                    }
                    // Detour pass: a detour is never shorter than the straight distance, so walls
                    // whose straight distance does not beat the final unobstructed best are not
                    // searched.
                    foreach (Wall wall in possibleWalls) {
                        int wallIndex = possibleWalls.IndexOf(wall);
                        if (possibleWallDistances[wallIndex] < minDist) {
                            // The current best is the pruning bound; a search that finds nothing
                            // returns double.MaxValue, which casts to positive infinity as a float
                            // and so never wins.
                            float distance = (float)FindWallMinDist(floor.walls.IndexOf(wall), new PointF((float)mi.x, (float)mi.y), possibleWallCutPoints[wallIndex], minDist, 0.0, new List<PointF>());
                            if (distance < minDist) {
                                minDist = distance;
                                minDistWall = floor.walls.IndexOf(wall);
                                minDistIndex.Clear();
                                cutpoints.Clear();
                                minDistIndex.Add(floor.walls.IndexOf(wall));
                                cutpoints.Add(possibleWallCutPoints[wallIndex]);
                            } else if (minDist == distance) {
                                minDistIndex.Add(floor.walls.IndexOf(wall));
                                cutpoints.Add(possibleWallCutPoints[wallIndex]);
                            }
                        }
                    }

                    // Several walls tie; walls reached at a point strictly along them are
                    // preferred, and only if there are none are walls meeting at a shared end
                    // point considered.
                    if (minDistIndex.Count > 1) {
                        // first we are looking for walls with no cut points at endpoints, meaning the cutting occurs a point of the wall
                        List<int> noEndPointWalls = null;
                        noEndPointWalls = GetNoEndpointWalls(minDistIndex, cutpoints);
                        if (noEndPointWalls.Count == 1) {
                            minDistWall = noEndPointWalls[0];
                        } else if (noEndPointWalls.Count > 1) {
                            // we select a wall from this subgroup randomly
                            int randomNoEndPointIndex = r.Next(noEndPointWalls.Count);
                            minDistWall = noEndPointWalls[randomNoEndPointIndex];
                        } else {
                            // we have walls which meet at cut points
                            List<PointF> uniqueCutPoints = new List<PointF>();
                            List<List<int>> cutWalls = new List<List<int>>();
                            // Groups the tied walls by nearest point; uniqueCutPoints[k] pairs
                            // with cutWalls[k].
                            GetUniqueCutPoints(cutpoints, minDistIndex, ref uniqueCutPoints, ref cutWalls);
                            // All tied walls end at the same point: GetNearestWalls keeps those
                            // whose direction from that point leads nearest to the cell centre,
                            // and the generator picks among any tie that remains.
                            if (uniqueCutPoints.Count == 1) {
                                // only one cut point shared by all walls
                                List<int> nearestWalls = GetNearestWalls(cutWalls[0], uniqueCutPoints[0], new PointF((float)mi.x, (float)mi.y));
                                minDistWall = nearestWalls[r.Next(nearestWalls.Count)];
                            } else {
                                // Several distinct end points: one group is drawn at random, then
                                // resolved like the single-point case if it holds more than one
                                // wall.
                                int randomCutPointsIndex = r.Next(cutWalls.Count);
                                if (cutWalls[randomCutPointsIndex].Count == 1) {
                                    minDistWall = cutWalls[randomCutPointsIndex][0];
                                } else {
                                    List<int> nearestWalls = GetNearestWalls(cutWalls[randomCutPointsIndex], uniqueCutPoints[randomCutPointsIndex], new PointF((float)mi.x, (float)mi.y));
                                    minDistWall = nearestWalls[r.Next(nearestWalls.Count)];
                                }
                            }
                        }
                    }
                    // Supports only matter when nearer than the chosen wall distance, since the
                    // wall wins ties and anything farther would lose anyway.
                    List<Support> possibleSupports = new List<Support>();
                    List<float> possibleSupportDistances = new List<float>();
                    foreach (Support s in floor.supports) {
                        // Supports are points, so the plain point distance applies and no nearest
                        // point is needed.
                        float dist = distance(new PointF((float)s.X, (float)s.Y), new PointF((float)mi.x, (float)mi.y));
                        if (dist < minDist) {
                            // A blocked support within the best support distance so far goes to
                            // the detour pass; any other support becomes the best or joins the tie
                            // list only when its straight distance reaches or beats that best.
                            if (dist <= minDistSupport && PolyCut(new PointF((float)mi.x, (float)mi.y), new PointF((float)s.X, (float)s.Y))) {
                                possibleSupports.Add(s);
                                possibleSupportDistances.Add(dist);
                            } else {
                                if (dist < minDistSupport) {
                                    minDistSupport = dist;
                                    minDistSupport_ = floor.supports.IndexOf(s);
                                    minDistSupportIndex.Clear();
                                    minDistSupportIndex.Add(floor.supports.IndexOf(s));
                                } else if (minDistSupport == dist) {
                                    minDistSupportIndex.Add(floor.supports.IndexOf(s));
                                }
                            }
                        }
                    }
                    foreach (Support s in possibleSupports) {
                        int supportIndex = possibleSupports.IndexOf(s);
                        // Detours are searched only for supports whose straight distance beats
                        // both the best support and the best wall; the bound passed is the best
                        // support distance.
                        if (possibleSupportDistances[supportIndex] < minDistSupport && possibleSupportDistances[supportIndex] < minDist) {
                            float distance = (float)FindSupportMinDist(new PointF((float)s.X, (float)s.Y), new PointF((float)mi.x, (float)mi.y), minDistSupport, 0.0, new List<PointF>());
                            if (distance < minDistSupport) {
                                minDistSupport = distance;
                                minDistSupport_ = floor.supports.IndexOf(s);
                                minDistSupportIndex.Clear();
                                minDistSupportIndex.Add(floor.supports.IndexOf(s));
                            } else if (minDistSupport == distance) {
                                minDistSupportIndex.Add(floor.supports.IndexOf(s));
                            }
                        }
                    }
                    // Written back under objLock because four threads update the shared hit
                    // counters; with minDist equal to minDistSupport the wall is chosen.
                    Monitor.Enter(objLock);
                    try {
                        if (minDist <= minDistSupport) {
                            items[i].wall = minDistWall;
                            wallsHit[minDistWall] = wallsHit[minDistWall] + 1;
                        } else {
                            items[i].support = minDistSupport_;
                            supportsHit[minDistSupport_] = supportsHit[minDistSupport_] + 1;
                        }
                    } finally {
                        Monitor.Exit(objLock);
                    }
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Resolves walls that all reach the cell at one shared end point. For each wall it offsets
        /// that end point by 0.1 times row / !row, with row running toward the wall's other end,
        /// and measures the probe's distance to the cell centre; walls at the smallest distance are
        /// returned, several on a tie. If any wall lacks cutPoint as an end, an empty list is
        /// returned.
        /// </summary>
        private List<int> GetNearestWalls(List<int> walls, PointF cutPoint, PointF midPoint) {
            try {
                List<double> distancesToCuttingPoints = new List<double>();
                for (int i = 0; i < walls.Count; i++) {
                    PointF point1 = new PointF((float)floor.walls[walls[i]].X1s, (float)floor.walls[walls[i]].Y1s);
                    PointF point2 = new PointF((float)floor.walls[walls[i]].X2s, (float)floor.walls[walls[i]].Y2s);

                    Vector2D v = null;
                    // In both branches row points from the shared end to the wall's other end.
                    if (point1 == cutPoint) {
                        Vector2D row = new Vector2D(point1, point2);
                        v = new Vector2D(point1) + 0.1 * (row / !row);
                    } else if (point2 == cutPoint) {
                        Vector2D row = new Vector2D(point2, point1);
                        v = new Vector2D(point2) + 0.1 * (row / !row);
                    } else {
                        return new List<int>();
                    }
                    distancesToCuttingPoints.Add(distance(new PointF((float)v.v1, (float)v.v2), midPoint));
                }

                List<int> nearestWalls = new List<int>();
                for (int i = 0; i < distancesToCuttingPoints.Count; i++) {
                    if (nearestWalls.Count == 0) {
                        nearestWalls.Add(walls[i]);
                        continue;
                    }
                    // The current best distance is looked up through the position of
                    // nearestWalls[0] in walls, which relies on walls holding each index once;
                    // equal distances append, smaller ones restart the list.
                    if (distancesToCuttingPoints[i] == distancesToCuttingPoints[walls.IndexOf(nearestWalls[0])]) {
                        nearestWalls.Add(walls[i]);
                    } else if (distancesToCuttingPoints[i] < distancesToCuttingPoints[walls.IndexOf(nearestWalls[0])]) {
                        nearestWalls.Clear();
                        nearestWalls.Add(walls[i]);
                    }
                }
                return nearestWalls;
            } catch (Exception) {
                return new List<int>();
            }
        }

        /// <summary>
        /// Returns the walls whose nearest point is neither of their end points, that is, walls
        /// reached strictly along their length. The lists must be parallel; differing lengths give
        /// an empty list. The exact float comparison works because distance() returns a wall end
        /// unchanged as cutPoint when the end is nearest.
        /// </summary>
        private List<int> GetNoEndpointWalls(List<int> walls, List<PointF> cutpoints) {
            try {
                List<int> nearestWalls = new List<int>();
                if (cutpoints.Count != walls.Count) {
                    return nearestWalls;
                }
                for (int i = 0; i < walls.Count; i++) {
                    PointF point1 = new PointF((float)floor.walls[walls[i]].X1s, (float)floor.walls[walls[i]].Y1s);
                    PointF point2 = new PointF((float)floor.walls[walls[i]].X2s, (float)floor.walls[walls[i]].Y2s);
                    if (!(cutpoints[i] == point1 || cutpoints[i] == point2)) {
                        nearestWalls.Add(walls[i]);
                    }
                }
                return nearestWalls;
            } catch (Exception) {
                return new List<int>();
            }
        }

        /// <summary>
        /// Groups walls by the exact nearest point they share, in first-seen order. Example: cut
        /// points [A, B, A] with walls [3, 5, 7] give uniqueCutPoints [A, B] and cutWalls [[3, 7],
        /// [5]].
        /// </summary>
        private void GetUniqueCutPoints(List<PointF> cutpoints, List<int> walls, ref List<PointF> uniqueCutPoints, ref List<List<int>> cutWalls) {
            try {
                uniqueCutPoints.Clear();
                cutWalls.Clear();
                for (int i = 0; i < cutpoints.Count; i++) {
                    // a new cutting point
                    if (!uniqueCutPoints.Contains(cutpoints[i])) {
                        uniqueCutPoints.Add(cutpoints[i]);
                        cutWalls.Add(new List<int>());
                        cutWalls[cutWalls.Count - 1].Add(walls[i]);
                    } else {
                        int ind = uniqueCutPoints.IndexOf(cutpoints[i]);
                        cutWalls[ind].Add(walls[i]);
                    }
                }
            } catch (Exception) {
            }
        }

        public double DistLimit {
            get { return distLimit; }
            set { distLimit = value; }
        }
        /// <summary>
        /// Number of slab cells currently held; it is the denominator of the wall and support
        /// fractions and is meaningful only between the cell stage and the clearing at the end of
        /// Calc.
        /// </summary>
        public long EleCount {
            get {
                return bottomLeft.Count + bottomRight.Count + topLeft.Count + topRight.Count;
            }
        }
        /// <summary>
        /// Distance from p1 to the segment g1-g2, with cutPoint set to where it is reached: the
        /// foot of the perpendicular when that falls within the segment, otherwise the nearer end.
        /// Axis-parallel segments are handled separately because the slope formula below would
        /// produce infinite slopes for them.
        /// </summary>
        private float distance(PointF g1, PointF g2, PointF p1, out PointF cutPoint) {
            if (g1 == p1) {
                cutPoint = p1;
                return 0;
            }
            if (g2 == p1) {
                cutPoint = p1;
                return 0;
            }
            // Horizontal segment: for g1 (0,5), g2 (10,5) and p1 (4,9), p1.X lies in range, so the
            // result is 4 with cut point (4,5).
            if (g1.Y == g2.Y) {
                float smallerx = 0;
                float biggerx = 0;
                PointF smaller = new PointF();
                PointF bigger = new PointF();
                if (g1.X < g2.X) {
                    smallerx = g1.X;
                    biggerx = g2.X;
                    smaller = g1;
                    bigger = g2;
                } else {
                    smallerx = g2.X;
                    biggerx = g1.X;
                    smaller = g2;
                    bigger = g1;
                }
                if (smallerx <= p1.X && p1.X <= biggerx) {
                    cutPoint = new PointF(p1.X, g1.Y);
                    return (float)Math.Abs(p1.Y - g1.Y);
                }
                // Outside the range the end on p1's side is nearest: for p1 (14,9) that is (10,5),
                // at sqrt(16 + 16) ≈ 5.66.
                if (p1.X > bigger.X) {
                    cutPoint = bigger;
                    return distance(bigger, p1);
                } else {
                    cutPoint = smaller;
                    return distance(smaller, p1);
                }
            }
            // Vertical segment, handled the same way with the axes swapped.
            if (g1.X == g2.X) {
                float smallery = 0;
                float biggery = 0;
                PointF smaller = new PointF();
                PointF bigger = new PointF();
                if (g1.Y < g2.Y) {
                    smallery = g1.Y;
                    biggery = g2.Y;
                    smaller = g1;
                    bigger = g2;
                } else {
                    smallery = g2.Y;
                    biggery = g1.Y;
                    smaller = g2;
                    bigger = g1;
                }
                if (smallery <= p1.Y && p1.Y <= biggery) {
                    cutPoint = new PointF(g1.X, p1.Y);
                    return (float)Math.Abs(g1.X - p1.X);
                }
                if (p1.Y > bigger.Y) {
                    cutPoint = bigger;
                    return distance(bigger, p1);
                } else {
                    cutPoint = smaller;
                    return distance(smaller, p1);
                }
            }
            //calculation the gradient of the line using the selected random points
            float a = (g2.Y - g1.Y) / (g2.X - g1.X);
            //calculating the intercept that the line makes with the y-axis.
            float b = (g1.Y - a * g1.X);
            //calculating the gradient of the shortest distance line
            float a2 = -1 / a;
            //calculating the intercept with the y-axis for the
            //shortest distance line that is perpendicular to the generated line
            float b2 = (p1.Y - a2 * p1.X);

            //intersection point of the drawn perpendicular line 
            PointF intersection = new PointF();
            // Intersection of y = a·x + b with y = a2·x + b2. Example: g1 (0,0), g2 (10,10), p1
            // (10,0) give a 1, b 0, a2 -1, b2 10, so the foot is (5,5) and the distance sqrt(50) ≈
            // 7.07.
            intersection.X = (b2 - b) / (a - a2);
            intersection.Y = intersection.X * a + b;
            cutPoint = intersection;
            //calculating the minimum distance from the point to the above line
            float minx = 0;
            float maxx = 0;
            if (g1.X < g2.X) {
                minx = g1.X;
                maxx = g2.X;
            } else {
                minx = g2.X;
                maxx = g1.X;
            }
            // The segment is neither vertical nor horizontal here, so the foot lies on it exactly
            // when its x is within the ends' x-range; otherwise the nearer end is taken, g1 on a
            // tie.
            if (minx <= intersection.X && intersection.X <= maxx) {
                return distance(p1, intersection);
            } else {
                float mincenterDist = 0;
                float maxcenterDist = 0;
                mincenterDist = this.distance(g1, p1);
                maxcenterDist = this.distance(g2, p1);
                float distance = mincenterDist;
                cutPoint = g1;
                if (distance > maxcenterDist) {
                    cutPoint = g2;
                    distance = maxcenterDist;
                }
                return distance;
            }
        }
        /// <summary>
        /// Euclidean distance with exact shortcuts for equal points and shared coordinates, which
        /// avoid the square root.
        /// </summary>
        private float distance(PointF p1, PointF p2) {
            if (p1 == p2) {
                return 0;
            }
            if (p1.X == p2.X) {
                return Math.Abs(p1.Y - p2.Y);
            } else if (p1.Y == p2.Y) {
                return Math.Abs(p1.X - p2.X);
            }
            float x_ = p2.X - p1.X;
            float y_ = p2.Y - p1.Y;
            float distance = (float)Math.Sqrt(x_ * x_ + y_ * y_);
            return distance;
        }

        /// <summary>
        /// Collects the centres of every cell assigned to the given wall from all four lists,
        /// truncated to integer coordinates, and sorts them by x then y. The sort puts the lowest
        /// cell of the leftmost column first, which CalcWallLoadAreas uses as its tracing start.
        /// </summary>
        private List<Point> GetWallCloud(int wall) {
            try {
                List<Point> list = new List<Point>();
                for (int i = 0; i < bottomLeft.Count; i++) {
                    if (bottomLeft[i].wall == wall) {
                        list.Add(new Point((int)bottomLeft[i].x, (int)bottomLeft[i].y));
                    }
                }
                for (int i = 0; i < bottomRight.Count; i++) {
                    if (bottomRight[i].wall == wall) {
                        list.Add(new Point((int)bottomRight[i].x, (int)bottomRight[i].y));
                    }
                }
                for (int i = 0; i < topLeft.Count; i++) {
                    if (topLeft[i].wall == wall) {
                        list.Add(new Point((int)topLeft[i].x, (int)topLeft[i].y));
                    }
                }
                for (int i = 0; i < topRight.Count; i++) {
                    if (topRight[i].wall == wall) {
                        list.Add(new Point((int)topRight[i].x, (int)topRight[i].y));
                    }
                }
                list.Sort(PointCompare);
                return list;
            } catch (Exception) {
                return new List<Point>();
            }
        }

        /// <summary>
        /// Same as GetWallCloud, selecting cells by their support index.
        /// </summary>
        private List<Point> GetSupportCloud(int sup) {
            try {
                List<Point> list = new List<Point>();
                for (int i = 0; i < bottomLeft.Count; i++) {
                    if (bottomLeft[i].support == sup) {
                        list.Add(new Point((int)bottomLeft[i].x, (int)bottomLeft[i].y));
                    }
                }
                for (int i = 0; i < bottomRight.Count; i++) {
                    if (bottomRight[i].support == sup) {
                        list.Add(new Point((int)bottomRight[i].x, (int)bottomRight[i].y));
                    }
                }
                for (int i = 0; i < topLeft.Count; i++) {
                    if (topLeft[i].support == sup) {
                        list.Add(new Point((int)topLeft[i].x, (int)topLeft[i].y));
                    }
                }
                for (int i = 0; i < topRight.Count; i++) {
                    if (topRight[i].support == sup) {
                        list.Add(new Point((int)topRight[i].x, (int)topRight[i].y));
                    }
                }
                list.Sort(PointCompare);
                return list;
            } catch (Exception) {
                return new List<Point>();
            }
        }

        /// <summary>
        /// Orders points by X, then by Y, for List.Sort: (1,5) comes before (2,0), and (2,0) before
        /// (2,3).
        /// </summary>
        private int PointCompare(Point p1, Point p2) {
            if (p1.X < p2.X) {
                return -1;
            } else if (p1.X > p2.X) {
                return 1;
            } else {
                if (p1.Y < p2.Y) {
                    return -1;
                } else if (p1.Y > p2.Y) {
                    return 1;
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Thread body turning one wall's or one support's cells into outlines, taking [wall,
        /// support] with the unused index -1. Cell centres are mapped onto a boolean grid of step
        /// DistLimit, the boundary is walked with searchNextPoint from the first sorted cell, and
        /// further regions are seeded by scanning past the extent already covered. Outlines are
        /// converted back to world coordinates and appended to LoadAreaBorders; any exception is
        /// shown in a message box from this worker thread.
        /// </summary>
        private void CalcWallLoadAreas(object data) {
            try {
                if (data.GetType() != typeof(object[])) {
                    return;
                }
                object[] parameters = (object[])data;
                if (parameters.Length != 2) {
                    return;
                }
                int wall = (int)parameters[0];
                int support = (int)parameters[1];

                List<List<Point>> points = new List<List<Point>>(floor.walls.Count + floor.supports.Count);
                if (wall > -1) {
                    points.Add(GetWallCloud(wall));
                } else if (support > -1) {
                    points.Add(GetSupportCloud(support));
                }
                List<List<List<Point>>> areas = new List<List<List<Point>>>(points.Count);
                // A centre's grid index is (coordinate - minimum) / step with integer division.
                int step = (int)DistLimit;
                foreach (List<Point> cloud in points) {
                    // A cloud of zero or one cell produces no outline, and nothing reaches
                    // LoadAreaBorders for it.
                    if (cloud.Count <= 1) {
                        areas.Add(new List<List<Point>>());
                        continue;
                    }
                    int minX = int.MaxValue;
                    int maxX = 0;
                    int minY = int.MaxValue;
                    int maxY = 0;
                    foreach (Point p in cloud) {
                        minX = Math.Min(minX, p.X);
                        maxX = Math.Max(maxX, p.X);
                        minY = Math.Min(minY, p.Y);
                        maxY = Math.Max(maxY, p.Y);
                    }

                    // Running extent of everything traced in this cloud: largest column reached
                    // (xUtrl), smallest row (yUtrl) and largest row (yUbrl); the search for
                    // further regions starts just beyond them.
                    int xUtrl = -1;
                    int yUtrl = int.MaxValue;
                    int yUbrl = -1;

                    // Grid size from the cloud's extent: centres at x 25, 35 and 45 with step 10
                    // give sizeX = 20 / 10 + 1 = 3, indices 0 to 2.
                    int sizeX = (maxX - minX) / step + 1;
                    int sizeY = (maxY - minY) / step + 1;
                    bool[,] tmpCloud = new bool[sizeX, sizeY];
                    foreach (Point p in cloud) {
                        tmpCloud[(p.X - minX) / step, (p.Y - minY) / step] = true;
                    }

                    List<List<Point>> areaCloud = new List<List<Point>>();

                    // cloud[0] has the smallest x after sorting, so it sits in column 0 at that
                    // column's lowest occupied row.
                    int startx = 0;
                    int starty = (cloud[0].Y - minY) / step;

                    Point firstP = new Point(startx, starty);
                    Stack<Point> queue = new Stack<Point>();
                    queue.Push(new Point(firstP.X, firstP.Y));

                    Stack<SearchDir> queueDir = new Stack<SearchDir>();

                    int x = 0;
                    int y = 0;

                    SearchDir dir = SearchDir.up;

                    // Initial heading from the start cell: up if the cell above is occupied, else
                    // up-right, right or down-right by the same test, and down only when the start
                    // is in the last column; the first match in that order wins.
                    x = firstP.X;
                    y = firstP.Y;

                    // first we check if we have rightposition
                    if (y + 1 < sizeY && tmpCloud[x, y + 1]) {
                        //dir is up
                    } else if (y + 1 < sizeY && x + 1 < sizeX && tmpCloud[x + 1, y + 1]) {
                        dir = SearchDir.upright;
                    } else if (x + 1 < sizeX && tmpCloud[x + 1, y]) {
                        dir = SearchDir.right;
                    } else if (x + 1 < sizeX) {
                        dir = SearchDir.downright;
                    } else {
                        dir = SearchDir.down;
                    }
                    queueDir.Push(dir);

                    // Outer loop: trace every queued start, then seed new starts from unexplored
                    // rows or columns, until the traced extent reaches the grid's last column and
                    // both its first and last rows.
                    while (true) {
                        while (queue.Count > 0) {
                            // Start point and heading are popped together; the two stacks are
                            // always pushed in pairs.
                            firstP = queue.Pop();
                            dir = queueDir.Pop();
                            x = firstP.X;
                            y = firstP.Y;
                            List<Point> tmpCloud2 = new List<Point>();
                            tmpCloud2.Add(firstP);

                            xUtrl = Math.Max(xUtrl, firstP.X);
                            if (yUtrl > firstP.Y) {
                                yUtrl = firstP.Y;
                            }
                            if (yUbrl < firstP.Y) {
                                yUbrl = firstP.Y;
                            }

                            // Walk the outline one straight run at a time: searchNextPoint moves
                            // x, y to the end of the run and turns dir, and the position is
                            // recorded even when only the heading changed, so repeats appear.
                            while (true) {
                                searchNextPoint(tmpCloud, sizeX, sizeY, ref x, ref y, ref dir);
                                tmpCloud2.Add(new Point(x, y));

                                xUtrl = Math.Max(xUtrl, x);
                                if (yUtrl > y) {
                                    yUtrl = y;
                                }
                                if (yUbrl < y) {
                                    yUbrl = y;
                                }
                                // The first two records never close the loop. At exactly three
                                // identical records the walk has only turned in place, so it goes
                                // on; otherwise returning to the start point closes the outline.
                                if (tmpCloud2.Count >= 3) {
                                    // check if we only had one point with two changes, two points with 1 change, or something else with zero changes
                                    if ((tmpCloud2.Count == 3) && (tmpCloud2[0] == tmpCloud2[1]) && (tmpCloud2[1] == tmpCloud2[2])) {
                                        continue;
                                    } else if (tmpCloud2[tmpCloud2.Count - 1] == firstP) {
                                        break;
                                    } else {
                                        continue;
                                    }
                                }
                            }
                            // Back to world coordinates, dropping records that repeat the previous
                            // one: grid (2,1) with minX 25, minY 15 and step 10 becomes (45, 25).
                            List<Point> a = new List<Point>();
                            a.Add(new Point(minX + tmpCloud2[0].X * step, minY + tmpCloud2[0].Y * step));
                            for (int i = 1; i < tmpCloud2.Count; i++) {
                                if (tmpCloud2[i] != tmpCloud2[i - 1]) {
                                    a.Add(new Point(minX + tmpCloud2[i].X * step, minY + tmpCloud2[i].Y * step));
                                }
                            }
                            areaCloud.Add(a);

                            // go somewhere
                            if (queue.Count > 0) {
                                continue;
                            }
                            // try adding a new point below
                            if (yUbrl < sizeY - 1) {
                                for (y = yUbrl + 1; y < sizeY; y++) {
                                    for (x = 0; x < sizeX; x++) {
                                        if (tmpCloud[x, y]) {
                                            break;
                                        }
                                    }
                                    if (x < sizeX && tmpCloud[x, y]) {
                                        break;
                                    }
                                }
                                if (x < sizeX && y < sizeY && !tmpCloud[x, y]) {
                                    throw new ApplicationException("error");
                                }
                                int lastX = x;
                                int lastY = y;
                                // Turn in place from up-left until the walker moves or its heading
                                // returns to up-left, then queue that point and heading unless the
                                // point is already queued.
                                dir = SearchDir.upleft;
                                do {
                                    searchNextPoint(tmpCloud, sizeX, sizeY, ref x, ref y, ref dir);
                                } while (x == lastX && y == lastY && dir != SearchDir.upleft);
                                if (!queue.Contains(new Point(x, y))) {
                                    queue.Push(new Point(x, y));
                                    queueDir.Push(dir);
                                }
                            }
                            // try adding a new point right
                            if (xUtrl < sizeX - 1) {
                                for (x = xUtrl + 1; x < sizeX; x++) {
                                    for (y = sizeY - 1; y > -1; y--) {
                                        if (tmpCloud[x, y]) {
                                            break;
                                        }
                                    }
                                    if (y > -1 && tmpCloud[x, y]) {
                                        break;
                                    }
                                }
                                if (x < sizeX && y > -1 && !tmpCloud[x, y]) {
                                    throw new ApplicationException("error");
                                }
                                int lastX = x;
                                int lastY = y;
                                dir = SearchDir.upright;
                                do {
                                    searchNextPoint(tmpCloud, sizeX, sizeY, ref x, ref y, ref dir);
                                } while (x == lastX && y == lastY && dir != SearchDir.upright);
                                if (!queue.Contains(new Point(x, y))) {
                                    queue.Push(new Point(x, y));
                                    queueDir.Push(dir);
                                }
                            }
                            // try adding a new point up
                            if (yUtrl > 0) {
                                for (y = yUtrl - 1; y > -1; y--) {
                                    for (x = sizeX - 1; x > -1; x--) {
                                        if (tmpCloud[x, y]) {
                                            break;
                                        }
                                    }
                                    if (x > -1 && tmpCloud[x, y]) {
                                        break;
                                    }
                                }
                                if (x > -1 && y > -1 && !tmpCloud[x, y]) {
                                    throw new ApplicationException("error");
                                }
                                int lastX = x;
                                int lastY = y;
                                dir = SearchDir.downright;
                                do {
                                    searchNextPoint(tmpCloud, sizeX, sizeY, ref x, ref y, ref dir);
                                } while (x == lastX && y == lastY && dir != SearchDir.downright);
                                if (!queue.Contains(new Point(x, y))) {
                                    queue.Push(new Point(x, y));
                                    queueDir.Push(dir);
                                }
                            }
                        }
                        // Finished once the combined extent touches the last column, row 0 and the
                        // last row with nothing queued; column 0 is covered by the first trace.
                        if (xUtrl == sizeX - 1 && yUtrl == 0 && yUbrl == sizeY - 1 && queue.Count == 0) {
                            break;
                        }
                    }
                    // Drop repeated outlines: any later outline containing the first point of an
                    // earlier one is taken as the same boundary traced again and removed, with j
                    // stepped back to stay on the next entry.
                    for (int i = 0; i < areaCloud.Count; i++) {
                        for (int j = i + 1; j < areaCloud.Count; j++) {
                            for (int k = 0; k < areaCloud[j].Count; k++) {
                                if (areaCloud[i][0] == areaCloud[j][k]) {
                                    areaCloud.RemoveAt(j);
                                    j--;
                                    break;
                                }
                            }
                        }
                    }
                    // LoadAreaBorders is shared by all wall and support threads, hence the lock.
                    Monitor.Enter(objLock);
                    LoadAreaBorders.Add(areaCloud);
                    Monitor.Exit(objLock);
                }
            } catch (Exception ex) {
                // Errors from the tracing, including the consistency checks above, surface here as
                // a message box raised on the worker thread.
                XtraMessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Moves the walker from (x, y) along one straight run of the region's boundary in heading
        /// dir and picks the next heading. The walk keeps empty cells, or the grid edge, on its
        /// left and occupied cells on its right, so with y upward it goes clockwise: up the left
        /// side, right along the top, down the right side, left along the bottom.
        /// </summary>
        private void searchNextPoint(bool[,] cloud, int sizeX, int sizeY, ref int x, ref int y, ref SearchDir dir) {
            bool first = true;
            switch (dir) {
                case SearchDir.up:
                    // always up, because we want have no box to the right
                    if (x == 0) {
                        while (++y < sizeY && cloud[x, y]) {
                            ;
                        }
                        // The loop overshoots by one, so y steps back to the last cell that
                        // passed.
                        --y;
                        if (y + 1 < sizeY) {
                            dir = SearchDir.upright;
                        } else {
                            dir = SearchDir.right;
                        }
                    } else {
                        while (++y < sizeY && (!cloud[x - 1, y] && cloud[x, y])) {
                            ;
                        }
                        --y;
                        // Up-left if the cell above-left is occupied, so the outline bends
                        // outward; otherwise up-right.
                        if (y + 1 < sizeY && cloud[x - 1, y + 1]) {
                            dir = SearchDir.upleft;
                        } else {
                            dir = SearchDir.upright;
                        }
                    }
                    break;
                // Right runs along the top side, stopping where the cell above becomes occupied;
                // in the last row only occupancy limits the run, and the heading becomes
                // down-right, or down at the last column.
                case SearchDir.right:
                    if (sizeY - 1 == y) {
                        while (++x < sizeX && cloud[x, y]) {
                            ;
                        }
                        --x;
                        if (x + 1 < sizeX) {
                            dir = SearchDir.downright;
                        } else {
                            dir = SearchDir.down;
                        }
                    } else {
                        while (++x < sizeX && (!cloud[x, y + 1] && cloud[x, y])) {
                            ;
                        }
                        --x;
                        if (x + 1 < sizeX && cloud[x + 1, y + 1]) {
                            dir = SearchDir.upright;
                        } else {
                            dir = SearchDir.downright;
                        }
                    }
                    break;
                // Down runs along the right side, stopping where the cell to the right becomes
                // occupied or the column ends.
                case SearchDir.down:
                    if (sizeX - 1 == x) {
                        while (--y > -1 && cloud[x, y]) {
                            ;
                        }
                        ++y;
                        if (y - 1 > -1) {
                            dir = SearchDir.downleft;
                        } else {
                            dir = SearchDir.left;
                        }
                    } else {
                        while (--y > -1 && (!cloud[x + 1, y] && cloud[x, y])) {
                            ;
                        }
                        ++y;
                        if (y - 1 > -1 && cloud[x + 1, y - 1]) {
                            dir = SearchDir.downright;
                        } else {
                            dir = SearchDir.downleft;
                        }
                    }
                    break;
                // Left runs along the bottom side, stopping where the cell below becomes occupied.
                case SearchDir.left:
                    if (y == 0) {
                        while (--x > -1 && cloud[x, y]) {
                            ;
                        }
                        ++x;
                        if (x - 1 > -1) {
                            dir = SearchDir.upleft;
                        } else {
                            dir = SearchDir.up;
                        }
                    } else {
                        while (--x > -1 && (!cloud[x, y - 1] && cloud[x, y])) {
                            ;
                        }
                        ++x;
                        if (x - 1 > -1 && cloud[x - 1, y - 1]) {
                            dir = SearchDir.downleft;
                        } else {
                            dir = SearchDir.upleft;
                        }
                    }
                    break;
                // Up-right steps diagonally while the cell above is empty and the one above-right
                // is occupied; from the second step on it also stops if the cell above-left of the
                // current one is occupied, a check the first step skips.
                case SearchDir.upright:
                    while (x + 1 < sizeX && y + 1 < sizeY && (!first && x > 0 ? !cloud[x - 1, y + 1] : true) && (!cloud[x, y + 1] && cloud[x + 1, y + 1])) {
                        x++;
                        y++;
                        first = false;
                    }
                    // Next heading follows which cells above are occupied: up-left, then up, then
                    // right; at the last column or top row the choice narrows to up, down or
                    // right.
                    if (y + 1 < sizeY) {
                        if (x + 1 < sizeX) {
                            if (x > 0 && cloud[x - 1, y + 1]) {
                                dir = SearchDir.upleft;
                            } else if (cloud[x, y + 1]) {
                                dir = SearchDir.up;
                            } else {
                                dir = SearchDir.right;
                            }
                        } else {
                            if (cloud[x, y + 1]) {
                                dir = SearchDir.up;
                            } else {
                                dir = SearchDir.down;
                            }
                        }
                    } else {
                        if (x + 1 < sizeX) {
                            dir = SearchDir.right;
                        } else {
                            dir = SearchDir.down;
                        }
                    }
                    break;
                // Down-right steps while the cell to the right is empty and the one below-right is
                // occupied; from the second step on it also requires the cell above-right to be
                // empty.
                case SearchDir.downright:
                    while (x + 1 < sizeX && y - 1 > -1 && (!first && y < sizeY - 1 ? !cloud[x + 1, y + 1] : true) && (!cloud[x + 1, y] && cloud[x + 1, y - 1])) {
                        x++;
                        y--;
                        first = false;
                    }
                    if (x + 1 < sizeX) {
                        if (y - 1 > -1) {
                            if (y < sizeY - 1 && cloud[x + 1, y + 1]) {
                                dir = SearchDir.upright;
                            } else if (cloud[x + 1, y]) {
                                dir = SearchDir.right;
                            } else {
                                dir = SearchDir.down;
                            }
                        } else {
                            if (cloud[x + 1, y]) {
                                dir = SearchDir.right;
                            } else {
                                dir = SearchDir.left;
                            }
                        }
                    } else {
                        if (y - 1 > -1) {
                            dir = SearchDir.down;
                        } else {
                            dir = SearchDir.left;
                        }
                    }
                    break;
                // Down-left steps while the cell below is empty and the one below-left is
                // occupied; from the second step on it also requires below-right to be empty.
                case SearchDir.downleft:
                    while (x - 1 > -1 && y - 1 > -1 && (!first && x < sizeX - 1 ? !cloud[x + 1, y - 1] : true) && (!cloud[x, y - 1] && cloud[x - 1, y - 1])) {
                        x--;
                        y--;
                        first = false;
                    }
                    if (y - 1 > -1) {
                        if (x - 1 > -1) {
                            if (x < sizeX - 1 && cloud[x + 1, y - 1]) {
                                dir = SearchDir.downright;
                            } else if (cloud[x, y - 1]) {
                                dir = SearchDir.down;
                            } else {
                                dir = SearchDir.left;
                            }
                        } else {
                            if (cloud[x, y - 1]) {
                                dir = SearchDir.down;
                            } else {
                                dir = SearchDir.up;
                            }
                        }
                    } else {
                        if (x - 1 > -1) {
                            dir = SearchDir.left;
                        } else {
                            dir = SearchDir.up;
                        }
                    }
                    break;
                // Up-left steps while the cell to the left is empty and the one above-left is
                // occupied; from the second step on it also requires below-left to be empty.
                case SearchDir.upleft:
                    while (x - 1 > -1 && y + 1 < sizeY && (!first && y > 0 ? !cloud[x - 1, y - 1] : true) && (!cloud[x - 1, y] && cloud[x - 1, y + 1])) {
                        x--;
                        y++;
                        first = false;
                    }
                    if (x - 1 > -1) {
                        if (y + 1 < sizeY) {
                            if (y > 0 && cloud[x - 1, y - 1]) {
                                dir = SearchDir.downleft;
                            } else if (cloud[x - 1, y]) {
                                dir = SearchDir.left;
                            } else {
                                dir = SearchDir.up;
                            }
                        } else {
                            if (cloud[x - 1, y]) {
                                dir = SearchDir.left;
                            } else {
                                dir = SearchDir.right;
                            }
                        }
                    } else {
                        if (y + 1 < sizeY) {
                            dir = SearchDir.up;
                        } else {
                            dir = SearchDir.right;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Classifies p on each axis against the bounding rectangle of floor.walls[wall]: strictly
        /// between the bounds is inside, beyond the maximum is bigger, and anything else, including
        /// a value equal to a bound, is smaller.
        /// </summary>
        private void GetRectangleRelation(PointF p, int wall, ref RectangleRelation x, ref RectangleRelation y) {
            try {
                if (wallRectangles[wall].minX < p.X && p.X < wallRectangles[wall].maxX) {
                    x = RectangleRelation.inside;
                } else if (p.X > wallRectangles[wall].maxX) {
                    x = RectangleRelation.bigger;
                } else {
                    x = RectangleRelation.smaller;
                }
                if (wallRectangles[wall].minY < p.Y && p.Y < wallRectangles[wall].maxY) {
                    y = RectangleRelation.inside;
                } else if (p.Y > wallRectangles[wall].maxY) {
                    y = RectangleRelation.bigger;
                } else {
                    y = RectangleRelation.smaller;
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Same classification against a single support point: an equal coordinate is inside, a
        /// larger one bigger, a smaller one smaller.
        /// </summary>
        private void GetPointRelation(PointF p, PointF support, ref RectangleRelation x, ref RectangleRelation y) {
            try {
                if (support.X == p.X) {
                    x = RectangleRelation.inside;
                } else if (p.X > support.X) {
                    x = RectangleRelation.bigger;
                } else {
                    x = RectangleRelation.smaller;
                }
                if (support.Y == p.Y) {
                    y = RectangleRelation.inside;
                } else if (p.Y > support.Y) {
                    y = RectangleRelation.bigger;
                } else {
                    y = RectangleRelation.smaller;
                }
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Rules out opening hole lying between p and the wall's rectangle: when p is beyond the
        /// rectangle on an axis, an opening wholly beyond p or wholly on the rectangle's far side
        /// on that axis is skipped. Example: wall rectangle x 0 to 10 and p.x 50 (bigger); an
        /// opening spanning x 60 to 70 has minX 60 &gt; 50 and is skipped. An axis marked inside
        /// never allows a skip.
        /// </summary>
        private bool CanSkipPoly(int hole, RectangleRelation x, RectangleRelation y, PointF p, int wall) {
            try {
                if (x == RectangleRelation.bigger) {
                    if (holeRectangles[hole].minX > p.X) {
                        return true;
                    }
                    if (holeRectangles[hole].maxX < wallRectangles[wall].minX) {
                        return true;
                    }
                } else if (x == RectangleRelation.smaller) {
                    if (holeRectangles[hole].maxX < p.X) {
                        return true;
                    }
                    if (holeRectangles[hole].minX > wallRectangles[wall].maxX) {
                        return true;
                    }
                }

                if (y == RectangleRelation.bigger) {
                    if (holeRectangles[hole].minY > p.Y) {
                        return true;
                    }
                    if (holeRectangles[hole].maxY < wallRectangles[wall].minY) {
                        return true;
                    }
                } else if (y == RectangleRelation.smaller) {
                    if (holeRectangles[hole].maxY < p.Y) {
                        return true;
                    }
                    if (holeRectangles[hole].minY > wallRectangles[wall].maxY) {
                        return true;
                    }
                }
                return false;
            } catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Point version for supports, with the support's coordinates serving as both bounds of the
        /// rectangle.
        /// </summary>
        private bool CanSkipPoly(int hole, RectangleRelation x, RectangleRelation y, PointF p, PointF support) {
            try {
                if (x == RectangleRelation.bigger) {
                    if (holeRectangles[hole].minX > p.X) {
                        return true;
                    }
                    if (holeRectangles[hole].maxX < support.X) {
                        return true;
                    }
                } else if (x == RectangleRelation.smaller) {
                    if (holeRectangles[hole].maxX < p.X) {
                        return true;
                    }
                    if (holeRectangles[hole].minX > support.X) {
                        return true;
                    }
                }

                if (y == RectangleRelation.bigger) {
                    if (holeRectangles[hole].minY > p.Y) {
                        return true;
                    }
                    if (holeRectangles[hole].maxY < support.Y) {
                        return true;
                    }
                } else if (y == RectangleRelation.smaller) {
                    if (holeRectangles[hole].maxY < p.Y) {
                        return true;
                    }
                    if (holeRectangles[hole].minY > support.Y) {
                        return true;
                    }
                }
                return false;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reports whether the straight segment p1-p2 is blocked: it counts distinct contact points
        /// with the closed slab edge (only when the edge is not convex) and with each opening
        /// CanSkipPoly does not rule out, and returns true as soon as one polygon yields two or
        /// more. A single contact, such as an end lying on a border, is not a block. Exceptions
        /// give false.
        /// </summary>
        private bool PolyCut(PointF p1, PointF p2, int wall) {
            try {
                List<PointF> cutPoints = null;
                int cutCount = 0;
                if (!convexEdgePoly) {
                    // The copy is closed by repeating the first vertex so the edge loop also
                    // covers the last edge back to the start.
                    Polygon tmpPoly = new Polygon(floor.slab.edgePolygon);
                    tmpPoly.Add(floor.slab.edgePolygon[0]);
                    PolyCut(tmpPoly, p1, p2, ref cutCount, ref cutPoints);
                    if (cutCount > 1) {
                        // no need to check the other polys
                        return true;
                    }
                }
                for (int i = 0; i < floor.slab.openings.Count; i++) {
                    // we will check if the poly is to the up and to the right, or to the right and to the down from p1. If so we can skip checking
                    RectangleRelation xRelation = RectangleRelation.smaller;
                    RectangleRelation yRelation = RectangleRelation.smaller;
                    // The relation depends only on p1 and the wall, so it is the same on every
                    // pass; only the opening changes.
                    GetRectangleRelation(p1, wall, ref xRelation, ref yRelation);
                    if (CanSkipPoly(i, xRelation, yRelation, p1, wall)) {
                        continue;
                    }
                    Polygon tmpPoly = new Polygon(floor.slab.openings[i]);
                    tmpPoly.Add(floor.slab.openings[i][0]);
                    PolyCut(tmpPoly, p1, p2, ref cutCount, ref cutPoints);
                    if (cutCount > 1) {
                        // no need to check the other polys
                        return true;
                    }
                }
                return false;
            } catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Same test toward a support point, using the point relation for the skip filter.
        /// </summary>
        private bool PolyCut(PointF p1, PointF support) {
            try {
                List<PointF> cutPoints = null;
                int cutCount = 0;
                if (!convexEdgePoly) {
                    Polygon tmpPoly = new Polygon(floor.slab.edgePolygon);
                    tmpPoly.Add(floor.slab.edgePolygon[0]);
                    PolyCut(tmpPoly, p1, support, ref cutCount, ref cutPoints);
                    if (cutCount > 1) {
                        // no need to check the other polys
                        return true;
                    }
                }
                for (int i = 0; i < floor.slab.openings.Count; i++) {
                    // we will check if the poly is to the up and to the right, or to the right and to the down from p1. If so we can skip checking
                    RectangleRelation xRelation = RectangleRelation.smaller;
                    RectangleRelation yRelation = RectangleRelation.smaller;
                    GetPointRelation(p1, support, ref xRelation, ref yRelation);
                    if (CanSkipPoly(i, xRelation, yRelation, p1, support)) {
                        continue;
                    }
                    Polygon tmpPoly = new Polygon(floor.slab.openings[i]);
                    tmpPoly.Add(floor.slab.openings[i][0]);
                    PolyCut(tmpPoly, p1, support, ref cutCount, ref cutPoints);
                    if (cutCount > 1) {
                        // no need to check the other polys
                        return true;
                    }
                }
                return false;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Counts distinct points where segment p1-p2 touches the closed polygon tmpPoly and lists
        /// them in cutPoints. A segment end that is an edge vertex or lies on the edge counts once,
        /// an edge vertex on the segment counts, and a proper crossing counts its intersection; an
        /// edge lying along the segment is set aside and its vertices struck from the count, so
        /// running along a border is not a crossing. count and cutPoints are reset on entry, so the
        /// result covers this polygon alone.
        /// </summary>
        private void PolyCut(Polygon tmpPoly, PointF p1, PointF p2, ref int count, ref List<PointF> cutPoints) {
            try {
                List<PointF> skipPoints = new List<PointF>();
                count = 0;
                cutPoints = new List<PointF>();
                for (int j = 0; j < tmpPoly.Count - 1; j++) {
                    // Edges sharing a vertex with the segment are settled here and skipped, which
                    // is why the collinear check is repeated in the second pass below.
                    if (p1 == tmpPoly[j] || p1 == tmpPoly[j + 1]) {
                        if (!cutPoints.Contains(p1)) {
                            cutPoints.Add(p1);
                            count++;
                        }
                        continue;
                    } else if (p2 == tmpPoly[j] || p2 == tmpPoly[j + 1]) {
                        if (!cutPoints.Contains(p2)) {
                            cutPoints.Add(p2);
                            count++;
                        }
                        continue;
                    }
                    Polygon line1 = new Polygon();
                    Polygon line2 = new Polygon();
                    line1.Add(tmpPoly[j]);
                    line1.Add(tmpPoly[j + 1]);
                    line2.Add(p1);
                    line2.Add(p2);
                    // The branches are tried in order, so each edge adds at most one point.
                    if (pm.OnBorder(line1, p1)) {
                        if (!cutPoints.Contains(p1)) {
                            cutPoints.Add(p1);
                            count++;
                        }
                    } else if (pm.OnBorder(line1, p2)) {
                        if (!cutPoints.Contains(p2)) {
                            cutPoints.Add(p2);
                            count++;
                        }
                    } else if (pm.OnBorder(line2, line1[0]) && pm.OnBorder(line2, line1[1])) {
                        // both points are on the line, we skip
                        if (!skipPoints.Contains(line1[0])) {
                            skipPoints.Add(line1[0]);
                        }
                        if (!skipPoints.Contains(line1[1])) {
                            skipPoints.Add(line1[1]);
                        }
                    } else if (pm.OnBorder(line2, line1[0])) {
                        if (!cutPoints.Contains(line1[0])) {
                            cutPoints.Add(line1[0]);
                            count++;
                        }
                    } else if (pm.OnBorder(line2, line1[1])) {
                        if (!cutPoints.Contains(line1[1])) {
                            cutPoints.Add(line1[1]);
                            count++;
                        }
                    } else if (line1.overlaps(line2)) {
                        PointF cp = pm.intersect(line1[0], line1[1], p1, p2);
                        if (!cutPoints.Contains(cp)) {
                            cutPoints.Add(cp);
                            count++;
                        }
                    }
                }
                // Second pass over all edges, including those skipped above, to find edges lying
                // along the segment; it only matters when two or more points were counted.
                if (count > 1) {
                    for (int j = 0; j < tmpPoly.Count - 1; j++) {
                        Polygon line1 = new Polygon();
                        Polygon line2 = new Polygon();
                        line1.Add(tmpPoly[j]);
                        line1.Add(tmpPoly[j + 1]);
                        line2.Add(p1);
                        line2.Add(p2);
                        if (pm.OnBorder(line2, line1[0]) && pm.OnBorder(line2, line1[1])) {
                            // both points are on the line, we skip
                            if (!skipPoints.Contains(line1[0])) {
                                skipPoints.Add(line1[0]);
                            }
                            if (!skipPoints.Contains(line1[1])) {
                                skipPoints.Add(line1[1]);
                            }
                        }
                    }
                }

                // Each struck point that was counted lowers count by one; struck points never
                // counted are ignored.
                if (skipPoints.Count > 0) {
                    // we remove all skipPoints
                    foreach (PointF skipPoint in skipPoints) {
                        int ind = cutPoints.IndexOf(skipPoint);
                        if (ind > -1) {
                            cutPoints.RemoveAt(ind);
                            count--;
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Like the counting overload, but each contact also records the polygon vertices beside
        /// it: the previous and next vertex for a vertex contact, or the edge's two ends for a
        /// contact inside an edge. After collinear edges are struck, if two or more contacts remain
        /// it returns the one nearest startPoint with its neighbours and sets cutFound; with fewer,
        /// cutFound stays false and the outputs are untouched.
        /// </summary>
        private void PolyCut(Polygon tmpPoly, PointF startPoint, PointF endPoint, ref PointF leftPoint, ref PointF rightPoint, ref PointF cutPoint, ref bool cutFound) {
            try {
                cutFound = false;

                List<PointF> cutPoints = new List<PointF>();
                List<PointF> leftPoints = new List<PointF>();
                List<PointF> rightPoints = new List<PointF>();

                List<PointF> skipPoints = new List<PointF>();

                for (int j = 0; j < tmpPoly.Count - 1; j++) {
                    if (startPoint == tmpPoly[j]) {
                        if (!cutPoints.Contains(startPoint)) {
                            cutPoints.Add(startPoint);
                            // Neighbours wrap around the closing duplicate: for A, B, C, D stored
                            // as A, B, C, D, A, vertex A at index 0 gets left D (index Count - 2)
                            // and right B, and A at the last index also gets left D and right B
                            // (index 1).
                            if (j > 0) {
                                leftPoints.Add(tmpPoly[j - 1]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            } else {
                                leftPoints.Add(tmpPoly[tmpPoly.Count - 2]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            }
                        }
                        continue;
                    } else if (startPoint == tmpPoly[j + 1]) {
                        if (!cutPoints.Contains(startPoint)) {
                            cutPoints.Add(startPoint);
                            if (j + 1 == tmpPoly.Count - 1) {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[1]);
                            } else {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[j + 2]);
                            }
                        }
                        continue;
                    } else if (endPoint == tmpPoly[j]) {
                        if (!cutPoints.Contains(endPoint)) {
                            cutPoints.Add(endPoint);
                            if (j > 0) {
                                leftPoints.Add(tmpPoly[j - 1]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            } else {
                                leftPoints.Add(tmpPoly[tmpPoly.Count - 2]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            }
                        }
                        continue;
                    } else if (endPoint == tmpPoly[j + 1]) {
                        if (!cutPoints.Contains(endPoint)) {
                            cutPoints.Add(endPoint);
                            if (j + 1 == tmpPoly.Count - 1) {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[1]);
                            } else {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[j + 2]);
                            }
                        }
                        continue;
                    }
                    Polygon line1 = new Polygon();
                    Polygon line2 = new Polygon();
                    line1.Add(tmpPoly[j]);
                    line1.Add(tmpPoly[j + 1]);
                    line2.Add(startPoint);
                    line2.Add(endPoint);
                    if (pm.OnBorder(line1, startPoint)) {
                        if (!cutPoints.Contains(startPoint)) {
                            cutPoints.Add(startPoint);
                            leftPoints.Add(tmpPoly[j]);
                            rightPoints.Add(tmpPoly[j + 1]);
                        }
                    } else if (pm.OnBorder(line1, endPoint)) {
                        if (!cutPoints.Contains(endPoint)) {
                            cutPoints.Add(endPoint);
                            leftPoints.Add(tmpPoly[j]);
                            rightPoints.Add(tmpPoly[j + 1]);
                        }
                    } else if (pm.OnBorder(line2, line1[0]) && pm.OnBorder(line2, line1[1])) {
                        // both points are on the line, we skip
                        if (!skipPoints.Contains(line1[0])) {
                            skipPoints.Add(line1[0]);
                        }
                        if (!skipPoints.Contains(line1[1])) {
                            skipPoints.Add(line1[1]);
                        }
                    } else if (pm.OnBorder(line2, line1[0])) {
                        if (!cutPoints.Contains(line1[0])) {
                            cutPoints.Add(line1[0]);
                            if (j > 0) {
                                leftPoints.Add(tmpPoly[j - 1]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            } else {
                                leftPoints.Add(tmpPoly[tmpPoly.Count - 2]);
                                rightPoints.Add(tmpPoly[j + 1]);
                            }
                        }
                    } else if (pm.OnBorder(line2, line1[1])) {
                        if (!cutPoints.Contains(line1[1])) {
                            cutPoints.Add(line1[1]);
                            if (j + 1 == tmpPoly.Count - 1) {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[1]);
                            } else {
                                leftPoints.Add(tmpPoly[j]);
                                rightPoints.Add(tmpPoly[j + 2]);
                            }
                        }
                    } else if (line1.overlaps(line2)) {
                        PointF cp = pm.intersect(line1[0], line1[1], startPoint, endPoint);
                        if (!cutPoints.Contains(cp)) {
                            cutPoints.Add(cp);
                            leftPoints.Add(tmpPoly[j]);
                            rightPoints.Add(tmpPoly[j + 1]);
                        }
                    }
                }
                if (cutPoints.Count > 1) {
                    // we have to check if one of the cutpoints lies on a border
                    for (int j = 0; j < tmpPoly.Count - 1; j++) {
                        Polygon line1 = new Polygon();
                        Polygon line2 = new Polygon();
                        line1.Add(tmpPoly[j]);
                        line1.Add(tmpPoly[j + 1]);
                        line2.Add(startPoint);
                        line2.Add(endPoint);
                        if (pm.OnBorder(line2, line1[0]) && pm.OnBorder(line2, line1[1])) {
                            // both points are on the line, we skip
                            if (!skipPoints.Contains(line1[0])) {
                                skipPoints.Add(line1[0]);
                            }
                            if (!skipPoints.Contains(line1[1])) {
                                skipPoints.Add(line1[1]);
                            }
                        }
                    }
                }

                if (skipPoints.Count > 0) {
                    // we remove all skipPoints
                    foreach (PointF skipPoint in skipPoints) {
                        // Removing at the same index keeps cutPoints, leftPoints and rightPoints
                        // parallel.
                        int ind = cutPoints.IndexOf(skipPoint);
                        if (ind > -1) {
                            cutPoints.RemoveAt(ind);
                            leftPoints.RemoveAt(ind);
                            rightPoints.RemoveAt(ind);
                        }
                    }
                }
                // The contact nearest the start wins; its neighbour vertices are the corners a
                // detour can pass around.
                if (cutPoints.Count > 1) {
                    // we search for the shortest distance
                    float minDist = float.MaxValue;
                    for (int i = 0; i < cutPoints.Count; i++) {
                        float tmpDist = distance(cutPoints[i], startPoint);
                        if (tmpDist < minDist) {
                            cutPoint = cutPoints[i];
                            cutFound = true;
                            minDist = tmpDist;
                            leftPoint = leftPoints[i];
                            rightPoint = rightPoints[i];
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Runs one detour search for wall 0 from (80, 40) toward (0, 40) with a bound of 100 and
        /// discards the result; it needs an initialised instance with at least one wall.
        /// </summary>
        public void PolyTest() {
            try {
                PointF start = new PointF(80, 40);
                PointF end = new PointF(0, 40);
                FindWallMinDist(0, start, end, 100, 0, new List<PointF>());
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Tests each chord joining a vertex to the one two places further on; if p.wallCheck
        /// rejects any of them the polygon is reported non-convex. For vertices A, B, C, D the
        /// chords are A-C, B-D, C-A and D-B. An exception also counts as non-convex, which keeps
        /// the edge test in PolyCut switched on.
        /// </summary>
        private bool IsConvexPoly(Polygon p) {
            try {
                bool convex = true;
                Polygon tmpPoly = new Polygon(p);
                // Appending the first two vertices lets i + 2 wrap past the end without modulo
                // arithmetic.
                tmpPoly.Add(p[0]);
                tmpPoly.Add(p[1]);
                for (int i = 0; i < tmpPoly.Count - 2; i++) {
                    Wall w = new Wall(tmpPoly[i].X, tmpPoly[i].Y, tmpPoly[i + 2].X, tmpPoly[i + 2].Y, 0, 0, 0, 0);
                    w.calcLine();
                    if (!p.wallCheck(w, true, true)) {
                        convex = false;
                        break;
                    }
                }
                return convex;
            } catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Recursive detour length from startPoint to the wall, used when the straight path to
        /// endPoint, the wall's nearest point, is blocked. It finds the nearest blocking contact
        /// and tries the two corners beside it: each reaches the wall directly or is searched again
        /// from that corner. distsum is the length walked so far, currentMinDist the bound that
        /// drops a branch, and usedPoints the corners on the current path, which prevents cycling.
        /// double.MaxValue means no path was found.
        /// </summary>
        private double FindWallMinDist(int wall, PointF startPoint, PointF endPoint, double currentMinDist, double distsum, List<PointF> usedPoints) {
            try {
                List<PointF> cutPoints = new List<PointF>();
                List<PointF> leftPoints = new List<PointF>();
                List<PointF> rightPoints = new List<PointF>();
                // always check first if we cut the normal poly
                Polygon tmpPoly = new Polygon(floor.slab.edgePolygon);
                tmpPoly.Add(floor.slab.edgePolygon[0]);

                PointF leftCutPoint = new PointF();
                PointF rightCutPoint = new PointF();
                bool cutFound = false;
                PointF cutPoint = new PointF();
                // The slab edge is tested here regardless of convexity, unlike in PolyCut with a
                // wall index.
                PolyCut(tmpPoly, startPoint, endPoint, ref leftCutPoint, ref rightCutPoint, ref cutPoint, ref cutFound);
                if (cutFound) {
                    cutPoints.Add(cutPoint);
                    leftPoints.Add(leftCutPoint);
                    rightPoints.Add(rightCutPoint);
                }

                for (int i = 0; i < floor.slab.openings.Count; i++) {
                    // we will check if the poly is to the up and to the right, or to the right and to the down from p1. If so we can skip checking
                    RectangleRelation xRelation = RectangleRelation.smaller;
                    RectangleRelation yRelation = RectangleRelation.smaller;
                    GetRectangleRelation(startPoint, wall, ref xRelation, ref yRelation);
                    if (CanSkipPoly(i, xRelation, yRelation, startPoint, wall)) {
                        continue;
                    }
                    tmpPoly = new Polygon(floor.slab.openings[i]);
                    tmpPoly.Add(floor.slab.openings[i][0]);
                    leftCutPoint = new PointF();
                    rightCutPoint = new PointF();
                    cutFound = false;
                    cutPoint = new PointF();
                    PolyCut(tmpPoly, startPoint, endPoint, ref leftCutPoint, ref rightCutPoint, ref cutPoint, ref cutFound);
                    if (cutFound) {
                        cutPoints.Add(cutPoint);
                        leftPoints.Add(leftCutPoint);
                        rightPoints.Add(rightCutPoint);
                    }
                }
                float minDist = float.MaxValue;
                int minIndex = -1;
                // Only the contact nearest startPoint is followed; its left and right corners are
                // the two branches.
                for (int i = 0; i < cutPoints.Count; i++) {
                    float tmpDist = distance(cutPoints[i], startPoint);
                    if (tmpDist < minDist) {
                        minDist = tmpDist;
                        minIndex = i;
                    }
                }
                if (minIndex > -1) {
                    PointF startWall = new PointF((float)floor.walls[wall].X1s, (float)floor.walls[wall].Y1s);
                    PointF endWall = new PointF((float)floor.walls[wall].X2s, (float)floor.walls[wall].Y2s);

                    PointF minLeft = new PointF();
                    PointF maxRight = new PointF();
                    // Straight distance from each corner to the wall and the wall point it
                    // reaches, which becomes the next target if the search continues.
                    float leftDist = distance(startWall, endWall, leftPoints[minIndex], out minLeft);
                    float rightDist = distance(startWall, endWall, rightPoints[minIndex], out maxRight);

                    // Pruning compares distsum plus the corner's distance to the wall, not the leg
                    // from startPoint to the corner, against the bound.
                    if (distsum + leftDist > currentMinDist || usedPoints.Contains(leftPoints[minIndex])) {
                        // no use in going further, or we already visited the point
                        leftDist = float.MaxValue;
                    } else {
                        // recursive call
                        if (PolyCut(leftPoints[minIndex], minLeft, wall)) {
                            // The corner is marked only during its own subtree; removing it
                            // afterwards lets the other branch pass through it.
                            usedPoints.Add(leftPoints[minIndex]);
                            leftDist = (float)FindWallMinDist(wall, leftPoints[minIndex], minLeft, currentMinDist, distsum + distance(leftPoints[minIndex], startPoint), usedPoints);
                            usedPoints.Remove(leftPoints[minIndex]);
                        } else {
                            // Unblocked: walked length plus leg to the corner plus corner to wall.
                            // Example: distsum 0, corner 5 from startPoint and 2 from the wall
                            // gives 7.
                            leftDist += (float)distsum + distance(leftPoints[minIndex], startPoint);
                        }
                    }

                    if (distsum + rightDist > currentMinDist || usedPoints.Contains(rightPoints[minIndex])) {
                        // no use in going further, or we already visited the point
                        rightDist = float.MaxValue;
                    } else {
                        // recursive call
                        if (PolyCut(rightPoints[minIndex], maxRight, wall)) {
                            usedPoints.Add(rightPoints[minIndex]);
                            rightDist = (float)FindWallMinDist(wall, rightPoints[minIndex], maxRight, currentMinDist, distsum + distance(rightPoints[minIndex], startPoint), usedPoints);
                            usedPoints.Remove(rightPoints[minIndex]);
                        } else {
                            rightDist += (float)distsum + distance(rightPoints[minIndex], startPoint);
                        }
                    }
                    // A pruned branch is float.MaxValue, so the other branch decides; if both are
                    // pruned the result is float.MaxValue.
                    return Math.Min(leftDist, rightDist);
                } else {
                    return double.MaxValue;
                }
            } catch (Exception) {
                return double.MaxValue;
            }
        }
        /// <summary>
        /// Same detour search toward a support point: the target stays the support itself at every
        /// level, and a corner's remaining distance is its straight distance to the support. The
        /// argument order differs from FindWallMinDist, with the support first and startPoint
        /// second.
        /// </summary>
        private double FindSupportMinDist(PointF support, PointF startPoint, double currentMinDist, double distsum, List<PointF> usedPoints) {
            try {
                List<PointF> cutPoints = new List<PointF>();
                List<PointF> leftPoints = new List<PointF>();
                List<PointF> rightPoints = new List<PointF>();
                // always check first if we cut the normal poly
                Polygon tmpPoly = new Polygon(floor.slab.edgePolygon);
                tmpPoly.Add(floor.slab.edgePolygon[0]);

                PointF leftCutPoint = new PointF();
                PointF rightCutPoint = new PointF();
                bool cutFound = false;
                PointF cutPoint = new PointF();
                PolyCut(tmpPoly, startPoint, support, ref leftCutPoint, ref rightCutPoint, ref cutPoint, ref cutFound);
                if (cutFound) {
                    cutPoints.Add(cutPoint);
                    leftPoints.Add(leftCutPoint);
                    rightPoints.Add(rightCutPoint);
                }

                for (int i = 0; i < floor.slab.openings.Count; i++) {
                    // we will check if the poly is to the up and to the right, or to the right and to the down from p1. If so we can skip checking
                    RectangleRelation xRelation = RectangleRelation.smaller;
                    RectangleRelation yRelation = RectangleRelation.smaller;
                    // Relations are taken against the support point, so openings beyond it or
                    // behind startPoint on an axis are skipped.
                    GetPointRelation(startPoint, support, ref xRelation, ref yRelation);
                    if (CanSkipPoly(i, xRelation, yRelation, startPoint, support)) {
                        continue;
                    }
                    tmpPoly = new Polygon(floor.slab.openings[i]);
                    tmpPoly.Add(floor.slab.openings[i][0]);
                    leftCutPoint = new PointF();
                    rightCutPoint = new PointF();
                    cutFound = false;
                    cutPoint = new PointF();
                    PolyCut(tmpPoly, startPoint, support, ref leftCutPoint, ref rightCutPoint, ref cutPoint, ref cutFound);
                    if (cutFound) {
                        cutPoints.Add(cutPoint);
                        leftPoints.Add(leftCutPoint);
                        rightPoints.Add(rightCutPoint);
                    }
                }
                float minDist = float.MaxValue;
                int minIndex = -1;
                for (int i = 0; i < cutPoints.Count; i++) {
                    float tmpDist = distance(cutPoints[i], startPoint);
                    if (tmpDist < minDist) {
                        minDist = tmpDist;
                        minIndex = i;
                    }
                }
                if (minIndex > -1) {
                    // Corner-to-support distances serve both for pruning and, when the way is
                    // clear, as the final leg.
                    float leftDist = distance(support, leftPoints[minIndex]);
                    float rightDist = distance(support, rightPoints[minIndex]);

                    if (distsum + leftDist > currentMinDist || usedPoints.Contains(leftPoints[minIndex])) {
                        // no use in going further, or we already visited the point
                        leftDist = float.MaxValue;
                    } else {
                        // recursive call
                        if (PolyCut(leftPoints[minIndex], support)) {
                            usedPoints.Add(leftPoints[minIndex]);
                            leftDist = (float)FindSupportMinDist(support, leftPoints[minIndex], currentMinDist, distsum + distance(leftPoints[minIndex], startPoint), usedPoints);
                            usedPoints.Remove(leftPoints[minIndex]);
                        } else {
                            leftDist += (float)distsum + distance(leftPoints[minIndex], startPoint);
                        }
                    }

                    if (distsum + rightDist > currentMinDist || usedPoints.Contains(rightPoints[minIndex])) {
                        // no use in going further, or we already visited the point
                        rightDist = float.MaxValue;
                    } else {
                        // recursive call
                        if (PolyCut(rightPoints[minIndex], support)) {
                            usedPoints.Add(rightPoints[minIndex]);
                            rightDist = (float)FindSupportMinDist(support, rightPoints[minIndex], currentMinDist, distsum + distance(rightPoints[minIndex], startPoint), usedPoints);
                            usedPoints.Remove(rightPoints[minIndex]);
                        } else {
                            rightDist += (float)distsum + distance(rightPoints[minIndex], startPoint);
                        }
                    }
                    return Math.Min(leftDist, rightDist);
                } else {
                    return double.MaxValue;
                }
            } catch (Exception) {
                return double.MaxValue;
            }
        }
    }
}
