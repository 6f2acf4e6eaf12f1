/*
 * Stores one wall's inputs and calculated values as fields behind get/set properties, with no
 * computation or validation in the class. The copy constructor copies each field declared in the
 * first region: the unit load and centroid, the three curves, the shear, deformation, stiffness,
 * strength and failure values, and the DIN EN specific values. It does not copy the G.TYP region
 * fields, which read 0 on the copy. A copied wall therefore matches its original only after the
 * G.TYP values are set again.
 */
namespace ZALRINIX
{
    public class CSM_SpecificWall
    {
        #region private Variables
        protected double _centroidX;
        protected double _centroidY;
        /// <summary>
        /// The default constructor assigns only _unitLoad, and it assigns 0, which equals the
        /// default every other numeric field already has.
        /// </summary>
        protected double _unitLoad;
        //Curve
        protected Curve cCurve;
        protected Curve dCurve;
        protected Curve rCurve;
        protected double _V_BL;
        protected double _V_SS;
        protected double _V_SZ;
        protected double _Vus;
        protected double _Vf;
        protected double _d1;
        protected double _d2;
        protected double _damping;
        protected double _lever;
        /// <summary>
        /// False on a new wall. Only the Crashed setter and the copy constructor change it.
        /// </summary>
        protected bool crashed;
        protected double _Ke;
        protected double _fvk;
        protected double _sigma;
        protected double _N;
        protected double _thetaU;
        protected double _l2h;
        protected double _r2f;
        protected double _s2f;
        /// <summary>
        /// Stored as a plain int; no range of codes is checked here.
        /// </summary>
        protected int _failType;
        //DIN EN Specific
        protected double _Vmax;
        protected double _f_vlt1;
        protected double _f_vlt2;
        protected double _psi;
        #endregion
        /// <summary>
        /// Every field other than _unitLoad keeps its language default: 0 for numbers, false for
        /// crashed and the default Curve value for the three curves.
        /// </summary>
        public CSM_SpecificWall()
        {
            _unitLoad = 0;
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="orig">Instanz of CSM_SpecificWall, which is to be copied</param>
        public CSM_SpecificWall(CSM_SpecificWall orig)
        {
            // Copies the first-region fields one by one. A field added to that region is lost on
            // copies unless a matching line is added here.
            _unitLoad = orig._unitLoad;
            _centroidX = orig._centroidX;
            _centroidY = orig._centroidY;
            // The three curves are assigned straight from the original, with no clone call.
            cCurve = orig.cCurve;
            dCurve = orig.dCurve;
            rCurve = orig.rCurve;
            _V_BL = orig._V_BL;
            _V_SS = orig._V_SS;
            _V_SZ = orig._V_SZ;
            _Vus = orig._Vus;
            _Vf = orig._Vf;
            _d1 = orig._d1;
            _d2 = orig._d2;
            _damping = orig._damping;
            _lever = orig._lever;
            crashed = orig.crashed;
            _Ke = orig._Ke;
            _fvk = orig._fvk;
            _sigma = orig._sigma;
            _N = orig._N;
            _thetaU = orig._thetaU;
            _l2h = orig._l2h;
            _r2f = orig._r2f;
            _s2f = orig._s2f;
            _failType = orig._failType;
            // The DIN EN specific values are copied like the rest. The G.TYP fields further down
            // are not, so MomentOfInertia, the bending stiffnesses, the _FCentr values and the
            // _nonlin pairs are 0 on the copy.
            _Vmax = orig._Vmax;
            _f_vlt1 = orig._f_vlt1;
            _f_vlt2 = orig._f_vlt2;
            _psi = orig._psi;

        }
        #region Getter & Setter Methods
        public double UnitLoad
        {
            get { return _unitLoad; }
            set { _unitLoad = value; }
        }
        public double CentroidX
        {
            get { return _centroidX; }
            set { _centroidX = value; }
        }
        public double CentroidY
        {
            get { return _centroidY; }
            set { _centroidY = value; }
        }
        /// <summary>
        /// CapCurve, DmpCurve and RedCurve read and write cCurve, dCurve and rCurve in that order.
        /// </summary>
        public Curve CapCurve
        {
            get { return cCurve; }
            set { cCurve = value; }
        }
        public Curve DmpCurve
        {
            get { return dCurve; }
            set { dCurve = value; }
        }
        public Curve RedCurve
        {
            get { return rCurve; }
            set { rCurve = value; }
        }
        public double d1
        {
            get { return _d1; }
            set { _d1 = value; }
        }
        public double d2
        {
            get { return _d2; }
            set { _d2 = value; }
        }
        public double V_BL
        {
            get { return _V_BL; }
            set { _V_BL = value; }
        }
        public double V_SS
        {
            get { return _V_SS; }
            set { _V_SS = value; }
        }
        public double V_SZ
        {
            get { return _V_SZ; }
            set { _V_SZ = value; }
        }
        public double Vus
        {
            get { return _Vus; }
            set { _Vus = value; }
        }
        public double Vf
        {
            get { return _Vf; }
            set { _Vf = value; }
        }
        public double damping
        {
            get { return _damping; }
            set { _damping = value; }
        }
        public double lever
        {
            get { return _lever; }
            set { _lever = value; }
        }
        public bool Crashed
        {
            get { return crashed; }
            set { crashed = value; }
        }
        public double Ke
        {
            get { return _Ke; }
            set { _Ke = value; }
        }
        public double Fvk
        {
            get { return _fvk; }
            set { _fvk = value; }
        }
        public double Sigma
        {
            get { return _sigma; }
            set { _sigma = value; }
        }
        public double N
        {
            get { return _N; }
            set { _N = value; }
        }
        public double ThetaU
        {
            get { return _thetaU; }
            set { _thetaU = value; }
        }
        public double L2h
        {
            get { return _l2h; }
            set { _l2h = value; }
        }
        public double R2f
        {
            get { return _r2f; }
            set { _r2f = value; }
        }
        public double S2f
        {
            get { return _s2f; }
            set { _s2f = value; }
        }
        public int FailType
        {
            get { return _failType; }
            set { _failType = value; }
        }
        /// <summary>
        /// Vmax, F_vlt1, F_vlt2 and Psi use this-qualified fields but otherwise behave like the
        /// other properties.
        /// </summary>
        public double Vmax
        {
            get { return this._Vmax; }
            set { this._Vmax = value; }
        }
        public double F_vlt1
        {
            get { return this._f_vlt1; }
            set { this._f_vlt1 = value; }
        }
        public double F_vlt2
        {
            get { return this._f_vlt2; }
            set { this._f_vlt2 = value; }
        }
        public double Psi
        {
            get { return this._psi; }
            set { this._psi = value; }
        }

        #region G.TYP
        /// <summary>
        /// G.TYP fields are declared inside the getter and setter region and are left out by the
        /// copy constructor; each reads 0 until it is set.
        /// </summary>
        protected double _momentOfInertia;
        protected double _reducedMomentOfInertia;
        protected double _rMoI_x;
        protected double _rMoI_y;
        protected double _bendingStiffnessX;
        protected double _bendingStiffnessY;
        protected double _stiffPointDistX;
        protected double _stiffPointDistY;
        protected double _bendingStiffness_;
        protected double _x1s_FCentr;
        protected double _x2s_FCentr;
        protected double _y1s_FCentr;
        protected double _y2s_FCentr;
        protected double _centroidX_FCentr;
        protected double _centroidY_FCentr;
        protected double _zeroDistance_FCentr;
        protected double _d1_l6_nonlin;
        protected double _V1_l6_nonlin;
        protected double _d1_l3_nonlin;
        protected double _V1_l3_nonlin;

        public double MomentOfInertia
        {
            get { return _momentOfInertia; }
            set { _momentOfInertia = value; }
        }
        public double ReducedMomentOfInertia
        {
            get { return _reducedMomentOfInertia; }
            set { _reducedMomentOfInertia = value; }
        }
        /// <summary>
        /// I_x and I_y are backed by _rMoI_x and _rMoI_y, not by _momentOfInertia or
        /// _reducedMomentOfInertia, so all four values are stored independently.
        /// </summary>
        public double I_x
        {
            get { return _rMoI_x; }
            set { _rMoI_x = value; }
        }
        public double I_y
        {
            get { return _rMoI_y; }
            set { _rMoI_y = value; }
        }
        public double BendingStiffnessX
        {
            get { return _bendingStiffnessX; }
            set { _bendingStiffnessX = value; }
        }
        public double BendingStiffnessY
        {
            get { return _bendingStiffnessY; }
            set { _bendingStiffnessY = value; }
        }
        public double StiffPointDistX
        {
            get { return _stiffPointDistX; }
            set { _stiffPointDistX = value; }
        }
        public double StiffPointDistY
        {
            get { return _stiffPointDistY; }
            set { _stiffPointDistY = value; }
        }
        /// <summary>
        /// BendingStiffness_ has its own field and is not derived from BendingStiffnessX or
        /// BendingStiffnessY.
        /// </summary>
        public double BendingStiffness_
        {
            get { return _bendingStiffness_; }
            set { _bendingStiffness_ = value; }
        }
        /// <summary>
        /// The _FCentr coordinates and ZeroDistance_FCentr are kept apart from CentroidX and
        /// CentroidY; setting one does not update the other.
        /// </summary>
        public double X1s_FCentr
        {
            get { return _x1s_FCentr; }
            set { _x1s_FCentr = value; }
        }
        public double Y1s_FCentr
        {
            get { return _y1s_FCentr; }
            set { _y1s_FCentr = value; }
        }
        public double X2s_FCentr
        {
            get { return _x2s_FCentr; }
            set { _x2s_FCentr = value; }
        }
        public double Y2s_FCentr
        {
            get { return _y2s_FCentr; }
            set { _y2s_FCentr = value; }
        }
        public double CentroidX_FCentr
        {
            get { return _centroidX_FCentr; }
            set { _centroidX_FCentr = value; }
        }
        public double CentroidY_FCentr
        {
            get { return _centroidY_FCentr; }
            set { _centroidY_FCentr = value; }
        }
        public double ZeroDistance_FCentr
        {
            get { return _zeroDistance_FCentr; }
            set { _zeroDistance_FCentr = value; }
        }
        /// <summary>
        /// The l6 and l3 pairs each hold their own d and V value and are separate from the d1
        /// property above.
        /// </summary>
        public double d1_l6_nonlin
        {
            get { return _d1_l6_nonlin; }
            set { _d1_l6_nonlin = value; }
        }
        public double V1_l6_nonlin
        {
            get { return _V1_l6_nonlin; }
            set { _V1_l6_nonlin = value; }
        }
        public double d1_l3_nonlin
        {
            get { return _d1_l3_nonlin; }
            set { _d1_l3_nonlin = value; }
        }
        public double V1_l3_nonlin
        {
            get { return _V1_l3_nonlin; }
            set { _V1_l3_nonlin = value; }
        }
        #endregion

        #endregion
    }
}
