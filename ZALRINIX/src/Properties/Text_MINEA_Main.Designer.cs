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
    internal class Text_MINEA_Main {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_MINEA_Main() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.Text_MINEA_Main", typeof(Text_MINEA_Main).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit Hilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BatchCompareErrMsgFormat_Fehler {
            get {
                return ResourceManager.GetString("BatchCompareErrMsgFormat_Fehler", resourceCulture);
            }
        }
        
        internal static string BatchCompareMsg_KeineDatensaetze {
            get {
                return ResourceManager.GetString("BatchCompareMsg_KeineDatensaetze", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_0_20_versch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_0_20_versch", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_20_40_versch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_20_40_versch", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_40_60_versch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_40_60_versch", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_60_80_versch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_60_80_versch", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_80_100_versch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_80_100_versch", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_Fehler {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_Fehler", resourceCulture);
            }
        }
        
        internal static string BatchCompareResultSuffix_Identisch {
            get {
                return ResourceManager.GetString("BatchCompareResultSuffix_Identisch", resourceCulture);
            }
        }
        
        internal static string BatchDlgErrMsg_Schwerwiegend {
            get {
                return ResourceManager.GetString("BatchDlgErrMsg_Schwerwiegend", resourceCulture);
            }
        }
        
        internal static string BatchDlgFormatStr_BearbeiteDatei {
            get {
                return ResourceManager.GetString("BatchDlgFormatStr_BearbeiteDatei", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Berechnung_fehlgeschlagen {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Berechnung_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Datei_geladen {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Datei_geladen", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_erfolgreich {
            get {
                return ResourceManager.GetString("BatchDlgMsg_erfolgreich", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Fehler {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Fehler", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_nicht_moeglich {
            get {
                return ResourceManager.GetString("BatchDlgMsg_nicht_moeglich", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_nicht_notwendig {
            get {
                return ResourceManager.GetString("BatchDlgMsg_nicht_notwendig", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_nicht_verfuegbar {
            get {
                return ResourceManager.GetString("BatchDlgMsg_nicht_verfuegbar", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_nie_erreicht {
            get {
                return ResourceManager.GetString("BatchDlgMsg_nie_erreicht", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Pfad_BspDateien_angeben {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Pfad_BspDateien_angeben", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_unterschiedliche_Datensaetze {
            get {
                return ResourceManager.GetString("BatchDlgMsg_unterschiedliche_Datensaetze", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Verarbeitung_beendet {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Verarbeitung_beendet", resourceCulture);
            }
        }
        
        internal static string BatchDlgMsg_Verzeichnisse_angeben {
            get {
                return ResourceManager.GetString("BatchDlgMsg_Verzeichnisse_angeben", resourceCulture);
            }
        }
        
        internal static string BatchDlgTitleText_Fertig {
            get {
                return ResourceManager.GetString("BatchDlgTitleText_Fertig", resourceCulture);
            }
        }
        
        internal static string BracedFormatString_Version {
            get {
                return ResourceManager.GetString("BracedFormatString_Version", resourceCulture);
            }
        }
        
        internal static string CADImport_ErrMsg_Datei_laden {
            get {
                return ResourceManager.GetString("CADImport_ErrMsg_Datei_laden", resourceCulture);
            }
        }
        
        internal static string CADImport_ErrorMsg_Oeffnungen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CADImport_ErrorMsg_Oeffnungen_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string CADImport_ErrorMsg_Randpolygon_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CADImport_ErrorMsg_Randpolygon_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string CADImport_ErrorMsgHeader_Oeffnungen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CADImport_ErrorMsgHeader_Oeffnungen_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string CADImport_ErrorMsgHeader_Randpolygon_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CADImport_ErrorMsgHeader_Randpolygon_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string CADImport_GeoType_Oeffnungspolygone {
            get {
                return ResourceManager.GetString("CADImport_GeoType_Oeffnungspolygone", resourceCulture);
            }
        }
        
        internal static string CADImport_GeoType_Randpolygon {
            get {
                return ResourceManager.GetString("CADImport_GeoType_Randpolygon", resourceCulture);
            }
        }
        
        internal static string CADImport_GeoType_Unterzug {
            get {
                return ResourceManager.GetString("CADImport_GeoType_Unterzug", resourceCulture);
            }
        }
        
        internal static string CADImport_GeoType_Wandscheibe {
            get {
                return ResourceManager.GetString("CADImport_GeoType_Wandscheibe", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Datei_eingelesen {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Datei_eingelesen", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Linie_abgewaehlt {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Linie_abgewaehlt", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Linie_ausgewaehlt {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Linie_ausgewaehlt", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Linienkoordinaten {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Linienkoordinaten", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Punktkoordinaten {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Punktkoordinaten", resourceCulture);
            }
        }
        
        internal static string CADImport_LogMsg_Ursprung_festgelegt {
            get {
                return ResourceManager.GetString("CADImport_LogMsg_Ursprung_festgelegt", resourceCulture);
            }
        }
        
        internal static string CADImportForm_LayerText__unbekannt_ {
            get {
                return ResourceManager.GetString("CADImportForm_LayerText__unbekannt_", resourceCulture);
            }
        }
        
        internal static string Copyright_Info {
            get {
                return ResourceManager.GetString("Copyright_Info", resourceCulture);
            }
        }
        
        internal static string Copyright_info_education {
            get {
                return ResourceManager.GetString("Copyright_info_education", resourceCulture);
            }
        }
        
        internal static string Copyright_Info_Research {
            get {
                return ResourceManager.GetString("Copyright_Info_Research", resourceCulture);
            }
        }
        
        internal static string DrawingBackgroundMsg_FileSaved {
            get {
                return ResourceManager.GetString("DrawingBackgroundMsg_FileSaved", resourceCulture);
            }
        }
        
        internal static string DrawingBackgroundMsgHeader_FileSaved {
            get {
                return ResourceManager.GetString("DrawingBackgroundMsgHeader_FileSaved", resourceCulture);
            }
        }
        
        internal static string DXFBackLayerOptions_InfoTxt_Format {
            get {
                return ResourceManager.GetString("DXFBackLayerOptions_InfoTxt_Format", resourceCulture);
            }
        }
        
        internal static string ExtraWallPoint_duplicate {
            get {
                return ResourceManager.GetString("ExtraWallPoint_duplicate", resourceCulture);
            }
        }
        
        internal static string FileDialogFilter_dxf_Dateien {
            get {
                return ResourceManager.GetString("FileDialogFilter_dxf_Dateien", resourceCulture);
            }
        }
        
        internal static string FileIOReadExtBdDataExcText_konnte_nicht_laden {
            get {
                return ResourceManager.GetString("FileIOReadExtBdDataExcText_konnte_nicht_laden", resourceCulture);
            }
        }
        
        internal static string FileIOReadIniErrMsgHeader_Datei_fehlerhaft {
            get {
                return ResourceManager.GetString("FileIOReadIniErrMsgHeader_Datei_fehlerhaft", resourceCulture);
            }
        }
        
        internal static string FileIOReadIniMsg_Standardwerte {
            get {
                return ResourceManager.GetString("FileIOReadIniMsg_Standardwerte", resourceCulture);
            }
        }
        
        internal static string FileIOReadMatsExcText_Eigenschaftstypen_lesen {
            get {
                return ResourceManager.GetString("FileIOReadMatsExcText_Eigenschaftstypen_lesen", resourceCulture);
            }
        }
        
        internal static string FileIOWriteExtBdDateExcText_konnte_nicht_schreiben {
            get {
                return ResourceManager.GetString("FileIOWriteExtBdDateExcText_konnte_nicht_schreiben", resourceCulture);
            }
        }
        
        internal static string FileIOWriteMatExcText_Eigenschaftstypen_schreiben {
            get {
                return ResourceManager.GetString("FileIOWriteMatExcText_Eigenschaftstypen_schreiben", resourceCulture);
            }
        }
        
        internal static string FloorInsertComboBoxInsertFloor_Entry_Grund {
            get {
                return ResourceManager.GetString("FloorInsertComboBoxInsertFloor_Entry_Grund", resourceCulture);
            }
        }
        
        internal static string FloorRemoveForm_ErrMsg_falsche_Anzahl {
            get {
                return ResourceManager.GetString("FloorRemoveForm_ErrMsg_falsche_Anzahl", resourceCulture);
            }
        }
        
        internal static string FloorRemoveForm_ErrMsgHeader_falsche_Anzahl {
            get {
                return ResourceManager.GetString("FloorRemoveForm_ErrMsgHeader_falsche_Anzahl", resourceCulture);
            }
        }
        
        internal static string FloorRemoveForm_Format_delCount {
            get {
                return ResourceManager.GetString("FloorRemoveForm_Format_delCount", resourceCulture);
            }
        }
        
        internal static string FloorSelectionComboBoxSlabNr_Entry_keins {
            get {
                return ResourceManager.GetString("FloorSelectionComboBoxSlabNr_Entry_keins", resourceCulture);
            }
        }
        
        internal static string FormTitle_About_Research {
            get {
                return ResourceManager.GetString("FormTitle_About_Research", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImport_FolderDescr {
            get {
                return ResourceManager.GetString("LicenceGroupImport_FolderDescr", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsg_No_products {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsg_No_products", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsg_Schreibrechte {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsg_Schreibrechte", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsg_Schreibrechte_löschen {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsg_Schreibrechte_löschen", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsg_Verzeichnis_fehlt {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsg_Verzeichnis_fehlt", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsgHeader_No_products {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsgHeader_No_products", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsgHeader_Schreibrechte {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsgHeader_Schreibrechte", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportErrMsgHeader_Verzeichnis_fehlt {
            get {
                return ResourceManager.GetString("LicenceGroupImportErrMsgHeader_Verzeichnis_fehlt", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportMsg_erfolgreich {
            get {
                return ResourceManager.GetString("LicenceGroupImportMsg_erfolgreich", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportMsgHeader_erfolgreich {
            get {
                return ResourceManager.GetString("LicenceGroupImportMsgHeader_erfolgreich", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportQuestion_del_products {
            get {
                return ResourceManager.GetString("LicenceGroupImportQuestion_del_products", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportQuestion_Produkte_ersetzen {
            get {
                return ResourceManager.GetString("LicenceGroupImportQuestion_Produkte_ersetzen", resourceCulture);
            }
        }
        
        internal static string LicenceGroupImportQuestionHeader_Produkte_ersetzen {
            get {
                return ResourceManager.GetString("LicenceGroupImportQuestionHeader_Produkte_ersetzen", resourceCulture);
            }
        }
        
        internal static string LicenseFormControlText_Laeuft_ab {
            get {
                return ResourceManager.GetString("LicenseFormControlText_Laeuft_ab", resourceCulture);
            }
        }
        
        internal static string LicenseFormControlText_Zeitbegr_Updates {
            get {
                return ResourceManager.GetString("LicenseFormControlText_Zeitbegr_Updates", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Expired {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Expired", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Laden_Lizenz {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Laden_Lizenz", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Laden_pubKey {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Laden_pubKey", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Pruefen_Hardware {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Pruefen_Hardware", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Pruefen_Lizenz {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Pruefen_Lizenz", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsg_Speichern_Lizenz {
            get {
                return ResourceManager.GetString("LicenseFormErrMsg_Speichern_Lizenz", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsgHeader_Lizenz_nicht_importiert {
            get {
                return ResourceManager.GetString("LicenseFormErrMsgHeader_Lizenz_nicht_importiert", resourceCulture);
            }
        }
        
        internal static string LicenseFormErrMsgHeader_Schwerer_Fehler {
            get {
                return ResourceManager.GetString("LicenseFormErrMsgHeader_Schwerer_Fehler", resourceCulture);
            }
        }
        
        internal static string LicenseFormFormatStr_Laeuft_ab_Date {
            get {
                return ResourceManager.GetString("LicenseFormFormatStr_Laeuft_ab_Date", resourceCulture);
            }
        }
        
        internal static string LicenseFormFormatStr_max_Version {
            get {
                return ResourceManager.GetString("LicenseFormFormatStr_max_Version", resourceCulture);
            }
        }
        
        internal static string LicenseFormFormatStr_Zeitbegr_Updates_Date {
            get {
                return ResourceManager.GetString("LicenseFormFormatStr_Zeitbegr_Updates_Date", resourceCulture);
            }
        }
        
        internal static string LicenseFormHeader_Network {
            get {
                return ResourceManager.GetString("LicenseFormHeader_Network", resourceCulture);
            }
        }
        
        internal static string LicenseFormMsg_Import_erfolgreich {
            get {
                return ResourceManager.GetString("LicenseFormMsg_Import_erfolgreich", resourceCulture);
            }
        }
        
        internal static string LicenseFormMsgHeader_Import_erfolgreich {
            get {
                return ResourceManager.GetString("LicenseFormMsgHeader_Import_erfolgreich", resourceCulture);
            }
        }
        
        internal static string LicenseImportErrMsg_Speichern_Lizenz {
            get {
                return ResourceManager.GetString("LicenseImportErrMsg_Speichern_Lizenz", resourceCulture);
            }
        }
        
        internal static string MessageValue {
            get {
                return ResourceManager.GetString("MessageValue", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Berechnungs_Parameter {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Berechnungs_Parameter", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Erdbebendaten {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Erdbebendaten", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Gebaeude {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Gebaeude", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Netz_Parameter {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Netz_Parameter", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Projektdaten {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Projektdaten", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Stockwerke {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_BuildingTreeEntry_Winddaten {
            get {
                return ResourceManager.GetString("MF_BuildingTreeEntry_Winddaten", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Stuetze_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Stuetze_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Stuetzen_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Stuetzen_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Unterzuege_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Unterzuege_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Unterzug_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Unterzug_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Wandscheibe_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Wandscheibe_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ButtonText_Wandscheiben_loeschen {
            get {
                return ResourceManager.GetString("MF_ButtonText_Wandscheiben_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_ContextMenuItemPanelDraw_Markierte_Stuetzen {
            get {
                return ResourceManager.GetString("MF_ContextMenuItemPanelDraw_Markierte_Stuetzen", resourceCulture);
            }
        }
        
        internal static string MF_ContextMenuItemPanelDraw_Markierte_Unterzuege {
            get {
                return ResourceManager.GetString("MF_ContextMenuItemPanelDraw_Markierte_Unterzuege", resourceCulture);
            }
        }
        
        internal static string MF_ContextMenuItemPanelDraw_Markierte_Wandscheiben {
            get {
                return ResourceManager.GetString("MF_ContextMenuItemPanelDraw_Markierte_Wandscheiben", resourceCulture);
            }
        }
        
        internal static string MF_ContextMenuItemPanelDraw_Markiertes_Element {
            get {
                return ResourceManager.GetString("MF_ContextMenuItemPanelDraw_Markiertes_Element", resourceCulture);
            }
        }
        
        internal static string MF_delJoistTypeMsgFormat_Plural {
            get {
                return ResourceManager.GetString("MF_delJoistTypeMsgFormat_Plural", resourceCulture);
            }
        }
        
        internal static string MF_delJoistTypeMsgFormat_Singular {
            get {
                return ResourceManager.GetString("MF_delJoistTypeMsgFormat_Singular", resourceCulture);
            }
        }
        
        internal static string MF_delJoistTypeMsgHeader {
            get {
                return ResourceManager.GetString("MF_delJoistTypeMsgHeader", resourceCulture);
            }
        }
        
        internal static string MF_delRoofTypeMsg {
            get {
                return ResourceManager.GetString("MF_delRoofTypeMsg", resourceCulture);
            }
        }
        
        internal static string MF_delRoofTypeMsgHeader {
            get {
                return ResourceManager.GetString("MF_delRoofTypeMsgHeader", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgFloorNrListFormatStr_einzelner_floor {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgFloorNrListFormatStr_einzelner_floor", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgFloorNrListFormatStr_floor_komma {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgFloorNrListFormatStr_floor_komma", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgFloorNrListFormatStr_floor_und_floor {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgFloorNrListFormatStr_floor_und_floor", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgFormat_Plural {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgFormat_Plural", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgFormat_Singular {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgFormat_Singular", resourceCulture);
            }
        }
        
        internal static string MF_delSlabTypeMsgHeader {
            get {
                return ResourceManager.GetString("MF_delSlabTypeMsgHeader", resourceCulture);
            }
        }
        
        internal static string MF_delSupTypeMsgFormat_Plural {
            get {
                return ResourceManager.GetString("MF_delSupTypeMsgFormat_Plural", resourceCulture);
            }
        }
        
        internal static string MF_delSupTypeMsgFormat_Singular {
            get {
                return ResourceManager.GetString("MF_delSupTypeMsgFormat_Singular", resourceCulture);
            }
        }
        
        internal static string MF_delSupTypeMsgHeader {
            get {
                return ResourceManager.GetString("MF_delSupTypeMsgHeader", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgFormat_Plural {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgFormat_Plural", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgFormat_Singular {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgFormat_Singular", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgHeader {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgHeader", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgWallListFormatStr_einzelne_wand {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgWallListFormatStr_einzelne_wand", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgWallListFormatStr_wand_komma {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgWallListFormatStr_wand_komma", resourceCulture);
            }
        }
        
        internal static string MF_delWallTypeMsgWallListFormatStr_wand_und_wand {
            get {
                return ResourceManager.GetString("MF_delWallTypeMsgWallListFormatStr_wand_und_wand", resourceCulture);
            }
        }
        
        internal static string MF_DrawingErrMsg_Werte_zu_gross {
            get {
                return ResourceManager.GetString("MF_DrawingErrMsg_Werte_zu_gross", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsg_Gebaeudedatei_laden {
            get {
                return ResourceManager.GetString("MF_ErrMsg_Gebaeudedatei_laden", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsg_Punkt_Koordinaten_positiv {
            get {
                return ResourceManager.GetString("MF_ErrMsg_Punkt_Koordinaten_positiv", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsg_Punkt_schon_enthalten {
            get {
                return ResourceManager.GetString("MF_ErrMsg_Punkt_schon_enthalten", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgFormat_Datei_fehlerhaft {
            get {
                return ResourceManager.GetString("MF_ErrMsgFormat_Datei_fehlerhaft", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgFormat_Nachweistyp_nicht_unterstuetzt {
            get {
                return ResourceManager.GetString("MF_ErrMsgFormat_Nachweistyp_nicht_unterstuetzt", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgHeader_Koordinaten_Fehler {
            get {
                return ResourceManager.GetString("MF_ErrMsgHeader_Koordinaten_Fehler", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgHeader_Koordinaten_Fehler_Unterzug {
            get {
                return ResourceManager.GetString("MF_ErrMsgHeader_Koordinaten_Fehler_Unterzug", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgHeader_Koordinaten_Fehler_Wand {
            get {
                return ResourceManager.GetString("MF_ErrMsgHeader_Koordinaten_Fehler_Wand", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgHeader_Punkt_Koordinaten_positiv {
            get {
                return ResourceManager.GetString("MF_ErrMsgHeader_Punkt_Koordinaten_positiv", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgHeader_Punkt_schon_enthalten {
            get {
                return ResourceManager.GetString("MF_ErrMsgHeader_Punkt_schon_enthalten", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgLine_Folgende_Fehler {
            get {
                return ResourceManager.GetString("MF_ErrMsgLine_Folgende_Fehler", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgLine_Koordinaten_Fehler {
            get {
                return ResourceManager.GetString("MF_ErrMsgLine_Koordinaten_Fehler", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgLine_Stuetze_nicht_zugefuegt {
            get {
                return ResourceManager.GetString("MF_ErrMsgLine_Stuetze_nicht_zugefuegt", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgLine_Unterzug_nicht_zugefuegt {
            get {
                return ResourceManager.GetString("MF_ErrMsgLine_Unterzug_nicht_zugefuegt", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgLine_Wandscheibe_nicht_zugefuegt {
            get {
                return ResourceManager.GetString("MF_ErrMsgLine_Wandscheibe_nicht_zugefuegt", resourceCulture);
            }
        }
        
        internal static string MF_ErrMsgPrefix_Speichern_fehlgeschlagen {
            get {
                return ResourceManager.GetString("MF_ErrMsgPrefix_Speichern_fehlgeschlagen", resourceCulture);
            }
        }
        
        internal static string MF_ExcText_Keine_Normen_gefunden {
            get {
                return ResourceManager.GetString("MF_ExcText_Keine_Normen_gefunden", resourceCulture);
            }
        }
        
        internal static string MF_Info_Ergebnisse_veraltet {
            get {
                return ResourceManager.GetString("MF_Info_Ergebnisse_veraltet", resourceCulture);
            }
        }

        internal static string MF_Info_Ergebnisse_veraltet_noImport {
            get {
                return ResourceManager.GetString("MF_Info_Ergebnisse_veraltet_noImport", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_DB_Tool_fehlt {
            get {
                return ResourceManager.GetString("MF_InfoMsg_DB_Tool_fehlt", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_Direct3D_Fehler {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Direct3D_Fehler", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_Export_Ergebnisse_veraltet {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Export_Ergebnisse_veraltet", resourceCulture);
            }
        }

        internal static string MF_InfoMsg_Export_noch_kein_Ergebnis {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Export_noch_kein_Ergebnis", resourceCulture);
            }
        }

        internal static string MF_InfoMsg_Gebaeudedatei_zu_neu {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Gebaeudedatei_zu_neu", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_kein_Stuetzentyp {
            get {
                return ResourceManager.GetString("MF_InfoMsg_kein_Stuetzentyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_kein_Unterzugtyp {
            get {
                return ResourceManager.GetString("MF_InfoMsg_kein_Unterzugtyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_kein_Wandscheibentyp {
            get {
                return ResourceManager.GetString("MF_InfoMsg_kein_Wandscheibentyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_Nachweis_nicht_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Nachweis_nicht_freigeschaltet", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_Nachweis_nicht_mehr_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Nachweis_nicht_mehr_freigeschaltet", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_Noch_keine_Ergebnisse {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Noch_keine_Ergebnisse", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsg_UpdateLizenz_abgelaufen {
            get {
                return ResourceManager.GetString("MF_InfoMsg_UpdateLizenz_abgelaufen", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgFormat_Stuetze_Zulassungsprodukt_fehlt {
            get {
                return ResourceManager.GetString("MF_InfoMsgFormat_Stuetze_Zulassungsprodukt_fehlt", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgZulProdFehlt_MatList_FormatStr {
            get {
                return ResourceManager.GetString("MF_InfoMsgZulProdFehlt_MatList_FormatStr", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgFormat_Stuetze_Zulassungsprodukte_fehlen {
            get {
                return ResourceManager.GetString("MF_InfoMsgFormat_Stuetze_Zulassungsprodukte_fehlen", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgFormat_Wand_Zulassungsprodukt_fehlt {
            get {
                return ResourceManager.GetString("MF_InfoMsgFormat_Wand_Zulassungsprodukt_fehlt", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgFormat_Wand_Zulassungsprodukte_fehlen {
            get {
                return ResourceManager.GetString("MF_InfoMsgFormat_Wand_Zulassungsprodukte_fehlen", resourceCulture);
            }
        }

        internal static string MF_InfoMsgHeader_Export_Ergebnisse_veraltet {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Export_Ergebnisse_veraltet", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Export_noch_kein_Ergebnis {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Export_noch_kein_Ergebnis", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Gebaeudedatei_zu_neu {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Gebaeudedatei_zu_neu", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_kein_Stuetzentyp {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_kein_Stuetzentyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_kein_Unterzugtyp {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_kein_Unterzugtyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_kein_Wandscheibentyp {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_kein_Wandscheibentyp", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Nachweis_nicht_mehr_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Nachweis_nicht_mehr_freigeschaltet", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Noch_keine_Ergebnisse {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Noch_keine_Ergebnisse", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_UpdateLizenz_abgelaufen {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_UpdateLizenz_abgelaufen", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Zulassungsprodukt_fehlt {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Zulassungsprodukt_fehlt", resourceCulture);
            }
        }
        
        internal static string MF_InfoMsgHeader_Zulassungsprodukte_fehlen {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Zulassungsprodukte_fehlen", resourceCulture);
            }
        }
        
        internal static string MF_LicenseExpired_QuestHeader {
            get {
                return ResourceManager.GetString("MF_LicenseExpired_QuestHeader", resourceCulture);
            }
        }
        
        internal static string MF_LicenseExpired_Question {
            get {
                return ResourceManager.GetString("MF_LicenseExpired_Question", resourceCulture);
            }
        }
        
        internal static string MF_MenuDateiItemText_Liste_loeschen {
            get {
                return ResourceManager.GetString("MF_MenuDateiItemText_Liste_loeschen", resourceCulture);
            }
        }
        
        internal static string MF_PlausibilityMsgHeader_Kein_Nachweis_noetig {
            get {
                return ResourceManager.GetString("MF_PlausibilityMsgHeader_Kein_Nachweis_noetig", resourceCulture);
            }
        }
        
        internal static string MF_PlausibilityMsgHeader_keine_3D_Ansicht {
            get {
                return ResourceManager.GetString("MF_PlausibilityMsgHeader_keine_3D_Ansicht", resourceCulture);
            }
        }
        
        internal static string MF_PlausibilityMsgHeader_Nachweis_nicht_moeglich {
            get {
                return ResourceManager.GetString("MF_PlausibilityMsgHeader_Nachweis_nicht_moeglich", resourceCulture);
            }
        }
        
        internal static string MF_PlausibilityQuestHeader_dennoch_fortfahren {
            get {
                return ResourceManager.GetString("MF_PlausibilityQuestHeader_dennoch_fortfahren", resourceCulture);
            }
        }
        
        internal static string MF_PlausibilityQuestionSuffix_dennoch_fortfahren {
            get {
                return ResourceManager.GetString("MF_PlausibilityQuestionSuffix_dennoch_fortfahren", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_Ergebnisse_veraltet {
            get {
                return ResourceManager.GetString("MF_QuestHeader_Ergebnisse_veraltet", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_Lizenzdatei_importieren {
            get {
                return ResourceManager.GetString("MF_QuestHeader_Lizenzdatei_importieren", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_Nachweis_aendern_SFP_only {
            get {
                return ResourceManager.GetString("MF_QuestHeader_Nachweis_aendern_SFP_only", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_Nachweis_aendern_sicher {
            get {
                return ResourceManager.GetString("MF_QuestHeader_Nachweis_aendern_sicher", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_Nachweistyp_nicht_unterstuetzt {
            get {
                return ResourceManager.GetString("MF_QuestHeader_Nachweistyp_nicht_unterstuetzt", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_negative_Deckenkoordinaten {
            get {
                return ResourceManager.GetString("MF_QuestHeader_negative_Deckenkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_negative_Stuetzenkoordinaten {
            get {
                return ResourceManager.GetString("MF_QuestHeader_negative_Stuetzenkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_negative_Unterzugkoordinaten {
            get {
                return ResourceManager.GetString("MF_QuestHeader_negative_Unterzugkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_negative_Wandkoordinaten {
            get {
                return ResourceManager.GetString("MF_QuestHeader_negative_Wandkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_QuestHeader_neue_Version {
            get {
                return ResourceManager.GetString("MF_QuestHeader_neue_Version", resourceCulture);
            }
        }
        
        internal static string MF_Question_Aenderungen_speichern {
            get {
                return ResourceManager.GetString("MF_Question_Aenderungen_speichern", resourceCulture);
            }
        }
        
        internal static string MF_Question_Ergebnisse_veraltet {
            get {
                return ResourceManager.GetString("MF_Question_Ergebnisse_veraltet", resourceCulture);
            }
        }
        
        internal static string MF_Question_Lizenzdatei_importieren {
            get {
                return ResourceManager.GetString("MF_Question_Lizenzdatei_importieren", resourceCulture);
            }
        }
        
        internal static string MF_Question_Nachweis_aendern_SFP_only {
            get {
                return ResourceManager.GetString("MF_Question_Nachweis_aendern_SFP_only", resourceCulture);
            }
        }
        
        internal static string MF_Question_Nachweis_aendern_sicher {
            get {
                return ResourceManager.GetString("MF_Question_Nachweis_aendern_sicher", resourceCulture);
            }
        }
        
        internal static string MF_Question_negative_Deckenkoordinaten {
            get {
                return ResourceManager.GetString("MF_Question_negative_Deckenkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_Question_negative_Stuetzenkoordinaten {
            get {
                return ResourceManager.GetString("MF_Question_negative_Stuetzenkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_Question_negative_Unterzugkoordinaten {
            get {
                return ResourceManager.GetString("MF_Question_negative_Unterzugkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_Question_negative_Wandkoordinaten {
            get {
                return ResourceManager.GetString("MF_Question_negative_Wandkoordinaten", resourceCulture);
            }
        }
        
        internal static string MF_QuestionFormat_Nachweistyp_nicht_unterstuetzt {
            get {
                return ResourceManager.GetString("MF_QuestionFormat_Nachweistyp_nicht_unterstuetzt", resourceCulture);
            }
        }
        
        internal static string MF_QuestionFormat_neue_Version {
            get {
                return ResourceManager.GetString("MF_QuestionFormat_neue_Version", resourceCulture);
            }
        }
        
        internal static string MF_SlabDataEntry_Oeffnung {
            get {
                return ResourceManager.GetString("MF_SlabDataEntry_Oeffnung", resourceCulture);
            }
        }
        
        internal static string MF_SlabDataEntry_Punkt {
            get {
                return ResourceManager.GetString("MF_SlabDataEntry_Punkt", resourceCulture);
            }
        }
        
        internal static string MF_SlabDataEntry_Randpolygon {
            get {
                return ResourceManager.GetString("MF_SlabDataEntry_Randpolygon", resourceCulture);
            }
        }
        
        internal static string MF_TabPageHeader_Decke {
            get {
                return ResourceManager.GetString("MF_TabPageHeader_Decke", resourceCulture);
            }
        }

        internal static string MF_TabPageHeader_Wandscheiben {
            get {
                return ResourceManager.GetString("MF_TabPageHeader_Wandscheiben", resourceCulture);
            }
        }
        
        internal static string MF_TitleSuffix_Abgelaufen {
            get {
                return ResourceManager.GetString("MF_TitleSuffix_Abgelaufen", resourceCulture);
            }
        }
        
        internal static string MF_TitleSuffix_Demomodus {
            get {
                return ResourceManager.GetString("MF_TitleSuffix_Demomodus", resourceCulture);
            }
        }
        
        internal static string MF_TitleSuffix_Entwicklerversion {
            get {
                return ResourceManager.GetString("MF_TitleSuffix_Entwicklerversion", resourceCulture);
            }
        }
        
        internal static string MF_TitleSuffix_Version_zu_neu {
            get {
                return ResourceManager.GetString("MF_TitleSuffix_Version_zu_neu", resourceCulture);
            }
        }
        
        internal static string MF_TitleTextInfix_Importiertes_Ergebnis {
            get {
                return ResourceManager.GetString("MF_TitleTextInfix_Importiertes_Ergebnis", resourceCulture);
            }
        }
        
        internal static string MF_UpdateExpired_Question {
            get {
                return ResourceManager.GetString("MF_UpdateExpired_Question", resourceCulture);
            }
        }
        
        internal static string MF_validateJoistMsg_Koordinaten_positiv {
            get {
                return ResourceManager.GetString("MF_validateJoistMsg_Koordinaten_positiv", resourceCulture);
            }
        }
        
        internal static string MF_validateJoistMsg_Laenge_Null {
            get {
                return ResourceManager.GetString("MF_validateJoistMsg_Laenge_Null", resourceCulture);
            }
        }
        
        internal static string MF_validateSupportMsg_Koordinaten_positiv {
            get {
                return ResourceManager.GetString("MF_validateSupportMsg_Koordinaten_positiv", resourceCulture);
            }
        }
        
        internal static string MF_validateWallMsg_Koordinaten_positiv {
            get {
                return ResourceManager.GetString("MF_validateWallMsg_Koordinaten_positiv", resourceCulture);
            }
        }
        
        internal static string MF_validateWallMsg_Laenge_Null {
            get {
                return ResourceManager.GetString("MF_validateWallMsg_Laenge_Null", resourceCulture);
            }
        }
        
        internal static string MF_WallTreeEntry_Endpunkt {
            get {
                return ResourceManager.GetString("MF_WallTreeEntry_Endpunkt", resourceCulture);
            }
        }
        
        internal static string MF_WallTreeEntry_Startpunkt {
            get {
                return ResourceManager.GetString("MF_WallTreeEntry_Startpunkt", resourceCulture);
            }
        }
        
        internal static string MF_WallTreeEntrySuffix_punkt {
            get {
                return ResourceManager.GetString("MF_WallTreeEntrySuffix_punkt", resourceCulture);
            }
        }
        
        internal static string MF_WarningHeader_Stuetzen_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningHeader_Stuetzen_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_WarningHeader_Unterzuege_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningHeader_Unterzuege_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_WarningHeader_Wandscheiben_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningHeader_Wandscheiben_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_WarningPrefix_Stuetzen_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningPrefix_Stuetzen_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_WarningPrefix_Unterzuege_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningPrefix_Unterzuege_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MF_WarningPrefix_Wandscheiben_nicht_hinzugefuegt_Stockwerke {
            get {
                return ResourceManager.GetString("MF_WarningPrefix_Wandscheiben_nicht_hinzugefuegt_Stockwerke", resourceCulture);
            }
        }
        
        internal static string MINEA__Version {
            get {
                return ResourceManager.GetString("MINEA__Version", resourceCulture);
            }
        }
        
        internal static string MINEA_Education__Version {
            get {
                return ResourceManager.GetString("MINEA_Education__Version", resourceCulture);
            }
        }
        
        internal static string MINEA_Research__Version {
            get {
                return ResourceManager.GetString("MINEA_Research__Version", resourceCulture);
            }
        }
        
        internal static string MsgBoxQuestionHeader_Sicher {
            get {
                return ResourceManager.GetString("MsgBoxQuestionHeader_Sicher", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_connection_error {
            get {
                return ResourceManager.GetString("NetworkLicense_connection_error", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_connection_failed {
            get {
                return ResourceManager.GetString("NetworkLicense_connection_failed", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_connection_lost {
            get {
                return ResourceManager.GetString("NetworkLicense_connection_lost", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_connection_successful {
            get {
                return ResourceManager.GetString("NetworkLicense_connection_successful", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_header {
            get {
                return ResourceManager.GetString("NetworkLicense_header", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_license_full {
            get {
                return ResourceManager.GetString("NetworkLicense_license_full", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_no_success {
            get {
                return ResourceManager.GetString("NetworkLicense_no_success", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_offline {
            get {
                return ResourceManager.GetString("NetworkLicense_offline", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_online {
            get {
                return ResourceManager.GetString("NetworkLicense_online", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_start_connection {
            get {
                return ResourceManager.GetString("NetworkLicense_start_connection", resourceCulture);
            }
        }
        
        internal static string NetworkLicense_transmit_error {
            get {
                return ResourceManager.GetString("NetworkLicense_transmit_error", resourceCulture);
            }
        }
        
        internal static string OptimizationFormInfoHeader_Info {
            get {
                return ResourceManager.GetString("OptimizationFormInfoHeader_Info", resourceCulture);
            }
        }
        
        internal static string OptimizationFormMsg_hat_keine_Optionen {
            get {
                return ResourceManager.GetString("OptimizationFormMsg_hat_keine_Optionen", resourceCulture);
            }
        }
        
        internal static string OptimizationFormMsgHeader_hat_keine_Optionen {
            get {
                return ResourceManager.GetString("OptimizationFormMsgHeader_hat_keine_Optionen", resourceCulture);
            }
        }
        
        internal static string OptionsDlgQuestHeader_Reset {
            get {
                return ResourceManager.GetString("OptionsDlgQuestHeader_Reset", resourceCulture);
            }
        }
        
        internal static string OptionsDlgQuestion_Reset {
            get {
                return ResourceManager.GetString("OptionsDlgQuestion_Reset", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_DrawMsg_Zoom_zu_gross {
            get {
                return ResourceManager.GetString("ScaleFactorForm_DrawMsg_Zoom_zu_gross", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_Status_Faktor_festgelegt {
            get {
                return ResourceManager.GetString("ScaleFactorForm_Status_Faktor_festgelegt", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_Status_Laenge_x_Achse {
            get {
                return ResourceManager.GetString("ScaleFactorForm_Status_Laenge_x_Achse", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_Status_Laenge_y_Achse {
            get {
                return ResourceManager.GetString("ScaleFactorForm_Status_Laenge_y_Achse", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_Status_Ursprung_waehlen {
            get {
                return ResourceManager.GetString("ScaleFactorForm_Status_Ursprung_waehlen", resourceCulture);
            }
        }
        
        internal static string ScaleFactorForm_Status_Welche_Laenge {
            get {
                return ResourceManager.GetString("ScaleFactorForm_Status_Welche_Laenge", resourceCulture);
            }
        }
        
        internal static string UpdateForm_DownloadMsg_Dateigroesse_falsch {
            get {
                return ResourceManager.GetString("UpdateForm_DownloadMsg_Dateigroesse_falsch", resourceCulture);
            }
        }
        
        internal static string UpdateForm_DownloadMsg_erfolgreich {
            get {
                return ResourceManager.GetString("UpdateForm_DownloadMsg_erfolgreich", resourceCulture);
            }
        }
        
        internal static string UpdateForm_DownloadMsgHeader_Dateigroesse_falsch {
            get {
                return ResourceManager.GetString("UpdateForm_DownloadMsgHeader_Dateigroesse_falsch", resourceCulture);
            }
        }
        
        internal static string UpdateForm_DownloadMsgHeader_erfolgreich {
            get {
                return ResourceManager.GetString("UpdateForm_DownloadMsgHeader_erfolgreich", resourceCulture);
            }
        }
        
        internal static string UpdateForm_InfoTxt_Verbindungsfehler {
            get {
                return ResourceManager.GetString("UpdateForm_InfoTxt_Verbindungsfehler", resourceCulture);
            }
        }
        
        internal static string UpdateForm_InfoTxtFormat_Versionsvergleich {
            get {
                return ResourceManager.GetString("UpdateForm_InfoTxtFormat_Versionsvergleich", resourceCulture);
            }
        }
        
        internal static string UpdateForm_QuestHeader_Update_starten {
            get {
                return ResourceManager.GetString("UpdateForm_QuestHeader_Update_starten", resourceCulture);
            }
        }
        
        internal static string UpdateForm_Question_Update_starten {
            get {
                return ResourceManager.GetString("UpdateForm_Question_Update_starten", resourceCulture);
            }
        }
        
        internal static string UpdateForm_UpdateTxt_neue_Version_verfuegbar {
            get {
                return ResourceManager.GetString("UpdateForm_UpdateTxt_neue_Version_verfuegbar", resourceCulture);
            }
        }
        
        internal static string UpdateForm_UpdateTxt_Version_aktuell {
            get {
                return ResourceManager.GetString("UpdateForm_UpdateTxt_Version_aktuell", resourceCulture);
            }
        }
    }
}
