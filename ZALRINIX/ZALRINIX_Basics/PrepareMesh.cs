/*
 * Turns a source building model into per-floor polygons for meshing, then makes the geometry of
 * touching elements agree point by point. LoadData must run first: it measures edge lengths
 * against netWidth and copies the source floors' slab outlines, openings, walls, joists and
 * supports into the internal _building. CheckFloors then runs many passes over the same floor and
 * over adjacent floors. They insert shared points into slab, hole, wall and joist polygons, within
 * the distanceLimit tolerance, copy upper-floor walls and supports down one floor, and split edges
 * longer than maxWallSize into equal pieces. The result is read through preparedBuilding or
 * GetMeshBuild and can be written as XML with SaveToFile; the public polygon helpers at the end
 * compare, merge and subtract polygons whose shared corners have equal coordinates.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using ZALRINIX.Properties;
using NLog;

namespace ZALRINIX {
    /// <summary>
    /// Holds both the meshing settings and the source and result models; the settings are public
    /// read/write properties, so XmlSerializer writes them in SaveToFile and restores them in
    /// ReadFromFile.
    /// </summary>
    public class PrepareMesh {
        /// <summary>
        /// Callback for progress and warning texts; LoadData and CheckFloors report their stages
        /// through it, and intersect uses it for a NaN result.
        /// </summary>
        public delegate void MsgHandler(String msg);
        /// <summary>
        /// XmlSerializer cannot write a delegate, so the handler is kept out of the XML and a
        /// loaded instance starts with the EmptyMessage handler from the parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public MsgHandler Message;

        /// <summary>
        /// Source model read by checkWallLength and add_floor, which both index b.floors directly,
        /// so it must be set through the constructor or build before LoadData.
        /// </summary>
        private Building b;
        

        /// <summary>
        /// Result model; LoadData fills it, CheckFloors reshapes it in place, and preparedBuilding
        /// and GetMeshBuild hand out this same object rather than a copy.
        /// </summary>
        private _building building = new _building();

        public enum CheckState { Ok, Warning, Error };
        /// <summary>
        /// Starts at Error; LoadData sets it to Ok or Warning from checkWallLength, and CheckFloors
        /// sets it back to Error when any of its passes throws.
        /// </summary>
        public CheckState wallLengthCheck = CheckState.Error;

        /// <summary>
        /// Slab of one floor; poly is a closed ring stored without repeating its first point, which
        /// is why the check methods pair the last point with poly[0] to get the closing edge.
        /// </summary>
        public class _slab {
            public int floornr;
            public int material_id;
            /// <summary>
            /// Set by add_floor for the floor at the last index of b.floors.
            /// </summary>
            public bool isRoof;
            public Polygon poly = new Polygon();
        }

        /// <summary>
        /// Wall as an open polyline: poly[0] and the last point are its ends, and points in between
        /// come from the source extraPoints, from the check passes or from dividePoly. Points are
        /// kept in order along the wall, because each segment is taken as poly[k] to poly[k+1].
        /// </summary>
        public class _wall {
            public int floornr;
            public int wallnr;
            public int material_id;
            /// <summary>
            /// Length of the source wall, copied unchanged in add_floor.
            /// </summary>
            public Double orgwidth;
            /// <summary>
            /// Straight distance from the first to the last polyline point, set by
            /// calc_new_wall_length.
            /// </summary>
            public Double newlength;
            public Polygon poly = new Polygon();

        }

        /// <summary>
        /// Joist with the same layout as _wall; add_floor starts each polyline with just the two
        /// calcLine end points, and the check passes and divide_joists add points in between.
        /// </summary>
        public class _joist {
            public int floornr;
            public int joistnr;
            public int material_id;
            public Double orgwidth;
            public Double newlength;
            public Polygon poly = new Polygon();
            public List<int> eleNumbers = new List<int>();
        }

                


        /// <summary>
        /// Point element of a floor; push_supports compares these points with == to decide whether
        /// a support from the floor above already exists below.
        /// </summary>
        public class _support {
            public PointF point;
            public int floornr;
            public int supportnr;
            public int material_id;
        }

        /// <summary>
        /// Wall reduced to a single point at the middle of its source line; directionpoint holds
        /// the source start point, so the axis is given by the two points.
        /// </summary>
        public class _simplewall {
            public PointF point;
            public PointF directionpoint;
            public int floornr;
            public int wallnr; 
            public int material_id;
            public Double orgwidth;
        }

        /// <summary>
        /// Opening in the slab, stored as a closed ring in the same way as _slab.poly.
        /// </summary>
        public class _hole {
            public int floornr;           
            public int holenr;
            public Polygon poly = new Polygon();
        }

        public class _floor {
            /// <summary>
            /// Storey height from the source floor.
            /// </summary>
            public Double height;
            /// <summary>
            /// Starts equal to height; CheckFloors turns it into a running sum, so heights 300, 280
            /// and 280 become 300, 580 and 860.
            /// </summary>
            public Double abs_height;
            public int floornr;
            /// <summary>
            /// Counts taken in add_floor; they are not updated when push_walls or push_supports
            /// later add entries to walls or supports.
            /// </summary>
            public int nrwalls;
            public int nrsupports;
            public _slab slab = new _slab();

            public List<_wall> walls = new List<_wall>();
            public List<_joist> joists = new List<_joist>();
            public List<_simplewall> simplewalls = new List<_simplewall>();
            public List<_support> supports = new List<_support>();
            public List<_hole> holes = new List<_hole>();
        }
        /// <summary>
        /// Floors in the order add_floor appends them, so floors[i] was built for source index i.
        /// </summary>
        public class _building {
            public List<_floor> floors = new List<_floor>();
        }

        /// <summary>
        /// Grid step for move_point and the lower limit for piece lengths in checkWallLength.
        /// </summary>
        private float _netWidth = 50F;
        /// <summary>
        /// When true, checkWallLength warns about each piece shorter than netWidth and returns
        /// false if any piece is that short.
        /// </summary>
        public Boolean movePoints
        {
            get { return _movePoints; }
            set { _movePoints = value; }
        }
        
        /// <summary>
        /// Source model kept out of the XML; after ReadFromFile it is null until assigned.
        /// </summary>
        [XmlIgnore]
        public Building build
        {
            get { return b; }
            set { b = value; }
        }

        public float netWidth
        {
            get { return _netWidth; }
            set { _netWidth = value; }
        }

        /// <summary>
        /// Largest piece length dividePoly allows by default.
        /// </summary>
        private float _maxWallSize = 100F;
        public float maxWallSize
        {
            get { return _maxWallSize; }
            // Values above 100 are clamped to 100; lower values are stored as given.
            set
            {
                _maxWallSize = value;
                if (_maxWallSize > 100)
                    _maxWallSize = 100;
            }
        }

        /// <summary>
        /// With useAutoElemNr, divide_walls tries to give each wall at least this many pieces, that
        /// is minWallElements + 1 polyline points.
        /// </summary>
        private int _minElemNr = 4;

        private Boolean _movePoints;
        private Boolean _useAutoElemNr;
        private Boolean _useAutoHeightElemNr;
        private Boolean _generateTopDownRow;
        private Boolean _useFixedBottomTopRowHeight;
        /// <summary>
        /// Together with _simpleWalls, selects in add_floor whether a source wall becomes a
        /// polyline, a midpoint entry or both.
        /// </summary>
        private Boolean _slabBeam;
        /// <summary>
        /// When false, add_floor builds full wall polylines; when true, walls become _simplewall
        /// midpoints, with a three-point polyline added when slabBeam is also set.
        /// </summary>
        private Boolean _simpleWalls;

        public Boolean simpleWalls
        {
            get { return _simpleWalls; }
            set { _simpleWalls = value; }
        }

        public Boolean slabBeam
        {
            get { return _slabBeam; }
            set { _slabBeam = value; }
        }

        public int minWallElements
        {
            get { return _minElemNr; }
            set { _minElemNr = value; }
        }

        /// <summary>
        /// Turns on the shrinking search for a smaller piece length in divide_walls.
        /// </summary>
        public Boolean useAutoElemNr
        {
            get { return _useAutoElemNr; }
            set { _useAutoElemNr = value; }
        }

        private int _minHeightElemNr = 5;
        public int minHeightElements
        {
            get { return _minHeightElemNr; }
            set { _minHeightElemNr = value; }
        }

        public Boolean useAutoHeightElemNr
        {
            get { return _useAutoHeightElemNr; }
            set { _useAutoHeightElemNr = value; }
        }

        public Boolean generateTopDownRow
        {
            get { return _generateTopDownRow; }
            set { _generateTopDownRow = value; }
        }

        private double _bottomTopRowHeight = 25;
        public double bottomTopRowHeight
        {
            get { return _bottomTopRowHeight; }
            set { _bottomTopRowHeight = value; }
        }

        public Boolean useFixedBottomTopRowHeight
        {
            get { return _useFixedBottomTopRowHeight; }
            set { _useFixedBottomTopRowHeight = value; }
        }

        /// <summary>
        /// Backing value for couplingMethod; the setter derives _coupleSlab and _coupleWall from
        /// it.
        /// </summary>
        private int _couplingMethod;

        public int couplingMethod
        {
            get { return _couplingMethod; }
            set {

                // Mapping of modes to flags (slab, wall): 0 gives (false, false), 1 and 5 give
                // (true, true), 2 and 4 give (false, true), 3 gives (true, false). Any other
                // number is stored but leaves both flags as they were.
                _couplingMethod = value;

                if (_couplingMethod == 0) //keine Kopplung
                {               
                    _coupleSlab = false;
                    _coupleWall = false;
                }
                else if (_couplingMethod == 1) //schalenorientierte Kopplung
                {
                    _coupleSlab = true;
                    _coupleWall = true;
                }
                else if (_couplingMethod == 2) //wandorientierte Kopplung
                {
                    _coupleSlab = false;
                    _coupleWall = true;
                }
                else if (_couplingMethod == 3) //deckenorientierte Kopplung
                {
                    _coupleSlab = true;
                    _coupleWall = false;
                }
                else if (_couplingMethod == 4) //Semi-automatisch
                {
                    _coupleSlab = false;
                    _coupleWall = true;
                }
                else if (_couplingMethod == 5) //Vollintegrierte Kopplung
                {
                    _coupleSlab = true;
                    _coupleWall = true;
                }
            
            }
        }

        /// <summary>
        /// Written only by the couplingMethod setter. coupleSlab and coupleWall have no setter, so
        /// XmlSerializer skips them, and a loaded instance gets the flags back when couplingMethod
        /// is read and its setter runs.
        /// </summary>
        private Boolean _coupleSlab;

        public Boolean coupleSlab
        {
            get { return _coupleSlab; }
        }

        private Boolean _coupleWall;

        public Boolean coupleWall
        {
            get { return _coupleWall; }
        }

        /// <summary>
        /// Tolerance in coordinate units used by OnBorder, PolyContainsPoint, GetExistingPolyPoint,
        /// PolyInsertPoint and pointsIdentical to treat points as the same or a point as lying on a
        /// segment.
        /// </summary>
        private double _distanceLimit = 0.09;

        public double distanceLimit {
            get { return _distanceLimit; }
            set { _distanceLimit = value; }
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Installing EmptyMessage lets every
        /// method call Message without a null check; b stays null here.
        /// </summary>
        public PrepareMesh()
        {
            Message = new MsgHandler(this.EmptyMessage);
        }

        public PrepareMesh(Building b, MsgHandler Message)
        {
            // A null handler is replaced by EmptyMessage for the same reason, so Message is never
            // null after construction.
            if (Message != null) {
                this.Message = Message;
             } else {
                this.Message = new MsgHandler(this.EmptyMessage);
            }
            this.b = b;

        }

        /// <summary>
        /// Exposes the result model to XmlSerializer and callers; the setter replaces the whole
        /// object.
        /// </summary>
        public PrepareMesh._building preparedBuilding
        {
            get { return this.building; }
            set { this.building = value;  }
        }

        /// <summary>
        /// Handler that discards the text.
        /// </summary>
        public void EmptyMessage(String msg) {}

        /// <summary>
        /// Writes the midpoint of the two points into x and y; for example (0,0) and (10,4) give x
        /// = 5, y = 2.
        /// </summary>
        public void middle(float x1, float y1, float x2, float y2, ref float x, ref float y) {
            x = x1 + (x2 - x1)/2;
            y = y1 + (y2 - y1)/2;
        }

        //http://www.algorithmist.de/index.php/Minimaler_Abstand_zwischen_zwei_Streckenz%C3%BCgen
        //http://de.wikipedia.org/wiki/Hessesche_Normalform#Standardabstand_eines_Punktes_von_einer_Geraden
        private bool checkWallLength() {
            // minDist starts at 1000 and takes the first wall's length when floor 0 has walls.
            // Every wall, outline edge and opening edge measured below then lowers it, so for a
            // shortest piece of 30 it ends at 30.
            float minDist = 1000;
            if (b.floors.Count>0 && b.floors[0].walls.Count > 0)
                minDist = distance(new PointF((float)b.floors[0].walls[0].X1, (float)b.floors[0].walls[0].Y1), new PointF((float)b.floors[0].walls[0].X2, (float)b.floors[0].walls[0].Y2));

            int n = 1;
            // A single floor plan is measured on floor 0 only; otherwise every source floor is
            // measured.
            if (!b.SingleFloorPlan) n = b.floors.Count;
            for (int floorIndex = 0; floorIndex < n; floorIndex++)
            {
                //Wände
                for (int i=0; i < b.floors[floorIndex].walls.Count; i++) {
                    float l = distance(new PointF((float)b.floors[floorIndex].walls[i].X1, (float)b.floors[floorIndex].walls[i].Y1), new PointF((float)b.floors[floorIndex].walls[i].X2, (float)b.floors[floorIndex].walls[i].Y2));
                    if (l < minDist) minDist = l;

                    // The per-wall warning appears only with movePoints on; wall and floor numbers
                    // are shown 1-based and the length truncated to an int.
                    if (l < (float)_netWidth && _movePoints) {
                        Message(string.Format(Text_MINEA_Basics.MeshPrepWarnMsg_Wand_kleiner_Ziehraster, i + 1, floorIndex + 1, (int)l));
                    }
                }

                //äußeres Polygon
                for (int i = 0; i < b.floors[floorIndex].slab.edgePolygon.Count - 1; i++)
                {
                    // Consecutive outline points only; the closing edge from the last point back
                    // to the first is not measured here.
                    float l = distance(b.floors[floorIndex].slab.edgePolygon[i], b.floors[floorIndex].slab.edgePolygon[i + 1]);
                    if (l < minDist) minDist = l;

                    if (l < (float)_netWidth && _movePoints) Message(Text_MINEA_Basics.MeshPrepWarnMsg_Aussenpoly_kleiner_Ziehraster);
                }

                //innere Polygone
                for (int i = 0; i < b.floors[floorIndex].slab.openings.Count; i++)
                {
                    // Each opening is measured the same way, over its consecutive points without
                    // the closing edge.
                    for (int j = 0; j < b.floors[floorIndex].slab.openings[i].Count - 1; j++)
                    {
                        float l = distance(b.floors[floorIndex].slab.openings[i][j], b.floors[floorIndex].slab.openings[i][j + 1]);
                        if (l < minDist) minDist = l;

                        if (l < (float)_netWidth && _movePoints) Message(Text_MINEA_Basics.MeshPrepWarnMsg_Oeffnung_kleiner_Ziehraster);
                    }
                }

            }
            // The outcome depends on movePoints: with netWidth 50 and a shortest piece of 30,
            // movePoints true returns false (LoadData records Warning), movePoints false returns
            // true (Ok).
            if (minDist < (float)_netWidth)
            {
                if (_movePoints)
                    return false;
                else
                    return true;
            }
            
            return true;
        }

        /// <summary>
        /// Euclidean length between two points; equal points return 0 and axis-aligned pairs use
        /// the coordinate difference without a square root. Example: (0,0) and (3,4) give 5.
        /// </summary>
        public float distance(PointF p1, PointF p2)
        {
            if (p1 == p2) return 0;

            if (p1.X == p2.X)
            {
                return Math.Abs(p1.Y - p2.Y);
            }
            else if (p1.Y == p2.Y)
            {
                return Math.Abs(p1.X - p2.X);
            }
            else
            {
                return (float)Math.Sqrt((double)((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y)));
            }
        }

        /// <summary>
        /// Builds the _floor for index nr and appends it, so add_floor must be called with
        /// ascending nr for building.floors[i] to match floor i. With SingleFloorPlan every nr
        /// reads b.floors[0], so all floors get the same geometry but keep their own floornr.
        /// </summary>
        private void add_floor(int nr)
        {
            _floor f = new _floor();

            Floor fbuild = null;
            if (b.SingleFloorPlan)
            {
                fbuild = b.floors[0];
            }
            else
            {
                fbuild = b.floors[nr];
            }

            f.height = fbuild.Height;
            f.abs_height = fbuild.Height;
            f.nrwalls = fbuild.walls.Count;
            f.floornr = nr;
            f.nrsupports = fbuild.supports.Count;


            _slab s = new _slab();
            s.floornr = nr;
            // The floor at the last index is marked as roof and takes its material from
            // b.floors[nr]; the other floors take it from fbuild, which differs from b.floors[nr]
            // only with SingleFloorPlan.
            if (nr == b.floors.Count - 1)
            {
                s.isRoof = true;
                s.material_id = b.floors[nr].slab.MaterialType;
            }
            else
            {
                s.isRoof = false;
                s.material_id = fbuild.slab.MaterialType;
            }
            // Points are added to the new s.poly, so later insertions into the slab polygon do not
            // change the source edgePolygon list.
            for (int i = 0; i < fbuild.slab.edgePolygon.Count; i++)
            {
                s.poly.Add(fbuild.slab.edgePolygon[i]);
            }
            f.slab = s;

            // Each support keeps its source index as supportnr; its point is an X/Y pair cast to
            // float.
            for (int i = 0; i < fbuild.supports.Count; i++)
            {
                _support _s = new _support();
                _s.point.X = (float)fbuild.supports[i].X;
                _s.point.Y = (float)fbuild.supports[i].Y;
                _s.floornr = nr;
                _s.supportnr = i;
                _s.material_id = fbuild.supports[i].MaterialType;
                f.supports.Add(_s);
            }

            for (int i = 0; i < fbuild.walls.Count; i++)
            {
                // Full walls: calcLine runs first so X1s..Y2s are current, and the polyline is
                // start point, the source extraPoints in their order, then end point.
                if (!_simpleWalls) {
                    fbuild.walls[i].calcLine();
                    _wall _w = new _wall();
                    _w.poly.Add(new PointF((float)fbuild.walls[i].X1s, (float)fbuild.walls[i].Y1s));
                    foreach (PointD p in fbuild.walls[i].extraPoints) {
                        _w.poly.Add(new PointF((float)p.X, (float)p.Y));
                    }
                    _w.poly.Add(new PointF((float)fbuild.walls[i].X2s, (float)fbuild.walls[i].Y2s));
                    _w.floornr = nr;
                    _w.wallnr = i;
                    _w.material_id = fbuild.walls[i].MaterialType;
                    _w.orgwidth = (Double)fbuild.walls[i].Length;
                    f.walls.Add(_w);
                } else {
                    // Simple walls without slabBeam get only a midpoint entry and no polygon, so
                    // the wall-to-wall and wall-to-slab passes do not see them; supports and slab
                    // passes pick up the midpoint instead.
                    if (!_slabBeam) {
                        _simplewall _w = new _simplewall();
                        float x = 0, y = 0;
                        middle((float)fbuild.walls[i].X1, (float)fbuild.walls[i].Y1, (float)fbuild.walls[i].X2, (float)fbuild.walls[i].Y2, ref x, ref y);
                        _w.point.X = x;
                        _w.point.Y = y;
                        _w.floornr = nr;
                        _w.wallnr = i;
                        _w.material_id = fbuild.walls[i].MaterialType;
                        _w.directionpoint = new PointF((float)fbuild.walls[i].X1, (float)fbuild.walls[i].Y1);
                        _w.orgwidth = fbuild.walls[i].Length;
                        f.simplewalls.Add(_w);
                    } else {
                        // With slabBeam a source wall yields a three-point polyline and a
                        // simplewall. The polyline runs from the calcLine start to the calcLine
                        // end through the midpoint of the source line X1..X2, and the simplewall
                        // sits at that same midpoint, so both share one exact point.
                        fbuild.walls[i].calcLine();
                        _wall _w = new _wall();
                        _w.poly.Add(new PointF((float)fbuild.walls[i].X1s, (float)fbuild.walls[i].Y1s));
                        float x = 0, y = 0;
                        middle((float)fbuild.walls[i].X1, (float)fbuild.walls[i].Y1, (float)fbuild.walls[i].X2, (float)fbuild.walls[i].Y2, ref x, ref y);
                        _w.poly.Add(new PointF(x, y));
                        _w.poly.Add(new PointF((float)fbuild.walls[i].X2s, (float)fbuild.walls[i].Y2s));
                        _w.floornr = nr;
                        _w.wallnr = i;
                        _w.material_id = fbuild.walls[i].MaterialType;
                        _w.orgwidth = (Double)fbuild.walls[i].Length;
                        f.walls.Add(_w);

                        _simplewall _sw = new _simplewall();
                        _sw.point.X = x;
                        _sw.point.Y = y;
                        _sw.floornr = nr;
                        _sw.wallnr = i;
                        _sw.material_id = fbuild.walls[i].MaterialType;
                        _sw.directionpoint = new PointF((float)fbuild.walls[i].X1, (float)fbuild.walls[i].Y1);
                        _sw.orgwidth = fbuild.walls[i].Length;
                        f.simplewalls.Add(_sw);
                    }
                }
            }


            // Joists are always copied as two-point polylines between their calcLine end points,
            // whatever the wall settings.
            for (int i = 0; i < fbuild.joists.Count; i++)
            {
                fbuild.joists[i].calcLine();
                _joist _j = new _joist();
                _j.poly.Add(new PointF((float)fbuild.joists[i].X1s, (float)fbuild.joists[i].Y1s));
                _j.poly.Add(new PointF((float)fbuild.joists[i].X2s, (float)fbuild.joists[i].Y2s));
                _j.floornr = nr;
                _j.joistnr = i;
                _j.material_id = fbuild.joists[i].MaterialType;
                _j.orgwidth = (Double)fbuild.joists[i].Length;
                f.joists.Add(_j);
            }



            // Openings are copied point by point into new hole polygons numbered by their source
            // index.
            for (int i = 0; i < fbuild.slab.openings.Count; i++)
            {
                _hole h = new _hole();
                for (int j = 0; j < fbuild.slab.openings[i].Count; j++)
                {
                    h.poly.Add(fbuild.slab.openings[i][j]);
                }
                h.floornr = nr;
                h.holenr = i;
                f.holes.Add(h);
            }

            // Appending here is what ties building.floors indices to the nr order in which
            // LoadData calls this method.
            building.floors.Add(f);

        }




        /// <summary>
        /// Snaps each coordinate to the nearest multiple of netWidth, with a remainder of exactly
        /// half rounding down. With netWidth 50, X = 130 has remainder 30 &gt; 25 and becomes 150,
        /// while X = 125 has remainder 25 and becomes 100.
        /// </summary>
        public void move_point(ref PointF p)
        {
            float r;
            r = p.X % netWidth;
            if (r > netWidth / 2) p.X = p.X - r + netWidth;
            else p.X = p.X - r;
            r = p.Y % netWidth;
            if (r > netWidth / 2) p.Y = p.Y - r + netWidth;
            else p.Y = p.Y - r;
        }


        /// <summary>
        /// Applies move_point to the slab outline, each wall and hole polygon, each support and
        /// both points of each simplewall; joist polygons are not included. PointF is a struct, so
        /// each point is copied out, snapped and written back.
        /// </summary>
        private void move_points(PrepareMesh._floor f)
        {
            for (int j = 0; j < f.slab.poly.Count; j++)
            {
                PointF p = f.slab.poly[j];
                move_point(ref p);
                f.slab.poly[j] = p;
            }
            for (int i = 0; i < f.walls.Count; i++)
            {
                for (int j = 0; j < f.walls[i].poly.Count; j++)
                {
                    PointF p = f.walls[i].poly[j];
                    move_point(ref p);
                    f.walls[i].poly[j] = p;
                }
            }
            for (int i=0; i < f.holes.Count; i++)
            {
                for (int j=0; j < f.holes[i].poly.Count; j++)
                {
                    PointF p = f.holes[i].poly[j];
                    move_point(ref p);
                    f.holes[i].poly[j] = p;
                }
            }
            for (int i = 0; i < f.supports.Count; i++)
            {
                PointF p = f.supports[i].point;
                move_point(ref p);
                f.supports[i].point = p;
            }
            for (int i = 0; i < f.simplewalls.Count; i++)
            {
                PointF p = f.simplewalls[i].point;
                move_point(ref p);
                f.simplewalls[i].point = p;
                p = f.simplewalls[i].directionpoint;
                move_point(ref p);
                f.simplewalls[i].directionpoint = p;
            }
        }

        /// <summary>
        /// newlength is the straight distance between the first and last points, so points inserted
        /// in between do not change it; CheckFloors calls this before the per-floor insertions.
        /// </summary>
        private void calc_new_wall_length(PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                f.walls[i].newlength = distance(f.walls[i].poly[0], f.walls[i].poly[f.walls[i].poly.Count - 1]);
            }

            for (int i = 0; i < f.joists.Count; i++)
            {
                f.joists[i].newlength = distance(f.joists[i].poly[0], f.joists[i].poly[f.joists[i].poly.Count - 1]);
            }
        }


        /// <summary>
        /// Distance from p1 to the segment g1-g2. Axis-aligned segments are handled directly;
        /// otherwise the foot of the perpendicular is computed from slope and intercept. Example:
        /// g1 (0,0), g2 (10,10), p1 (10,0): m = 1, n = 0, md = -1, nd = 10, foot (5,5), distance
        /// about 7.07.
        /// </summary>
        public float distance(PointF g1, PointF g2, PointF p1)
        {
            if (g1.Y == g2.Y)
            {
                float maxx = 0, minx = 0;
                PointF g1new = new PointF(), g2new = new PointF();
                // Sorting the ends gives the x-range and lets the outside case pick the nearer
                // end: a point right of maxx is measured to g2new, one left of minx to g1new.
                if (g1.X < g2.X)
                {
                    minx = g1.X;
                    maxx = g2.X;
                    g1new = g1;
                    g2new = g2;
                }
                else
                {
                    minx = g2.X;
                    maxx = g1.X;
                    g1new = g2;
                    g2new = g1;
                }
                // Inside the x-range the vertical gap is the distance; for g1 (0,0), g2 (10,0) and
                // p1 (4,3) that is 3, while p1 (13,4) falls outside and measures 5 to (10,0).
                if (minx <= p1.X && p1.X <= maxx)
                {
                    return Math.Abs(p1.Y - g1.Y);
                }
                else if (p1.X > g2new.X) return distance(g2new, p1);
                else return distance(g1new, p1);
            }
            else if (g1.X == g2.X)
            {
                float maxy = 0, miny = 0;
                PointF g1new = new PointF(), g2new = new PointF();
                if (g1.Y < g2.Y)
                {
                    miny = g1.Y;
                    maxy = g2.Y;
                    g1new = g1;
                    g2new = g2;
                }
                else
                {
                    miny = g2.Y;
                    maxy = g1.Y;
                    g1new = g2;
                    g2new = g1;
                }
                // Same rule for vertical segments, using the y-range and the horizontal gap.
                if (miny <= p1.Y && p1.Y <= maxy)
                {
                    return Math.Abs(g1.X - p1.X);
                }
                else if (p1.Y > g2new.Y) return distance(g2new, p1);
                else return distance(g1new, p1);
            }
            // Neither horizontal nor vertical, so both the slope m and the perpendicular slope md
            // = -1/m are finite.
            float m, n;
            float md, nd;
            PointF g;
            //lines not orthogonal
            m = (g2.Y - g1.Y) / (g2.X - g1.X);
            n = g1.Y - (m * g1.X);
            md = -1 / m;
            nd = p1.Y - (md * p1.X);

            g = new PointF();
            // Foot of the perpendicular: the x where y = m·x + n meets y = md·x + nd.
            g.X = (nd - n) / (m - md);
            
            g.Y = g.X * m + n;

            float gminx = 0, gmaxx = 0;
            if (g1.X < g2.X)
            {
                gminx = g1.X;
                gmaxx = g2.X;
            }
            else
            {
                gminx = g2.X;
                gmaxx = g1.X;
            }
            // A foot inside the segment's x-range gives the perpendicular distance; otherwise the
            // nearer of the two end points decides.
            if (gminx <= g.X && g.X <= gmaxx)
            {
                return distance(p1, g);
            }
                        
            float d1 = distance(g1, p1);
            float d2 = distance(g2, p1);
            float d = d1;
            if (d > d2) d = d2;
            return d;
        }

        /// <summary>
        /// Reads only poly[0] and poly[1]; every caller passes a two-point polygon built from one
        /// edge. A point counts as on the edge when its distance is strictly below distanceLimit,
        /// so with 0.09 a gap of 0.05 matches and 0.1 does not.
        /// </summary>
        public bool OnBorder(Polygon poly, PointF p)
        {
            if (distance(poly[0], poly[1], p) < _distanceLimit)
                return true;
            else 
                return false;
        }

        /// <summary>
        /// Inserts p at index unless a point within distanceLimit on both axes already exists;
        /// unlike PolyInsertPoint it does not snap p to points of other polygons.
        /// </summary>
        private void PolyAddPoint(ref Polygon poly, PointF p, int index)
        {
            if (!PolyContainsPoint(poly, p))
            {
                poly.Insert(index, p);
            }
        }

        private void check_supports_slab(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Puts each support point of f1 into the slab outline of f when it lies on an outline
            // edge. f1 and f are the same floor in the per-floor pass, and the upper and lower
            // floor in the cross-floor passes.
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.slab.poly.Count; j++)
                {
                    // Edge j runs from point j to point j+1, and the last point closes the ring
                    // back to point 0; the first two branches build the same pair.
                    Polygon line = new Polygon();
                    if (j == 0)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[j + 1]);
                    }
                    else if (j < f.slab.poly.Count - 1)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[j + 1]);
                    }
                    else if (j == f.slab.poly.Count - 1)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[0]);
                    }
                    // Inserting at j+1 places the point between the edge's ends. break stops after
                    // the first matching edge, so a point at a shared corner goes into one edge
                    // only.
                    if (OnBorder(line, f1.supports[i].point))
                    {
                        PolyInsertPoint(f.slab.poly, f1.supports[i].point, j + 1, f);
                        break;
                    }
                }
            }

            //neu 02.11: einfache Scheiben ebenfalls prüfen
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                // Simplewall midpoints use PolyAddPoint instead, so they go in at their own
                // coordinates without snapping to nearby points of the floor.
                for (int j = 0; j < f.slab.poly.Count; j++)
                {
                    Polygon line = new Polygon();
                    if (j == 0)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[j + 1]);
                    }
                    else if (j < f.slab.poly.Count - 1)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[j + 1]);
                    }
                    else if (j == f.slab.poly.Count - 1)
                    {
                        line.Add(f.slab.poly[j]);
                        line.Add(f.slab.poly[0]);
                    }
                    if (OnBorder(line, f1.simplewalls[i].point))
                    {
                        PolyAddPoint(ref f.slab.poly, f1.simplewalls[i].point, j + 1);
                        break;
                    }
                }
            }

        }

        private void check_supports_holes(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Same edge scan as check_supports_slab, applied to every hole ring of f; break only
            // leaves the current hole, so one support can enter several holes.
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {

                    for (int k = 0; k < f.holes[j].poly.Count; k++)
                    {
                        Polygon line = new Polygon();
                        if (k == 0)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k < f.holes[j].poly.Count - 1)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k == f.holes[j].poly.Count - 1)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[0]);
                        }
                        if (OnBorder(line, f1.supports[i].point))
                        {
                            PolyInsertPoint(f.holes[j].poly, f1.supports[i].point, k + 1, f);                            
                            break;
                        }
                    }
                }
            }

            //neu 02.11: einfache Wände ebenfalls prüfen
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                // Simplewall midpoints are put into hole rings through PolyInsertPoint, so here
                // they do snap to existing points, unlike in check_supports_slab.
                for (int j = 0; j < f.holes.Count; j++)
                {
                    for (int k = 0; k < f.holes[j].poly.Count; k++)
                    {
                        Polygon line = new Polygon();
                        if (k == 0)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k < f.holes[j].poly.Count - 1)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[k + 1]);
                        }
                        else if (k == f.holes[j].poly.Count - 1)
                        {
                            line.Add(f.holes[j].poly[k]);
                            line.Add(f.holes[j].poly[0]);
                        }
                        if (OnBorder(line, f1.simplewalls[i].point))
                        {
                            PolyInsertPoint(f.holes[j].poly, f1.simplewalls[i].point, k + 1, f);
                            break;
                        }
                    }
                }
            }

        }

        private void check_supports_joists(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Joists are open polylines, so only segments k to k+1 are tested and there is no
            // closing edge.
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.joists.Count; j++)
                {
                    for (int k = 0; k < f.joists[j].poly.Count - 1; k++)
                    {
                        Polygon line = new Polygon();
                        line.Add(f.joists[j].poly[k]);
                        line.Add(f.joists[j].poly[k + 1]);
                        if (OnBorder(line, f1.supports[i].point))
                        {
                            PolyInsertPoint(f.joists[j].poly, f1.supports[i].point, k + 1, f);                            
                            break;
                        }
                    }
                }
            }
        }

        private void check_walls_slab(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Every point of every wall of f1, inner points included, is tested against each slab
            // edge of f and inserted into the first edge it lies on.
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f1.walls[i].poly.Count; j++)
                {
                    for (int l = 0; l < f.slab.poly.Count; l++)
                    {
                        Polygon line = new Polygon();
                        if (l == 0)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[l + 1]);

                        }
                        else if (l < f.slab.poly.Count - 1)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[l + 1]);
                        }
                        else if (l == f.slab.poly.Count - 1)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[0]);
                        }
                        if (OnBorder(line, f1.walls[i].poly[j]))
                        {
                            PolyInsertPoint(f.slab.poly, f1.walls[i].poly[j], l + 1, f);                            
                            break;
                        }
                    }
                }
            }
        }

        private void check_joists_slab(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Same as check_walls_slab for joist points.
            for (int i = 0; i < f1.joists.Count; i++)
            {
                for (int j = 0; j < f1.joists[i].poly.Count; j++)
                {
                    for (int l = 0; l < f.slab.poly.Count; l++)
                    {
                        Polygon line = new Polygon();
                        if (l == 0)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[l + 1]);

                        }
                        else if (l < f.slab.poly.Count - 1)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[l + 1]);
                        }
                        else if (l == f.slab.poly.Count - 1)
                        {
                            line.Add(f.slab.poly[l]);
                            line.Add(f.slab.poly[0]);
                        }
                        if (OnBorder(line, f1.joists[i].poly[j]))
                        {
                            PolyInsertPoint(f.slab.poly, f1.joists[i].poly[j], l + 1, f);
                            break;
                        }
                    }
                }
            }
        }

        private void check_walls_holes(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Each wall segment's start point and end point are tested separately against every
            // hole edge. Inner points are tested twice, as the end of one segment and the start of
            // the next, and PolyInsertPoint's duplicate test keeps them from going in twice.
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {

                    for (int k = 0; k < f1.walls[i].poly.Count-1; k++)
                    {
                        for (int l = 0; l < f.holes[j].poly.Count; l++)
                        {
                            Polygon line = new Polygon();
                            if (l == 0)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l < f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l == f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[0]);
                            }
                            if (OnBorder(line, f1.walls[i].poly[k]))
                            {
                                PolyInsertPoint(f.holes[j].poly, f1.walls[i].poly[k], l + 1, f);                                
                                break;
                            }
                        }

                        // Second scan for the segment's end point; the loop bound is re-read, so a
                        // point inserted by the first scan is already part of the ring here.
                        for (int l = 0; l < f.holes[j].poly.Count; l++)
                        {
                            Polygon line = new Polygon();
                            if (l == 0)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l < f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l == f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[0]);
                            }
                            if (OnBorder(line, f1.walls[i].poly[k+1]))
                            {
                                PolyInsertPoint(f.holes[j].poly, f1.walls[i].poly[k + 1], l + 1, f);
                                break;
                            }
                        }

                    }

                }
            }
        }

        private void check_joists_holes(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Same as check_walls_holes for joist segments.
            for (int i = 0; i < f1.joists.Count; i++)
            {
                for (int j = 0; j < f.holes.Count; j++)
                {

                    for (int k = 0; k < f1.joists[i].poly.Count - 1; k++)
                    {
                        for (int l = 0; l < f.holes[j].poly.Count; l++)
                        {
                            Polygon line = new Polygon();
                            if (l == 0)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l < f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l == f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[0]);
                            }
                            if (OnBorder(line, f1.joists[i].poly[k]))
                            {
                                PolyInsertPoint(f.holes[j].poly, f1.joists[i].poly[k], l + 1, f);
                                break;
                            }
                        }

                        for (int l = 0; l < f.holes[j].poly.Count; l++)
                        {
                            Polygon line = new Polygon();
                            if (l == 0)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l < f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[l + 1]);
                            }
                            else if (l == f.holes[j].poly.Count - 1)
                            {
                                line.Add(f.holes[j].poly[l]);
                                line.Add(f.holes[j].poly[0]);
                            }
                            if (OnBorder(line, f1.joists[i].poly[k + 1]))
                            {
                                PolyInsertPoint(f.holes[j].poly, f1.joists[i].poly[k + 1], l + 1, f);
                                break;
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Intersection of the infinite lines through g1-g2 and k1-k2, without checking that it
        /// lies on either segment; vertical lines are handled by taking x from the vertical one.
        /// Example: g (0,0)-(10,10) and k (0,10)-(10,0) give m1 = 1, m2 = -1, n1 = 0, n2 = 10,
        /// point (5,5).
        /// </summary>
        public PointF intersect(PointF g1, PointF g2, PointF k1, PointF k2)
        {
            float m1 = 0, m2 = 0;
            float n1 = 0, n2 = 0;
            PointF p = new PointF();
            if (g1.X == g2.X)
            {
                m2 = (k2.Y - k1.Y) / (k2.X - k1.X);
                n2 = k1.Y - m2 * k1.X;
                p.X = g1.X;
                p.Y = m2 * g1.X + n2;
                return p;
            }
            else if (k1.X == k2.X)
            {
                m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
                n1 = g1.Y - m1 * g1.X;
                p.X = k1.X;
                p.Y = m1 * k1.X + n1;
                return p;
            }
            // For float inputs a zero denominator gives infinity or NaN rather than an exception;
            // only a NaN in X is reported through Message, and the point is returned either way.
            m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
            m2 = (k2.Y - k1.Y) / (k2.X - k1.X);
            n1 = g1.Y - m1 * g1.X;
            n2 = k1.Y - m2 * k1.X;
            p.X = (n2 - n1) / (m1 - m2);
            p.Y = p.X * m1 + n1;

            if (float.IsNaN(p.X))
            {
                Message("not a number in intersect!");
            }

            return p;
        }

        /// <summary>
        /// Box test: a point matches when both axis differences are strictly below distanceLimit,
        /// so (0,0) and (0.08,0.08) match with the default 0.09 although their distance is about
        /// 0.113.
        /// </summary>
        private bool PolyContainsPoint(Polygon poly, PointF point)
        {
            foreach(PointF p in poly)
            {
                if (Math.Abs(p.X - point.X) < distanceLimit && Math.Abs(p.Y - point.Y) < distanceLimit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the first matching point of poly into exPoint; when nothing matches, exPoint
        /// keeps the value the caller gave it.
        /// </summary>
        private void GetExistingPolyPoint(Polygon poly, PointF point, ref PointF exPoint)
        {
            foreach (PointF p in poly)
            {
                if (Math.Abs(p.X - point.X) < distanceLimit && Math.Abs(p.Y - point.Y) < distanceLimit)
                {
                    exPoint.X = p.X;
                    exPoint.Y = p.Y;
                    return;
                }
            }
        }

        /// <summary>
        /// Inserts point into poly at position, but first snaps it to an existing point of the same
        /// floor within distanceLimit. This way points that are close in different polygons end up
        /// with equal coordinates.
        /// </summary>
        private void PolyInsertPoint(Polygon poly, PointF point, int position, _floor floor)
        {
            // The search below runs over the slab outline, each hole, each wall and each support
            // in that order; each later match overwrites exPoint, so a matching support point wins
            // over a wall point. Joist polygons and simplewall points are not part of this search.
            PointF exPoint = new PointF(point.X, point.Y);
            //alle punkte aller Polys durchsuchen, ob die Punkte ähnlich sind -> wenn ja, dann zugehörigen gefundenen Punkt verwenden
            //--> Gleiche Punkte auch mit den selben Koordinaten versehen
            if (PolyContainsPoint(floor.slab.poly, point))
                GetExistingPolyPoint(floor.slab.poly, point, ref exPoint);
            foreach (_hole h in floor.holes)
            {
                if (PolyContainsPoint(h.poly, point))
                    GetExistingPolyPoint(h.poly, point, ref exPoint);
            }
            foreach (_wall w in floor.walls)
            {
                if (PolyContainsPoint(w.poly, point))
                    GetExistingPolyPoint(w.poly, point, ref exPoint);
            }
            foreach (_support s in floor.supports)
            {
                if (Math.Abs(point.X - s.point.X) < distanceLimit && Math.Abs(point.Y - s.point.Y) < distanceLimit)
                {
                    exPoint.X = s.point.X;
                    exPoint.Y = s.point.Y;
                }
            }

            // Skips the insert when poly already holds the snapped point within tolerance, which
            // is what stops the repeated passes in CheckFloors from adding duplicates.
            if (!PolyContainsPoint(poly, exPoint))
            {
                poly.Insert(position, exPoint);
            }
        }

        private void check_walls_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Compares each segment of each wall of f1 with each segment of each wall of f; points
            // go into the f1 wall, and at crossings into both walls.
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f.walls.Count; j++)
                {
                    // On the same floor a wall is not compared with itself; across floors equal
                    // indices are compared too, since f1 != f.
                    if (i != j || f1 != f)
                    {
                        for (int k = 0; k < f1.walls[i].poly.Count - 1; k++)
                        {
                            // Count is re-read on every iteration, so points inserted into either
                            // wall become segment ends for later iterations; line1 and line2 keep
                            // the ends read when they were built.
                            for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                            {
                                Polygon line1 = new Polygon();
                                Polygon line2 = new Polygon();

                                line1.Add(f1.walls[i].poly[k]);
                                line1.Add(f1.walls[i].poly[k + 1]);
                                line2.Add(f.walls[j].poly[l]);
                                line2.Add(f.walls[j].poly[l + 1]);

                                // Equal segments in either direction, and a line2 whose two ends
                                // are already in wall i, need no insertion.
                                if (pointsIdentical(line1[0], line2[0]) && pointsIdentical(line1[1], line2[1])) continue;
                                if (pointsIdentical(line1[1], line2[0]) && pointsIdentical(line1[0], line2[1])) continue;
                                if (PolyContainsPoint(f1.walls[i].poly, line2[0]) && PolyContainsPoint(f1.walls[i].poly, line2[1])) continue;
                                
                                // An end of line2 lying on line1 within distanceLimit means a
                                // T-joint or overlap, and that end is inserted into wall i between
                                // poly[k] and poly[k+1].
                                if (OnBorder(line1, line2[0]) || OnBorder(line1, line2[1]))
                                {
                                    Boolean firstpointadded = false;
                                    if (OnBorder(line1, line2[0]) && !PolyContainsPoint(f1.walls[i].poly, line2[0]))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, line2[0], k + 1, f1);                                       
                                        firstpointadded = true;
                                    }
                                    if (!firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.walls[i].poly, line2[1]))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, line2[1], k + 1, f1);                                        
                                    }
                                    else if (firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.walls[i].poly, line2[1]))
                                    {
                                        // After line2[0] went in at k+1, segment k now ends at
                                        // that point. If line2[1] lies on this shorter first part
                                        // it goes at k+1, otherwise at k+2, so points stay in
                                        // order. Example: wall (0,0)-(100,0) with line2
                                        // (60,0)-(30,0): 60 enters at 1, then 30 lies on
                                        // (0,0)-(60,0) and enters at 1, giving 0, 30, 60, 100.
                                        Polygon tempLine1 = new Polygon();
                                        tempLine1.Add(f1.walls[i].poly[k]);
                                        tempLine1.Add(f1.walls[i].poly[k + 1]);

                                        if (OnBorder(tempLine1, line2[1]))
                                        {
                                            PolyInsertPoint(f1.walls[i].poly, line2[1], k + 1, f1);
                                        }
                                        else
                                        {
                                            PolyInsertPoint(f1.walls[i].poly, line2[1], k + 2, f1);
                                        }
                                    }
                                }
                                else if (line1.overlaps(line2))
                                {
                                    // When neither end touches line1 but line1.overlaps(line2)
                                    // reports true, the line intersection is inserted into wall i
                                    // at k+1 and into wall j at l+1.
                                    PointF p = intersect(line1[0], line1[1], line2[0], line2[1]);
                                    PointF temp = new PointF();
                                    if (!PolyContainsPoint(f1.walls[i].poly, p))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, p, k + 1, f1);
                                    }
                                    else
                                    {
                                        GetExistingPolyPoint(f1.walls[i].poly, p, ref temp);
                                    }

                                    if (!PolyContainsPoint(f.walls[j].poly, p))
                                        PolyInsertPoint(f.walls[j].poly, p, l + 1, f);


                                }

                            }
                        }
                    }
                }
            }
        }

        private void check_joists_joists(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Joist-to-joist version of check_walls_walls with the same skips, ordering rule for
            // two inserted ends and crossing insertions into both joists.
            for (int i = 0; i < f1.joists.Count; i++)
            {
                for (int j = 0; j < f.joists.Count; j++)
                {
                    if (i != j || f1 != f)
                    {
                        for (int k = 0; k < f1.joists[i].poly.Count - 1; k++)
                        {
                            for (int l = 0; l < f.joists[j].poly.Count - 1; l++)
                            {
                                Polygon line1 = new Polygon();
                                Polygon line2 = new Polygon();

                                line1.Add(f1.joists[i].poly[k]);
                                line1.Add(f1.joists[i].poly[k + 1]);
                                line2.Add(f.joists[j].poly[l]);
                                line2.Add(f.joists[j].poly[l + 1]);

                                if (pointsIdentical(line1[0], line2[0]) && pointsIdentical(line1[1], line2[1])) continue;
                                if (pointsIdentical(line1[1], line2[0]) && pointsIdentical(line1[0], line2[1])) continue;
                                if (PolyContainsPoint(f1.joists[i].poly, line2[0]) && PolyContainsPoint(f1.joists[i].poly, line2[1])) continue;

                                if (OnBorder(line1, line2[0]) || OnBorder(line1, line2[1]))
                                {
                                    Boolean firstpointadded = false;
                                    if (OnBorder(line1, line2[0]) && !PolyContainsPoint(f1.joists[i].poly, line2[0]))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, line2[0], k + 1, f1);
                                        firstpointadded = true;
                                    }
                                    if (!firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.joists[i].poly, line2[1]))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, line2[1], k + 1, f1);
                                    }
                                    else if (firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.joists[i].poly, line2[1]))
                                    {
                                        Polygon tempLine1 = new Polygon();
                                        tempLine1.Add(f1.joists[i].poly[k]);
                                        tempLine1.Add(f1.joists[i].poly[k + 1]);

                                        if (OnBorder(tempLine1, line2[1]))
                                        {
                                            PolyInsertPoint(f1.joists[i].poly, line2[1], k + 1, f1);
                                        }
                                        else
                                        {
                                            PolyInsertPoint(f1.joists[i].poly, line2[1], k + 2, f1);
                                        }
                                    }
                                }
                                else if (line1.overlaps(line2))
                                {
                                    PointF p = intersect(line1[0], line1[1], line2[0], line2[1]);
                                    PointF temp = new PointF();
                                    if (!PolyContainsPoint(f1.joists[i].poly, p))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, p, k + 1, f1);
                                    }
                                    else
                                    {
                                        GetExistingPolyPoint(f1.joists[i].poly, p, ref temp);
                                    }

                                    if (!PolyContainsPoint(f.joists[j].poly, p))
                                        PolyInsertPoint(f.joists[j].poly, p, l + 1, f);


                                }

                            }
                        }
                    }
                }
            }
        }

        private void check_joists_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Joists of f1 against walls of f: touching wall ends are inserted into the joist,
            // while a crossing point goes into both the joist and the wall. Unlike
            // check_walls_walls there is no same-index skip, since the two lists hold different
            // elements.
            for (int i = 0; i < f1.joists.Count; i++)
            {
                for (int j = 0; j < f.walls.Count; j++)
                {
                    {
                        for (int k = 0; k < f1.joists[i].poly.Count - 1; k++)
                        {
                            for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                            {
                                Polygon line1 = new Polygon();
                                Polygon line2 = new Polygon();

                                line1.Add(f1.joists[i].poly[k]);
                                line1.Add(f1.joists[i].poly[k + 1]);
                                line2.Add(f.walls[j].poly[l]);
                                line2.Add(f.walls[j].poly[l + 1]);

                                if (pointsIdentical(line1[0], line2[0]) && pointsIdentical(line1[1], line2[1])) continue;
                                if (pointsIdentical(line1[1], line2[0]) && pointsIdentical(line1[0], line2[1])) continue;
                                if (PolyContainsPoint(f1.joists[i].poly, line2[0]) && PolyContainsPoint(f1.joists[i].poly, line2[1])) continue;

                                if (OnBorder(line1, line2[0]) || OnBorder(line1, line2[1]))
                                {
                                    Boolean firstpointadded = false;
                                    if (OnBorder(line1, line2[0]) && !PolyContainsPoint(f1.joists[i].poly, line2[0]))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, line2[0], k + 1, f1);
                                        firstpointadded = true;
                                    }
                                    if (!firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.joists[i].poly, line2[1]))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, line2[1], k + 1, f1);
                                    }
                                    else if (firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.joists[i].poly, line2[1]))
                                    {
                                        Polygon tempLine1 = new Polygon();
                                        tempLine1.Add(f1.joists[i].poly[k]);
                                        tempLine1.Add(f1.joists[i].poly[k + 1]);

                                        if (OnBorder(tempLine1, line2[1]))
                                        {
                                            PolyInsertPoint(f1.joists[i].poly, line2[1], k + 1, f1);
                                        }
                                        else
                                        {
                                            PolyInsertPoint(f1.joists[i].poly, line2[1], k + 2, f1);
                                        }
                                    }
                                }
                                else if (line1.overlaps(line2))
                                {
                                    PointF p = intersect(line1[0], line1[1], line2[0], line2[1]);
                                    PointF temp = new PointF();
                                    if (!PolyContainsPoint(f1.joists[i].poly, p))
                                    {
                                        PolyInsertPoint(f1.joists[i].poly, p, k + 1, f1);
                                    }
                                    else
                                    {
                                        GetExistingPolyPoint(f1.joists[i].poly, p, ref temp);
                                    }

                                    if (!PolyContainsPoint(f.walls[j].poly, p))
                                        PolyInsertPoint(f.walls[j].poly, p, l + 1, f);


                                }

                            }
                        }
                    }
                }
            }
        }

        private void check_walls_joists(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Walls of f1 against joists of f, the mirror of check_joists_walls: touching joist
            // ends are inserted into the wall and a crossing point into both.
            for (int i = 0; i < f1.walls.Count; i++)
            {
                for (int j = 0; j < f.joists.Count; j++)
                {
                    {
                        for (int k = 0; k < f1.walls[i].poly.Count - 1; k++)
                        {
                            for (int l = 0; l < f.joists[j].poly.Count - 1; l++)
                            {
                                Polygon line1 = new Polygon();
                                Polygon line2 = new Polygon();

                                line1.Add(f1.walls[i].poly[k]);
                                line1.Add(f1.walls[i].poly[k + 1]);
                                line2.Add(f.joists[j].poly[l]);
                                line2.Add(f.joists[j].poly[l + 1]);

                                if (pointsIdentical(line1[0], line2[0]) && pointsIdentical(line1[1], line2[1])) continue;
                                if (pointsIdentical(line1[1], line2[0]) && pointsIdentical(line1[0], line2[1])) continue;
                                if (PolyContainsPoint(f1.walls[i].poly, line2[0]) && PolyContainsPoint(f1.walls[i].poly, line2[1])) continue;

                                if (OnBorder(line1, line2[0]) || OnBorder(line1, line2[1]))
                                {
                                    Boolean firstpointadded = false;
                                    if (OnBorder(line1, line2[0]) && !PolyContainsPoint(f1.walls[i].poly, line2[0]))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, line2[0], k + 1, f1);
                                        firstpointadded = true;
                                    }
                                    if (!firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.walls[i].poly, line2[1]))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, line2[1], k + 1, f1);
                                    }
                                    else if (firstpointadded && OnBorder(line1, line2[1]) && !PolyContainsPoint(f1.walls[i].poly, line2[1]))
                                    {
                                        Polygon tempLine1 = new Polygon();
                                        tempLine1.Add(f1.walls[i].poly[k]);
                                        tempLine1.Add(f1.walls[i].poly[k + 1]);

                                        if (OnBorder(tempLine1, line2[1]))
                                        {
                                            PolyInsertPoint(f1.walls[i].poly, line2[1], k + 1, f1);
                                        }
                                        else
                                        {
                                            PolyInsertPoint(f1.walls[i].poly, line2[1], k + 2, f1);
                                        }
                                    }
                                }
                                else if (line1.overlaps(line2))
                                {
                                    PointF p = intersect(line1[0], line1[1], line2[0], line2[1]);
                                    PointF temp = new PointF();
                                    if (!PolyContainsPoint(f1.walls[i].poly, p))
                                    {
                                        PolyInsertPoint(f1.walls[i].poly, p, k + 1, f1);
                                    }
                                    else
                                    {
                                        GetExistingPolyPoint(f1.walls[i].poly, p, ref temp);
                                    }

                                    if (!PolyContainsPoint(f.joists[j].poly, p))
                                        PolyInsertPoint(f.joists[j].poly, p, l + 1, f);


                                }

                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Puts slab outline points of f1 into wall segments of f when they lie on them. Wall
        /// segments are open, so there is no closing edge.
        /// </summary>
        private void check_slab_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                for (int j = 0; j < f1.slab.poly.Count; j++)
                {
                    for (int l = 0; l < f.walls[i].poly.Count - 1; l++)
                    {

                        Polygon line = new Polygon();

                        if (l == 0)
                        {
                            line.Add(f.walls[i].poly[l]);
                            line.Add(f.walls[i].poly[l + 1]);

                        }
                        else if (l < f.walls[i].poly.Count - 1)
                        {
                            line.Add(f.walls[i].poly[l]);
                            line.Add(f.walls[i].poly[l + 1]);
                        }

                        // There is no break: each slab point is tried against every segment, and
                        // PolyInsertPoint refuses a second copy within tolerance.
                        if (OnBorder(line, f1.slab.poly[j]))
                        {
                            PolyInsertPoint(f.walls[i].poly, f1.slab.poly[j], l + 1, f);                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests each point of poly against each open segment of wallPoly with OnBorder. The insert
        /// uses wallPoly.Insert directly, so it has none of PolyInsertPoint's snapping to other
        /// polygons.
        /// </summary>
        public void check_poly_wall(Polygon poly, Polygon wallPoly)
        {
            for (int i = 0; i < poly.Count; i++)
            {
                for (int l = 0; l < wallPoly.Count - 1; l++)
                {
                    Polygon line = new Polygon();
                    if (l == 0)
                    {
                        line.Add(wallPoly[l]);
                        line.Add(wallPoly[l + 1]);
                    }
                    else if (l < wallPoly.Count - 1)
                    {
                        line.Add(wallPoly[l]);
                        line.Add(wallPoly[l + 1]);
                    }

                    if (OnBorder(line, poly[i]) && !PolyContainsPoint(poly, poly[i]))
                    {
                        wallPoly.Insert(l + 1, poly[i]);
                    }
                }
            }
        }

        private void check_slab_joists(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Slab outline points of f1 into joist segments of f, as check_slab_walls does for
            // walls.
            for (int i = 0; i < f.joists.Count; i++)
            {
                for (int j = 0; j < f1.slab.poly.Count; j++)
                {
                    for (int l = 0; l < f.joists[i].poly.Count - 1; l++)
                    {

                        Polygon line = new Polygon();

                        if (l == 0)
                        {
                            line.Add(f.joists[i].poly[l]);
                            line.Add(f.joists[i].poly[l + 1]);

                        }
                        else if (l < f.joists[i].poly.Count - 1)
                        {
                            line.Add(f.joists[i].poly[l]);
                            line.Add(f.joists[i].poly[l + 1]);
                        }

                        if (OnBorder(line, f1.slab.poly[j]))
                        {
                            PolyInsertPoint(f.joists[i].poly, f1.slab.poly[j], l + 1, f);
                        }
                    }
                }
            }
        }

        private void check_holes_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Hole ring points of f1 into wall segments of f, tried against every segment without
            // a break.
            for (int i = 0; i < f.walls.Count; i++)
            {
                for (int j = 0; j < f1.holes.Count; j++)
                {
                    for (int k = 0; k < f1.holes[j].poly.Count; k++)
                    {

                        for (int l = 0; l < f.walls[i].poly.Count - 1; l++)
                        {
                            Polygon line = new Polygon();

                            if (l == 0)
                            {
                                line.Add(f.walls[i].poly[l]);
                                line.Add(f.walls[i].poly[l + 1]);

                            }
                            else if (l < f.walls[i].poly.Count - 1)
                            {
                                line.Add(f.walls[i].poly[l]);
                                line.Add(f.walls[i].poly[l + 1]);
                            }
                            if (OnBorder(line, f1.holes[j].poly[k]))
                            {
                                PolyInsertPoint(f.walls[i].poly, f1.holes[j].poly[k], l + 1, f);                                
                            }
                        }
                    }
                }
            }
        }

        private void check_holes_joists(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Hole ring points of f1 into joist segments of f, as check_holes_walls does for
            // walls.
            for (int i = 0; i < f.joists.Count; i++)
            {
                for (int j = 0; j < f1.holes.Count; j++)
                {
                    for (int k = 0; k < f1.holes[j].poly.Count; k++)
                    {

                        for (int l = 0; l < f.joists[i].poly.Count - 1; l++)
                        {
                            Polygon line = new Polygon();

                            if (l == 0)
                            {
                                line.Add(f.joists[i].poly[l]);
                                line.Add(f.joists[i].poly[l + 1]);

                            }
                            else if (l < f.joists[i].poly.Count - 1)
                            {
                                line.Add(f.joists[i].poly[l]);
                                line.Add(f.joists[i].poly[l + 1]);
                            }
                            if (OnBorder(line, f1.holes[j].poly[k]))
                            {
                                PolyInsertPoint(f.joists[i].poly, f1.holes[j].poly[k], l + 1, f);
                            }
                        }
                    }
                }
            }
        }

        private void check_supports_walls(PrepareMesh._floor f1, PrepareMesh._floor f)
        {
            // Puts support points of f1 into the first segment of each wall of f that they lie on.
            for (int i = 0; i < f1.supports.Count; i++)
            {
                for (int j = 0; j < f.walls.Count; j++)
                {
                    for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                    {
                        Polygon line = new Polygon();
                        if (l == 0)
                        {
                            line.Add(f.walls[j].poly[l]);
                            line.Add(f.walls[j].poly[l + 1]);

                        }
                        else if (l < f.walls[j].poly.Count - 1)
                        {
                            line.Add(f.walls[j].poly[l]);
                            line.Add(f.walls[j].poly[l + 1]);
                        }
                        if (OnBorder(line, f1.supports[i].point))
                        {
                            // Unlike PolyInsertPoint, this compares only with the segment's two
                            // ends and uses exact == equality, and then inserts the raw point
                            // without snapping.
                            if (f.walls[j].poly[l] == f1.supports[i].point || f.walls[j].poly[l + 1] == f1.supports[i].point)
                            {
                                break;
                            }
                            f.walls[j].poly.Insert(l + 1, f1.supports[i].point);
                            break;
                        }
                    }
                }
            }

            //neu 02.11: einfache Wände ebenfalls prüfen
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                // Simplewall midpoints of f1 go into walls of f by the same rule.
                for (int j = 0; j < f.walls.Count; j++)
                {
                    for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                    {
                        Polygon line = new Polygon();
                        if (l == 0)
                        {
                            line.Add(f.walls[j].poly[l]);
                            line.Add(f.walls[j].poly[l + 1]);

                        }
                        else if (l < f.walls[j].poly.Count - 1)
                        {
                            line.Add(f.walls[j].poly[l]);
                            line.Add(f.walls[j].poly[l + 1]);
                        }
                        if (OnBorder(line, f1.simplewalls[i].point))
                        {
                            if (f.walls[j].poly[l] == f1.simplewalls[i].point || f.walls[j].poly[l + 1] == f1.simplewalls[i].point)
                            {
                                break;
                            }
                            f.walls[j].poly.Insert(l + 1, f1.simplewalls[i].point);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-axis tolerance test; a difference of exactly distanceLimit still counts as identical
        /// here, while PolyContainsPoint and GetExistingPolyPoint need it strictly smaller.
        /// </summary>
        private bool pointsIdentical(PointF p1, PointF p2)
        {
            if (Math.Abs(p1.X - p2.X) > distanceLimit) return false;
            if (Math.Abs(p1.Y - p2.Y) > distanceLimit) return false;
            return true;
        }

        //schiebe Wände von obergeschoss1 ins untergeschoss2, wenn sie nicht existieren!
        private void push_walls(_floor f1, _floor f)
        {
            // Copies walls of the upper floor f1 into the lower floor f where f has no matching
            // segments.
            for (int i = 0; i < f1.walls.Count; i++)
            {
                
                // Counts the segments of the upper wall that have no segment in any wall of f with
                // the same two ends, in either direction, within distanceLimit.
                int identicalwalls = 0;

                for (int k = 0; k < f1.walls[i].poly.Count - 1; k++)
                {
                    PointF p1 = f1.walls[i].poly[k];
                    PointF p2 = f1.walls[i].poly[k + 1];

                    Boolean identical = false;

                    for (int j = 0; j < f.walls.Count; j++)
                    {

                        for (int l = 0; l < f.walls[j].poly.Count - 1; l++)
                        {
                            PointF p3 = f.walls[j].poly[l];
                            PointF p4 = f.walls[j].poly[l + 1];
                            if ((pointsIdentical(p1, p3) && pointsIdentical(p2, p4)) || (pointsIdentical(p1, p4) && pointsIdentical(p2, p3)))
                            {
                                identical = true;
                            }
                        }

                    }

                    if (!identical)
                        identicalwalls += 1;

                }

                // A count above zero adds the wall, whether all segments or only some lack a
                // match. The added item is the same _wall object, so both floors share its poly
                // and later insertions show on both, and its floornr still names the upper floor.
                if (identicalwalls == f1.walls[i].poly.Count - 1)
                    f.walls.Add(f1.walls[i]);
                else if (identicalwalls > 0)
                    f.walls.Add(f1.walls[i]);
                

            }
        }

        private void push_supports(_floor f1, _floor f)
        {
            for (int i = 0; i < f1.supports.Count; i++)
            {
                // A support of f1 is copied down unless f already has a support or simplewall at
                // exactly the same coordinates (== on PointF, no tolerance); the same object is
                // added, not a copy.
                Boolean identical = false;

                for (int j = 0; j < f.supports.Count; j++)
                {
                    if (f.supports[j].point == f1.supports[i].point)
                        identical = true;
                }

                for (int j = 0; j < f.simplewalls.Count; j++)
                {
                    if (f.simplewalls[j].point == f1.supports[i].point)
                        identical = true;
                }


                if (!identical)
                    f.supports.Add(f1.supports[i]);
            }

            // Simplewalls of f1 are copied down by the same exact-coordinate rule.
            for (int i = 0; i < f1.simplewalls.Count; i++)
            {
                Boolean identical = false;

                for (int j = 0; j < f.supports.Count; j++)
                {
                    if (f.supports[j].point == f1.simplewalls[i].point)
                        identical = true;
                }

                for (int j = 0; j < f.simplewalls.Count; j++)
                {
                    if (f.simplewalls[j].point == f1.simplewalls[i].point)
                        identical = true;
                }


                if (!identical)
                    f.simplewalls.Add(f1.simplewalls[i]);
            }
        }

        private void divide_walls(PrepareMesh._floor f)
        {
            for (int i = 0; i < f.walls.Count; i++)
            {
                // Without useAutoElemNr each wall is split with maxWallSize directly.
                if (useAutoElemNr)
                {
                    // A trial split on a copy counts how many points the wall would get without
                    // changing it.
                    Polygon tempPoly = new Polygon(f.walls[i].poly);
                    dividePoly(tempPoly, false);
                    if (tempPoly.Count < minWallElements + 1)
                    {
                        float f1 = 1;
                        // Lowers the piece length by 1 per try until the wall reaches
                        // minWallElements + 1 points or the length would drop to 5 or less.
                        // Example: a 300 wall with maxWallSize 100 and minWallElements 4 gives 4
                        // points at 100 and 5 at 99, so the loop stops with f1 = 2.
                        while ((tempPoly.Count < minWallElements + 1) && (maxWallSize - f1 > 5))
                        {
                            tempPoly = new Polygon(f.walls[i].poly);
                            dividePoly(tempPoly, false, maxWallSize - f1);
                            f1++;
                        }
                        // The real split uses maxWallSize - f1, which after the loop is one below
                        // the last length tried; in the example that is 98, which also gives 5
                        // points.
                        dividePoly(f.walls[i].poly, false, maxWallSize - f1);
                    }
                    else
                        dividePoly(f.walls[i].poly, false);

                }
                else
                    dividePoly(f.walls[i].poly, false);
            }
        }

        private void divide_joists(PrepareMesh._floor f)
        {
            // Joists are split with maxWallSize and no minimum piece count.
            for (int i = 0; i < f.joists.Count; i++)
            {
                dividePoly(f.joists[i].poly, false);
            }
        }

        /// <summary>
        /// Splits with the maxWallSize property as the piece length.
        /// </summary>
        public void dividePoly(Polygon poly, Boolean reverse)
        {
            dividePoly(poly, reverse, maxWallSize);            
        }

        /// <summary>
        /// Splits each segment longer than maxWallSize into equal pieces, in place. reverse false
        /// walks from the first point forward; reverse true walks from the last point back and
        /// measures the pieces from the later end.
        /// </summary>
        public void dividePoly(Polygon poly, Boolean reverse, float maxWallSize)
        {
            if (!reverse)
            {
                for (int i = 0; i < poly.Count - 1; i++)
                {
                    float d = 0;
                    d = distance(poly[i], poly[i + 1]);
                    if (d > maxWallSize)
                    {
                        // ii is the number of pieces: a 250 segment with maxWallSize 100 gives ii
                        // = 3 and d2 = 83.33. After ii -= 1, two points are inserted.
                        int ii = (int)(Math.Ceiling(d / maxWallSize));
                        float d2 = (float)Math.Round(d / ii, 2);
                        ii -= 1;
                        // Horizontal segment: points step by d2 along X, negated when the segment
                        // runs toward smaller X. For (0,0)-(250,0) this inserts (83.33,0) and
                        // (166.66,0).
                        if (poly[i].Y == poly[i + 1].Y)
                        {
                            if (poly[i].X > poly[i + 1].X) d2 *= -1;
                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.X += d2;
                                poly.Insert(++i, p);
                            }
                            // i is left on the last inserted point, so the loop's i++ resumes at
                            // that point and the remaining piece is measured again before moving
                            // on.
                            i--;
                        }
                        else if (poly[i].X == poly[i + 1].X)
                        {
                            if (poly[i].Y > poly[i + 1].Y) d2 *= -1;
                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.Y += d2;
                                poly.Insert(++i, p);
                            }
                            i--;
                        }
                        else
                        {
                            //Vektoranteil berechnen
                            PointF v = new PointF();
                            // Diagonal segment: points step along the unit direction by d/(ii+1)
                            // without rounding. i ends on the last inserted point, so the next
                            // iteration starts at the segment's original end point.
                            v.X = poly[i + 1].X - poly[i].X;
                            v.Y = poly[i + 1].Y - poly[i].Y;
                            float lenv = (float)Math.Sqrt(v.X * v.X + v.Y * v.Y);
                            v.X = v.X / lenv;
                            v.Y = v.Y / lenv;

                            //Laengenanteil
                            float xlen = d / (ii + 1);

                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.X += v.X * xlen;
                                p.Y += v.Y * xlen;
                                poly.Insert(++i, p);
                            }
                        }
                    }
                }
            }
            else
            {   
                // Backward walk: each new point goes in at index i, before poly[i]. The point
                // nearest the earlier end is inserted last and ends up at index i.
                for (int i = poly.Count - 1; i > 0; i--)
                {
                    float d = 0;
                    d = distance(poly[i], poly[i - 1]);
                    if (d > maxWallSize)
                    {
                        int ii = (int)(Math.Ceiling(d / maxWallSize));
                        float d2 = (float)Math.Round(d / ii, 2);
                        ii -= 1;
                        if (poly[i].Y == poly[i - 1].Y)
                        {
                            // For (0,0)-(250,0) stepping back from 250 inserts 166.67 and then
                            // 83.34 at the same index, giving 0, 83.34, 166.67, 250.
                            if (poly[i - 1].X > poly[i].X) d2 *= -1;
                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.X -= d2;
                                poly.Insert(i, p);
                            }
                            // i++ cancels the loop's i--, so the remaining piece from poly[i] back
                            // to poly[i-1] is measured next.
                            i++;
                        }
                        else if (poly[i - 1].X == poly[i].X)
                        {
                            if (poly[i - 1].Y > poly[i].Y) d2 *= -1;
                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.Y -= d2;
                                poly.Insert(i, p);
                            }
                            i++;
                        }
                        else
                        {
                            //Vektoranteil berechnen
                            PointF v = new PointF();
                            // Diagonal case of the backward walk, stepping from poly[i] toward
                            // poly[i-1] by d/(ii+1).
                            v.X = poly[i].X - poly[i - 1].X;
                            v.Y = poly[i].Y - poly[i - 1].Y;
                            float lenv = (float)Math.Sqrt(v.X * v.X + v.Y * v.Y);
                            v.X = v.X / lenv;
                            v.Y = v.Y / lenv;

                            //Laengenanteil
                            float xlen = d / (ii + 1);

                            PointF p = new PointF();
                            p.Y = poly[i].Y;
                            p.X = poly[i].X;
                            for (int j = 0; j < ii; j++)
                            {
                                p.X += v.X * -xlen;
                                p.Y += v.Y * -xlen;
                                poly.Insert(i, p);
                            }                            
                        }
                    }
                }
            }
        }

        private void divide_slab(PrepareMesh._floor f)
        {
            // An empty outline returns early, since the next step reads poly[0].
            if (f.slab.poly.Count == 0) return;

            // The first point is appended for the split so the closing edge is divided like the
            // others, then removed again, which leaves any points inserted on that edge in place.
            f.slab.poly.Add(f.slab.poly[0]);
            dividePoly(f.slab.poly, false);
            f.slab.poly.RemoveAt(f.slab.poly.Count - 1);
        }

        private void divide_holes(PrepareMesh._floor f)
        {
            for (int j = 0; j < f.holes.Count; j++)
            {
                // Same temporary closing point for each non-empty hole ring.
                if (f.holes[j].poly.Count > 0)
                {
                    f.holes[j].poly.Add(f.holes[j].poly[0]);
                    dividePoly(f.holes[j].poly, false);
                    f.holes[j].poly.RemoveAt(f.holes[j].poly.Count - 1);
                }
            }
        }

        /// <summary>
        /// Reads the source building into the internal floor list. It first clears the previous
        /// result, so calling it again does not duplicate floors. Any exception ends the read
        /// and is passed on to the caller.
        /// </summary>
        public void LoadData()
        {
            try
            {
                // Clearing first means a repeated LoadData rebuilds the floors instead of
                // appending a second set.
                building.floors.Clear();

                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Starte_Pruefung_Stuecklaengen);
                // A false result from checkWallLength is recorded as Warning, true as Ok; loading
                // continues in both cases.
                if (!checkWallLength())
                    wallLengthCheck = CheckState.Warning;
                else
                    wallLengthCheck = CheckState.Ok;
                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Pruefung_beendet);

                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Starte_Einlesen_Gebaeudedaten);
                // One add_floor per source floor, in ascending order, so building.floors matches
                // b.floors index for index.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    add_floor(i);
                }
                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Uebernahme_Stockwerksdaten_beendet);
            }
            catch (Exception)
            {
                throw;
            }

           
        }

        /// <summary>
        /// Runs the alignment passes in a fixed order. The floors are processed pairwise top-down
        /// and bottom-up, then each floor on its own, then pairwise again. Each pass inserts shared
        /// points into polygons that a later pass compares against. Reordering the passes changes
        /// which points exist when the next check runs. Any exception stops all remaining passes,
        /// is reported through Message and sets wallLengthCheck to Error, which the callers check.
        /// </summary>
        public void CheckFloors()
        {
            try
            {
                ////erste Prüfung von oben nach unten, da die Deckendaten schon vorher vorbelegt werden
                for (int i = building.floors.Count - 1; i > 0; i--)
                {
                    // Top-down over each adjacent pair, with floors[i] above floors[i-1]. Upper
                    // walls meet lower walls, upper wall points go into the lower slab and holes,
                    // upper walls meet lower joists, and upper supports and simplewall points go
                    // into the lower slab, holes, walls and joists.
                    check_walls_walls(building.floors[i - 1], building.floors[i]);
                    check_walls_slab(building.floors[i], building.floors[i - 1]);
                    check_walls_holes(building.floors[i], building.floors[i - 1]);
                    check_joists_walls(building.floors[i - 1], building.floors[i]);

                    check_supports_slab(building.floors[i], building.floors[i - 1]);
                    check_supports_holes(building.floors[i], building.floors[i - 1]);
                    check_supports_walls(building.floors[i], building.floors[i - 1]);
                    check_supports_joists(building.floors[i], building.floors[i - 1]);
                }



                // zweiter Durchlauf
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // Bottom-up pass: lower walls get points from the floor above, lower supports
                    // enter upper walls, and lower joists meet upper walls.
                    check_walls_walls(building.floors[i + 1], building.floors[i]);

                    check_supports_walls(building.floors[i], building.floors[i + 1]);

                    check_walls_joists(building.floors[i + 1], building.floors[i]);
                }

                //jetzt die einzelnen Stockwerke bearbeiten
                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Schnittpunkte_pro_Stockwerk_bestimmen);
                // Loops over b.floors.Count, which equals building.floors.Count only when LoadData
                // ran with the same b, since it adds one floor per source floor.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    PrepareMesh._floor f = building.floors[i];
                    // Straight end-to-end lengths are taken before this floor's walls get more
                    // points.
                    calc_new_wall_length(f);
                    check_supports_slab(f, f);
                    check_supports_holes(f, f);
                    check_supports_joists(f, f);
                    check_walls_slab(f, f);
                    check_joists_slab(f, f);
                    check_walls_holes(f, f);
                    check_joists_holes(f, f);
                    check_walls_walls(f, f);
                    check_joists_joists(f, f);
                    check_joists_walls(f, f);
                    check_walls_joists(f, f);
                    check_slab_walls(f, f);
                    check_slab_joists(f, f);
                    check_holes_walls(f, f);
                    check_holes_joists(f, f);
                    // After the slab and holes are divided, the slab- and hole-to-wall checks run
                    // again so the new division points also appear in touching walls and joists.
                    divide_slab(f);
                    divide_holes(f);
                    check_slab_walls(f, f);
                    check_slab_joists(f, f);
                    check_holes_walls(f, f);
                    check_holes_joists(f, f);
                    // Each floor's slab and hole points go into the walls of the floor above; the
                    // top floor has no floor above.
                    if (i < b.floors.Count - 1)
                    {
                        PrepareMesh._floor f2 = building.floors[i + 1];
                        check_slab_walls(f, f2);
                        check_holes_walls(f, f2);
                    }


                }
                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Fertig);

                // Turns storey heights into running sums from the bottom; each call adds the lower
                // floor's value again, so this relies on LoadData having reset abs_height to
                // height.
                for (int i = 1; i < building.floors.Count; i++)
                {
                    building.floors[i].abs_height += building.floors[i - 1].abs_height;
                }

                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Schnittpunkte_zwischen_Stockwerken_bestimmen);
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // Upper floor elements are pushed into the lower floor once more, now that
                    // every floor has its own intersection and division points.
                    check_walls_slab(building.floors[i + 1], building.floors[i]);
                    check_walls_walls(building.floors[i + 1], building.floors[i]);
                    check_supports_slab(building.floors[i + 1], building.floors[i]);
                    check_supports_walls(building.floors[i + 1], building.floors[i]);

                }
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // The reverse direction puts lower wall ends and support points into upper
                    // walls.
                    check_walls_walls(building.floors[i], building.floors[i + 1]);
                    check_supports_walls(building.floors[i], building.floors[i + 1]);

                }
                Message(Text_MINEA_Basics.MeshGenInfoMsg_Fertig);

                // check_walls_walls inserts touch points only into its first argument, so it runs
                // in both directions and both walk orders to spread points each way.
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    check_walls_walls(building.floors[i], building.floors[i + 1]);
                }
                for (int i = building.floors.Count - 1; i > 0; i--)
                {
                    check_walls_walls(building.floors[i - 1], building.floors[i]);
                }


                ////Wände und Stützen von darüber liegendem Stockwerk übernehmen, falls im unteren Stockwerk nicht vorhanden (z.B. andere Wandbreite, andere Wandposition)
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // Ascending i means walls and supports reach only the floor directly below.
                    // floor 1 is pushed to floor 0 before floor 2's walls are added to floor 1.
                    push_walls(building.floors[i + 1], building.floors[i]);
                    push_supports(building.floors[i + 1], building.floors[i]);

                }

                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // Copied walls are intersected with the walls already on the lower floor.
                    check_walls_walls(building.floors[i + 1], building.floors[i]);
                }

                for (int i = 0; i < building.floors.Count; i++)
                {
                    PrepareMesh._floor f = building.floors[i];
                    // Slab, hole and joist points go into the walls each floor received from
                    // push_walls.
                    check_slab_walls(f, f);
                    check_holes_walls(f, f);
                    check_joists_walls(f, f);
                }

                Message(Text_MINEA_Basics.MeshPrepInfoMsg_Waende_unterteilen);

                //Wände und Scheiben unterteilen
                for (int i = 0; i < building.floors.Count; i++)
                {
                    // Walls are divided first and then checked against slab, holes and joists, so
                    // the slab and holes take the wall division points. Joists are divided
                    // afterwards and checked the same way.
                    PrepareMesh._floor f = building.floors[i];
                    divide_walls(f);
                    check_walls_slab(f, f);
                    check_slab_walls(f, f);
                    check_joists_walls(f, f);
                    check_slab_joists(f, f);
                    check_walls_holes(f, f);
                    check_holes_walls(f, f);
                    check_holes_joists(f, f);
                    divide_joists(f);
                    check_joists_walls(f, f);
                    check_joists_slab(f, f);
                    check_joists_holes(f, f);


                }

                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    // After the split, division points are spread between adjacent floors' walls
                    // in both directions and both walk orders.
                    check_walls_walls(building.floors[i + 1], building.floors[i]);
                }
                for (int i = 0; i < building.floors.Count - 1; i++)
                {
                    check_walls_walls(building.floors[i], building.floors[i + 1]);
                }


                for (int i = building.floors.Count - 1; i > 0; i--)
                {
                    check_walls_walls(building.floors[i - 1], building.floors[i]);
                }
                for (int i = building.floors.Count - 1; i > 0; i--)
                {
                    check_walls_walls(building.floors[i], building.floors[i - 1]);
                }

                for (int i = 0; i < building.floors.Count; i++)
                {
                    // Final per-floor pass so slab and hole rings pick up the last wall points.
                    check_walls_slab(building.floors[i], building.floors[i]);
                    check_walls_holes(building.floors[i], building.floors[i]);
                    check_joists_walls(building.floors[i], building.floors[i]);


                }
                
                Message(Text_MINEA_Basics.MeshGenInfoMsg_Fertig);
            }
            catch (Exception ex)
            {
                // Stops the remaining passes and leaves the floors in their partly processed
                // state.
                Message("CheckFloors aborted: " + ex.Message);
                wallLengthCheck = CheckState.Error;
            }
        }

        public bool FinalBuildingCheck(ref string msg)
        {
            try
            {
                int n = 0;
                // Threshold in the same units as the coordinates; slab outline pieces shorter than
                // 2 are counted over consecutive points, without the closing edge.
                float minElementLength = 2F; //2cm, it's not Scale-Invariant

                foreach (_floor f in building.floors)
                {
                    for (int i = 0; i < f.slab.poly.Count - 1; i++)
                    {
                        if (distance(f.slab.poly[i], f.slab.poly[i + 1]) < minElementLength)
                        {
                            n++;
                        }
                    }

                    foreach (_wall w in f.walls)
                    {

                    }

                    foreach (_hole h in f.holes)
                    {

                    }
                }

                // Returns true unless an exception is thrown, which returns false.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public void Clear()
        {
            try
            {
                // Drops all prepared floors; settings and the source model stay as they are.
                building.floors.Clear();

                // Forces a garbage collection so the released polygon lists are reclaimed right
                // away; any exception is swallowed.
                GC.Collect();
                
            }
            catch (Exception)
            {
            }
        }

        public _building GetMeshBuild()
        {
            // Returns the live result object, the same one preparedBuilding exposes, so changes
            // made by the caller affect this instance.
            return building;
        }

        #region Save/Load 

        public static bool SaveToFile(string filename, PrepareMesh pm)
        {
            //declare here to init the finally
            FileStream fs = null;

            try
            {
                // FileMode.Create overwrites an existing file. Message and build are marked
                // XmlIgnore and are not written; the settings, wallLengthCheck and
                // preparedBuilding are.
                fs = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                XmlSerializer serializer = new XmlSerializer(typeof(PrepareMesh));
                serializer.Serialize(fs, pm);
                fs.Flush();
                fs.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Closes the stream also when serialization throws; the second Close after the
                // close in try has no further effect.
                if (fs != null) fs.Close();
            }
            
        }

        public static bool ReadFromFile(string filename, ref PrepareMesh pm)
        {
            //declare here to init the finally
            FileStream fs = null;

            try
            {
                // A missing file returns false without touching pm.
                if (!System.IO.File.Exists(filename)) return false;

                fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                XmlSerializer serializer = new XmlSerializer(typeof(PrepareMesh));
                // pm is replaced only when deserialization succeeds. The new instance comes from
                // the parameterless constructor, so it has the EmptyMessage handler and no source
                // building.
                pm = (PrepareMesh)serializer.Deserialize(fs);
                fs.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }
        #endregion


        /// <summary>
        /// True when the two rings share an edge with the same two corners, compared with == and in
        /// either direction, and neither ring lies inside the other. Rings with fewer than 3 points
        /// return false.
        /// </summary>
        public bool PolyHasBorder(Polygon p1, Polygon p2)
        {
            try
            {
                if (p1.Count < 3 || p2.Count < 3)
                    return false;
                for (int i = 0; i < p1.Count; i++)
                {
                    PointF p1PointA = p1[i];
                    PointF p1PointB;

                    // The last point pairs with point 0, so closing edges are compared as well.
                    if (i < p1.Count - 1)
                        p1PointB = p1[i + 1];
                    else
                        p1PointB = p1[0];

                    for (int j = 0; j < p2.Count; j++)
                    {
                        PointF p2PointA = p2[j];
                        PointF p2PointB;

                        if (j < p2.Count - 1)
                            p2PointB = p2[j + 1];
                        else
                            p2PointB = p2[0];


                        // A shared edge with one ring inside the other does not count as a border
                        // between neighbours; the search then goes on with the next pair of edges.
                        if ((p1PointA == p2PointA && p1PointB == p2PointB) || (p1PointA == p2PointB && p1PointB == p2PointA))
                        {
                                if (!PolyIncludesPoly(p1, p2) && !PolyIncludesPoly(p2, p1))
                                    return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks for an edge of p2 lying on an edge of p1 while p1 includes p2. On the first such
        /// pair it puts that edge's two ends into p1, so p1 carries the common points. It returns
        /// true after the first pair, false when none is found or an exception occurs.
        /// </summary>
        public bool PolyHasBorderMerge(Polygon p1, Polygon p2)
        {
            try
            {
                if (p1.Count < 3 || p2.Count < 3)
                    return false;
                for (int i = 0; i < p1.Count; i++)
                {
                    PointF p1PointA = p1[i];
                    PointF p1PointB;

                    if (i < p1.Count - 1)
                        p1PointB = p1[i + 1];
                    else
                        p1PointB = p1[0];


                    for (int j = 0; j < p2.Count; j++)
                    {
                        PointF p2PointA = p2[j];
                        PointF p2PointB;

                        if (j < p2.Count - 1)
                            p2PointB = p2[j + 1];
                        else
                            p2PointB = p2[0];

                        // Uses the four-point OnBorder, which only matches equal edges or
                        // collinear horizontal or vertical ones.
                        if (OnBorder(p1PointA, p1PointB, p2PointA, p2PointB) && PolyIncludesPoly(p1, p2))
                        {
                            // p2PointA goes in before p1PointB. With equal orientation p2PointB
                            // also goes in before p1PointB, that is after p2PointA; with opposite
                            // orientation it goes in before p2PointA, so the pair follows p1's
                            // direction.
                            PolyAddPoint(ref p1, p2PointA, p1.IndexOf(p1PointB));
                            if (Math.Sign(p1.signedArea()) == Math.Sign(p2.signedArea()))
                                PolyAddPoint(ref p1, p2PointB, p1.IndexOf(p1PointB));
                            else
                                PolyAddPoint(ref p1, p2PointB, p1.IndexOf(p2PointA));
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when segment 3-4 equals segment 1-2 in either direction, or both lie on the same
        /// vertical or horizontal line with 3 and 4 inside the range of 1-2. Comparisons are exact,
        /// so (0,0)-(0,10) contains (0,2)-(0,5), while diagonal segments match only when equal.
        /// </summary>
        public  bool OnBorder(PointF point1, PointF point2, PointF point3, PointF point4)
        {
            try
            {
                if ((point1 == point3 && point2 == point4) || (point1 == point4 && point2 == point3))
                    return true;

                if (point1.X == point2.X && point3.X == point4.X && point1.X == point3.X
                    && ((point3.Y >= point1.Y && point3.Y <= point2.Y) || (point3.Y <= point1.Y && point3.Y >= point2.Y)) && ((point4.Y >= point1.Y && point4.Y <= point2.Y) || (point4.Y <= point1.Y && point4.Y >= point2.Y)))
                    return true;

                if (point1.Y == point2.Y && point3.Y == point4.Y && point1.Y == point3.Y
                    && ((point3.X >= point1.X && point3.X <= point2.X) || (point3.X <= point1.X && point3.X >= point2.X)) && ((point4.X >= point1.X && point4.X <= point2.X) || (point4.X <= point1.X && point4.X >= point2.X)))
                    return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// p2 counts as inside p1 when p1.overlaps(p2) is false, every point of p2 is inside p1 or
        /// on its border, and every point of p1 is outside p2 or on its border. A p2 with fewer
        /// than 3 points returns false.
        /// </summary>
        public  bool PolyIncludesPoly(Polygon p1, Polygon p2)
        {
            if (p2.Count < 3)
                return false;

            bool b = true;
            //unterschiedliche linien
            b &= !p1.overlaps(p2);

            //alle Punkte von 2 liegen in 1
            if (b)
            {
                //p2 muss ganz in p1 drin sein:
                foreach (PointF p in p2)
                {
                    b &= (p1.whereIs(p) == Polygon.Point2PolyRelation.inside || p1.whereIs(p) == Polygon.Point2PolyRelation.onBorder);
                }

                //p1 muss ganz außerhalb p2 oder auf dem Rand sein
                if (b)
                {
                    foreach (PointF p in p1)
                    {
                        b &= (Polygon.Point2PolyRelation.outside == p2.whereIs(p) || p2.whereIs(p) == Polygon.Point2PolyRelation.onBorder);
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Traces the outline of two rings that share corners with exactly equal coordinates
        /// (Contains and IndexOf decide), writing it to p3. It returns false when p1 has no point
        /// outside p2, when the trace gets too long or when an exception occurs.
        /// </summary>
        public  bool MergePolygon(Polygon p1, Polygon p2, ref Polygon p3)
        {
            try
            {
                //Startpunkt suchen
                //einen Punkt, der nicht Identitsch zwischen beiden Polygonen ist
                int startpoint = -1;
                for (int i = 0; i < p1.Count; i++)
                {
                    if (!p2.Contains(p1[i]))
                    {
                        startpoint = i;
                        break;
                    }
                }

                if (startpoint < 0)
                    return false;

                // Orientation is compared by the sign of the signed area; a mismatch reverses a
                // copy of p2, so the caller's p2 keeps its order.
                double p1Area = p1.signedArea();
                double p2Area = p2.signedArea();

                //RICHTUNG der beiden Polygone angleichen
                if (Math.Sign(p1Area) != Math.Sign(p2Area))
                {
                    Polygon p2n = new Polygon(p2);
                    p2n.Reverse();
                    p2 = p2n;
                }

                p3 = new Polygon();
                Boolean actp1 = true;

                int akt = startpoint;
                // Walks p1 from startpoint and switches to p2 at the first shared corner, then
                // back to p1 at the next shared corner, ending once it is on p1 at startpoint
                // again. Example: squares (0,0),(10,0),(10,10),(0,10) and
                // (10,0),(20,0),(20,10),(10,10) give (0,0),(10,0),(20,0),(20,10),(10,10),(0,10).
                do
                {
                    if (actp1)
                    {
                        p3.Add(p1[akt]);
                        akt = (akt + 1) % p1.Count;

                        //sind wir beim nächsten Punkt auf dem Polygon2?
                        if (p2.Contains(p1[akt]))
                        {
                            //WechelPoint gefunden!
                            actp1 = false;
                            akt = p2.IndexOf(p1[akt]);
                        }
                    }
                    else
                    {
                        p3.Add(p2[akt]);
                        akt = (akt + 1) % p2.Count;

                        //sind wir beim nächsten Punkt auf dem Polygon1?
                        if (p1.Contains(p2[akt]))
                        {
                            //WechelPoint gefunden!
                            actp1 = true;
                            akt = p1.IndexOf(p2[akt]);
                        }
                    }

                    // A trace that reaches p1.Count + p2.Count points cannot close on startpoint,
                    // so the method gives up with false instead of looping.
                    if (p3.Count >= (p1.Count + p2.Count))
                        return false;
                } while (actp1 == false || akt != startpoint);
                

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same trace as MergePolygon, but p2 is walked against p1's orientation, so at a shared
        /// corner the path follows p2's part that runs the other way; p3 gets the result. Same
        /// false cases as MergePolygon.
        /// </summary>
        public  bool DiffPolygon(Polygon p1, Polygon p2, ref Polygon p3)
        {
            try
            {
                //Startpunkt suchen
                //einen Punkt, der nicht Identitsch zwischen beiden Polygonen ist
                int startpoint = -1;
                for (int i = 0; i < p1.Count; i++)
                {
                    if (!p2.Contains(p1[i]))
                    {
                        startpoint = i;
                        break;
                    }
                }

                if (startpoint < 0)
                    return false;

                double p1Area = p1.signedArea();
                double p2Area = p2.signedArea();

                //RICHTUNG der beiden Polygone angleichen
                if (Math.Sign(p1Area) == Math.Sign(p2Area))
                {
                    // Equal signs of the signed area trigger the reversal here, the opposite of
                    // MergePolygon; again only a copy of p2 is reversed.
                    Polygon p2n = new Polygon(p2);
                    p2n.Reverse();
                    p2 = p2n;
                }
                
                p3 = new Polygon();
                Boolean actp1 = true;

                int akt = startpoint;

                do
                {
                    if (actp1)
                    {
                        p3.Add(p1[akt]);
                        akt = (akt + 1) % p1.Count;


                        //sind wir beim nächsten Punkt auf dem Polygon2?
                        if (p2.Contains(p1[akt]))
                        {
                            //WechelPoint gefunden!
                            actp1 = false;
                            akt = p2.IndexOf(p1[akt]);
                        }

                    }
                    else
                    {
                        p3.Add(p2[akt]);
                        akt = (akt + 1) % p2.Count;

                        //sind wir beim nächsten Punkt auf dem Polygon1?
                        if (p1.Contains(p2[akt]))
                        {
                            //WechelPoint gefunden!
                            actp1 = true;
                            akt = p1.IndexOf(p2[akt]);
                        }
                    }

                    // Same length guard as in MergePolygon, ending a trace that cannot return to
                    // startpoint.
                    if (p3.Count >= (p1.Count + p2.Count))
                        return false;
                } while (actp1 == false || akt != startpoint);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
       
    }
}
