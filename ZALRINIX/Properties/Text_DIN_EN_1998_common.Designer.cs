namespace ZALRINIX.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_DIN_EN_1998_common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN_EN_1998_common() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.DIN_EN_1998_basics.Text_DIN_EN_1998_common", typeof(Text_DIN_EN_1998_common).Assembly);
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
        
        public static string BuildingTreeEntry_ArtDerVerkehrslasten {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_ArtDerVerkehrslasten", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Bedeutungsbeiwert {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Bedeutungsbeiwert", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Bedeutungskategorie {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Bedeutungskategorie", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Erdbebenzone {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Erdbebenzone", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Kein_Erdbeben {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Kein_Erdbeben", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_LatVal {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_LatVal", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_LongVal {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_LongVal", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Regelmaessigkeit {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Regelmaessigkeit", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_SapR {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_SapR", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Untergrundtyp {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Untergrundtyp", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Verhaltensbeiwert {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Verhaltensbeiwert", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Verhaltensbeiwerte {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Verhaltensbeiwerte", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_viskoseDaempfung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_viskoseDaempfung", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Windlasten {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Windlasten", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Windlasten_X_Richtung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Windlasten_X_Richtung", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Windlasten_Y_Richtung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Windlasten_Y_Richtung", resourceCulture);
            }
        }
        
        public static string BuildingTreeValue_freiesSpektrum {
            get {
                return ResourceManager.GetString("BuildingTreeValue_freiesSpektrum", resourceCulture);
            }
        }
        
        public static string BuildingTreeValue_Windlasten_aktiviert {
            get {
                return ResourceManager.GetString("BuildingTreeValue_Windlasten_aktiviert", resourceCulture);
            }
        }
        
        public static string BuildingTreeValue_Windlasten_deaktiviert {
            get {
                return ResourceManager.GetString("BuildingTreeValue_Windlasten_deaktiviert", resourceCulture);
            }
        }
        
        public static string CR_Confined_Masonry {
            get {
                return ResourceManager.GetString("CR_Confined_Masonry", resourceCulture);
            }
        }
        
        public static string CR_EqData_ChartTitle_Antwortspektrum {
            get {
                return ResourceManager.GetString("CR_EqData_ChartTitle_Antwortspektrum", resourceCulture);
            }
        }
        
        public static string CR_EqData_ChartTitle_Bemessungsspektrum {
            get {
                return ResourceManager.GetString("CR_EqData_ChartTitle_Bemessungsspektrum", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Anzahl_Stockwerke {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Anzahl_Stockwerke", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Art_der_Verkehrslasten {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Art_der_Verkehrslasten", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Bedeutungsbeiwert {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Bedeutungsbeiwert", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Bedeutungskategorie {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Bedeutungskategorie", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Erdbebenzone {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Erdbebenzone", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Hoehe_Stockwerk_n {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Hoehe_Stockwerk_n", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Hoehe_Stockwerke {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Hoehe_Stockwerke", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Mauerwerkstyp {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Mauerwerkstyp", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Verhaltensbeiwert_q {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Verhaltensbeiwert_q", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Verhaltensbeiwert_qx {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Verhaltensbeiwert_qx", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Verhaltensbeiwert_qy {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Verhaltensbeiwert_qy", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_Viskose_Daempfung {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_Viskose_Daempfung", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyVal_freies_Spektrum {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyVal_freies_Spektrum", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableCaption_Antwortspektrum {
            get {
                return ResourceManager.GetString("CR_EqData_TableCaption_Antwortspektrum", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableRowCaption_Property {
            get {
                return ResourceManager.GetString("CR_EqData_TableRowCaption_Property", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableRowCaption_Untergrundtyp {
            get {
                return ResourceManager.GetString("CR_EqData_TableRowCaption_Untergrundtyp", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableRowCaption_Value {
            get {
                return ResourceManager.GetString("CR_EqData_TableRowCaption_Value", resourceCulture);
            }
        }
        
        public static string CR_Unreinforced_Masonry {
            get {
                return ResourceManager.GetString("CR_Unreinforced_Masonry", resourceCulture);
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
        
        public static string EQZoneDlg_Info_Bedeutungsbeiwert {
            get {
                return ResourceManager.GetString("EQZoneDlg_Info_Bedeutungsbeiwert", resourceCulture);
            }
        }
        
        public static string EQZoneDlg_Info_Bedeutungskategorie {
            get {
                return ResourceManager.GetString("EQZoneDlg_Info_Bedeutungskategorie", resourceCulture);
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
        
        public static string GraphHeader_Bemessungsspektrum {
            get {
                return ResourceManager.GetString("GraphHeader_Bemessungsspektrum", resourceCulture);
            }
        }
        
        public static string GraphHeader_Bemessungsspektrum_X {
            get {
                return ResourceManager.GetString("GraphHeader_Bemessungsspektrum_X", resourceCulture);
            }
        }
        
        public static string GraphHeader_Bemessungsspektrum_Y {
            get {
                return ResourceManager.GetString("GraphHeader_Bemessungsspektrum_Y", resourceCulture);
            }
        }
        
        public static string GraphHeader_Elastisches_Antwortspektrum {
            get {
                return ResourceManager.GetString("GraphHeader_Elastisches_Antwortspektrum", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Art_der_Verkehrslasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Art_der_Verkehrslasten", resourceCulture);
            }
        }
        
        public static string SigniLantatra_Info {
            get {
                return ResourceManager.GetString("SigniLantatra_Info", resourceCulture);
            }
        }
    }
}
