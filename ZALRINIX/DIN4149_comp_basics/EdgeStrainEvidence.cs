/*
 * Computes edge strain ratios of a wall for one load case from the foot moment and normal force,
 * and stores them in lc.Resistances. The short overload passes w.Length / 100 as the wall length.
 */
using ZALRINIX;
using ZALRINIX.Properties;
using System;

namespace ZALRINIX
{
    /// <summary>
    /// EN 1996-1-1, 5.8.2 and DIN 1053-1 ch. 5.2
    /// </summary>
    public class EdgeStrainEvidence : IDIN1053_Evidence
    {
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm)
        {
            return CalcEvidence(b, f, w, lc, norm, w.Length / 100d, false);
        }
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight)
        {
            // calculate excentricity of normal force at wall foot

            lc.Resistances.excentricityFoot = lc.RatedVals.MomentumFoot / lc.RatedVals.NormalForceFoot;

            double e1d = lc.Resistances.excentricityFoot;

            // A result is computed only when the eccentricity exceeds a sixth of the length, that
            // is, when the resultant lies outside the middle third. Otherwise eps_D is set to NaN
            // to mark that there is no result.
            if (e1d > wallLength / 6)
            {
                double A = wallLength * (w.Width / 1000);
                double f_k = 1e6 * (Convert.ToDouble((w.Material as MType)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]));
                lc.Resistances.eps_D = ((lc.RatedVals.NormalForceFoot / A) + (lc.RatedVals.MomentumFoot / (Math.Pow(wallLength, 2) * (w.Width / 1000d) / 6))) / f_k;

                // Here l_limit = L − 2e, clamped at zero, and ls = 2e. For example, L = 3 and e =
                // 0.6 give l_limit = 1.8, ls = 1.2 and eps_R ≈ 0.667 · eps_D.
                double l_limit = wallLength * (1 - (2 * e1d) / wallLength);
                l_limit = Math.Max(0, l_limit);

                double ls = wallLength - l_limit;
                lc.Resistances.eps_R = lc.Resistances.eps_D * ls / l_limit;
            }
            else
            {
                lc.Resistances.eps_D = Double.NaN;
            }

            // Returns true in every case.
            return true;
        }
    }
}
