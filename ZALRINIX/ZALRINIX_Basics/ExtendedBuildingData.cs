namespace ZALRINIX
{
    /// <summary>
    /// MINEA extended building data with report generation settings
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ReportGenerationSetting))]
    [System.Xml.Serialization.XmlInclude(typeof(MaterialCollections))]
    public class ExtendedBuildingData
    {
        /// <summary>
        /// List of all available report generation settings
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<ReportGenerationSetting> availableReportSettings = new System.Collections.Generic.List<ReportGenerationSetting>();

        /// <summary>
        /// List of actual report settings
        /// </summary>
        public System.Collections.Generic.List<ReportGenerationSetting> reportSettings = new System.Collections.Generic.List<ReportGenerationSetting>();

        /// <summary>
        /// Material class for input in overview window
        /// </summary>
        public MaterialCollections materialData = new MaterialCollections();       
    }
}
