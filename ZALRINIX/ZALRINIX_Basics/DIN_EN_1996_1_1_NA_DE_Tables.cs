/*
 * Holds fixed coefficient tables that are read by integer id, and computes a strength value as a *
 * f_St^b * f_m^c. The coefficients a, b and c, and upper caps on f_St and sometimes f_m, are
 * chosen from the brick, stone or subtype, mortar and variety. The two GetFkValue overloads do the
 * same kind of selection from two different input models: one takes the
 * MaterialType/StoneType/MortarType/StoneType2 enums, the other takes
 * BuildingBrickType/MortarGroup/BrickSubType plus a variety string. Both start a, b and c as NaN,
 * so any combination or strength range that no branch covers returns NaN instead of throwing. The
 * isNormalMortar and isLmMortar helpers route mortars in the first overload.
 */
using System;
using static ZALRINIX.Masonry_Definitions;
using static ZALRINIX.Masonry_DefinitionsDIN_EN;

namespace ZALRINIX {
    public static class DIN_EN_1996_1_1_NA_DE_Tables {
        /// <summary>
        /// Five entries, read by GetEModFactor and indexed by brick id; alphaTVals also has five
        /// entries and takes the same kind of id. No shown code writes to these arrays after
        /// initialization.
        /// </summary>
        private static double[] eModFactors = new double[] { 1100, 950, 950, 2400, 550 };
        /// <summary>
        /// Seven entries indexed by mortar id, in step with the seven entries of fvk0Vals, which
        /// uses the same id.
        /// </summary>
        private static double[] fmVals = new double[] { 2.5, 5, 10, 20, 5, 5, 10 };
        /// <summary>
        /// Twelve ascending entries from 2.5 to 75, indexed by stone strength id. Their span
        /// matches the f_St ranges tested in GetFkValue, but nothing here links the two.
        /// </summary>
        private static double[] fStVals = new double[] { 2.5, 5, 7.5, 10, 12.5, 15, 20, 25, 35, 45, 60, 75 };
        private static double[] alphaTVals = new double[] { 6e-6, 8e-6, 10e-6, 10e-6, 8e-6 };
        private static double[] fvk0Vals = new double[] { 0.08, 0.18, 0.22, 0.26, 0.18, 0.18, 0.22 };

        /// <summary>
        /// Each accessor indexes its array directly with no bounds check, so an id that is negative
        /// or at least the array length throws IndexOutOfRangeException.
        /// </summary>
        public static double GetEModFactor(int brickId)
        {
            return eModFactors[brickId];
        }

        public static double GetFmValue(int mortarId)
        {
            return fmVals[mortarId];
        }

        public static double GetFstValue(int stoneStrId)
        {
            return fStVals[stoneStrId];
        }

        public static double GetAlphaTValue(int brickId)
        {
            return alphaTVals[brickId];
        }

        public static double GetFvk0Value(int mortarId)
        {
            return fvk0Vals[mortarId];
        }

