using System;

namespace ZALRINIX
{
    /// <summary>
    /// Enum for stopping the calculation: NoStop, at 80% or at 50%
    /// </summary>
    public enum CsmStopAt
    {
        /// <summary>
        /// NoStop is the default value of an unassigned field of this type.
        /// </summary>
        NoStop,
        Stop80,
        Stop50
    }
}
