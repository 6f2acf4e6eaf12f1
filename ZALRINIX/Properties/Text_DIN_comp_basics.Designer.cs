namespace ZALRINIX.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_DIN_comp_basics {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN_comp_basics() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN4149_comp_basics.Text_DIN_comp_basics", typeof(Text_DIN_comp_basics).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit dieser stark typisierten Ressourcenklasse.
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
        
        public static string BubAccess_Msg_Eigenformen_eingelesen {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Eigenformen_eingelesen", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Eigenformen_einlesen___ {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Eigenformen_einlesen___", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Ergebnisse_dynamisch_einlesen___ {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Ergebnisse_dynamisch_einlesen___", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Ergebnisse_linear_eingelesen {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Ergebnisse_linear_eingelesen", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Ergebnisse_linear_einlesen___ {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Ergebnisse_linear_einlesen___", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Eigenwerte {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Eigenwerte", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Eigenwerte_fertig {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Eigenwerte_fertig", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Ergebnisblock_fertig {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Ergebnisblock_fertig", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Ergebnisblock_n {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Ergebnisblock_n", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Lastfall_fertig {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Lastfall_fertig", resourceCulture);
            }
        }
        
        public static string BubAccess_Msg_Lese_Lastfall_n {
            get {
                return ResourceManager.GetString("BubAccess_Msg_Lese_Lastfall_n", resourceCulture);
            }
        }
        
        public static string BuildingForcesDescr_Torsion_Wind_X {
            get {
                return ResourceManager.GetString("BuildingForcesDescr_Torsion_Wind_X", resourceCulture);
            }
        }
        
        public static string BuildingForcesDescr_Torsion_Wind_Y {
            get {
                return ResourceManager.GetString("BuildingForcesDescr_Torsion_Wind_Y", resourceCulture);
            }
        }
        
        public static string CalcDimensioningSRSSMsg_SRSS_Berechnung_Ende {
            get {
                return ResourceManager.GetString("CalcDimensioningSRSSMsg_SRSS_Berechnung_Ende", resourceCulture);
            }
        }
        
        public static string CalcDimensioningSRSSMsg_SRSS_Berechnung_Start {
            get {
                return ResourceManager.GetString("CalcDimensioningSRSSMsg_SRSS_Berechnung_Start", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem {
            get {
                return ResourceManager.GetString("CalcFEMesh_ErrorMsg_Fehler_im_Gleichungssystem", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten {
            get {
                return ResourceManager.GetString("CalcFEMesh_ErrorMsg_Fehler_in_Elementdaten", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Berechnung_erfolgreich {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Berechnung_erfolgreich", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Berechnung_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Berechnung_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Berechnungszeit_h_m_s {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Berechnungszeit_h_m_s", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Fehler_Erstellen_bubrec_Eingabe {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Fehler_Erstellen_bubrec_Eingabe", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Fehler_Starten_bubrec {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Fehler_Starten_bubrec", resourceCulture);
            }
        }
        
        public static string CalcFEMesh_Msg_Prefix_Fehler_Kopplungen {
            get {
                return ResourceManager.GetString("CalcFEMesh_Msg_Prefix_Fehler_Kopplungen", resourceCulture);
            }
        }
        
        public static string CalcSRSSMsg_SRSS_Berechnung_Ende {
            get {
                return ResourceManager.GetString("CalcSRSSMsg_SRSS_Berechnung_Ende", resourceCulture);
            }
        }
        
        public static string CalcSRSSMsg_SRSS_Berechnung_Start {
            get {
                return ResourceManager.GetString("CalcSRSSMsg_SRSS_Berechnung_Start", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_1 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_1", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_2 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_2", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_3 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_3", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_4 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_4", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_5 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_5", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_neg_Wind_6 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_neg_Wind_6", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_1 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_1", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_2 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_2", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_3 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_3", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_4 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_4", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_5 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_5", resourceCulture);
            }
        }
        
        public static string CalcWindComb_Descr_Seltene_Komb_pos_Wind_6 {
            get {
                return ResourceManager.GetString("CalcWindComb_Descr_Seltene_Komb_pos_Wind_6", resourceCulture);
            }
        }
        
        public static string CalcWindCombMsg_Schnittkraftberechnung {
            get {
                return ResourceManager.GetString("CalcWindCombMsg_Schnittkraftberechnung", resourceCulture);
            }
        }
        
        public static string CalcWindCombMsg_Schnittkraftberechnung_fertig {
            get {
                return ResourceManager.GetString("CalcWindCombMsg_Schnittkraftberechnung_fertig", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Caption {
            get {
                return ResourceManager.GetString("CR_EffLength_Caption", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Caption_Bookmark {
            get {
                return ResourceManager.GetString("CR_EffLength_Caption_Bookmark", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_Auflagertiefe {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_Auflagertiefe", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_Auflagertiefe_Line0 {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_Auflagertiefe_Line0", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_Auflagertiefe_Line1 {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_Auflagertiefe_Line1", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_Auflagertiefe_Line2 {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_Auflagertiefe_Line2", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_haltende_Wand_nicht_nah {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_haltende_Wand_nicht_nah", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_haltende_Wand_nicht_nah_Line0 {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_haltende_Wand_nicht_nah_Line0", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_haltende_Wand_nicht_nah_Line1 {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_haltende_Wand_nicht_nah_Line1", resourceCulture);
            }
        }
        
        public static string CR_EffLength_Comment_min_Auflagertiefe_verletzt {
            get {
                return ResourceManager.GetString("CR_EffLength_Comment_min_Auflagertiefe_verletzt", resourceCulture);
            }
        }
        
        public static string CR_EffLength_TableRowCaption_gehalten {
            get {
                return ResourceManager.GetString("CR_EffLength_TableRowCaption_gehalten", resourceCulture);
            }
        }
        
        public static string CR_EffLength_TableRowCaption_rechn_geh {
            get {
                return ResourceManager.GetString("CR_EffLength_TableRowCaption_rechn_geh", resourceCulture);
            }
        }
        
        public static string CR_EffLength_TableRowCaption_Wand {
            get {
                return ResourceManager.GetString("CR_EffLength_TableRowCaption_Wand", resourceCulture);
            }
        }
        
        public static string CreateWindCombMsg_Erzeuge_Kombinationen {
            get {
                return ResourceManager.GetString("CreateWindCombMsg_Erzeuge_Kombinationen", resourceCulture);
            }
        }
        
        public static string CreateWindCombMsg_Erzeuge_Kombinationen_fertig {
            get {
                return ResourceManager.GetString("CreateWindCombMsg_Erzeuge_Kombinationen_fertig", resourceCulture);
            }
        }
        
        public static string DimPaintCtrl_Tooltip_Element {
            get {
                return ResourceManager.GetString("DimPaintCtrl_Tooltip_Element", resourceCulture);
            }
        }
        
        public static string DynamicLoadCaseNameSuffix_Eigenf_X {
            get {
                return ResourceManager.GetString("DynamicLoadCaseNameSuffix_Eigenf_X", resourceCulture);
            }
        }
        
        public static string DynamicLoadCaseNameSuffix_Eigenf_Y {
            get {
                return ResourceManager.GetString("DynamicLoadCaseNameSuffix_Eigenf_Y", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_EdgeStrainWind {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_EdgeStrainWind", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_NormalForceFoot {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_NormalForceFoot", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_NormalForceFootWind {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_NormalForceFootWind", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_NormalForceMiddle {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_NormalForceMiddle", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_NormalForceMiddleWind {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_NormalForceMiddleWind", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_ShearForceFoot {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_ShearForceFoot", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResText_ShearForceFootWind {
            get {
                return ResourceManager.GetString("EvidenceStatusResText_ShearForceFootWind", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_EdgeStrainWind_FailedLFKs {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_EdgeStrainWind_FailedLFKs", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_EdgeStrainWind_massg_LFK", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_EdgeStrainWind_nicht_erforderlich", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_NormalForceFootWind_FailedLFKs {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_NormalForceFootWind_FailedLFKs", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_NormalForceFootWind_massg_LFK", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_NormalForceMiddleWind_FailedLFKs {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_NormalForceMiddleWind_FailedLFKs", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_NormalForceMiddleWind_massg_LFK", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_ShearForceFootWind_FailedLFKs {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_ShearForceFootWind_FailedLFKs", resourceCulture);
            }
        }
        
        public static string EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK {
            get {
                return ResourceManager.GetString("EvidenceStatusResTextPart_ShearForceFootWind_massg_LFK", resourceCulture);
            }
        }
        
        public static string ForceGradientPaintControl_Info_Wand_nicht_durchgehend {
            get {
                return ResourceManager.GetString("ForceGradientPaintControl_Info_Wand_nicht_durchgehend", resourceCulture);
            }
        }
        
        public static string GenerateMesh_ElementType_Quad {
            get {
                return ResourceManager.GetString("GenerateMesh_ElementType_Quad", resourceCulture);
            }
        }
        
        public static string GenerateMesh_ElementType_Triangle {
            get {
                return ResourceManager.GetString("GenerateMesh_ElementType_Triangle", resourceCulture);
            }
        }
        
        public static string GlobalsDlg_GammaInfoMsg {
            get {
                return ResourceManager.GetString("GlobalsDlg_GammaInfoMsg", resourceCulture);
            }
        }
        
        public static string GlobalsDlg_GammaInfoMsgHeader {
            get {
                return ResourceManager.GetString("GlobalsDlg_GammaInfoMsgHeader", resourceCulture);
            }
        }
        
        public static string GlobalsDlg_InfoButtonMsg {
            get {
                return ResourceManager.GetString("GlobalsDlg_InfoButtonMsg", resourceCulture);
            }
        }
        
        public static string GlobalsDlg_InfoButtonMsgHeader {
            get {
                return ResourceManager.GetString("GlobalsDlg_InfoButtonMsgHeader", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsg_Berechnen_Schwingungswerte {
            get {
                return ResourceManager.GetString("JacobiErrorMsg_Berechnen_Schwingungswerte", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsg_Keine_Steifigkeit_X {
            get {
                return ResourceManager.GetString("JacobiErrorMsg_Keine_Steifigkeit_X", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsg_Keine_Steifigkeit_Y {
            get {
                return ResourceManager.GetString("JacobiErrorMsg_Keine_Steifigkeit_Y", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsg_Periode_nicht_in_Spektrum_X {
            get {
                return ResourceManager.GetString("JacobiErrorMsg_Periode_nicht_in_Spektrum_X", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsg_Periode_nicht_in_Spektrum_Y {
            get {
                return ResourceManager.GetString("JacobiErrorMsg_Periode_nicht_in_Spektrum_Y", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsgHeader_Keine_Steifigkeit_X {
            get {
                return ResourceManager.GetString("JacobiErrorMsgHeader_Keine_Steifigkeit_X", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsgHeader_Keine_Steifigkeit_Y {
            get {
                return ResourceManager.GetString("JacobiErrorMsgHeader_Keine_Steifigkeit_Y", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_X {
            get {
                return ResourceManager.GetString("JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_X", resourceCulture);
            }
        }
        
        public static string JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_Y {
            get {
                return ResourceManager.GetString("JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_Y", resourceCulture);
            }
        }
        
        public static string JacobiQuestHeader_T_greater_4_Tc_X {
            get {
                return ResourceManager.GetString("JacobiQuestHeader_T_greater_4_Tc_X", resourceCulture);
            }
        }
        
        public static string JacobiQuestHeader_T_greater_4_Tc_Y {
            get {
                return ResourceManager.GetString("JacobiQuestHeader_T_greater_4_Tc_Y", resourceCulture);
            }
        }
        
        public static string JacobiQuestion_T_greater_4_Tc_X {
            get {
                return ResourceManager.GetString("JacobiQuestion_T_greater_4_Tc_X", resourceCulture);
            }
        }
        
        public static string JacobiQuestion_T_greater_4_Tc_Y {
            get {
                return ResourceManager.GetString("JacobiQuestion_T_greater_4_Tc_Y", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Eigengewicht {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Eigengewicht", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Verkehrslasten_1 {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Verkehrslasten_1", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Verkehrslasten_2 {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Verkehrslasten_2", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Wind_X {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Wind_X", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Wind_X_neg {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Wind_X_neg", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Wind_Y {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Wind_Y", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_Wind_Y_neg {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_Wind_Y_neg", resourceCulture);
            }
        }
        
        public static string LinearLoadCaseNameSuffix_zus_st_Lasten {
            get {
                return ResourceManager.GetString("LinearLoadCaseNameSuffix_zus_st_Lasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Floor {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Floor", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Stuetzeabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Stuetzeabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Unterzug_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Unterzug_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Stuetzeabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Stuetzeabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Unterzug_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Unterzug_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Wand_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Wand_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wandabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wandabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Unterzugwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Unterzugwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Wandwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Wandwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFESuffix_kleiner_Wandabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFESuffix_kleiner_Wandabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFESuffix_Wandwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFESuffix_Wandwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_kein_Stein_Moertel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_kein_Stein_Moertel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_nicht_geregelt {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_nicht_geregelt", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_Zulassung_erforderlich {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_Zulassung_erforderlich", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_kein_Stein_Moertel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_kein_Stein_Moertel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_nicht_geregelt {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_nicht_geregelt", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_Zulassung_erforderlich {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_Zulassung_erforderlich", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Verteilung_Dachlasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Verteilung_Dachlasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Zuordnungsfehler_Stuetzenmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Zuordnungsfehler_Stuetzenmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Querkontraktionszahl {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Querkontraktionszahl", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Deckendicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Deckendicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Verteilung_Dachlasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Verteilung_Dachlasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Zuordnungsfehler_Stuetzenmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Zuordnungsfehler_Stuetzenmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Deckendicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Deckendicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Stuetzenflaeche_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Stuetzenflaeche_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Zulassungsprodukt_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Zulassungsprodukt_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Zulassungsproduktgruppe_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Zulassungsproduktgruppe_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Zulassungsprodukt_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Zulassungsprodukt_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Zulassungsproduktgruppe_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Zulassungsproduktgruppe_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Auflagerkraefte_Ergebnisblock_n {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Auflagerkraefte_Ergebnisblock_n", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Auflagerkraefte_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Auflagerkraefte_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Oeffnen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Oeffnen_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Schnittkraefte_Ergebnisblock_n {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Schnittkraefte_Ergebnisblock_n", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Schnittkraefte_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Schnittkraefte_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Spannungen_Ergebnisblock_n {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Spannungen_Ergebnisblock_n", resourceCulture);
            }
        }
        
        public static string ReadDynamicResultsMsg_Spannungen_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadDynamicResultsMsg_Spannungen_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadEigenmodesMsg_Oeffnen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("ReadEigenmodesMsg_Oeffnen_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string ReadFreqFileMsg_Datei_nicht_gefunden {
            get {
                return ResourceManager.GetString("ReadFreqFileMsg_Datei_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string ReadFreqFileMsg_Fehler {
            get {
                return ResourceManager.GetString("ReadFreqFileMsg_Fehler", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Auflagerkraefte_Lastfall_n {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Auflagerkraefte_Lastfall_n", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Auflagerkraefte_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Auflagerkraefte_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Oeffnen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Oeffnen_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Schnittkraefte_Lastfall_n {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Schnittkraefte_Lastfall_n", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Schnittkraefte_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Schnittkraefte_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Spannungen_Lastfall_n {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Spannungen_Lastfall_n", resourceCulture);
            }
        }
        
        public static string ReadLinearResultsMsg_Spannungen_uebernehmen_fertig {
            get {
                return ResourceManager.GetString("ReadLinearResultsMsg_Spannungen_uebernehmen_fertig", resourceCulture);
            }
        }
        
        public static string ReadResultsMsg_Prefix_Fehler_ {
            get {
                return ResourceManager.GetString("ReadResultsMsg_Prefix_Fehler_", resourceCulture);
            }
        }
        
        public static string ResAntwSpec_ToString_Format {
            get {
                return ResourceManager.GetString("ResAntwSpec_ToString_Format", resourceCulture);
            }
        }
        
        public static string ResFreq_ToString_Format {
            get {
                return ResourceManager.GetString("ResFreq_ToString_Format", resourceCulture);
            }
        }
        
        public static string WallDataEdit_InfoTxt_Ausmitte_Knicklaenge {
            get {
                return ResourceManager.GetString("WallDataEdit_InfoTxt_Ausmitte_Knicklaenge", resourceCulture);
            }
        }
        
        public static string WallDataEdit_InfoTxtHeader_Ausmitte_Knicklaenge {
            get {
                return ResourceManager.GetString("WallDataEdit_InfoTxtHeader_Ausmitte_Knicklaenge", resourceCulture);
            }
        }
        
        public static string WallDataEdit_ToolTipLine_Ausmitte_Wandkopf {
            get {
                return ResourceManager.GetString("WallDataEdit_ToolTipLine_Ausmitte_Wandkopf", resourceCulture);
            }
        }
        
        public static string WallDataEdit_ToolTipLine_Ausmitte_Wandmitte {
            get {
                return ResourceManager.GetString("WallDataEdit_ToolTipLine_Ausmitte_Wandmitte", resourceCulture);
            }
        }
        
        public static string WallDataEdit_ToolTipLinePrefix_Haltende_Waende {
            get {
                return ResourceManager.GetString("WallDataEdit_ToolTipLinePrefix_Haltende_Waende", resourceCulture);
            }
        }
        
        public static string WindCombDescr_ReplaceSource_Wind {
            get {
                return ResourceManager.GetString("WindCombDescr_ReplaceSource_Wind", resourceCulture);
            }
        }
        
        public static string WindCombDescr_ReplaceTarget_Wind {
            get {
                return ResourceManager.GetString("WindCombDescr_ReplaceTarget_Wind", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Verkehrslast_1 {
            get {
                return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_1", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Verkehrslast_2 {
            get {
                return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_2", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Wind {
            get {
                return ResourceManager.GetString("WindCombDescrPart_Wind", resourceCulture);
            }
        }
        
        public static string XNA3DFECtrl_comboBoxEditFloorEntry_Alle_Stockwerke {
            get {
                return ResourceManager.GetString("XNA3DFECtrl_comboBoxEditFloorEntry_Alle_Stockwerke", resourceCulture);
            }
        }
    }
}
