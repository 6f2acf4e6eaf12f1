/*
 * Holds the per-floor results of a wall-based earthquake and wind computation. These are centroid
 * and stiffness-midpoint coordinates, directional and torsional stiffnesses, three kinds of
 * eccentricity per axis, mass and load sums, a flexibility and a stiffness matrix, and
 * displacement and load vectors per load direction. The class computes nothing: other code fills
 * the values through the properties and public fields and reads them back later. Arrays and
 * matrices stay null until assigned, so readers must expect null before the computation has run.
 */
namespace ZALRINIX
{
	public class DINCompSpecifics_Floor
	{
		// Variablen.................................................
		protected double _CentroidX, _CentroidY;                    // Schwerpunktkoordinaten
		protected double _stiffnessMidpointX, _stiffnessMidpointY;  // Mittelpunkt der Steifeziffern
		/// <summary>
		/// All three stiffnesses start at 0, so a floor that was never filled reports zero
		/// stiffness rather than failing.
		/// </summary>
		protected double _stiffnessX, _stiffnessY, _torsionalStiffness;         // Steifigkeiten der Wände
		/// <summary>
		/// The three eccentricity kinds are kept apart per axis, and no combined value is stored in
		/// this class.
		/// </summary>
		protected double _realExcentricityX, _realExcentricityY;                // reale Exzentrizität
		protected double _randomExcentricityX, _randomExcentricityY;            // zufällige Exzentrizität
		protected double _extraExcentricityX, _extraExcentricityY;              // zusätzliche Exzentrizität
		protected double _equMass, _forceByHeightX, _forceByHeightY;			// equivalente Massen und erste Spalte der Kraftmatrix
		protected double _wallWeightSum;											// Wandeigengewicht
		protected double[,] _flexibilityMatrix;
		/// <summary>
		/// Earthquake displacements come in two variants per axis, while wind displacements below
		/// come as a positive and a negative variant per axis.
		/// </summary>
		protected double[] _globalDispl_eqX_awayFromStiffPoint;                 // Verschiebungen
		protected double[] _globalDispl_eqX_toStiffPoint;
		protected double[] _globalDispl_eqY_awayFromStiffPoint;
		protected double[] _globalDispl_eqY_toStiffPoint;
		protected double[] _globalDispl_windX; 
		protected double[] _globalDispl_windY;
		protected double[] _globalDispl_windXneg; 
		protected double[] _globalDispl_windYneg;
		
		/// <summary>
		/// The default constructor does not set _liveLoadSumNoPsi, so it keeps the field default of
		/// 0; the copy constructor does copy it.
		/// </summary>
		protected double _slabWeightSum, _liveLoadSum, _liveLoadSumNoPsi;
		
		// andere Variablen
		public double[,] _stiffnessMatrix;
		/// <summary>
		/// These load vectors are public fields, not properties. Like the other arrays they are
		/// null until assigned, and the copy constructor shares them rather than duplicating them.
		/// </summary>
		public double[] _load_eqx_afsp;
		public double[] _load_eqx_tsp;
		public double[] _load_eqy_afsp;
		public double[] _load_eqy_tsp;
        
		// Konstruktoren..............................................
		public DINCompSpecifics_Floor()
		{
			// Every scalar becomes 0 and every array reference null, so a null check tells whether
			// a result has been stored yet.
			_CentroidX = _CentroidY = 0;
			_stiffnessMidpointX = _stiffnessMidpointY = 0;
			_stiffnessX = _stiffnessY = _torsionalStiffness = 0;
			_realExcentricityX = _realExcentricityY = 0;
			_randomExcentricityX = _randomExcentricityY = 0;
			_extraExcentricityX = _extraExcentricityY = 0;
			_equMass = 0;
			_forceByHeightX = 0;
			_forceByHeightY = 0;
			_wallWeightSum = 0;
			_flexibilityMatrix = null;
			// The chained assignment sets all four X-direction displacement references to the same
			// null.
			_globalDispl_eqX_awayFromStiffPoint
				= _globalDispl_eqX_toStiffPoint 
				= _globalDispl_windX
				= _globalDispl_windXneg
				= null;
			_globalDispl_eqY_awayFromStiffPoint
				= _globalDispl_eqY_toStiffPoint
				= _globalDispl_windY
				= _globalDispl_windYneg
				= null;
			_load_eqx_afsp = _load_eqx_tsp = _load_eqy_afsp = _load_eqy_tsp = null;
			_stiffnessMatrix = null;
			_slabWeightSum = _liveLoadSum = 0;
		}
		/// <summary>
		/// This is a shallow copy. Scalars are duplicated, but every matrix and array is the same
		/// instance as in orig, so changing an element through one object changes the other; assign
		/// a new array to keep them apart.
		/// </summary>
		public DINCompSpecifics_Floor(DINCompSpecifics_Floor orig)
		{
			// orig must not be null, otherwise this first read throws NullReferenceException.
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
			_forceByHeightX = orig._forceByHeightX;
			_forceByHeightY = orig._forceByHeightY;
			_wallWeightSum = orig._wallWeightSum;
			_flexibilityMatrix = orig._flexibilityMatrix;
			_globalDispl_eqX_awayFromStiffPoint = orig._globalDispl_eqX_awayFromStiffPoint;
			_globalDispl_windX = orig._globalDispl_windX;
			_globalDispl_eqX_toStiffPoint = orig._globalDispl_eqX_toStiffPoint;
			_globalDispl_eqY_awayFromStiffPoint = orig._globalDispl_eqY_awayFromStiffPoint;
			_globalDispl_windY = orig._globalDispl_windY;
			_globalDispl_eqY_toStiffPoint = orig._globalDispl_eqY_toStiffPoint;
			_globalDispl_windXneg = orig._globalDispl_windXneg;
			_globalDispl_windYneg = orig._globalDispl_windYneg;
			_load_eqx_afsp = orig._load_eqx_afsp;
			_load_eqx_tsp = orig._load_eqx_tsp;
			_load_eqy_afsp = orig._load_eqy_afsp;
			_load_eqy_tsp = orig._load_eqy_tsp;
			_stiffnessMatrix = orig._stiffnessMatrix;
			_slabWeightSum = orig._slabWeightSum;
			_liveLoadSum = orig._liveLoadSum;
			_liveLoadSumNoPsi = orig._liveLoadSumNoPsi;
		}

		// Properties.............................................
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
		
		public double EquivalentMass
		{
			get { return _equMass; }
			set { _equMass = value; }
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
		/// Getter and setter pass the reference straight through, so a caller editing the returned
		/// matrix edits this floor's stored matrix.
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
			set { _globalDispl_windX = value;}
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
		/// This value is independent of LiveLoadSum, and setting one never updates the other.
		/// </summary>
		public double LiveLoadSumNoPsi
		{
			get { return _liveLoadSumNoPsi; }
			set { _liveLoadSumNoPsi = value; }
		}
	}
}
