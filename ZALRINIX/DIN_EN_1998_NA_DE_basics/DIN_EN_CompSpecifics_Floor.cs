/*
 * Holds the results computed for one floor of a building model, so that other code can store them
 * here and read them back later. The stored values are the centroid, the stiffness midpoint,
 * stiffnesses, eccentricities, equivalent masses, forces, summed weights and loads, a flexibility
 * matrix, displacement vectors, load-area outlines and regularity flags. The class itself does no
 * calculation: every property stores and returns its protected field unchanged. The general
 * constructor sets every value to zero, null or false. The copy constructor copies every field:
 * numbers and flags by value, and arrays and lists by reference.
 */
using System.Collections.Generic;
using System.Drawing;
using ZALRINIX;
using MINEA.Common;
using DevExpress.XtraCharts;

namespace ZALRINIX {
    public class DIN_EN_CompSpecifics_Floor {
        // data members represent the results of the respective check
        #region floor
        protected double _CentroidX;
        protected double _CentroidY;
        protected double _stiffnessMidpointX;
        protected double _stiffnessMidpointY;

        protected double _stiffnessX;
        protected double _stiffnessY;
        protected double _torsionalStiffness;

        protected double _realExcentricityX;
        protected double _realExcentricityY;
        protected double _randomExcentricityX;
        protected double _randomExcentricityY;
        protected double _extraExcentricityX;
        protected double _extraExcentricityY;


        protected double _equMass;
        protected double _equMass_NA;
        protected double _forceByHeightX;
        protected double _forceByHeightY;

        protected double _wallWeightSum;
        /// <summary>
        /// Stays null until a caller assigns it. The class checks neither its dimensions nor
        /// whether it is square, so the two lengths come only from the code that sets it.
        /// </summary>
        protected double[,] _flexibilityMatrix;
        /// <summary>
        /// These eight displacement vectors cover earthquake action in X and Y, each both away from
        /// and toward the stiffness point, plus wind in X and Y in both signs. Each stays null
        /// until it is assigned, and nothing here makes their lengths match one another or the
        /// flexibility matrix.
        /// </summary>
        protected double[] _globalDispl_eqX_awayFromStiffPoint;
        protected double[] _globalDispl_eqX_toStiffPoint;
        protected double[] _globalDispl_eqY_awayFromStiffPoint;
        protected double[] _globalDispl_eqY_toStiffPoint;
        protected double[] _globalDispl_windX;
        protected double[] _globalDispl_windY;
        protected double[] _globalDispl_windXneg;
        protected double[] _globalDispl_windYneg;

        protected double _slabWeightSum;
        protected double _liveLoadSum;

        /// <summary>
        /// Starts false and changes only through EvidenceFailed, because no code here computes it.
        /// </summary>
        protected bool _evidenceFailed;

        /// <summary>
        /// Left out of the general constructor, so it starts false; a copied floor takes the
        /// value the source holds.
        /// </summary>
        protected bool _torsionCondFulfilled;

        /// <summary>
        /// The general constructor does not assign these four fields, so a new floor holds 0.0 in
        /// them through default field initialization. The copy constructor does carry them over.
        /// </summary>
        protected double _Ix;
        protected double _Iy;
        protected double _Ip;
        protected double _ls;

        protected bool regAufriss;
        protected bool regGrundriss; // true wenn Grundriss regelmßig ist
        protected int regGrundriss2; //regelmäßig nach CSTB bei 2 unterschiedl. Ausrichtungen (0,90 Grad)
        /// <summary>
        /// Three levels of nesting of System.Drawing.Point, so every outline coordinate is an
        /// integer. The field is null after the general constructor, not an empty list, so a reader
        /// must check for null before iterating.
        /// </summary>
        protected List<List<List<Point>>> _loadAreaBorders;
        #endregion

        // General constructor
        public DIN_EN_CompSpecifics_Floor() {
            // A value of 0.0 set here looks the same as a computed zero. For example, StiffnessX
            // reads 0.0 both before any result is stored and after a stiffness of zero has been
            // stored.
            _CentroidX = _CentroidY = _stiffnessMidpointX = _stiffnessMidpointY = 0.0;
            _stiffnessX = _stiffnessY = _torsionalStiffness = _realExcentricityX = _realExcentricityY = 0.0;
            _randomExcentricityX = _randomExcentricityY = _extraExcentricityX = _extraExcentricityY = 0.0;
            _equMass = _equMass_NA = _forceByHeightX = _forceByHeightY = 0.0;
            _wallWeightSum = 0.0;
            // If a caller indexes any of these arrays before it has been assigned, a
            // NullReferenceException is thrown.
            _flexibilityMatrix = null;
            _globalDispl_eqX_awayFromStiffPoint = _globalDispl_eqX_toStiffPoint 
                = _globalDispl_windX = _globalDispl_windXneg = null;
            _globalDispl_eqY_awayFromStiffPoint = _globalDispl_eqY_toStiffPoint 
                = _globalDispl_windY = _globalDispl_windYneg = null;
            _slabWeightSum = _liveLoadSum = 0.0;
            _loadAreaBorders = null;
            _evidenceFailed = false;
            // The regularity flags start out as "not regular" (false) and 0. They become anything
            // else only through their setters.
            regAufriss = false;
            regGrundriss = false;
            regGrundriss2 = 0;
        }

