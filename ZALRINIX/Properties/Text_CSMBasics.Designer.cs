namespace ZALRINIX.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_CSMBasics {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_CSMBasics() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.CSMBasics.Text_CSMBasics", typeof(Text_CSMBasics).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CalcErrorMsg_Berechnung_EC8 {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Berechnung_EC8", resourceCulture);
            }
        }
        
        public static string CalcType_Rotate {
            get {
                return ResourceManager.GetString("CalcType_Rotate", resourceCulture);
            }
        }
        
        public static string CalcType_Single {
            get {
                return ResourceManager.GetString("CalcType_Single", resourceCulture);
            }
        }
        
        public static string CalcType_SoftStiffDirection {
            get {
                return ResourceManager.GetString("CalcType_SoftStiffDirection", resourceCulture);
            }
        }
        
        public static string CR_Curves_capCurvesCaptionText_without_Damping {
            get {
                return ResourceManager.GetString("CR_Curves_capCurvesCaptionText_without_Damping", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_BL {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_BL", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_d_u {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_d_u", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_Einspanngrad {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_Einspanngrad", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_massgebend {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_massgebend", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_sigma_0_Vergleich {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_sigma_0_Vergleich", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_SS {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_SS", resourceCulture);
            }
        }
        
        public static string CR_Curves_TableRowCaption_SZ {
            get {
                return ResourceManager.GetString("CR_Curves_TableRowCaption_SZ", resourceCulture);
            }
        }
        
        public static string CR_Curves_wallCapLine {
            get {
                return ResourceManager.GetString("CR_Curves_wallCapLine", resourceCulture);
            }
        }
        
        public static string CR_Curves_wallDampLine {
            get {
                return ResourceManager.GetString("CR_Curves_wallDampLine", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_ChartApprox_Approx_LegendText {
            get {
                return ResourceManager.GetString("CR_EC8AppB_ChartApprox_Approx_LegendText", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_ChartApprox_Capacity_LegendText {
            get {
                return ResourceManager.GetString("CR_EC8AppB_ChartApprox_Capacity_LegendText", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_ChartApprox_XAxis_Title {
            get {
                return ResourceManager.GetString("CR_EC8AppB_ChartApprox_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_ChartApprox_YAxis_Title {
            get {
                return ResourceManager.GetString("CR_EC8AppB_ChartApprox_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_Evidence_Text_Success {
            get {
                return ResourceManager.GetString("CR_EC8AppB_Evidence_Text_Success", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_PerfPointAcc_Val_Failed {
            get {
                return ResourceManager.GetString("CR_EC8AppB_PerfPointAcc_Val_Failed", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_PropertyLabel_EquMass {
            get {
                return ResourceManager.GetString("CR_EC8AppB_PropertyLabel_EquMass", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_PropertyLabel_Periode {
            get {
                return ResourceManager.GetString("CR_EC8AppB_PropertyLabel_Periode", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_TableRowCaption_Beschreibung {
            get {
                return ResourceManager.GetString("CR_EC8AppB_TableRowCaption_Beschreibung", resourceCulture);
            }
        }
        
        public static string CR_EC8AppB_TableRowCaption_Wert {
            get {
                return ResourceManager.GetString("CR_EC8AppB_TableRowCaption_Wert", resourceCulture);
            }
        }
        
        public static string CR_EigenFreq_TableRowCaption_Masse {
            get {
                return ResourceManager.GetString("CR_EigenFreq_TableRowCaption_Masse", resourceCulture);
            }
        }
        
        public static string CR_PerfPoint_Text_evidence_failed {
            get {
                return ResourceManager.GetString("CR_PerfPoint_Text_evidence_failed", resourceCulture);
            }
        }
        
        public static string CR_PerfPoint_Text_evidence_success {
            get {
                return ResourceManager.GetString("CR_PerfPoint_Text_evidence_success", resourceCulture);
            }
        }
        
        public static string CR_PerfPoint_Text_no_perfpoint {
            get {
                return ResourceManager.GetString("CR_PerfPoint_Text_no_perfpoint", resourceCulture);
            }
        }
        
        public static string CSM_glblsDlg_DampingMode_DB {
            get {
                return ResourceManager.GetString("CSM_glblsDlg_DampingMode_DB", resourceCulture);
            }
        }
        
        public static string CSM_glblsDlg_DampingMode_Hysteretic {
            get {
                return ResourceManager.GetString("CSM_glblsDlg_DampingMode_Hysteretic", resourceCulture);
            }
        }
        
        public static string CSM_glblsDlg_DampingMode_Reduction {
            get {
                return ResourceManager.GetString("CSM_glblsDlg_DampingMode_Reduction", resourceCulture);
            }
        }
        
        public static string CSM_glblsDlg_DampingMode_Toma {
            get {
                return ResourceManager.GetString("CSM_glblsDlg_DampingMode_Toma", resourceCulture);
            }
        }
        
        public static string CSM_glblsDlg_DampingMode_Zero {
            get {
                return ResourceManager.GetString("CSM_glblsDlg_DampingMode_Zero", resourceCulture);
            }
        }
        
        public static string CSM_GlobalsInfoHeader_EC8AppB {
            get {
                return ResourceManager.GetString("CSM_GlobalsInfoHeader_EC8AppB", resourceCulture);
            }
        }
        
        public static string CSM_GlobalsInfoMsg_EC8AppB {
            get {
                return ResourceManager.GetString("CSM_GlobalsInfoMsg_EC8AppB", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_ChartTitle_EC8AppB {
            get {
                return ResourceManager.GetString("CSM_ResultControl_ChartTitle_EC8AppB", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Curves_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Curves_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Curves_XAxis_Title_short {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Curves_XAxis_Title_short", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Curves_Y2Axis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Curves_Y2Axis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Curves_YAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Curves_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_capLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_capLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_displLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_displLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_EC8AppB_AnhangB {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_EC8AppB_AnhangB", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_EC8AppB_inelasticNH_not_found {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_EC8AppB_inelasticNH_not_found", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_EC8AppB_inelastisch {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_EC8AppB_inelastisch", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_EC8AppB_inelastischNH {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_EC8AppB_inelastischNH", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_EC8AppB_Spektrum {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_EC8AppB_Spektrum", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_elastSpectLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_elastSpectLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_pfLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_pfLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_RmueNH {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_RmueNH", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_RmueVFF {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_RmueVFF", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_rotationLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_rotationLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_spectralCapLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_spectralCapLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_spectralDampLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_spectralDampLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_spectralDesignLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_spectralDesignLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_spectralFreqLine {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_spectralFreqLine", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_wallCapLine_formatStr {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_wallCapLine_formatStr", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_CurveTitle_wallDampLine_formatStr {
            get {
                return ResourceManager.GetString("CSM_ResultControl_CurveTitle_wallDampLine_formatStr", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_EC8AppB_Rmue_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_EC8AppB_Rmue_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Ec8AppB_Rmue_YAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Ec8AppB_Rmue_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_EC8AppB_Tooltip_ConstLine100 {
            get {
                return ResourceManager.GetString("CSM_ResultControl_EC8AppB_Tooltip_ConstLine100", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Eigenforms_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Eigenforms_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Floor0Displacement_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Floor0Displacement_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Floor0Displacement_Y2Axis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Floor0Displacement_Y2Axis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Floor0Displacement_YAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Floor0Displacement_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_FormatStr_phi_Verschiebung_x {
            get {
                return ResourceManager.GetString("CSM_ResultControl_FormatStr_phi_Verschiebung_x", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_ParticipationFactors_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_ParticipationFactors_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_ParticipationFactors_XAxis_Title_E3 {
            get {
                return ResourceManager.GetString("CSM_ResultControl_ParticipationFactors_XAxis_Title_E3", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_ParticipationFactors_YAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_ParticipationFactors_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_SaveLoadArea_DlgFilter {
            get {
                return ResourceManager.GetString("CSM_ResultControl_SaveLoadArea_DlgFilter", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_SaveLoadArea_DlgTitle {
            get {
                return ResourceManager.GetString("CSM_ResultControl_SaveLoadArea_DlgTitle", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_SaveLoadArea_ErrorMsgHeader {
            get {
                return ResourceManager.GetString("CSM_ResultControl_SaveLoadArea_ErrorMsgHeader", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Spectrals_XAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Spectrals_XAxis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Spectrals_XAxis_Title_E3 {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Spectrals_XAxis_Title_E3", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Spectrals_Y2Axis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Spectrals_Y2Axis_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Spectrals_Y2Axis2_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Spectrals_Y2Axis2_Title", resourceCulture);
            }
        }
        
        public static string CSM_ResultControl_Spectrals_YAxis_Title {
            get {
                return ResourceManager.GetString("CSM_ResultControl_Spectrals_YAxis_Title", resourceCulture);
            }
        }
        
        public static string CustomSpecDlg_ChartSeriesLabel_Benutzer {
            get {
                return ResourceManager.GetString("CustomSpecDlg_ChartSeriesLabel_Benutzer", resourceCulture);
            }
        }
        
        public static string CustomSpecDlg_ChartSeriesLabel_Korrigiert {
            get {
                return ResourceManager.GetString("CustomSpecDlg_ChartSeriesLabel_Korrigiert", resourceCulture);
            }
        }
        
        public static string CustomSpecDlg_ChartTitle_Bemessungsspektrum {
            get {
                return ResourceManager.GetString("CustomSpecDlg_ChartTitle_Bemessungsspektrum", resourceCulture);
            }
        }
        
        public static string ErrorMsg_freies_Spektrum_Korrekturvorschlag_nicht_moeglich {
            get {
                return ResourceManager.GetString("ErrorMsg_freies_Spektrum_Korrekturvorschlag_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_freies_Spektrum_Korrekturvorschlag_nicht_moeglich {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_freies_Spektrum_Korrekturvorschlag_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string ReferencePointType_MassPoint {
            get {
                return ResourceManager.GetString("ReferencePointType_MassPoint", resourceCulture);
            }
        }
        
        public static string ReferencePointType_RandomExc {
            get {
                return ResourceManager.GetString("ReferencePointType_RandomExc", resourceCulture);
            }
        }
        
        public static string rgo_EvidenceHeader_bookmark {
            get {
                return ResourceManager.GetString("rgo_EvidenceHeader_bookmark", resourceCulture);
            }
        }
        
        public static string rgo_EvidenceHeader_rtf {
            get {
                return ResourceManager.GetString("rgo_EvidenceHeader_rtf", resourceCulture);
            }
        }
        
        public static string rgs_CsmCurves_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmCurves_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmCurves_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmCurves_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmLoads_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmLoads_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmLoads_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmLoads_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResults_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmBuildCap_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmBuildCap_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmBuildCap_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmBuildCap_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmBuildDamp_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmBuildDamp_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmBuildDamp_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmBuildDamp_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmEigenFreq_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmEigenFreq_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmEigenFreq_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmEigenFreq_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmPerfPoint_longDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmPerfPoint_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_CsmResultsCsmPerfPoint_shortDescr {
            get {
                return ResourceManager.GetString("rgs_CsmResultsCsmPerfPoint_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_Results_longDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_Results_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_Results_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_Results_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsApprox_longDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsApprox_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsApprox_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsApprox_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsEquMass_longDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsEquMass_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsEquMass_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsEquMass_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsEvidence_longDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsEvidence_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EC8AppB_ResultsEvidence_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EC8AppB_ResultsEvidence_shortDescr", resourceCulture);
            }
        }
    }
}
