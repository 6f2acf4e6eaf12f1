/*
 * Holds one storey of a structural model: its height, its walls, joists, supports and partition
 * walls, one slab, two sets of wind-load values, and two untyped cached result objects. The copy
 * constructor rebuilds every element through that element's own copy constructor. Both
 * TransRotTrans overloads work on such a copy, so the floor they are called on is left unchanged.
 * findMaxValues must run before findMinValues, because the minimum search starts from the maxima.
 * Centroid combines the slab's net area with wall and support weights into one weighted centre
 * point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALRINIX;
using System.Drawing;

namespace ZALRINIX
{
    public class Floor
    {
        protected double _height;
        protected int _maxWallName;
        protected int _maxJoistName;
        protected int _maxPartitionWallName;
        /// <summary>
        /// Bounding box of the floor's geometry, written by findMaxValues and findMinValues and
        /// read back through the maxX, maxY, minX and minY properties.
        /// </summary>
        protected double _maxX;
        protected double _maxY;
        protected double _minX;
        protected double _minY;
        public List<Wall> walls;
        public List<Joist> joists;
        public Slab slab;
        public List<Support> supports;
        public List<PartitionWall> partitionWalls;
        /// <summary>
        /// Wind values come in a plain set and a Neg set; the default constructor starts forces and
        /// application points at 0 and torsion factors at 1, so an untouched factor leaves a
        /// product unchanged.
        /// </summary>
        protected double _windForceX;
        protected double _windForceY;
        protected double _windPointOfApplicationX;
        protected double _windPointOfApplicationY;
        protected double _windTorsionFactorX;
        protected double _windTorsionFactorY;
        protected double _windForceXNeg;
        protected double _windForceYNeg;
        protected double _windPointOfApplicationXNeg;
        protected double _windPointOfApplicationYNeg;
        protected double _windTorsionFactorXNeg; 
        protected double _windTorsionFactorYNeg;
        
        /// <summary>
        /// Untyped cache slots; the copy constructor clones a stored object by reflection, so its
        /// runtime type needs a public constructor that takes one argument of that same type.
        /// </summary>
        protected object _calcVals;
        protected object _normVals; 

        /// <summary>
        /// Creates an empty Slab and empty element lists, so the loops in findMaxValues,
        /// findMinValues, Centroid and TransRotTrans run over nothing instead of failing on null.
        /// </summary>
        public Floor ()
        { 
            _height = 0; _maxWallName = 0; _maxJoistName = 0; _maxX = 0; _maxY = 0;
            walls = new List<Wall>();
            joists = new List<Joist>();
            slab = new Slab();
            supports = new List<Support>();
            partitionWalls = new List<PartitionWall>();
            _windForceX = _windForceY = 0; _windPointOfApplicationX = _windPointOfApplicationY = 0; _windTorsionFactorX = _windTorsionFactorY = 1;
            _windForceXNeg = _windForceYNeg = 0; _windPointOfApplicationXNeg = _windPointOfApplicationYNeg = 0; _windTorsionFactorXNeg = _windTorsionFactorYNeg = 1;
            _calcVals = null; _normVals = null;
            
        }
        /// <summary>
        /// Every element is a new object built by its type's copy constructor, so moving the copy's
        /// walls, joists or supports does not move the same objects in orgFloor.
        /// </summary>
        public Floor(Floor orgFloor)
        {
            _height = orgFloor._height;
            _maxWallName = orgFloor._maxWallName;
            _maxJoistName = orgFloor._maxJoistName;
            _maxPartitionWallName = orgFloor._maxPartitionWallName;
            _maxX = orgFloor._maxX;
            _maxY = orgFloor._maxY;
            slab = new Slab(orgFloor.slab);
            walls = new List<Wall>(orgFloor.walls.Count);
            for (int i = 0; i < orgFloor.walls.Count; i++)
            {
                walls.Add(new Wall(orgFloor.walls[i]));
            }
            joists = new List<Joist>();
            for (int i = 0; i < orgFloor.joists.Count; i++)
            {
                joists.Add(new Joist(orgFloor.joists[i]));
            }
            supports = new List<Support>(orgFloor.supports.Count);
            for (int i = 0; i < orgFloor.supports.Count; i++)
            {
                supports.Add(new Support(orgFloor.supports[i]));
            }
            partitionWalls = new List<PartitionWall>(orgFloor.partitionWalls.Count);
            for (int i = 0; i < orgFloor.partitionWalls.Count; i++)
            {
                partitionWalls.Add(new PartitionWall(orgFloor.partitionWalls[i]));
            }
            _windForceX = orgFloor._windForceX;
            _windForceY = orgFloor._windForceY;
            _windPointOfApplicationX = orgFloor._windPointOfApplicationX;
            _windPointOfApplicationY = orgFloor._windPointOfApplicationY;
            _windTorsionFactorX = orgFloor._windTorsionFactorX;
            _windTorsionFactorY = orgFloor._windTorsionFactorY;
            _windForceXNeg = orgFloor._windForceXNeg;
            _windForceYNeg = orgFloor._windForceYNeg;
            _windPointOfApplicationXNeg = orgFloor._windPointOfApplicationXNeg;
            _windPointOfApplicationYNeg = orgFloor._windPointOfApplicationYNeg;
            _windTorsionFactorXNeg = orgFloor._windTorsionFactorXNeg;
            _windTorsionFactorYNeg = orgFloor._windTorsionFactorYNeg;

            // Activator.CreateInstance calls the constructor of the cached object's runtime type
            // that takes that object; if the type has no such constructor, a
            // MissingMethodException ends this constructor.
            if (orgFloor._calcVals != null)
            {
                _calcVals = Activator.CreateInstance(orgFloor._calcVals.GetType(), new object[] { orgFloor._calcVals });
            }
            else
            {
                _calcVals = null;
            }

            if (orgFloor._normVals != null)
            {
                _normVals = Activator.CreateInstance(orgFloor._normVals.GetType(), new object[] { orgFloor._normVals });
            }
            else
            {
                _normVals = null;
            }
        }
        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        public int MaxWallName
        {
            get
            {
                return _maxWallName;
            }
            set
            {
                _maxWallName = value;
            }
        }
        public int MaxJoistName
        {
            get
            {
                return _maxJoistName;
            }
            set
            {
                _maxJoistName = value;
            }
        }
        public int MaxPartitionWallName
        {
            get
            {
                return _maxPartitionWallName;
            }
            set
            {
                _maxPartitionWallName = value;
            }
        }
        public double maxX
        {
            get
            {
                return _maxX;
            }
            set
            {
                _maxX = value;
            }
        }

        public double maxY
        {
            get
            {
                return _maxY;
            }
            set
            {
                _maxY = value;
            }
        }
        public double minX
        {
            get
            {
                return _minX;
            }
            set
            {
                _minX = value;
            }
        }

        public double minY
        {
            get
            {
                return _minY;
            }
            set
            {
                _minY = value;
            }
        }
        public double WindForceX
        {
            get
            {
                return _windForceX;
            }
            set
            {
                _windForceX = value;
            }
        }
        public double WindForceY
        {
            get
            {
                return _windForceY;
            }
            set
            {
                _windForceY = value;
            }
        }
        public double WindPointOfApplicationX
        {
            get
            {
                return _windPointOfApplicationX;
            }
            set
            {
                _windPointOfApplicationX = value;
            }
        }
        public double WindPointOfApplicationY
        {
            get
            {
                return _windPointOfApplicationY;
            }
            set
            {
                _windPointOfApplicationY = value;
            }
        }
        public double WindTorsionFactorX
        {
            get
            {
                return _windTorsionFactorX;
            }
            set
            {
                _windTorsionFactorX = value;
            }
        }
        public double WindTorsionFactorY
        {
            get
            {
                return _windTorsionFactorY;
            }
            set
            {
                _windTorsionFactorY = value;
            }
        }
        public double WindForceXNeg
        {
            get
            {
                return _windForceXNeg;
            }
            set
            {
                _windForceXNeg = value;
            }
        }
        public double WindForceYNeg
        {
            get
            {
                return _windForceYNeg;
            }
            set
            {
                _windForceYNeg = value;
            }
        }
        public double WindPointOfApplicationXNeg
        {
            get
            {
                return _windPointOfApplicationXNeg;
            }
            set
            {
                _windPointOfApplicationXNeg = value;
            }
        }
        public double WindPointOfApplicationYNeg
        {
            get
            {
                return _windPointOfApplicationYNeg;
            }
            set
            {
                _windPointOfApplicationYNeg = value;
            }
        }
        public double WindTorsionFactorXNeg
        {
            get
            {
                return _windTorsionFactorXNeg;
            }
            set
            {
                _windTorsionFactorXNeg = value;
            }
        }
        public double WindTorsionFactorYNeg
        {
            get
            {
                return _windTorsionFactorYNeg;
            }
            set
            {
                _windTorsionFactorYNeg = value;
            }
        }
        /// <summary>
        /// Scans wall and joist end points, the slab edge polygon and support positions, keeping
        /// the largest X and Y seen.
        /// </summary>
        public void findMaxValues()
        {
            // Starting from 0 means the maxima never fall below 0; for example, if every
            // coordinate is negative, maxX and maxY both stay 0.
            maxX = maxY = 0;
            foreach (Wall w in walls)
            {
                maxX = Math.Max(Math.Max(maxX, w.X1), w.X2);
                maxY = Math.Max(Math.Max(maxY, w.Y1), w.Y2);
            }
            foreach (Joist j in joists)
            {
                maxX = Math.Max(Math.Max(maxX, j.X1), j.X2);
                maxY = Math.Max(Math.Max(maxY, j.Y1), j.Y2);
            }
            foreach (PointF p in slab.edgePolygon)
            {
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            foreach (Support s in supports)
            {
                maxX = Math.Max(maxX, s.X);
                maxY = Math.Max(maxY, s.Y);
            }

        }
        /// <summary>
        /// Same scan as findMaxValues but keeping the smallest X and Y; it must run after
        /// findMaxValues on the same geometry.
        /// </summary>
        public void findMinValues()
        {
            // Seeding from the current maxima keeps minX no larger than maxX; with stale maxima
            // the result can be wrong when the geometry is empty.
            minX = maxX; minY = maxY;
            foreach (Wall w in walls)
            {
                minX = Math.Min(Math.Min(minX, w.X1), w.X2);
                minY = Math.Min(Math.Min(minY, w.Y1), w.Y2);
            }
            foreach (Joist j in joists)
            {
                minX = Math.Min(Math.Min(minX, j.X1), j.X2);
                minY = Math.Min(Math.Min(minY, j.Y1), j.Y2);
            }
            foreach (PointF p in slab.edgePolygon)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
            }
            foreach (Support s in supports)
            {
                minX = Math.Min(minX, s.X);
                minY = Math.Min(minY, s.Y);
            }

        }
        /// <summary>
        /// Returns the weighted mean of the slab centre, the wall midpoints and the support
        /// positions, each point weighted by the mass worked out below.
        /// </summary>
        public PointF Centroid()
        {
            float Area;
            List<float> InnerAreas;
            PointF CentSlab = slab.Centroid(out Area, out InnerAreas);

            // Net slab area is the outer area minus every opening, using absolute values so
            // polygon winding direction does not matter; for example, 100 outer and 20 in openings
            // gives 80.
            double MomStatX = Math.Abs(Area);
            foreach (float A in InnerAreas) MomStatX -= Math.Abs(A);

            // Divides by 98.1 (9.81 times 10) and then scales by the slab's SelfWeight; for
            // example, 80 / 98.1 × 5 ≈ 4.08 becomes the slab's weight in the sums.
            MomStatX = MomStatX / (9.81e0 * 10e0);
            MomStatX *= slab.SelfWeight; //kN/m²

            double SumX = MomStatX * CentSlab.X;
            double SumY = MomStatX * CentSlab.Y;
            double Sum = MomStatX;
            //Wänd
            foreach (Wall w in walls)
            {
                double AusbaulastProM2 = System.Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]);
                double Height = this.Height / 100e0 * (w.Length / 1e2) * AusbaulastProM2; //kN/m
                Height = Height * 1000.0 / 9.81; //kg/m
                // Wall self weight is length/100 × width/1000 × height/100 × the material's
                // Rohdichte value, so length, width and height are each rescaled by their own
                // factor before multiplying.
                double Gew = (w.Length / 1e2) * (w.Width / 1000e0) * (this.Height / 100e0) * System.Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]); //kN/m

                // The extra load is added only when it is a number, so a NaN from the material
                // value leaves just the self weight in place.
                if (!double.IsNaN(Height))
                    Gew += Height;

                // The wall contributes at the midpoint of its X1s/Y1s–X2s/Y2s line, not at the
                // X1/Y1–X2/Y2 line used for the bounding box.
                SumX += ((w.X1s + (w.X2s - w.X1s) / 2e0)) * Gew;
                SumY += ((w.Y1s + (w.Y2s - w.Y1s) / 2e0)) * Gew;
                Sum += Gew;
            }

            foreach (Support s in supports)
            {
                // Support weight is Area/1e6 × height/100 × Rohdichte, placed at the support's X,
                // Y.
                double Gew = s.Area/1e6 * (this.Height/100e0) * System.Convert.ToDouble(s.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                SumX += s.X*Gew;
                SumY += s.Y*Gew;
                Sum += Gew;
            }

            // If every weight adds up to 0, both divisions are 0/0 and the returned point has NaN
            // coordinates.
            return new PointF((float)(SumX / Sum), (float)(SumY / Sum));
        }
        //Rechenwerte Zwischenspeicher
        //Rechenwerte - Calculation values
        public object CalcVals { get { return _calcVals; } set { _calcVals = value; } }
        public object NormVals { get { return _normVals; } set { _normVals = value; } }

        /// <summary>
        /// Returns a copy of the floor with the slab outline, slab openings, walls, joists and
        /// supports all moved by one combined translate–rotate–translate transform, then recomputes
        /// the copy's bounds.
        /// </summary>
        public Floor TransRotTrans(double x, double y, double angle, PointD p, double x2, double y2)
        {
            Floor f = new Floor(this);
            // Any exception inside the block returns the copy in whatever state it has reached,
            // possibly only partly transformed.
            try
            {
                QMatrix MatTranslaTo = QMatrix.Identity(3);
                QMatrix MatTranslaFrom = QMatrix.Identity(3);
                QMatrix MatRot = QMatrix.Identity(3);
                QMatrix MatTranslaToOrg = QMatrix.Identity(3);
                QMatrix MatTranslaFrom2 = QMatrix.Identity(3);

                // Translations sit in the bottom row of each 3×3 matrix, so points are handled as
                // row vectors and the factors of the product act from left to right.
                MatTranslaTo[2, 0] = x;
                MatTranslaTo[2, 1] = y;

                MatTranslaFrom[2, 0] = -p.X;
                MatTranslaFrom[2, 1] = -p.Y;


                MatTranslaToOrg[2, 0] = p.X;
                MatTranslaToOrg[2, 1] = p.Y;

                MatTranslaFrom2[2, 0] = x2;
                MatTranslaFrom2[2, 1] = y2;

                // With row vectors, [x, y] times this block gives (x·cos − y·sin, x·sin + y·cos);
                // for example, angle π/2 turns (1, 0) into (0, 1), a counter-clockwise turn in
                // radians.
                MatRot[0, 0] = Math.Cos(angle);
                MatRot[0, 1] = Math.Sin(angle);


                MatRot[1, 0] = -Math.Sin(angle);
                MatRot[1, 1] = Math.Cos(angle);

                // Applied in order: shift by (x, y), shift by −p, rotate about the origin, shift
                // back by p, then shift by (x2, y2); with x = y = x2 = y2 = 0, this is a plain
                // rotation about p.
                QMatrix MatTransform = MatTranslaTo * MatTranslaFrom * MatRot * MatTranslaToOrg * MatTranslaFrom2;

                // ToArray makes a separate array, so the transformed points must be copied back
                // into the list one by one.
                PointF[] points = f.slab.edgePolygon.ToArray();
                MatTransform.TransformPoints(points);
                for (int i = 0; i < points.Length; i++)
                {
                    f.slab.edgePolygon[i] = points[i];
                }
                for (int i = 0; i < f.slab.openings.Count; i++)
                {
                    points = f.slab.openings[i].ToArray();
                    MatTransform.TransformPoints(points);
                    for (int j = 0; j < points.Length; j++)
                    {
                        f.slab.openings[i][j] = points[j];
                    }
                }
                // calcLine is called after the end points change so that whatever the wall derives
                // from X1..Y2 matches the new coordinates.
                for (int i = 0; i < f.walls.Count; i++)
                {
                    PointD[] pts = new PointD[2];
                    pts[0].X = f.walls[i].X1;
                    pts[0].Y = f.walls[i].Y1;
                    pts[1].X = f.walls[i].X2;
                    pts[1].Y = f.walls[i].Y2;

                    MatTransform.TransformPoints(pts);

                    f.walls[i].X1 = pts[0].X;
                    f.walls[i].Y1 = pts[0].Y;
                    f.walls[i].X2 = pts[1].X;
                    f.walls[i].Y2 = pts[1].Y;
                    f.walls[i].calcLine();
                }
                for (int i = 0; i < f.joists.Count; i++)
                {
                    PointD[] pts = new PointD[2];
                    pts[0].X = f.joists[i].X1;
                    pts[0].Y = f.joists[i].Y1;
                    pts[1].X = f.joists[i].X2;
                    pts[1].Y = f.joists[i].Y2;
                    
                    MatTransform.TransformPoints(pts);

                    f.joists[i].X1 = pts[0].X;
                    f.joists[i].Y1 = pts[0].Y;
                    f.joists[i].X2 = pts[1].X;
                    f.joists[i].Y2 = pts[1].Y;
                    f.joists[i].calcLine();
                }

                // A support is a single point, so only its position changes.
                for (int i = 0; i < f.supports.Count; i++)
                {
                    PointD[] pts = new PointD[1];
                    pts[0].X = f.supports[i].X;
                    pts[0].Y = f.supports[i].Y;

                    MatTransform.TransformPoints(pts);

                    f.supports[i].X = pts[0].X;
                    f.supports[i].Y = pts[0].Y;
                }


                // Maxima first, since findMinValues starts from them.
                f.findMaxValues();
                f.findMinValues();

                return f;
            }
            catch (Exception) { return f; }
        }

        /// <summary>
        /// Moves only the walls whose index is not in skipWalls; the slab, joists and supports of
        /// the copy stay where they were.
        /// </summary>
        public Floor TransRotTrans(double x, double y, double angle, PointD p, double x2, double y2, List<int> skipWalls)
        {
            Floor f = new Floor(this);
            try
            {
                QMatrix MatTranslaTo = QMatrix.Identity(3);
                QMatrix MatTranslaFrom = QMatrix.Identity(3);
                QMatrix MatRot = QMatrix.Identity(3);
                QMatrix MatTranslaToOrg = QMatrix.Identity(3);
                QMatrix MatTranslaFrom2 = QMatrix.Identity(3);

                MatTranslaTo[2, 0] = x;
                MatTranslaTo[2, 1] = y;

                MatTranslaFrom[2, 0] = -p.X;
                MatTranslaFrom[2, 1] = -p.Y;


                MatTranslaToOrg[2, 0] = p.X;
                MatTranslaToOrg[2, 1] = p.Y;

                MatTranslaFrom2[2, 0] = x2;
                MatTranslaFrom2[2, 1] = y2;

                MatRot[0, 0] = Math.Cos(angle);
                MatRot[0, 1] = Math.Sin(angle);


                MatRot[1, 0] = -Math.Sin(angle);
                MatRot[1, 1] = Math.Cos(angle);

                QMatrix MatTransform = MatTranslaTo * MatTranslaFrom * MatRot * MatTranslaToOrg * MatTranslaFrom2;

                for (int i = 0; i < f.walls.Count; i++)
                {
                    // Indices in skipWalls are positions in the walls list; an index outside the
                    // list simply never matches.
                    if (!skipWalls.Contains(i))
                    {
                        PointD[] pts = new PointD[2];
                        pts[0].X = f.walls[i].X1;
                        pts[0].Y = f.walls[i].Y1;
                        pts[1].X = f.walls[i].X2;
                        pts[1].Y = f.walls[i].Y2;

                        MatTransform.TransformPoints(pts);

                        f.walls[i].X1 = pts[0].X;
                        f.walls[i].Y1 = pts[0].Y;
                        f.walls[i].X2 = pts[1].X;
                        f.walls[i].Y2 = pts[1].Y;
                        f.walls[i].calcLine();
                    }
                }
                f.findMaxValues();
                f.findMinValues();

                return f;
            }
            catch (Exception) { return f; }
        }
    }
}
