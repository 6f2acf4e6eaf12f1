/*
 * Holds the masonry classification enums for brick type, brick sub type and mortar group, plus a
 * helper that returns display names for the brick sub types.
 */
using System.Collections.Generic;


namespace ZALRINIX
{
    /// <summary>
    /// Definitions class (to various views)
    /// </summary>
    public class Masonry_Definitions
    {
        /// <summary>
        /// MaterialBuildingBrickType
        /// </summary>
        public enum BuildingBrickType
        {
            none,
            Mauerziegel,
            Kalksandsteine,
            Leichtbetonsteine,
            Betonsteine,
            Porenbetonsteine
        }
        /// <summary>
        /// Values run from none = 0 to Porenbetonplanstein = 4, in declaration order.
        /// </summary>
        public enum BrickSubType
        {
            none,
            Hohlblock,
            Hochloch,
            Voll,
            Porenbetonplanstein
        };
        /// <summary>
        /// MortarGroup
        /// </summary>
        public enum MortarGroup
        {
            none,
            I,
            II,
            IIa,
            III,
            IIIa,
            LM_21,
            LM_36,
            Dünnbettmörtel
        }

        /// <summary>
        /// Returns four entries with an empty entry at index 0, so for none through Voll the enum's
        /// integer value is the list index: Voll (3) maps to the third name. Porenbetonplanstein
        /// (4) has no entry, so using it as an index would fall outside the list.
        /// </summary>
        public static List<string> GetBrickSubTypeNames()
        {
            return new List<string>(new string[] {
                        "",
                        ZALRINIX.Properties.Text_Common.BrickSubTypeName_Hohlblock,
                        ZALRINIX.Properties.Text_Common.BrickSubTypeName_Hochloch,
                        ZALRINIX.Properties.Text_Common.BrickSubTypeName_Voll,
                    });
        }
    }
}
