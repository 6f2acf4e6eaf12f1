/*
 * Describes one load case: its LoadType, a psi0 combination factor, a flag IsConvenient, and
 * characteristic wall stress resultants. GetCombinationVals returns a new scaled copy of those
 * resultants with a factor that depends on load type and flag. The copy constructors copy the
 * resultants into new objects instead of sharing them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class Load
    {
        public enum LoadType
        {
            deadLoad, workingLoadA, workingLoadB, workingLoadC, workingLoadD, workingLoadE, liveLoadF, liveLoadG, liveLoadH, wind, snow
        }
        /// <summary>
        /// Each list has one value per LoadType member, 11 in all, in the same order as the enum
        /// declaration.
        /// </summary>
        public static readonly List<double> psi0Vals = new List<double> { 1.0, 0.7, 0.7, 0.7, 0.7, 1.0, 0.7, 0.7, 0.0, 0.6, 0.5 };
        public static readonly List<double> psi2Vals = new List<double> { 1.0, 0.3, 0.3, 0.6, 0.6, 0.8, 0.6, 0.3, 0.0, 0.0, 0.5 };

        private bool _isConvenient;
        private LoadType _lType;
        private double _psi0;
        private int _origIndex;
        /// <summary>
        /// Characteristic resultants owned by this load. Every constructor creates its own
        /// instance.
        /// </summary>
        private StressResultants_Wall _characteristicVals;

        /// <summary>
        /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
        /// </summary>

        public Load()
        {
            _isConvenient = false;
            _lType = LoadType.deadLoad;
            _psi0 = 0.0;
            _origIndex = 0;
            _characteristicVals = new StressResultants_Wall();
        }
        public Load(LoadType loadType, double psi0Val)
        {
            _isConvenient = false;
            _lType = loadType;
            _psi0 = psi0Val;
            _origIndex = 0;
            _characteristicVals = new StressResultants_Wall();
        }
        /// <summary>
        /// A copy always starts with OrigIndex 0. A null orig gives the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public Load(Load orig)
        {
            if (null != orig)
            {
                _isConvenient = orig._isConvenient;
                _lType = orig._lType;
                _psi0 = orig._psi0;
                _origIndex = 0;
                _characteristicVals = new StressResultants_Wall(orig._characteristicVals);
                return;
            }
            _isConvenient = false;
            _lType = LoadType.deadLoad;
            _psi0 = 0.0;
            _origIndex = 0;
            _characteristicVals = new StressResultants_Wall();
        }
        /// <summary>
        /// Same as the copy above, but the given index is kept even when orig is null.
        /// </summary>
        public Load(Load orig, int origIndex)
        {
            if (null != orig)
            {
                _isConvenient = orig._isConvenient;
                _lType = orig._lType;
                _psi0 = orig._psi0;
                _characteristicVals = new StressResultants_Wall(orig._characteristicVals);
            }
            else
            {
                _isConvenient = false;
                _lType = LoadType.deadLoad;
                _psi0 = 0.0;
                _characteristicVals = new StressResultants_Wall();
            }
            _origIndex = origIndex;
        }

        /// <summary>
        /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
        /// </summary>
        public StressResultants_Wall GetCombinationVals()
        {
            // Dead load uses 1.35, or 1.0 when IsConvenient is set. Every other type uses 1.5, or
            // 0.0 when IsConvenient is set. For example, a characteristic normal force of 10 gives
            // 13.5 for dead load, 15 for a working load, 10 for convenient dead load and 0 for a
            // convenient working load. psi0 is not applied here.
            double factor = 1.0;
            if (LoadType.deadLoad == _lType)
            {//Für Eigenlast:
                if (!_isConvenient) factor = 1.35;
            }
            else
            {//Für alle Verkehrslasten:
                if (_isConvenient) factor = 0.0;
                else factor = 1.50;
            }

            // A new object is returned, so CharacteristicVals itself is never changed by this
            // call.
            return new StressResultants_Wall(_characteristicVals, factor);
        }
        public bool IsConvenient { get { return _isConvenient; } set { _isConvenient = value; } }
        public LoadType LType { get { return _lType; } set { _lType = value; } }
        public double psi0 { get { return _psi0; } set { _psi0 = value; } }
        public int OrigIndex { get { return _origIndex; } set { _origIndex = value; } }
        public StressResultants_Wall CharacteristicVals { get { return _characteristicVals; } set { _characteristicVals = value; } }
    }//ENDE class Load
}
