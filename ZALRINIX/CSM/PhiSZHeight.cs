namespace ZALRINIX
{
    /// <summary>
    /// Specifiction for the height calculation of the wall by the standard section method.
    /// </summary>
    public enum PhiSZHeight
    {
        /// <summary>
        /// WallFoot is the default value of an unassigned field of this type.
        /// </summary>
        WallFoot,
        WallMiddle,
        // The names the callers use (calculation, report, globals default)
        LowerEdge = WallFoot, HalfHeight = WallFoot,
        FullHeight = WallMiddle, Max = WallMiddle
    }
}
