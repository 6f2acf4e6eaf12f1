/*
 * Looks up concrete values by a zero-based grade index over 28 grades, C12/15 to C100/115 and
 * LC12/13 to LC80/88, and writes them into a Material through UpdateProps. UpdateProps turns the
 * enum into the index, stores the density first and reads it back for both E-modulus getters. For
 * C grades those getters ignore the density; for LC grades they scale by it. The property-list and
 * report members register and report the fck and E-modulus entries.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using DevExpress.Utils;

    public class ConcreteDIN_EN_NA_DE
    {
        /// <summary>
        /// Both E-modulus tables hold 28 entries, with indices 0 to 14 for C grades and 15 to 27
        /// for LC grades. Each e0Mods entry is 1.05 times the eMods entry at the same index (27000
        /// × 1.05 = 28350). The LC half repeats the first 13 C values before density scaling.
        /// </summary>
        private static double[] e0Mods = new double[]
        {
            28350.0, 30450.0, 31500.0, 32550.0, 34650.0,
            35700.0, 36750.0, 37800.0, 38850.0, 39900.0,
            40950.0, 43050.0, 44100.0, 46200.0, 47250.0,
            28350.0, 30450.0, 31500.0, 32550.0, 34650.0,
            35700.0, 36750.0, 37800.0, 38850.0, 39900.0,
            40950.0, 43050.0, 44100.0
        };

        private static double[] eMods = new double[]
        {
            27000.0, 29000.0, 30000.0, 31000.0, 33000.0,
            34000.0, 35000.0, 36000.0, 37000.0, 38000.0,
            39000.0, 41000.0, 42000.0, 44000.0, 45000.0,
            27000.0, 29000.0, 30000.0, 31000.0, 33000.0,
            34000.0, 35000.0, 36000.0, 37000.0, 38000.0,
            39000.0, 41000.0, 42000.0
        };

        /// <summary>
        /// Only the LC densities, 1200 to 2000, change the E moduli, because C grades skip the
        /// scaling.
        /// </summary>
        private static double[] rhoVals = new double[] {
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            1200.0, 1200.0, 1300.0, 1300.0, 1400.0,
            1500.0, 1500.0, 1600.0, 1600.0, 1700.0,
            1800.0, 1900.0, 2000.0
        };

        private static double[] alphaTVals = new double[] {
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            8E-06, 8E-06, 8E-06, 8E-06, 8E-06,
            8E-06, 8E-06, 8E-06, 8E-06, 8E-06,
            8E-06, 8E-06, 8E-06
        };

        private static double[] fckVals = new double[]
        {
            12.0, 16.0, 20.0, 25.0, 30.0, 35.0, 40.0, 45.0,
            50.0, 55.0, 60.0, 70.0, 80.0, 90.0, 100.0, 12.0,
            16.0, 20.0, 25.0, 30.0, 35.0, 40.0, 45.0, 50.0,
            55.0, 60.0, 70.0, 80.0
        };

        /// <summary>
        /// 29 names with the undefined entry at position 0, so name position equals table index +
        /// 1, which is the offset UpdateProps applies.
        /// </summary>
        public static string[] ConcreteTypeNames = new string[]
        {
            "nicht definiert", "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50",
            "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105", "C100/115",
            "LC12/13", "LC16/18", "LC20/22", "LC25/28", "LC30/33", "LC35/38", "LC40/44", "LC45/50",
            "LC50/55", "LC55/60", "LC60/66", "LC70/77", "LC80/88"
        };

        public enum ConcreteTypesDIN_EN_NA
        {
            none,
            C12_15,
            C16_20,
            C20_25,
            C25_30,
            C30_37,
            C35_45,
            C40_50,
            C45_55,
            C50_60,
            C55_67,
            C60_75,
            C70_85,
            C80_95,
            C90_105,
            C100_115,
            LC12_13,
            LC16_18,
            LC20_22,
            LC25_28,
            LC30_33,
            LC35_38,
            LC40_44,
            LC45_50,
            LC50_55,
            LC55_60,
            LC60_66,
            LC70_77,
            LC80_88
        }



        /// <summary>
        /// Indices 0 to 14 return eMods unchanged and ignore rho. LC indices scale by (rho / 2200)²
        /// and round, so index 26 (LC70/77) with rho 1900 gives 41000 × 0.7459 ≈ 30580.6, returned
        /// as 30581.
        /// </summary>
        public static double GetEModVal(int concreteId, double rho)
        {
            
            if (concreteId <= 14)
                return eMods[concreteId];
            else
                return Math.Round(eMods[concreteId] * Math.Pow(rho / 2200.0, 2.0));
        } // end of GetEModVal()
        /// <summary>
        /// Same rule on e0Mods; index 26 with rho 1900 gives 43050 × 0.7459 ≈ 32109.6, returned as
        /// 32110.
        /// </summary>
        public static double GetE0ModVal(int concreteId, double rho)
        {
            if (concreteId <= 14)
                return e0Mods[concreteId];
            else
                return Math.Round(e0Mods[concreteId] * Math.Pow(rho / 2200.0, 2.0));
        } // end of GetE0ModVal()

        public static double GetRhoVal(int concreteId)
        {
            return rhoVals[concreteId];
        } // end of GetRhoVal()

        public static double GetAlphaTVal(int concreteId)
        {
            return alphaTVals[concreteId];
        } // end of GetAlphaTVal()

        public static double GetFckVal(int concreteId)
        {
            return fckVals[concreteId];
        } // end of GetFckVal()
        #region Common Material Properties

        public static void AddConcreteProps(List<MTypeProperty> props)
        {
            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit,
                Properties.Text_Common.MaterialProperty_Zylinderdruckfestigkeit, 0.0, "N/mm²", "fck", "double", HorzAlignment.Far, true));
            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul,
                Properties.Text_Common.MaterialProperty_Elastizitäts_Modul, 0.0, "N/mm²", "E_c0m", "double", HorzAlignment.Far, true));
            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_gamma_c, Properties.Text_Common.MaterialProperty_gamma_c, 1.5, "-",
                string.Empty, "double", HorzAlignment.Far, true, false));
            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_gamma_s, Properties.Text_Common.MaterialProperty_gamma_s, 1.15, "-",
                string.Empty, "double", HorzAlignment.Far, true, false));
        }

        /// <summary>
        /// The one fck column pairs by position with the single value from GetPropReportVals.
        /// </summary>
        public static List<ReportColumnParams> GetConcretePropReportColumnParams()
        {
            List<ReportColumnParams> list = new List<ReportColumnParams>(3);
            ReportColumnParams rcp;

            rcp = new ReportColumnParams("f{_ck_}", "[N/mm²]", "r", string.Empty, 282);
            list.Add(rcp);

            return list;
        } // end of GetConcretePropReportColumnParams()

        public static List<object> GetPropReportVals(Material mat)
        {
            return new List<object>
            {
                mat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]
            };
            
        } // end of GetPropReportVals()

        #endregion // Common Material Properties

        /// <summary>
        /// Density is written first and read back through the Material indexer, so both E-modulus
        /// getters get the density just stored; writing the E moduli earlier would scale LC grades
        /// with a previously stored density. For example, C30_37 is value 5, index 4: rho 2500, E
        /// 33000, E0 34650, fck 30, alphaT 1E-05.
        /// </summary>
        public static void UpdateProps(Material mat, ConcreteTypesDIN_EN_NA concreteType)
        {
            try
            {
                var id = (int)concreteType;

                if (id != 0)
                {
                    // the value tables hold no entry for "none"
                    var index = id - 1;
                    mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = GetRhoVal(index);
                    mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = GetEModVal(index, Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                    mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = GetE0ModVal(index, Convert.ToDouble(mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]));
                    mat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = GetFckVal(index);
                    mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = GetAlphaTVal(index);
                }
                else
                {
                    // For "none" four properties are zeroed, while the thermal expansion
                    // coefficient keeps its previous value.
                    mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                    mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                    mat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
