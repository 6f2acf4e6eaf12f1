/*
 * Holds one wall's results for the structural checks: centroid, load, moments of inertia, bending
 * stiffnesses, forces and moments at the foot, middle and head, wind forces in both signs,
 * eccentricities, resistances and pass/fail flags. Protected fields are reached through public
 * properties that store and return values unchanged. Public fields hold bracing data, load-case
 * references with their ids, lists of failed load-case ids, evidence statuses and mesh results.
 * The general constructor sets most values to zero, false or null, and public fields with
 * initializers get their own values on every instance. The copy constructor carries over the
 * protected fields and a subset of the public ones, and gives the two copied lists new list
 * objects.
 */
using System.Collections.Generic;
using ZALRINIX;
using MINEA.Common;
using DevExpress.XtraCharts;

namespace ZALRINIX {
    public class DIN_EN_CompSpecifics_Wall {

#region wall
        // data members represent the results of the respective check
        protected double _centroidX;
        protected double _centroidY;

        /// <summary>
        /// Stores and returns a number only; the class does no unit conversion.
        /// </summary>
        protected double _unitLoad;

        protected double _momentOfInertia;
        protected double _reducedMomentOfInertia;
        protected double _rMoI_x;
        protected double _rMoI_y;
        protected double _bendingStiffnessX;
        protected double _bendingStiffnessY;
        protected double _stiffPointDistX;
        protected double _stiffPointDistY;
        protected double _ratedCompressiveStrength;

        protected double _shearForceFoot;
        protected double _momentumFoot;
        protected double _normalForceFoot;

        protected double _shearForceMiddle;
        protected double _momentumMiddle;
        protected double _normalForceMiddle;

        protected double _momentumHead;
        protected double _normalForceHead;

        protected double _excentricityFoot;
        /// <summary>
        /// The general constructor sets the three OK flags to false, so a new wall counts as not
        /// passing until a caller sets them.
        /// </summary>
        protected bool _excentricityOK;
        protected double _excentricityHead;

        protected double _phi1Foot;

        protected double _maxNormalForceFoot;
        protected double _maxNormalForceMiddle;

        protected bool _normalForceFootOK;
        protected bool _normalForceMiddleOK;

        protected double _compressedArea;
        protected double _sigmaD;

        protected double _shearStrength;
        protected double _lever2lengthRatio;
        protected double _c;
        protected double _alpha;
        protected double _maxShearForceFoot;
        protected bool _shearForceOK;


        protected double _shearForceWindFoot;
        protected double _shearForceWindMiddle;
        protected double _momentumWindFoot;
        protected double _momentumWindMiddle;

        protected double _shearForceWindFootNeg;
        protected double _shearForceWindMiddleNeg;
        protected double _momentumWindFootNeg;
        protected double _momentumWindMiddleNeg;

        protected double _normalForceFootFromRoof; //NF_Top*A_roof/l
        protected double _normalForceFootFromSlabs; //NF_Top*A_slab/l
        protected double _normalForceFootFromWalls; //für Bemessung mit plastisch überdrücken Innenwänden [1998 · 2010 § 5.4.4.2.9.(6)]
        protected double _normalForceFoot_no_liveLoad;
        protected double _normalForceMiddle_no_liveLoad;

        //errechnet aus Biegesteifigkeit der drei Wände = EJges_xs ; lokal für elastisches Spektrum
        protected double _bendingStiffness_;

        /// <summary>
        /// The seven FCentr values start at 0.0. The copy constructor carries all of them over, so
        /// a copied wall reports the same positions.
        /// </summary>
        protected double _x1s_FCentr;
        protected double _x2s_FCentr;
        protected double _y1s_FCentr;
        protected double _y2s_FCentr;
        protected double _centroidX_FCentr;
        protected double _centroidY_FCentr;
        protected double _zeroDistance_FCentr;



        /// <summary>
        /// Neither field is assigned by the general constructor, so a new wall holds 0.0 in both.
        /// The copy constructor copies both.
        /// </summary>
        public double uw; // subsoil-floor interaction factor
        public double h_k; // Storey height

