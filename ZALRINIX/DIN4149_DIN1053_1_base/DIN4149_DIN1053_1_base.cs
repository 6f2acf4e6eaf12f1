using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Abstract class to hold general methods, which will be used in DIN 1053-1 parts
    /// </summary>
    abstract public class DIN4149_DIN1053_1_base : DIN4149_comp_base
    {
        /// <summary>
        /// Calculation of effective length of wall according to DIN 1053-1, 9.1.11.2.2
        /// </summary>
        /// <param name="b">Building, which contains the wall</param>
        /// <param name="f">Floor, which contains the wall</param>
        /// <param name="w">Wall for calculation</param>
        /// <param name="clearHeight"> Clear height for wall required for calculation of free bracing length</param>
        /// <returns></returns>
        protected double calcDIN1053_1_EffectiveLength(Building b, Floor f,  Wall w, double clearHeight)
        {
            // Returns the largest effective length over all wall segments between bracing points,
            // in the same unit as clearHeight. A segment that yields NaN sets the result to NaN,
            // but a later segment with a positive value can still replace it, because NaN never
            // compares greater.
            double effectiveWallLength = 0;
            ((DIN1053_1_Specifics_Wall)w.CalcVals).realBracingWalls = new List<int>();

            // Check for bracing walls
            foreach (int n in ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).BracingWalls)
            {
                // If no wall on the floor has name n, bw stays null and the length check below
                // throws.
                Wall bw = null;
                foreach (Wall wa in f.walls)
                {
                    if (wa.Name == n)
                        bw = wa;
                }

                // A cross wall counts as bracing only if its length, in the unit of clearHeight,
                // is at least a fifth of the clear height, and its Width is at least a third of
                // this wall's Width and never below 115. Example: clearHeight 2.5 needs a length
                // of at least 0.5, and a Width of 240 needs a bracing Width of at least 115.
                if (bw.Length / 100.0 >= clearHeight / 5 && bw.Width >= Math.Max((w.Width / 3.0), 115))
                    ((DIN1053_1_Specifics_Wall)w.CalcVals).realBracingWalls.Add(n);
            }

            List<PointF> lWallCorner = new List<PointF>();

            bool startInPolygon = false;
            bool endInPolygon = false;

            // For a vertical wall the intersection X is forced back onto the wall line below, so
            // small float errors in the intersection do not produce separate corner points.
            bool bVertical = w.X1s == w.X2s;

            foreach (int i in ((DIN1053_1_Specifics_Wall)w.CalcVals).realBracingWalls)
            {
                Wall bw = null;
                foreach (Wall wa in f.walls)
                {
                    if (wa.Name == i)
                        bw = wa;
                }

                // Only the point on this wall's line where the two walls cross is kept. Two
                // bracing walls that meet the wall at the same point add a single corner.
                PointF c = intersect(new PointF((float)w.X1s, (float)w.Y1s), new PointF((float)w.X2s, (float)w.Y2s), new PointF((float)bw.X1s, (float)bw.Y1s), new PointF((float)bw.X2s, (float)bw.Y2s));
                if (bVertical)
                    c.X = (float)w.X1s;

                if (!lWallCorner.Contains(c))
                    lWallCorner.Add(c);
            }
            // Sorting puts the corners in order along the wall, so neighbouring entries bound one
            // segment. The start and end checks below rely on this order.
            lWallCorner.Sort(PointFCompare);

            // Both wall ends are taken as braced unless the checks below find that the first or
            // last corner lies inside the wall.
            startInPolygon = endInPolygon = true;

            // With no bracing wall, the only segment is the whole wall, held only at its top and
            // bottom.
            if (lWallCorner.Count == 0)
            {

                startInPolygon = endInPolygon = false;

                lWallCorner.Add(new PointF((float)w.X1s, (float)w.Y1s));

                lWallCorner.Add(new PointF((float)w.X2s, (float)w.Y2s));
            }
            else
            {
                // If the first corner lies after the wall's start point, the free end is added as
                // a corner and the first segment counts as unbraced at its start. The same applies
                // to the last corner and the end point below.
                if (PointFCompare(lWallCorner[0], new PointF((float)w.X1s, (float)w.Y1s)) > 0)
                {
                    startInPolygon = false;
                    lWallCorner.Insert(0, new PointF((float)w.X1s, (float)w.Y1s));
                }

                if (PointFCompare(lWallCorner[lWallCorner.Count - 1], new PointF((float)w.X2s, (float)w.Y2s)) < 0)
                {
                    endInPolygon = false;
                    lWallCorner.Add(new PointF((float)w.X2s, (float)w.Y2s));
                }
            }

            int bracingCount = 0;
            int origBracingCount = 0;
            // Each segment starts with 2 bracings, top and bottom. A braced side edge adds one.
            // Inner corners always count as braced, so only the first and last segments can lose a
            // side bracing.
            for (int i = 0; i < lWallCorner.Count - 1; i++)
            {
                // The segment length is divided by 100, the same scaling as w.Length / 100.0, so
                // it can be compared with the wall length and with clearHeight.
                double bLength = Math.Sqrt(sqDist(lWallCorner[i], lWallCorner[i + 1])) / 100;


                bracingCount = 2;

                if (i == 0)
                {
                    if (startInPolygon)
                        bracingCount++;
                }
                else
                {
                    bracingCount++;
                }

                if (i + 1 == lWallCorner.Count - 1)
                {
                    if (endInPolygon)
                        bracingCount++;
                }
                else
                {
                    bracingCount++;
                }
                // The count before the limits below are applied is kept, so the stored result can
                // show both values.
                origBracingCount = bracingCount;

                // A segment longer than the wall, allowing 0.001 of tolerance, or a NaN length
                // means the corners are not on the wall. The segment then falls back to top and
                // bottom bracing only, and the failure is flagged.
                if (double.IsNaN(bLength) || (bLength > w.Length / 100.0 + 0.001))
                {
                    bracingCount = 2;
                    ((DIN1053_1_Specifics_Wall)w.CalcVals).bLengthFailed = true;
                }

                // Side bracing is ignored once the segment is too long for the wall width. With
                // three bracings the limit is 15 times the width in metres, and with four it is 30
                // times. Example: a Width of 240 gives limits of 3.6 and 7.2.
                if (3 == bracingCount && bLength > 15 * (w.Width / 1000d))
                    bracingCount = 2;
                if (4 == bracingCount && bLength > 30 * (w.Width / 1000d))
                    bracingCount = 2;



                double tempCap = 0;
                double beta = 1;
                int RegularExcMiddle = ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle;
                // Walls of Width 175 or less use a reduction factor beta of 0.75, and thicker
                // walls use 1.
                if (w.Width <= 175)
                {
                    beta = 0.75;
                }
                else
                {
                    beta = 1;
                }

                // DIN 1053-1 9.1.11.2.2 with changes
                switch (bracingCount)
                {
                    case 2:
                        // With two bracings, beta 0.75 applies only while the eccentricity is at
                        // most Width/6. Between Width/6 and Width/3 the factor rises linearly from
                        // 0.75 to 1, and above that the full clear height is used. Example: Width
                        // 175 and RegularExcMiddle 44 give 0.75 + 0.25·(44−29.17)/29.17 ≈ 0.877.
                        if (beta == 1)
                            tempCap = beta * clearHeight; //h = 1

                        else if (RegularExcMiddle <= w.Width / 6.0)
                            tempCap = beta * clearHeight; //h = 1

                        else if ((w.Width / 6.0 < RegularExcMiddle) && (RegularExcMiddle < w.Width / 3.0))
                            tempCap = (0.75 + 0.25 * (((double)RegularExcMiddle - w.Width / 6.0) / (w.Width / 6.0))) * clearHeight;

                        else
                            tempCap = 1 * clearHeight;

                        break;
                    case 3:
                        // With three bracings the length is reduced by the side edge, but never
                        // below 0.3 times the clear height.
                        tempCap = 1 / (1 + Math.Pow((beta * clearHeight / 3) / bLength, 2)) * beta * clearHeight;
                        tempCap = Math.Max(tempCap, 0.3 * clearHeight);
                        break;
                    case 4:
                        // With four bracings and a segment shorter than the clear height, half the
                        // segment length is used.
                        if (clearHeight <= bLength)
                            tempCap = 1 / (1 + Math.Pow((beta * clearHeight) / bLength, 2)) * beta * clearHeight;
                        else
                            tempCap = bLength / 2;

                        break;
                    default:
                        // Any other count has no rule, so NaN marks the result as undetermined.
                        tempCap = double.NaN;
                        break;
                }

                if (double.IsNaN(tempCap))
                {
                    effectiveWallLength = tempCap;

                    DIN1053_1_Specifics_Wall wall = (DIN1053_1_Specifics_Wall)w.CalcVals;
                    wall.origBracingCount = -1;
                    wall.bracingCount = -1;
                    wall.bLength = double.NaN;
                    wall.beta = double.NaN;
                }

                // Only the governing segment, the one with the largest effective length, records
                // its bracing details on the wall.
                if (tempCap > effectiveWallLength)
                {
                    effectiveWallLength = tempCap;
                    // bracingCount
                    // langest bracinglength
                    DIN1053_1_Specifics_Wall wall = (DIN1053_1_Specifics_Wall)w.CalcVals;
                    wall.origBracingCount = origBracingCount;
                    wall.bracingCount = bracingCount;
                    wall.bLength = bLength;
                    wall.beta = beta;
                }


            }

            return effectiveWallLength;
        }

        /// <summary>
        /// DIN 1053-1 (accurate method, 7.9) values of the wall evidences: the resistances, the
        /// stresses at the wall foot and at mid-height with the second-order eccentricity, and the
        /// shear stress at the foot, for earthquake and, when given, wind. The evidence states are
        /// judged by the caller.
        /// </summary>
        protected override void CalcEvidence(BuildingDINcomp_base building, Floor f, double lever, Wall w)
        {
            DIN1053_1_Specifics_Wall cv = (DIN1053_1_Specifics_Wall)w.CalcVals;

            // Resistances in kN/m² from the material's N/mm²: β_R = 2.67·σ0, β_RHS = 2·σ0HS.
            cv.beta_R = 2.67 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung]) * 1000;
            cv.beta_RHS = 2 * Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]) * 1000;
            cv.beta_RZ = Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]) * 1000;

            // Nachweis Wandfuß, Normalkräfte
            DIN1053_1_Specifics_Wall.EvidVals ev = cv.EvidNormalForceFoot;
            ev.NormalForce = cv.NormalForceFoot;
            ev.Momentum_WallDir = cv.MomentumFoot;
            calcStressVals_NF(w, ev);

            // Clear height: storey height in m minus the slab thickness in mm converted to m.
            cv.clearHeight = (f.Height / 100) - (f.slab.Material.Thickness / 1000.0);
            //Effektive Knicklaenge
            cv.h_k = calcDIN1053_1_EffectiveLength(building, f, w, cv.clearHeight);
            // λ = h_k / d, m = 6·e / d with the regular eccentricity e (mm) at mid-height, and
            // the extra eccentricity f = λ·(1 + m) / 1800 · h_k.
            double wallWidth = w.Width / 1000.0;
            double excMiddle = ((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).RegularExcMiddle / 1000.0;
            cv.slenderness = cv.h_k / wallWidth;
            cv.exc_Factor_m = 6 * excMiddle / wallWidth;
            cv.extra_Exc = cv.slenderness * (1 + cv.exc_Factor_m) / 1800 * cv.h_k;

            // Nachweis Wandmitte, Normalkräfte
            ev = cv.EvidNormalForceMiddle;
            ev.NormalForce = cv.NormalForceMiddle;
            ev.Momentum_WallDir = cv.MomentumMiddle;
            ev.Excentricity_OutDir = excMiddle + cv.extra_Exc;
            calcStressVals_NF(w, ev);

            // Shear distribution factor c: 1 for h/l ≤ 1, 1.5 for h/l ≥ 2, linear in between.
            double lever2LengthRatio = lever / (w.Length / 100);
            double c = 1;
            if (lever2LengthRatio >= 2)
                c = 1.5;
            else if (lever2LengthRatio > 1)
                c = 0.5 * (lever2LengthRatio - 1) + 1;

            // Nachweis Wand, Schubkräfte: τ = c·V / A on the pressed area A of the foot evidence,
            // σ = N / A, max τ the smaller of friction failure (β_RHS + 0.6·σ) and brick tensile
            // failure.
            void calcShear(DIN1053_1_Specifics_Wall.EvidVals foot, double shearForce, DIN1053_1_Specifics_Wall.EvidVals shear)
            {
                double area = foot.pLength * foot.pWidth;
                double sigma = foot.NormalForce / area;
                shear.Stress_ShearForce = c * shearForce / area;
                shear.MaxStress_ShearForce = Math.Min(cv.beta_RHS + 0.6 * sigma, 0.45 * cv.beta_RZ * Math.Sqrt(1 + sigma / cv.beta_RZ));
            }
            calcShear(cv.EvidNormalForceFoot, cv.ShearForceFoot, cv.EvidShearForceFoot);

            if (building.WindGiven)
            {
                // With negative wind loads the larger in magnitude of each value and its Neg twin
                // counts.
                double shearForceWind = cv.ShearForceWindFoot;
                double momentumWindFoot = cv.MomentumWindFoot;
                double momentumWindMiddle = cv.MomentumWindMiddle;
                if (building.UseNegativeWindLoads)
                {
                    if (Math.Abs(cv.ShearForceWindFootNeg) > Math.Abs(shearForceWind))
                        shearForceWind = cv.ShearForceWindFootNeg;
                    if (Math.Abs(cv.MomentumWindFootNeg) > Math.Abs(momentumWindFoot))
                        momentumWindFoot = cv.MomentumWindFootNeg;
                    if (Math.Abs(cv.MomentumWindMiddleNeg) > Math.Abs(momentumWindMiddle))
                        momentumWindMiddle = cv.MomentumWindMiddleNeg;
                }

                ev = cv.EvidNormalForceFoot_Wind;
                ev.NormalForce = cv.NormalForceFootWind;
                ev.Momentum_WallDir = momentumWindFoot;
                calcStressVals_NF(w, ev);

                ev = cv.EvidNormalForceMiddle_Wind;
                ev.NormalForce = cv.NormalForceMiddleWind;
                ev.Momentum_WallDir = momentumWindMiddle;
                ev.Excentricity_OutDir = excMiddle + cv.extra_Exc;
                calcStressVals_NF(w, ev);

                calcShear(cv.EvidNormalForceFoot_Wind, shearForceWind, cv.EvidShearForceFoot_Wind);
            }
        }



        /// <summary>
        /// Calculate the stress induced by normal forces from dead+live loads acting in the middle of the cross section  (NF_Evid)
        /// </summary>
        /// <param name="w">wall for calculation</param>
        /// <param name="eVals">Input/Output structure containing stress input vals from normalVals + output vals</param>
        protected void calcStressVals_NF(Wall w, DIN1053_1_Specifics_Wall.EvidVals eVals)
        {
            // A zero normal force gives an infinite or NaN eccentricity here, and that value flows
            // into the stress branches below.
            eVals.Excentricity_WallDir = eVals.Momentum_WallDir / eVals.NormalForce;
            eVals.Momentum_OutDir = eVals.Excentricity_OutDir * eVals.NormalForce;

            double wallLength = w.Length / 100.0;
            double wallWidth = w.Width / 1000.0;

            // Compute area, if bricked with overlap
            double area_Overlap = 3.0 * ((wallLength / 2.0) - eVals.Excentricity_WallDir);
            double width_Overlap = 3.0 * ((wallWidth / 2.0) - eVals.Excentricity_OutDir);

            // With no out-of-plane eccentricity, the stress depends only on the in-plane
            // eccentricity.
            if (eVals.Excentricity_OutDir == 0.0)
            {
                // Calculate total stress and effective wall area without wind
                if (eVals.Excentricity_WallDir <= wallLength / 18.0)
                {
                    eVals.Stress_Total_NF_Evid = eVals.NormalForce / (wallLength * wallWidth);
                }
                else if ((wallLength / 18.0 < eVals.Excentricity_WallDir) &&
                    (eVals.Excentricity_WallDir <= wallLength / 6.0))
                {
                    eVals.Stress_Total_NF_Evid = (eVals.NormalForce / (wallLength * wallWidth)) * (1 + (6 * eVals.Excentricity_WallDir / wallLength));
                }
                else
                {
                    double area = (wallLength / 2.0) - eVals.Excentricity_WallDir;
                    eVals.Stress_Total_NF_Evid = (2.0 * eVals.NormalForce) / (3.0 * area * wallWidth);                         // Equation DIN 1053-1 : 9.1.3.1.2, Equation (5)
                }
            }
            else
            {
                // Calculate total stress and effective wall area without wind
                if ((eVals.Excentricity_WallDir <= wallLength / 18.0) && (eVals.Excentricity_OutDir <= wallWidth / 18.0))
                {
                    // With eccentricities in both directions, the stress factor comes from the two
                    // relative eccentricities e/L and e/t. Outside the table GetMuValue returns 0,
                    // which makes the stress 0.
                    eVals.Stress_Total_NF_Evid = eVals.NormalForce / (wallLength * wallWidth);      // Simple case, with small enough excentricities in both directions
                }
                else
                {

                    double mu = GetMuValue(eVals.Excentricity_WallDir / wallLength, eVals.Excentricity_OutDir / wallWidth);
                    eVals.Stress_Total_NF_Evid = mu * eVals.NormalForce / (wallLength * wallWidth);

                }
            }

            // Each of pLength and pWidth is the full side while its eccentricity is within the
            // core (one sixth), and the compressed length otherwise.
            eVals.pLength = (eVals.Excentricity_WallDir <= wallLength / 6.0) ? (wallLength) : (area_Overlap);  // area_Overlap = bw_
            eVals.pWidth = (eVals.Excentricity_OutDir <= wallWidth / 6.0) ? (wallWidth) : (width_Overlap);      // width_Overlap = hw_
        }




        /// <summary>
        /// Calculate the mue value based on the two given exceedings of the middle(wallLength direction) and 
        /// bottom (wallWidth direction) quarter, taken from Juretzek L., Zum Tragfähigkeitsverhalten von 
        /// Mauerwerkswänden unter exzentrischer Normalkraft, Schriftenreihe des Instituts für Baustatik der Universität Karlsruhe (TH), 2005, Heft 7
        /// </summary>
        /// <param name="b">Ecentricity in wallLength direction of the wall</param>
        /// <param name="d">Eccentricity in wallWidth direction of the wall</param>
        /// <returns></returns>
        protected double GetMuValue(double b, double d)
        {
            // Bilinear interpolation of the stress factor. b indexes the table rows and d indexes
            // the position within a row. Values outside 0..0.32, cells missing at the short row
            // ends, or any exception return 0.
            double stress = 0;

            try
            {
                double[] n = {0, 0.02, 0.04, 0.06, 0.08,
                  0.10, 0.12, 0.14, 0.16, 0.18,
                  0.20, 0.22, 0.24, 0.26, 0.28,
                  0.30, 0.32};

                double[] m = { 0, 0.02, 0.04, 0.06, 0.08,
                  0.10, 0.12, 0.14,  0.16, 0.18,
                  0.20, 0.22, 0.24,  0.26, 0.28,
                  0.30, 0.32};

                List<double[]> mue = new List<double[]>();

                mue.Add(new double[] { 1.00, 1.12, 1.24, 1.36, 1.48, 1.60, 1.72, 1.84, 1.96, 2.08, 2.22, 2.38, 2.56, 2.78, 3.03, 3.33, 3.70 });
                mue.Add(new double[] { 1.12, 1.24, 1.36, 1.48, 1.60, 1.72, 1.84, 1.96, 2.08, 2.21, 2.36, 2.53, 2.72, 2.95, 3.22, 3.54, 3.93 });
                mue.Add(new double[] { 1.24, 1.36, 1.48, 1.60, 1.72, 1.84, 1.96, 2.08, 2.21, 2.35, 2.50, 2.68, 2.88, 3.13, 3.41, 3.75, 4.17 });
                mue.Add(new double[] { 1.36, 1.48, 1.60, 1.72, 1.84, 1.96, 2.08, 2.21, 2.34, 2.49, 2.66, 2.84, 3.06, 3.32, 3.62, 3.98, 4.43 });
                mue.Add(new double[] { 1.48, 1.60, 1.72, 1.84, 1.96, 2.08, 2.21, 2.34, 2.48, 2.64, 2.82, 3.02, 3.25, 3.52, 3.84, 4.23, 4.70 });
                mue.Add(new double[] { 1.60, 1.72, 1.84, 1.96, 2.08, 2.20, 2.34, 2.48, 2.63, 2.80, 2.99, 3.20, 3.46, 3.74, 4.08, 4.49, 4.99 });
                mue.Add(new double[] { 1.72, 1.84, 1.96, 2.08, 2.21, 2.34, 2.48, 2.63, 2.80, 2.98, 3.18, 3.41, 3.68, 3.98, 4.35, 4.78 });
                mue.Add(new double[] { 1.84, 1.96, 2.08, 2.21, 2.34, 2.48, 2.63, 2.79, 2.97, 3.17, 3.39, 3.64, 3.92, 4.24, 4.63, 5.09 });
                mue.Add(new double[] { 1.96, 2.08, 2.21, 2.34, 2.48, 2.63, 2.80, 2.97, 3.17, 3.38, 3.62, 3.88, 4.18, 4.53, 4.94, 5.43 });
                mue.Add(new double[] { 2.08, 2.21, 2.35, 2.49, 2.64, 2.80, 2.98, 3.17, 3.38, 3.61, 3.86, 4.15, 4.47, 4.84, 5.28 });
                mue.Add(new double[] { 2.22, 2.36, 2.50, 2.66, 2.82, 2.99, 3.18, 3.39, 3.62, 3.86, 4.14, 4.44, 4.79, 5.19, 5.66 });
                mue.Add(new double[] { 2.38, 2.53, 2.68, 2.84, 3.02, 3.20, 3.41, 3.64, 3.88, 4.15, 4.44, 4.77, 5.15, 5.57 });
                mue.Add(new double[] { 2.56, 2.72, 2.88, 3.06, 3.25, 3.46, 3.68, 3.92, 4.18, 4.47, 4.79, 5.15, 5.55 });
                mue.Add(new double[] { 2.78, 2.95, 3.13, 3.32, 3.52, 3.74, 3.98, 4.24, 4.53, 4.84, 5.19, 5.57 });
                mue.Add(new double[] { 3.03, 3.22, 3.41, 3.62, 3.84, 4.08, 4.35, 4.63, 4.94, 5.28, 5.66 });
                mue.Add(new double[] { 3.33, 3.54, 3.75, 3.98, 4.23, 4.49, 4.78, 5.09, 5.43 });
                mue.Add(new double[] { 3.70, 3.93, 4.17, 4.43, 4.70, 4.99 });

                if (d < m[0] || d > m[m.Length - 1])
                    return stress;

                if (b < n[0] || b > n[n.Length - 1])
                    return stress;

                int iLeft = -1;
                int iRight = -1;

                // iLeft is the row at or below b and iRight is the column at or below d. An exact
                // match on a grid value finds the lower interval.
                for (int i = 0; i < n.Length - 1; i++)
                {
                    if ((n[i] <= b) && (b <= n[i + 1]))
                    {
                        iLeft = i;
                        break;
                    }
                }

                for (int i = 0; i < m.Length - 1; i++)
                {
                    if ((m[i] <= d) && (d <= m[i + 1]))
                    {
                        iRight = i;
                        break;
                    }
                }

                //ermittel Y Wert
                double stressIrightILeft = 0;
                double stressIrightILeftPlus1 = 0;

                int iN = iLeft;
                int iM = iRight;
                // The neighbour index moves up only when the value lies strictly between two grid
                // points, so exact grid values need no interpolation.
                if (m[iRight] < d) { iM++; }
                if (n[iLeft] < b) { iN++; }

                // The table is triangular, so a neighbour cell beyond the end of the upper row
                // means the combination lies outside the table.
                if (mue[iN].Length - 1 < iM) { return stress; }

                if (iRight == iM)
                {
                    stressIrightILeft = mue[iLeft][iRight];
                    stressIrightILeftPlus1 = mue[iN][iRight];
                }
                else
                {
                    // Interpolation along d within the lower and upper rows. Example: d 0.03 in
                    // row 0 gives 1.12 + 0.12·0.5 = 1.18.
                    stressIrightILeft = mue[iLeft][iRight] + (mue[iLeft][iM] - mue[iLeft][iRight]) * ((d - m[iRight]) / (m[iM] - m[iRight]));
                    stressIrightILeftPlus1 = mue[iN][iRight] + (mue[iN][iM] - mue[iN][iRight]) * ((d - m[iRight]) / (m[iM] - m[iRight]));
                }



                //ermittel X Wert
                if (iLeft == iN)
                {
                    stress = stressIrightILeft;
                    
                }
                else
                {
                    // Interpolation along b between the two interpolated row values.
                    stress = stressIrightILeft + (stressIrightILeftPlus1 - stressIrightILeft) * ((b - n[iLeft]) / (n[iN] - n[iLeft]));

                }


            }
            catch (Exception)
            {
                return stress;
            }

            return stress;
        }



    }

    /// <summary>
    /// Class for holding additional , non input variables , in wall
    /// extends DINCompSpecifics_Wall
    /// </summary>
    public class DIN1053_1_Specifics_Wall : DINCompSpecifics_Wall
    {
        public double pressedAreaFoot;
        /// <summary>
        /// Stress Evidences for NF_Ev,Mw_R
        /// </summary>
        public class EvidVals
        {

            private double _normalForce;
            // normal force in the center of the wall and load case

            private double _momentum_WallDir;
            // momentum in wall direction

            private double _momentum_OutDir;
            // momentum in out direction

            private double _shearForce_WallDir;
            // Shear force;

            private double _excentricity_WallDir;
            // excentricity in the direction of the wall

            private double _excentricity_OutDir;
            // excentricity in the out direction

            private double _stress_NormalForce;
            // Stress caused by normal force sum

            private double _stress_Momentum_WallDir;
            // (positive signed) stress caused by momentum in wall direction

            private double _stress_Momentum_OutDir;
            // (positive signed) stress caused by momentum in out direction

            private double _stress_Total_NF_Evid;
            // final normal stress in the wall for NF_Ev

            private double _stress_ShearForce;
            // Stress caused by shear force
            private double _maxStress_ShearForce;
            /// <summary>
            /// The pLength that should be used for the next check. (Other pLength, for example different edge distances) could apply.
            /// </summary>
            public double pLength;
            /// <summary>
            /// The pWidth that should be used for the next check. 
            /// </summary>
            public double pWidth;


            public EvidVals()
            {
                _normalForce = _momentum_OutDir = _momentum_WallDir = _shearForce_WallDir = 0;
                _excentricity_OutDir = _excentricity_WallDir = 0;
                _stress_Momentum_OutDir = _stress_Momentum_WallDir = _stress_NormalForce = _stress_ShearForce = _stress_Total_NF_Evid = 0;

                _maxStress_ShearForce = 0;
            }

            /// <summary>
            /// Copies every private field. pLength and pWidth are not copied and start at 0.
            /// </summary>
            public EvidVals(EvidVals orig)
            {
                _normalForce = orig._normalForce;
                _momentum_WallDir = orig._momentum_WallDir;
                _momentum_OutDir = orig._momentum_OutDir;
                _shearForce_WallDir = orig._shearForce_WallDir;
                _excentricity_WallDir = orig._excentricity_WallDir;
                _excentricity_OutDir = orig._excentricity_OutDir;
                _stress_NormalForce = orig._stress_NormalForce;
                _stress_Momentum_WallDir = orig._stress_Momentum_WallDir;
                _stress_Momentum_OutDir = orig._stress_Momentum_OutDir;
                _stress_Total_NF_Evid = orig._stress_Total_NF_Evid;
                _stress_ShearForce = orig._stress_ShearForce;

                _maxStress_ShearForce = orig._maxStress_ShearForce;
            }

            #region Properties
            /// <summary>
            /// Normal force without windload (Non windload NormalForceMiddle)
            /// </summary>
            public double NormalForce
            {
                get { return _normalForce; }
                set { _normalForce = value; }
            }

            /// <summary>
            /// Momentum in wall direction in kNm.
            /// </summary>
            public double Momentum_WallDir
            {
                get { return _momentum_WallDir; }
                set { _momentum_WallDir = value; }
            }

            /// <summary>
            /// Momentum in out direction in kNm
            /// </summary>
            public double Momentum_OutDir
            {
                get { return _momentum_OutDir; }
                set { _momentum_OutDir = value; }
            }

            /// <summary>
            /// Shear force in wall direction in kN
            /// </summary>
            public double ShearForce_WallDir
            {
                get { return _shearForce_WallDir; }
                set { _shearForce_WallDir = value; }
            }

            /// <summary>
            /// Excentricity of the compound in direction of the wall in m.
            /// </summary>
            public double Excentricity_WallDir
            {
                get { return _excentricity_WallDir; }
                set { _excentricity_WallDir = value; }
            }

            /// <summary>
            /// Excentricity of the compound in direction, vertical to the wall in m.
            /// </summary>
            public double Excentricity_OutDir
            {
                get { return _excentricity_OutDir; }
                set { _excentricity_OutDir = value; }
            }

            /// <summary>
            /// Stress caused by normal force
            /// </summary>
            public double Stress_NormalForce
            {
                get
                {
                    return _stress_NormalForce;
                }
                set
                {
                    _stress_NormalForce = value;
                }
            }

            /// <summary>
            /// Stress caused by momentum in wall direction
            /// </summary>
            public double Stress_Momentum_WallDir
            {
                get
                {
                    return _stress_Momentum_WallDir;
                }
                set
                {
                    _stress_Momentum_WallDir = value;
                }
            }

            /// <summary>
            /// Stress caused by momentum in out direction
            /// </summary>
            public double Stress_Momentum_OutDir
            {
                get
                {
                    return _stress_Momentum_OutDir;
                }
                set
                {
                    _stress_Momentum_OutDir = value;
                }
            }

            /// <summary>
            /// Total stress caused by all external and internal forces, calculated with overlapping method
            /// </summary>
            public double Stress_Total_NF_Evid
            {
                get
                {
                    return _stress_Total_NF_Evid;
                }
                set
                {
                    _stress_Total_NF_Evid = value;
                }
            }

            /// <summary>
            /// Stress caused by shear force
            /// </summary>
            public double Stress_ShearForce
            {
                get
                {
                    return _stress_ShearForce;
                }
                set
                {
                    _stress_ShearForce = value;
                }
            }

            /// <summary>
            /// Maximum stress in the wall caused by shear forces
            /// </summary>
            public double MaxStress_ShearForce
            {
                get
                {
                    return _maxStress_ShearForce;
                }
                set
                {
                    _maxStress_ShearForce = value;
                }
            }
            #endregion Properties

        }

        private double _beta_R;

        public double beta_RHS;

        public double beta_RZ;

        /// <summary>
        /// The clear height used in the DIN 1053-1 calculation
        /// </summary>
        public double clearHeight;

        /// <summary>
        /// slenderness
        /// </summary>
        public double slenderness;


        /// <summary>
        /// Second order excentricity
        /// </summary>
        public double exc_Factor_m;

        /// <summary>
        /// Real excentricity for second order momentums
        /// </summary>
        public double extra_Exc;

        private double _eps_D;

        private double _eps_R;

        public EvidVals EvidNormalForceFoot;
        public EvidVals EvidNormalForceMiddle;
        public EvidVals EvidShearForceFoot;
        public EvidVals EvidNormalForceFoot_Wind;
        public EvidVals EvidNormalForceMiddle_Wind;
        public EvidVals EvidShearForceFoot_Wind;

        protected double _normalForceFootWind;
        protected double _normalForceMiddleWind;
        protected double _normalForceFootFromRoofWind;
        protected double _normalForceFootFromSlabsWind;
        protected double _normalForceFootFromWallsWind;


        public DIN1053_1_Specifics_Wall()
        {
            _beta_R = 0.0;
            _eps_R = _eps_D = 0;

            EvidNormalForceFoot = new EvidVals();
            EvidNormalForceMiddle = new EvidVals();
            EvidShearForceFoot = new EvidVals();
            EvidNormalForceFoot_Wind = new EvidVals();
            EvidNormalForceMiddle_Wind = new EvidVals();
            EvidShearForceFoot_Wind = new EvidVals();
        }

        /// <summary>
        /// The copy makes new EvidVals instances, so changes to the copy's results do not reach the
        /// original. The public fields pressedAreaFoot, beta_RHS, beta_RZ, clearHeight,
        /// slenderness, exc_Factor_m and extra_Exc, and the wind normal forces, are not copied
        /// here.
        /// </summary>
        public DIN1053_1_Specifics_Wall(DIN1053_1_Specifics_Wall orig) : base(orig)
        {
            _beta_R = orig._beta_R;
            _eps_D = orig._eps_D;
            _eps_R = orig._eps_R;

            EvidNormalForceFoot = new EvidVals(orig.EvidNormalForceFoot);
            EvidNormalForceMiddle = new EvidVals(orig.EvidNormalForceMiddle);
            EvidShearForceFoot = new EvidVals(orig.EvidShearForceFoot);
            EvidNormalForceFoot_Wind = new EvidVals(orig.EvidNormalForceFoot_Wind);
            EvidNormalForceMiddle_Wind = new EvidVals(orig.EvidNormalForceMiddle_Wind);
            EvidShearForceFoot_Wind = new EvidVals(orig.EvidShearForceFoot_Wind);
        }
        #region Properties
        public double NormalForceFootWind
        {
            get { return _normalForceFootWind; }
            set { _normalForceFootWind = value; }
        }

        public double NormalForceMiddleWind
        {
            get { return _normalForceMiddleWind; }
            set { _normalForceMiddleWind = value; }
        }

        /// <summary>
        /// Normal force caused by compounds above in kN
        /// </summary>
        public double NormalForceFootFromRoofWind
        {
            get { return _normalForceFootFromRoofWind; }
            set { _normalForceFootFromRoofWind = value; }
        }

        /// <summary>
        /// Normal Force in wall at footBearing along wall caused by floors above in kN
        /// </summary>
        public double NormalForceFootFromSlabsWind
        {
            get { return _normalForceFootFromSlabsWind; }
            set { _normalForceFootFromSlabsWind = value; }
        }

        /// <summary>
        /// Normal Force in wall at footBearing along wall caused by walls above in kN
        /// </summary>
        public double NormalForceFootFromWallsWind
        {
            get { return _normalForceFootFromWallsWind; }
            set { _normalForceFootFromWallsWind = value; }
        }

        public double beta_R
        {
            get
            {
                return _beta_R;
            }
            set
            {
                _beta_R = value;
            }
        }

        public double eps_D
        {
            get { return _eps_D; }
            set { _eps_D = value; }
        }

        public double eps_R
        {
            get { return _eps_R; }
            set { _eps_R = value; }
        }
        #endregion Properties


    }
}
