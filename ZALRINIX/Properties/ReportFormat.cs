namespace ZALRINIX.Properties
{
    /// <summary>
    /// Number formats of the report table columns (reportGeneration.ColDesc), as composite
    /// formats of the cell value. Lengths and areas by the unit they are printed in.
    /// </summary>
    public static class ReportFormat
    {
        public const string DefaultDouble = "{0:0.00}";
        public const string DefaultPrecise = "{0:0.000}";
        public const string DefaultVeryPrecise = "{0:0.0000}";
        public const string DefaultExp = "{0:0.00E+00}";
        public const string Double0 = "{0:0}";
        public const string DefaultLength_cm = "{0:0.0}";
        public const string DefaultLength_m = "{0:0.00}";
        public const string DefaultLength_mm = "{0:0}";
        public const string DefaultArea_m = "{0:0.00}";
        public const string DefaultArea_mm = "{0:0}";
    }
}
