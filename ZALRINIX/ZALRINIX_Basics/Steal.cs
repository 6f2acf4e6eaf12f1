/*
 * Holds one set of steel values, for S235, in single-entry arrays read by index; the type names
 * and the enum keep an undefined entry at 0 ahead of S235.
 */
namespace ZALRINIX
{
    public class Steal
    {
        /// <summary>
        /// Each value array holds only index 0, so every getter accepts only id 0, one below the
        /// enum value of S235; any other id throws IndexOutOfRangeException.
        /// </summary>
        private static double[] eMods = new[]
        {
            210000.0
        };

        private static double[] alphaTVals = new[]
        {
            1.2E-05
        };

        private static double[] mueVals = new[]
        {
            0.3
        };

        private static double[] rhoVals = new[]
        {
            7850.0
        };

        public static string[] StealTypeNames = new string[]
        {
            "nicht definiert", "S235"
        };

        public enum StealTypes
        {
            none,
            S235
        } // end for enum: StealTypes

        public static double GetEModVal(int stealId)
        {
            
            return Steal.eMods[stealId];
        } // end of GetEModVal()

        public static double GetAlphaTVal(int stealId)
        {
            return Steal.alphaTVals[stealId];
        } // end of GetAlphaTVal()

        public static double GetMueVal(int stealId)
        {
            return Steal.mueVals[stealId];
        } // end of GetMueVal()

        public static double GetRhoVal(int stealId)
        {
            return Steal.rhoVals[stealId];
        } // end of GetRhoVal()
    }
}
