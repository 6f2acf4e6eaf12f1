/*
 * Runs a pushover-style capacity analysis of the ground storey, with floor coordinates in cm.
 * GetCurves gives each supporting wall a force–displacement curve and a damping curve, after
 * CalcMassDist has set the wall surcharges. CSM_calc then pushes the floor step by step in an
 * earthquake direction and, at each step, searches the floor rotation and perpendicular shift that
 * balance the wall forces in moment and perpendicular force. Wall forces come from the along-wall
 * displacement of each wall's midpoint, read off its curve. A wall past its limit is marked
 * Crashed, the step is retried without it and a new curve section begins. DoCalc picks the
 * directions and mass positions, and CalcKMatrix then turns every curve point into single-mass
 * values; centroids, levers, Crashed flags and curves are shared through each wall's
 * CSM_SpecificWall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using ZALRINIX.Properties;
using static ZALRINIX.Masonry_DefinitionsDIN_EN_v2;
using static ZALRINIX.BuildingDIN_EN_1998_NA_DE_base;

namespace ZALRINIX
{
    /// <summary>
    /// Holds the result of one DoCalc run at a time, because DoCalc clears massPointList before
    /// filling it again.
    /// </summary>
    public class CSM
    {
        /// <summary>
        /// Carries one progress text; CalcDirections sends one when it starts a direction and
        /// CSM_calc one for each wall failure.
        /// </summary>
        public class DebugEventArgs : EventArgs
        {
            public string message { get { return _msg; } }
            private string _msg = "";

            internal DebugEventArgs(string msg)
            {
                _msg = msg;
            }
        }

        /// <summary>
        /// Raised through Msg. A listener can use it to show progress during a long run with many
        /// directions.
        /// </summary>
        public event EventHandler<DebugEventArgs> OnMsg;
        protected void Msg(string msg)
        {
            OnMsg.Raise(this, new DebugEventArgs(msg));
        }

        /// <summary>
        /// Bracket around a sign change, filled by CalcForceMoves or CalcMomentumAngles. In both
        /// searches left holds the higher end and right the lower end. An upward search crossing
        /// between 0.03 and 0.04 gives left 0.04 and right 0.03. The refining searches start at
        /// right and scan upward in tenths of the bracket width.
        /// </summary>
        public class SwitchInfo
        {
            public double left;
            public double right;

            public SwitchInfo() { }
            public SwitchInfo(double left, double right)
            {
                this.left = left;
                this.right = right;
            }
        }

        /// <summary>
        /// One wall's state at one push step. move is the floor push in cm, wallMove the wall's
        /// along-wall displacement in mm, wallForce in kN from its capacity curve, and wallDamping
        /// from its damping curve. Crashed walls are stored with all three at 0.
        /// </summary>
        public class WallMoveInfo
        {
            public double move;
            public double wallMove;
            public double wallForce;
            public double wallDamping;
        }

        /// <summary>
        /// Used only in Abort, and only once a wall has crashed; a force sum below 1 kN in the push
        /// direction then ends the push.
        /// </summary>
        private double breakInEqForcePrecision = 1.0; // precision to break, if sum of forces in equivalent force direction is near 0
        /// <summary>
        /// Abort ends the push when fewer uncrashed walls than this remain, for example 2 of 10
        /// walls with the value 3.
        /// </summary>
        private int minWallRequired = 3;// minimal wall required
        /// <summary>
        /// Lower bound for the tolerances in isBalanced, CalcForceBalance and CalcMomentumBalance.
        /// Their 0.1 % of the reference sum is raised to this value when smaller.
        /// </summary>
        private double breakPrecision = 1.0; // Genauigkeit bei der die Berechnung abgebrochen wird
        /// <summary>
        /// Number of balancing passes allowed per push step in CSM_calc. When it is exceeded the
        /// step counts as unbalanced and the push ends.
        /// </summary>
        private int maxStep = 1000; // Maximale Anzahl der Berechnungen pro Verschiebungsschritt

        /// <summary>
        /// Bounds the perpendicular search in CalcForceMoves on each side. With searchMoveStep 0.01
        /// cm that is up to 500 trial positions per side, each with a floor transform and a force
        /// evaluation.
        /// </summary>
        private double maxMove = 5; // Maximaler Versatz in cm, wann die Suche abgebrochen wird
        private double searchMoveStep = 0.01; // Schrittweite bei der Suche nach der Kraft
        /// <summary>
        /// In radians. Bounds |rotation| in CalcMomentumAngles on both sides of the start angle.
        /// </summary>
        private double maxAngle = 1; // Maximaler Winkelversatz in rad, wann die Suche abgebrochen wird
        /// <summary>
        /// Given in degrees, unlike maxAngle. CalcMomentumAngles converts it, so 0.05° becomes
        /// about 0.000873 rad, which allows about 1146 trial angles per side before 1 rad is
        /// reached.
        /// </summary>
        private double searchAngleStep = 0.05; // Schrittweite bei der Suche nach der winkelkraft
        /// <summary>
        /// CSM_calc runs steps 1 to 1999. With DoCalc's delta of 0.02 cm the push can reach at most
        /// 39.98 cm, and less when failed steps are retried.
        /// </summary>
        private int maxMoveSteps = 2000; // maximale anzahl an verschiebeschritten

        /// <summary>
        /// Single pushes only startAngle. Rotate pushes every rotateStep degrees from 0 to 359.
        /// EigenformForceBalance pushes the directions of least and greatest flexibility found from
        /// the stiffness centre.
        /// </summary>
        public CsmCalcType calcType = CsmCalcType.Single;
        /// <summary>
        /// Degrees between directions in Rotate mode; 15 gives 24 directions, from 0 to 345.
        /// </summary>
        public int rotateStep = 1;
        public int startAngle;
        /// <summary>
        /// When set, DoCalc runs four pushes, each with the mass point moved 5 % of the floor
        /// extent toward one corner, instead of one push at the centroid.
        /// </summary>
        public bool randomExc;
        /// <summary>
        /// Passed unchanged to DbConnector.InterpolateApproxCurves whenever damping curves are
        /// built.
        /// </summary>
        public int hystereticIndex;
        public CSMResult relevantResult;
        /// <summary>
        /// Damping mode for the extended masonry walls in CalcExtendedMatWallCurves.
        /// dampModeReinforced is used for MaterialCSM_ConcreteApprox walls in GetCurves.
        /// </summary>
        public DampingMode dampMode = DampingMode.DB;
        public DampingMode dampModeReinforced = DampingMode.DB;
        /// <summary>
        /// Decides in CalcExtendedMatWallCurves whether V_SZ uses the compressed-length factor and
        /// stress of the OK section (LowerEdge) or of the MW section (WallMiddle).
        /// </summary>
        public PhiSZHeight phiSZHeight;
        /// <summary>
        /// Stop80 and Stop50 end the push once the force drops below 80 % or 50 % of the last force
        /// of the first curve section. Other values push until balancing fails.
        /// </summary>
        public CsmStopAt stopAt;

        /// <summary>
        /// DinEn_NA selects the V_SS and V_SZ formulas divided by c in CalcExtendedMatWallCurves.
        /// Any other value selects the formulas with fixed factors and the stone strength f_st.
        /// </summary>
        public MaterialNormType materialNormType = MaterialNormType.DinEn_NA;

        /// <summary>
        /// One point of the capacity curve. move is in cm and force is a magnitude in kN, both in
        /// the push direction. It also holds the rotation in degrees and the perpendicular shift
        /// that balanced the point, the remaining imbalances, and the single-mass values
        /// CalcKMatrix adds.
        /// </summary>
        public class CSMResultSet
        {
            public double move;
            public double force;

            public double rotangle;
            public double perMove;
            public double balanceMomentum;
            public double balanceForce;
            public double freq;
            /// <summary>
            /// Mode shape with one value per floor, cleared and rebuilt by CalcKMatrix.
            /// </summary>
            public List<double> phiList = new List<double>();
            /// <summary>
            /// Indices of walls that failed right after this point; CSM_calc fills it only on the
            /// last point of a section.
            /// </summary>
            public List<int> failList = new List<int>();

            public double Sd;
            public double Sa;
            public double gamma1;
            public double m1eff;
            public double m1ems;

            public CSMResultSet()
            { }

            /// <summary>
            /// Copies both lists element by element, so changing the copy's lists leaves those of
            /// orig untouched.
            /// </summary>
            public CSMResultSet(CSMResultSet orig)
            {
                this.move = orig.move;
                this.force = orig.force;

                this.rotangle = orig.rotangle;
                this.perMove = orig.perMove;
                this.balanceMomentum = orig.balanceMomentum;
                this.balanceForce = orig.balanceForce;
                this.freq = orig.freq;
                foreach (double d2 in orig.phiList) { this.phiList.Add(d2); }

                this.Sd = orig.Sd;
                this.Sa = orig.Sa;
                this.gamma1 = orig.gamma1;
                this.m1eff = orig.m1eff;
                this.m1ems = orig.m1ems;
                    
                foreach (int i in orig.failList) { failList.Add(i); }
            }
        }
        /// <summary>
        /// Results for one push direction and one mass position.
        /// </summary>
        public class CSMResult
        {
            public double angle;
            public PointD centroidOrig;
            public PointD centroid;
            public string desc = "";
            public double d_EG;
            public double period;
            public double maxBuildDisp;
            /// <summary>
            /// Capacity curve split into sections, with a new section after every wall failure.
            /// DoCalc reads maxBuildDisp from the last point of the last section.
            /// </summary>
            public List<List<CSMResultSet>> moveSectionList = new List<List<CSMResultSet>>();
            /// <summary>
            /// Indexed [wall][step]. CalcDirections seeds each wall with a zero entry, and
            /// CalcWallMove then adds one entry per accepted push step.
            /// </summary>
            public List<List<WallMoveInfo>> wallMoveList = new List<List<WallMoveInfo>>();
            public List<DevExpress.XtraCharts.SeriesPoint> transSpec = new List<DevExpress.XtraCharts.SeriesPoint>();
            public List<DevExpress.XtraCharts.SeriesPoint> dampSpec = new List<DevExpress.XtraCharts.SeriesPoint>();
            public List<DevExpress.XtraCharts.SeriesPoint> buildingDamp = new List<DevExpress.XtraCharts.SeriesPoint>();
            public List<DevExpress.XtraCharts.SeriesPoint> saDamp = new List<DevExpress.XtraCharts.SeriesPoint>();
            public List<DevExpress.XtraCharts.SeriesPoint> saDamp_ = new List<DevExpress.XtraCharts.SeriesPoint>();
            public PointD perfPoint = new PointD(-1, -1);
            public List<DevExpress.XtraCharts.SeriesPoint> performancePoints = new List<DevExpress.XtraCharts.SeriesPoint>();
            public double dy;
            public double dmax;
            public double dmax80;
            public double fmax;
            public double sa;
            public List<DevExpress.XtraCharts.SeriesPoint> m1_n2 = new List<DevExpress.XtraCharts.SeriesPoint>();
            public double period_n2;
            public double mu_n2;
            public double mu_n2_Michel;
            public List<DevExpress.XtraCharts.SeriesPoint> gamma_n2 = new List<DevExpress.XtraCharts.SeriesPoint>();
            public double dt_EG_n2;
            public double dt_stern_michel;
            public double dt_cor_FD;
            public double dt_cor_IM;
            public double dt_cor_SD;
            public double dt_EG_FD;
            public double dt_EG_IM;
            public double dt_EG_SD;
            public double dt_EG_Michel;
            public double mu_cor_FD;
            public double mu_cor_IM;
            public double mu_cor_SD;
            public double m1stern;
            public double tstern;
            public double gamma1;
            public double det_stern;
            public List<DevExpress.XtraCharts.SeriesPoint> sasd_n2 = new List<DevExpress.XtraCharts.SeriesPoint>();
            public List<DevExpress.XtraCharts.SeriesPoint> inelasticSpec_n2 = new List<DevExpress.XtraCharts.SeriesPoint>();
            public double Tc_;
            public double Se;
            public double qu;
            public double Se_Tc;
            public double Se_Tc_trans;
            public PointD perfPoint_n2 = new PointD(-1, -1);

            public double sa_n2;
            public double sdy_n2;
            public double sdmax_n2;
        }

        /// <summary>
        /// When true, CalcKMatrix scales every mode shape so the top floor's value becomes 1,
        /// unless that value is 0.
        /// </summary>
        public bool normRoof = false;

        /// <summary>
        /// Row of performance-point values for display. The string properties print "-" while their
        /// coordinate still holds the initial -1.
        /// </summary>
        public class PPInfo
        {
            public string refPoint = "";
            public double refPoint_x;
            public double refPoint_y;
            public double angle;
            public double pp_x = -1;
            public double pp_y = -1;
            public double pp_x_n2 = -1;
            public double pp_y_n2 = -1;
            public double d_eg_n2;
            public double d_eg;
            public CSMResult result;
            public int index1 = -1;
            public int index2 = -1;
            public string RefPoint
            {
                get {
                    return refPoint;
                    }
            }
            public double RefPoint_x
            {
                get
                {
                    return refPoint_x;
                }
            }
            public double RefPoint_y
            {
                get
                {
                    return refPoint_y;
                }
            }
            public double Angle
            {
                get
                {
                    return angle;
                }
            }
            /// <summary>
            /// Formats with f4 in the current culture, so 0.0123 prints as 0.0123 or 0,0123
            /// depending on the decimal separator.
            /// </summary>
            public string Pp_x
            {
                get
                {
                    if (pp_x == -1) { return "-"; }
                    return pp_x.ToString("f4");
                }
            }
            public string Pp_y
            {
                get
                {
                    if (pp_y == -1) { return "-"; }
                    return pp_y.ToString("f4");
                }
            }
            public string Pp_x_n2
            {
                get
                {
                    if (pp_x_n2 == -1) { return "-"; }
                    return pp_x_n2.ToString("f4");
                }
            }
            public string Pp_y_n2
            {
                get
                {
                    if (pp_y_n2 == -1) { return "-"; }
                    return pp_y_n2.ToString("f4");
                }
            }
            /// <summary>
            /// Tests pp_x_n2, not d_eg_n2. The value therefore appears only once the x coordinate
            /// of the N2 point is set; d_EG below works the same way with pp_x.
            /// </summary>
            public string d_EG_n2
            {
                get
                {
                    if (pp_x_n2 == -1) { return "-"; }
                    return d_eg_n2.ToString("f6");
                }
            }
            public string d_EG
            {
                get
                {
                    if (pp_x == -1) { return "-"; }
                    return d_eg.ToString("f6");
                }
            }
        }
        public double MaxStiffness
        {
            get
            {
                return maxStiffness;
            }
        }
        private double maxStiffness = double.MinValue;

        public List<PPInfo> perfPoint = new List<PPInfo>();
        public int ppindex = -1;

        /// <summary>
        /// One list per mass position (one position, or four with randomExc). Each list holds one
        /// CSMResult per direction, in the order of the angles list.
        /// </summary>
        public List<List<CSMResult>> massPointList = new List<List<CSMResult>>();

        /// <summary>
        /// Works on a Floor built from b.floors[0] and fills massPointList, which is cleared first.
        /// An exception anywhere ends the run and leaves massPointList with whatever was added up
        /// to that point.
        /// </summary>
        public void DoCalc(Building b)
        {
            try
            {
                massPointList.Clear();
                Floor f = new Floor(b.floors[0]);
                // Push step in cm; each step moves the floor 0.02 cm further in the earthquake
                // direction.
                double delta = 0.02;
                double degToRad = Math.PI / 180;
                // Wall centroids must exist before levers and wall movements are computed from
                // them.
                CalcWallCentroids(f);
                PointF floorCentroid = f.Centroid();
                PointD centroid = new PointD(floorCentroid.X, floorCentroid.Y);

                // Directions in degrees. CalcDirections converts them to radians for CSM_calc.
                List<double> angles = new List<double>();
                if (calcType == CsmCalcType.Single)
                {
                    angles.Add(startAngle);
                }
                else if (calcType == CsmCalcType.Rotate)
                {
                    // With rotateStep 10 this gives 0, 10, …, 350, that is 36 directions; 360 is
                    // left out because it equals 0.
                    for (int angle = 0; angle <= 359; angle += rotateStep)
                    {
                        angles.Add(angle);
                    }
                }
                else if (calcType == CsmCalcType.EigenformForceBalance)
                {
                    // Steifigkeitsmittelpunkt und Torsionssteifigkeit
                    double sumKx = 0;
                    double sumKy = 0;
                    double centerX = 0;
                    double centerY = 0;
                    double torsion = 0;

                    // Stiffness centre: each supporting wall's secant stiffness Vmax/d1 is split
                    // by sin² and cos² of its direction. centerX and centerY are the weighted
                    // means of the wall midpoints in m.
                    foreach (Wall w in f.walls)
                    {
                        if (!w.IsSupporting) { continue; }
                        CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                        double wallAngle = w.NormalAngle - Math.PI / 2;
                        // d1 is in mm and is converted to m, so Vmax 120 kN at d1 2 mm gives 60000
                        // kN/m.
                        double stiffness = wVals.Vmax / (wVals.d1 / 1000);
                        // Coordinates are in cm; dividing by 100 gives the midpoint in m.
                        double midX = (w.X1s + (w.X2s - w.X1s) / 2) / 100;
                        double midY = (w.Y1s + (w.Y2s - w.Y1s) / 2) / 100;
                        // A wall at direction 0 adds only to ky, a wall at 90° only to kx, and a
                        // wall at 45° half its stiffness to each.
                        double kx = stiffness * Math.Pow(Math.Sin(wallAngle), 2);
                        double ky = stiffness * Math.Pow(Math.Cos(wallAngle), 2);
                        sumKx += kx;
                        sumKy += ky;
                        centerX += kx * midX;
                        centerY += ky * midY;
                    }
                    // If no supporting wall adds to a sum, the division is 0/0 and the centre
                    // becomes NaN.
                    centerX /= sumKx;
                    centerY /= sumKy;

                    // Torsional stiffness about the stiffness centre: each wall's kx and ky times
                    // the squared distance of its midpoint from the centre in m.
                    foreach (Wall w in f.walls)
                    {
                        if (!w.IsSupporting) { continue; }
                        CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                        double wallAngle = w.NormalAngle - Math.PI / 2;
                        double stiffness = wVals.Vmax / (wVals.d1 / 1000);
                        double midX = (w.X1s + (w.X2s - w.X1s) / 2) / 100;
                        double midY = (w.Y1s + (w.Y2s - w.Y1s) / 2) / 100;
                        double kx = stiffness * Math.Pow(Math.Sin(wallAngle), 2);
                        double ky = stiffness * Math.Pow(Math.Cos(wallAngle), 2);
                        torsion += Math.Pow(centerX - midX, 2) * kx + Math.Pow(centerY - midY, 2) * ky;
                    }

                    // Richtungen mit minimaler und maximaler Nachgiebigkeit
                    double angleMinFlex = double.MaxValue;
                    double angleMaxFlex = double.MinValue;
                    double maxFlex = double.MinValue;
                    double minFlex = double.MaxValue;
                    // Scans 361 directions from -90° to 90° in 0.5° steps. -90° and 90° describe
                    // the same line and are both tested.
                    for (double angle = -90; angle <= 90; angle += 0.5)
                    {
                        double rad = angle / 180 * Math.PI;
                        // Signed perpendicular distance in m from the mass centroid to the line
                        // through the stiffness centre at this angle. It is the eccentricity of a
                        // load acting in that direction.
                        double ecc = (centroid.Y / 100 - (centerY - centerX * Math.Tan(rad)) - centroid.X / 100 * Math.Tan(rad)) / Math.Sqrt(1 + Math.Pow(Math.Tan(rad), 2));
                        double stiffSum = 0;
                        foreach (Wall w in f.walls)
                        {
                            if (!w.IsSupporting) { continue; }
                            CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                            double wallAngle = w.NormalAngle - Math.PI / 2;
                            double stiffness = wVals.Vmax / (wVals.d1 / 1000);
                            // Each wall's stiffness projected onto the scan direction by cos² of
                            // the angle between them.
                            stiffSum += stiffness * Math.Pow(Math.Cos(wallAngle - angle * degToRad), 2);
                        }

                        // Translational part plus torsional part. For example, stiffSum 200000
                        // kN/m, ecc 1 m and torsion 4e6 kNm give 5e-6 + 2.5e-7.
                        double flex = 1 / stiffSum + Math.Pow(ecc, 2) / torsion;
                        // Strict comparisons keep the first angle scanned when several angles tie.
                        if (flex < minFlex)
                        {
                            minFlex = flex;
                            angleMinFlex = angle;
                        }
                        if (flex > maxFlex)
                        {
                            maxFlex = flex;
                            angleMaxFlex = angle;
                        }
                    }

                    // The stiffest direction is pushed first, then the most flexible one.
                    angles.Add(angleMinFlex);
                    angles.Add(angleMaxFlex);
                }

                if (angles.Count > 0)
                {
                    if (!randomExc)
                    {
                        // Mass at the centroid, so the original and the shifted centroid are the
                        // same point.
                        massPointList.Add(CalcDirections(b, f, centroid, centroid, "Schwerpunkt", delta, angles));
                    }
                    else
                    {
                        // 5 % of the floor's extent on each axis; a floor 1200 cm wide moves the
                        // mass 60 cm sideways.
                        double excX = (f.maxX - f.minX) * 0.05;
                        double excY = (f.maxY - f.minY) * 0.05;

                        // Each run uses the shifted point for levers and pushing, and keeps the
                        // unshifted centroid as centroidOrig.
                        massPointList.Add(CalcDirections(b, f, centroid, new PointD(centroid.X - excX, centroid.Y + excY), "SP l.o.", delta, angles));
                        massPointList.Add(CalcDirections(b, f, centroid, new PointD(centroid.X + excX, centroid.Y + excY), "SP r.o.", delta, angles));
                        massPointList.Add(CalcDirections(b, f, centroid, new PointD(centroid.X - excX, centroid.Y - excY), "SP l.u.", delta, angles));
                        massPointList.Add(CalcDirections(b, f, centroid, new PointD(centroid.X + excX, centroid.Y - excY), "SP r.u.", delta, angles));
                    }
                }

                // Mode shapes and single-mass values need the finished curves, so this runs after
                // all pushes.
                CalcKMatrix(b, massPointList);

                // maxBuildDisp is the move of the last stored point, the position where the push
                // ended.
                foreach (List<CSMResult> results in massPointList)
                {
                    foreach (CSMResult res in results)
                    {
                        List<CSMResultSet> lastSection = res.moveSectionList[res.moveSectionList.Count - 1];
                        res.maxBuildDisp = lastSection[lastSection.Count - 1].move;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs one push per angle for one mass position and returns the results in angle order.
        /// </summary>
        private List<CSMResult> CalcDirections(Building b, Floor f, PointD centroidOrig, PointD centroid, string desc, double delta, List<double> angles)
        {
            List<CSMResult> results = new List<CSMResult>();

            foreach (double angle in angles)
            {
                CSMResult res = new CSMResult();
                // One list per wall, each seeded with a zero WallMoveInfo. Wall index i matches
                // f.walls, and the first entry matches the zero start point of the curve.
                foreach (Wall w in f.walls)
                {
                    res.wallMoveList.Add(new List<WallMoveInfo>());
                }
                for (int i = 0; i < f.walls.Count; i++)
                {
                    res.wallMoveList[i].Add(new WallMoveInfo());
                }

                res.angle = angle;
                Msg("Untersuche Erdbebenrichtung " + res.angle.ToString() + "°");
                res.centroidOrig = centroidOrig;
                res.centroid = centroid;
                res.desc = desc;

                // The angle is converted to radians here; CSM_calc and every method below it work
                // in radians.
                CSM_calc(b, f, centroid, delta, Math.PI / 180 * angle, ref res);
                results.Add(res);
            }

            return results;
        }

        /// <summary>
        /// Evaluates one given floor position instead of searching for balance. The floor is pushed
        /// delta/10 along alphaerd, shifted delta2/10 perpendicular to it and turned alpha degrees
        /// about the shifted rotation point. Per-wall and total values go into textResult, and one
        /// WallMoveInfo per wall goes into result.
        /// </summary>
        public void DoTestCalc(Building b, double delta, double delta2, double alpha, double alphaerd, double rotx, double roty, ref CSMResult result, ref string textResult)
        {
            try
            {
                textResult = "";
                massPointList.Clear();
                Floor f = new Floor(b.floors[0]);
                double degToRad = Math.PI / 180;
                CalcWallCentroids(f);
                PointD rotPoint = new PointD(rotx, roty);
                // Levers are measured from the given rotation point, not from the centroid.
                CalcLeverLength(f, rotPoint, alphaerd * degToRad);

                foreach (Wall w in f.walls)
                {
                    result.wallMoveList.Add(new List<WallMoveInfo>());
                }

                // The rotation point moves with the push, so the rotation is applied about its
                // shifted position.
                Vector2D vInEq = new Vector2D(rotPoint, new PointD(rotPoint.X + delta / 10, rotPoint.Y));
                vInEq = vInEq.rotate(alphaerd * degToRad);
                Vector2D vPerEq = new Vector2D(rotPoint, new PointD(rotPoint.X + delta2 / 10, rotPoint.Y));
                vPerEq = vPerEq.rotate(alphaerd * degToRad + Math.PI / 2);
                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, alpha * degToRad, new PointD(rotx + vInEq.v1, roty + vInEq.v2), vPerEq.v1, vPerEq.v2);
                CalcWallCentroids(newF);

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;

                for (int i = 0; i < f.walls.Count; i++)
                {
                    textResult += string.Format("Wand {0}\r\n", i + 1);
                    CSM_SpecificWall oldVals = f.walls[i].CalcVals as CSM_SpecificWall;
                    CSM_SpecificWall newVals = newF.walls[i].CalcVals as CSM_SpecificWall;
                    textResult += string.Format("Wandmittelpunkt {0:f8}/{1:f8} [cm]\r\n", oldVals.CentroidX, oldVals.CentroidY);
                    textResult += string.Format("Wandmittelpunkt Neu {0:f8}/{1:f8} [cm]\r\n", newVals.CentroidX, newVals.CentroidY);

                    double inWall = 0;
                    double perWall = 0;
                    double inEqSign = 1;
                    double perEqSign = 1;
                    double wallMoveAngle = 0;
                    CalcWallMovementTest(f, newF, newF.walls[i], alphaerd * degToRad, ref inWall, ref perWall, ref inEqSign, ref perEqSign, ref wallMoveAngle);
                    textResult += string.Format("Verschiebung: {0:f8} [cm]\r\n", inWall * inEqSign);
                    // cm to mm, the unit that CalcWallForce expects.
                    inWall *= 10;

                    double force = 0;
                    double damping = 0;
                    bool fail = false;
                    CalcWallForce(newF.walls[i], inWall, ref force, ref damping, ref fail);
                    textResult += string.Format("Kraft: {0:f8} [kN]\r\n", force * inEqSign);

                    Wall w = f.walls[i];
                    // A wall running along the push direction adds its full force here; a wall at
                    // 90° adds only to perEqSum.
                    double forceIn = force * Math.Cos(w.NormalAngle - Math.PI / 2 - alphaerd * degToRad) * inEqSign;
                    inEqSum += forceIn;
                    double forcePer = force * Math.Sin(w.NormalAngle - Math.PI / 2 - alphaerd * degToRad) * inEqSign;
                    perEqSum += forcePer;

                    double wallAngle = w.NormalAngle - Math.PI / 2;
                    // Same signed lever as CalcLeverLength, but measured from rotPoint and
                    // converted from cm to m.
                    double lever = (rotPoint.Y - (oldVals.CentroidY - oldVals.CentroidX * Math.Tan(wallAngle)) - rotPoint.X * Math.Tan(wallAngle)) / Math.Sqrt(1 + Math.Pow(Math.Tan(wallAngle), 2));
                    lever /= 100;

                    textResult += string.Format("Wandwinkel {0:f6}°\r\n", wallAngle * 180 / Math.PI);
                    textResult += string.Format("Winkel zwischen Wand alt und neu {0:f6}°\r\n", wallMoveAngle * 180 / Math.PI);
                    textResult += string.Format("Hebelarm {0:f8} [m]\r\n", lever);
                    textResult += string.Format("Kraft {0:f8} senk. {1:f8} [kN]\r\n", forceIn, forcePer);
                    textResult += string.Format("Moment {0:f8} [kNm]\r\n", force * lever * inEqSign);
                    momentumSum += force * lever * inEqSign;

                    WallMoveInfo info = new WallMoveInfo();
                    info.move = delta;
                    // Crashed walls report zero movement and keep force and damping at 0.
                    if (oldVals.Crashed)
                    {
                        info.wallMove = 0;
                    }
                    else
                    {
                        info.wallMove = inWall;
                        info.wallForce = force;
                        info.wallDamping = damping;
                    }
                    result.wallMoveList[i].Add(info);

                    textResult += "\r\n";
                }

                textResult += string.Format("Summe Kraft {0:f8} senk. {1:f8} [kN]\r\n", inEqSum, perEqSum);
                textResult += string.Format("Summe Moment {0:f8} [kNm]\r\n", momentumSum);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Pushes the floor along eqAngle (rad) in steps of delta cm. At each step it translates
        /// the floor, then alternately solves the rotation for moment balance and the perpendicular
        /// shift for force balance until isBalanced accepts. A balanced step with failing walls
        /// marks them Crashed and retries the previous position. An unbalanced step closes the
        /// curve. Results go into result.moveSectionList and result.wallMoveList.
        /// </summary>
        private void CSM_calc(Building b, Floor f, PointD centroid, double delta, double eqAngle, ref CSMResult result)
        {
            try
            {
                // Crashed flags left by an earlier direction would exclude walls, so every flag is
                // cleared before each push.
                for (int i = 0; i < f.walls.Count; i++)
                {
                    (f.walls[i].CalcVals as CSM_SpecificWall).Crashed = false;
                }

                // Levers about this push's centroid; CalcFloorForces uses them for the moment sum.
                CalcLeverLength(f, centroid, eqAngle);

                List<CSMResultSet> section = new List<CSMResultSet>();
                // Every curve starts at zero move and zero force.
                CSMResultSet startSet = new CSMResultSet();
                startSet.force = 0;
                startSet.move = 0;
                startSet.rotangle = 0;
                startSet.perMove = 0;
                section.Add(startSet);

                double move = 0;
                // move keeps counting across sections; after a failure it is set back so that the
                // failed position is retried.
                for (int step = 1; step < maxMoveSteps; step++)
                {
                    move += delta;

                    // Verschiebung in Erdbebenrichtung
                    Vector2D vInEq = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                    vInEq = vInEq.rotate(eqAngle);
                    // Pure translation first, with no rotation and no perpendicular shift.
                    Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, 0, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), 0, 0);
                    CalcWallCentroids(newF);

                    // Balancing starts from zero rotation and zero shift at every step, not from
                    // the previous step's solution.
                    double rotAngle = 0;
                    double perMove = 0;
                    double inEqSum = 0;
                    double perEqSum = 0;
                    double momentumSum = 0;
                    double balanceMomentum = 0;
                    double balanceForce = 0;
                    bool wallFail = false;
                    List<int> failList = new List<int>();

                    // Sums at pure translation. momentumSum and perEqSum only set the tolerances
                    // of the searches below; the searches compute their own sums.
                    CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);

                    int iteration = 0;
                    bool balanced = false;
                    bool searching = true;
                    // Each pass solves the rotation for moment balance at the current shift, then
                    // the shift for force balance at the new rotation, then checks both. Passes
                    // end when isBalanced accepts, when a search fails, or when maxStep is
                    // exceeded.
                    while (searching)
                    {
                        // Checked first: too few walls left, or walls have crashed and the force
                        // in the push direction is almost gone.
                        if (Abort(f, centroid, eqAngle, move, rotAngle, perMove))
                        {
                            balanced = false;
                            break;
                        }

                        // Indices of crashed walls, rebuilt each pass and handed to TransRotTrans
                        // in the searches.
                        List<int> wallSkip = WallSkip(f);

                        if (!CalcMomentumBalance(f, vInEq, centroid, wallSkip, eqAngle, perMove, momentumSum, ref rotAngle))
                        {
                            balanced = false;
                            break;
                        }

                        if (!CalcForceBalance(f, vInEq, centroid, wallSkip, eqAngle, perEqSum, rotAngle, ref perMove))
                        {
                            balanced = false;
                            break;
                        }

                        // Also sets failList and inEqSum at the balanced position. Those values,
                        // not the ones from pure translation, decide the steps below.
                        if (isBalanced(f, vInEq, centroid, wallSkip, eqAngle, perMove, momentumSum, perEqSum, rotAngle, ref failList, ref inEqSum, ref balanceMomentum, ref balanceForce))
                        {
                            searching = false;
                            balanced = true;
                        }

                        iteration++;
                        if (iteration > maxStep)
                        {
                            balanced = false;
                            break;
                        }
                    }

                    // An unbalanced step ends the push. The open section is saved unless it is
                    // empty, as it is right after a failure before any point has been added.
                    if (!balanced)
                    {
                        if (section.Count <= 0) { break; }

                        result.moveSectionList.Add(new List<CSMResultSet>(section));
                        break;
                    }

                    // move -= 2·delta together with the loop's += delta retries the previous
                    // position. A failure at 1.24 cm continues at 1.22 cm with the failed walls
                    // excluded.
                    if (failList.Count > 0)
                    {
                        Msg("  Verschiebung " + move.ToString("f2") + "cm - Wandversagen");
                        move -= delta * 2;

                        if (section.Count > 0)
                        {
                            // The failing walls are recorded on the last accepted point, where the
                            // section ends.
                            section[section.Count - 1].failList.AddRange(failList);
                        }
                        result.moveSectionList.Add(new List<CSMResultSet>(section));

                        section = new List<CSMResultSet>();
                        // Marked on f's walls, so WallsLeft and WallSkip count them as crashed
                        // from now on.
                        foreach (int index in failList)
                        {
                            (f.walls[index].CalcVals as CSM_SpecificWall).Crashed = true;
                        }
                        continue;
                    }

                    CSMResultSet resSet = new CSMResultSet();
                    // Stored as a magnitude, so the curve is positive whatever the sign of the
                    // sum.
                    resSet.force = Math.Abs(inEqSum);
                    resSet.move = move;
                    // Converted to degrees for the result; the searches work in radians.
                    resSet.rotangle = rotAngle * 180 / Math.PI;
                    resSet.perMove = perMove;
                    resSet.balanceMomentum = balanceMomentum;
                    resSet.balanceForce = balanceForce;
                    section.Add(resSet);

                    // Records every wall's state at the balanced position of this step.
                    CalcWallMove(b, move, rotAngle, perMove, f, centroid, eqAngle, ref result);

                    // The stop rules apply only after the first failure, once the first section's
                    // last force is known. With Stop80 and 150 kN there, the push ends below 120
                    // kN and the current section is saved.
                    if (result.moveSectionList.Count > 0)
                    {
                        double firstForce = result.moveSectionList[0][result.moveSectionList[0].Count - 1].force;

                        if (stopAt == CsmStopAt.Stop50 || stopAt == CsmStopAt.Stop80)
                        {
                            bool stop = false;
                            if (stopAt == CsmStopAt.Stop80 && resSet.force < firstForce * 0.8) { stop = true; }
                            if (stopAt == CsmStopAt.Stop50 && resSet.force < firstForce * 0.5) { stop = true; }

                            if (stop)
                            {
                                result.moveSectionList.Add(new List<CSMResultSet>(section));
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same as the Floor overload, applied to the ground floor of b.
        /// </summary>
        public void CalcWallCentroids(Building b)
        {
            foreach (Wall w in b.floors[0].walls)
            {
                w.calcLine();
                (w.CalcVals as CSM_SpecificWall).CentroidX = w.X1s + (w.X2s - w.X1s) / 2;
                (w.CalcVals as CSM_SpecificWall).CentroidY = w.Y1s + (w.Y2s - w.Y1s) / 2;
            }
        }

        /// <summary>
        /// Sets each wall's midpoint in cm from the end points that calcLine refreshes. It must run
        /// on every transformed floor before that floor's wall movements are measured.
        /// </summary>
        public void CalcWallCentroids(Floor f)
        {
            foreach (Wall w in f.walls)
            {
                w.calcLine();
                (w.CalcVals as CSM_SpecificWall).CentroidX = w.X1s + (w.X2s - w.X1s) / 2;
                (w.CalcVals as CSM_SpecificWall).CentroidY = w.Y1s + (w.Y2s - w.Y1s) / 2;
            }
        }

        /// <summary>
        /// Force in kN and damping for a wall displaced d mm along itself. A d beyond the wall's
        /// limit returns the values at the limit and sets fail. Materials not listed leave force,
        /// damping and fail as passed in, and an exception sets fail.
        /// </summary>
        private void CalcWallForce(Wall w, double d, ref double force, ref double damping, ref bool fail)
        {
            try
            {
                CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                Interpolator ip = new Interpolator();

                if (w.Material is MaterialCSM_SE)
                {
                    // The curve's x values are compared with d in mm directly; the limit is the
                    // last curve point.
                    double dMax = wVals.CapCurve.Points[wVals.CapCurve.Points.Count - 1].X;
                    if (d <= dMax)
                    {
                        force = ip.interpolatePoint(wVals.CapCurve, d);
                        damping = ip.interpolatePoint(wVals.DmpCurve, d);
                        fail = false;
                    }
                    else
                    {
                        force = ip.interpolatePoint(wVals.CapCurve, dMax);
                        damping = ip.interpolatePoint(wVals.DmpCurve, dMax);
                        fail = true;
                    }
                }
                else if (w.Material is MaterialCSM_ConcreteApprox || w.Material is MaterialCSM_Approx)
                {
                    // Bilinear curve with capacity Vf for these two types, and with Vmax for the
                    // next group.
                    CalcBilinearWallForce(wVals, ip, wVals.Vf, d, ref force, ref damping, ref fail);
                }
                else if (w.Material is MaterialDIN_EN_1996_NA_DE_Approx_NEW || w.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW || w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW || w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA || w.Material is MaterialCommonMasonryDIN_EN_CSM)
                {
                    CalcBilinearWallForce(wVals, ip, wVals.Vmax, d, ref force, ref damping, ref fail);
                }
                else if (w.Material is MaterialCommonMasonryDIN_EN_CSM_ext || w.Material is MaterialLicencedMasonryDIN_EN_CSM || w.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                {
                    // These curves have x in cm, from CalcExtendedMatWallCurves, so d is divided
                    // by 10 while the limit d2 stays in mm. d 4.5 mm with d2 6 mm reads the curve
                    // at 0.45 cm.
                    if (d <= wVals.d2)
                    {
                        force = ip.interpolatePoint(wVals.CapCurve, d / 10);
                        damping = ip.interpolatePoint(wVals.DmpCurve, d / 10);
                        fail = false;
                    }
                    else
                    {
                        force = ip.interpolatePoint(wVals.CapCurve, wVals.d2 / 10);
                        damping = ip.interpolatePoint(wVals.DmpCurve, wVals.d2 / 10);
                        fail = true;
                    }
                }
            }
            catch (Exception ex)
            {
                fail = true;
            }
        }

        /// <summary>
        /// Builds the points (0,0), (d1,vMax), (d2,vMax) in mm and reads the force from them;
        /// damping comes from DmpCurve at d/10. A d beyond d2, such as 9 mm with d2 8 mm, returns
        /// the values at d2 and sets fail.
        /// </summary>
        private void CalcBilinearWallForce(CSM_SpecificWall wVals, Interpolator ip, double vMax, double d, ref double force, ref double damping, ref bool fail)
        {
            Curve curve = new Curve();
            curve.Points = new List<PointD>();
            curve.Points.Add(new PointD(0, 0));
            curve.Points.Add(new PointD(wVals.d1, vMax));
            curve.Points.Add(new PointD(wVals.d2, vMax));

            if (d <= wVals.d2)
            {
                force = ip.interpolatePoint(curve, d);
                damping = ip.interpolatePoint(wVals.DmpCurve, d / 10);
                fail = false;
            }
            else
            {
                force = ip.interpolatePoint(curve, wVals.d2);
                damping = ip.interpolatePoint(wVals.DmpCurve, wVals.d2 / 10);
                fail = true;
            }
        }

        /// <summary>
        /// Rebuilds the floor at push d cm, rotation rotAngle rad and perpendicular shift perMove
        /// cm, and adds one WallMoveInfo per wall. The fail flag from CalcWallForce is not stored
        /// here.
        /// </summary>
        private void CalcWallMove(Building b, double d, double rotAngle, double perMove, Floor f, PointD centroid, double eqAngle, ref CSMResult result)
        {
            try
            {
                Vector2D vInEq = new Vector2D(centroid, new PointD(centroid.X + d, centroid.Y));
                vInEq = vInEq.rotate(eqAngle);
                Vector2D vPerEq = new Vector2D(centroid, new PointD(centroid.X + perMove, centroid.Y));
                vPerEq = vPerEq.rotate(eqAngle + Math.PI / 2);
                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), vPerEq.v1, vPerEq.v2);
                CalcWallCentroids(newF);

                for (int i = 0; i < f.walls.Count; i++)
                {
                    CSM_SpecificWall wVals = f.walls[i].CalcVals as CSM_SpecificWall;

                    double inWall = 0;
                    double inWallSign = 1;
                    CalcWallMovement(f, newF, newF.walls[i], ref inWall, ref inWallSign);
                    // cm to mm for CalcWallForce.
                    inWall *= 10;

                    double force = 0;
                    double damping = 0;
                    bool fail = false;
                    CalcWallForce(newF.walls[i], inWall, ref force, ref damping, ref fail);

                    WallMoveInfo info = new WallMoveInfo();
                    info.move = d;
                    if (wVals.Crashed)
                    {
                        info.wallMove = 0;
                    }
                    else
                    {
                        info.wallMove = inWall;
                        info.wallForce = force;
                        info.wallDamping = damping;
                    }
                    result.wallMoveList[i].Add(info);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sums the forces of the displaced floor f against the undisplaced oldFloor: along
        /// eqAngle, perpendicular to it, and as a moment about the centroid through each wall's
        /// lever. Walls are matched by index and crashed walls are skipped. failList is replaced,
        /// not appended to.
        /// </summary>
        private void CalcFloorForces(Floor oldFloor, Floor f, double eqAngle, ref double inEqSum, ref double perEqSum, ref double momentumSum, ref List<int> failList, ref bool wallFail)
        {
            try
            {
                inEqSum = 0;
                perEqSum = 0;
                momentumSum = 0;
                failList = new List<int>();
                wallFail = false;

                for (int i = 0; i < f.walls.Count; i++)
                {
                    Wall w = f.walls[i];
                    Wall oldWall = oldFloor.walls[i];

                    if ((w.CalcVals as CSM_SpecificWall).Crashed) { continue; }

                    double force = 0;
                    double damping = 0;
                    bool fail = false;
                    double inWall = 0;
                    double inWallSign = 1;
                    CalcWallMovement(oldFloor, f, w, ref inWall, ref inWallSign);
                    inWall *= 10;
                    CalcWallForce(w, inWall, ref force, ref damping, ref fail);

                    if (fail)
                    {
                        failList.Add(i);
                        wallFail = true;
                    }

                    // A wall at 30° to the push carrying 100 kN adds 86.6 kN here and 50 kN to
                    // perEqSum, both with the sign of its movement.
                    inEqSum += force * Math.Cos(oldWall.NormalAngle - Math.PI / 2 - eqAngle) * inWallSign;
                    perEqSum += force * Math.Sin(oldWall.NormalAngle - Math.PI / 2 - eqAngle) * inWallSign;
                    // lever is in cm from CalcLeverLength; dividing by 100 gives m, so the moment
                    // is in kNm.
                    momentumSum += force * (oldWall.CalcVals as CSM_SpecificWall).lever / 100 * inWallSign;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Signed perpendicular distance in cm from centroid to the line through each wall's
        /// midpoint along the wall. A wall at angle 0 with midpoint y 200 cm and centroid y 500 cm
        /// gets lever 300. Wall centroids must be set first.
        /// </summary>
        private void CalcLeverLength(Floor f, PointD centroid, double eqAngle)
        {
            try
            {
                foreach (Wall w in f.walls)
                {
                    CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                    double wallAngle = w.NormalAngle - Math.PI / 2;
                    wVals.lever = (centroid.Y - (wVals.CentroidY - wVals.CentroidX * Math.Tan(wallAngle)) - centroid.X * Math.Tan(wallAngle)) / Math.Sqrt(1 + Math.Pow(Math.Tan(wallAngle), 2));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Distance from p1 to the infinite line through g1 and g2, with the foot of the
        /// perpendicular in cutPoint. Horizontal and vertical lines are handled first so that m and
        /// -1/m stay finite. g1 (0,0), g2 (2,2) and p1 (0,2) give m 1, foot (1,1) and distance √2 ≈
        /// 1.414.
        /// </summary>
        private double distance(PointD g1, PointD g2, PointD p1, ref PointD cutPoint)
        {
            if (g1.X == p1.X && g1.Y == p1.Y)
            {
                cutPoint = p1;
                return 0;
            }
            if (g2.X == p1.X && g2.Y == p1.Y)
            {
                cutPoint = p1;
                return 0;
            }
            if (g1.Y == g2.Y)
            {
                cutPoint = new PointD(p1.X, g1.Y);
                return Math.Abs(p1.Y - g1.Y);
            }
            if (g1.X == g2.X)
            {
                cutPoint = new PointD(g1.X, p1.Y);
                return Math.Abs(g1.X - p1.X);
            }

            double m = (g2.Y - g1.Y) / (g2.X - g1.X);
            double n = g1.Y - m * g1.X;
            double mPer = -1 / m;
            double nPer = p1.Y - mPer * p1.X;

            PointD cut = new PointD();
            cut.X = (nPer - n) / (m - mPer);
            cut.Y = cut.X * m + n;
            cutPoint = cut;
            return distance(p1, cut);
        }

        /// <summary>
        /// Euclidean distance. The shortcuts for equal coordinates give the same result without the
        /// square root.
        /// </summary>
        private double distance(PointD p1, PointD p2)
        {
            if (p1.X == p2.X && p1.Y == p2.Y) { return 0; }
            if (p1.X == p2.X) { return Math.Abs(p1.Y - p2.Y); }
            if (p1.Y == p2.Y) { return Math.Abs(p1.X - p2.X); }
            return Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        /// <summary>
        /// Along-wall part of a wall midpoint's displacement, using the angle between the
        /// displacement and the direction from the old midpoint to the wall's second end point.
        /// inWall is |cos|·dist in cm; 0.5 cm at 60° gives 0.25 cm. inWallSign is -1 when the
        /// displacement points away from the second end point.
        /// </summary>
        private void CalcWallMovement(Floor oldFloor, Floor newFloor, Wall w, ref double inWall, ref double inWallSign)
        {
            try
            {
                inWallSign = 1;
                // The wall is matched to oldFloor through its index in newFloor.
                int index = newFloor.walls.IndexOf(w);
                Wall oldWall = oldFloor.walls[index];
                CSM_SpecificWall oldVals = oldWall.CalcVals as CSM_SpecificWall;
                CSM_SpecificWall newVals = w.CalcVals as CSM_SpecificWall;

                PointD oldCentroid = new PointD(oldVals.CentroidX, oldVals.CentroidY);
                PointD newCentroid = new PointD(newVals.CentroidX, newVals.CentroidY);
                double dist = distance(oldCentroid, newCentroid);

                Vector2D vMove = new Vector2D(oldCentroid, newCentroid);
                Vector2D vWall = new Vector2D(oldCentroid, new PointD(oldWall.X2s, oldWall.Y2s));
                double angle = vMove.angle(vWall);

                inWall = Math.Abs(Math.Cos(angle)) * dist;
                if (Math.Cos(angle) * dist < 0)
                {
                    inWallSign = -1;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Like CalcWallMovement, but also returns the perpendicular part |sin|·dist with its own
        /// sign, and the angle itself, for DoTestCalc's report.
        /// </summary>
        private void CalcWallMovementTest(Floor oldFloor, Floor newFloor, Wall w, double eqAngle, ref double inWall, ref double perWall, ref double inEqSign, ref double perEqSign, ref double angle)
        {
            try
            {
                inEqSign = 1;
                perEqSign = 1;
                int index = newFloor.walls.IndexOf(w);
                Wall oldWall = oldFloor.walls[index];
                CSM_SpecificWall oldVals = oldWall.CalcVals as CSM_SpecificWall;
                CSM_SpecificWall newVals = w.CalcVals as CSM_SpecificWall;

                PointD oldCentroid = new PointD(oldVals.CentroidX, oldVals.CentroidY);
                PointD newCentroid = new PointD(newVals.CentroidX, newVals.CentroidY);
                double dist = distance(oldCentroid, newCentroid);

                angle = 0;
                Vector2D vMove = new Vector2D(oldCentroid, newCentroid);
                Vector2D vWall = new Vector2D(oldCentroid, new PointD(oldWall.X2s, oldWall.Y2s));
                angle = vMove.angle(vWall);

                inWall = Math.Abs(Math.Cos(angle)) * dist;
                perWall = Math.Abs(Math.Sin(angle)) * dist;

                if (Math.Cos(angle) * dist < 0)
                {
                    inEqSign = -1;
                }
                if (Math.Sin(angle) * dist < 0)
                {
                    perEqSign = -1;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Counts walls not marked Crashed. It returns 0 on an exception, which makes Abort stop
        /// the push.
        /// </summary>
        private int WallsLeft(Floor f)
        {
            try
            {
                int count = 0;
                foreach (Wall w in f.walls)
                {
                    if (!(w.CalcVals as CSM_SpecificWall).Crashed) { count++; }
                }
                return count;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Evaluates the forces at the current trial position. It stops the push if fewer than
        /// minWallRequired walls remain, or if a wall has crashed and |inEqSum| is below
        /// breakInEqForcePrecision, such as 0.6 kN after a failure. Before any crash a near-zero
        /// force does not stop the push, so its start is unaffected. An exception also returns
        /// true.
        /// </summary>
        private bool Abort(Floor f, PointD centroid, double eqAngle, double d, double rotAngle, double move)
        {
            try
            {
                Vector2D vInEq = new Vector2D(centroid, new PointD(centroid.X + d, centroid.Y));
                vInEq = vInEq.rotate(eqAngle);
                Vector2D vPerEq = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                vPerEq = vPerEq.rotate(eqAngle + Math.PI / 2);
                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), vPerEq.v1, vPerEq.v2);
                CalcWallCentroids(newF);

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;
                bool wallFail = false;
                List<int> failList = new List<int>();
                CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);

                int wallsLeft = WallsLeft(f);
                if (wallsLeft < minWallRequired) { return true; }
                if (wallsLeft < f.walls.Count && Math.Abs(inEqSum) < breakInEqForcePrecision) { return true; }

                return false;
            }
            catch (Exception ex)
            {
                return true;
            }
        }

        /// <summary>
        /// Indices of crashed walls, in wall order.
        /// </summary>
        private List<int> WallSkip(Floor f)
        {
            List<int> wallSkip = new List<int>();
            for (int i = 0; i < f.walls.Count; i++)
            {
                if ((f.walls[i].CalcVals as CSM_SpecificWall).Crashed)
                {
                    wallSkip.Add(i);
                }
            }
            return wallSkip;
        }

        /// <summary>
        /// Rebuilds the floor at the trial rotation and shift. It accepts when both the moment and
        /// the perpendicular force lie within 0.1 % of the reference values momentum and force, but
        /// never within less than breakPrecision. failList, inEqSum and both residuals at that
        /// position are returned through the ref parameters.
        /// </summary>
        private bool isBalanced(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, double eqAngle, double move, double momentum, double force, double rotAngle, ref List<int> failList, ref double inEqSum, ref double balanceMoment, ref double balanceForce)
        {
            try
            {
                inEqSum = 0;
                balanceForce = 0;
                balanceMoment = 0;
                bool wallFail = false;

                Vector2D v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                v = v.rotate(eqAngle + Math.PI / 2);
                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                CalcWallCentroids(newF);
                CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref balanceForce, ref balanceMoment, ref failList, ref wallFail);

                double forcePrecision = Math.Abs(force) * 0.001;
                if (forcePrecision < breakPrecision)
                {
                    forcePrecision = breakPrecision;
                }

                // momentum 2500 kNm allows 2.5 kNm; momentum 300 kNm gives 0.3, which is raised to
                // 1.0.
                double momentPrecision = Math.Abs(momentum) * 0.001;
                if (momentPrecision < breakPrecision)
                {
                    momentPrecision = breakPrecision;
                }

                // Either residual above its tolerance rejects the position.
                if (Math.Abs(balanceMoment) > momentPrecision) { return false; }
                if (Math.Abs(balanceForce) > forcePrecision) { return false; }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Drift limits d2_S and d2_Bl in m, from the model chosen in Global.deformationCapacity.
        /// Any other setting leaves both values as they were passed in.
        /// </summary>
        private void CalcDeformationCapacity(MaterialWall mat, ref double d2_Bl, ref double d2_S, double sigma_0, double f_k, double charValuesFactor, double height, double length, double alpha)
        {
            // Berechnung der Grenz- Verformung der Wand
            try
            {
                if (Global.deformationCapacity == DeformationCapacity_CSM_engine.Paper)
                {
                    // d2_S is 0.4 % of the height while |sigma_0| is at most 15 % of
                    // f_k/charValuesFactor, else 0.3 %.
                    if (Math.Abs(sigma_0) <= 0.15 * f_k / charValuesFactor)
                    { d2_S = 0.004 * height; }
                    else { d2_S = 0.003 * height; }

                    // h 2.75 m, l 2 m and alpha 1 give 0.006·7.5625/2 ≈ 0.0227 m.
                    d2_Bl = 0.006 * Math.Pow(height, 2) / length * Math.Min(alpha, 1);
                }
                else if (Global.deformationCapacity == DeformationCapacity_CSM_engine.Norm)
                {
                    // d2_S is the base ratio times max(1.5·alpha, 1), capped at 9e-3, times the
                    // height. d2_Bl is 6e-3·h/l·alpha clamped to 6e-3…9e-3, times the height. d2_S
                    // may not exceed d2_Bl. A base of 3e-3 with alpha 1 gives d2_S = 4.5e-3·h.
                    double d1_S = GetBaseDeformationCapacity(mat);
                    double maxDefKappa = 9e-3;

                    // 3.1.6.2(4) Spannungen (Grenzen mit den charakt. Werten beschränken!!!)
                    d2_S = Math.Min(d1_S * Math.Max(1.5 * alpha, 1.0), maxDefKappa) * height; // d.S. Ok
                    d2_Bl = Math.Max(Math.Min(6e-3 * height / length * alpha, 9e-3), 6e-3) * height;

                    d2_S = Math.Min(d2_S, d2_Bl);

                    // Einfluss der Drucknormalspannung:
                    double sigm = Math.Abs(sigma_0) / (f_k / charValuesFactor);
                    // Above 30 % relative axial stress both limits shrink. 0.4 scales d2_S by 0.4
                    // and d2_Bl by 0.6/0.7 ≈ 0.857, and from 0.8 on d2_S is 0.
                    if (0.3 < sigm)
                    {
                        d2_S = Math.Max(0.0, d2_S * (0.8 - sigm));
                        d2_Bl = Math.Max(0.0, d2_Bl * (1 - sigm) / 0.7);
                    }
                }
                else if (Global.deformationCapacity == DeformationCapacity_CSM_engine.Norm_Norsk)
                {
                    // deformation capacity by norm norsk

                    double d1_S = GetBaseDeformationCapacity(mat);
                    double maxDefKappa = 9e-3;
                    double max_kappa_2_stern = 2e-4;

                    // MatchEta grows with slenderness and with f_k/sigma_0. Both limits become
                    // max(base, min(base + 2e-4·(MatchEta − 5), 9e-3)) times the height. Base 3e-3
                    // with MatchEta 10 gives 4e-3·h, and below MatchEta 5 the base ratio holds.
                    double MatchEta = alpha * height / length * f_k / sigma_0;

                    d2_S = Math.Max(d1_S, Math.Min(d1_S + max_kappa_2_stern * (MatchEta - 5), maxDefKappa)) * height;
                    d2_Bl = Math.Max(d1_S, Math.Min(d1_S + max_kappa_2_stern * (MatchEta - 5), maxDefKappa)) * height;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Base drift ratio for both Norm models: 3E-3, unless the material's brick type matches
        /// one of the cases below.
        /// </summary>
        private double GetBaseDeformationCapacity(MaterialWall mat)
        {
            // ZALRINIX_Basics' MaterialType_v2 knows no NF brick (a Mauerziegel), natural stone or PosTherm K4-16 stone: those arms stay, matched by name.
            double result = 3E-3;

            if (mat is MaterialCommonMasonryDIN_EN_CSM_ext)
            {
                MaterialCommonMasonryDIN_EN_CSM_ext myMat = mat as MaterialCommonMasonryDIN_EN_CSM_ext;

                if (myMat.BrickTypeVal_v2 == MaterialType_v2.Mauerziegel)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal_v2 == MaterialType_v2.Mauerziegel)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal_v2 == MaterialType_v2.Kalksandsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal_v2 == MaterialType_v2.Betonsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal_v2.ToString() == "Stone")
                {
                    result = 3.8E-3;
                }
            }
            else if (mat is MaterialLicencedMasonryDIN_EN_CSM)
            {
                MaterialLicencedMasonryDIN_EN_CSM myMat = mat as MaterialLicencedMasonryDIN_EN_CSM;

                if (myMat.BrickType_v2 == MaterialType_v2.Mauerziegel)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickType_v2 == MaterialType_v2.Mauerziegel)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickType_v2 == MaterialType_v2.Kalksandsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickType_v2 == MaterialType_v2.Betonsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickType_v2.ToString() == "Stone")
                {
                    result = 3.8E-3;
                }
            }
            else if (mat is MaterialDIN_EN_1996_NA_DE_v2_CSM)
            {
                MaterialDIN_EN_1996_NA_DE_v2_CSM myMat = mat as MaterialDIN_EN_1996_NA_DE_v2_CSM;

                if (myMat.BrickTypeVal == MaterialType_v2.Mauerziegel)
                {
                    if (myMat.StoneTypeVal.ToString() == "ClayBrickSolid_PosThermK4_16") { result = 4.5E-3; }
                    else { result = 3E-3; }
                }
                else if (myMat.BrickTypeVal == MaterialType_v2.Mauerziegel)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal == MaterialType_v2.Kalksandsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal == MaterialType_v2.Betonsteine)
                {
                    result = 3E-3;
                }
                else if (myMat.BrickTypeVal.ToString() == "Stone")
                {
                    result = 3.8E-3;
                }
            }

            return result;
        }


        /// <summary>
        /// Builds a wall's capacity curve by stepping the displacement u_akt by delta_u (m) and
        /// growing the force V_akt (kN) by the current stiffness K_e times delta_u. The bending
        /// eccentricity shrinks the compressed length, which lowers K_e and the capacities. The
        /// loop ends at the smallest capacity Vmax or when a drift limit is passed. The scaled
        /// points replace the capacity curve's points with x in cm, and the results go into wVals.
        /// </summary>
        private void CalcExtendedMatWallCurves(CSM_SpecificWall wVals, Wall w, double length, double height, double thickness, double kappa, double L_eff, double alpha, double E, double G_W, double delta_u, double V_akt, double sigma_0, double u_akt, double rohdichte, double redV, double fvk0, double f_st, double f_bt_cal, double d2_S, double d2_Bl, double redF, double c, double p_v, double f_k, double damp, double N, ref Curve capCurve, ref Curve dmpCurve, ref Curve redCurve, bool ButtJointMortared)
        {
            try
            {
                double d1_absolut = 0; double d2_absolut = 0; double Vmax = 0;
                int failType = 1;

                List<PointD> V2dCurve = new List<PointD>();
                V2dCurve.Add(new PointD(0.0, 0.0));

                double V_SS = 0; double V_SZ = 0; double V_BL = 0; double SigmaE = 0;
                double deltaU_SS = 0; double deltaU_BL = 0;
                double d2_limit = 0;
                bool limitReached = false;

                // Shear area is kappa times the gross area; I_W is taken over the effective
                // length.
                double A_w = length * thickness;
                double A_St = A_w * kappa;
                double I_W = 1.0 / 12 * Math.Pow(L_eff, 3) * thickness;
                double K_SS = G_W * (A_St) / height;
                // Flexural stiffness with the zero-moment point at alpha·h. alpha 1 gives the
                // denominator 1/3, that is 3EI/h³; alpha 0.5 gives 1/12, that is 12EI/h³.
                double K_SZ = E * (I_W) / Math.Pow(height, 3) / (1.0 / 3 - alpha + Math.Pow(alpha, 2));

                if (alpha > 1)
                {
                    // For alpha above 1 this expression applies. At alpha 1 both give 1/3, so the
                    // stiffness stays continuous.
                    K_SZ = E * (I_W) / Math.Pow(height, 3) / (Math.Pow(alpha, 3) - 3 * Math.Pow(alpha, 2) + 3 * alpha - 2.0 / 3);
                }

                // Shear spring and flexural spring act in series.
                double K_e = 1 / (1 / K_SZ + 1 / K_SS);

                // Force gain of the first step. On the second step it is replaced by the gain
                // deltaU_SS from the first step's stiffness.
                deltaU_BL = delta_u * K_e;
                V_akt = V_akt + deltaU_BL;
                double K_alt = K_e;

                bool RedV_reached = false;
                bool endNonlinear_6 = false;
                bool endNonlinear_3 = false;

                double d1_l6_nonlin = 0;
                double V1_l6_nonlin = 0;
                double d1_l3_nonlin = 0;
                double V1_l3_nonlin = 0;

                // Scales f_k in V_BL, so V_BL drops to 0 when sigma_0 reaches 0.9·f_k.
                double korrBoden = 0.9;

                while (true)
                {
                    // Written before the reset, so after the loop wVals holds the capacities of
                    // the pass before the last one.
                    wVals.V_BL = V_BL;
                    wVals.V_SS = V_SS;
                    wVals.V_SZ = V_SZ;

                    wVals.Ke = K_e;
                    wVals.Sigma = sigma_0;

                    V_SS = 0; V_SZ = 0; V_BL = 0;

                    u_akt = u_akt + delta_u;
                    if (u_akt == 2 * delta_u)
                    {
                        V_akt = V_akt - deltaU_BL + deltaU_SS;
                    }
                    V_akt = V_akt + deltaU_SS;

                    // alpha 1 gives V·h at the OK section and V·h/2 at the MW section.
                    double M_B_OK = alpha * V_akt * height;
                    double M_B_MW = (alpha - 0.5) * V_akt * height;
                    double N_SP = sigma_0 * length * thickness;
                    // Wall self-weight in kN from the density in kg/m³, the volume, 9.81 and
                    // /1000. The MW section carries half of it.
                    double N_E_W = rohdichte * thickness * length * height * 9.81 / 1000;
                    double e_B_OK = M_B_OK / (N_SP + N_E_W);
                    double e_B_MW = M_B_MW / (N_SP + 0.5 * N_E_W);

                    double eps_OK = 0;
                    double eps_MW = 0;
                    // Compressed-length factor: 1 while e ≤ l/6, 0 beyond l/2, linear in between.
                    // e = l/3 gives 1.5 − 1 = 0.5.
                    if (e_B_OK <= length / 6) { eps_OK = 1; } else if (e_B_OK > length / 2) { eps_OK = 0; } else { eps_OK = 1.5 - 3 * e_B_OK / length; }
                    if (e_B_MW <= length / 6) { eps_MW = 1; } else if (e_B_MW > length / 2) { eps_MW = 0; } else { eps_MW = 1.5 - 3 * e_B_MW / length; }

                    // First displacement and force at which the eccentricity reaches l/6 and l/3;
                    // each is kept once and stored in wVals.
                    if (e_B_OK >= length / 6 && !endNonlinear_6)
                    {
                        d1_l6_nonlin = u_akt;
                        V1_l6_nonlin = V_akt;
                        endNonlinear_6 = true;
                    }
                    if (e_B_OK >= length / 3 && !endNonlinear_3)
                    {
                        d1_l3_nonlin = u_akt;
                        V1_l3_nonlin = V_akt;
                        endNonlinear_3 = true;
                    }

                    double eps_E = 0;
                    if (phiSZHeight == PhiSZHeight.LowerEdge) {
                        eps_E = eps_OK;
                    } else if (phiSZHeight == PhiSZHeight.WallMiddle) {
                        eps_E = eps_MW;
                    }

                    // Stiffness is recomputed for the compressed section; L_eff and the shear area
                    // shrink with eps_OK.
                    L_eff = length * eps_OK;

                    I_W = 1.0 / 12 * Math.Pow(L_eff, 3) * thickness;
                    A_St = A_w * kappa * eps_OK;
                    K_SS = G_W * (A_St) / height;
                    K_SZ = E * (I_W) / Math.Pow(height, 3) / (1.0 / 3 - alpha + Math.Pow(alpha, 2));

                    if (alpha > 1)
                    {
                        K_SZ = E * (I_W) / Math.Pow(height, 3) / (Math.Pow(alpha, 3) - 3 * Math.Pow(alpha, 2) + 3 * alpha - 2.0 / 3);
                    }

                    K_e = 1 / (1 / K_SZ + 1 / K_SS);

                    // The first change in stiffness fixes d1_absolut at that displacement, scaled
                    // by redV.
                    if (Math.Abs(K_e - K_alt) > 0.000001)
                    {
                        if (!RedV_reached)
                        {
                            d1_absolut = u_akt * redV;
                            RedV_reached = true;
                        }
                    }

                    deltaU_SS = delta_u * K_e;

                    // Mean compression on the compressed part. sigma_0 200 kN/m² plus 20 kN/m²
                    // from self-weight over eps 0.5 gives 440 kN/m².
                    SigmaE = (sigma_0 + N_E_W / (thickness * length)) / eps_OK;
                    double sigmaE_MW_temp = (sigma_0 + 0.5 * N_E_W / (thickness * length)) / eps_MW;

                    double SigmaE_temp = SigmaE;
                    if (phiSZHeight == PhiSZHeight.LowerEdge)
                    {
                        SigmaE_temp = SigmaE;
                    } else if (phiSZHeight == PhiSZHeight.WallMiddle)
                    {
                        SigmaE_temp = sigmaE_MW_temp;
                    }

                    // Depends only on fixed inputs, so V_BL stays the same through the whole loop.
                    V_BL = (Math.Pow(length, 2) * sigma_0 * thickness) / (p_v * alpha * 2 * height) * (1 - sigma_0 / (f_k * korrBoden));

                    // DinEn_NA takes V_SS from fvk0 plus 0.4·SigmaE and V_SZ from f_bt_cal, both
                    // over the compressed length and divided by c. fvk0 is halved when butt joints
                    // are not mortared.
                    if (materialNormType == MaterialNormType.DinEn_NA) {
                        if (ButtJointMortared)
                        {
                            V_SS = (fvk0 + 0.4 * SigmaE) * thickness * length * eps_OK / c;
                        }
                        else
                        {
                            V_SS = ((0.5 * fvk0) + 0.4 * SigmaE) * thickness * length * eps_OK / c;
                        }

                        V_SZ = 0.45 * f_bt_cal * Math.Sqrt(1 + SigmaE_temp / f_bt_cal) * thickness * length * eps_E / c;
                    } else
                    {
                        if (ButtJointMortared)
                        {
                            V_SS = (fvk0 + 0.4 * SigmaE) * thickness * length * eps_OK;
                            V_SZ = 0.065 * f_st * length * eps_E * thickness;
                        }
                        else
                        {
                            V_SS = ((0.5 * fvk0) + 0.4 * SigmaE) * thickness * length * eps_OK;
                            V_SZ = 0.045 * f_st * length * eps_E * thickness;
                        }
                    }

                    // Vmax is the smallest of the three. failType is 1 when V_BL governs, 2 for
                    // V_SS and 3 for V_SZ.
                    double VNei = Math.Min(V_SS, V_SZ);
                    Vmax = Math.Min(VNei, V_BL);

                    if (V_BL < VNei)
                    { failType = 1; }
                    else if (V_SS < V_SZ)
                    { failType = 2; }
                    else
                    { failType = 3; }

                    // Splits the displacement between the series springs. When K_SS is 3·K_SZ, 75
                    // % goes to the flexural part.
                    double delta_u_SZ = u_akt * K_SS / (K_SS + K_SZ);
                    double delta_u_SS = u_akt * K_SZ / (K_SS + K_SZ);

                    // Drift limit of the governing mechanism: d2_S when V_SS or V_SZ governs,
                    // otherwise d2_Bl.
                    if (VNei < V_BL)
                    { d2_limit = d2_S; }
                    else
                    { d2_limit = d2_Bl; }

                    // Below capacity, the step stops if either part exceeds its limit and
                    // otherwise adds a point and continues. Reaching capacity ends the loop.
                    if (V_akt < Vmax)
                    {
                        if (delta_u_SZ > d2_Bl || delta_u_SS > d2_S)
                        {
                            limitReached = true;
                            break;
                        }

                        d2_absolut = u_akt;

                        V2dCurve.Add(new PointD(u_akt * redV, V_akt * redF));
                        continue;
                    }

                    break;
                }

                // Capacity reached within the limit: a point at Vmax and a plateau out to d2_limit
                // are added, both scaled by redV and redF.
                if (!limitReached && V_akt >= Vmax && u_akt <= d2_limit)
                {
                    d2_absolut = d2_limit;
                    V2dCurve.Add(new PointD(u_akt * redV, Vmax * redF));
                    V2dCurve.Add(new PointD(d2_limit * redV, Vmax * redF));
                    if (d1_absolut == 0)
                    {
                        d1_absolut = u_akt * redV;
                    }
                }

                // d1 falls back to d2 when no stiffness change occurred, and it never exceeds d2.
                if (d1_absolut == 0)
                {
                    d1_absolut = d2_absolut;
                }
                if (d1_absolut > d2_absolut)
                {
                    d1_absolut = d2_absolut;
                }

                // m to mm for InterpolateApproxCurves and for wVals.
                d1_absolut = d1_absolut * 1000;
                d2_absolut = d2_absolut * 1000;

                double dampSZ = 0.44;
                double dampSS = 0.9;
                double dampBL = 0.2;

                // The material's values replace the defaults set just above.
                dampSZ = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_damp_med_SZ]);
                dampSS = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_damp_med_SS]);
                dampBL = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_damp_med_BL]);

                // failType 2 is passed as 3, so the damping interpolation tells V_BL (1) apart
                // from both other mechanisms.
                int failTypeTemp = failType;
                if (failTypeTemp == 2)
                    failTypeTemp = 3;
                DbConnector.InterpolateApproxCurves(out capCurve, out dmpCurve, out redCurve, Vmax, d1_absolut, d2_absolut, length / height, N, 0.002, damp, failTypeTemp, (int)dampMode, hystereticIndex, dampSZ, dampSS, dampBL);

                // The capacity curve from InterpolateApproxCurves is replaced by the computed
                // points, with x multiplied by 100 from m to cm. The damping and reduction curves
                // stay as returned.
                capCurve.Points.Clear();
                foreach (PointD pd in V2dCurve)
                {
                    capCurve.Points.Add(new PointD(pd.X * 100, pd.Y));
                }

                wVals.Vmax = 0;
                // The last curve force, which already includes redF.
                if (V2dCurve != null && V2dCurve.Count > 0) { wVals.Vmax = V2dCurve[V2dCurve.Count - 1].Y; }

                wVals.CapCurve = capCurve;
                wVals.DmpCurve = dmpCurve;
                wVals.RedCurve = redCurve;

                // Final damping is the y value of the damping curve's last point.
                wVals.damping = (dmpCurve.Points[dmpCurve.Points.Count - 1].Y);
                wVals.d1 = (d1_absolut * redV);
                wVals.d2 = (d2_absolut * redV);
                wVals.Vus = 0; //Kraft Wandlastfall (Wert nicht mehr benötigt)
                wVals.Fvk = fvk0;
                wVals.F_vlt1 = 0;
                wVals.F_vlt2 = 0;
                wVals.N = N;

                wVals.FailType = failType;

                wVals.d1_l6_nonlin = d1_l6_nonlin;
                wVals.V1_l6_nonlin = V1_l6_nonlin;
                wVals.d1_l3_nonlin = d1_l3_nonlin;
                wVals.V1_l3_nonlin = V1_l3_nonlin;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// WithFlange takes psi from the wall's norm data. WithFlangeLocal looks it up in
        /// EinspanngradTable with length and thickness in m and E divided by 1000. Other modes give
        /// 0, which GetCurves turns into alpha 1. On an exception wVals.Psi is not set.
        /// </summary>
        private void CalcPsi(ref CSM_SpecificWall wVals, ref double psi, Wall w, Building building, double E, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType einspanngradCalcType)
        {
            try
            {
                psi = 0;
                if (einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.WithFlange)
                {
                    psi = (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData).Psi;
                }
                else if (einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.WithFlangeLocal)
                {
                    double length = w.Length / 100;
                    double thick = w.Width / 1000;
                    double freieWandlaenge = (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData).FreieWandlaenge;
                    double plattenbreite = (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData).MitwPlattenbreite;
                    int calcMode = 0;
                    psi = EinspanngradTable.GetValue(length, plattenbreite, freieWandlaenge, building.floors.Count, calcMode, (E / 1000), thick);
                }

                wVals.Psi = psi;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Ultimate drift from table sets over l/h, each read at R2f through InterpolateTheta.
        /// Linear interpolation in L2h runs between the sets for 0.5, 1 and 2, and S2f = sigma/fk
        /// blends the three results at 0, 0.038 and 0.075. The ratios are also stored in wVals.
        /// </summary>
        private double GetThetaU(double fk, double fy, double sigma, double length, double heigth, double thickness, double areaV, double areaH, ref CSM_SpecificWall wVals)
        {
            try
            {
                double thetaU = 0;

                // Total areaH + areaV over the section in mm², with thickness and length converted
                // from m.
                double r2f = (areaH + areaV) / (thickness * 1000 * length * 1000);
                double L2h = length / heigth;
                double S2f = sigma / fk;
                double R2f = r2f * fy / fk;
                wVals.L2h = L2h;
                wVals.R2f = R2f;
                wVals.S2f = S2f;
                double thetaU1, thetaU2, thetaU3;
                thetaU1 = thetaU2 = thetaU3 = 0;
                if (L2h < 0.5)
                {
                    thetaU1 = InterpolateTheta(2.6, 1.1, 0.5, R2f);
                }
                else if (0.5 <= L2h && L2h < 1)
                {
                    double tta = InterpolateTheta(2.6, 1.1, 0.5, R2f);
                    double ttb = InterpolateTheta(2.1, 0.8, 0.3, R2f);
                    // L2h 0.75 lies halfway between the 0.5 and the 1 set.
                    thetaU1 = tta - (tta - ttb) * (L2h - 0.5) / 0.5;
                }
                else if (1 <= L2h && L2h < 2)
                {
                    double tta = InterpolateTheta(2.1, 0.8, 0.3, R2f);
                    double ttb = InterpolateTheta(1.6, 0.6, 0.2, R2f);
                    thetaU1 = tta - (tta - ttb) * (L2h - 1) / 1;
                }
                else
                {
                    thetaU1 = InterpolateTheta(1.6, 0.6, 0.2, R2f);
                }

                if (L2h < 0.5)
                {
                    thetaU2 = InterpolateTheta(1.0, 0.7, 0.4, R2f);
                }
                else if (0.5 <= L2h && L2h < 1)
                {
                    double tta = InterpolateTheta(1.0, 0.7, 0.4, R2f);
                    double ttb = InterpolateTheta(0.8, 0.5, 0.3, R2f);
                    thetaU2 = tta - (tta - ttb) * (L2h - 0.5) / 0.5;
                }
                else if (1 <= L2h && L2h < 2)
                {
                    double tta = InterpolateTheta(0.8, 0.5, 0.3, R2f);
                    double ttb = InterpolateTheta(0.6, 0.4, 0.2, R2f);
                    thetaU2 = tta - (tta - ttb) * (L2h - 1) / 1;
                }
                else
                {
                    thetaU2 = InterpolateTheta(0.6, 0.4, 0.2, R2f);
                }

                if (L2h < 0.5)
                {
                    thetaU3 = InterpolateTheta(0.6, 0.5, 0.4, R2f);
                }
                else if (0.5 <= L2h && L2h < 1)
                {
                    double tta = InterpolateTheta(0.6, 0.5, 0.4, R2f);
                    double ttb = InterpolateTheta(0.4, 0.4, 0.2, R2f);
                    thetaU3 = tta - (tta - ttb) * (L2h - 0.5) / 0.5;
                }
                else if (1 <= L2h && L2h < 2)
                {
                    double tta = InterpolateTheta(0.4, 0.4, 0.2, R2f);
                    double ttb = InterpolateTheta(0.3, 0.3, 0.2, R2f);
                    thetaU3 = tta - (tta - ttb) * (L2h - 1) / 1;
                }
                else
                {
                    thetaU3 = InterpolateTheta(0.3, 0.3, 0.2, R2f);
                }

                if (S2f < 0.038)
                {
                    // S2f 0.019 gives the mean of thetaU1 and thetaU2; from 0.075 on thetaU3 is
                    // used alone.
                    thetaU = thetaU1 - (thetaU1 - thetaU2) * (S2f - 0) / 0.038;
                }
                else if (0.038 <= S2f && S2f < 0.075)
                {
                    thetaU = thetaU2 - (thetaU2 - thetaU3) * (S2f - 0.038) / 0.037;
                }
                else
                {
                    thetaU = thetaU3;
                }

                return thetaU;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Piecewise linear over r2f with knots at 0.01, 0.05 and 0.2, and constant outside them.
        /// The tables are in percent, so the result is divided by 100; (2.6, 1.1, 0.5) at r2f 0.03
        /// gives 1.85 %, that is 0.0185.
        /// </summary>
        private double InterpolateTheta(double t1, double t2, double t3, double r2f)
        {
            try
            {
                double theta = 0;
                if (r2f < 0.01)
                {
                    theta = t1;
                }
                else if (0.01 <= r2f && r2f < 0.05)
                {
                    theta = t1 - (t1 - t2) * (r2f - 0.01) / 0.04;
                }
                else if (0.05 <= r2f && r2f < 0.2)
                {
                    theta = t2 - (t2 - t3) * (r2f - 0.05) / 0.15;
                }
                else
                {
                    theta = t3;
                }
                return theta / 100;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Seismic mass of floor f in t: half the walls and supports of this floor and of the floor
        /// above, plus slab load over the net slab area. EquivalentMass_NA adds a second live load
        /// at 0.5 when enabled. EquivalentMass uses CombinationCoefficient·phiA instead of psi2_eq.
        /// Afterwards WallWeightSum includes the supports.
        /// </summary>
        public void CalcEquFloorMass(Building building, Floor f, int useType, double phiSlab, double phiRoof)
        {
            CSM_SpecificFloor S_f = (CSM_SpecificFloor)f.CalcVals;
            int floorIndex = building.floors.IndexOf(f);

            double phiA = 0;

            S_f.WallWeightSum = 0;
            double openingSum = 0;

            foreach (Wall w in f.walls)
            {
                // 500 cm long, 240 mm wide, 275 cm high and 1400 kg/m³ gives 5·0.24·1.375·1400 =
                // 2310 kg.
                S_f.WallWeightSum += w.Length / 100 * (w.Width / 1000) * (0.5 * f.Height / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
            }

            //20.11.17 --- supports in Sum einbeziehen.
            foreach (Support s in f.supports)
            {
                // Support area is in mm², converted to m².
                openingSum += s.Area / 1000000 * (0.5 * f.Height / 100) * Convert.ToDouble(s.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
            }


            // The top floor has no floor above, so it uses phiRoof.
            if (floorIndex < building.floors.Count - 1)
            {
                foreach (Wall w in building.floors[floorIndex + 1].walls)
                {
                    S_f.WallWeightSum += w.Length / 100 * (w.Width / 1000) * (0.5 * building.floors[floorIndex + 1].Height / 100) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
                }
                //20.11.17 --- supports in Sum einbeziehen.
                foreach (Support s in building.floors[floorIndex + 1].supports)
                {
                    openingSum += s.Area / 1000000 * (0.5 * building.floors[floorIndex + 1].Height / 100) * Convert.ToDouble(s.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
                }

                phiA = phiSlab;
            }
            else
            {
                phiA = phiRoof;
            }

            double A_SLAB = f.slab.edgePolygon.Area();
            foreach (Polygon p in f.slab.openings)
            { A_SLAB -= p.Area(); }

            // useType 1 gives 0.3 and useType 2 gives 0.8; any other value leaves the live load
            // out of EquivalentMass_NA's first term.
            double psi2_eq = 0;
            switch (useType)
            {
                case 1: psi2_eq = 0.3; break;
                case 2: psi2_eq = 0.8; break;
            }

            // kg divided by 1000 gives t; slab loads in kN/m² times the area in m² (cm² / 10000)
            // divided by 9.81 also give t.
            S_f.EquivalentMass_NA = (S_f.WallWeightSum / 1000)
                                    + (openingSum / 1000)
                                    + ((f.slab.SelfWeight + psi2_eq * f.slab.Material.LiveLoad1) * (A_SLAB / 10000) / 9.81);// old norm only calcs with liveload (wrong)
            if (f.slab.Material.UseSecondLiveLoad)
            {
                S_f.EquivalentMass_NA += ((0.5 * f.slab.Material.LiveLoad2) * (A_SLAB / 10000) / 9.81);// old norm only calcs with liveload (wrong)
            }

            S_f.EquivalentMass = (S_f.WallWeightSum / 1000)
                                + (openingSum / 1000)
                                + ((f.slab.SelfWeight + f.slab.CombinationCoefficient * phiA * f.slab.LiveLoad) * (A_SLAB / 10000) / 9.81);

            S_f.WallWeightSum += openingSum;

        }

        /// <summary>
        /// For every point of every curve it builds a storey stiffness matrix K from the point's
        /// secant stiffness and takes the mass matrix M. It gets the first mode from Eigenwert and
        /// derives the participation factor and single-mass values. Every floor's CSM_SpecificFloor
        /// needs EquivalentMass before this runs.
        /// </summary>
        public void CalcKMatrix(Building building, List<List<CSMResult>> result)
        {
            try
            {
                QMatrix M = new QMatrix(building.floors.Count);
                for (int i = 0; i < building.floors.Count; i++)
                {
                    M[i, i] = (building.floors[i].CalcVals as CSM_SpecificFloor).EquivalentMass;
                }

                foreach (List<CSMResult> sectionResult in result)
                {
                    foreach (CSMResult ssResult in sectionResult)
                    {
                        // Storey stiffness of the upper floors is taken from the first nonzero
                        // point of the curve and held constant. If there is none, it stays 0,
                        // which is never used because every point then has move 0.
                        double ResKs = 0;
                        CSMResultSet firstMoved = ssResult.moveSectionList.SelectMany(s => s).FirstOrDefault(s => s.move != 0);
                        if (firstMoved != null) { ResKs = firstMoved.force / (firstMoved.move / 100); }

                        foreach (List<CSMResultSet> csmResSet in ssResult.moveSectionList)
                        {
                            foreach (CSMResultSet resSet in csmResSet)
                            {
                                resSet.phiList.Clear();

                                if (resSet.move == 0)
                                {
                                    resSet.freq = 0;
                                    for (int i = 0; i < building.floors.Count; i++)
                                    {
                                        resSet.phiList.Add(0);
                                    }
                                }
                                else
                                {
                                    // Secant stiffness in kN/m; 150 kN at 0.5 cm gives 30000 kN/m.
                                    double kij = resSet.force / (resSet.move / 100);
                                    QMatrix K = new QMatrix(building.floors.Count);

                                    if (building.floors.Count == 1)
                                    {
                                        K[0, 0] = kij;
                                    }
                                    else
                                    {
                                        // Chain of storeys: kij + ResKs for the ground storey,
                                        // 2·ResKs for middle storeys, ResKs on top, and −ResKs
                                        // between neighbours. Three floors give [[kij+k, −k, 0],
                                        // [−k, 2k, −k], [0, −k, k]].
                                        for (int i = 0; i < building.floors.Count; i++)
                                        {
                                            if (i == 0)
                                            { K[i, i] = kij + ResKs; }
                                            else
                                                if (i == building.floors.Count - 1)
                                            {
                                                K[i, i] = ResKs;
                                                K[i, i - 1] = -ResKs;
                                                K[i - 1, i] = -ResKs;
                                            }
                                            else
                                            {
                                                K[i, i] = 2 * ResKs;
                                                K[i, i - 1] = -ResKs;
                                                K[i - 1, i] = -ResKs;
                                            }
                                        }
                                    }

                                    if (building.floors.Count == 1)
                                    {
                                        // With k in kN/m and m in t, 30000 kN/m and 120 t give
                                        // √250 ≈ 15.8 rad/s, about 2.52 Hz.
                                        double f1 = Math.Sqrt(kij / M[0, 0]) / (2 * Math.PI);
                                        double phi1 = 1;

                                        resSet.freq = f1;
                                        resSet.phiList.Add(phi1);
                                    }
                                    else
                                    {
                                        // Eigenvalues of K⁻¹M equal 1/ω², so 2π·√ev is the period
                                        // and 1 divided by it is the frequency.
                                        QMatrix Ke = K.Inverse() * M;

                                        QVector x = Ke.GetDiagVector();
                                        double ev = 0;
                                        Ke.Eigenwert(ref x, ref ev);
                                        // Hormonikfrequenz w

                                        double w = 2 * Math.PI * Math.Sqrt(ev);
                                        double f1 = 1 / w;

                                        resSet.freq = f1;

                                        for (int i = 0; i < building.floors.Count; i++)
                                        {
                                            resSet.phiList.Add(x[i]);
                                        }
                                    }
                                }

                                // Grundschwingungsform normieren
                                if (normRoof)
                                {
                                    // Scales by the top floor's entry; an entry of 0 leaves the
                                    // shape unscaled.
                                    double roofPhi = resSet.phiList[resSet.phiList.Count - 1];
                                    if (roofPhi != 0.0)
                                    {
                                        for (int i = 0; i < resSet.phiList.Count; i++)
                                        {
                                            resSet.phiList[i] = resSet.phiList[i] / roofPhi;
                                        }
                                    }
                                }

                                // Equivalent-Einmassen-System
                                double nueEqSum = 0.0;
                                double nueMassSum = 0.0;
                                for (int i = 0; i < building.floors.Count; i++)
                                {
                                    nueEqSum += resSet.phiList[i] * (building.floors[i].CalcVals as CSM_SpecificFloor).EquivalentMass;
                                    nueMassSum += Math.Pow(resSet.phiList[i], 2) * (building.floors[i].CalcVals as CSM_SpecificFloor).EquivalentMass;
                                }

                                // With one floor and φ 1, gamma1 is 1 and m1ems is the floor mass,
                                // so Sd equals move and Sa equals force/mass. Sd uses the ground
                                // floor's φ.
                                resSet.gamma1 = nueEqSum / nueMassSum;
                                resSet.m1ems = nueEqSum;
                                resSet.m1eff = resSet.gamma1 * resSet.m1ems;
                                resSet.Sd = resSet.move / (resSet.gamma1 * resSet.phiList[0]);
                                resSet.Sa = resSet.force / (resSet.gamma1 * resSet.m1ems);

                                // At move 0 every φ is 0, so the quotients are 0/0; these NaN
                                // values are set to 0.
                                if (double.IsNaN(resSet.gamma1)) { resSet.gamma1 = 0; }
                                if (double.IsNaN(resSet.m1ems)) { resSet.m1ems = 0; }
                                if (double.IsNaN(resSet.m1eff)) { resSet.m1eff = 0; }
                                if (double.IsNaN(resSet.Sd)) { resSet.Sd = 0; }
                                if (double.IsNaN(resSet.Sa)) { resSet.Sa = 0; }
                            }
                        }
                    }
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Finds the perpendicular shift at which the perpendicular force sum changes sign.
        /// CalcForceMoves brackets a change above and below the current shift, and
        /// CalcForceBalanceMove refines one bracket. It returns false if there is no bracket or the
        /// refinement does not get below the tolerance.
        /// </summary>
        private bool CalcForceBalance(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, double eqAngle, double perEqSum, double rotAngle, ref double move)
        {
            try
            {

                // Tolerance is 0.1 % of the translation-only sum, at least breakPrecision; 400 kN
                // gives 0.4, which is raised to 1.0.
                double precision = Math.Abs(perEqSum) * 0.001;
                if (precision < breakPrecision)
                {
                    precision = breakPrecision;
                }

                double baseMove = move;

                int minMoves = 50;

                double balanceMove_left = 0;
                double balanceMove_right = 0;

                SwitchInfo left = null;
                SwitchInfo right = null;
                // false means no sign change within ±maxMove, and CSM_calc then treats the step as
                // unbalanced.
                if (!CalcForceMoves(f, vInEq, centroid, wallSkip, minMoves, eqAngle, rotAngle, baseMove, ref left, ref right))
                { return false; }

                if (left != null && right != null)
                {
                    // When both brackets exist, only the one whose lower end lies nearer baseMove
                    // is refined; the other is dropped.
                    if (Math.Abs(left.right - baseMove) < Math.Abs(right.right - baseMove))
                    {
                        right = null;
                        if (!CalcForceBalanceMove(f, vInEq, centroid, wallSkip, eqAngle, rotAngle, left.right, precision, left, ref balanceMove_left))
                        { return false; }
                    }
                    else
                    {
                        left = null;
                        if (!CalcForceBalanceMove(f, vInEq, centroid, wallSkip, eqAngle, rotAngle, right.right, precision, right, ref balanceMove_right))
                        { return false; }
                    }
                }
                else if (left != null)
                {
                    if (!CalcForceBalanceMove(f, vInEq, centroid, wallSkip, eqAngle, rotAngle, left.right, precision, left, ref balanceMove_left))
                    { return false; }
                }
                else if (right != null)
                {
                    if (!CalcForceBalanceMove(f, vInEq, centroid, wallSkip, eqAngle, rotAngle, right.right, precision, right, ref balanceMove_right))
                    { return false; }
                }

                if (left != null && right != null)
                {
                    if (Math.Abs(balanceMove_left - baseMove) < Math.Abs(balanceMove_right - baseMove))
                    { move = balanceMove_left; }
                    else
                    { move = balanceMove_right; }

                    return true;
                }
                else
                {
                    if (left != null)
                    {
                        move = balanceMove_left;
                        return true;
                    }

                    move = balanceMove_right;
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Walks from startMove in steps of searchMoveStep up, then down, until |move| reaches
        /// maxMove. It stops at the first sum whose sign differs from the sum at startMove.
        /// Math.Sign(0) is 0, so a sum of exactly zero also counts as a change.
        /// </summary>
        private bool CalcForceMoves(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, int minMoves, double eqAngle, double rotAngle, double startMove, ref SwitchInfo left, ref SwitchInfo right)
        {
            try
            {

                double searchStep = searchMoveStep;

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;
                bool wallFail = false;
                List<int> failList = new List<int>();


                double move = startMove;

                // Verschiebung
                Vector2D v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                // The constant is π/2, so the shift acts perpendicular to the push.
                v = v.rotate(eqAngle + 1.5707963267948966);
                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                CalcWallCentroids(newF);

                CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);

                left = null;

                while (Math.Abs(move) < maxMove)
                {
                    move = move + searchStep;
                    v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                    v = v.rotate(eqAngle + 1.5707963267948966);

                    newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                    CalcWallCentroids(newF);
                    double inEqSumSearch = 0;
                    double perEqSumSearch = 0;
                    double momentumSumSearch = 0;

                    CalcFloorForces(f, newF, eqAngle, ref inEqSumSearch, ref perEqSumSearch, ref momentumSumSearch, ref failList, ref wallFail);

                    if (Math.Sign(perEqSum) != Math.Sign(perEqSumSearch))
                    {
                        left = new SwitchInfo(move, move - searchStep);
                        break;
                    }
                }


                move = startMove;

                right = null;

                while (Math.Abs(move) < maxMove)
                {
                    move = move - searchStep;
                    v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                    v = v.rotate(eqAngle + 1.5707963267948966);

                    newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                    CalcWallCentroids(newF);
                    double inEqSumSearch = 0;
                    double perEqSumSearch = 0;
                    double momentumSumSearch = 0;

                    CalcFloorForces(f, newF, eqAngle, ref inEqSumSearch, ref perEqSumSearch, ref momentumSumSearch, ref failList, ref wallFail);

                    if (Math.Sign(perEqSum) != Math.Sign(perEqSumSearch))
                    {
                        // Steps back to the last position before the change, so left is the higher
                        // end and right the lower one, as in the upward search.
                        move = move + searchStep;
                        right = new SwitchInfo(move, move - searchStep);
                        break;
                    }
                }

                if (left == null && right == null) { return false; }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Scans 11 points from startMove across the bracket in tenths of its width and finds the
        /// first sign change. It repeats inside that interval with a tenth of its width, for up to
        /// 10 rounds. A round without a sign change fails the search.
        /// </summary>
        private bool CalcForceBalanceMove(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, double eqAngle, double rotAngle, double startMove, double precision, SwitchInfo minSi, ref double balanceMove)
        {
            try
            {

                // A tenth of the bracket width, so a 0.01 cm bracket is scanned in 0.001 cm steps,
                // then 0.0001 cm.
                double searchStep = Math.Abs(minSi.left - minSi.right) / 10;

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;
                bool wallFail = false;

                double move = startMove;

                List<int> failList = new List<int>();

                Vector2D v = null;
                Floor newF = null;

                // Verschiebung
                for (int n = 0; n < 10; n++)
                {
                    List<double> inEqList = new List<double>();
                    List<double> moveList = new List<double>();

                    inEqList.Clear();
                    moveList.Clear();

                    for (int i = 0; i <= 10; i++)
                    {
                        v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                        v = v.rotate(eqAngle + 1.5707963267948966);
                        newF = f.TransRotTrans(vInEq.v1, vInEq.v2, rotAngle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                        CalcWallCentroids(newF);
                        CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);
                        // Collects perEqSum, the perpendicular force sums.
                        inEqList.Add(perEqSum);
                        moveList.Add(move);
                        move = move + searchStep;
                    }

                    bool fit = false;
                    int left = 0;
                    int right = 0;
                    for (int i = 0; i < inEqList.Count - 1; i++)
                    {
                        if (Math.Sign(inEqList[i]) != Math.Sign(inEqList[i + 1]))
                        {
                            searchStep = Math.Abs(moveList[i + 1] - moveList[i]) / 10;
                            move = moveList[i];
                            fit = true;
                            left = i;
                            right = i + 1;
                            break;
                        }
                    }

                    if (!fit) { return false; }

                    // Only the end nearer zero is tested. If it is still above precision, the next
                    // round narrows the interval around the crossing.
                    if (Math.Abs(inEqList[left]) < Math.Abs(inEqList[right]))
                    {
                        if (Math.Abs(inEqList[left]) < precision)
                        {
                            balanceMove = moveList[left];
                            return true;
                        }
                        continue;
                    }
                    else
                    {
                        if (Math.Abs(inEqList[right]) < precision)
                        {
                            balanceMove = moveList[right];
                            return true;
                        }
                        continue;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the capacity, damping and reduction curves of every supporting ground-storey wall
        /// (CSM_SpecificWall) after CalcMassDist has set the surcharges. The extended masonry types
        /// go through CalcExtendedMatWallCurves with their material values converted to kN and m;
        /// the approximated concrete wall takes its bilinear values Fu, d1, d2 from the material.
        /// Returns false for a wall material without a curve method or on any error.
        /// </summary>
        public bool GetCurves(Building building, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType einspanngradCalcType, double charValueFactor, bool singleFloorPlan, double totalHeight, bool silent)
        {
            try
            {
                Floor f = building.floors[0];
                // Height in m from cm; in the loop, length is converted from cm and thickness from
                // mm to m.
                double height = f.Height / 100.0;
                foreach (Wall w in f.walls)
                {
                    if (!w.IsSupporting) { continue; }
                    CSM_SpecificWall wVals = w.CalcVals as CSM_SpecificWall;
                    MaterialWall mat = w.Material;
                    double length = w.Length / 100.0;
                    double thickness = w.Width / 1000.0;
                    double damp = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Enddämpfung]);
                    double redF = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft]);
                    double redV = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung]);
                    Curve capCurve = new Curve(), dmpCurve = new Curve(), redCurve = new Curve();
                    wVals.L2h = length / height;

                    if (mat is MaterialCSM_ConcreteApprox)
                    {
                        // Bilinear curve: Fu [kN] up to d1 [mm], held to d2 [mm].
                        wVals.Vf = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Fu]) * redF;
                        wVals.d1 = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_d1]) * redV;
                        wVals.d2 = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_d2]) * redV;
                        // Aspect ratio is length over height, and the surcharge per width is
                        // passed as N.
                        DbConnector.InterpolateApproxCurves(out capCurve, out dmpCurve, out redCurve, wVals.Vf, wVals.d1, wVals.d2, w.Length / f.Height, w.Surcharge / w.Width, 0.02, damp, 0, (int)dampModeReinforced, hystereticIndex);
                        wVals.CapCurve = capCurve;
                        wVals.DmpCurve = dmpCurve;
                        wVals.RedCurve = redCurve;
                        wVals.Vmax = wVals.Vf;
                        wVals.N = w.Surcharge / w.Width;
                    }
                    else if (mat is MaterialCommonMasonryDIN_EN_CSM_ext || mat is MaterialLicencedMasonryDIN_EN_CSM || mat is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                    {
                        // Strengths and moduli N/mm² -> kN/m², so that with lengths in m the forces are in kN.
                        double f_k = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Druckfestigkeit]) * 1000;
                        double fvk0 = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]) * 1000;
                        double f_st = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]) * 1000;
                        double f_bt_cal = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]) * 1000;
                        double E = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000;
                        double nu = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                        double rohdichte = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]);
                        double G_W = E / (2 * (1 + nu));
                        // Axial stress from the surcharge [kN/m] over the thickness.
                        double sigma_0 = w.Surcharge / thickness;

                        // alpha: height of zero moment over wall height, the restraint factor psi
                        // (1 cantilever, 0.5 full restraint); without a psi the wall is a cantilever.
                        double psi = 0;
                        CalcPsi(ref wVals, ref psi, w, building, E, einspanngradCalcType);
                        double alpha = psi > 0 ? psi : 1.0;

                        // Shear stress factor c of DIN EN 1996-1-1/NA: 1.0 for h/l <= 1, 1.5 for h/l >= 2.
                        double c = Math.Min(1.5, Math.Max(1.0, 0.5 + 0.5 * height / length));

                        // Drift limits in m: the material's own values, else from the deformation capacity model.
                        double d2_S = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_d2_S]);
                        double d2_Bl = Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_d2_Bl]);
                        if (d2_S <= 0 || d2_Bl <= 0)
                        {
                            CalcDeformationCapacity(mat, ref d2_Bl, ref d2_S, sigma_0, f_k, charValueFactor, height, length, alpha);
                        }

                        bool buttJointMortared = (mat as MaterialCommonMasonryDIN_EN).ButtJointMortared;
                        // Displacement step 0.1 mm, starting unloaded; kappa 1 (full section as shear area), p_v 1.
                        CalcExtendedMatWallCurves(wVals, w, length, height, thickness, 1.0, length, alpha, E, G_W, 0.0001, 0, sigma_0, 0, rohdichte, redV, fvk0, f_st, f_bt_cal, d2_S, d2_Bl, redF, c, 1.0, f_k, damp, w.Surcharge / w.Width, ref capCurve, ref dmpCurve, ref redCurve, buttJointMortared);
                        // An empty curve after the build makes the whole call return false.
                        if (wVals.CapCurve.Points == null || wVals.CapCurve.Points.Count == 0) { return false; }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits the ground slab onto ground-storey walls and supports through MassDistribution.
        /// It then sets each wall's Surcharge in kN/m and each support's Surcharge from the storeys
        /// above and the roof. It returns false on any exception.
        /// </summary>
        public bool CalcMassDist(Building building, int elemSize)
        {
            try
            {
                MassDistribution massDist = new MassDistribution();
                massDist.Init(building.floors[0], elemSize);
                massDist.Calc(0);

                // In single-batch mode it writes the wall shares to mineaLoad.txt next to the
                // batch file. If customLoad.txt exists there, its numbers replace the first shares
                // in order: lines starting with # are skipped, commas become decimal points and
                // unreadable lines count as 0. Walls beyond the last line keep their share.
                if (Global.singleBatchMode)
                {
                    string dir = Path.GetDirectoryName(Global.singleBatchPath);
                    string batch = "";
                    batch += string.Format("#werte aus minea" + "\r\n");
                    for (int i = 0; i < building.floors[0].walls.Count; i++)
                    {
                        batch += string.Format("{0}" + "\r\n", massDist.walls[i]);
                    }

                    double wallSum = 0;
                    double supportSum = 0;

                    foreach (double d in massDist.walls)
                    {
                        wallSum += d;
                    }

                    foreach (double d in massDist.supports)
                    {
                        supportSum += d;
                    }

                    batch += string.Format("#summe wände: {0}" + "\r\n", wallSum);
                    batch += string.Format("#summe stützen: {0}" + "\r\n", supportSum);

                    File.WriteAllText(dir + "\\mineaLoad.txt", batch);

                    if (System.IO.File.Exists(dir + "\\customLoad.txt"))
                    {
                        CultureInfo ci = CultureInfo.InvariantCulture;
                        string[] ls = File.ReadAllLines(dir + "\\customLoad.txt");
                        List<double> doubls = new List<double>();

                        foreach (string s in ls)
                        {
                            string tm = s.Trim();
                            if (tm.StartsWith("#")) { continue; }
                            tm = tm.Replace(",", ".");
                            try { doubls.Add(Convert.ToDouble(tm, ci)); } catch (Exception ex) { doubls.Add(0); }
                        }

                        for (int i = 0; i < building.floors[0].walls.Count; i++)
                        {
                            if (doubls.Count > i)
                            {
                                massDist.walls[i] = doubls[i];
                            }
                        }
                    }
                }

                double A_SLAB = building.floors[0].slab.edgePolygon.Area();
                foreach (Polygon p in building.floors[0].slab.openings) { A_SLAB -= p.Area(); }

                // UnitLoad is share × slab area in cm² / length in cm / 100.
                for (int i = 0; i < building.floors[0].walls.Count; i++)
                {
                    (building.floors[0].walls[i].CalcVals as CSM_SpecificWall).UnitLoad = massDist.walls[i] * (A_SLAB) / building.floors[0].walls[i].Length / 100;
                }
                // Supports get share × slab area in m², a total rather than a value per length.
                for (int i = 0; i < building.floors[0].supports.Count; i++)
                {
                    
                    building.floors[0].supports[i].UnitLoad = massDist.supports[i] * (A_SLAB) / 10000 ;
                    
                }


                ///korrektur!
                double korrFactor = 1;
                double buildingWeight = 0;

                foreach (Wall w in building.floors[0].walls)
                {
                    buildingWeight += (w.CalcVals as CSM_SpecificWall).UnitLoad * w.Length / 100;
                }

                foreach (Support s in building.floors[0].supports)
                {
                    buildingWeight += s.UnitLoad;
                }

                // The wall and support totals add up to the slab area in m² times the sum of all
                // shares, so korrFactor is 1 divided by that sum. Shares summing to 0.95 give
                // about 1.053. Each wall's UnitLoad·korrFactor·length/100 is then its load area in
                // m².
                korrFactor = (A_SLAB / 10000) / buildingWeight;
                /// wandlast für das darüberliegewnde geschoss + dach
                for (int i = 0; i < building.floors[0].walls.Count; i++)
                {
                    Wall w = building.floors[0].walls[i];
                    w.Surcharge = 0;

                    // This wall's own weight in kN, counted once for each storey above the ground
                    // floor.
                    w.Surcharge += (w.Width / 1000) * (building.floors[0].Height / 100) * (w.Length / 100) * (Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte])) * 9.81 / 1000 * (building.floors.Count - 1);

                    // Fläche Dachlaster
                    MaterialSlab_roof mat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;

                    // Load per m² of roof from the top slab's material; any other top-slab
                    // material gives 0 here.
                    double roofUnitLoad = mat == null ? 0 : mat.RoofSelfWeight + mat.CombinationCoefficient2 * mat.LiveLoad2;

                    // Other distribution modes use the wall's RoofLoadDistrFactor times the slab
                    // area in m²; unitLoad mode uses the wall's load area, as for the slabs.
                    if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad)
                    {
                        roofUnitLoad *= w.RoofLoadDistrFactor;
                        roofUnitLoad *= building.floors[0].slab.edgePolygon.Area() / 10000;
                    }
                    else
                    {
                        roofUnitLoad *= (w.CalcVals as CSM_SpecificWall).UnitLoad * korrFactor;
                        roofUnitLoad *= w.Length / 100;
                    }

                    // Eigengewicht + Nutzlast aus restlichen Decken
                    double slabUnitLoad = building.floors[0].slab.SelfWeight;
                    // Intermediate slabs use the ground slab's values once for each storey above,
                    // plus the top slab's self-weights and live load.
                    slabUnitLoad += building.floors[0].slab.CombinationCoefficient * building.floors[0].slab.LiveLoad;
                    slabUnitLoad *= (building.floors.Count - 1);
                    slabUnitLoad += mat.SelfWeight1 + mat.SelfWeight2;
                    slabUnitLoad += mat.CombinationCoefficient1 * mat.LiveLoad1;

                    w.Surcharge += roofUnitLoad + (w.CalcVals as CSM_SpecificWall).UnitLoad * korrFactor * slabUnitLoad * (w.Length / 100);// old norm only calcs with liveload(wrong)


                    // Total in kN divided by the length in m gives kN/m.
                    w.Surcharge /= w.Length / 100;
                }

                /// supports
                /// wandlast für das darüberliegende geschoss + dach
                for (int i = 0; i < building.floors[0].supports.Count; i++)
                {
                    Support s = building.floors[0].supports[i];
                    s.Surcharge = 0;

                    s.Surcharge += (s.Area / 1000000) * (building.floors[0].Height / 100) * (Convert.ToDouble(s.Material[Text_NoTranslation.MaterialProperty_Rohdichte])) * 9.81 / 1000 *
                        (building.floors.Count - 1);

                    // Fläche Dachlaster
                    MaterialSlab_roof mat = building.floors[building.floors.Count - 1].slab.Material as MaterialSlab_roof;

                    double roofUnitLoad = mat == null ? 0 : mat.RoofSelfWeight + mat.CombinationCoefficient2 * mat.LiveLoad2;

                    if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
                    {
                        roofUnitLoad *= s.UnitLoad * korrFactor;
                    }

                    // Eigengewicht + Nutzlast aus restlichen Decken
                    double slabUnitLoad = building.floors[0].slab.SelfWeight;
                    slabUnitLoad += building.floors[0].slab.CombinationCoefficient * building.floors[0].slab.LiveLoad;
                    slabUnitLoad *= (building.floors.Count - 1);
                    slabUnitLoad += mat.SelfWeight1 + mat.SelfWeight2;
                    slabUnitLoad += mat.CombinationCoefficient1 * mat.LiveLoad1;

                    // Supports keep a total force, not a value per length.
                    s.Surcharge += roofUnitLoad + (s.UnitLoad * korrFactor * slabUnitLoad);


                }



                (building.floors[0].CalcVals as CSM_SpecificFloor).LoadAreaBorders = massDist.LoadAreaBorders;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same scheme as CalcForceBalance, applied to the rotation. It brackets a sign change of
        /// the moment sum around rotAngle and refines the bracket whose lower end lies nearer
        /// rotAngle. The result is written to rotAngle.
        /// </summary>
        private bool CalcMomentumBalance(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, double eqAngle, double move, double momentum, ref double rotAngle)
        {
            try
            {
                double precision = Math.Abs(momentum) * 0.001;
                if (precision < breakPrecision)
                {
                    precision = breakPrecision;
                }

                int minRot = 10;

                double balanceAngle_left = 0;
                double balanceAngle_right = 0;

                SwitchInfo left = null;
                SwitchInfo right = null;
                if (!CalcMomentumAngles(f, vInEq, centroid, wallSkip, minRot, eqAngle, move, rotAngle, ref left, ref right))
                { return false; }

                if (left != null && right != null)
                {
                    if (Math.Abs(left.right - rotAngle) < Math.Abs(right.right - rotAngle))
                    {
                        right = null;
                        if (!CalcMomentumBalanceAngle(f, vInEq, centroid, wallSkip, eqAngle, move, left.right, precision, left, ref balanceAngle_left))
                        { return false; }
                    }
                    else
                    {
                        left = null;
                        if (!CalcMomentumBalanceAngle(f, vInEq, centroid, wallSkip, eqAngle, move, right.right, precision, right, ref balanceAngle_right))
                        { return false; }
                    }
                }
                else if (left != null)
                {
                    if (!CalcMomentumBalanceAngle(f, vInEq, centroid, wallSkip, eqAngle, move, left.right, precision, left, ref balanceAngle_left))
                    { return false; }
                }
                else if (right != null)
                {
                    if (!CalcMomentumBalanceAngle(f, vInEq, centroid, wallSkip, eqAngle, move, right.right, precision, right, ref balanceAngle_right))
                    { return false; }
                }



                if (left != null && right != null)
                {
                    if (Math.Abs(balanceAngle_left - rotAngle) < Math.Abs(balanceAngle_right - rotAngle))
                    { rotAngle = balanceAngle_left; }
                    else
                    { rotAngle = balanceAngle_right; }

                    return true;
                }
                else
                {
                    if (left != null)
                    {
                        rotAngle = balanceAngle_left;
                        return true;
                    }

                    rotAngle = balanceAngle_right;
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Rotation search at the fixed perpendicular shift move. It steps by searchAngleStep,
        /// converted to rad, up and down from startAngle until |angle| reaches maxAngle, and stops
        /// at the first change of the moment sum's sign.
        /// </summary>
        private bool CalcMomentumAngles(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, int minRot, double eqAngle, double move, double startAngle, ref SwitchInfo left, ref SwitchInfo right)
        {
            try
            {
                double searchStep = searchAngleStep * Math.PI / 180;

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;
                bool wallFail = false;
                List<int> failList = new List<int>();

                double angle = startAngle;

                // Verschiebung
                Vector2D v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                // The constant is π/2. The perpendicular shift is fixed here and stays the same
                // while only the angle changes.
                v = v.rotate(eqAngle + 1.5707963267948966);

                Floor newF = f.TransRotTrans(vInEq.v1, vInEq.v2, angle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                CalcWallCentroids(newF);
                CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);

                left = null;
                while (Math.Abs(angle) < maxAngle)
                {
                    angle = angle + searchStep;
                    newF = f.TransRotTrans(vInEq.v1, vInEq.v2, angle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                    CalcWallCentroids(newF);
                    double inEqSumSearch = 0;
                    double perEqSumSearch = 0;
                    double momentumSumSearch = 0;

                    CalcFloorForces(f, newF, eqAngle, ref inEqSumSearch, ref perEqSumSearch, ref momentumSumSearch, ref failList, ref wallFail);

                    if (Math.Sign(momentumSum) != Math.Sign(momentumSumSearch))
                    {
                        left = new SwitchInfo(angle, angle - searchStep);
                        break;
                    }
                }


                angle = startAngle;
                right = null;
                while (Math.Abs(angle) < maxAngle)
                {
                    angle = angle - searchStep;
                    newF = f.TransRotTrans(vInEq.v1, vInEq.v2, angle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                    CalcWallCentroids(newF);
                    double inEqSumSearch = 0;
                    double perEqSumSearch = 0;
                    double momentumSumSearch = 0;

                    CalcFloorForces(f, newF, eqAngle, ref inEqSumSearch, ref perEqSumSearch, ref momentumSumSearch, ref failList, ref wallFail);

                    if (Math.Sign(momentumSum) != Math.Sign(momentumSumSearch))
                    {
                        // Built directly as (higher end, lower end), the same order that
                        // CalcForceMoves produces after its step back.
                        right = new SwitchInfo(angle + searchStep, angle);
                        break;
                    }
                }

                if (left == null && right == null) { return false; }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same refinement as CalcForceBalanceMove, applied to the moment sum: up to 10 rounds of
        /// 11 angles, each round narrowing to a tenth of the crossing interval. The perpendicular
        /// shift vector is built once before the loop.
        /// </summary>
        private bool CalcMomentumBalanceAngle(Floor f, Vector2D vInEq, PointD centroid, List<int> wallSkip, double eqAngle, double move, double startAngle, double precision, SwitchInfo minSi, ref double balanceAngle)
        {
            try
            {

                double searchStep = Math.Abs(minSi.left - minSi.right) / 10;

                double inEqSum = 0;
                double perEqSum = 0;
                double momentumSum = 0;
                bool wallFail = false;

                double angle = startAngle;

                List<int> failList = new List<int>();

                Vector2D v = new Vector2D(centroid, new PointD(centroid.X + move, centroid.Y));
                v = v.rotate(eqAngle + 1.5707963267948966);

                Floor newF = null;

                // Verschiebung
                for (int n = 0; n < 10; n++)
                {
                    List<double> momentumList = new List<double>();
                    List<double> angleList = new List<double>();

                    momentumList.Clear();
                    angleList.Clear();

                    for (int i = 0; i <= 10; i++)
                    {
                        newF = f.TransRotTrans(vInEq.v1, vInEq.v2, angle, new PointD(centroid.X + vInEq.v1, centroid.Y + vInEq.v2), v.v1, v.v2, wallSkip);
                        CalcWallCentroids(newF);
                        CalcFloorForces(f, newF, eqAngle, ref inEqSum, ref perEqSum, ref momentumSum, ref failList, ref wallFail);
                        momentumList.Add(momentumSum);
                        angleList.Add(angle);
                        angle = angle + searchStep;
                    }

                    bool fit = false;
                    int left = 0;
                    int right = 0;
                    for (int i = 0; i < momentumList.Count - 1; i++)
                    {
                        if (Math.Sign(momentumList[i]) != Math.Sign(momentumList[i + 1]))
                        {
                            // The next round scans the crossing interval in tenths, starting from
                            // its lower end.
                            searchStep = Math.Abs(angleList[i + 1] - angleList[i]) / 10;
                            angle = angleList[i];
                            fit = true;
                            left = i;
                            right = i + 1;
                            break;
                        }
                    }

                    if (!fit) { return false; }

                    if (Math.Abs(momentumList[left]) < Math.Abs(momentumList[right]))
                    {
                        if (Math.Abs(momentumList[left]) < precision)
                        {
                            balanceAngle = angleList[left];
                            return true;
                        }
                        continue;
                    }
                    else
                    {
                        if (Math.Abs(momentumList[right]) < precision)
                        {
                            balanceAngle = angleList[right];
                            return true;
                        }
                        continue;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
