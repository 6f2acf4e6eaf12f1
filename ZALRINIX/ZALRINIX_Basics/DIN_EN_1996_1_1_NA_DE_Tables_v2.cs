/*
 * Holds lookup tables and formulas for masonry material values. The index getters return fixed
 * array entries, or NaN for ids outside an array's range. Two predicates sort mortar types into
 * normal and lightweight groups, and those predicates pick the bulk-density table and the
 * coefficient branch in GetFkValue. GetFkValue chooses a, b and c from brick material, stone type,
 * stone subtype and mortar, clamps f_St (and, for concrete units, f_m), then evaluates a · f_St^b
 * · f_m^c. The arrays are only read here, so each id callers pass must follow the order of its
 * array.
 */
using System;
using System.Linq;


namespace ZALRINIX
{
    /// <summary>
    /// Tables A.5 to A.16
    /// </summary>
    public static class DIN_EN_1996_1_1_NA_DE_Tables_v2
    {
        #region private fields

        /// <summary>
        /// Five entries, read by GetEModFactor for brickId 0 to 4; the getter does no mapping, so
        /// this order must match the brick ids callers use.
        /// </summary>
        private static double[] eModFactors = { 1100, 950, 950, 2400, 550 };    // Factors above f_k for table 2nd
              // order of elements in bricks v2
        private static double[] fmVals = { 2.5, 5, 10, 20, 5, 5, 10 }; // MoertelII, MoertelIIa, MoertelIII, MoertelIIIa, MoertelLeichtm20, MoertelLeichtm36  // Tabelle 10
        /// <summary>
        /// Twelve strength classes in ascending order, read by GetFstValue with stoneStrId 0 to 11;
        /// e.g. id 6 gives 20 and id 11 gives 75.
        /// </summary>
        private static double[] fStVals = { 2.5, 5, 7.5, 10, 12.5, 15, 20, 25, 35, 45, 60, 75 }; // Tabelle 9
        /// <summary>
        /// Read by GetAlphaTValue with the same brickId indexing as eModFactors, five entries for
        /// ids 0 to 4.
        /// </summary>
        private static double[] alphaTVals = { 6.0e-6, 8.0e-6, 1.0e-5, 1.0e-5, 8.0e-6 };
        /// <summary>
        /// Seven entries parallel to fmVals, both indexed by mortarId 0 to 6, so one id picks a
        /// matching pair; e.g. id 1 gives f_m 5 and fvk0 0.18.
        /// </summary>
        private static double[] fvk0Vals = { 0.08, 0.18, 0.22, 0.26, 0.18, 0.18, 0.22 }; // MoertelII, MoertelIIa, MoertelIII, MoertelIIIa, MoertelLeichtm20, MoertelLeichtm36  
                                                                                        // see Table NA.16 (NDP to 3.6.1.2(4))

        

       
        #endregion

        #region public methods
         
        public static double GetEModFactor(int brickId)
        {
            // Ids outside 0 to 4 yield NaN instead of throwing, so callers must test with
            // double.IsNaN; a NaN that slips through turns every later arithmetic result into NaN
            // as well.
            if ((brickId < 0) || (brickId > 4))
                return double.NaN;

            return eModFactors[brickId];
        }

        public static double GetFmValue(int mortarId)
        {
            // The range 0 to 6 matches the seven fmVals entries; any other id gives NaN.
            if ((mortarId < 0) || (mortarId > 6))
                return double.NaN;

            return fmVals[mortarId];
        }

        public static double GetFstValue(int stoneStrId)
        {
            // 0 to 11 covers all twelve fStVals entries; stoneStrId 11 returns 75, while 12 or -1
            // returns NaN.
            if ((stoneStrId < 0) || (stoneStrId > 11))
                return double.NaN;

            return fStVals[stoneStrId];
        }

        public static double GetAlphaTValue(int brickId)
        {
            // brickId must be 0 to 4; there is no range guard here, so any other id makes the
            // array access throw IndexOutOfRangeException instead of returning NaN as the other
            // getters do.
            return alphaTVals[brickId];
        }

        public static double GetFvk0Value(int mortarId)
        {
            // Uses the same 0 to 6 mortarId range as GetFmValue, so one id selects a consistent
            // f_m and fvk0 pair.
            if ((mortarId < 0) || (mortarId > 6))
                return double.NaN;

            return fvk0Vals[mortarId];
        }

