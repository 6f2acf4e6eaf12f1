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
        Stop50,
        // The names the report and the globals default use
        None = NoStop, StopAt_100 = NoStop, VMAX_080 = Stop80, VMAX_050 = Stop50
    }
}