        /// <summary>
        /// The two counts are set independently. No code in this class keeps bracingCount equal to
        /// the number of entries in realBracingWalls.
        /// </summary>
        public int origBracingCount; // bracing count unreduced - number of perimeter walls for 5.11, calculated by number of walls trusted
        public int bracingCount; // bracing count (walls effectively in use for horizontal bearing), = length(realBracingWalls) 

        public double bLength; //[m] total length [m]
        public double alpha2; //for 5.14
        public double rho; //density for 5.14

        /// <summary>
        /// Null after the general constructor, not an empty list. A caller that iterates or counts
        /// it must check for null first.
        /// </summary>
        public List<int> realBracingWalls; // List of real bracing walls (traversed for reading parameters)

        public bool bearingDepthFailed;
        public bool bLengthFailed;

        /// <summary>
        /// The copy constructor carries over this flag and the four values below it. The strain and
        /// joint values that follow further on (max_eps_R and after) are not copied, so a copy
        /// holds 0.0 and false in them.
        /// </summary>
        public bool evidenceWallMiddleComplete;
        public double e_m;
        public double e_a;
        public double e_mk;
        public double phi_m;

        public double max_eps_R;
        public double max_eps_R_m;
        public double maxFuge;

        public bool fugeEvidence;
        public bool randdehnungEvidence;
        public bool randdehnungEvidenceMiddle;

        /// <summary>
        /// Every new instance starts these ids at -1, and so does each copy, because the copy
        /// constructor does not assign them and the field initializers run again.
        /// </summary>
        public int lcnfId = -1;
        public int lcnfmId = -1;
        public int lcsfId = -1;
        public int lcesId = -1;
        public int lcesmId = -1;
        public int lcfugeId = -1;
        /// <summary>
        /// Each instance gets its own empty list from these initializers. A copied wall therefore
        /// starts with no failed ids, even when the source wall has some.
        /// </summary>
        public List<int> lcnfFailedIds = new List<int>();
        public List<int> lcnfmFailedIds = new List<int>();
        public List<int> lcsfFailedIds = new List<int>();
        public List<int> lcesFailedIds = new List<int>();
        public List<int> lcesmFailedIds = new List<int>();
        public List<int> lcfugeFailedIds = new List<int>();


        /// <summary>
        /// Both flags are true on every new instance and on copies, because the copy constructor
        /// leaves them at their initializer values.
        /// </summary>
        public bool wind_positiv_x_leading = true; //Vorzeichen der x-Windeinwirkung führt zu Maximalwerten bei SF022, Min.-Werte inkl. max. abw.-zufällige Last [True]; umgekehrt false
        public bool wind_negative_x_leading = true; //dasselbe für SF021

        /// <summary>
        /// The three ratios are left at 0.0 by both constructors, so a copy never carries the
        /// source wall's values.
        /// </summary>
        public double nEd2nRd;
        public double nEd2nRdm;
        public double vEd2vRd;
        /// <summary>
        /// These load-case references, the stress and resistance objects and the load-case sets
        /// stay null until a caller assigns them. The copy constructor does not carry them over, so
        /// they are null in a copy.
        /// </summary>
        public LoadCase lcnf;
        public LoadCase lcnfm;
        public LoadCase lcsf;
        public LoadCase lces;
        public LoadCase lcesm;
        public LoadCase lcfuge;

        public StressResultants_Wall stress_EQ;
        public Resistances_Wall resist_EQ;
        public LoadCaseSet LoadCases;
        public LoadCaseSet LoadCasesRare;


        /// <summary>
        /// The general constructor makes this an empty list. The copy constructor keeps it null
        /// when the source list is null.
        /// </summary>
        public List<EvidenceStatus> wallEvidences;


        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this field. After an XML round trip the wall holds
        /// the empty list from the field initializer, not the mesh results it had before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<MeshResults.WallResult> fe_results = new List<MeshResults.WallResult>();

        /// <summary>
        /// Both flags start false and are copied.
        /// </summary>
        public bool needsExcEffCheck;
        public bool ExcEffCheckFailed;
#endregion

