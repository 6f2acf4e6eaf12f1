namespace ZALRINIX.Properties {
    using System.Reflection;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und starten dann ResGen
    // mit der /str-Option erneut, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_DIN1998_CSM_basics {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN1998_CSM_basics() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.DIN_EN_1998_DIN_EN_1996_CSM.Text_DIN1998_CSM_basics", typeof(Text_DIN1998_CSM_basics).Assembly);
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BuildingCapacity ähnelt.
        /// </summary>
        public static string BuildingCapacity {
            get {
                return ResourceManager.GetString("BuildingCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_CalcErrorMsg_Abbruch ähnelt.
        /// </summary>
        public static string CalcErrorMsg_Abbruch {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Abbruch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcErrorMsg.Berechnung_Auflasten ähnelt.
        /// </summary>
        public static string CalcErrorMsg_Berechnung_Auflasten {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Berechnung_Auflasten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcErrorMsg.Fehler_Nachweis ähnelt.
        /// </summary>
        public static string CalcErrorMsg_Fehler_Nachweis {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Fehler_Nachweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcErrorMsg.Wandtyp_nicht_gefunden ähnelt.
        /// </summary>
        public static string CalcErrorMsg_Wandtyp_nicht_gefunden {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Wandtyp_nicht_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcErrorMsgHeader.Abbruch ähnelt.
        /// </summary>
        public static string CalcErrorMsgHeader_Abbruch {
            get {
                return ResourceManager.GetString("CalcErrorMsgHeader_Abbruch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInfoMsgHeader.Waende_zu_kurz ähnelt.
        /// </summary>
        public static string CalcInfoMsgHeader_Waende_zu_kurz {
            get {
                return ResourceManager.GetString("CalcInfoMsgHeader_Waende_zu_kurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInfoMsgIntro.Waende_zu_kurz.Plural ähnelt.
        /// </summary>
        public static string CalcInfoMsgIntro_Waende_zu_kurz_Plural {
            get {
                return ResourceManager.GetString("CalcInfoMsgIntro_Waende_zu_kurz_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInfoMsgIntro.Waende_zu_kurz.Singular
        ///   ähnelt.
        /// </summary>
        public static string CalcInfoMsgIntro_Waende_zu_kurz_Singular {
            get {
                return ResourceManager.GetString("CalcInfoMsgIntro_Waende_zu_kurz_Singular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInfoMsgOutro.Waende_zu_kurz.Plural
        ///   ähnelt.
        /// </summary>
        public static string CalcInfoMsgOutro_Waende_zu_kurz_Plural {
            get {
                return ResourceManager.GetString("CalcInfoMsgOutro_Waende_zu_kurz_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInfoMsgOutro.Waende_zu_kurz.Singular
        ///   ähnelt.
        /// </summary>
        public static string CalcInfoMsgOutro_Waende_zu_kurz_Singular {
            get {
                return ResourceManager.GetString("CalcInfoMsgOutro_Waende_zu_kurz_Singular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInterpolInfo.Keine_Kurven_in_DB ähnelt.
        /// </summary>
        public static string CalcInterpolInfo_Keine_Kurven_in_DB {
            get {
                return ResourceManager.GetString("CalcInterpolInfo_Keine_Kurven_in_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInterpolInfo.Zuletzt_betrachtet ähnelt.
        /// </summary>
        public static string CalcInterpolInfo_Zuletzt_betrachtet {
            get {
                return ResourceManager.GetString("CalcInterpolInfo_Zuletzt_betrachtet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInterpolInfoHeader.Keine_Kurven_in_DB
        ///   ähnelt.
        /// </summary>
        public static string CalcInterpolInfoHeader_Keine_Kurven_in_DB {
            get {
                return ResourceManager.GetString("CalcInterpolInfoHeader_Keine_Kurven_in_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcInterpolInfoHeader.Zuletzt_betrachtet
        ///   ähnelt.
        /// </summary>
        public static string CalcInterpolInfoHeader_Zuletzt_betrachtet {
            get {
                return ResourceManager.GetString("CalcInterpolInfoHeader_Zuletzt_betrachtet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_CalcMsg_SE_... ähnelt.
        /// </summary>
        public static string CalcMsg_SE_freies_Spektrum {
            get {
                return ResourceManager.GetString("CalcMsg_SE_freies_Spektrum", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcMsg_SE_nur_Mauerwerk ähnelt.
        /// </summary>
        public static string CalcMsg_SE_nur_Mauerwerk {
            get {
                return ResourceManager.GetString("CalcMsg_SE_nur_Mauerwerk", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcMsgHeader_SE_... ähnelt.
        /// </summary>
        public static string CalcMsgHeader_SE_freies_Spektrum {
            get {
                return ResourceManager.GetString("CalcMsgHeader_SE_freies_Spektrum", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcMsgHeader_SE_nur_Mauerwerk ähnelt.
        /// </summary>
        public static string CalcMsgHeader_SE_nur_Mauerwerk {
            get {
                return ResourceManager.GetString("CalcMsgHeader_SE_nur_Mauerwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CalcOutput.Starte_Berechnung___ ähnelt.
        /// </summary>
        public static string CalcOutput_Starte_Berechnung___ {
            get {
                return ResourceManager.GetString("CalcOutput_Starte_Berechnung___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CheckSupportingMsgHeader.Pruefung_tragende_Waende
        ///   ähnelt.
        /// </summary>
        public static string CheckSupportingMsgHeader_Pruefung_tragende_Waende {
            get {
                return ResourceManager.GetString("CheckSupportingMsgHeader_Pruefung_tragende_Waende", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CR_SE.CellTextPartPrefix.Kommentar ähnelt.
        /// </summary>
        public static string CR_SE_CellTextPartPrefix_Kommentar {
            get {
                return ResourceManager.GetString("CR_SE_CellTextPartPrefix_Kommentar", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CR_SE.Einleitung ähnelt.
        /// </summary>
        public static string CR_SE_Einleitung {
            get {
                return ResourceManager.GetString("CR_SE_Einleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CR_SEResult_erfolgreich ähnelt.
        /// </summary>
        public static string CR_SEResult_erfolgreich {
            get {
                return ResourceManager.GetString("CR_SEResult_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CR_SEResult_fehlgeschlagen ähnelt.
        /// </summary>
        public static string CR_SEResult_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CR_SEResult_fehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_DampInfo_... ähnelt.
        /// </summary>
        public static string DampInfo_experiment {
            get {
                return ResourceManager.GetString("DampInfo_experiment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_DampInfo_... ähnelt.
        /// </summary>
        public static string DampInfo_Hysteretic {
            get {
                return ResourceManager.GetString("DampInfo_Hysteretic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_DampInfo_... ähnelt.
        /// </summary>
        public static string DampInfo_Hysteritic5 {
            get {
                return ResourceManager.GetString("DampInfo_Hysteritic5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_DampInfo_... ähnelt.
        /// </summary>
        public static string DampInfo_Toma {
            get {
                return ResourceManager.GetString("DampInfo_Toma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_DampInfo_... ähnelt.
        /// </summary>
        public static string DampInfo_viscos {
            get {
                return ResourceManager.GetString("DampInfo_viscos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.Education_note ähnelt.
        /// </summary>
        public static string EQZoneDlg_Education_note {
            get {
                return ResourceManager.GetString("EQZoneDlg_Education_note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Baugrundklasse_fehlt ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_Baugrundklasse_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Baugrundklasse_fehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.EQZone_fehlt ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_EQZone_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_EQZone_fehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Header_Fehlende_Eingabe ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Header_Zeitwerte_sortieren
        ///   ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Untergrundklasse_fehlt ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_Untergrundklasse_fehlt {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Untergrundklasse_fehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Zeitwerte_sortieren ähnelt.
        /// </summary>
        public static string EQZoneDlg_ErrMsg_Zeitwerte_sortieren {
            get {
                return ResourceManager.GetString("EQZoneDlg_ErrMsg_Zeitwerte_sortieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.ErrMsg.Ortsauswahl ähnelt.
        /// </summary>
        public static string EQZoneDlg_InfoMsg_Ortsauswahl {
            get {
                return ResourceManager.GetString("EQZoneDlg_InfoMsg_Ortsauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EQZoneDlg.InfoMsgHeader.Ortsauswahl ähnelt.
        /// </summary>
        public static string EQZoneDlg_InfoMsgHeader_Ortsauswahl {
            get {
                return ResourceManager.GetString("EQZoneDlg_InfoMsgHeader_Ortsauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Intro.Line1 ähnelt.
        /// </summary>
        public static string MasonryDBTest_Intro_Line1 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Intro_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Intro.Line2 ähnelt.
        /// </summary>
        public static string MasonryDBTest_Intro_Line2 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Intro_Line2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Line.Dicke_passt_nicht_zu_Material
        ///   ähnelt.
        /// </summary>
        public static string MasonryDBTest_Line_Dicke_passt_nicht_zu_Material {
            get {
                return ResourceManager.GetString("MasonryDBTest_Line_Dicke_passt_nicht_zu_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Line.Material_nicht_in_DB ähnelt.
        /// </summary>
        public static string MasonryDBTest_Line_Material_nicht_in_DB {
            get {
                return ResourceManager.GetString("MasonryDBTest_Line_Material_nicht_in_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Materialtyp_ohne_DB ähnelt.
        /// </summary>
        public static string MasonryDBTest_Materialtyp_ohne_DB {
            get {
                return ResourceManager.GetString("MasonryDBTest_Materialtyp_ohne_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Outro.Line1 ähnelt.
        /// </summary>
        public static string MasonryDBTest_Outro_Line1 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Outro_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MasonryDBTest.Outro.Line2 ähnelt.
        /// </summary>
        public static string MasonryDBTest_Outro_Line2 {
            get {
                return ResourceManager.GetString("MasonryDBTest_Outro_Line2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdbebenzone_MFP_IsNull ähnelt.
        /// </summary>
        public static string PlausibilityMsg_MFP_Erdbebenzone_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Erdbebenzone_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_Kein_Untergrundtyp ähnelt.
        /// </summary>
        public static string PlausibilityMsg_MFP_kein_Untergrundtyp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_kein_Untergrundtyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Scheibenwirkung_nach_DIN_EN_1998-1_Abschn_8_3_....
        ///   ähnelt.
        /// </summary>
        public static string PlausibilityMsg_MFP_keine_Scheibenwirkung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_keine_Scheibenwirkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_Verhaltensbeiwert_null ähnelt.
        /// </summary>
        public static string PlausibilityMsg_MFP_Verhaltensbeiwert_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Verhaltensbeiwert_null", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdbebenzone_SFP_IsNull ähnelt.
        /// </summary>
        public static string PlausibilityMsg_SFP_Erdbebenzone_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Erdbebenzone_null", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_SFP/freies_Spektrum_0 ähnelt.
        /// </summary>
        public static string PlausibilityMsg_SFP_freies_Spektrum_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_freies_Spektrum_0", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_Kein_Untergrundtyp ähnelt.
        /// </summary>
        public static string PlausibilityMsg_SFP_kein_Untergrundtyp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_kein_Untergrundtyp", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Scheibenwirkung_nach_DIN_EN_1998-1_Abschn_8_3_....
        ///   ähnelt.
        /// </summary>
        public static string PlausibilityMsg_SFP_keine_Scheibenwirkung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_keine_Scheibenwirkung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IDS_Verhaltensbeiwert_null ähnelt.
        /// </summary>
        public static string PlausibilityMsg_SFP_Verhaltensbeiwert_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Verhaltensbeiwert_null", resourceCulture);
            }
        }
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReportEvidenceDescription_DIN4149_CSM ähnelt.
        /// </summary>
        public static string ReportEvidenceDescription_DIN4149_CSM {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_CSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rgs_SimpleEvidenceDIN_longDescr ähnelt.
        /// </summary>
        public static string rgs_SimpleEvidenceDIN_longDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleEvidenceDIN_longDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rgs_SimpleEvidenceDIN_shortDescr ähnelt.
        /// </summary>
        public static string rgs_SimpleEvidenceDIN_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleEvidenceDIN_shortDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rgs2_SimpleResults_longDescr ähnelt.
        /// </summary>
        public static string rgs_SimpleResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleResults_longDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rgs_SimpleResults_shortDescr ähnelt.
        /// </summary>
        public static string rgs_SimpleResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SimpleResults_shortDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.compactFloorPlan.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_compactFloorPlan_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.compactFloorPlan.reportDescr ähnelt.
        /// </summary>
        public static string SECond_compactFloorPlan_reportDescr {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.compactFloorPlan.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_compactFloorPlan_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_compactFloorPlan_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.durchgehendeWaende.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_durchgehendeWaende_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_durchgehendeWaende_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.durchgehendeWaende.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_durchgehendeWaende_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_durchgehendeWaende_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.longWalls.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_longWalls_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_longWalls_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.longWalls.OutputValPart.1.Wand ähnelt.
        /// </summary>
        public static string SECond_longWalls_OutputValPart_1_Wand {
            get {
                return ResourceManager.GetString("SECond_longWalls_OutputValPart_1_Wand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.longWalls.OutputValPart.x.Waende ähnelt.
        /// </summary>
        public static string SECond_longWalls_OutputValPart_x_Waende {
            get {
                return ResourceManager.GetString("SECond_longWalls_OutputValPart_x_Waende", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.longWalls.reportDescr ähnelt.
        /// </summary>
        public static string SECond_longWalls_reportDescr {
            get {
                return ResourceManager.GetString("SECond_longWalls_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.longWalls.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_longWalls_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_longWalls_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloorHeight.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_maxFloorHeight_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloorHeight.reportDescr ähnelt.
        /// </summary>
        public static string SECond_maxFloorHeight_reportDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloorHeight.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_maxFloorHeight_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_maxFloorHeight_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloors.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_maxFloors_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloors_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloors.OutputVal.nicht_zulaessig ähnelt.
        /// </summary>
        public static string SECond_maxFloors_OutputVal_nicht_zulaessig {
            get {
                return ResourceManager.GetString("SECond_maxFloors_OutputVal_nicht_zulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloors.reportDescr ähnelt.
        /// </summary>
        public static string SECond_maxFloors_reportDescr {
            get {
                return ResourceManager.GetString("SECond_maxFloors_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloors.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_maxFloors_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_maxFloors_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.maxFloors.resultFormatStr1 ähnelt.
        /// </summary>
        public static string SECond_maxFloors_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_maxFloors_resultFormatStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Mittelpunkte.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_Mittelpunkte_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Mittelpunkte.reportDescr ähnelt.
        /// </summary>
        public static string SECond_Mittelpunkte_reportDescr {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Mittelpunkte.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_Mittelpunkte_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Mittelpunkte.resultFormatStr1 ähnelt.
        /// </summary>
        public static string SECond_Mittelpunkte_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_Mittelpunkte_resultFormatStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Torsionssteifigkeit.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_Torsionssteifigkeit_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_Torsionssteifigkeit_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.Torsionssteifigkeit.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_Torsionssteifigkeit_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_Torsionssteifigkeit_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.VerteilungVertikaleLasten.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_VerteilungVertikaleLasten_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_VerteilungVertikaleLasten_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.VerteilungVertikaleLasten.resultFormatStr0
        ///   ähnelt.
        /// </summary>
        public static string SECond_VerteilungVertikaleLasten_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_VerteilungVertikaleLasten_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.vertikaleLasten.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_vertikaleLasten_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_vertikaleLasten_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.vertikaleLasten.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_vertikaleLasten_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_vertikaleLasten_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.dlgDescr ähnelt.
        /// </summary>
        public static string SECond_wallArea_dlgDescr {
            get {
                return ResourceManager.GetString("SECond_wallArea_dlgDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond_wallArea_OutputExt_SFK2_zu_SFK4 ähnelt.
        /// </summary>
        public static string SECond_wallArea_OutputExt_SFK2_zu_SFK4 {
            get {
                return ResourceManager.GetString("SECond_wallArea_OutputExt_SFK2_zu_SFK4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.reportDescr ähnelt.
        /// </summary>
        public static string SECond_wallArea_reportDescr {
            get {
                return ResourceManager.GetString("SECond_wallArea_reportDescr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr0 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr0 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr1 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr1 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr2 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr2 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr3 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr3 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr4 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr4 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr5 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr5 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SECond.wallArea.resultFormatStr6 ähnelt.
        /// </summary>
        public static string SECond_wallArea_resultFormatStr6 {
            get {
                return ResourceManager.GetString("SECond_wallArea_resultFormatStr6", resourceCulture);
            }
        }
    }
}
