namespace SAF
{
    /// <summary>
    /// Gives the worksheet and the object ID that log entries use to point to the offending row.
    /// </summary>
    public interface ILogableSafObject
    {
        /// <summary>
        /// Used for logging of unparseable/ invalid values. Usually name of worksheet (e.g. StructuralMemberCurve)
        /// </summary>
        string LogWS { get; }
        /// <summary>
        /// Used for logging of unparseable/ invalid values. Usually name of the object.
        /// </summary>
        string LogID { get; }
    }
}
