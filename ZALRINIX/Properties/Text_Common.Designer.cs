namespace ZALRINIX.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei erneut, und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_Common() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.MINEA_Basics.Text_Common", typeof(Text_Common).Assembly);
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
        
        public static string BrickSubTypeName_Hochloch {
            get {
                return ResourceManager.GetString("BrickSubTypeName_Hochloch", resourceCulture);
            }
        }
        
        public static string BrickSubTypeName_Hohlblock {
            get {
                return ResourceManager.GetString("BrickSubTypeName_Hohlblock", resourceCulture);
            }
        }
        
        public static string BrickSubTypeName_Voll {
            get {
                return ResourceManager.GetString("BrickSubTypeName_Voll", resourceCulture);
            }
        }
        
        public static string Caption_Ergebnisse {
            get {
                return ResourceManager.GetString("Caption_Ergebnisse", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Dach {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Dach", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Stuetze {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Stuetze", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Dach {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Dach", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Wandscheibe {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Wandscheibe", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss {
            get {
                return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_AddWeight {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_AddWeight", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_CombCoeff1 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_CombCoeff1", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_CombCoeff2 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_CombCoeff2", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Floor {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Floor", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_LiveLoad1 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_LiveLoad1", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_LiveLoad2 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_LiveLoad2", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Psi_0_1 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Psi_0_1", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Psi_0_2 {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Psi_0_2", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_SelfWeight {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_SelfWeight", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_SlabTypes {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_SlabTypes", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_Factor_X {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_Factor_X", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_Factor_XNeg {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_Factor_XNeg", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_Factor_Y {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_Factor_Y", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_Factor_YNeg {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_Factor_YNeg", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_X {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_X", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_XNeg {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_XNeg", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_Y {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_Y", resourceCulture);
            }
        }
        
        public static string CR_Loads_TableRowCaption_Wind_YNeg {
            get {
                return ResourceManager.GetString("CR_Loads_TableRowCaption_Wind_YNeg", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_max {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_max", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_min {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_min", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_zufaellige {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zufaellige", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Massenschwerpunkt {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Massenschwerpunkt", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Richtung {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Richtung", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt {
            get {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt", resourceCulture);
            }
        }
        
        public static string CR_TabelRowCaption_Stockwerkskraefte_X {
            get {
                return ResourceManager.GetString("CR_TabelRowCaption_Stockwerkskraefte_X", resourceCulture);
            }
        }
        
        public static string CR_TabelRowCaption_Stockwerkskraefte_Y {
            get {
                return ResourceManager.GetString("CR_TabelRowCaption_Stockwerkskraefte_Y", resourceCulture);
            }
        }
        
        public static string CR_TableEntry_entfaellt {
            get {
                return ResourceManager.GetString("CR_TableEntry_entfaellt", resourceCulture);
            }
        }
        
        public static string CR_TableEntry_nicht_definiert {
            get {
                return ResourceManager.GetString("CR_TableEntry_nicht_definiert", resourceCulture);
            }
        }
        
        public static string CR_TableEntry_nicht_erfuellt {
            get {
                return ResourceManager.GetString("CR_TableEntry_nicht_erfuellt", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_AktMasseX {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_AktMasseX", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_AktMasseY {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_AktMasseY", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Decke {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Decke", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Eigenform {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Eigenform", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Element {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Element", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Flaeche {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Flaeche", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Frequenz {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Frequenz", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Lastangriffspunkte_X {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Lastangriffspunkte_X", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Lastangriffspunkte_Y {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Lastangriffspunkte_Y", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Massenschwerpunkt_X {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Massenschwerpunkt_X", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Massenschwerpunkt_Y {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Massenschwerpunkt_Y", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_MasseStern {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_MasseStern", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Periode {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Periode", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Steifigkeitsmittelpunkt_X {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Steifigkeitsmittelpunkt_X", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Steifigkeitsmittelpunkt_Y {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Steifigkeitsmittelpunkt_Y", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Stockwerk {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Stockwerk", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Stuetze {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Stuetze", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Wand {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Wand", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Windkraefte_X {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Windkraefte_X", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Windkraefte_Y {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Windkraefte_Y", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Einwirkung {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Einwirkung", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_neg_Windrichtung {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_neg_Windrichtung", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Normalkraft {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Normalkraft", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_pos_Windrichtung {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_pos_Windrichtung", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Querkraft {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Querkraft", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Wandfuss {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Wandfuss", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Wandkopf {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Wandkopf", resourceCulture);
            }
        }
        
        public static string CR_TableRowsCaption_Wandmitte {
            get {
                return ResourceManager.GetString("CR_TableRowsCaption_Wandmitte", resourceCulture);
            }
        }
        
        public static string ErrMsg_ExportError {
            get {
                return ResourceManager.GetString("ErrMsg_ExportError", resourceCulture);
            }
        }
        
        public static string ErrMsg_ImportError {
            get {
                return ResourceManager.GetString("ErrMsg_ImportError", resourceCulture);
            }
        }
        
        public static string ErrMsgHeader_Fehler {
            get {
                return ResourceManager.GetString("ErrMsgHeader_Fehler", resourceCulture);
            }
        }
        
        public static string ErrorMsg_Building_File_Not_Readable {
            get {
                return ResourceManager.GetString("ErrorMsg_Building_File_Not_Readable", resourceCulture);
            }
        }
        
        public static string ErrorMsg_Corrupted_Building_File {
            get {
                return ResourceManager.GetString("ErrorMsg_Corrupted_Building_File", resourceCulture);
            }
        }
        
        public static string ErrorMsg_Fehler_Einlesen_Datei {
            get {
                return ResourceManager.GetString("ErrorMsg_Fehler_Einlesen_Datei", resourceCulture);
            }
        }
        
        public static string ErrorMsg_Write_Building_File {
            get {
                return ResourceManager.GetString("ErrorMsg_Write_Building_File", resourceCulture);
            }
        }
        
        public static string ErrorMsgFormat_File_not_found {
            get {
                return ResourceManager.GetString("ErrorMsgFormat_File_not_found", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_Building_File_Not_Readable {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_Building_File_Not_Readable", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_Corrupted_Building_File {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_Corrupted_Building_File", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_File_not_found {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_File_not_found", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_Kritischer_Fehler {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_Kritischer_Fehler", resourceCulture);
            }
        }
        
        public static string ErrorMsgHeader_Schwerwiegender_Fehler {
            get {
                return ResourceManager.GetString("ErrorMsgHeader_Schwerwiegender_Fehler", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_Bilder {
            get {
                return ResourceManager.GetString("FileDialogFilter_Bilder", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_Gebaeudedateien {
            get {
                return ResourceManager.GetString("FileDialogFilter_Gebaeudedateien", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_Gebaeudedateien_v22 {
            get {
                return ResourceManager.GetString("FileDialogFilter_Gebaeudedateien_v22", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_MINEA_Ergebnis {
            get {
                return ResourceManager.GetString("FileDialogFilter_MINEA_Ergebnis", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_MINEA_Lizenz {
            get {
                return ResourceManager.GetString("FileDialogFilter_MINEA_Lizenz", resourceCulture);
            }
        }
        
        public static string FileDialogFilter_PDF {
            get {
                return ResourceManager.GetString("FileDialogFilter_PDF", resourceCulture);
            }
        }
        
        public static string FileDialogTitle_Datei_oeffnen {
            get {
                return ResourceManager.GetString("FileDialogTitle_Datei_oeffnen", resourceCulture);
            }
        }
        
        public static string FileDialogTitle_Datei_speichern {
            get {
                return ResourceManager.GetString("FileDialogTitle_Datei_speichern", resourceCulture);
            }
        }
        
        public static string FileNamePart_Auftrag {
            get {
                return ResourceManager.GetString("FileNamePart_Auftrag", resourceCulture);
            }
        }
        
        public static string FileNamePart_Kunde {
            get {
                return ResourceManager.GetString("FileNamePart_Kunde", resourceCulture);
            }
        }
        
        public static string FormatString_Floor_with_number {
            get {
                return ResourceManager.GetString("FormatString_Floor_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Floor_y_Support_x {
            get {
                return ResourceManager.GetString("FormatString_Floor_y_Support_x", resourceCulture);
            }
        }
        
        public static string FormatString_Floor_y_Wall_x {
            get {
                return ResourceManager.GetString("FormatString_Floor_y_Wall_x", resourceCulture);
            }
        }
        
        public static string FormatString_Joist_with_number {
            get {
                return ResourceManager.GetString("FormatString_Joist_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_JoistType_with_number {
            get {
                return ResourceManager.GetString("FormatString_JoistType_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Nachweis_X {
            get {
                return ResourceManager.GetString("FormatString_Nachweis_X", resourceCulture);
            }
        }
        
        public static string FormatString_Page_with_number {
            get {
                return ResourceManager.GetString("FormatString_Page_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_RoofType_with_number {
            get {
                return ResourceManager.GetString("FormatString_RoofType_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Slab_with_number {
            get {
                return ResourceManager.GetString("FormatString_Slab_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_SlabType_with_number {
            get {
                return ResourceManager.GetString("FormatString_SlabType_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Support_with_number {
            get {
                return ResourceManager.GetString("FormatString_Support_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Wall_short_with_number {
            get {
                return ResourceManager.GetString("FormatString_Wall_short_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_Wall_with_number {
            get {
                return ResourceManager.GetString("FormatString_Wall_with_number", resourceCulture);
            }
        }
        
        public static string FormatString_WallType_with_number {
            get {
                return ResourceManager.GetString("FormatString_WallType_with_number", resourceCulture);
            }
        }
        
        public static string InfoMsg_Header {
            get {
                return ResourceManager.GetString("InfoMsg_Header", resourceCulture);
            }
        }
        
        public static string InfoMsg_MaterialPropertiesChanged {
            get {
                return ResourceManager.GetString("InfoMsg_MaterialPropertiesChanged", resourceCulture);
            }
        }
        
        public static string InfoMsg_StandardMaterialPropertiesChanged {
            get {
                return ResourceManager.GetString("InfoMsg_StandardMaterialPropertiesChanged", resourceCulture);
            }
        }
        
        public static string LicenseSearch {
            get {
                return ResourceManager.GetString("LicenseSearch", resourceCulture);
            }
        }
        
        public static string LicenseTiles {
            get {
                return ResourceManager.GetString("LicenseTiles", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Abgem_Haftscherfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Abgem_Haftscherfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Abstand_Balken {
            get {
                return ResourceManager.GetString("MaterialProperty_Abstand_Balken", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Anfangsscherfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Anfangsscherfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Ausbaulast {
            get {
                return ResourceManager.GetString("MaterialProperty_Ausbaulast", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Biegef_par_z_d_Lagerf {
            get {
                return ResourceManager.GetString("MaterialProperty_Biegef_par_z_d_Lagerf", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Biegef_senkr_z_d_Lagerf {
            get {
                return ResourceManager.GetString("MaterialProperty_Biegef_senkr_z_d_Lagerf", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Charakt_Schubfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Charakt_Schubfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Charakt_Zugfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Charakt_Zugfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Charakt_Zugfestigkeit_Stahl {
            get {
                return ResourceManager.GetString("MaterialProperty_Charakt_Zugfestigkeit_Stahl", resourceCulture);
            }
        }
        
        public static string MaterialProperty_d1 {
            get {
                return ResourceManager.GetString("MaterialProperty_d1", resourceCulture);
            }
        }
        
        public static string MaterialProperty_d2 {
            get {
                return ResourceManager.GetString("MaterialProperty_d2", resourceCulture);
            }
        }
        
        public static string MaterialProperty_d2_Bl {
            get {
                return ResourceManager.GetString("MaterialProperty_d2_Bl", resourceCulture);
            }
        }
        
        public static string MaterialProperty_d2_S {
            get {
                return ResourceManager.GetString("MaterialProperty_d2_S", resourceCulture);
            }
        }
        
        public static string MaterialProperty_damp_med_BL {
            get {
                return ResourceManager.GetString("MaterialProperty_damp_med_BL", resourceCulture);
            }
        }
        
        public static string MaterialProperty_damp_med_SS {
            get {
                return ResourceManager.GetString("MaterialProperty_damp_med_SS", resourceCulture);
            }
        }
        
        public static string MaterialProperty_damp_med_SZ {
            get {
                return ResourceManager.GetString("MaterialProperty_damp_med_SZ", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Druckfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Druckfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_DruckfestigkeitMoertel {
            get {
                return ResourceManager.GetString("MaterialProperty_DruckfestigkeitMoertel", resourceCulture);
            }
        }
        
        public static string MaterialProperty_DruckfestigkeitStein {
            get {
                return ResourceManager.GetString("MaterialProperty_DruckfestigkeitStein", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Duktilitaets_Faktor {
            get {
                return ResourceManager.GetString("MaterialProperty_Duktilitaets_Faktor", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Einspanngrad {
            get {
                return ResourceManager.GetString("MaterialProperty_Einspanngrad", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Elastizitäts_Modul {
            get {
                return ResourceManager.GetString("MaterialProperty_Elastizitäts_Modul", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Elastizitätsmodul {
            get {
                return ResourceManager.GetString("MaterialProperty_Elastizitätsmodul", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Elementhoehe {
            get {
                return ResourceManager.GetString("MaterialProperty_Elementhoehe", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Elementlaenge {
            get {
                return ResourceManager.GetString("MaterialProperty_Elementlaenge", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Emodul_Stahl {
            get {
                return ResourceManager.GetString("MaterialProperty_Emodul_Stahl", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Enddämpfung {
            get {
                return ResourceManager.GetString("MaterialProperty_Enddämpfung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Endkriechwert {
            get {
                return ResourceManager.GetString("MaterialProperty_Endkriechwert", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Endkriechzahl {
            get {
                return ResourceManager.GetString("MaterialProperty_Endkriechzahl", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Flaechentraegheitsmoment_I_x {
            get {
                return ResourceManager.GetString("MaterialProperty_Flaechentraegheitsmoment_I_x", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Flaechentraegheitsmoment_I_y {
            get {
                return ResourceManager.GetString("MaterialProperty_Flaechentraegheitsmoment_I_y", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Flaechentraegheitsmoment_I_z {
            get {
                return ResourceManager.GetString("MaterialProperty_Flaechentraegheitsmoment_I_z", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Flaechentraegheitsmoment_Iy {
            get {
                return ResourceManager.GetString("MaterialProperty_Flaechentraegheitsmoment_Iy", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Flaechentraegheitsmoment_Iz {
            get {
                return ResourceManager.GetString("MaterialProperty_Flaechentraegheitsmoment_Iz", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Fu {
            get {
                return ResourceManager.GetString("MaterialProperty_Fu", resourceCulture);
            }
        }
        
        public static string MaterialProperty_gamma_c {
            get {
                return ResourceManager.GetString("MaterialProperty_gamma_c", resourceCulture);
            }
        }
        
        public static string MaterialProperty_gamma_s {
            get {
                return ResourceManager.GetString("MaterialProperty_gamma_s", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Grenzwert_fuer_fvk {
            get {
                return ResourceManager.GetString("MaterialProperty_Grenzwert_fuer_fvk", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Haftscherfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Haftscherfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Korrekturfaktor_K {
            get {
                return ResourceManager.GetString("MaterialProperty_Korrekturfaktor_K", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Korrekturfaktor_SZ {
            get {
                return ResourceManager.GetString("MaterialProperty_Korrekturfaktor_SZ", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Korrekturfaktor_V {
            get {
                return ResourceManager.GetString("MaterialProperty_Korrekturfaktor_V", resourceCulture);
            }
        }
        
        public static string MaterialProperty_KorrekturfaktorSS {
            get {
                return ResourceManager.GetString("MaterialProperty_KorrekturfaktorSS", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Norm_Steindruckfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Norm_Steindruckfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_pk {
            get {
                return ResourceManager.GetString("MaterialProperty_pk", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Querkontraktionszahl {
            get {
                return ResourceManager.GetString("MaterialProperty_Querkontraktionszahl", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Querschnittsflaeche {
            get {
                return ResourceManager.GetString("MaterialProperty_Querschnittsflaeche", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Querschnittsflaeche_Horizontalbewehrung {
            get {
                return ResourceManager.GetString("MaterialProperty_Querschnittsflaeche_Horizontalbewehrung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Querschnittsflaeche_Vertikalbewehrung {
            get {
                return ResourceManager.GetString("MaterialProperty_Querschnittsflaeche_Vertikalbewehrung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Randabstand_Bewehrungslage {
            get {
                return ResourceManager.GetString("MaterialProperty_Randabstand_Bewehrungslage", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Rechn_Steinzugfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Rechn_Steinzugfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Red_Faktor_Kraft {
            get {
                return ResourceManager.GetString("MaterialProperty_Red_Faktor_Kraft", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Red_Faktor_Verformung {
            get {
                return ResourceManager.GetString("MaterialProperty_Red_Faktor_Verformung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Rohdichte {
            get {
                return ResourceManager.GetString("MaterialProperty_Rohdichte", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Schubkorrekturfaktor_kappa {
            get {
                return ResourceManager.GetString("MaterialProperty_Schubkorrekturfaktor_kappa", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Schubverteilungsfaktor {
            get {
                return ResourceManager.GetString("MaterialProperty_Schubverteilungsfaktor", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Sicherheitsbeiwert {
            get {
                return ResourceManager.GetString("MaterialProperty_Sicherheitsbeiwert", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Stahldehnung {
            get {
                return ResourceManager.GetString("MaterialProperty_Stahldehnung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Steinhoehe {
            get {
                return ResourceManager.GetString("MaterialProperty_Steinhoehe", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Steinlaenge {
            get {
                return ResourceManager.GetString("MaterialProperty_Steinlaenge", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Steinzugfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Steinzugfestigkeit", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Streckgrenze_Bewehrung {
            get {
                return ResourceManager.GetString("MaterialProperty_Streckgrenze_Bewehrung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Streckgrenze_Horizontalbewehrung {
            get {
                return ResourceManager.GetString("MaterialProperty_Streckgrenze_Horizontalbewehrung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Streckgrenze_Vertikalbewehrung {
            get {
                return ResourceManager.GetString("MaterialProperty_Streckgrenze_Vertikalbewehrung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Temperaturausdehnungskoeff {
            get {
                return ResourceManager.GetString("MaterialProperty_Temperaturausdehnungskoeff", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Torsionstraegheitsmoment_It {
            get {
                return ResourceManager.GetString("MaterialProperty_Torsionstraegheitsmoment_It", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Ueberbindemass {
            get {
                return ResourceManager.GetString("MaterialProperty_Ueberbindemass", resourceCulture);
            }
        }
        
        public static string MaterialProperty_vert_Abstand_Bewehrungslagen {
            get {
                return ResourceManager.GetString("MaterialProperty_vert_Abstand_Bewehrungslagen", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Zugf_p_z_Lagerfuge {
            get {
                return ResourceManager.GetString("MaterialProperty_Zugf_p_z_Lagerfuge", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Zul_Biegezugspannung {
            get {
                return ResourceManager.GetString("MaterialProperty_Zul_Biegezugspannung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Zul_Druckspannung {
            get {
                return ResourceManager.GetString("MaterialProperty_Zul_Druckspannung", resourceCulture);
            }
        }
        
        public static string MaterialProperty_Zylinderdruckfestigkeit {
            get {
                return ResourceManager.GetString("MaterialProperty_Zylinderdruckfestigkeit", resourceCulture);
            }
        }
        
        public static string MF_InfoMsg_Nachweis_nicht_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Nachweis_nicht_freigeschaltet", resourceCulture);
            }
        }
        
        public static string MF_InfoMsg_Nachweis_nicht_mehr_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsg_Nachweis_nicht_mehr_freigeschaltet", resourceCulture);
            }
        }
        
        public static string MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Nachweis_nicht_freigeschaltet", resourceCulture);
            }
        }
        
        public static string MF_InfoMsgHeader_Nachweis_nicht_mehr_freigeschaltet {
            get {
                return ResourceManager.GetString("MF_InfoMsgHeader_Nachweis_nicht_mehr_freigeschaltet", resourceCulture);
            }
        }
        
        public static string MsgBoxHeader_Sind_Sie_sicher {
            get {
                return ResourceManager.GetString("MsgBoxHeader_Sind_Sie_sicher", resourceCulture);
            }
        }
        
        public static string MsgHeader_Kurzinformation {
            get {
                return ResourceManager.GetString("MsgHeader_Kurzinformation", resourceCulture);
            }
        }
        
        public static string NormExcptnMsg_Basistyp_nicht_verfuegbar {
            get {
                return ResourceManager.GetString("NormExcptnMsg_Basistyp_nicht_verfuegbar", resourceCulture);
            }
        }
        
        public static string ReportTableRowCaption_Floor {
            get {
                return ResourceManager.GetString("ReportTableRowCaption_Floor", resourceCulture);
            }
        }
        
        public static string ReportTableRowCaption_Wall {
            get {
                return ResourceManager.GetString("ReportTableRowCaption_Wall", resourceCulture);
            }
        }
        
        public static string rgo_OwnBookmark_Value {
            get {
                return ResourceManager.GetString("rgo_OwnBookmark_Value", resourceCulture);
            }
        }
        
        public static string rgs_BlankPage_longDescr {
            get {
                return ResourceManager.GetString("rgs_BlankPage_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_BlankPage_shortDescr {
            get {
                return ResourceManager.GetString("rgs_BlankPage_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqData_longDescr {
            get {
                return ResourceManager.GetString("rgs_EqData_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqData_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EqData_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorData_longDescr {
            get {
                return ResourceManager.GetString("rgs_FloorData_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorData_shortDescr {
            get {
                return ResourceManager.GetString("rgs_FloorData_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorDataFloor_longDescr {
            get {
                return ResourceManager.GetString("rgs_FloorDataFloor_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorDataFloor_shortDescr {
            get {
                return ResourceManager.GetString("rgs_FloorDataFloor_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorImage_longDescr {
            get {
                return ResourceManager.GetString("rgs_FloorImage_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorImage_shortDescr {
            get {
                return ResourceManager.GetString("rgs_FloorImage_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorImageFloor_longDescr {
            get {
                return ResourceManager.GetString("rgs_FloorImageFloor_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorImageFloor_shortDescr {
            get {
                return ResourceManager.GetString("rgs_FloorImageFloor_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Layout_longDescr {
            get {
                return ResourceManager.GetString("rgs_Layout_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Layout_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Layout_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Legend_longDescr {
            get {
                return ResourceManager.GetString("rgs_Legend_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Legend_ShortDescr {
            get {
                return ResourceManager.GetString("rgs_Legend_ShortDescr", resourceCulture);
            }
        }
        
        public static string rgs_MaterialData_longDescr {
            get {
                return ResourceManager.GetString("rgs_MaterialData_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_MaterialData_shortDescr {
            get {
                return ResourceManager.GetString("rgs_MaterialData_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_PageBreak_longDescr {
            get {
                return ResourceManager.GetString("rgs_PageBreak_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_PageBreak_shortDescr {
            get {
                return ResourceManager.GetString("rgs_PageBreak_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_TextBlock_longDescr {
            get {
                return ResourceManager.GetString("rgs_TextBlock_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_TextBlock_shortDescr {
            get {
                return ResourceManager.GetString("rgs_TextBlock_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_TitlePage_longDescr {
            get {
                return ResourceManager.GetString("rgs_TitlePage_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_TitlePage_shortDescr {
            get {
                return ResourceManager.GetString("rgs_TitlePage_shortDescr", resourceCulture);
            }
        }
        
        public static string SaveFileDialogHeader_Speichern_als {
            get {
                return ResourceManager.GetString("SaveFileDialogHeader_Speichern_als", resourceCulture);
            }
        }
        
        public static string text_activated {
            get {
                return ResourceManager.GetString("text_activated", resourceCulture);
            }
        }
        
        public static string Text_Bitte_warten___ {
            get {
                return ResourceManager.GetString("Text_Bitte_warten___", resourceCulture);
            }
        }
        
        public static string text_deactivated {
            get {
                return ResourceManager.GetString("text_deactivated", resourceCulture);
            }
        }
        
        public static string text_false {
            get {
                return ResourceManager.GetString("text_false", resourceCulture);
            }
        }
        
        public static string text_no {
            get {
                return ResourceManager.GetString("text_no", resourceCulture);
            }
        }
        
        public static string text_no_big {
            get {
                return ResourceManager.GetString("text_no_big", resourceCulture);
            }
        }
        
        public static string text_off {
            get {
                return ResourceManager.GetString("text_off", resourceCulture);
            }
        }
        
        public static string text_on {
            get {
                return ResourceManager.GetString("text_on", resourceCulture);
            }
        }
        
        public static string text_true {
            get {
                return ResourceManager.GetString("text_true", resourceCulture);
            }
        }
        
        public static string text_yes {
            get {
                return ResourceManager.GetString("text_yes", resourceCulture);
            }
        }
        
        public static string text_yes_big {
            get {
                return ResourceManager.GetString("text_yes_big", resourceCulture);
            }
        }
        
        public static string WaitForm_Text_Ergebnisse_exportieren {
            get {
                return ResourceManager.GetString("WaitForm_Text_Ergebnisse_exportieren", resourceCulture);
            }
        }
        
        public static string WaitForm_Text_Ergebnisse_importieren {
            get {
                return ResourceManager.GetString("WaitForm_Text_Ergebnisse_importieren", resourceCulture);
            }
        }
    }
}