        // General constructor
        public DIN_EN_CompSpecifics_Wall() {
            // Chained assignment sets every listed field to 0.0. uw, nEd2nRd, the strain values
            // and the other public numeric fields not listed here still start at 0.0, through
            // default field initialization.
            _centroidX = _centroidY = _unitLoad = _momentOfInertia = 0.0;
            _reducedMomentOfInertia = _rMoI_x = _rMoI_y = 0.0;
            _bendingStiffnessX = _bendingStiffnessY = _stiffPointDistX =  _stiffPointDistY = 0.0;
            _ratedCompressiveStrength = _shearForceFoot = _momentumFoot = _normalForceFoot = 0.0;
            _shearForceMiddle = _momentumMiddle = _normalForceMiddle = 0.0;
            _momentumHead = _normalForceHead = 0.0;
            _excentricityFoot = 0.0;
            _excentricityOK = false;
            _excentricityHead = 0.0;
            _phi1Foot = 0.0;
            _maxNormalForceFoot = _maxNormalForceMiddle = 0.0;
            _normalForceFootOK = _normalForceMiddleOK = false;
            _compressedArea = _sigmaD = _shearStrength = _lever2lengthRatio = _c = _alpha = _maxShearForceFoot = 0.0;
            _shearForceOK = false;
            _shearForceWindFoot = _shearForceWindMiddle = _momentumWindFoot = _momentumWindMiddle = 0.0;
            _shearForceWindFootNeg = _shearForceWindMiddleNeg = _momentumWindFootNeg = _momentumWindMiddleNeg = 0.0;
            _normalForceFootFromRoof = _normalForceFootFromSlabs = _normalForceFootFromWalls = _normalForceFoot_no_liveLoad = _normalForceMiddle_no_liveLoad = 0.0;

            _x1s_FCentr = _x2s_FCentr = _y1s_FCentr = _y2s_FCentr = 0.0;
            _zeroDistance_FCentr = 0.0;

            _bendingStiffness_ = 0.0;

            _centroidX_FCentr = _centroidY_FCentr = 0.0;

            h_k = 0.0;
            origBracingCount = bracingCount = 0;
            bLength = alpha2 = rho = 0.0;
            // realBracingWalls starts as null while wallEvidences below starts as an empty list.
            // Code that reads either one must handle its own starting state.
            realBracingWalls = null;

            bearingDepthFailed = false;
            bLengthFailed = false;

            evidenceWallMiddleComplete = false;
            e_m = e_a = e_mk = 0.0;
            phi_m = 0.0;

            wallEvidences = new List<EvidenceStatus>();

            needsExcEffCheck = ExcEffCheckFailed = false;
        }

