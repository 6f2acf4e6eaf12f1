/*
 * Holds the per-wall results of the DIN-based computation: loads, forces and moments at the foot
 * and middle, eccentricities, strength checks, stiffness and centroid values, buckling-length data
 * and a list of evidence states. Most values sit in protected fields behind plain get/set
 * properties, so other code fills them in and report rows such as EffLengthData and
 * WallStiffnessData read them back. The public parameterless constructor and the public members
 * let XmlSerializer store an instance, but members marked XmlIgnore are left out: the
 * finite-element results and both load case sets. The copy constructor makes new lists, but their
 * items and the load case sets are shared with the original.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Text_DIN_comp_basics = ZALRINIX.Properties.Text_DIN_comp_basics;

namespace ZALRINIX
{
    /// <summary>
    /// This class collects all  yet known results from the computation concerning walls.
    /// </summary>
    public class DINCompSpecifics_Wall
    {
        /// <summary>
        /// holds computation evidence Nachweise Wandquerschnitt
        /// </summary>
        public List<EvidenceStatus> wallEvidences;
        /// <summary>
        /// holds a list of all bracing walls
        /// </summary>
        [XmlIgnore]
        public List<MeshResults.WallResult> fe_results = new List<MeshResults.WallResult>();
        /// <summary>
        /// holds sum of wall unit own load and unit load from walls
        /// </summary>
        protected double _centroidX, _centroidY, _unitLoad, _momentOfInertia = 0;
        /// <summary>
        /// moment of inertia of wall
        /// </summary>
        protected double _reducedMomentOfInertia = 0, _rMoI_x = 0, _rMoI_y = 0;
        /// <summary>
        /// The copy constructor copies fields one by one, so a field added here is carried over
        /// into copies only if it is also listed there.
        /// </summary>
        protected double _bendingStiffnessX = 0, _bendingStiffnessY = 0, _stiffPointDistX = 0, _stiffPointDistY = 0;
        /// <summary>
        /// Rated compressive strength, then shear force, moment and normal force at the wall foot;
        /// the matching middle values are on the next line.
        /// </summary>
        protected double _ratedCompressiveStrength = 0, _shearForceFoot = 0, _momentumFoot = 0, _normalForceFoot = 0;
        protected double _shearForceMiddle = 0, _momentumMiddle = 0, _normalForceMiddle = 0;
        protected double _excentricityFoot = 0;
        /// <summary>
        /// This flag and the other OK flags start false, so a check reads as not passed until the
        /// computation sets it true.
        /// </summary>
        protected bool _excentricityOK = false;
        /// <summary>
        /// The parameterless constructor does not reset _phi1Middle, so it keeps the default 0 of a
        /// double field.
        /// </summary>
        protected double _phi1Foot = 0, _phi1Middle = 0;
        protected double _maxNormalForceFoot = 0, _maxNormalForceMiddle = 0;
        protected bool _normalForceFootOK = false, _normalForceMiddleOK = false;
        protected double _compressedArea = 0, _sigmaD = 0;
        /// <summary>
        /// _c and _alpha are exposed through the lowercase properties c and alpha.
        /// </summary>
        protected double _shearStrength = 0, _lever2lengthRatio = 0, _c = 0, _alpha = 0, _maxShearForceFoot = 0;
        protected bool _shearForceOK = false;
        /// <summary>
        /// In each of these two declarations only the last name has an initializer. The other wind
        /// values start at the default 0, and the constructor sets all eight to 0 again.
        /// </summary>
        protected double _shearForceWindFoot, _shearForceWindMiddle, _momentumWindFoot, _momentumWindMiddle = 0;
        protected double _shearForceWindFootNeg, _shearForceWindMiddleNeg, _momentumWindFootNeg, _momentumWindMiddleNeg = 0;
        /// <summary>
        /// The parameterless constructor does not set these three parts of the foot normal force,
        /// so they stay 0 until assigned; the copy constructor does copy them.
        /// </summary>
        protected double _normalForceFootFromRoof = 0, _normalForceFootFromSlabs = 0, _normalForceFootFromWalls = 0;
        /// <summary>
        /// reduction factor k_h_s_k
        /// </summary>
        public double h_k = 0;
        /// <summary>
        /// origianl number of bracing walls acting on a wall.
        /// </summary>
        public int origBracingCount = 0;
        /// <summary>
        /// real number of bracing walls acting on a wall (&lt;= origBracingCount)
        /// </summary>
        public int bracingCount = 0;
        /// <summary>
        /// buckling (knick) length
        /// </summary>
        public double bLength = 0;
        /// <summary>
        /// beta is shown in the effective-length table through EffLengthData.Beta.
        /// </summary>
        public double alpha2 = 0;
        public double beta = 0;
        /// <summary>
        /// Stays null until assigned. The copy constructor keeps a null list as null and otherwise
        /// makes its own copy of the list.
        /// </summary>
        public List<int> realBracingWalls = null;
        /// <summary>
        /// CustomReport_EffectiveLength ORs both flags over a floor's listed walls to decide which
        /// failure notes follow that floor's table. EffLengthData marks a row with an asterisk when
        /// bLengthFailed is set.
        /// </summary>
        public bool bearingDepthFailed = false;
        public bool bLengthFailed = false;
        public bool evidenceWallMiddleComplete = false;
        /// <summary>
        /// e_m is the greater one of 0.05_* t_uw and e_k=N_Ed_k*L_k/N_Ed_k.
        /// </summary>
        public double e_m = 0;
        /// <summary>
        /// DIN 1052-1, Absatz 8.6.3.3.3
        /// </summary>
        public double e_a = 0;
        /// <summary>
        /// DIN 1052-1, Absatz 8.6.3.3.3
        /// </summary>
        public double e_mk = 0;
        public double phi_m = 0;
        public bool needsExcEffCheck = false, ExcEffCheckFailed = false;
        /// <summary>
        /// result of the first floor computation
        /// </summary>
        protected double _zeroDistance_FCentr = 0;
        /// <summary>
        /// result of the last floor computation
        /// </summary>
        protected double _x1s_FCentr, _x2s_FCentr = 0, _y1s_FCentr = 0, _y2s_FCentr = 0, _bendingStiffness_ = 0;
        /// <summary>
        /// Exposed as CentroidX_FCentr and CentroidY_FCentr. _centroidX_FCentr has no initializer
        /// and starts at the default 0.
        /// </summary>
        protected double _centroidX_FCentr, _centroidY_FCentr = 0;
        /// <summary>
        /// The parameterless constructor does not reset uw; WallStiffnessData shows it in its Uw
        /// column.
        /// </summary>
        public double uw = 0;
        /// <summary>
        /// holds load cases of floor wall
        /// </summary>
        protected LoadCaseSet _loadCases;
        /// <summary>
        /// Exposed as LoadCasesRare. The field is protected and its property is XmlIgnore, so
        /// XmlSerializer does not write this set, just as it skips _loadCases.
        /// </summary>
        protected LoadCaseSet _loadCasesRare;
        /// <summary>
        /// Constructor.
        /// </summary>
        public DINCompSpecifics_Wall()
        {
            // Resets values to 0 or false in grouped chained assignments. Fields left out here,
            // such as uw, _phi1Middle, _excentricityMiddle and the foot normal force parts, keep
            // their default or initializer value of 0.
            _centroidX = _centroidY = _unitLoad = _momentOfInertia = 0;
            _reducedMomentOfInertia = _rMoI_x = _rMoI_y = 0;
            _bendingStiffnessX = _bendingStiffnessY = _stiffPointDistX = _stiffPointDistY = 0;
            _ratedCompressiveStrength = _shearForceFoot = _momentumFoot = _normalForceFoot = 0;
            _shearForceMiddle = _momentumMiddle = _normalForceMiddle = 0;
            _excentricityFoot = 0;
            _excentricityOK = false;
            _phi1Foot = 0;
            _maxNormalForceFoot = _maxNormalForceMiddle = 0;
            _normalForceFootOK = _normalForceMiddleOK = false;
            _compressedArea = _sigmaD = _shearStrength = _lever2lengthRatio = _c = _alpha = _maxShearForceFoot = 0;
            _shearForceOK = false;
            _shearForceWindFoot = _shearForceWindMiddle = _momentumWindFoot = _momentumWindMiddle = 0;
            _shearForceWindFootNeg = _shearForceWindMiddleNeg = _momentumWindFootNeg = _momentumWindMiddleNeg = 0;
            _x1s_FCentr = _x2s_FCentr = _y1s_FCentr = _y2s_FCentr = 0;
            _zeroDistance_FCentr = 0;
            _bendingStiffness_ = 0;
            _centroidX_FCentr = _centroidY_FCentr = 0;
            h_k = 0;
            origBracingCount = bracingCount = 0;
            bLength = alpha2 = beta = 0;
            realBracingWalls = null;
            bearingDepthFailed = false;
            bLengthFailed = false;
            evidenceWallMiddleComplete = false;
            e_m = e_a = e_mk = phi_m = 0;
            // The evidence list starts empty rather than null, so callers can add to it at once;
            // only the copy constructor can leave it null, when the original's list is null.
            wallEvidences = new List<EvidenceStatus>();
            needsExcEffCheck = ExcEffCheckFailed = false;
            // Neither load case set exists until the computation assigns one, and after XML
            // deserialization both stay null.
            _loadCases = null;
            _loadCasesRare = null;
        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="orig">Instance to be copied.</param>
        public DINCompSpecifics_Wall(DINCompSpecifics_Wall orig)
        {
            // orig must not be null, or the first read of its fields throws. fe_results is not
            // copied, so the new instance keeps the empty list from the field initializer.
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
            _normalForceFootFromRoof = orig._normalForceFootFromRoof;
            _normalForceFootFromSlabs = orig._normalForceFootFromSlabs;
            _normalForceFootFromWalls = orig._normalForceFootFromWalls;
            _shearForceMiddle = orig._shearForceMiddle;
            _momentumMiddle = orig._momentumMiddle;
            _normalForceMiddle = orig._normalForceMiddle;
            _excentricityFoot = orig._excentricityFoot;
            // _excentricityMiddle is declared further down, next to its property, and is copied
            // here with the other eccentricity fields.
            _excentricityMiddle = orig._excentricityMiddle;
            _excentricityOK = orig._excentricityOK;
            _phi1Foot = orig._phi1Foot;
            _phi1Middle = orig._phi1Middle;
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
            beta = orig.beta;
            // The new list holds the same ints, so adding to or removing from the copy's list
            // leaves the original's list unchanged.
            if (orig.realBracingWalls != null)
                realBracingWalls = new List<int>(orig.realBracingWalls);
            else
                realBracingWalls = null;
            bearingDepthFailed = orig.bearingDepthFailed;
            bLengthFailed = orig.bLengthFailed;
            evidenceWallMiddleComplete = orig.evidenceWallMiddleComplete;
            e_m = orig.e_m;
            e_a = orig.e_a;
            e_mk = orig.e_mk;
            phi_m = orig.phi_m;

            // The new list holds the same EvidenceStatus objects. Changing a status's fields
            // through the copy also changes it in the original, but adding or removing entries
            // does not.
            if (orig.wallEvidences != null)
                wallEvidences = new List<EvidenceStatus>(orig.wallEvidences);
            else
                wallEvidences = null;
            needsExcEffCheck = orig.needsExcEffCheck;
            ExcEffCheckFailed = orig.ExcEffCheckFailed;
            // Both load case sets are shared by reference between the original and the copy.
            _loadCases = orig._loadCases;
            _loadCasesRare = orig._loadCasesRare;
           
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
        public double UnitLoad
        {
            get { return _unitLoad; }
            set { _unitLoad = value; }
        }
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
        /// I_x and I_y read and write the reduced moments of inertia _rMoI_x and _rMoI_y.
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
        public double RatedCompressiveStrength
        {
            get { return _ratedCompressiveStrength; }
            set { _ratedCompressiveStrength = value; }
        }
        public double ShearForceFoot
        {
            get { return _shearForceFoot; }
            set { _shearForceFoot = value; }
        }
        public double MomentumFoot
        {
            get { return _momentumFoot; }
            set { _momentumFoot = value; }
        }
        public double NormalForceFoot
        {
            get { return _normalForceFoot; }
            set { _normalForceFoot = value; }
        }
        public double ShearForceMiddle
        {
            get { return _shearForceMiddle; }
            set { _shearForceMiddle = value; }
        }
        public double MomentumMiddle
        {
            get { return _momentumMiddle; }
            set { _momentumMiddle = value; }
        }
        public double NormalForceMiddle
        {
            get { return _normalForceMiddle; }
            set { _normalForceMiddle = value; }
        }
        public double ExcentricityFoot
        {
            get { return _excentricityFoot; }
            set { _excentricityFoot = value; }
        }
        /// <summary>
        /// Its backing field _excentricityMiddle is declared below ExcentricityOK, with an
        /// initializer of 0.
        /// </summary>
        public double ExcentricityMiddle
        {
            get { return _excentricityMiddle; }
            set { _excentricityMiddle = value; }
        }
        public bool ExcentricityOK
        {
            get { return _excentricityOK; }
            set { _excentricityOK = value; }
        }
        protected double _excentricityMiddle = 0;
        public double Phi1Foot
        {
            get { return _phi1Foot; }
            set { _phi1Foot = value; }
        }
        public double Phi1Middle
        {
            get { return _phi1Middle; }
            set { _phi1Middle = value; }
        }
        public double MaxNormalForceFoot
        {
            get { return _maxNormalForceFoot; }
            set { _maxNormalForceFoot = value; }
        }
        public double MaxNormalForceMiddle
        {
            get { return _maxNormalForceMiddle; }
            set { _maxNormalForceMiddle = value; }
        }
        public bool NormalForceFootOK
        {
            get { return _normalForceFootOK; }
            set { _normalForceFootOK = value; }
        }
        public bool NormalForceMiddleOK
        {
            get { return _normalForceMiddleOK; }
            set { _normalForceMiddleOK = value; }
        }
        public double CompressedArea
        {
            get { return _compressedArea; }
            set { _compressedArea = value; }
        }
        /// <summary>
        /// XmlSerializer uses property names as element names, so renaming sigmaD, c or alpha would
        /// stop XML stored under the old name from being read into them.
        /// </summary>
        public double sigmaD
        {
            get { return _sigmaD; }
            set { _sigmaD = value; }
        }
        public double ShearStrength
        {
            get { return _shearStrength; }
            set { _shearStrength = value; }
        }
        public double Lever2LengthRatio
        {
            get { return _lever2lengthRatio; }
            set { _lever2lengthRatio = value; }
        }
        public double c
        {
            get { return _c; }
            set { _c = value; }
        }
        public double alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }
        public double MaxShearForceFoot
        {
            get { return _maxShearForceFoot; }
            set { _maxShearForceFoot = value; }
        }
        public bool ShearForceOK
        {
            get { return _shearForceOK; }
            set { _shearForceOK = value; }
        }
        public double ShearForceWindFoot
        {
            get { return _shearForceWindFoot; }
            set { _shearForceWindFoot = value; }
        }
        public double ShearForceWindMiddle
        {
            get { return _shearForceWindMiddle; }
            set { _shearForceWindMiddle = value; }
        }
        public double MomentumWindFoot
        {
            get { return _momentumWindFoot; }
            set { _momentumWindFoot = value; }
        }
        public double MomentumWindMiddle
        {
            get { return _momentumWindMiddle; }
            set { _momentumWindMiddle = value; }
        }
        public double ShearForceWindFootNeg
        {
            get { return _shearForceWindFootNeg; }
            set { _shearForceWindFootNeg = value; }
        }
        public double ShearForceWindMiddleNeg
        {
            get { return _shearForceWindMiddleNeg; }
            set { _shearForceWindMiddleNeg = value; }
        }
        public double MomentumWindFootNeg
        {
            get { return _momentumWindFootNeg; }
            set { _momentumWindFootNeg = value; }
        }
        public double MomentumWindMiddleNeg
        {
            get { return _momentumWindMiddleNeg; }
            set { _momentumWindMiddleNeg = value; }
        }
        public double NormalForceFootFromRoof
        {
            get { return _normalForceFootFromRoof; }
            set { _normalForceFootFromRoof = value; }
        }
        public double NormalForceFootFromSlabs
        {
            get { return _normalForceFootFromSlabs; }
            set { _normalForceFootFromSlabs = value; }
        }
        public double NormalForceFootFromWalls
        {
            get { return _normalForceFootFromWalls; }
            set { _normalForceFootFromWalls = value; }
        }
        /// <summary>
        /// Shown as the Eiew column of WallStiffnessData.
        /// </summary>
        public double BendingStiffness_
        {
            get { return _bendingStiffness_; }
            set { _bendingStiffness_ = value; }
        }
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
        /// XmlIgnore keeps the load case set out of the XML output, so after deserialization this
        /// property is null.
        /// </summary>
        [XmlIgnore]
        public LoadCaseSet LoadCases
        {
            get { return _loadCases; }
            set { _loadCases = value; }
        }
        [XmlIgnore]
        public LoadCaseSet LoadCasesRare
        {
            get { return _loadCasesRare; }
            set { _loadCasesRare = value; }
        }
    }

    /// <summary>
    /// for evidences in DIN, e.g. see Din 1052-1, 8.6.3.2
    /// </summary>
    public class EvidenceStatus
    {
        /// <summary>
        /// id for evidence (e.g. S. 99 in din_1052_1988 or S. 108 in din_1052_2008)...
        /// </summary>
        public string evidenceId;
        /// <summary>
        /// true if accomplished
        /// </summary>
        public bool accomplished;

        public bool provided;

        public string resultText;

        /// <summary>
        /// Gives empty strings and false flags rather than null. It is the public parameterless
        /// constructor XmlSerializer needs to rebuild the items of wallEvidences.
        /// </summary>
        public EvidenceStatus()
        {
            evidenceId = resultText = string.Empty;
            accomplished = provided = false;
        }
         
        /// <summary>
        /// Stores the values as given without checks, so id or resTxt may be null.
        /// </summary>
        public EvidenceStatus(string id, bool acc, bool prov, string resTxt)
        {
            this.evidenceId = id;
            this.accomplished = acc;
            this.provided = prov;
            this.resultText = resTxt;
        }

        /// <summary>
        /// Copies all four fields; orig must not be null.
        /// </summary>
        public EvidenceStatus(EvidenceStatus orig)
        {
            this.evidenceId = orig.evidenceId;
            this.accomplished = orig.accomplished;
            this.provided = orig.provided;
            this.resultText = orig.resultText;
        }
    }
}
