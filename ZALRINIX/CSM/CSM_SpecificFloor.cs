/*
 * Holds one floor's input geometry and its calculated results as plain fields behind get/set
 * properties, with no computation or validation of its own. Values enter only through the setters
 * and leave only through the getters, so nothing here orders, checks or recomputes them. Centroid,
 * stiffness, eccentricity, mass, load sums, the flexibility matrix and the displacement arrays are
 * all independent stores that no member keeps consistent with each other. The load area border
 * geometry is the only state either constructor carries; every result field starts from its
 * language default in both.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ZALRINIX
{
    public class CSM_SpecificFloor
    {
        #region private Variables
        /// <summary>
        /// Three nested lists of integer points. The setter and both constructors store the given
        /// reference, so edits to the inner lists show up in every floor that shares it. Null is
        /// allowed and is the state after the default constructor.
        /// </summary>
        protected System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<System.Drawing.Point>>> _loadAreaBorders;

        #endregion
        #region Results
        /// <summary>
        /// None of these results is derived here. A double left unset reads as 0, an array as null
        /// and the torsion flag as false.
        /// </summary>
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
        /// No dimensions are enforced: the setter stores whatever array it gets, and the field
        /// stays null until it is set.
        /// </summary>
        protected double[,] _flexibilityMatrix;
        /// <summary>
        /// The eight displacement arrays are separate fields. No length is checked against another
        /// array or against the flexibility matrix.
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
        protected bool _torsionCondFulfilled;
        #endregion
        #region Constructors
        /// <summary>
        /// Sets the borders to null explicitly. Every result keeps its default, so LoadAreaBorders
        /// returns null until a value is assigned.
        /// </summary>
        public CSM_SpecificFloor()
        {
            _loadAreaBorders = null;
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="orig">Instanz of CSM_SpecificFloor, which is to be copied</param>
        public CSM_SpecificFloor(CSM_SpecificFloor orig)
        {
            // Assigns the reference only, so both floors share one border list. Results such as
            // CentroidX or the displacement arrays are not carried over and read as 0 or null on
            // the copy.
            _loadAreaBorders = orig._loadAreaBorders;
        }
        #endregion
        #region Getter & Setter Methods
        /// <summary>
        /// Gets or sets the load area borders.
        /// </summary>
        public List<List<List<System.Drawing.Point>>> LoadAreaBorders
        {
            get { return _loadAreaBorders; }
            set { _loadAreaBorders = value; }
        }

        public double CentroidX
        {
            get { return _CentroidX; }
            set { _CentroidX = value; }
        }

        public double CentroidY
        {
            get { return _CentroidY; }
            set { _CentroidY = value; }
        }

        public double StiffnessMidpointX
        {
            get { return _stiffnessMidpointX; }
            set { _stiffnessMidpointX = value; }
        }

        public double StiffnessMidpointY
        {
            get { return _stiffnessMidpointY; }
            set { _stiffnessMidpointY = value; }
        }

        public double StiffnessX
        {
            get { return _stiffnessX; }
            set { _stiffnessX = value; }
        }

        public double StiffnessY
        {
            get { return _stiffnessY; }
            set { _stiffnessY = value; }
        }
        public double TorsionalStiffness
        {
            get { return _torsionalStiffness; }
            set { _torsionalStiffness = value; }
        }
        public double RealExcentricityX
        {
            get { return _realExcentricityX; }
            set { _realExcentricityX = value; }
        }
        public double RealExcentricityY
        {
            get { return _realExcentricityY; }
            set { _realExcentricityY = value; }
        }
        public double RandomExcentricityX
        {
            get { return _randomExcentricityX; }
            set { _randomExcentricityX = value; }
        }
        public double RandomExcentricityY
        {
            get { return _randomExcentricityY; }
            set { _randomExcentricityY = value; }
        }

        public double ExtraExcentricityX
        {
            get { return _extraExcentricityX; }
            set { _extraExcentricityX = value; }
        }

        public double ExtraExcentricityY
        {
            get { return _extraExcentricityY; }
            set { _extraExcentricityY = value; }
        }

        /// <summary>
        /// EquivalentMass and EquivalentMass_NA have separate fields, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public double EquivalentMass
        {
            get { return _equMass; }
            set { _equMass = value; }
        }
        public double EquivalentMass_NA
        {
            get { return _equMass_NA; }
            set { _equMass_NA = value; }
        }
        public double ForceByHeightX
        {
            get { return _forceByHeightX; }
            set { _forceByHeightX = value; }
        }
        public double ForceByHeightY
        {
            get { return _forceByHeightY; }
            set { _forceByHeightY = value; }
        }
        public double WallWeightSum
        {
            get { return _wallWeightSum; }
            set { _wallWeightSum = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so writing to its elements changes this
        /// floor's matrix without going through the setter.
        /// </summary>
        public double[,] FlexibilityMatrix
        {
            get { return _flexibilityMatrix; }
            set { _flexibilityMatrix = value; }
        }
        public double[] GlobalDispl_eqX_awayFromStiffPoint
        {
            get { return _globalDispl_eqX_awayFromStiffPoint; }
            set { _globalDispl_eqX_awayFromStiffPoint = value; }
        }
        public double[] GlobalDispl_eqX_toStiffPoint
        {
            get { return _globalDispl_eqX_toStiffPoint; }
            set { _globalDispl_eqX_toStiffPoint = value; }
        }
        public double[] GlobalDispl_eqY_awayFromStiffPoint
        {
            get { return _globalDispl_eqY_awayFromStiffPoint; }
            set { _globalDispl_eqY_awayFromStiffPoint = value; }
        }
        public double[] GlobalDispl_eqY_toStiffPoint
        {
            get { return _globalDispl_eqY_toStiffPoint; }
            set { _globalDispl_eqY_toStiffPoint = value; }
        }
        public double[] GlobalDispl_windX
        {
            get { return _globalDispl_windX; }
            set { _globalDispl_windX = value; }
        }
        public double[] GlobalDispl_windY
        {
            get { return _globalDispl_windY; }
            set { _globalDispl_windY = value; }
        }

        public double[] GlobalDispl_windXneg
        {
            get { return _globalDispl_windXneg; }
            set { _globalDispl_windXneg = value; }
        }
        public double[] GlobalDispl_windYneg
        {
            get { return _globalDispl_windYneg; }
            set { _globalDispl_windYneg = value; }
        }

        public double SlabWeightSum
        {
            get { return _slabWeightSum; }
            set { _slabWeightSum = value; }
        }
        public double LiveLoadSum
        {
            get { return _liveLoadSum; }
            set { _liveLoadSum = value; }
        }
        /// <summary>
        /// Defaults to false until a caller sets it; no member of this class computes it.
        /// </summary>
        public bool TorsionCondFulfilled
        {
            get { return _torsionCondFulfilled; }
            set { _torsionCondFulfilled = value; }
        }
        #endregion
    }
}