        // Copy constructor
        public DIN_EN_CompSpecifics_Wall(DIN_EN_CompSpecifics_Wall orig) {
            // wall
            _centroidX = orig._centroidX;
            _centroidY = orig._centroidY;

            _unitLoad = orig._unitLoad;

            _momentOfInertia = orig._momentOfInertia;
            _reducedMomentOfInertia = orig._reducedMomentOfInertia;
            _rMoI_x = orig._rMoI_x;
            _rMoI_y = orig._rMoI_y;
            _bendingStiffnessX = orig._bendingStiffnessX;
            _bendingStiffnessY = orig._bendingStiffnessY;
            _stiffPointDistX = orig._stiffPointDistX;
            _stiffPointDistY = orig._stiffPointDistY;
            _ratedCompressiveStrength = orig._ratedCompressiveStrength;
            _shearForceFoot = orig._shearForceFoot;
            _momentumFoot = orig._momentumFoot;
            _normalForceFoot = orig._normalForceFoot;

            _shearForceMiddle = orig._shearForceMiddle;
            _momentumMiddle = orig._momentumMiddle;
            _normalForceMiddle = orig._normalForceMiddle;

            _momentumHead = orig._momentumHead;
            _normalForceHead = orig._normalForceHead;

            _excentricityFoot = orig._excentricityFoot;
            _excentricityOK = orig._excentricityOK;
            _excentricityHead = orig._excentricityHead;

            _phi1Foot = orig._phi1Foot;

            _maxNormalForceFoot = orig._maxNormalForceFoot;
            _maxNormalForceMiddle = orig._maxNormalForceMiddle;
            _normalForceFootOK = orig._normalForceFootOK;
            _normalForceMiddleOK = orig._normalForceMiddleOK;

            _compressedArea = orig._compressedArea;
            _sigmaD = orig._sigmaD;
            _shearStrength = orig._shearStrength;

            _lever2lengthRatio = orig._lever2lengthRatio;
            _c = orig._c;
            _alpha = orig._alpha;

            _maxShearForceFoot = orig._maxShearForceFoot;
            _shearForceOK = orig._shearForceOK;
            _shearForceWindFoot = orig._shearForceWindFoot;
            _shearForceWindMiddle = orig._shearForceWindMiddle;
            _momentumWindFoot = orig._momentumWindFoot;
            _momentumWindMiddle = orig._momentumWindMiddle;

            _shearForceWindFootNeg = orig._shearForceWindFootNeg;
            _shearForceWindMiddleNeg = orig._shearForceWindMiddleNeg;
            _momentumWindFootNeg = orig._momentumWindFootNeg;
            _momentumWindMiddleNeg = orig._momentumWindMiddleNeg;

            _normalForceFootFromRoof = orig._normalForceFootFromRoof;
            _normalForceFootFromSlabs = orig._normalForceFootFromSlabs;
            _normalForceFootFromWalls = orig._normalForceFootFromWalls;
            _normalForceFoot_no_liveLoad = orig._normalForceFoot_no_liveLoad;
            _normalForceMiddle_no_liveLoad = orig._normalForceMiddle_no_liveLoad;

            _x1s_FCentr = orig._x1s_FCentr;
            _x2s_FCentr = orig._x2s_FCentr;
            _y1s_FCentr = orig._y1s_FCentr;
            _y2s_FCentr = orig._y2s_FCentr;
            _zeroDistance_FCentr = orig._zeroDistance_FCentr;

            _bendingStiffness_ = orig._bendingStiffness_;

            _centroidX_FCentr = orig._centroidX_FCentr;
            _centroidY_FCentr = orig._centroidY_FCentr;

            h_k = orig.h_k;
            uw = orig.uw;
            origBracingCount = orig.origBracingCount;
            bracingCount = orig.bracingCount;
            bLength = orig.bLength;
            alpha2 = orig.alpha2;
            rho = orig.rho;

            // Builds a new list of the same ints. Adding or removing ids on one wall afterwards
            // leaves the other wall unchanged.
            if (orig.realBracingWalls != null)
                realBracingWalls = new List<int>(orig.realBracingWalls);
            else realBracingWalls = null;

            bearingDepthFailed = orig.bearingDepthFailed;
            bLengthFailed = orig.bLengthFailed;

            evidenceWallMiddleComplete = orig.evidenceWallMiddleComplete;
            e_m = orig.e_m;
            e_a = orig.e_a;
            e_mk = orig.e_mk;
            phi_m = orig.phi_m;

            // The new list holds the same EvidenceStatus objects. Setting accomplished on an
            // element changes it for both walls, while adding or removing elements affects only
            // one wall.
            if (orig.wallEvidences != null)
                wallEvidences = new List<EvidenceStatus>(orig.wallEvidences);
            else wallEvidences = null;

            needsExcEffCheck = orig.needsExcEffCheck;
            ExcEffCheckFailed = orig.ExcEffCheckFailed;
        }


        #region setter/getter
        public double CentroidX {
            get { return _centroidX; }
            set { _centroidX = value; }
        }

        public double CentroidY {
            get { return _centroidY; }
            set { _centroidY = value; }
        }

        public double UnitLoad {
            get { return _unitLoad; }
            set { _unitLoad = value; }
        }

        public double MomentOfInertia {
            get { return _momentOfInertia; }
            set { _momentOfInertia = value; }
        }

