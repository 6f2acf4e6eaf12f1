using System;

namespace ZALRINIX
{
    /// <summary>
    /// Enum for the {Single, SoftStiffDirection, Rotate} nonlinear translatory calculation
    /// </summary>
    public enum CsmCalcType
    {
        /// <summary>
        /// SoftStiffDirection is the first member, so it is the value of an unassigned field of
        /// this type.
        /// </summary>
        SoftStiffDirection,
        Single,
        Rotate
    }
}
