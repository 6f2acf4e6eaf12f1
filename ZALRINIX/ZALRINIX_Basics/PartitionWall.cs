/*
 * Models a straight wall segment between two points with its width, material, stone strength,
 * surcharge, support and roof-load settings, plus opaque calculation and norm result objects.
 * calcLine turns the raw endpoints into a sorted copy and a normal form of the infinite line
 * (normal angle and signed distance from the origin). overlaps and pointOnCorrectSide read only
 * those derived fields, so calcLine must run after any coordinate change and before they are used.
 * collidesWithSupport instead widens the raw segment into a GDI+ region and intersects it with a
 * square around a support.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ZALRINIX
{
    public class PartitionWall
    {
        /// <summary>
        /// Raw endpoints as entered. The X1..Y2 setters write them directly and do not refresh the
        /// derived fields below, so callers must invoke calcLine afterwards.
        /// </summary>
        protected double _x1, _x2, _y1, _y2;
        /// <summary>
        /// Only a fallback: the Width getter returns the material's width whenever a material is
        /// assigned.
        /// </summary>
        protected int _width;
        protected int _materialType;
        protected MaterialWall _material;
        protected int _masonryType;
        protected int _stoneStrength;
        protected int _name;
        protected double _surcharge;
        /// <summary>
        /// Endpoints reordered by calcLine so that _x1s &lt;= _x2s; for a vertical wall, _y1s &lt;=
        /// _y2s as well. The "left" end of the side checks is (_x1s, _y1s).
        /// </summary>
        protected double _x1s, _x2s, _y1s, _y2s;
        /// <summary>
        /// Angle of the line's normal in radians, within [0, PI], set by calcLine.
        /// </summary>
        protected double _normalAngle;
        /// <summary>
        /// Signed distance of the infinite line from the origin along the normal; parallel walls
        /// with close values lie on nearly the same line.
        /// </summary>
        protected double _zeroDistance;
        protected bool _isSupporting;
        protected bool _isSupportingByUser;
        protected double _roofLoadDistrFactor;
        protected bool _roofLoadBearing;

        // For dedicated calc vals and norm vals
        protected object _calcVals;
        /// <summary>
        /// The copy constructor clones both objects via Activator.CreateInstance with the original
        /// as the only argument, so any type stored here needs a public constructor taking an
        /// instance of its own type, or copying throws.
        /// </summary>
        protected object _normVals;

        /// <summary>
        /// left selects the (_x1s, _y1s) end of the wall, right selects the (_x2s, _y2s) end.
        /// </summary>
        protected enum side
        {
            left,
            right
        }

        /// <summary>
        /// Leaves every coordinate and derived value at zero, which matches what calcLine would
        /// produce for a zero-length wall at the origin.
        /// </summary>
        public PartitionWall(int name)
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

        public PartitionWall(double X1, double Y1, double X2, double Y2, int width, int matType, int stoneStr, int name)
        {
            _x1 = X1; _y1 = Y1; _x2 = X2; _y2 = Y2;
            _width = width;
            _materialType = matType;
            // If several materials share the id, the last one wins; if none matches, _material
            // stays null and Width and StoneStrength fall back to width and stoneStr.
            foreach (MaterialWall mat in Basics.matLists.materials)
            {
                if (mat.Id == matType)
                    _material = mat;
            }
            _masonryType = -1;
            _stoneStrength = stoneStr;
            _name = name;

            _surcharge = 0;

            // Derived geometry must be ready before overlaps or the X1s..Y2s and NormalAngle
            // getters are used.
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
        /// Copies every field; the MaterialWall reference is shared with the original, not
        /// duplicated.
        /// </summary>
        public PartitionWall(PartitionWall orgWall)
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

            // Builds a new object of the same runtime type through its one-argument constructor; a
            // null source stays null.
            if (orgWall._calcVals != null)
                _calcVals = Activator.CreateInstance(orgWall._calcVals.GetType(), orgWall._calcVals);
            else
                _calcVals = null;

            if (orgWall._normVals != null)
                _normVals = Activator.CreateInstance(orgWall._normVals.GetType(), orgWall._normVals);
            else
                _normVals = null;
        }

        public double X1 { get { return _x1; } set { _x1 = value; } }
        public double X2 { get { return _x2; } set { _x2 = value; } }

        public double Y1 { get { return _y1; } set { _y1 = value; } }
        public double Y2 { get { return _y2; } set { _y2 = value; } }

        /// <summary>
        /// The setter changes only the fallback, so assigning Width has no visible effect while a
        /// material is set.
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
        /// Six material types supply their own stone strength; for any other material, or none, the
        /// stored _stoneStrength is returned and is what the setter changes.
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
        /// For example, name 7 gives "w7".
        /// </summary>
        public string NameText { get { return string.Format("w{0}", _name); } }

        public double Surcharge { get { return _surcharge; } set { _surcharge = value; } }

        #region Calculated Properties
        /// <summary>
        /// Computed on each read from the raw endpoints, so it stays current even if calcLine has
        /// not been rerun; (0,0)-(3,4) gives 5.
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
        /// Sorts the endpoints into _x1s.._y2s, then derives the normal angle and origin distance.
        /// The three branches keep the sorted direction vector's x part non-negative, which the
        /// acos formula below relies on.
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

            // With dx >= 0, acos(dy/length) is the angle between the direction and the y axis, and
            // PI minus it is the normal. Horizontal (0,0)-(10,0): acos(0) = PI/2, normal PI/2.
            // Vertical: acos(1) = 0, normal PI. (0,0)-(10,10): normal 3PI/4. A zero-length wall
            // would divide by zero, so it gets 0.
            if (_y1 != _y2 || _x1 != _x2)
                _normalAngle = Math.PI - Math.Acos((_y2s - _y1s) / (Math.Sqrt(Math.Pow(_x2 - _x1, 2) + Math.Pow(_y2 - _y1, 2))));
            else
                _normalAngle = 0.0;
            // Any point on the line gives the same value, so the unsorted endpoint is used.
            // Vertical wall at x = 5: 5*cos(PI) = -5.
            _zeroDistance = _x1 * Math.Cos(_normalAngle) + _y1 * Math.Sin(_normalAngle);
        }

        /// <summary>
        /// Reports overlap when both walls lie on about the same line and the other wall's
        /// endpoints are not both beyond the same end of this wall. Walls that only touch at an
        /// endpoint do not overlap, because a coincident point counts as lying on the outer side.
        /// </summary>
        public bool overlaps(PartitionWall other)
        {
            bool isFreeSpace = true;
            // Normal angles must agree to two decimals. Width/20 is half of the Width/10 stroke
            // used in collidesWithSupport, so the lines must lie closer than the two
            // half-thicknesses combined; two walls of width 24 need a distance under 2.4.
            if (Math.Round(_normalAngle, 2) == Math.Round(other._normalAngle, 2) && Math.Abs(_zeroDistance - other._zeroDistance) < (((double)Width / 20) + ((double)other.Width / 20)))
            {
                // Overlap is set only when the other wall is neither wholly beyond this wall's
                // left end nor wholly beyond its right end. Example: this (0,0)-(10,0), other
                // (12,0)-(20,0) is wholly right, so no overlap; other (5,0)-(20,0) overlaps.
                if (!this.pointOnCorrectSide(side.left, other._x1s, other._y1s) || !this.pointOnCorrectSide(side.left, other._x2s, other._y2s))
                    if (!this.pointOnCorrectSide(side.right, other._x1s, other._y1s) || !this.pointOnCorrectSide(side.right, other._x2s, other._y2s))
                    {
                        isFreeSpace = false;
                    }
            }
            return !isFreeSpace;
        }

        /// <summary>
        /// Returns true when the thickened wall and the support's square share any area. A
        /// zero-length wall never collides.
        /// </summary>
        public bool collidesWithSupport(Support sup)
        {
            bool retVal = false;
            try
            {
                if (this.Length == 0)
                    return retVal;

                // The stroke is Width/10 wide, and Widen turns the line into the outline of that
                // stroke, giving the wall's footprint.
                Pen myPen = new Pen(Color.Black, (float)(this.Width) / 10);
                GraphicsPath myGraphicsPath = new GraphicsPath();
                myGraphicsPath.AddLine((float)_x1, (float)_y1, (float)_x2, (float)_y2);
                myGraphicsPath.Widen(myPen);

                Region wallRegion = new Region(myGraphicsPath);

                // Square centred on the support with side sqrt(Area)/10; Area 400 gives a side of
                // 2.
                float size = (float)Math.Sqrt(sup.Area) / 10.0f;
                Region supportRegion = new Region(new RectangleF((float)sup.X - size / 2, (float)sup.Y - size / 2, size, size));

                wallRegion.Intersect(supportRegion);

                // Region.IsEmpty needs a Graphics context, so one is taken from a throwaway 1x1
                // bitmap.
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
            // Any exception thrown before the emptiness test is swallowed, so the result is then
            // false.
            return retVal;
        }

        /// <summary>
        /// Returns true when the point lies at or beyond the chosen end of this wall, measured
        /// along the wall's direction. Horizontal wall (0,0)-(10,0) with normal PI/2: point (-5,0)
        /// seen from the left end has angle PI, PI/2 - PI = -PI/2 &lt; 0, so it is beyond the left
        /// end; (5,0) gives +PI/2 and is not.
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

            // A point exactly on the chosen end counts as outside, so walls meeting end to end are
            // not treated as overlapping.
            if (sTargetX == p1x && sTargetY == p1y)
                return true;

            // calc the vector p1 --> targetPoint
            double xt = p1x - sTargetX;
            double yt = p1y - sTargetY;
            double vectorNorm = Math.Sqrt(Math.Pow(xt, 2) + Math.Pow(yt, 2));

            // calc normal angle for this vector
            double normalAngle = Math.Acos((xt / vectorNorm));
            // acos alone covers only [0, PI]; mirroring for negative y extends the direction angle
            // to [0, 2PI).
            if (yt < 0)
                normalAngle = 2 * Math.PI - normalAngle;

            // normal angles of the convex wall are equal
            if (_normalAngle == normalAngle || this.normaliseAngle(_normalAngle + Math.PI) == normalAngle)
                return true;

            // The sign of the normalised difference between the normal and the point's direction
            // tells on which side of the perpendicular through that end the point falls: negative
            // means past the left end, positive means past the right end.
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
        /// C# % keeps the dividend's sign, so the remainder lies in (-2PI, 2PI) and is then folded
        /// into [-PI, PI]; 3PI/2 becomes -PI/2 and -3PI/2 becomes PI/2.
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
            // Holds whatever result object the caller assigns; this class neither reads nor
            // interprets it.
            get { return _calcVals; }
            set { _calcVals = value; }
        }

        public object NormVals
        {
            get { return _normVals; }
            set { _normVals = value; }
        }

        #endregion
    }
}
