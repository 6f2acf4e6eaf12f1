/*
 * Computes a wall's shear resistance at its foot for one load case and stores the intermediate
 * values and the result in lc.Resistances. The two shorter overloads forward to the full one. They
 * supply wall length w.Length / 100, floor heights summed from this floor upward, and
 * norm.Globals.Gamma_M_Wind as gamma. The full overload derives eccentricity, compressive stress,
 * shear strength, the factor c and the length alpha, then combines them. It returns true on every
 * path.
 */
using System;
using System.Linq;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class ShearForceEvidence : IDIN1053_Evidence
    {
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm)
        {
            return CalcEvidence(b, f, w, lc, norm, w.Length / 100, false, norm.Globals.Gamma_M_Wind);
        }

        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight)
        {
            return CalcEvidence(b, f, w, lc, norm, wallLength, useFloorWallHeight, norm.Globals.Gamma_M_Wind);
        }

        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight, double gamma)
        {
            //exzentrizität und reduktionsfaktor phi1foot berechnen   
            lc.Resistances.excentricityFoot = lc.RatedVals.MomentumFoot / lc.RatedVals.NormalForceFoot / wallLength;
            // Reduction factor 1 − 2|e|, where e is the foot eccentricity relative to wall length;
            // for example, e = 0.1 gives 0.8. The next line clamps it at 0 once |e| reaches 0.5.
            lc.Resistances.phi1Foot = 1 - 2 * Math.Abs(lc.Resistances.excentricityFoot);
            if (lc.Resistances.phi1Foot < 0) lc.Resistances.phi1Foot = 0;

            double A = wallLength * (w.Width / 1000);
            // The compressed area is the reduced area phi1Foot·A scaled by 1.5, and sigmaD is the
            // normal force spread over it.
            double Ain = 1.5 * lc.Resistances.phi1Foot * A;
            lc.Resistances.sigmaD = lc.RatedVals.NormalForceFoot / Ain;

            double fbk = Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]) * 1000;
            double fvk0 =  Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]) * 1000;

            if ((w.Material).GetType() == typeof(MaterialCommonMasonry))
            {
                //Die Abgeminderte Haftscherfestigkeit ist bei Stoßfugen (Parameter vorhanden) nur sehr reduziert anzusetzen, nach DIBt ist es in Anlehnung an DIN 1053 die Hälfte
                if (!((MaterialCommonMasonry)w.Material).ButtJointMortared)
                {
                    //Die Haftscherfestigkeit wird in Anlehnung an DIN 1053 um die Hälfte reduziert
                    fvk0 = fvk0 * 0.5; //Faktor nach DIBt
                }               
            }

            // Takes the smaller of a friction-type value, fvk0 plus 0.4·sigmaD, and a bound that
            // grows with the square root of 1 + sigmaD/fbk.
            double fvk = Math.Min(fvk0 + 0.4 * lc.Resistances.sigmaD, 0.45 * fbk * Math.Sqrt(1 + lc.Resistances.sigmaD / fbk));

            //fvk nach bilanzierter Rohdichteklasse abmindern
            if (w.Material is MaterialLicencedMasonry && ((MaterialLicencedMasonry)w.Material).AmountOfOffsetReduced)
            {
                fvk *= LicencedMasonry_Data.GetFvkFactor(((MaterialLicencedMasonry)w.Material).LicenceGroup, ((MaterialLicencedMasonry)w.Material).LicenseName);
            }
                       
            double boh = 0; //Zähler Geschosshöhe
            double phi = 0;//Wert phi
            double c = 0;//Wert c
            double l_kb;//Länge kurze Balkenseite
            double alpha=0;//attenuierter Faktor
            if (!useFloorWallHeight)
            {
                // Sums the height of floor f and of every floor listed after it.
                for (int i = b.floors.IndexOf(f); i < b.floors.Count; i++)
                {
                    //boh ist die Geschosshöhe
                    boh += b.floors[i].Height / 100;
                }
            }
            else
            {
                int index = b.floors.IndexOf(f);
                // Uses only this floor's height minus its slab thickness.
                boh = b.floors[index].Height / 100 - b.floors[index].slab.Thickness / 1000;
            }
            phi = boh / wallLength;
            // For phi between 1 and 2, c rises linearly from 1 to 1.5; for example, phi = 1.4
            // gives c = 1.2.
            if (phi >= 2)
            {
                c = 1.5;
            }
            else if (phi > 1)
            {
                c = ((phi - 1) * 0.5 + 1);
            }
            else 
            {
                c = 1;
            }
            lc.Resistances.factor_c = c;
            // 1.5·L·(1 − 2|e|); for example, L = 4 and e = 0.1 gives 4.8, which the next check
            // caps at 4.
            l_kb = 1.5 *(wallLength - 2 * Math.Abs(lc.Resistances.excentricityFoot) * wallLength);//1.5 *lef
            
            if (l_kb>wallLength)
            {
                l_kb = wallLength;
            }

            if (Math.Abs(lc.Resistances.excentricityFoot) >= 0.5) //Abfrage ob exzentrizität größer 0.5, wenn ja weil alpha=0 keine Abfrage nötig
            {
                alpha = 0;
            }
            else
            {
                // When the attenuated option is set, the smaller of 1.125·L and 1.333·l_kb
                // applies.
                if (norm.Globals.alpha_S_attenuated)
                    alpha = Math.Min(1.125 * wallLength, 1.333 * l_kb);
                else
                    alpha = l_kb;

            }
            lc.Resistances.factor_alpha = alpha;
            // Zero alpha yields zero resistance. Otherwise the strength fvk/gamma, divided by c,
            // multiplies alpha and the wall width in thousandths.
            lc.Resistances.MaxShearForceFoot = alpha == 0 ? 0 : 1 / c * fvk / gamma * alpha * (w.Width / 1000);
            return true;
        }
    }
}