        public double ReducedMomentOfInertia {
            get { return _reducedMomentOfInertia; }
            set { _reducedMomentOfInertia = value; }
        }

        /// <summary>
        /// I_x and I_y read and write _rMoI_x and _rMoI_y. These are separate fields from those
        /// behind MomentOfInertia and ReducedMomentOfInertia.
        /// </summary>
        public double I_x {
            get { return _rMoI_x; }
            set { _rMoI_x = value; }
        }

        public double I_y {
            get { return _rMoI_y; }
            set { _rMoI_y = value; }
        }

        public double BendingStiffnessX {
            get { return _bendingStiffnessX; }
            set { _bendingStiffnessX = value; }
        }

        public double BendingStiffnessY {
            get { return _bendingStiffnessY; }
            set { _bendingStiffnessY = value; }
        }

        public double StiffPointDistX {
            get { return _stiffPointDistX; }
            set { _stiffPointDistX = value; }
        }

        public double StiffPointDistY {
            get { return _stiffPointDistY; }
            set { _stiffPointDistY = value; }
        }

        public double RatedCompressiveStrength {
            get { return _ratedCompressiveStrength; }
            set { _ratedCompressiveStrength = value; }
        }

        public double ShearForceFoot {
            get { return _shearForceFoot; }
            set { _shearForceFoot = value; }
        }

        public double MomentumFoot {
            get { return _momentumFoot; }
            set { _momentumFoot = value; }
        }

        public double NormalForceFoot {
            get { return _normalForceFoot; }
            set { _normalForceFoot = value; }
        }

        public double ShearForceMiddle {
            get { return _shearForceMiddle; }
            set { _shearForceMiddle = value; }
        }

        public double MomentumMiddle {
            get { return _momentumMiddle; }
            set { _momentumMiddle = value; }
        }

        public double NormalForceMiddle {
            get { return _normalForceMiddle; }
            set { _normalForceMiddle = value; }
        }

        public double MomentumHead {
            get { return _momentumHead; }
            set { _momentumHead = value; }
        }

        public double NormalForceHead {
            get { return _normalForceHead; }
            set { _normalForceHead = value; }
        }

        /// <summary>
        /// The foot and head eccentricities are stored independently of ExcentricityOK. Setting a
        /// value here does not update the flag.
        /// </summary>
        public double ExcentricityFoot {
            get { return _excentricityFoot; }
            set { _excentricityFoot = value; }
        }

        public bool ExcentricityOK {
            get { return _excentricityOK; }
            set { _excentricityOK = value; }
        }

        public double ExcentricityHead {
            get { return _excentricityHead; }
            set { _excentricityHead = value; }
        }

        public double Phi1Foot {
            get { return _phi1Foot; }
            set { _phi1Foot = value; }
        }

        /// <summary>
        /// The maximum forces and their OK flags are separate fields, and nothing here compares
        /// them. A caller must set both.
        /// </summary>
        public double MaxNormalForceFoot {
            get { return _maxNormalForceFoot; }
            set { _maxNormalForceFoot = value; }
        }

        public double MaxNormalForceMiddle {
            get { return _maxNormalForceMiddle; }
            set { _maxNormalForceMiddle = value; }
        }

        public bool NormalForceFootOK {
            get { return _normalForceFootOK; }
            set { _normalForceFootOK = value; }
        }

        public bool NormalForceMiddleOK {
            get { return _normalForceMiddleOK; }
            set { _normalForceMiddleOK = value; }
        }

        public double CompressedArea {
            get { return _compressedArea; }
            set { _compressedArea = value; }
        }

        /// <summary>
        /// A lowercase name that reads and writes _sigmaD, in the same way as the c and alpha
        /// properties below.
        /// </summary>
        public double sigmaD {
            get { return _sigmaD; }
            set { _sigmaD = value; }
        }

        public double ShearStrength {
            get { return _shearStrength; }
            set { _shearStrength = value; }
        }

        public double Lever2LengthRatio {
            get { return _lever2lengthRatio; }
            set { _lever2lengthRatio = value; }
        }

        public double c {
            get { return _c; }
            set { _c = value; }
        }

