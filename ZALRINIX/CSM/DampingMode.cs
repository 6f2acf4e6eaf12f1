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
        Priestley = 6,
        // The names the callers use for these modes (globals dialog, report, info form, globals default)
        KalibrierungDB = DB, DIN1998 = DB, linear = DB, fromExperiment = DB,
        AbminderungSigmaD = Reduction, REDUCTION = Reduction,
        ZusaetzlicheDaempfungNull = Zero, PURE = Zero, Viscous = Zero,
        Hysteretisch = Hysteretic, _10PERCENT_PLUS_HYSTERETIC = Hysteretic,
        TomaeVaKu = Toma, TOMA = Toma,
        Hysteretic5p = 7,
        Toma5p = 8
    }
}
