namespace ZALRINIX.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie danach ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Text_DIN4149_CSM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN4149_CSM() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.DIN4149_CSM.Text_DIN4149_CSM", typeof(Text_DIN4149_CSM).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Fallsuchvorgänge der Ressource unter Verwendung dieser stark typisierten Ressourcenklasse.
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
        
        public static string CalcErrorMsg_Abbruch {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Abbruch", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Berechnung_Auflasten {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Berechnung_Auflasten", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Fehler_Nachweis {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Fehler_Nachweis", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Wandtyp_nicht_gefunden {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Wandtyp_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string CalcErrorMsgHeader_Abbruch {
            get {
                return ResourceManager.GetString("CalcErrorMsgHeader_Abbruch", resourceCulture);
            }
        }
        
        public static string CalcInfoMsgHeader_Waende_zu_kurz {
            get {
                return ResourceManager.GetString("CalcInfoMsgHeader_Waende_zu_kurz", resourceCulture);
            }
        }
        
        public static string CalcInfoMsgIntro_Waende_zu_kurz_Plural {
            get {
                return ResourceManager.GetString("CalcInfoMsgIntro_Waende_zu_kurz_Plural", resourceCulture);
            }
        }
        
        public static string CalcInfoMsgIntro_Waende_zu_kurz_Singular {
            get {
                return ResourceManager.GetString("CalcInfoMsgIntro_Waende_zu_kurz_Singular", resourceCulture);
            }
        }
        
        public static string CalcInfoMsgOutro_Waende_zu_kurz_Plural {
            get {
                return ResourceManager.GetString("CalcInfoMsgOutro_Waende_zu_kurz_Plural", resourceCulture);
            }
        }
        
        public static string CalcInfoMsgOutro_Waende_zu_kurz_Singular {
            get {
                return ResourceManager.GetString("CalcInfoMsgOutro_Waende_zu_kurz_Singular", resourceCulture);
            }
        }
        
        public static string CalcInterpolInfo_Keine_Kurven_in_DB {
            get {
                return ResourceManager.GetString("CalcInterpolInfo_Keine_Kurven_in_DB", resourceCulture);
            }
        }
        
        public static string CalcInterpolInfo_Zuletzt_betrachtet {
            get {
                return ResourceManager.GetString("CalcInterpolInfo_Zuletzt_betrachtet", resourceCulture);
            }
        }
        
        public static string CalcInterpolInfoHeader_Keine_Kurven_in_DB {
            get {
                return ResourceManager.GetString("CalcInterpolInfoHeader_Keine_Kurven_in_DB", resourceCulture);
            }
        }
        
        public static string CalcInterpolInfoHeader_Zuletzt_betrachtet {
            get {
                return ResourceManager.GetString("CalcInterpolInfoHeader_Zuletzt_betrachtet", resourceCulture);
            }
        }
        
        public static string CalcOutput_Starte_Berechnung___ {
            get {
                return ResourceManager.GetString("CalcOutput_Starte_Berechnung___", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_freies_Spektrum_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_freies_Spektrum_0", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_DIN4149_CSM {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_CSM", resourceCulture);
            }
        }
    }
}
