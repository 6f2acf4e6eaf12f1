using System;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// A straight member between two end points; calcLine must run after the coordinates change so
    /// the sorted copies, normal angle and zero distance used by the overlap tests stay in step.
    /// </summary>
    public class Joist
    {
        #region Variables
        protected double _x1;
        protected double _x2;
        protected double _y1;
        protected double _y2;
        protected int _materialType;
        protected MaterialJoist _material;
        /// <summary>
        /// Name of the joist and the index in the list it is contained in
        /// </summary>
        protected int _name;
        protected bool _isScreed;

        /// <summary>
        /// X coordinate of the beginning of the joist, smallest coordinates
        /// </summary>
        protected double _x1s;
        /// <summary>
        /// X coordinate of the end of the joist, smallest coordinates
        /// </summary>
        protected double _x2s;
        /// <summary>
        /// Y coordinate of the beginning of the joist, smallest coordinates
        /// </summary>
        protected double _y1s;
        /// <summary>
        /// Y coordinate of the end of the joist, smallest coordinates
        /// </summary>
        protected double _y2s;
        /// <summary>
        /// angle of the normal to the line with the x-achsis
        /// </summary>
        protected double _normalAngle;
        /// <summary>
        /// distance between zero and the intersection of wall and normal in 0
        /// </summary>
        protected double _zeroDistance;

        protected object _calcVals;
        protected object _normVals;
        #endregion

        public Joist(int name)
        {
            // Everything starts at zero and the material id at -1, so Width falls back to 1 until
            // a material is set.
            _x1 = _x2 = _y1 = _y2 = 0;
            _materialType = -1;
            _material = null;
            _name = name;
            _isScreed = false;

            _x1s = _x2s = _y1s = _y2s = 0;
            _normalAngle = 0;
            _zeroDistance = 0;
            _calcVals = null;
            _normVals = null;
        }

        /// <summary>
        /// Initilizes a new Joist
        /// </summary>
        /// <param name="X1">begin of the joist horizontal</param>
        /// <param name="Y1">begin of the joist vertical</param>
        /// <param name="X2">end of the joist horizontal</param>
        /// <param name="Y2">end of the joist vertical </param>
        /// <param name="isScreed">is the joist a screed</param>
        /// <param name="matType">typ of the material</param>
        /// <param name="name">name </param>
        public Joist(double X1, double Y1, double X2, double Y2, bool isScreed, int matType, int name)
        {
            _x1 = X1;
            _y1 = Y1;
            _x2 = X2;
            _y2 = Y2;
            _materialType = matType;
            _isScreed = isScreed;
            // When several materials share the id, the last match wins; with no match _material
            // stays null.
            foreach (MaterialJoist mat in Basics.matLists.materialsJoist)
            {
                if (mat.Id == matType)
                    _material = mat;
            }
            _name = name;

            // Derives the sorted end points and the line parameters; the setters for X1..Y2 do not
            // do this, so a caller that moves the joist has to call calcLine again.
            calcLine();
            _calcVals = null;
            _normVals = null;
        }

        public Joist(Joist orgJoist)
        {
            _x1 = orgJoist._x1;
            _y1 = orgJoist._y1;
            _x2 = orgJoist._x2;
            _y2 = orgJoist._y2;

            _materialType = orgJoist._materialType;
            _material = orgJoist._material;
            _name = orgJoist._name;
            _isScreed = orgJoist._isScreed;

            _x1s = orgJoist._x1s;
            _x2s = orgJoist._x2s;
            _y1s = orgJoist._y1s;
            _y2s = orgJoist._y2s;
            _normalAngle = orgJoist._normalAngle;
            _zeroDistance = orgJoist._zeroDistance;
            // The calculation values are rebuilt through their type's copy constructor, so that
            // type must have a public constructor taking one instance of itself, or this throws.
            if (orgJoist._calcVals != null)
                _calcVals = Activator.CreateInstance(orgJoist._calcVals.GetType(), orgJoist._calcVals);
            else
                _calcVals = null;
            if (orgJoist._normVals != null)
                _normVals = Activator.CreateInstance(orgJoist._normVals.GetType(), orgJoist._normVals);
            else
                _normVals = null;
        }

        /// <summary>
        /// gets or sets the X coordinate of the beginning of the joist
        /// </summary>
        public double X1
        {
            get { return _x1; }
            set { _x1 = value; }
        }

        /// <summary>
        /// gets or sets the X coordinate of the end of the joist
        /// </summary>
        public double X2
        {
            get { return _x2; }
            set { _x2 = value; }
        }
        /// <summary>
        /// gets or sets the Y coordinate of the beginning of the joist
        /// </summary>
        public double Y1
        {
            get { return _y1; }
            set { _y1 = value; }
        }
        /// <summary>
        /// gets or sets the Y coordinate of the end of the joist
        /// </summary>
        public double Y2
        {
            get { return _y2; }
            set { _y2 = value; }
        }
        /// <summary>
        /// gets or sets whether the joist is a screed
        /// </summary>
        public bool IsScreed
        {
            get { return _isScreed; }
            set { _isScreed = value; }
        }
        /// <summary>
        /// gets the width of the joist
        /// </summary>
        public int Width
        {
            get
            {
                if (_material != null)
                {
                    // Concrete joists report B0 directly; other materials give the side of a
                    // square with the stored cross-section area, truncated to an int.
                    if (Material is MaterialJoistConcreteDIN_EN_NA_DE)
                        return _material.B0;
                    else
                        return (int)Math.Sqrt(Convert.ToDouble(_material[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche]));
                }
                else
                    return 1;
            }
        }
        /// <summary>
        /// gets or sets the materialType
        /// </summary>
        public int MaterialType
        {
            get { return _materialType; }
            set { _materialType = value; }
        }
        /// <summary>
        /// gets or sets the used joist material
        /// </summary>
        public MaterialJoist Material
        {
            get { return _material; }
            set { _material = value; }
        }
        /// <summary>
        /// gets or sets the name of the joist
        /// </summary>
        public int Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// gets the name of the joist
        /// </summary>
        public string NameText { get { return String.Format("u{0}", _name); } }

        /// <summary>
        /// gets the length of the joist
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt(Math.Pow(_x2 - _x1, 2) + Math.Pow(_y2 - _y1, 2)); }
        }

        /// <summary>
        /// gets the X coordinate of the start of the joist with the smallest values of X and Y
        /// </summary>
        public double X1s { get { return _x1s; } }
        /// <summary>
        /// gets the X coordinate of the end of the joist with the smallest values of X and Y
        /// </summary>
        public double X2s { get { return _x2s; } }
        /// <summary>
        /// gets the Y coordinate of the start of the joist with the smallest values of X and Y
        /// </summary>
        public double Y1s { get { return _y1s; } }
        /// <summary>
        /// gets the Y coordinate of the end of the joist with the smallest values of X and Y
        /// </summary>
        public double Y2s { get { return _y2s; } }
        /// <summary>
        /// gets the normalAngle
        /// </summary>
        public double NormalAngle { get { return _normalAngle; } }
        /// <summary>
        /// gets the zeroDistance
        /// </summary>
        public double ZeroDistance { get { return _zeroDistance; } }


        #region helper Methods
        /// <summary>
        /// Orders the end points so the start has the smaller X, or the smaller Y when X is equal,
        /// then derives the line in normal form.
        /// </summary>
        public void calcLine()
        {
            // A line from (4,1) to (2,3) is stored as start (2,3) and end (4,1).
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


            // A zero-length joist has no direction, so its normal angle is forced to 0 and a
            // division by zero is avoided.
            if (_y1 != _y2 || _x1 != _x2)
            {
                // The ratio of the sorted Y difference to the length gives an angle in [0, π]; for
                // example a horizontal joist gives π - acos(0) = π/2.
                _normalAngle = Math.PI - Math.Acos((_y2s - _y1s) / Math.Sqrt(Math.Pow(_x2 - _x1, 2) + Math.Pow(_y2 - _y1, 2)));
            }
            else
                _normalAngle = 0;

            // The distance from the origin along the normal, using the original start point;
            // parallel lines can then be compared by subtracting their zero distances.
            _zeroDistance = _x1 * Math.Cos(_normalAngle) + _y1 * Math.Sin(_normalAngle);

        }


        /// <summary>
        /// Checks whether this joist overlaps with an other
        /// </summary>
        /// <param name="other">second Joist</param>
        /// <returns>true if the two joists overlap</returns>
        public bool overlaps(Joist other)
        {
            bool noOverlap = true;

            // Only lines whose normal angles agree to two decimals count as parallel; lines that
            // are not parallel never overlap here.
            if (Math.Round(_normalAngle, 2) == Math.Round(other._normalAngle, 2))
            {
                double distance = Math.Abs(_zeroDistance - other._zeroDistance);

                // add both widths of the beams together
                double width = this.Width / 20.0 + other.Width / 20.0;

                // check whether they overlap at all
                if (distance < width)
                {
                    // first case: is this beam completly contained in the other
                    // This means the beginning and the end of this beam is on the left side of the other beam
                    bool thisIsCompletlyContained = pointOnCorrectSide(side.left, other._x1s, other._y1s) && pointOnCorrectSide(side.left, other._x2s, other._y2s);

                    // second case: is the other beam completly contained in this
                    // This means the beginning and the end of the other beam is on the right side of this beam
                    bool otherIsCompletlyContained = pointOnCorrectSide(side.right, other._x1s, other._y1s) && pointOnCorrectSide(side.right, other._x2s, other._y2s);



                    // They overlap only when the other member lies neither wholly before this
                    // one's start nor wholly after its end.
                    if (!thisIsCompletlyContained && !otherIsCompletlyContained)
                        noOverlap = false;
                }
            }

            return !noOverlap;
        }

        /// <summary>
        /// Checks whether this joist overlaps with a wall
        /// </summary>
        /// <param name="other">Wall</param>
        /// <returns>true if the joist and the wall overlap</returns>
        public bool overlaps(Wall other)
        {
            bool noOverlap = true;

            if (Math.Round(_normalAngle, 2) == Math.Round(other.NormalAngle, 2))
            {
                double distance = Math.Abs(_zeroDistance - other.ZeroDistance);

                // add both widths of the beams together
                double width = this.Width / 20.0 + other.Width / 20.0;

                // check whether they overlap at all
                if (distance < width)
                {
                    // first case: is this beam completly contained in the other
                    // This means the beginning and the end of this beam is on the left side of the other beam
                    bool thisIsCompletlyContained = pointOnCorrectSide(side.left, other.X1s, other.Y1s) && pointOnCorrectSide(side.left, other.X2s, other.Y2s);

                    // second case: is the other beam completly contained in this
                    // This means the beginning and the end of the other beam is on the right side of this beam
                    bool otherIsCompletlyContained = pointOnCorrectSide(side.right, other.X1s, other.Y1s) && pointOnCorrectSide(side.right, other.X2s, other.Y2s);



                    if (!thisIsCompletlyContained && !otherIsCompletlyContained)
                        noOverlap = false;
                }
            }

            return !noOverlap;
        }
        /// <summary>
        /// Checks whether the joist overlaps with a support
        /// </summary>
        /// <param name="sup"> the support</param>
        /// <returns>true if they overlap</returns>
        public bool collidesWithSupport(Support sup)
        {
            bool collidese = false;

            try
            {
                // A zero-length line cannot be widened into a region, so no collision is reported.
                if (this.Length == 0)
                    return collidese;

                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, (float)Width / 10.0f);
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddLine((float)_x1, (float)_y1, (float)_x2, (float)_y2);
                path.Widen(pen);

                System.Drawing.Region r1 = new System.Drawing.Region(path);

                // For an area of 400, c = sqrt(400) / 10 = 2, a square 2 units wide centred on the
                // support.
                float c = (float)Math.Sqrt(sup.Area) / 10.0f;
                System.Drawing.Region r2 = new System.Drawing.Region(new System.Drawing.RectangleF((float)sup.X - (float)c / 2.0f, (float)sup.Y - (float)c / 2.0f, c, c));

                r1.Intersect(r2);

                // Region.IsEmpty needs a Graphics object, so a 1x1 bitmap is created just to
                // supply one.
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1, 1))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                {
                    collidese = !r1.IsEmpty(g);
                }

                // These objects are disposed only when no exception is thrown first.
                pen.Dispose();
                path.Dispose();
                r1.Dispose();
                r2.Dispose();
            }
            catch (Exception)
            {

            }

            return collidese;
        }

        /// <summary>
        /// returns whether a point is not in a wall or on its right side
        /// </summary>
        /// <param name="s">side(side.left, side.right) which side is considered as wrong</param>
        /// <param name="p1x">X coordinate of the given point</param>
        /// <param name="p1y">Y coordinate of the given point</param>
        /// <returns>true if the given point is not on the wrong side</returns>
        protected bool pointOnCorrectSide(side s, double p1x, double p1y)
        {
            double v2x, v2y;
            switch (s)
            {
                case side.left:
                    {
                        v2x = _x1s;
                        v2y = _y1s;
                        break;
                    }

                case side.right:
                    {
                        v2x = _x2s;
                        v2y = _y2s;
                        break;
                    }

                default:
                    return false;
            }

            // first check if the point is on the vector
            if (v2x == p1x && v2y == p1y)
                return true;


            double vec_x = (p1x - v2x);
            double vec_y = (p1y - v2y);
            double vLength = Math.Sqrt(Math.Pow(vec_x, 2) + Math.Pow(vec_y, 2));
            // Acos gives [0, π]; a negative Y component mirrors it so the angle covers the full
            // turn [0, 2π).
            double angle = Math.Acos(vec_x / vLength);

            if (vec_y < 0)
                angle = 2 * Math.PI - angle;

            // check if the point lies on the normal
            if (_normalAngle == angle || normaliseAngle(_normalAngle + Math.PI) == angle)
            {
                return true;
            }

            switch (s)
            {
                case side.left:
                    {
                        // check if the angle is in the correct area
                        // for the left side it must be smaller then the normal
                        return normaliseAngle(_normalAngle - angle) < 0;
                    }

                case side.right:
                    {
                        return normaliseAngle(_normalAngle - angle) > 0;
                    }
            }

            return false;

        }

        /// <summary>
        /// Maps an angle into [-π, π], for example 3π/2 becomes -π/2. The % keeps the sign of phi,
        /// so negative input stays negative before the correction.
        /// </summary>
        protected double normaliseAngle(double phi)
        {
            phi %= 2 * Math.PI;
            if (phi > Math.PI)
                phi -= 2 * Math.PI;
            else if (phi < -Math.PI)
                phi += 2 * Math.PI;

            return phi;
        }
        #endregion

        public object CalcVals { get { return _calcVals; } set { _calcVals = value; } }
        public object NormVals { get { return _normVals; } set { _normVals = value; } }

        protected enum side { left, right }
    }
}