        /// <summary>
        /// Returns true only for II, IIa, III and IIIa. DM and the LM mortars fall through to
        /// false, which is what sends them to their own branches in GetFkValue.
        /// </summary>
        public static bool isNormalMortar(MortarType mortar)
        {
            if (mortar == MortarType.II || mortar == MortarType.IIa || mortar == MortarType.III || mortar == MortarType.IIIa)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for LM21 and LM36. A mortar can never satisfy both this and
        /// isNormalMortar, so the branches of GetFkValue that test them stay exclusive.
        /// </summary>
        public static bool isLmMortar(MortarType mortar)
        {
            if (mortar == MortarType.LM21 || mortar == MortarType.LM36)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Branches are tried in order and the first matching brick/stone/mortar combination sets
        /// the coefficients. Within that branch, the range test is made on the f_St as passed in,
        /// and any cap is applied only afterwards. The subType and brickVariety parameters are not
        /// read in this overload. A combination or f_St range that no branch matches leaves a NaN
        /// and returns NaN.
        /// </summary>
        public static double GetFkValue(MaterialType brick, StoneType stoneType, MortarType mortar, StoneType2 stoneType2, Masonry_Definitions.BrickSubType subType, double f_St, double f_m, string brickVariety)
        {
            // NaN is the "no match" marker. NaN multiplied by anything stays NaN, so a NaN a alone
            // is enough to make the result NaN.
            var (a, b, c) = (double.NaN, double.NaN, double.NaN);

            // Groups perforated clay units of variants HLzA, HLzB or MZ_T1 with perforated or
            // hollow-block calcium silicate units, all with normal mortar. They share one
            // coefficient set. If f_St is below 5 or above 75, none of the inner ranges match and
            // the result is NaN.
            if ((brick == MaterialType.Mauerziegel && stoneType == StoneType.Lochstein && 
                 (stoneType2 == StoneType2.HLzA || stoneType2 == StoneType2.HLzB || stoneType2 == StoneType2.MZ_T1) && isNormalMortar(mortar) 
                || brick == MaterialType.Kalksandsteine && (stoneType == StoneType.Lochstein || stoneType == StoneType.Hohlblockstein) && isNormalMortar(mortar)))
            {
                // The lower band is half-open: f_St = 10 goes to the upper band, which uses
                // different exponents.
                if (5 <= f_St && f_St < 10)
                {
                    b = 0.605;
                    c = 0.189;
                    if (mortar == MortarType.II || mortar == MortarType.IIa)
                    {
                        a = 0.68;
                    }
                    else
                    {
                        a = 0.70;
                    }
                }
                else if (10 <= f_St && f_St <= 75)
                {
                    // Only mortars II and IIa cap f_St at 25; III and IIIa use it uncapped up to
                    // 75. Example: HLzA, mortar II, f_St = 30, f_m = 5 gives f_St capped to 25, so
                    // 0.69 * 25^0.585 * 5^0.162 ≈ 0.69 * 6.57 * 1.30 ≈ 5.89.
                    b = 0.585;
                    c = 0.162;
                    if (mortar == MortarType.II)
                    {
                        a = 0.69;
                        f_St = Math.Min(f_St, 25);
                    }
                    else if (mortar == MortarType.IIa)
                    {
                        a = 0.79;
                        f_St = Math.Min(f_St, 25);
                    }
                    else
                    {
                        a = 0.79;
                    }
                }
            }
            else
            {
                // Reached only when the first condition failed. It handles the remaining
                // perforated clay variants HLzW and MZ_T2 to MZ_T4 with smaller a factors than the
                // previous branch.
                if (brick == MaterialType.Mauerziegel && stoneType == StoneType.Lochstein && 
                    (stoneType2 == StoneType2.HLzW || stoneType2 == StoneType2.MZ_T2 || stoneType2 == StoneType2.MZ_T3 || stoneType2 == StoneType2.MZ_T4) && isNormalMortar(mortar))
                {
                    if (5 <= f_St && f_St < 10)
                    {
                        b = 0.605;
                        c = 0.189;
                        if (mortar == MortarType.II || mortar == MortarType.IIa)
                        {
                            a = 0.54;
                        }
                        else
                        {
                            a = 0.56;
                        }
                    }
                    else if (10 <= f_St && f_St <= 75)
                    {
                        // MZ_T2 and MZ_T3 keep a cap of 25; HLzW and MZ_T4 are capped at 15. The
                        // caps apply to every normal mortar here, including III and IIIa.
                        if (stoneType2 == StoneType2.MZ_T2 || stoneType2 == StoneType2.MZ_T3)
                        {
                            f_St = Math.Min(f_St, 25);
                        }
                        else
                        {
                            f_St = Math.Min(f_St, 15);
                        }
                        
                        b = 0.585;
                        c = 0.162;
                        if (mortar == MortarType.II)
                        {
                            a = 0.55;
                        }
                        else
                        {
                            a = 0.63;
                        }
                    }
                }
                else if (brick == MaterialType.Mauerziegel && stoneType == StoneType.Vollstein && isNormalMortar(mortar) 
                      || brick == MaterialType.Kalksandsteine && (stoneType == StoneType.Vollstein || stoneType == StoneType.Blockstein) && isNormalMortar(mortar))
                {
                    // Solid clay units, and solid or block calcium silicate units, use one fixed
                    // coefficient set for every strength. The only cap is on f_St: 45 for II/IIa
                    // and 60 for III/IIIa. No lower bound is tested, so small f_St still gives a
                    // finite result.
                    a = 0.95;
                    b = 0.585;
                    c = 0.162;
                    if (mortar == MortarType.II || mortar == MortarType.IIa)
                    {
                        f_St = Math.Min(f_St, 45);
                    }
                    else
                    {
                        f_St = Math.Min(f_St, 60);
                    }
                }
                else if (brick == MaterialType.Kalksandsteine && mortar == MortarType.DM)
                {
                    // With c = 0, Math.Pow(f_m, 0) is 1, so f_m has no effect on the result for
                    // thin-bed calcium silicate. A StoneType2 outside the four listed variants
                    // leaves a and b as NaN.
                    c = 0;
                    if (stoneType2 == StoneType2.KS_XL)
                    {
                        a = 1.70;
                        b = 0.630;
                        f_St = Math.Min(f_St, 35);
                    }
                    else if (stoneType2 == StoneType2.KS_XL_N || stoneType2 == StoneType2.KS_XL_E)
                    {
                        a = 0.80;
                        b = 0.800;
                        f_St = Math.Min(f_St, 35);
                    }
                    else if (stoneType2 == StoneType2.KS_P)
                    {
                        a = 0.80;
                        b = 0.800;
                        f_St = Math.Min(f_St, 45);
                    }
                    else if (stoneType2 == StoneType2.KS_L_P)
                    {
                        a = 1.15;
                        b = 0.585;
                        f_St = Math.Min(f_St, 25);
                    }
                }
                else if (brick == MaterialType.Mauerziegel && isLmMortar(mortar) || brick == MaterialType.Kalksandsteine && isLmMortar(mortar))
                {
                    // This branch accepts any stone type of clay or calcium silicate units. c is
                    // set to 0, so f_m drops out. An f_St below 2.5 or above 35 matches no band,
                    // and a stays NaN.
                    c = 0;
                    if (2.5 <= f_St && f_St < 5)
                    {
                        b = 0.495;
                        if (mortar == MortarType.LM21)
                        {
                            a = 0.74;
                        }
                        else if (mortar == MortarType.LM36)
                        {
                            a = 0.85;
                        }
                    }
                    else if (5 <= f_St && f_St < 7.5)
                    {
                        b = 0.495;
                        if (mortar == MortarType.LM21)
                        {
                            a = 0.74;
                        }
                        else if (mortar == MortarType.LM36)
                        {
                            a = 1.00;
                        }
                    }
                    else if (7.5 <= f_St && f_St <= 35)
                    {
                        // The band is tested on the uncapped f_St, and the value is reduced only
                        // afterwards. For example, LM36 with f_St = 20 takes this band and then
                        // computes with f_St = 10.
                        b = 0.495;
                        if (mortar == MortarType.LM21)
                        {
                            a = 0.81;
                            f_St = Math.Min(f_St, 15);
                        }
                        else if (mortar == MortarType.LM36)
                        {
                            a = 1.05;
                            f_St = Math.Min(f_St, 10);
                        }
                    }
                }
                else if (brick == MaterialType.Leichtbetonsteine && 
                      ((stoneType == StoneType.Lochstein || stoneType == StoneType.Vollstein || stoneType == StoneType.Hohlblockstein) && (isNormalMortar(mortar) || isLmMortar(mortar))) ||
                         brick == MaterialType.Betonsteine && 
                      ((stoneType == StoneType.Lochstein || stoneType == StoneType.Vollstein || stoneType == StoneType.Hohlblockstein) && (isNormalMortar(mortar) || isLmMortar(mortar))))
                {
                    // The outer condition already limits this branch to lightweight concrete or
                    // concrete units with Lochstein, Vollstein or Hohlblockstein and a normal or
                    // LM mortar. Here each case sets its own coefficients and caps.
                    if (isNormalMortar(mortar))
                    {
                        if (stoneType == StoneType.Vollstein)
                        {
                            if (stoneType2 == StoneType2.V || stoneType2 == StoneType2.Vbl)
                            {
                                a = 0.67;
                                b = 0.74;
                                c = 0.13;
                                // f_m is clamped to 10 first, and then f_St is capped at three
                                // times the clamped f_m. Example: f_m = 12 and f_St = 40 become
                                // f_m = 10 and f_St = 30.
                                f_m = Math.Min(f_m, 10);
                                f_St = Math.Min(f_St, 3 * f_m);
                            }
                            else if (stoneType2 == StoneType2.Vbl_S || stoneType2 == StoneType2.Vbl_SW)
                            {
                                // Vbl_S/Vbl_SW match only f_St from 2.5 up to below 75, and the
                                // upper band excludes mortar II. So mortar II with f_St ≥ 10, or
                                // any f_St outside these bands, returns NaN.
                                if (2.5 <= f_St && f_St < 10)
                                {
                                    if (mortar == MortarType.II || mortar == MortarType.IIa)
                                    {
                                        a = 0.68;
                                        b = 0.605;
                                        c = 0.189;
                                        f_m = Math.Min(f_m, 10);
                                        f_St = Math.Min(f_St, 3 * f_m);
                                    }
                                    else
                                    {
                                        a = 0.70;
                                        b = 0.605;
                                        c = 0.189;
                                        f_m = Math.Min(f_m, 10);
                                        f_St = Math.Min(f_St, 3 * f_m);
                                    }
                                }
                                else if (10 <= f_St && f_St < 75 && (mortar == MortarType.IIa || mortar == MortarType.III || mortar == MortarType.IIIa))
                                {
                                    a = 0.79;
                                    b = 0.585;
                                    c = 0.162;
                                    f_m = Math.Min(f_m, 10);
                                    f_St = Math.Min(f_St, 3 * f_m);
                                }
                            }
                            else if (stoneType2 == StoneType2.Vn || stoneType2 == StoneType2.Vbn || stoneType2 == StoneType2.Vm || stoneType2 == StoneType2.Vmb)
                            {
                                a = 0.95;
                                b = 0.585;
                                c = 0.162;
                                f_m = Math.Min(f_m, 10);
                                f_St = Math.Min(f_St, 3 * f_m);
                            }
                        }
                        else if (stoneType == StoneType.Lochstein)
                        {
                            a = 0.74;
                            b = 0.63;
                            c = 0.10;
                            f_m = Math.Min(f_m, 10);
                            f_St = Math.Min(f_St, 3 * f_m);
                        }
                        else if (stoneType == StoneType.Hohlblockstein && (stoneType2 == StoneType2.Hbl || stoneType2 == StoneType2.Hbn))
                        {
                            a = 0.74;
                            b = 0.63;
                            c = 0.10;
                            f_m = Math.Min(f_m, 10);
                            f_St = Math.Min(f_St, 3 * f_m);
                        }
                    }
                    else if (isLmMortar(mortar))
                    {
                        // Both LM mortars share a, b and c = 0. LM21 caps f_St at a fixed 10. LM36
                        // caps it at 3 * f_m without clamping f_m, so f_m only affects the result
                        // through that cap; f_m = 5 limits f_St to 15.
                        a = 0.79;
                        b = 0.66;
                        c = 0;
                        if (mortar == MortarType.LM21)
                        {
                            f_St = Math.Min(f_St, 10);
                        }
                        else if (mortar == MortarType.LM36)
                        {
                            f_St = Math.Min(f_St, 3 * f_m);
                        }
                    }
                }
                else if (brick == MaterialType.Porenbetonsteine && stoneType == StoneType.Vollstein && mortar == MortarType.DM)
                {
                    // Only aerated concrete Vollstein units with thin-bed mortar are covered. f_St
                    // must lie between 2.5 and 10 inclusive of 10, and the exponent drops from
                    // 0.76 to 0.75 at 5.
                    if (2.5 <= f_St && f_St < 5)
                    {
                        a = 0.90;
                        b = 0.76;
                        c = 0;
                    }
                    else if (5 <= f_St && f_St <= 10)
                    {
                        a = 0.90;
                        b = 0.75;
                        c = 0;
                    }
                }
            }
            
            // If c > 0 and f_m is 0, the factor Math.Pow(0, c) is 0, so the result is 0. A
            // negative f_St with a fractional b gives NaN from Math.Pow.
            return a * Math.Pow(f_St, b) * Math.Pow(f_m, c);
        }

        /// <summary>
        /// This is the same computation as the first overload, selected by switch statements.
        /// Perforated or hollow units are picked by subType, and concrete and thin-bed calcium
        /// silicate units are picked by matching the brickVariety string exactly, including case
        /// and spacing. A brick type with no case, or a variety string that matches no label,
        /// leaves a as NaN.
        /// </summary>
        public static double GetFkValue(BuildingBrickType brick, MortarGroup mortar, BrickSubType subType, double f_St, double f_m, string brickVariety)
        {
            var (a, b, c) = (double.NaN, double.NaN, double.NaN);

            switch (brick)
            {
                case BuildingBrickType.Mauerziegel:
                case BuildingBrickType.Kalksandsteine:
                    switch (mortar)
                    {
                        case MortarGroup.II:
                        case MortarGroup.IIa:
                        case MortarGroup.III:
                        case MortarGroup.IIIa:
                            // Perforated clay (Hochloch) and perforated or hollow-block calcium
                            // silicate share this path. Any other subType except Voll leaves the
                            // coefficients NaN.
                            if ((brick == BuildingBrickType.Mauerziegel && subType == BrickSubType.Hochloch) ||
                                (brick == BuildingBrickType.Kalksandsteine && (subType == BrickSubType.Hochloch || subType == BrickSubType.Hohlblock)))
                            {
                                // If f_St is below 2.5 or above 75, no coefficients are set and
                                // the result is NaN.
                                if (f_St >= 2.5)
                                {
                                    if (f_St < 10)
                                    {
                                        b = 0.605;
                                        c = 0.189;
                                        if (mortar == MortarGroup.II || mortar == MortarGroup.IIa)
                                        {
                                            a = 0.68;
                                        }
                                        else if (mortar == MortarGroup.III || mortar == MortarGroup.IIIa)
                                        {
                                            a = 0.70;
                                        }
                                    }
                                    else if (f_St <= 75)
                                    {
                                        b = 0.585;
                                        c = 0.162;
                                        if (mortar == MortarGroup.II)
                                        {
                                            f_St = Math.Min(f_St, 25);
                                            a = 0.69;
                                        }
                                        else if (mortar == MortarGroup.IIa)
                                        {
                                            // Under mortar IIa the cap depends on the brick: 20
                                            // for Mauerziegel and 25 for Kalksandsteine. III and
                                            // IIIa have no cap in this band.
                                            if (brick == BuildingBrickType.Mauerziegel)
                                            {
                                                f_St = Math.Min(f_St, 20);
                                            }
                                            else if (brick == BuildingBrickType.Kalksandsteine)
                                            {
                                                f_St = Math.Min(f_St, 25);
                                            }
                                            a = 0.79;
                                        }
                                        else if (mortar == MortarGroup.III || mortar == MortarGroup.IIIa)
                                        {
                                            a = 0.79;
                                        }
                                    }
                                }
                            }
                            else if (subType == BrickSubType.Voll)
                            {
                                a = 0.95;
                                b = 0.585;
                                c = 0.162;
                                if (mortar == MortarGroup.II || mortar == MortarGroup.IIa)
                                {
                                    f_St = Math.Min(f_St, 45);
                                }
                                else if (mortar == MortarGroup.III || mortar == MortarGroup.IIIa)
                                {
                                    f_St = Math.Min(f_St, 60);
                                }
                            }
                            break;
                        case MortarGroup.LM_21:
                        case MortarGroup.LM_36:
                            // b and c are set before the range checks, but a stays NaN for f_St
                            // below 2.5 or above 35, so the result is still NaN there.
                            b = 0.495;
                            c = 0;
                            if (f_St >= 2.5)
                            {
                                if (f_St < 5)
                                {
                                    if (mortar == MortarGroup.LM_21)
                                    {
                                        a = 0.74;
                                    }
                                    else if (mortar == MortarGroup.LM_36)
                                    {
                                        a = 0.85;
                                    }
                                }
                                else if (f_St < 7.5)
                                {
                                    if (mortar == MortarGroup.LM_21)
                                    {
                                        a = 0.74;
                                    }
                                    else if (mortar == MortarGroup.LM_36)
                                    {
                                        a = 1.00;
                                    }
                                }
                                else if (f_St <= 35)
                                {
                                    if (mortar == MortarGroup.LM_21)
                                    {
                                        f_St = Math.Min(f_St, 15);
                                        a = 0.81;
                                    }
                                    else if (mortar == MortarGroup.LM_36)
                                    {
                                        f_St = Math.Min(f_St, 10);
                                        a = 1.05;
                                    }
                                }
                            }
                            break;
                        // Only Kalksandsteine have thin-bed cases. Mauerziegel with this mortar
                        // group breaks out with all coefficients NaN.
                        case MortarGroup.Dünnbettmörtel:
                            if (brick == BuildingBrickType.Kalksandsteine)
                            {
                                // The string must match a label exactly; for example "KS-L-P" does
                                // not match "KS L-P". Each case caps f_St before setting the
                                // coefficients.
                                switch (brickVariety)
                                {
                                    case "KS-XL":
                                        f_St = Math.Min(f_St, 35);
                                        a = 1.70;
                                        b = 0.630;
                                        c = 0;
                                        break;
                                    case "KS-XL-N":
                                    case "KS-XL-E":
                                        f_St = Math.Min(f_St, 35);
                                        a = 0.80;
                                        b = 0.800;
                                        c = 0;
                                        break;
                                    case "KS-P":
                                        f_St = Math.Min(f_St, 45);
                                        a = 0.80;
                                        b = 0.800;
                                        c = 0;
                                        break;
                                    case "KS L-P":
                                        f_St = Math.Min(f_St, 25);
                                        a = 1.15;
                                        b = 0.585;
                                        c = 0;
                                        break;
                                }
                            }
                            break;
                    }
                    break;
                case BuildingBrickType.Leichtbetonsteine:
                case BuildingBrickType.Betonsteine:
                    switch (mortar)
                    {
                        case MortarGroup.II:
                        case MortarGroup.IIa:
                        case MortarGroup.III:
                        case MortarGroup.IIIa:
                            // The variety switch only picks a, b and c. The shared clamps on f_m
                            // and f_St below it run for every variety, including one that matched
                            // no case.
                            switch (brickVariety)
                            {
                                case "V":
                                case "Vbl":
                                    a = 0.67;
                                    b = 0.74;
                                    c = 0.13;
                                    break;
                                case "Vbl S":
                                case "Vbl SW":
                                    if (f_St >= 2.5 && f_St < 10)
                                    {
                                        if (mortar == MortarGroup.II || mortar == MortarGroup.IIa)
                                        {
                                            a = 0.68;
                                        }
                                        else if (mortar == MortarGroup.III || mortar == MortarGroup.IIIa)
                                        {
                                            a = 0.70;
                                        }
                                        b = 0.605;
                                        c = 0.189;
                                    }
                                    else if (f_St >= 10 && f_St < 75 && mortar != MortarGroup.II)
                                    {
                                        // Range checks use the f_St value as passed in, because
                                        // the 3 * f_m cap is applied only after the switch. For
                                        // example, f_St = 40 with f_m = 5 takes this band and is
                                        // then computed with f_St = 15.
                                        a = 0.79;
                                        b = 0.585;
                                        c = 0.162;
                                    }
                                    break;
                                case "Vbn":
                                case "Vmb":
                                case "Vn":
                                case "Vm":
                                    a = 0.95;
                                    b = 0.585;
                                    c = 0.162;
                                    break;
                                case "Hbl":
                                case "Hbn":
                                    a = 0.74;
                                    b = 0.63;
                                    c = 0.10;
                                    break;
                            }
                            // f_m is clamped to 10 before it bounds f_St, so f_St can never exceed
                            // 30 on this path. Example: f_m = 4 and f_St = 20 become f_St = 12.
                            f_m = Math.Min(f_m, 10);
                            f_St = Math.Min(f_St, 3 * f_m);
                            break;
                        case MortarGroup.LM_21:
                            f_St = Math.Min(f_St, 10);
                            a = 0.79;
                            b = 0.660;
                            c = 0;
                            break;
                        case MortarGroup.LM_36:
                            // LM_36 caps f_St at 3 * f_m without clamping f_m. LM_21 ignores f_m
                            // and uses a fixed cap of 10. Both have c = 0.
                            f_St = Math.Min(f_St, 3 * f_m);
                            a = 0.79;
                            b = 0.660;
                            c = 0;
                            break;
                    }
                    break;
                case BuildingBrickType.Porenbetonsteine:
                    // A solid subType is accepted with any mortar group, but a Porenbetonplanstein
                    // subType needs thin-bed mortar.
                    if (subType == BrickSubType.Voll || (subType == BrickSubType.Porenbetonplanstein && mortar == MortarGroup.Dünnbettmörtel))
                    {
                        // There is no lower bound, so any f_St below 5, including 0, takes the
                        // 0.76 exponent. Above 10, a and b stay NaN.
                        if (f_St < 5)
                        {
                            a = 0.90;
                            b = 0.76;
                        }
                        else if (f_St >= 5 && f_St <= 10)
                        {
                            a = 0.90;
                            b = 0.75;
                        }
                        c = 0;
                    }
                    break;
            }

            // The result is NaN whenever a is still NaN. Otherwise it is a times f_St raised to b,
            // times f_m raised to c, using the capped values.
            return a * Math.Pow(f_St, b) * Math.Pow(f_m, c);
        }
    }
}
