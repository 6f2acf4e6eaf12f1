/*
 * Looks up fixed concrete values from parallel static arrays by a zero-based grade index. Indices
 * 0 to 14 are the C grades and 15 to 25 the LC grades. The E-modulus getters return C values as
 * stored and scale LC values by the square of a density over 2200, so callers must pass a density
 * for LC grades. The remaining members add the concrete entries to a property list and build a
 * one-column report layout with its matching row value.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using DevExpress.Utils;

    public class Concrete
    {
        /// <summary>
        /// Every value array here has 26 entries, one per grade and none for "nicht definiert", so
        /// each sits one position behind ConcreteTypeNames and the enum. The LC half of this table
        /// repeats the first eleven C values, because the getters scale those by density
        /// afterwards.
        /// </summary>
        private static double[] e0Mods = new[]
        {
            25800.0, 27400.0, 28800.0, 30500.0, 31900.0,
            33300.0, 34500.0, 35700.0, 36800.0, 37800.0,
            38800.0, 40600.0, 42300.0, 43800.0, 45200.0,
            25800.0, 27400.0, 28800.0, 30500.0, 31900.0,
            33300.0, 34500.0, 35700.0, 36800.0, 37800.0,
            38800.0
        };

        private static double[] eMods = new[]
        {
            21800.0, 23400.0, 24900.0, 26700.0, 28300.0,
            29900.0, 31400.0, 32800.0, 34300.0, 35700.0,
            37000.0, 39700.0, 42300.0, 43800.0, 45200.0,
            21800.0, 23400.0, 24900.0, 26700.0, 28300.0,
            29900.0, 31400.0, 32800.0, 34300.0, 35700.0,
            37000.0
        };

        /// <summary>
        /// Densities per grade: 2500 for every C grade and 1200 to 1800 for the LC grades.
        /// </summary>
        private static double[] rhoVals = new[]
        {
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            2500.0, 2500.0, 2500.0, 2500.0, 2500.0,
            1200.0, 1200.0, 1300.0, 1300.0, 1400.0,
            1500.0, 1500.0, 1600.0, 1600.0, 1700.0,
            1800.0
        };

        /// <summary>
        /// 1E-05 for the 15 C grades and 8E-06 for the 11 LC grades.
        /// </summary>
        private static double[] alphaTVals = new[]
        {
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            1E-05, 1E-05, 1E-05, 1E-05, 1E-05,
            8E-06, 8E-06, 8E-06, 8E-06, 8E-06,
            8E-06, 8E-06, 8E-06, 8E-06, 8E-06,
            8E-06
        };

        /// <summary>
        /// 27 names with the undefined entry at position 0, so table index i belongs to name i + 1;
        /// for example, index 4 (fck 30) is "C30/37" at position 5.
        /// </summary>
        public static string[] ConcreteTypeNames = new string[]
        {
            "nicht definiert", "C12/15", "C16/20", "C20/25", "C25/30", "C30/37", "C35/45", "C40/50",
            "C45/55", "C50/60", "C55/67", "C60/75", "C70/85", "C80/95", "C90/105", "C100/115",
            "LC12/13", "LC16/18", "LC20/22", "LC25/28", "LC30/33", "LC35/38", "LC40/44",
            "LC45/50", "LC50/55", "LC55/60", "LC60/66"
        };

        /// <summary>
        /// Cylinder strengths, labelled in N/mm² by AddConcreteProps; the LC run restarts at 12 at
        /// index 15.
        /// </summary>
        private static double[] fckVals = new[]
        {
            12.0, 16.0, 20.0, 25.0, 30.0, 35.0, 40.0, 45.0,
            50.0, 55.0, 60.0, 70.0, 80.0, 90.0, 100.0, 12.0,
            16.0, 20.0, 25.0, 30.0, 35.0, 40.0, 45.0, 50.0,
            55.0, 60.0
        };

        /// <summary>
        /// Values 0 to 26 match the ConcreteTypeNames positions, so a table index is the enum value
        /// minus one.
        /// </summary>
        public enum ConcreteTypes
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
            LC60_66
        } // end for enum: ConcreteTypes

        /// <summary>
        /// Indices 0 to 14 return the table value and ignore rho. Higher indices scale it by (rho /
        /// 2200)² and round, so index 15 with rho 1200 gives 21800 × 0.2975 ≈ 6485.95, returned as
        /// 6486. Indices past 25 throw IndexOutOfRangeException.
        /// </summary>
        public static double GetEModVal(int concreteId, double rho)
        {
            
            if (concreteId <= 14)
                return Concrete.eMods[concreteId];
            else
                return Math.Round(Concrete.eMods[concreteId] * Math.Pow(rho / 2200.0, 2.0));
        } // end of GetEModVal()
        /// <summary>
        /// Same branch and scaling on e0Mods; index 15 with rho 1200 gives 25800 × 0.2975 ≈
        /// 7676.03, returned as 7676.
        /// </summary>
        public static double GetE0ModVal(int concreteId, double rho)
        {
            if (concreteId <= 14)
                return Concrete.e0Mods[concreteId];
            else
                return Math.Round(Concrete.e0Mods[concreteId] * Math.Pow(rho / 2200.0, 2.0));
        } // end of GetE0ModVal()

        /// <summary>
        /// Plain table reads; the enum value must be reduced by one first.
        /// </summary>
        public static double GetRhoVal(int concreteId)
        {
            return Concrete.rhoVals[concreteId];
        } // end of GetRhoVal()

        public static double GetAlphaTVal(int concreteId)
        {
            return Concrete.alphaTVals[concreteId];
        } // end of GetAlphaTVal()

        public static double GetFckVal(int concreteId)
        {
            return Concrete.fckVals[concreteId];
        } // end of GetFckVal()
        #region Common Material Properties

        /// <summary>
        /// Appends four descriptors in a fixed order: cylinder strength and E modulus with 0.0 and
        /// a short symbol, then the two gamma entries with 1.5 and 1.15, an empty symbol and a
        /// trailing false.
        /// </summary>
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
        /// Produces one fck column; the capacity of 3 only presizes the list.
        /// </summary>
        public static List<ReportColumnParams> GetConcretePropReportColumnParams()
        {
            List<ReportColumnParams> list = new List<ReportColumnParams>(3);
            ReportColumnParams rcp;

            rcp = new ReportColumnParams("f{_ck_}", "[N/mm²]", "r", string.Empty, 1420);
            list.Add(rcp);

            return list;
        } // end of GetConcretePropReportColumnParams()

        /// <summary>
        /// The single value read through the Material indexer lines up with the single fck column
        /// from GetConcretePropReportColumnParams.
        /// </summary>
        public static List<object> GetPropReportVals(Material mat)
        {
            return new List<object>
            {
                mat[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]
            };
            
        } // end of GetPropReportVals()

        #endregion // Common Material Properties



    }
}
