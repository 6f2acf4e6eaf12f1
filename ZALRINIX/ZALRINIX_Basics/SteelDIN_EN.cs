/*
 * Holds the reinforcing steel grades B500A and B500B with their characteristic strength fyk and
 * strain ε_uk, and writes those values into a material. AddProps adds the two property rows with
 * their defaults, and UpdateProps later overwrites them for a chosen grade.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class SteelDIN_EN
    {
        public enum SteelTypes
        {
            none = 0,
            B500A = 1,
            B500B,
        }

        public static string[] SteelNames = { "nicht definiert", "B500A", "B500B" };
        /// <summary>
        /// These arrays are indexed by grade value minus one, unlike SteelNames, which keeps "none"
        /// at index 0. So B500A reads index 0 and B500B reads index 1.
        /// </summary>
        private static double[] fykVals = { 500, 500 };
        private static double[] epsUkVals = { 25, 50 };

        /// <summary>
        /// Takes the zero-based table index, not the enum value; an index outside 0..1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static double GetFykVal(int steelId)
        {
            return fykVals[steelId];
        }

        public static double GetEpsUkVal(int steelId)
        {
            return epsUkVals[steelId];
        }

        public static void AddProps(List<MTypeProperty> props)
        {
            // UpdateProps uses the same untranslated text as the key into the material, so the two
            // must stay in step. The defaults of 500.0 and 50.0 equal the B500B values.
            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl,
                Properties.Text_Common.MaterialProperty_Charakt_Zugfestigkeit_Stahl,
                500.0, "N/mm²", "fyk", "double", DevExpress.Utils.HorzAlignment.Far, false));

            props.Add(new MTypeProperty(Properties.Text_NoTranslation.MaterialProperty_Stahldehnung,
                Properties.Text_Common.MaterialProperty_Stahldehnung,
                50.0, "‰", " ε_uk", "double", DevExpress.Utils.HorzAlignment.Far, false));
        }

        public static void UpdateProps(Material mat, SteelTypes steelType)
        {
            // Any exception from the lookups or writes is swallowed, which can leave the
            // properties unchanged or only one of them written.
            try
            {
                int steelId = (int)steelType;
                // Grade none (0) writes 0.0 into both properties instead. For B500B, steelId 2
                // reads index 1, which gives fyk 500 and ε_uk 50.
                if (steelId != 0)
                {
                    mat[Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = GetFykVal(steelId - 1);
                    mat[Properties.Text_NoTranslation.MaterialProperty_Stahldehnung] = GetEpsUkVal(steelId - 1);
                }
                else
                {
                    mat[Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = 0.0;
                    mat[Properties.Text_NoTranslation.MaterialProperty_Stahldehnung] = 0.0;
                }
            }
            catch (Exception)
            {
                // Ignore
            }
        }
    }
}