        public double alpha {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public double MaxShearForceFoot {
            get { return _maxShearForceFoot; }
            set { _maxShearForceFoot = value; }
        }

        public bool ShearForceOK {
            get { return _shearForceOK; }
            set { _shearForceOK = value; }
        }

        /// <summary>
        /// The positive-wind and negative-wind (Neg) values are separate fields. Setting one sign
        /// never touches the other.
        /// </summary>
        public double ShearForceWindFoot {
            get { return _shearForceWindFoot; }
            set { _shearForceWindFoot = value; }
        }

        public double ShearForceWindMiddle {
            get { return _shearForceWindMiddle; }
            set { _shearForceWindMiddle = value; }
        }

        public double MomentumWindFoot {
            get { return _momentumWindFoot; }
            set { _momentumWindFoot = value; }
        }

        public double MomentumWindMiddle {
            get { return _momentumWindMiddle; }
            set { _momentumWindMiddle = value; }
        }

        public double ShearForceWindFootNeg {
            get { return _shearForceWindFootNeg; }
            set { _shearForceWindFootNeg = value; }
        }

        public double ShearForceWindMiddleNeg {
            get { return _shearForceWindMiddleNeg; }
            set { _shearForceWindMiddleNeg = value; }
        }

        public double MomentumWindFootNeg {
            get { return _momentumWindFootNeg; }
            set { _momentumWindFootNeg = value; }
        }

        public double MomentumWindMiddleNeg {
            get { return _momentumWindMiddleNeg; }
            set { _momentumWindMiddleNeg = value; }
        }

        public double NormalForceFootFromRoof { // for cl. 4.4.2.5b
            get { return _normalForceFootFromRoof; }
            set { _normalForceFootFromRoof = value; }
        }

        public double NormalForceFootFromSlabs { // for cl. 4.4.2.5b
            get { return _normalForceFootFromSlabs; }
            set { _normalForceFootFromSlabs = value; }
        }

        public double NormalForceFootFromWalls { // for DIN EN 1998-3 cl. 5.4.4.2.9.(6)
            get { return _normalForceFootFromWalls; }
            set { _normalForceFootFromWalls = value; }
        }

        public double NormalForceFoot_No_LiveLoad { // for performance evidences in 5.4.4.2.12.(6)
            get { return _normalForceFoot_no_liveLoad; }
            set { _normalForceFoot_no_liveLoad = value; }
        }

        public double NormalForceMiddle_No_LiveLoad { // for performance evidences in 5.4.4.2.12.(6)
            get { return _normalForceMiddle_no_liveLoad; }
            set { _normalForceMiddle_no_liveLoad = value; }
        }

        /// <summary>
        /// Reads and writes _bendingStiffness_, which is separate from BendingStiffnessX and
        /// BendingStiffnessY.
        /// </summary>
        public double BendingStiffness_ {
            get { return _bendingStiffness_; }
            set { _bendingStiffness_ = value; }
        }

        /// <summary>
        /// The properties list X1s, Y1s, X2s, Y2s, in a different order from the field
        /// declarations. Each one still maps to the field with the matching name.
        /// </summary>
        public double X1s_FCentr {
            get { return _x1s_FCentr; }
            set { _x1s_FCentr = value; }
        }

        public double Y1s_FCentr {
            get { return _y1s_FCentr; }
            set { _y1s_FCentr = value; }
        }

        public double X2s_FCentr {
            get { return _x2s_FCentr; }
            set { _x2s_FCentr = value; }
        }

        public double Y2s_FCentr {
            get { return _y2s_FCentr; }
            set { _y2s_FCentr = value; }
        }

        public double CentroidX_FCentr {
            get { return _centroidX_FCentr; }
            set { _centroidX_FCentr = value; }
        }

        public double CentroidY_FCentr {
            get { return _centroidY_FCentr; }
            set { _centroidY_FCentr = value; }
        }

        public double ZeroDistance_FCentr {
            get { return _zeroDistance_FCentr; }
            set { _zeroDistance_FCentr = value; }
        }
        #endregion

    }
}
