/*
 * Holds wall stress resultants and the matching wall resistances. StressResultants_Wall stores
 * normal force, moment and shear at foot, middle and head. It can be created zeroed, copied, or
 * copied with every value scaled by one factor, and AddLoad accumulates scaled values from another
 * instance in place. Resistances_Wall stores maximum normal and shear forces at the same three
 * points, plus public intermediate values. Both expose a ValueList in head-middle-foot order whose
 * first six positions match each other.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Nine resultants: normal force, moment and shear, each at foot, middle and head.
    /// </summary>
    public class StressResultants_Wall
    {
        private double _normalForceFoot;
        private double _normalForceMiddle;
        private double _normalForceHead;
        private double _momentumFoot;
        private double _momentumMiddle;
        private double _momentumHead;
        private double _shearForceFoot;
        private double _shearForceMiddle;
        private double _shearForceHead;

        /// <summary>
        /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
        /// </summary>

        public StressResultants_Wall()
        {
            // A fresh instance starts with all nine values at zero.
            _normalForceFoot = _normalForceMiddle = _normalForceHead = _momentumFoot = _momentumMiddle = _momentumHead = _shearForceFoot = _shearForceMiddle = _shearForceHead = 0;
        }
        public StressResultants_Wall(StressResultants_Wall orig)
        {
            if (null != orig)
            {
                _normalForceFoot = orig._normalForceFoot;
                _normalForceMiddle = orig._normalForceMiddle;
                _normalForceHead = orig._normalForceHead;
                _momentumFoot = orig._momentumFoot;
                _momentumMiddle = orig._momentumMiddle;
                _momentumHead = orig._momentumHead;
                _shearForceFoot = orig._shearForceFoot;
                _shearForceMiddle = orig._shearForceMiddle;
                _shearForceHead = orig._shearForceHead;
                return;
            }
            _normalForceFoot = _normalForceMiddle = _normalForceHead = _momentumFoot = _momentumMiddle = _momentumHead = _shearForceFoot = _shearForceMiddle = _shearForceHead = 0;
        }
        /// <summary>
        /// Multiplies all nine values by gamma. For example, a foot normal force of 20 with gamma
        /// 1.35 gives 27. A null orig yields all zeros and gamma is ignored.
        /// </summary>
        public StressResultants_Wall(StressResultants_Wall orig, double gamma)
        {
            if (null != orig)
            {
                _normalForceFoot = orig._normalForceFoot * gamma;
                _normalForceMiddle = orig._normalForceMiddle * gamma;
                _normalForceHead = orig._normalForceHead * gamma;
                _momentumFoot = orig._momentumFoot * gamma;
                _momentumMiddle = orig._momentumMiddle * gamma;
                _momentumHead = orig._momentumHead * gamma;
                _shearForceFoot = orig._shearForceFoot * gamma;
                _shearForceMiddle = orig._shearForceMiddle * gamma;
                _shearForceHead = orig._shearForceHead * gamma;
                return;
            }
            _normalForceFoot = _normalForceMiddle = _normalForceHead = _momentumFoot = _momentumMiddle = _momentumHead = _shearForceFoot = _shearForceMiddle = _shearForceHead = 0;
        }

        /// <summary>
        /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
        /// </summary>
        public void AddLoad(StressResultants_Wall other, double psi)
        {
            // Adds other's values times psi to this instance in place, and a null other leaves it
            // unchanged. For example, a normal force of 27 plus another of 10 with psi 0.7 becomes
            // 34.
            if (null != other)
            {
                _normalForceFoot += other._normalForceFoot * psi;
                _normalForceMiddle += other._normalForceMiddle * psi;
                _normalForceHead += other._normalForceHead * psi;
                _momentumFoot += other._momentumFoot * psi;
                _momentumMiddle += other._momentumMiddle * psi;
                _momentumHead += other._momentumHead * psi;
                _shearForceFoot += other._shearForceFoot * psi;
                _shearForceMiddle += other._shearForceMiddle * psi;
                _shearForceHead += other._shearForceHead * psi;
            }
        }

        public double NormalForceFoot { get { return _normalForceFoot; } set { _normalForceFoot = value; } }
        public double NormalForceMiddle { get { return _normalForceMiddle; } set { _normalForceMiddle = value; } }
        public double NormalForceHead { get { return _normalForceHead;} set { _normalForceHead = value; } }
        public double MomentumFoot { get { return _momentumFoot; } set { _momentumFoot = value; } }
        public double MomentumMiddle { get { return _momentumMiddle; } set { _momentumMiddle = value; } }
        public double MomentumHead { get { return _momentumHead; } set { _momentumHead = value; } }
        public double ShearForceFoot { get { return _shearForceFoot; } set { _shearForceFoot = value; } }
        public double ShearForceMiddle { get { return _shearForceMiddle; } set { _shearForceMiddle = value; } }
        public double ShearForceHead { get { return _shearForceHead; } set { _shearForceHead = value; } }

        /// <summary>
        /// Nine entries: normal force, then shear, then moment, each in head-middle-foot order.
        /// This differs from the field order, so consumers must index by these positions. A new
        /// list is built on each access, so editing it does not change the object.
        /// </summary>
        public List<double> ValueList
        {
            get
            {
                return new List<double>
                {
                    _normalForceHead,
                    _normalForceMiddle,
                    _normalForceFoot,
                    _shearForceHead,
                    _shearForceMiddle,
                    _shearForceFoot,
                    _momentumHead,
                    _momentumMiddle,
                    _momentumFoot,
                };
            }
        }
    }//ENDE class StressResultants_Wall

    /// <summary>
    /// Wall resistances: six maximum forces kept in private fields behind properties, plus public
    /// fields holding intermediate values.
    /// </summary>
    public class Resistances_Wall
    {
        /// <summary>
        /// Maximum normal and shear forces at foot, middle and head. These are the only values
        /// copied by the copy constructor.
        /// </summary>
        private double _maxNormalForceFoot;
        private double _maxNormalForceMiddle;
        private double _maxNormalForceHead;
        private double _maxShearForceFoot;
        private double _maxShearForceMiddle;
        private double _maxShearForceHead;

        public double excentricityFoot;  //für Interaktionsnachweis (vertikal / horizontal)
        public double phi1Foot;          //für Interaktionsnachweis (vertikal / horizontal)

        public double sigmaD;        //für Betondruckspannung im Nachweisprotokoll
        public double factor_c;      //für Betondruckspannung im Nachweisprotokoll
        public double factor_alpha;  //für Betondruckspannung im Nachweisprotokoll
        public double eps_D;         //für Dehnungen im Nachweisprotokoll
        public double eps_R;         //für Dehnungen im Nachweisprotokoll

        // DIN EN 1996-1-1/NA evidences (DIN_EN_1998_NA_DE_basics.CalcWallResistances), lengths in m, stresses in kN/m²
        public double excentricityHead, excentricityMiddle;            //planmäßige Ausmitte in Scheibenebene e = M/N
        public double phi_i_Foot, phi_i_Middle, phi_senkr, phi_m;      //Abminderungsbeiwerte in und senkrecht zur Scheibenebene
        public double lambda_v;                                        //Schubschlankheit M/(V·l)
        public double f_d_foot, f_d_middle;                            //Bemessungswert der Druckfestigkeit
        public double f_vlt1_Foot, f_vlt2_Foot, f_vk_Foot, f_vd_Foot;  //Schubfestigkeit: Reibung, Steinzug, char., Bemessung
        public double l_c_lin_Foot, factor_l_cal_Foot;                 //überdrückte und rechnerische Wandlänge
        public double e_init, e_k, e_m, e_mk;                          //Ausmitten in Wandmitte senkrecht zur Wand
        public double eps_D_middle, eps_R_middle;                      //Randdehnungen in Wandmitte
        public bool eps_R_simple, eps_R_middle_simple;                 //Randdehnung mit E = 1000·f_k (E-Modul fehlt)
        public double V_Rdlt_NA23_Middle;                              //Querkraftwiderstand gegen Klaffen der Lagerfugen (Elementmauerwerk)

        /// <summary>
        /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
        /// </summary>
        public Resistances_Wall()
        {
            // Only the six maximum forces and the first seven public values are zeroed explicitly.
            // All other public fields start at 0 as the language default for double and false for
            // bool.
            _maxNormalForceFoot = _maxNormalForceMiddle = _maxNormalForceHead = _maxShearForceFoot = _maxShearForceMiddle = _maxShearForceHead = 0;
            excentricityFoot = phi1Foot = sigmaD = factor_c = factor_alpha = 0;
            eps_D = eps_R = 0;
        }
        /// <summary>
        /// A non-null orig passes on only its six maximum forces, and every public field of the new
        /// object stays at its default zero.
        /// </summary>
        public Resistances_Wall(Resistances_Wall orig)
        {
            if (null != orig)
            {
                _maxNormalForceFoot = orig._maxNormalForceFoot;
                _maxNormalForceMiddle = orig._maxNormalForceMiddle;
                _maxNormalForceHead = orig._maxNormalForceHead;
                _maxShearForceFoot = orig._maxShearForceFoot;
                _maxShearForceMiddle = orig._maxShearForceMiddle;
                _maxShearForceHead = orig._maxShearForceHead;
                return;
            }
            _maxNormalForceFoot = _maxNormalForceMiddle = _maxNormalForceHead = _maxShearForceFoot = _maxShearForceMiddle = _maxShearForceHead = 0;
            excentricityFoot = phi1Foot = sigmaD = factor_c = factor_alpha = 0;
            eps_D = eps_R = 0;
        }

        /// <summary>
        /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
        /// </summary>
        public double MaxNormalForceFoot { get { return _maxNormalForceFoot; } set { _maxNormalForceFoot = value; } }
        public double MaxNormalForceMiddle { get { return _maxNormalForceMiddle; } set { _maxNormalForceMiddle = value; } }
        public double MaxNormalForceHead { get { return _maxNormalForceHead; } set { _maxNormalForceHead = value; } }
        public double MaxShearForceFoot { get { return _maxShearForceFoot; } set { _maxShearForceFoot = value; } }
        public double MaxShearForceMiddle {get { return _maxShearForceMiddle; } set { _maxShearForceMiddle = value; } }
        public double MaxShearForceHead { get { return _maxShearForceHead; } set { _maxShearForceHead = value; } }
        /// <summary>
        /// Six entries: normal force, then shear, each in head-middle-foot order. They line up
        /// position by position with the first six entries of StressResultants_Wall.ValueList.
        /// </summary>
        public List<double> ValueList
        {
            get
            {
                return new List<double>
                {
                    _maxNormalForceHead,
                    _maxNormalForceMiddle,
                    _maxNormalForceFoot,
                    _maxShearForceHead,
                    _maxShearForceMiddle,
                    _maxShearForceFoot
                };
            }
        }

        // 3D evidence (DIN_EN_1998_NA_DE_basics.CalcMaxShearForces), lengths in m, stresses in kN/m²
        public double l_cal_Foot, l_cal_Middle;                        //rechnerische Wandlänge unten und in Wandmitte
        public double f_vlt1_Middle, f_vlt2_Middle, f_vk_Middle, f_vd_Middle; //Schubfestigkeit in Wandmitte
        public double f_bt_cal;                                        //rechnerische Steinzugfestigkeit
        public double sigma_d_Foot, sigma_d_Middle;                    //mittlere Druckspannung N/(l·t)
        public double sigma_Dd_Foot, sigma_Dd_Middle;                  //Druckspannung auf der überdrückten Länge N/(l_c,lin·t)
        public double V_Rdlt_NA19, V_Rdlt_NA19_Middle;                 //Querkraftwiderstand mit f_vlt1 (Reibungsversagen)
        public double V_Rdlt_NA21, V_Rdlt_NA21_Middle;                 //Querkraftwiderstand mit f_vlt2 (Steinzugversagen)
    }//ENDE class Resistances_Wall
}
