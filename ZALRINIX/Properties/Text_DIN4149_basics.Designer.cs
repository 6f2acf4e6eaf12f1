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
    public class Text_DIN4149_basics {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN4149_basics() {
        }
        
        /// <summary>
        ///   Gibt die vom Teil zurückgegebene zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN4149_basics.Text_DIN4149_basics", typeof(Text_DIN4149_basics).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static string CalcMsg_SE_freies_Spektrum {
            get {
                return ResourceManager.GetString("CalcMsg_SE_freies_Spektrum", resourceCulture);
            }
        }
        
        public static string CalcMsg_SE_nur_Mauerwerk {
            get {
                return ResourceManager.GetString("CalcMsg_SE_nur_Mauerwerk", resourceCulture);
            }
        }
        
        public static string CalcMsgHeader_SE_freies_Spektrum {
            get {
                return ResourceManager.GetString("CalcMsgHeader_SE_freies_Spektrum", resourceCulture);
            }
        }
        
        public static string CalcMsgHeader_SE_nur_Mauerwerk {
            get {
                return ResourceManager.GetString("CalcMsgHeader_SE_nur_Mauerwerk", resourceCulture);
            }
        }
        
        public static string CheckSupportingMsgHeader_Pruefung_tragende_Waende {
            get {
                return ResourceManager.GetString("CheckSupportingMsgHeader_Pruefung_tragende_Waende", resourceCulture);
            }
        }
        
        public static string CR_SE_CellTextPartPrefix_Kommentar {
            get {
                return ResourceManager.GetString("CR_SE_CellTextPartPrefix_Kommentar", resourceCulture);
            }
        }
        
        public static string CR_SE_Einleitung {
            get {
                return ResourceManager.GetString("CR_SE_Einleitung", resourceCulture);
            }
        }
        
        public static string CR_SEResult_erfolgreich {
            get {
                return ResourceManager.GetString("CR_SEResult_erfolgreich", resourceCulture);
            }
        }
        
        public static string CR_SEResult_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CR_SEResult_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_Education_note {
            get {
                return ResourceManager.GetString("EQZoneDlg_Education_note", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_Baugrundklasse_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Baugrundklasse_fehlt", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_EQZone_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_EQZone_fehlt", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_Untergrundklasse_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Untergrundklasse_fehlt", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_ErrMsg_Zeitwerte_sortieren {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Zeitwerte_sortieren", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_InfoMsg_Ortsauswahl {
            get {
                return ResourceManager.GetString("EQZoneDlg_InfoMsg_Ortsauswahl", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_InfoMsgHeader_Ortsauswahl {
            get {
                return ResourceManager.GetString("EQZoneDlg_InfoMsgHeader_Ortsauswahl", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Intro_Line1 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Intro_Line1", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Intro_Line2 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Intro_Line2", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Line_Dicke_passt_nicht_zu_Material {
            get {
                return ResourceManager.GetString("MasonryDBTest_Line_Dicke_passt_nicht_zu_Material", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Line_Material_nicht_in_DB {
            get {
                return ResourceManager.GetString("MasonryDBTest_Line_Material_nicht_in_DB", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Materialtyp_ohne_DB {
            get {
                return ResourceManager.GetString("MasonryDBTest_Materialtyp_ohne_DB", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Outro_Line1 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Outro_Line1", resourceCulture);
            }
        }
        
        public static string MasonryDBTest_Outro_Line2 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Outro_Line2", resourceCulture);
            }
        }
        
        public static string rgs_SimpleEvidenceDIN_longDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleEvidenceDIN_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_SimpleEvidenceDIN_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleEvidenceDIN_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_SimpleResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_SimpleResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleResults_shortDescr", resourceCulture);
            }
        }
        
        public static string SE_Into {
            get {
                return ResourceManager.GetString("SE_Into", resourceCulture);
            }
        }
        
        public static string SECond_compactFloorPlan_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_compactFloorPlan_reportDescr {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_compactFloorPlan_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_durchgehendeWaende_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_durchgehendeWaende_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_durchgehendeWaende_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_durchgehendeWaende_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_longWalls_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_longWalls_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_longWalls_OutputValPart_1_Wand {
            get {
                return ResourceManager.GetString("SECond_longWalls_OutputValPart_1_Wand", resourceCulture);
            }
        }
        
        public static string SECond_longWalls_OutputValPart_x_Waende {
            get {
                return ResourceManager.GetString("SECond_longWalls_OutputValPart_x_Waende", resourceCulture);
            }
        }
        
        public static string SECond_longWalls_reportDescr {
            get {
                return ResourceManager.GetString("SECond_longWalls_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_longWalls_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_longWalls_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_maxFloorHeight_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_maxFloorHeight_reportDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_maxFloorHeight_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_maxFloors_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloors_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_maxFloors_OutputVal_nicht_zulaessig {
            get {
                return ResourceManager.GetString("SECond_maxFloors_OutputVal_nicht_zulaessig", resourceCulture);
            }
        }
        
        public static string SECond_maxFloors_reportDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloors_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_maxFloors_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_maxFloors_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_maxFloors_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_maxFloors_resultFormatStr1", resourceCulture);
            }
        }
        
        public static string SECond_Mittelpunkte_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_Mittelpunkte_reportDescr {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_Mittelpunkte_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_Mittelpunkte_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_resultFormatStr1", resourceCulture);
            }
        }
        
        public static string SECond_Torsionssteifigkeit_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_Torsionssteifigkeit_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_Torsionssteifigkeit_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_Torsionssteifigkeit_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_VerteilungVertikaleLasten_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_VerteilungVertikaleLasten_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_VerteilungVertikaleLasten_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_VerteilungVertikaleLasten_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_vertikaleLasten_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_vertikaleLasten_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_vertikaleLasten_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_vertikaleLasten_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_wallArea_dlgDescr", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_OutputExt_SFK2_zu_SFK4 {
            get {
                return ResourceManager.GetString("SECond_wallArea_OutputExt_SFK2_zu_SFK4", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_reportDescr {
            get {
                return ResourceManager.GetString("SECond_wallArea_reportDescr", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr0", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr1", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr2 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr2", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr3 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr3", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr4 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr4", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr5 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr5", resourceCulture);
            }
        }
        
        public static string SECond_wallArea_resultFormatStr6 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr6", resourceCulture);
            }
        }
    }
}
