/*
 * Stores one licensed masonry record's parameters in LicencedMasonry, a holder of fields behind
 * get/set properties, and keeps such records in LicencedMasonryCollection, a List searched by name
 * plus norm type. The default constructor leaves every list empty but non-null and both enums at
 * none. The copy constructor duplicates most lists, including each inner list of the fk table, but
 * shares the two bulk-density lists with the original. The indexers scan in list order and return
 * the first record with a matching name and the requested norm flag set, or null.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// The list properties hand out the stored list objects themselves, so adding to e.g.
    /// PermittedWidths changes this record directly, and the setters replace the reference without
    /// copying.
    /// </summary>
    public class LicencedMasonry
    {
        string _name;
        double _fvkFactor;
        bool _fvkFactorAlways;
        List<int> _permittedStoneStrengths;
        List<int> _permittedWidths;
        List<Masonry_Definitions.MortarGroup> _permittedMortars;
        double _eModFactor;
        /// <summary>
        /// A list of rows; the copy constructor copies each inner list so that copies can edit rows
        /// independently.
        /// </summary>
        List<List<double>> _fkVals;
        List<double> _fvk0Vals;
        List<double> _fx2Vals;
        double _mueVal;
        double _alphaTVal;
        string _shortInfo;
        string _fileName;
        double _stoneGripFactor;
        string _shortName;
        double _finalCreepValue;
        List<double> _permittedBulkDensityClasses;
        List<double> _permittedBulkDensities;
        /// <summary>
        /// _is1053_100, _is1053_1 and _isDIN_EN are separate flags, read by the collection indexer
        /// for norm types 0, 1 and 2, and one record may have several of them set.
        /// </summary>
        bool _is1053_100;
        bool _is1053_1;
        bool _isDIN_EN;
        int _stoneTypeDIN_EN;
        /// <summary>
        /// Starts as MaterialType_v2.none and is exposed through BrickType.
        /// </summary>
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 _matType;

        public Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 BrickType
        {
            get { return _matType; }
            set { _matType = value; }
        }

        List<double> _reduceFactorsDinEN;
        ShearReduceType _shearReduce;
        List<double> _fStDinEN;

        /// <summary>
        /// Creates every list as an empty instance and sets numbers to 0, so items can be added to
        /// a new record through the list properties without null checks.
        /// </summary>
        public LicencedMasonry()
        {
            _name = string.Empty;
            _fvkFactor = 0.0d;
            _fvkFactorAlways = false;
            _permittedStoneStrengths = new List<int>();
            _permittedWidths = new List<int>();
            _permittedMortars = new List<Masonry_Definitions.MortarGroup>();
            _eModFactor = 0.0d;
            _fkVals = new List<List<double>>();
            _fvk0Vals = new List<double>();
            _fx2Vals = new List<double>();
            _mueVal = 0.0d;
            _alphaTVal = 0.0d;
            _shortInfo = string.Empty;
            _fileName = string.Empty;
            _stoneGripFactor = 0.0d;
            _shortName = string.Empty;
            _finalCreepValue = 0.0d;
            _permittedBulkDensityClasses = new List<double>();
            _permittedBulkDensities = new List<double>();
            _is1053_100 = false;
            _is1053_1 = false;
            _isDIN_EN = false;
            _stoneTypeDIN_EN = 0;
            _matType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
            _reduceFactorsDinEN = new List<double>();
            _shearReduce = ShearReduceType.none;
            _fStDinEN = new List<double>();
        }

        /// <summary>
        /// orig must be non-null, since its fields are read directly.
        /// </summary>
        public LicencedMasonry(LicencedMasonry orig)
        {
            _name = orig._name;
            _fvkFactor = orig._fvkFactor;
            _fvkFactorAlways = orig._fvkFactorAlways;
            _permittedStoneStrengths = new List<int>(orig._permittedStoneStrengths);
            _permittedWidths = new List<int>(orig._permittedWidths);
            _permittedMortars = new List<Masonry_Definitions.MortarGroup>(orig._permittedMortars);
            _eModFactor = orig._eModFactor;
            // Each inner list is copied separately; copying only the outer list would leave both
            // records sharing the same rows.
            _fkVals = new List<List<double>>();
            foreach (List<double> lis in orig._fkVals)
            {
                _fkVals.Add(new List<double>(lis));
            }
            _fvk0Vals = new List<double>(orig._fvk0Vals);
            _fx2Vals = new List<double>(orig._fx2Vals);
            _mueVal = orig._mueVal;
            _alphaTVal = orig._alphaTVal;
            _shortInfo = orig._shortInfo;
            _fileName = orig._fileName;
            _stoneGripFactor = orig._stoneGripFactor;
            _shortName = orig._shortName;
            _finalCreepValue = orig._finalCreepValue;
            // These two lists are assigned by reference, not copied, so changing a bulk-density
            // list on the copy also changes it on orig, and the reverse.
            _permittedBulkDensityClasses = orig._permittedBulkDensityClasses;
            _permittedBulkDensities = orig._permittedBulkDensities;
            _is1053_100 = orig._is1053_100;
            _is1053_1 = orig._is1053_1;
            _isDIN_EN = orig._isDIN_EN;
            _stoneTypeDIN_EN = orig._stoneTypeDIN_EN;
            _matType = orig._matType;
            _reduceFactorsDinEN = new List<double>(orig._reduceFactorsDinEN);
            _shearReduce = orig._shearReduce;
            _fStDinEN = new List<double>(orig._fStDinEN);
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public double FvkFactor
        {
            get { return _fvkFactor; }
            set { _fvkFactor = value; }
        }

        public bool FvkFactorAlways
        {
            get { return _fvkFactorAlways; }
            set { _fvkFactorAlways = value; }
        }

        public List<int> PermittedStoneStrengths
        {
            get { return _permittedStoneStrengths; }
            set { _permittedStoneStrengths = value; }
        }

        public List<int> PermittedWidths
        {
            get { return _permittedWidths; }
            set { _permittedWidths = value; }
        }

        public List<Masonry_Definitions.MortarGroup> PermittedMortars
        {
            get { return _permittedMortars; }
            set { _permittedMortars = value; }
        }

        public double EModFactor
        {
            get { return _eModFactor; }
            set { _eModFactor = value; }
        }

        public List<List<double>> FkVals
        {
            get { return _fkVals; }
            set { _fkVals = value; }
        }

        public List<double> Fvk0Vals
        {
            get { return _fvk0Vals; }
            set { _fvk0Vals = value; }
        }

        public List<double> Fx2Vals
        {
            get { return _fx2Vals; }
            set { _fx2Vals = value; }
        }

        public double MueVal
        {
            get { return _mueVal; }
            set { _mueVal = value; }
        }

        public double AlphaTVal
        {
            get { return _alphaTVal; }
            set { _alphaTVal = value; }
        }

        public string ShortInfo
        {
            get { return _shortInfo; }
            set { _shortInfo = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public double StoneGripFactor
        {
            get { return _stoneGripFactor; }
            set { _stoneGripFactor = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        public double FinalCreepValue
        {
            get { return _finalCreepValue; }
            set { _finalCreepValue = value; }
        }

        public List<double> PermittedBulkDensityClasses
        {
            get { return _permittedBulkDensityClasses; }
            set { _permittedBulkDensityClasses = value; }
        }

        public List<double> PermittedBulkDensities
        {
            get { return _permittedBulkDensities; }
            set { _permittedBulkDensities = value; }
        }

        public bool Is1053_100
        {
            get { return _is1053_100; }
            set { _is1053_100 = value; }
        }

        public bool Is1053_1
        {
            get { return _is1053_1; }
            set { _is1053_1 = value; }
        }

        public bool IsDIN_EN
        {
            get { return _isDIN_EN; }
            set { _isDIN_EN = value; }
        }

        public List<double> ReduceFactorsDinEN
        {
            get { return _reduceFactorsDinEN; }
            set { _reduceFactorsDinEN = value; }
        }

        public ShearReduceType ShearReduce
        {
            get { return _shearReduce; }
            set { _shearReduce = value; }
        }

        public List<double> FStDinEN
        {
            get { return _fStDinEN; }
           set { _fStDinEN = value; }
        }

        public int StoneTypeDIN_EN
        {
            get { return _stoneTypeDIN_EN; }
            set { _stoneTypeDIN_EN = value; }
        }
    }

    /// <summary>
    /// Castable List of LicencedMasonry objects.
    /// </summary>
    public class LicencedMasonryCollection : List<LicencedMasonry>
    {
        #region construptors

        /// <summary>
        /// constructs an empty LicencedMasonryCollection.
        /// </summary>
        public LicencedMasonryCollection()
            : base()
        { }

        #endregion
        
        #region Finder
        /// <summary>
        /// Shorthand for norm type 0, so it finds only records with Is1053_100 set.
        /// </summary>
        public LicencedMasonry this[string licenceName]
        {
            get
            {
                // default to normType 0, is1053_100
                return this[licenceName, 0];
            }
        }

        /// <summary>
        /// Searches the list in order, so the first match wins when names repeat; the name
        /// comparison with == is ordinal and case-sensitive.
        /// </summary>
        public LicencedMasonry this[string licenceName, int normType]
        {
            get
            {
                foreach (LicencedMasonry licMw in this)
                {
                    // normType 0 checks Is1053_100, 1 checks Is1053_1 and 2 checks IsDIN_EN; any
                    // other value never matches, so the loop runs through and returns null.
                    if (normType == 0)
                    {
                        if (licenceName == licMw.Name && licMw.Is1053_100)
                            return licMw;
                    }
                    else if (normType == 1)
                    {
                        if (licenceName == licMw.Name && licMw.Is1053_1)
                            return licMw;
                    }
                    else if (normType == 2)
                    {
                        if (licenceName == licMw.Name && licMw.IsDIN_EN)
                            return licMw;
                    }
                }
                // null covers both an unknown name and a name whose records lack the requested
                // norm flag, so callers must check for it.
                return null;
            }
        }
        #endregion
    }
}
