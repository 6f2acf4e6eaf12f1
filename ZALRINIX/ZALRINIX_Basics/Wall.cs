/*
 * Describes a straight wall between two points with width, material, stone strength, surcharge,
 * support and roof-load flags, opaque calculation and norm results, and a list of extra points.
 * calcLine reduces the raw endpoints to a sorted pair plus a normal angle and origin distance, the
 * only inputs that overlaps and pointOnCorrectSide use, so it has to be rerun after the endpoints
 * move. collidesWithSupport builds GDI+ regions from the raw endpoints. None of the geometry
 * methods read extraPoints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ZALRINIX
{
    public class Wall
    {
        /// <summary>
        /// Stored exactly as set; changing them leaves _x1s.._y2s, _normalAngle and _zeroDistance
        /// stale until calcLine runs again.
        /// </summary>
        protected double _x1, _x2, _y1, _y2;
        /// <summary>
        /// Consulted only when no material is assigned, as the Width getter prefers the material's
        /// width.
        /// </summary>
        protected int _width;
        protected int _materialType;
        protected MaterialWall _material;
        protected int _masonryType;
        protected int _stoneStrength;
        protected int _name;
        protected double _surcharge;
        /// <summary>
        /// Sorted endpoint copy: the smaller x first, and for equal x the smaller y first.
        /// </summary>
        protected double _x1s, _x2s, _y1s, _y2s;
        /// <summary>
        /// Normal direction of the wall line, from 0 up to PI radians.
        /// </summary>
        protected double _normalAngle;
        /// <summary>
        /// Distance of the wall's infinite line from the origin along _normalAngle, signed; used
        /// with the normal angle to detect walls lying on the same line.
        /// </summary>
        protected double _zeroDistance;
        protected bool _isSupporting;
        protected bool _isSupportingByUser;
        protected double _roofLoadDistrFactor;
        protected bool _roofLoadBearing;

        // Dedicated calc vals and norm vals
        protected object _calcVals;
        /// <summary>
        /// Cloned in the copy constructor through a constructor that takes the original object,
        /// which the stored type must provide.
        /// </summary>
        protected object _normVals;

        /// <summary>
        /// Free list of additional points. The copy constructor gives each copy its own list, and
        /// ClearExtraPoints empties it; no geometry method here uses it.
        /// </summary>
        public List<PointD> extraPoints = new List<PointD>();

        /// <summary>
        /// Picks which sorted end a point is checked against: left is (_x1s, _y1s), right is (_x2s,
        /// _y2s).
        /// </summary>
        protected enum side
        {
            left,
            right
        }

        /// <summary>
        /// All geometry stays zero, the same result calcLine yields for a degenerate wall at the
        /// origin, so no call to it is needed.
        /// </summary>
        public Wall(int name)
        {
            _x1 = _x2 = _y1 = _y2 = 0.0;
            _width = 1;
            _materialType = -1;
            _material = null;
            _masonryType = -1;
            _stoneStrength = 0;
            _name = name;

            _surcharge = 0;

            _x1s = _x2s = _y1s = _y2s = 0;
            _normalAngle = 0.0;
            _zeroDistance = 0.0;

            _isSupporting = true;
            _isSupportingByUser = true;

            _roofLoadDistrFactor = 0.0;
            _roofLoadBearing = false;

            _calcVals = null;
            _normVals = null;
        }

        /// <summary>
        /// Material lookup, geometry derivation and defaults all happen here, so the new wall is
        /// ready for overlap checks.
        /// </summary>
        public Wall(double X1, double Y1, double X2, double Y2, int width, int matType, int stoneStr, int name)
        {
            _x1 = X1; _y1 = Y1; _x2 = X2; _y2 = Y2;
            _width = width;
            _materialType = matType;
            // Scans the whole list without stopping, so a duplicate id resolves to its last entry;
            // an unknown id leaves _material null.
            foreach (MaterialWall mat in Basics.matLists.materials)
            {
                if (mat.Id == matType)
                    _material = mat;
            }
            _masonryType = -1;
            _stoneStrength = stoneStr;
            _name = name;

            _surcharge = 0;

            // Fills the sorted endpoints, normal angle and origin distance from the coordinates
            // just stored.
            this.calcLine();

            _isSupporting = true;
            _isSupportingByUser = true;

            _roofLoadDistrFactor = 0.0;
            _roofLoadBearing = false;

            // initialize obj
            _calcVals = null;
            _normVals = null;
        }

        /// <summary>
        /// Produces an independent wall except for the MaterialWall object, which both walls
        /// reference.
        /// </summary>
        public Wall(Wall orgWall)
        {
            _x1 = orgWall._x1; _y1 = orgWall._y1; _x2 = orgWall._x2; _y2 = orgWall._y2;
            _width = orgWall._width;
            _materialType = orgWall._materialType;
            _material = orgWall._material;
            _masonryType = orgWall._masonryType;
            _stoneStrength = orgWall._stoneStrength;
            _name = orgWall._name;

            _surcharge = orgWall._surcharge;

            _x1s = orgWall._x1s; _x2s = orgWall._x2s; _y1s = orgWall._y1s; _y2s = orgWall._y2s;
            _normalAngle = orgWall._normalAngle;
            _zeroDistance = orgWall._zeroDistance;

            _isSupporting = orgWall._isSupporting;
            _isSupportingByUser = orgWall._isSupportingByUser;

            _roofLoadDistrFactor = orgWall._roofLoadDistrFactor;
            _roofLoadBearing = orgWall._roofLoadBearing;

            // The clone is created from the original's runtime type; a type without a matching
            // one-argument constructor makes this constructor throw.
            if (orgWall._calcVals != null)
                _calcVals = Activator.CreateInstance(orgWall._calcVals.GetType(), orgWall._calcVals);
            else
                _calcVals = null;

            if (orgWall._normVals != null)
                _normVals = Activator.CreateInstance(orgWall._normVals.GetType(), orgWall._normVals);
            else
                _normVals = null;

            // Items are added to this wall's own list, so later adds or removals on either wall do
            // not affect the other.
            foreach (PointD point in orgWall.extraPoints)
                this.extraPoints.Add(point);
        }

        public double X1 { get { return _x1; } set { _x1 = value; } }
        public double X2 { get { return _x2; } set { _x2 = value; } }

        public double Y1 { get { return _y1; } set { _y1 = value; } }
        public double Y2 { get { return _y2; } set { _y2 = value; } }

        /// <summary>
        /// Assigning Width while a material is set changes only the stored fallback, which the
        /// getter ignores.
        /// </summary>
        public int Width
        {
            get
            {
                if (_material != null)
                    return _material.Width;
                else
                    return _width;
            }
            set { _width = value; }
        }

        public int MaterialType { get { return _materialType; } set { _materialType = value; } }

        public MaterialWall Material { get { return _material; } set { _material = value; } }

        public int MasonryType { get { return _masonryType; } set { _masonryType = value; } }

        /// <summary>
        /// Takes the stone strength from the six listed material types; any other material, or
        /// none, yields the value last set through the setter or the constructor.
        /// </summary>
        public int StoneStrength
        {
            get
            {
                if (_material is MaterialCSM_SE csm)
                    return csm.StoneStrength;
                else if (_material is MaterialCommonMasonry commonMasonry)
                    return commonMasonry.Stonestrength;
                else if (_material is MaterialSimpleMasonry simpleMasonry)
                    return simpleMasonry.Stonestrength;
                else if (_material is MaterialSimpleMasonry_DIN_EN simpleMasonryDEN)
                    return simpleMasonryDEN.Stonestrength;
                else if (_material is MaterialCommonMasonryDIN_EN commonMasonryDEN)
                    return commonMasonryDEN.Stonestrength;
                else if (_material is MaterialDIN_EN_1996_NA_DE dinenMasonry)
                    return dinenMasonry.Stonestrength;
                else
                    return _stoneStrength;
            }
            set { _stoneStrength = value; }
        }

        public int Name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// Prefixes the number with "w", e.g. name 12 becomes "w12".
        /// </summary>
        public string NameText { get { return string.Format("w{0}", _name); } }

        public double Surcharge { get { return _surcharge; } set { _surcharge = value; } }

        #region Calculated Properties
        /// <summary>
        /// Read fresh from the raw endpoints each time; (1,1)-(4,5) gives 5.
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt(Math.Pow(_x2 - _x1, 2) + Math.Pow(_y2 - _y1, 2)); }
        }

        public double X1s { get { return _x1s; } }
        public double X2s { get { return _x2s; } }

        public double Y1s { get { return _y1s; } }
        public double Y2s { get { return _y2s; } }

        public double NormalAngle { get { return _normalAngle; } }

        public double ZeroDistance { get { return _zeroDistance; } }

        public bool IsSupporting { get { return _isSupporting; } set { _isSupporting = value; } }

        public bool IsSupportingByUser { get { return _isSupportingByUser; } set { _isSupportingByUser = value; } }

        public double RoofLoadDistrFactor { get { return _roofLoadDistrFactor; } set { _roofLoadDistrFactor = value; } }

        public bool RoofLoadBearing { get { return _roofLoadBearing; } set { _roofLoadBearing = value; } }

        /// <summary>
        /// Sorting first makes the direction vector point toward larger x (or larger y when
        /// vertical), so a single acos formula yields a normal angle between 0 and PI for every
        /// orientation.
        /// </summary>
        public void calcLine()
        {
            // Calculate normal angle for this line
            if (_x1 < _x2)
            {
                _x1s = _x1;
                _x2s = _x2;

                _y1s = _y1;
                _y2s = _y2;
            }
            else if (_x1 == _x2)
            {
                _x1s = _x1;
                _x2s = _x2;

                if (_y1 > _y2)
                {
                    _y1s = _y2;
                    _y2s = _y1;
                }
                else
                {
                    _y1s = _y1;
                    _y2s = _y2;
                }
            }
            else
            {
                _x1s = _x2;
                _x2s = _x1;

                _y1s = _y2;
                _y2s = _y1;
            }

            // Descending wall (0,10)-(10,0): dy/length = -0.707, acos gives 3PI/4, so the normal
            // is PI/4, perpendicular to the direction (1,-1). A wall with both ends equal has no
            // direction and gets 0 instead of dividing by zero.
            if (_y1 != _y2 || _x1 != _x2)
                _normalAngle = Math.PI - Math.Acos((_y2s - _y1s) / (Math.Sqrt(Math.Pow(_x2 - _x1, 2) + Math.Pow(_y2 - _y1, 2))));
            else
                _normalAngle = 0.0;
            // For a horizontal wall at y = 3, cos(PI/2) is about 0 and sin(PI/2) is 1, giving a
            // distance of 3.
            _zeroDistance = _x1 * Math.Cos(_normalAngle) + _y1 * Math.Sin(_normalAngle);
        }

        /// <summary>
        /// Two walls overlap only if they are nearly collinear and share some extent along the
        /// line. Ending exactly where the other begins does not count.
        /// </summary>
        public bool overlaps(Wall other)
        {
            bool isFreeSpace = true;
            // Parallel test by normal angle rounded to two decimals, then a closeness test: the
            // line distance must be below the sum of both half-thicknesses, each Width/20. Widths
            // 30 and 10 allow a distance under 2.0.
            if (Math.Round(_normalAngle, 2) == Math.Round(other._normalAngle, 2) && Math.Abs(_zeroDistance - other._zeroDistance) < (((double)Width / 20) + ((double)other.Width / 20)))
            {
                // If both of the other wall's ends lie past this wall's left end, or both past its
                // right end, the walls are disjoint; otherwise they overlap. Example: this
                // (0,0)-(10,0), other (-5,0)-(15,0) spans it completely and overlaps.
                if (!this.pointOnCorrectSide(side.left, other._x1s, other._y1s) || !this.pointOnCorrectSide(side.left, other._x2s, other._y2s))
                    if (!this.pointOnCorrectSide(side.right, other._x1s, other._y1s) || !this.pointOnCorrectSide(side.right, other._x2s, other._y2s))
                    {
                        isFreeSpace = false;
                    }
            }
            return !isFreeSpace;
        }

        /// <summary>
        /// Tests the wall footprint against the support footprint with GDI+ region intersection. A
        /// wall of length 0 returns false without building anything.
        /// </summary>
        public bool collidesWithSupport(Support sup)
        {
            bool retVal = false;
            try
            {
                if (this.Length == 0)
                    return retVal;

                // Widening the path with a Width/10 pen gives the wall's outline as a closed
                // shape; width 24 gives a stroke 2.4 wide.
                Pen myPen = new Pen(Color.Black, (float)(this.Width) / 10);
                GraphicsPath myGraphicsPath = new GraphicsPath();
                myGraphicsPath.AddLine((float)_x1, (float)_y1, (float)_x2, (float)_y2);
                myGraphicsPath.Widen(myPen);

                Region wallRegion = new Region(myGraphicsPath);

                // The support becomes an axis-aligned square centred on (X, Y) with side
                // sqrt(Area)/10; Area 900 gives a side of 3.
                float size = (float)Math.Sqrt(sup.Area) / 10.0f;
                Region supportRegion = new Region(new RectangleF((float)sup.X - size / 2, (float)sup.Y - size / 2, size, size));

                wallRegion.Intersect(supportRegion);

                // The Graphics object exists only because IsEmpty requires one; the bitmap is
                // never drawn on.
                using (Bitmap bmp = new Bitmap(1, 1))
                {
                    using (Graphics gfx = Graphics.FromImage(bmp))
                    {
                        retVal = !wallRegion.IsEmpty(gfx);
                    }
                }
                myPen.Dispose();
                myGraphicsPath.Dispose();
                wallRegion.Dispose();
                supportRegion.Dispose();
            }
            catch (Exception)
            {
            }
            // False for zero-length walls, for disjoint shapes, and when any exception occurred
            // before the emptiness test.
            return retVal;
        }

        /// <summary>
        /// Decides whether a point lies at or outside the given end of this wall. Vertical wall
        /// (5,0)-(5,10), normal PI: point (5,-5) seen from the left end (5,0) points at 3PI/2, PI -
        /// 3PI/2 = -PI/2 &lt; 0, so it is outside the left end.
        /// </summary>
        protected bool pointOnCorrectSide(side s, double p1x, double p1y)
        {
            double sTargetX, sTargetY;

            // find x and y for the wall-end we have to check
            switch (s)
            {
                case side.left:
                    sTargetX = _x1s;
                    sTargetY = _y1s;
                    break;
                case side.right:
                    sTargetX = _x2s;
                    sTargetY = _y2s;
                    break;
                default:
                    return false;
            }

            // Exact coincidence with the end returns true, which is why endpoint-to-endpoint
            // contact does not register as overlap.
            if (sTargetX == p1x && sTargetY == p1y)
                return true;

            // calc the vector p1 --> targetPoint
            double xt = p1x - sTargetX;
            double yt = p1y - sTargetY;
            double vectorNorm = Math.Sqrt(Math.Pow(xt, 2) + Math.Pow(yt, 2));

            // calc normal angle for this vector
            double normalAngle = Math.Acos((xt / vectorNorm));
            // Negative y means the vector points below the x axis, so the acos angle is mirrored
            // to 2PI minus itself, giving a full-circle angle.
            if (yt < 0)
                normalAngle = 2 * Math.PI - normalAngle;

            // normal angles of the convex wall are equal
            if (_normalAngle == normalAngle || this.normaliseAngle(_normalAngle + Math.PI) == normalAngle)
                return true;

            // Negative normalised difference places the point past the left end, positive past the
            // right end.
            switch (s)
            {
                case side.left:
                    return this.normaliseAngle(_normalAngle - normalAngle) < 0;
                case side.right:
                    return this.normaliseAngle(_normalAngle - normalAngle) > 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Wraps an angle into [-PI, PI]. The remainder keeps the input's sign, so one correction
        /// of 2PI suffices; 5PI/2 becomes PI/2.
        /// </summary>
        protected double normaliseAngle(double phi)
        {
            phi = phi % (2 * Math.PI);
            if (phi > Math.PI)
                phi -= (2 * Math.PI);
            else if (phi < -Math.PI)
                phi += (2 * Math.PI);
            return phi;
        }

        // For accessing calculated values
        public object CalcVals
        {
            // Stores any result object assigned by a caller; copies of the wall receive a clone,
            // not this reference.
            get { return _calcVals; }
            set { _calcVals = value; }
        }

        public object NormVals
        {
            get { return _normVals; }
            set { _normVals = value; }
        }

        // Extra Points management
        public void ClearExtraPoints()
        {
            // Empties only this wall's list; copies made earlier keep their own points.
            extraPoints.Clear();
        }

        #endregion
    }
}
