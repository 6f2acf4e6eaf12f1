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
        Rotate,
        // The names the callers use (calculation, globals dialog, report, globals default)
        EigenformForceBalance = SoftStiffDirection, SoftStiff = SoftStiffDirection, FIRST_COMPONENT_WALL_SOFT = SoftStiffDirection, Calc2 = SoftStiffDirection,
        FixedAngle = Single, ANGLE_CHANGING_OF_FIRST_DIRECTION = Single,
        Rotation = Rotate, ANGLE_CHANGING_OF_FIRST_DIRECTION_TIMES_FIXED_STEPS = Rotate
    }
}
