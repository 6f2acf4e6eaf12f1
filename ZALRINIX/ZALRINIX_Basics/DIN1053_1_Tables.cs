/*
 * Provides the same kind of static id-indexed lookup tables as DIN1053_100_Tables, with different
 * values and a smaller clamped array. The per-brick arrays for mue, alphaT and phi_inf hold the
 * same numbers as in DIN1053_100_Tables, while the eModFactors and the grid values differ. Callers
 * pick an entry by integer id. Invalid ids throw IndexOutOfRangeException except in
 * Get_sigma_Z_Value, and NaN cells in the grid mean no value exists for that pairing.
 */
using ZALRINIX;

namespace ZALRINIX
{
    public static class DIN1053_1_Tables
    {
        /// <summary>
        /// Indexed by brickId 0–4, in the same order as the other per-brick arrays.
        /// </summary>
        static double[] eModFactors = new double[5]
        {
            3500, 3000, 5000, 7500, 2500
        };

        public static double GetEModFactor(int brickId)
        {
            return eModFactors[brickId];
        }

        /// <summary>
        /// Rows are stoneStrId 0–9 and columns are mortarId 0–7; the last three rows hold values
        /// only in columns 3 and 4, e.g. sigma_o_Vals[9,4] is 5 while sigma_o_Vals[9,0] is NaN.
        /// </summary>
        static double[,] sigma_o_Vals = new double[10,8]
        {
            {0.3             , 0.5             , double.NaN      , double.NaN      , double.NaN      , double.NaN      , double.NaN      , 0.6     },
            {0.4             , 0.7             , 0.8             , 0.9             , double.NaN      , double.NaN      , double.NaN      , 1.1     },
            {0.5             , 0.9             , 1               , 1.2             , double.NaN      , 0.7             , 0.9             , 1.5     },
            {0.6             , 1               , 1.2             , 1.4             , double.NaN      , 0.8             , 1               , 2       },
            {0.8             , 1.2             , 1.6             , 1.8             , 1.9             , 0.9             , 1.1             , 2.2     },
            {1               , 1.6             , 1.9             , 2.4             , 3               , 0.9             , 1.1             , 3.2     },
            {double.NaN      , 1.8             , 2.3             , 3               , 3.5             , 0.9             , 1.1             , 3.7     },
            {double.NaN      , double.NaN      , double.NaN      , 3.5             , 4               , double.NaN      , double.NaN      , double.NaN},
            {double.NaN      , double.NaN      , double.NaN      , 4               , 4.5             , double.NaN      , double.NaN      , double.NaN},
            {double.NaN      , double.NaN      , double.NaN      , 4.5             , 5               , double.NaN      , double.NaN      , double.NaN}
        };

        /// <summary>
        /// Throws for ids outside the grid and passes NaN cells through, so callers need to check
        /// the result with double.IsNaN.
        /// </summary>
        public static double Get_sigma_o_Value(int stoneStrId, int mortarId)
        {
            return sigma_o_Vals[stoneStrId, mortarId];
        }


        static double[] sigma_oHS_Vals = new double[8]
        {
            0.01, 0.04, 0.09, 0.11, 0.13, 0.09, 0.09, 0.11
        };

        public static double Get_sigma_oHS_Value(int mortarId, bool jointMortared)
        {
            // Returns half the entry when the joint is not mortared, e.g. mortarId 4 gives 0.13 or
            // 0.065.
            return jointMortared ? sigma_oHS_Vals[mortarId] : sigma_oHS_Vals[mortarId] / 2;
        }

        /// <summary>
        /// Seven entries, so the clamp in Get_sigma_Z_Value starts at index 6, earlier than the
        /// 9-entry array in DIN1053_100_Tables.
        /// </summary>
        static double[] sigma_Z_Vals = new double[7]
        {
            0.01, 0.02, 0.04, 0.05, 0.1, 0.15, 0.2
        };

        public static double Get_sigma_Z_Value(int stoneStrId)
        {
            // Ids 0–5 map directly, any larger id returns 0.2 (for example stoneStrId 8), and a
            // negative id returns NaN.
            if (stoneStrId >= 0 && stoneStrId <= 5)
                return sigma_Z_Vals[stoneStrId];
            else if (stoneStrId > 5)
                return sigma_Z_Vals[6];
            else
                return double.NaN;
        }

        static double[] mueVals = new double[5]
        {
            0.1, 0.1, 0.2, 0.2, 0.25
        };

        public static double GetMueValue(int brickId)
        {
            return mueVals[brickId];
        }

        static double[] alphaTVals = new double[5]
        {
            0.000006, 0.000008, 0.00001, 0.00001, 0.000008
        };

        public static double GetAlphaTValue(int brickId)
        {
            return alphaTVals[brickId];
        }

        static double[] phi_infVals = new double[5]
        {
            1, 1.5, 2, 1, 1.5
        };

        public static double GetPhi_infValue(int brickId)
        {
            return phi_infVals[brickId];
        }
    }
}