        public static bool isNormalMortar(Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar)
        {
            // True for the four normal-mortar groups only; every other value, including thin-bed
            // DM and the two lightweight mortars, returns false.
            if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa ||
                mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.III || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa)
                return true;
            return false;
        }

        public static bool isLmMortar(Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar)
        {
            // Only LM21 and LM36 count as lightweight, so DM passes neither this test nor
            // isNormalMortar.
            if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21 || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
                return true;
            return false;
        }

        /// <summary>
        /// Maps a bulk density class to a unit weight, using one table for normal mortar and a
        /// second table for every other mortar type.
        /// </summary>
        public static double GetBulkDens(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 brick, Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar, double bulkDensClass)
        {
            double rho;

            // Only the mortar group chooses the table, so DM and both LM mortars all go to the
            // second branch.
            if (isNormalMortar(mortar)) // Normalmörtel
            {
                // Matching uses exact double equality, so the class must equal one of the listed
                // literals; e.g. 0.55 gives 7.5, while 0.56 or any unlisted class gives 0.0 rather
                // than NaN.
                rho = bulkDensClass == 0.35 ? 5.5 :
                      bulkDensClass == 0.40 ? 6.0 :
                      bulkDensClass == 0.45 ? 6.5 :
                      bulkDensClass == 0.50 ? 7.0 :
                      bulkDensClass == 0.55 ? 7.5 :
                      bulkDensClass == 0.60 ? 8.0 :
                      bulkDensClass == 0.65 ? 8.5 :
                      bulkDensClass == 0.70 ? 9.0 :
                      bulkDensClass == 0.75 ? 9.5 :
                      bulkDensClass == 0.80 ? 10.0 :
                      bulkDensClass == 0.90 ? 11.0 :
                      bulkDensClass == 1.00 ? 12.0 :
                      bulkDensClass == 1.20 ? 14.0 :
                      bulkDensClass == 1.40 ? 16.0 :
                      bulkDensClass == 1.60 ? 16.0 :
                      bulkDensClass == 1.80 ? 18.0 :
                      bulkDensClass == 2.00 ? 20.0 :
                      bulkDensClass == 2.20 ? 22.0 :
                      bulkDensClass == 2.40 ? 24.0 : 0.0;
            }
            else // Dünnbettmörtel und Leichtmörtel
            {
                // Up to class 1.40 each value is 1.0 lower than in the normal-mortar table (e.g.
                // 0.80 gives 9.0 instead of 10.0); from 1.60 upward both tables agree, and
                // unlisted classes again give 0.0.
                rho = bulkDensClass == 0.35 ? 4.5 :
                      bulkDensClass == 0.40 ? 5.0 :
                      bulkDensClass == 0.45 ? 5.5 :
                      bulkDensClass == 0.50 ? 6.0 :
                      bulkDensClass == 0.55 ? 6.5 :
                      bulkDensClass == 0.60 ? 7.0 :
                      bulkDensClass == 0.65 ? 7.5 :
                      bulkDensClass == 0.70 ? 8.0 :
                      bulkDensClass == 0.75 ? 8.5 :
                      bulkDensClass == 0.80 ? 9.0 :
                      bulkDensClass == 0.90 ? 10.0 :
                      bulkDensClass == 1.00 ? 11.0 :
                      bulkDensClass == 1.20 ? 13.0 :
                      bulkDensClass == 1.40 ? 15.0 :
                      bulkDensClass == 1.60 ? 16.0 :
                      bulkDensClass == 1.80 ? 18.0 :
                      bulkDensClass == 2.00 ? 20.0 :
                      bulkDensClass == 2.20 ? 22.0 :
                      bulkDensClass == 2.40 ? 24.0 : 0.0;
            }

            return rho;
        }