        // Copy constructor
        public DIN_EN_CompSpecifics_Floor(DIN_EN_CompSpecifics_Floor orig) {
            // floor
            _CentroidX = orig._CentroidX;
            _CentroidY = orig._CentroidY;
            _stiffnessMidpointX = orig._stiffnessMidpointX;
            _stiffnessMidpointY = orig._stiffnessMidpointY;

            _stiffnessX = orig._stiffnessX;
            _stiffnessY = orig._stiffnessY;
            _torsionalStiffness = orig._torsionalStiffness;

            _realExcentricityX = orig._realExcentricityX;
            _realExcentricityY = orig._realExcentricityY;
            _randomExcentricityX = orig._randomExcentricityX;
            _randomExcentricityY = orig._randomExcentricityY;
            _extraExcentricityX = orig._extraExcentricityX;
            _extraExcentricityY = orig._extraExcentricityY;


            _equMass = orig._equMass;
            _equMass_NA = orig._equMass_NA;
            _forceByHeightX = orig._forceByHeightX;
            _forceByHeightY = orig._forceByHeightY;

            _wallWeightSum = orig._wallWeightSum;
            // The matrix and the arrays below are the same objects as in orig. Writing an element
            // through one floor, for example FlexibilityMatrix[0,0] = 1.0, changes it in both
            // floors. Assigning a new array through a setter changes only that one floor.
            _flexibilityMatrix = orig._flexibilityMatrix;
            _globalDispl_eqX_awayFromStiffPoint = orig._globalDispl_eqX_awayFromStiffPoint;
            _globalDispl_windX = orig._globalDispl_windX;
            _globalDispl_eqX_toStiffPoint = orig._globalDispl_eqX_toStiffPoint;
            _globalDispl_eqY_awayFromStiffPoint = orig._globalDispl_eqY_awayFromStiffPoint;
            _globalDispl_windY = orig._globalDispl_windY;
            _globalDispl_eqY_toStiffPoint = orig._globalDispl_eqY_toStiffPoint;
            _globalDispl_windXneg = orig._globalDispl_windXneg;
            _globalDispl_windYneg = orig._globalDispl_windYneg;


            _slabWeightSum = orig._slabWeightSum;
            _liveLoadSum = orig._liveLoadSum;

            // The outer list and every nested list and point collection are shared with orig.
            // Adding an outline on one floor adds it on the other as well.
            _loadAreaBorders = orig._loadAreaBorders;

            _evidenceFailed = orig._evidenceFailed;
            _torsionCondFulfilled = orig._torsionCondFulfilled;

            regAufriss = orig.regAufriss;
            regGrundriss = orig.regGrundriss;
            regGrundriss2 = orig.regGrundriss2;

            _Ix = orig._Ix;
            _Iy = orig._Iy;
            _Ip = orig._Ip;
            _ls = orig._ls;
        }

        #region setter/getter
        /// <summary>
        /// None of these accessors checks its value. A negative stiffness or a NaN centroid is
        /// stored and returned as given.
        /// </summary>
        public double CentroidX {
            get { return _CentroidX; }
            set { _CentroidX = value; }
        }

        public double CentroidY {
            get { return _CentroidY; }
            set { _CentroidY = value; }
        }

        public double StiffnessMidpointX {
            get { return _stiffnessMidpointX; }
            set { _stiffnessMidpointX = value; }
        }

        public double StiffnessMidpointY {
            get { return _stiffnessMidpointY; }
            set { _stiffnessMidpointY = value; }
        }

        public double StiffnessX {
            get { return _stiffnessX; }
            set { _stiffnessX = value; }
        }

        public double StiffnessY {
            get { return _stiffnessY; }
            set { _stiffnessY = value; }
        }

        public double TorsionalStiffness {
            get { return _torsionalStiffness; }
            set { _torsionalStiffness = value; }
        }

        public double RealExcentricityX {
            get { return _realExcentricityX; }
            set { _realExcentricityX = value; }
        }

