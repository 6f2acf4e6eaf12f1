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
    public class Text_DIN4149_common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN4149_common() {
        }
        
        /// <summary>
        ///   Gibt die vom Teil zurückgegebene zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN4149_basics.Text_DIN4149_common", typeof(Text_DIN4149_common).Assembly);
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
        
        public static string BuildingTreeEntry_Art_der_Verkehrslasten {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Art_der_Verkehrslasten", resourceCulture);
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
        
        public static string BuildingTreeEntry_nichtstrukturelle_Elemente {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_nichtstrukturelle_Elemente", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Untergrundtyp {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Untergrundtyp", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_viskose_Daempfung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_viskose_Daempfung", resourceCulture);
            }
        }
        
        public static string BuildingTreeValue_freies_Spektrum {
            get {
                return ResourceManager.GetString("BuildingTreeValue_freies_Spektrum", resourceCulture);
            }
        }
        
        public static string CalcErrorMsgHeader_Datenbankabgleich {
            get {
                return ResourceManager.GetString("CalcErrorMsgHeader_Datenbankabgleich", resourceCulture);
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
        
        public static string InfoMsg_alte_bd_Version {
            get {
                return ResourceManager.GetString("InfoMsg_alte_bd_Version", resourceCulture);
            }
        }
        
        public static string InfoMsgHeader_alte_bd_Version {
            get {
                return ResourceManager.GetString("InfoMsgHeader_alte_bd_Version", resourceCulture);
            }
        }
        
        public static string QuestHeader_SE_SFK2 {
            get {
                return ResourceManager.GetString("QuestHeader_SE_SFK2", resourceCulture);
            }
        }
        
        public static string Question_SE_SFK2 {
            get {
                return ResourceManager.GetString("Question_SE_SFK2", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_Vereinfachter_Nachweis {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_Vereinfachter_Nachweis", resourceCulture);
            }
        }
        
        public static string SEDlg_Title_VereinfachterNachweisNachDIN4149 {
            get {
                return ResourceManager.GetString("SEDlg_Title_VereinfachterNachweisNachDIN4149", resourceCulture);
            }
        }
        
        public static string SigniLantatra_Info {
            get {
                return ResourceManager.GetString("SigniLantatra_Info", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_MFP_Intro {
            get {
                return ResourceManager.GetString("SupportingWallCheck_MFP_Intro", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_MFP_Outro {
            get {
                return ResourceManager.GetString("SupportingWallCheck_MFP_Outro", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_MFP_Wand_x_zu_kurz {
            get {
                return ResourceManager.GetString("SupportingWallCheck_MFP_Wand_x_zu_kurz", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_SFP_Intro {
            get {
                return ResourceManager.GetString("SupportingWallCheck_SFP_Intro", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_SFP_Outro {
            get {
                return ResourceManager.GetString("SupportingWallCheck_SFP_Outro", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_SFP_Outro_simple_Evid {
            get {
                return ResourceManager.GetString("SupportingWallCheck_SFP_Outro_simple_Evid", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_SFP_Wand_x_zu_kurz {
            get {
                return ResourceManager.GetString("SupportingWallCheck_SFP_Wand_x_zu_kurz", resourceCulture);
            }
        }
    }
}