        /// <summary>
        /// Charakteristische Druckfestigkeit des MW unter zentrischer Druckbeanspruchung nach DIN EN 1996-1-1/NA (2019)
        /// </summary>
        /// <param name="brick"></param>
        /// <param name="stoneType"></param>
        /// <param name="mortar"></param>
        /// <param name="stoneType2"></param>
        /// <param name="f_St"></param>
        /// <param name="f_m"></param>
        /// <returns></returns>
        public static double GetFkValue(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 brick, Masonry_DefinitionsDIN_EN_v2.StoneType_v2 stoneType,
         Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar, Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 stoneType2, double f_St, double f_m)
        {
            // a, b and c start as NaN, so any combination no branch below covers, or an f_St
            // outside a branch's range, makes the final formula return NaN instead of a strength.
            double a, b, c;
            a = double.NaN; b = double.NaN; c = double.NaN;
            // See Table NCI NA.A.20

                  // 1. Normalmörtelgruppen
                  // a) Mauerziegel
                  // Hochlochziegel (HLzA und HLzB)
                  // Mauertafelziegel (Elementmauerwerk T 1) (Tabelle NA.A.20 lfd. Nr. 3.1)
                  // Kalksandsteine mit Griffloch (LLz) Tabelle(Tabelle NA.A.20 lfd. Nr. 5.1
                  // Gruppe 1 Mauerziegel, Mauertafelziegel, LLz
            if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Hochlochziegel && (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.HLzA || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.HLzB) && isNormalMortar(mortar) ||
                (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Mauertafelziegel && stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.T1 && isNormalMortar(mortar)) ||
                (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.LochHohlblocksteine && isNormalMortar(mortar)))
            {
                // In group 1, f_St from 5 up to but not including 10 uses exponents 0.605/0.189
                // and 10 to 75 uses 0.585/0.162; f_St below 5 or above 75 matches neither band and
                // leaves NaN.
                if (5d <= f_St && f_St < 10.0)
                {
                    b = 0.605;
                    c = 0.189;
                    // II and IIa take the lower factor 0.68, while III and IIIa take 0.70.
                    if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa)
                        a = 0.68;
                    else
                        a = 0.700;
                }
                else if (10d <= f_St && f_St <= 75d)
                {
                    b = 0.585;
                    c = 0.162;
                    // For II, IIa and IIIa, f_St is capped at 25, so an input of 40 is evaluated
                    // as 25; mortar III keeps the full value up to 75.
                    if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II)
                    {
                        a = 0.69;
                        f_St = Math.Min(f_St, 25.0d);
                    }
                    else if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa | mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa)
                    {
                        a = 0.79;
                        f_St = Math.Min(f_St, 25.0d);
                    }
                    else // Mörtel III
                        a = 0.79;
                }
            }
            // Gruppe 3 Mauerziegel
            // - Hochlochziegel (HLzW)
            // - Mauertafelziegel (Elementmauerwerk T 2,T 3, T 4)
            // - LLz (Tabelle NA.A.20 lfd. Nr. 5.1)
            else if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Hochlochziegel && stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.HLzW && isNormalMortar(mortar) ||
                (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Mauertafelziegel && (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.T2 || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.T3 || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.T4) && isNormalMortar(mortar)) ||
                (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Leichtlanglochziegel && stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.LLz && isNormalMortar(mortar)))
            {
                // Group 3 uses the same exponents and f_St bands as group 1, but with smaller
                // factors a.
                if (5d <= f_St && f_St < 10.0)
                {
                    b = 0.605;
                    c = 0.189;
                    if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa)
                        a = 0.540;
                    else
                        a = 0.560;
                }
                else if (10d <= f_St && f_St <= 75d)
                {
                    b = 0.585;
                    c = 0.162;
                    if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II)
                        a = 0.550;
                    else
                        a = 0.630;

                    // HLzW and T4 cap f_St at 15 and the other group 3 subtypes cap it at 25;
                    // these caps apply only in the 10 to 75 band.
                    if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.HLzW || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.T4)
                        f_St = Math.Min(f_St, 15.0d);
                    else
                        f_St = Math.Min(f_St, 25.0d);
                }
            }
            // Gruppe 4 Mauerziegel Vollziegel, Kalksandsteine mit VHSteine, VH Block Tabelle(Tabelle NA.A.20 lfd. Nr. 4.1)
            else if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Vollziegel && isNormalMortar(mortar) ||
                (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine && ((stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Vollsteine) || (stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.VollBlocksteine)) && isNormalMortar(mortar)))
            {
                // Group 4 has no f_St band check: a single coefficient set applies, with f_St
                // capped at 45 for II or IIa and at 60 for III or IIIa.
                a = 0.95;
                b = 0.585;
                c = 0.162;
                if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa)
                    f_St = Math.Min(f_St, 45.0d);
                else
                    f_St = Math.Min(f_St, 60.0d);
            }
            // 2. Dünnbettmörtelgruppen
            // 2.1 Kalksandsteine
            // Planelemente(Tabelle NA.A.20 lfd. Nr. 4.2)
            else
            {
                // In the thin-bed part, only Kalksandsteine with Planelemente or Plansteine and DM
                // mortar set coefficients; other subtypes leave NaN.
                if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine)
                {
                    if (stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Planelemente || stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Plansteine)
                    {
                        if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM)
                        {
                            // Setting c to 0 removes f_m from the result, because Math.Pow(f_m, 0)
                            // is 1 for any f_m, including 0.
                            c = 0.0d;
                            if (stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Planelemente)
                            {
                                if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.KS_XL)
                                {
                                    // KS_XL changes its coefficient set at 15: below 15, a = b =
                                    // 0.8 with no cap; at 15 or above, a = 1.7 and b = 0.63, with
                                    // f_St capped at 35.
                                    if (f_St < 15.0d)
                                    {
                                        a = 0.8d; b = 0.8d;
                                    }
                                    else
                                    {
                                        a = 1.7d; b = 0.630d;
                                        f_St = Math.Min(f_St, 35.0d);
                                    }
                                }
                                else if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.KS_XL_E_KS_XL_N)
                                {
                                    // KS_XL_E_KS_XL_N uses 0.8/0.8 at any f_St, with f_St capped
                                    // at 35.
                                    a = 0.8d; b = 0.8d;
                                    f_St = Math.Min(f_St, 35.0d);
                                }
                            }
                            else if (stoneType == Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Plansteine)
                            {
                                // For Plansteine, KS_P_KS_R_P uses 0.8/0.8 capped at 45 and
                                // KS_L_P_KS_L_R_P uses 1.15/0.585 capped at 25; any other subtype
                                // leaves NaN.
                                if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.KS_P_KS_R_P)
                                {
                                    a = 0.8d; b = 0.8d;
                                    f_St = Math.Min(f_St, 45.0d);
                                }
                                else if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.KS_L_P_KS_L_R_P)
                                {
                                    a = 1.15d; b = 0.585d;
                                    f_St = Math.Min(f_St, 25.0d);
                                }
                            }
                        }
                    }
                }

                // 2.2 Leichtmörtelgruppen
                // Mauerziegel, Kalksandsteine Tabelle(Tabelle NA.A.20 lfd. Nr. 4.2 und 4.3
                if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel && isLmMortar(mortar) || brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine && isLmMortar(mortar))
                {
                    // This block is a separate if, not an else, after the thin-bed block; that
                    // block requires DM, so the two never both assign coefficients.
                    c = 0.0d;
                    // Three f_St bands share b = 0.495 and only a and the cap change between them;
                    // f_St below 2.5 or above 35 leaves NaN.
                    if (2.5 <= f_St && f_St < 5.0)
                    {
                        b = 0.495;
                        if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21)
                            a = 0.74;
                        else if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
                            a = 0.85;
                    }
                    else if (5.0 <= f_St && f_St < 7.5)
                    {
                        b = 0.495;
                        if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21)
                            a = 0.74;
                        else if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
                            a = 1.0;
                    }
                    else if (7.5 <= f_St && f_St <= 35.0)
                    {
                        // In the top band, LM21 caps f_St at 15 and LM36 caps it at 10, so LM36
                        // with f_St 20 is evaluated as 1.05 · 10^0.495.
                        b = 0.495;
                        if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21)
                        {
                            a = 0.81;
                            f_St = Math.Min(f_St, 15.0);
                        }
                        else if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
                        {
                            a = 1.05;
                            f_St = Math.Min(f_St, 10.0);
                        }
                    }
                }
                // 2.3 Leicht- und Betonsteine
                else if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Leichtbetonsteine || brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Betonsteine)
                {
                    // Every formula path for concrete units with normal mortar caps f_m at 10 and
                    // then f_St at three times the capped f_m; e.g. f_m 20 and f_St 40 become 10
                    // and 30.
                    if (isNormalMortar(mortar))
                    {
                        // Tabelle NA.A.20 lfd. Nr. 5.2
                        if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.V || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.VBl)
                        {
                            // V and VBl use one coefficient set with no f_St band check.
                            a = 0.67; b = 0.7400; c = 0.13;
                            f_m = Math.Min(f_m, 10.0d);
                            f_St = Math.Min(f_St, (3 * f_m));
                        }
                        else if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.VBl_S || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.VBL_SW)
                        {
                            // f_St below 2.5 or at 75 and above leaves NaN; in the upper band,
                            // mortar II also leaves NaN because only IIa, III and IIIa assign
                            // coefficients there.
                            if (2.5d <= f_St && f_St < 10.0)
                            {
                                if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa)
                                {
                                    a = 0.68; b = 0.605; c = 0.189;
                                    f_m = Math.Min(f_m, 10.0d);
                                    f_St = Math.Min(f_St, (3 * f_m));
                                }
                                else
                                {
                                    a = 0.7; b = 0.605; c = 0.189;
                                    f_m = Math.Min(f_m, 10.0d);
                                    f_St = Math.Min(f_St, (3 * f_m));
                                }
                            }
                            else if (10.0d <= f_St && f_St < 75.0)
                            {
                                if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.III || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa)
                                {
                                    a = 0.79;
                                    b = 0.585;
                                    c = 0.162;
                                    f_m = Math.Min(f_m, 10.0d);
                                    f_St = Math.Min(f_St, (3 * f_m));
                                }
                            }
                        }
                        // Tabelle NA.A.20 lfd. Nr. 5.3
                        else if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.Vn || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.VBn | stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.Vm || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.Vmb)
                        {
                            // Tabulated results bypass the formula. f_St 5 with IIa, III or IIIa
                            // gives 2.9, 7.5 gives 4.0 and 10 gives 5.0 with any normal mortar.
                            // Every other case, including 5 with mortar II, falls through to the
                            // 0.95/0.585/0.162 formula.
                            if (f_St == 5.0 && (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.III || mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa))
                                return 2.9d;
                            else if (f_St == 7.5)
                                return 4.0d;
                            else if (f_St == 10.0)
                                return 5.0d;
                            else
                            {
                                a = 0.95; b = 0.585d; c = 0.162d;
                                f_m = Math.Min(f_m, 10.0d);
                                f_St = Math.Min(f_St, (3 * f_m));
                            }

                        }
                        // Tabelle NA.A.20 lfd. Nr. 5.4
                        else if (stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.Hbl || stoneType2 == Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.Hbn)
                        {
                            a = 0.74; b = 0.63; c = 0.1;
                            f_m = Math.Min(f_m, 10.0d);
                            f_St = Math.Min(f_St, (3 * f_m));
                        }
                    }
                    else if (isLmMortar(mortar))
                    {
                        // With lightweight mortar on concrete units, c = 0 removes f_m from the
                        // result, but LM36 still uses f_m to cap f_St at 3 · f_m.
                        a = 0.79;
                        b = 0.66;
                        c = 0.0;
                        if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21)
                            f_St = Math.Min(f_St, 10.0d);
                        else if (mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
                            f_St = Math.Min(f_St, (3 * f_m));
                    }
                }
                // 2.4 Porenbetonsteine Tabelle NA.A.20 lfd. Nr. 4.2
                else if (brick == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine && mortar == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM)
                {
                    // Porenbetonsteine are handled only with DM; b is 0.76 below 5 and 0.75 from 5
                    // to 10, and f_St outside 2.5 to 10 leaves NaN.
                    if (2.5 <= f_St && f_St < 5.0)
                    {
                        a = 0.9; b = 0.76; c = 0.0;
                    }
                    else if (5.0 <= f_St && f_St <= 10.0)
                    {
                        a = 0.9; b = 0.75; c = 0.0;
                    }
                }
            }

            // Worked example for group 4 Vollziegel with mortar III, f_St 20 and f_m 10: 0.95 ·
            // 20^0.585 · 10^0.162 ≈ 0.95 · 5.77 · 1.45 ≈ 7.96. The f_St and f_m used here are the
            // clamped local copies of the arguments.
            return a * Math.Pow(f_St, b) * Math.Pow(f_m, c);
        }

        #endregion
    }
}