        public double RealExcentricityY {
            get { return _realExcentricityY; }
            set { _realExcentricityY = value; }
        }

        public double RandomExcentricityX {
            get { return _randomExcentricityX; }
            set { _randomExcentricityX = value; }
        }

        public double RandomExcentricityY {
            get { return _randomExcentricityY; }
            set { _randomExcentricityY = value; }
        }

        public double ExtraExcentricityX {
            get { return _extraExcentricityX; }
            set { _extraExcentricityX = value; }
        }

        public double ExtraExcentricityY {
            get { return _extraExcentricityY; }
            set { _extraExcentricityY = value; }
        }

        public double EquivalentMass {
            get { return _equMass; }
            set { _equMass = value; }
        }

        public double EquivalentMass_NA {
            get { return _equMass_NA; }
            set { _equMass_NA = value; }
        }

        public double ForceByHeightX {
            get { return _forceByHeightX; }
            set { _forceByHeightX = value; }
        }

        public double ForceByHeightY {
            get { return _forceByHeightY; }
            set { _forceByHeightY = value; }
        }

        public double WallWeightSum {
            get { return _wallWeightSum; }
            set { _wallWeightSum = value; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller that edits its elements changes
        /// the floor's state.
        /// </summary>
        public double[,] FlexibilityMatrix {
            get { return _flexibilityMatrix; }
            set { _flexibilityMatrix = value; }
        }

        public double[] GlobalDispl_eqX_awayFromStiffPoint {
            get { return _globalDispl_eqX_awayFromStiffPoint; }
            set { _globalDispl_eqX_awayFromStiffPoint = value; }
        }
        public double[] GlobalDispl_eqX_toStiffPoint {
            get { return _globalDispl_eqX_toStiffPoint; }
            set { _globalDispl_eqX_toStiffPoint = value; }
        }
        public double[] GlobalDispl_eqY_awayFromStiffPoint {
            get { return _globalDispl_eqY_awayFromStiffPoint; }
            set { _globalDispl_eqY_awayFromStiffPoint = value; }
        }
        public double[] GlobalDispl_eqY_toStiffPoint {
            get { return _globalDispl_eqY_toStiffPoint; }
            set { _globalDispl_eqY_toStiffPoint = value; }
        }

        public double[] GlobalDispl_windX {
            get { return _globalDispl_windX; }
            set { _globalDispl_windX = value; }
        }
        public double[] GlobalDispl_windY {
            get { return _globalDispl_windY; }
            set { _globalDispl_windY = value; }
        }
        public double[] GlobalDispl_windXneg {
            get { return _globalDispl_windXneg; }
            set { _globalDispl_windXneg = value; }
        }
        public double[] GlobalDispl_windYneg {
            get { return _globalDispl_windYneg; }
            set { _globalDispl_windYneg = value; }
        }


        public double SlabWeightSum {
            get { return _slabWeightSum; }
            set { _slabWeightSum = value; }
        }

        public double LiveLoadSum {
            get { return _liveLoadSum; }
            set { _liveLoadSum = value; }
        }

        public bool RegAufriss {
            get { return regAufriss; }
            set { regAufriss = value; }
        }

        public bool RegGrundriss {
            get { return regGrundriss; }
            set { regGrundriss = value; }
        }

        /// <summary>
        /// This is an int, unlike the two bool regularity flags next to it. Its starting value is
        /// 0.
        /// </summary>
        public int RegGrundriss2 {
            get { return regGrundriss2; }
            set { regGrundriss2 = value; }
        }

        public double Ix {
            get { return _Ix; }
            set { _Ix = value; }
        }

        public double Iy {
            get { return _Iy; }
            set { _Iy = value; }
        }

        public double Ip {
            get { return _Ip; }
            set { _Ip = value; }
        }

        public double ls {
            get { return _ls; }
            set { _ls = value; }
        }

        public bool TorsionCondFulfilled {
            get { return _torsionCondFulfilled; }
            set { _torsionCondFulfilled = value; }
        }

        /// <summary>
        /// Returns the live nested list, so changes a caller makes to it stay in this floor and in
        /// every copy that shares it.
        /// </summary>
        public List<List<List<Point>>> LoadAreaBorders {
            get { return _loadAreaBorders; }
            set { _loadAreaBorders = value; }
        }

        /// <summary>
        /// The general constructor sets this to false. The copy constructor takes the value from
        /// the source floor.
        /// </summary>
        public bool EvidenceFailed {
            get { return _evidenceFailed; }
            set { _evidenceFailed = value; }
        }
        #endregion
    }
}
