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
        DinEn_NA
    }
}
