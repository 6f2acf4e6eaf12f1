/*
 * Holds fixed lookup tables of material constants and exposes each one through a static getter
 * that indexes it directly by an integer id. Five per-brick arrays are read by brickId, and a 10×8
 * grid is read by stone-strength row and mortar column. An 8-entry array is read by mortarId and
 * halved for unmortared joints, and a 9-entry array is read by stoneStrId with clamping. NaN
 * entries in the grid mark combinations that have no value, so callers must test the result with
 * double.IsNaN.
 */
using ZALRINIX;

namespace ZALRINIX
{
    public static class DIN1053_100_Tables
    {
        /// <summary>
        /// Indexed by brickId 0–4, the same index order used by mueVals, alphaTVals and
        /// phi_infVals.
        /// </summary>
        static double[] eModFactors = new double[5]
        {
            1100, 950, 1600, 2400, 800
        };

        /// <summary>
        /// No bounds check, so a brickId outside 0–4 throws IndexOutOfRangeException; the same
        /// holds for the other per-brick getters.
        /// </summary>
        public static double GetEModFactor(int brickId)
        {
            return eModFactors[brickId];
        }

        /// <summary>
        /// Rows are stoneStrId 0–9 and columns are mortarId 0–7; for example fkVals[0,1] is 1.5
        /// while fkVals[0,2] is NaN.
        /// </summary>
        static double[,] fkVals = new double[,]
        {
            {0.9 , 1.5 , double.NaN , double.NaN , double.NaN , double.NaN , double.NaN , 1.8  },
            {1.2 , 2.2 , 2.5        , 2.8        , double.NaN , double.NaN , double.NaN , 3.4  },
            {1.5 , 2.8 , 3.1        , 3.7        , double.NaN , 2.2        , 2.8        , 4.7  },
            {1.8 , 3.1 , 3.7        , 4.4        , double.NaN , 2.5        , 3.1        , 6.2  },
            {2.2 , 3.4 , 4.4        , 5          , double.NaN , 2.7        , 3.3        , 6.6  },
            {2.5 , 3.7 , 5          , 5.6        , 6          , 2.8        , 3.4        , 6.9  },
            {2.8 , 4.4 , 5.5        , 6.6        , 7.7        , 2.8        , 3.4        , 8.5  },
            {3.1 , 5   , 6          , 7.5        , 9.4        , 2.8        , 3.4        , 10   },
            {double.NaN , 5.6 , 7.2 , 9.4        , 11         , 2.8        , 3.4        , 11.6 },
            {double.NaN , double.NaN , double.NaN , 11 , 12.5 , double.NaN , double.NaN , double.NaN}
        };

        /// <summary>
        /// Out-of-range ids throw, while NaN cells are returned unchanged to the caller.
        /// </summary>
        public static double GetFkValue(int stoneStrId, int mortarId)
        {
            return fkVals[stoneStrId, mortarId];
        }

        static double[] fvk0Vals = new double[8]
        {
            0.02, 0.08, 0.18, 0.22, 0.26, 0.18, 0.18, 0.22
        };

        public static double GetFvk0Value(int mortarId, bool jointMortared)
        {
            // An unmortared joint yields half the entry, e.g. mortarId 2 gives 0.18 when mortared
            // and 0.09 when not; mortarId must be 0–7.
            return jointMortared ? fvk0Vals[mortarId] : fvk0Vals[mortarId] / 2;
        }

        static double[] fx2Vals = new double[9]
        {
            0.02, 0.04, 0.08, 0.1, 0.15, 0.2, 0.25, 0.3, 0.4
        };

        public static double GetFx2Value(int stoneStrId)
        {
            // Ids above 7 clamp to the last entry, so stoneStrId 9 returns 0.4; negative ids
            // return NaN instead of throwing, unlike every other getter here.
            if (stoneStrId >= 0 && stoneStrId <= 7)
                return fx2Vals[stoneStrId];
            else if (stoneStrId > 7)
                return fx2Vals[8];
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
