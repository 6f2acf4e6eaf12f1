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
    public class Text_DIN_EN_1998_NA_DE_2020_konstruktiv {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN_EN_1998_NA_DE_2020_konstruktiv() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.DIN_EN_1998_NA_DE_2020_konstruktiv.Text_DIN_EN_1998_NA_DE_2" +
                            "020_konstruktiv", typeof(Text_DIN_EN_1998_NA_DE_2020_konstruktiv).Assembly);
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
        
        public static string Adressdaten {
            get {
                return ResourceManager.GetString("Adressdaten", resourceCulture);
            }
        }
        
        public static string Breitengrad {
            get {
                return ResourceManager.GetString("Breitengrad", resourceCulture);
            }
        }
        
        public static string DINEN1998_konstruktiv_Description {
            get {
                return ResourceManager.GetString("DINEN1998_konstruktiv_Description", resourceCulture);
            }
        }
        
        public static string Kartenausschnitt {
            get {
                return ResourceManager.GetString("Kartenausschnitt", resourceCulture);
            }
        }
        
        public static string Laengengrad {
            get {
                return ResourceManager.GetString("Laengengrad", resourceCulture);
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
        
        public static string NoNegativeValue {
            get {
                return ResourceManager.GetString("NoNegativeValue", resourceCulture);
            }
        }
        
        public static string Ort {
            get {
                return ResourceManager.GetString("Ort", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_nicht_moeglich {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_nicht_moeglich", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_SimpleMat_Dicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_SimpleMat_Dicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_SimpleMat_EModul_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_SimpleMat_EModul_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_SimpleMat_keine_SFK {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_SimpleMat_keine_SFK", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_SimpleMat_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_SimpleMat_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string Question_SE_SFK2_no_calc {
            get {
                return ResourceManager.GetString("Question_SE_SFK2_no_calc", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_Vereinfachter_Nachweis {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_Vereinfachter_Nachweis", resourceCulture);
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
        
        public static string SapNote {
            get {
                return ResourceManager.GetString("SapNote", resourceCulture);
            }
        }
        
        public static string Spektrum {
            get {
                return ResourceManager.GetString("Spektrum", resourceCulture);
            }
        }
        
        public static string Straße {
            get {
                return ResourceManager.GetString("Straße", resourceCulture);
            }
        }
        
        public static string Untergrundverhaeltnisse {
            get {
                return ResourceManager.GetString("Untergrundverhaeltnisse", resourceCulture);
            }
        }
        
        public static string Wiederkehrperiode {
            get {
                return ResourceManager.GetString("Wiederkehrperiode", resourceCulture);
            }
        }
    }
}
