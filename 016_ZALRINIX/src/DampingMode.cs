using System;


namespace ZALRINIX
{
    /// <summary>
    /// Enum for the damping mode.
    /// </summary>
    public enum DampingMode
    {
        /// <summary>
        /// The explicit numbers fix each mode's value, so reordering the members does not change
        /// stored or cast values.
        /// </summary>
        None = 0,
        DB = 1,
        Reduction = 2,
        Zero = 3,
        Hysteretic = 4,
        Toma = 5,
        Priestley = 6
    }
}
