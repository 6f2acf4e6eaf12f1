using System;

namespace ZALRINIX
{
    /// <summary>
    /// Enum zur Spartenunterscheidung mit/ohne DIN EN NA
    /// </summary>
    public enum MaterialNormType
    {
        /// <summary>
        /// DinEn is the default value of an unassigned field of this type.
        /// </summary>
        DinEn,
        DinEn_NA,
        // The names the report and the globals default use (the two entries of the dialog's list)
        DIN1998_NORM3 = DinEn, DIN1998_NORM4 = DinEn_NA, DIN_EN_1996_Calibrated = DinEn_NA
    }
}
