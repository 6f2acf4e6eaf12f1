namespace ZALRINIX.Properties
{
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
    public class Text_DIN4149_comp
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN4149_comp()
        {
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.DIN4149_computational.Text_DIN4149_comp", typeof(Text_DIN4149_comp).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string CalcMsg_Starte_Berechnung
        {
            get
            {
                return ResourceManager.GetString("CalcMsg_Starte_Berechnung", resourceCulture);
            }
        }
        
        public static string calcOutputForm_Caption
        {
            get
            {
                return ResourceManager.GetString("calcOutputForm_Caption", resourceCulture);
            }
        }
        
        public static string CR_EQEvidPage_Bookmark_Nachweis_Erdbeben
        {
            get
            {
                return ResourceManager.GetString("CR_EQEvidPage_Bookmark_Nachweis_Erdbeben", resourceCulture);
            }
        }
        
        public static string CR_EQEvidPage_Label_Nachweis_Erdbeben
        {
            get
            {
                return ResourceManager.GetString("CR_EQEvidPage_Label_Nachweis_Erdbeben", resourceCulture);
            }
        }
        
        public static string CR_EqResultants_Bookmark_Erdbebenlastfall
        {
            get
            {
                return ResourceManager.GetString("CR_EqResultants_Bookmark_Erdbebenlastfall", resourceCulture);
            }
        }
        
        public static string CR_EqResultants_Label_Erdbebenlastfall
        {
            get
            {
                return ResourceManager.GetString("CR_EqResultants_Label_Erdbebenlastfall", resourceCulture);
            }
        }
        
        public static string CR_EvidencePages_Bookmark_Nachweise
        {
            get
            {
                return ResourceManager.GetString("CR_EvidencePages_Bookmark_Nachweise", resourceCulture);
            }
        }
        
        public static string CR_EvidencePages_Label_Nachweise
        {
            get
            {
                return ResourceManager.GetString("CR_EvidencePages_Label_Nachweise", resourceCulture);
            }
        }
        
        public static string CR_FloorForces_Bookmark_Stockwerkskraefte
        {
            get
            {
                return ResourceManager.GetString("CR_FloorForces_Bookmark_Stockwerkskraefte", resourceCulture);
            }
        }
        
        public static string CR_FloorForcesWind_Bookmark_Lastdaten_Wind
        {
            get
            {
                return ResourceManager.GetString("CR_FloorForcesWind_Bookmark_Lastdaten_Wind", resourceCulture);
            }
        }
        
        public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung
        {
            get
            {
                return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung", resourceCulture);
            }
        }
        
        public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung
        {
            get
            {
                return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung", resourceCulture);
            }
        }
        
        public static string CR_FloorMasses_Bookmark_Stockwerksmassen
        {
            get
            {
                return ResourceManager.GetString("CR_FloorMasses_Bookmark_Stockwerksmassen", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Dach
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Dach", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Stuetze
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Stuetze", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Dach
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Dach", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowCaption_Wandscheibe
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Wandscheibe", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss", resourceCulture);
            }
        }
        
        public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss
        {
            get
            {
                return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss", resourceCulture);
            }
        }
        
        public static string CR_LoadAreas_Bookmark_Lasteinzugsflaechen
        {
            get
            {
                return ResourceManager.GetString("CR_LoadAreas_Bookmark_Lasteinzugsflaechen", resourceCulture);
            }
        }
        
        public static string CR_LoadCases_InfoTxt_keine_Kombinationen
        {
            get
            {
                return ResourceManager.GetString("CR_LoadCases_InfoTxt_keine_Kombinationen", resourceCulture);
            }
        }
        
        public static string CR_LoadCases_TableRowsCaption_seltene_Kombinationen
        {
            get
            {
                return ResourceManager.GetString("CR_LoadCases_TableRowsCaption_seltene_Kombinationen", resourceCulture);
            }
        }
        
        public static string CR_LoadCassesPage_Bookmark_Lastfallkombinationen
        {
            get
            {
                return ResourceManager.GetString("CR_LoadCassesPage_Bookmark_Lastfallkombinationen", resourceCulture);
            }
        }
        
        public static string CR_LoadPages_Bookmark_Lasten
        {
            get
            {
                return ResourceManager.GetString("CR_LoadPages_Bookmark_Lasten", resourceCulture);
            }
        }
        
        public static string CR_LoadsPages_Label_Lasten
        {
            get
            {
                return ResourceManager.GetString("CR_LoadsPages_Label_Lasten", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_Bookmark_Ausmitten
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_Bookmark_Ausmitten", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_max
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_max", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_min
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_min", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_zufaellige
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zufaellige", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Massenschwerpunkt
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Massenschwerpunkt", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Richtung
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Richtung", resourceCulture);
            }
        }
        
        public static string CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt
        {
            get
            {
                return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPages_Bookmark_MinMax_Einwirkungen
        {
            get
            {
                return ResourceManager.GetString("CR_MinMaxPages_Bookmark_MinMax_Einwirkungen", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPages_Label_MinMax_Einwirkungen
        {
            get
            {
                return ResourceManager.GetString("CR_MinMaxPages_Label_MinMax_Einwirkungen", resourceCulture);
            }
        }
        
        public static string CR_ModalAnalysis_Bookmark_Modalanalyse
        {
            get
            {
                return ResourceManager.GetString("CR_ModalAnalysis_Bookmark_Modalanalyse", resourceCulture);
            }
        }
        
        public static string CR_ModalAnalysis_InfoTxt_Torsionsfaktor
        {
            get
            {
                return ResourceManager.GetString("CR_ModalAnalysis_InfoTxt_Torsionsfaktor", resourceCulture);
            }
        }
        
        public static string CR_SlabLoads_Bookmark_Lastdaten
        {
            get
            {
                return ResourceManager.GetString("CR_SlabLoads_Bookmark_Lastdaten", resourceCulture);
            }
        }
        
        public static string CR_StaticResultants_Bookmark_Vertikale_Lastfaelle
        {
            get
            {
                return ResourceManager.GetString("CR_StaticResultants_Bookmark_Vertikale_Lastfaelle", resourceCulture);
            }
        }
        
        public static string CR_StaticResultants_Label_Vertikale_Lastfaelle
        {
            get
            {
                return ResourceManager.GetString("CR_StaticResultants_Label_Vertikale_Lastfaelle", resourceCulture);
            }
        }
        
        public static string CR_StressResultantsPages_Bookmark_Schnittgroessen
        {
            get
            {
                return ResourceManager.GetString("CR_StressResultantsPages_Bookmark_Schnittgroessen", resourceCulture);
            }
        }
        
        public static string CR_StressResultantsPages_Label_Schnittgroessen
        {
            get
            {
                return ResourceManager.GetString("CR_StressResultantsPages_Label_Schnittgroessen", resourceCulture);
            }
        }
        
        public static string CR_WallStiffness_Bookmark_Wandkennwerte
        {
            get
            {
                return ResourceManager.GetString("CR_WallStiffness_Bookmark_Wandkennwerte", resourceCulture);
            }
        }
        
        public static string CR_WindEvidPage_Bookmark_StaendigVoruebergehend
        {
            get
            {
                return ResourceManager.GetString("CR_WindEvidPage_Bookmark_StaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindEvidPage_Label_StaendigVoruebergehend
        {
            get
            {
                return ResourceManager.GetString("CR_WindEvidPage_Label_StaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindResultants_Bookmark_Windlastfall
        {
            get
            {
                return ResourceManager.GetString("CR_WindResultants_Bookmark_Windlastfall", resourceCulture);
            }
        }
        
        public static string CR_WindResultants_Label_Windlastfall
        {
            get
            {
                return ResourceManager.GetString("CR_WindResultants_Label_Windlastfall", resourceCulture);
            }
        }
        
        public static string EvidenceErrMsg_Berechnung_Auflasten
        {
            get
            {
                return ResourceManager.GetString("EvidenceErrMsg_Berechnung_Auflasten", resourceCulture);
            }
        }
        
        public static string EvidenceExceptionMsg_Wandtyp_nicht_gefunden
        {
            get
            {
                return ResourceManager.GetString("EvidenceExceptionMsg_Wandtyp_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string EvidenceResultCtrl_ResultTextEQ_erfolgreich
        {
            get
            {
                return ResourceManager.GetString("EvidenceResultCtrl_ResultTextEQ_erfolgreich", resourceCulture);
            }
        }
        
        public static string EvidenceResultCtrl_ResultTextEQ_fehlgeschlagen
        {
            get
            {
                return ResourceManager.GetString("EvidenceResultCtrl_ResultTextEQ_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string EvidenceResultCtrl_ResultTextWind_erfolgreich
        {
            get
            {
                return ResourceManager.GetString("EvidenceResultCtrl_ResultTextWind_erfolgreich", resourceCulture);
            }
        }
        
        public static string EvidenceResultCtrl_ResultTextWind_fehlgeschlagen
        {
            get
            {
                return ResourceManager.GetString("EvidenceResultCtrl_ResultTextWind_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Nur_Einstockwerksmodus
        {
            get
            {
                return ResourceManager.GetString("PlausibilityMsg_Nur_Einstockwerksmodus", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_DIN4149_DIN1053_100_2D_Erdbeben
        {
            get
            {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_DIN1053_100_2D_Erdbeben", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_DIN4149_DIN1053_100_2D_Wind
        {
            get
            {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_DIN1053_100_2D_Wind", resourceCulture);
            }
        }
        
        public static string rgs_dead_transient_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_dead_transient_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_dead_transient_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_dead_transient_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorForces_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorForces_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorForces_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorForces_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorForcesWind_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorForcesWind_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorForcesWind_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorForcesWind_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorMasses_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorMasses_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_FloorMasses_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_FloorMasses_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_ForceDistr_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_ForceDistr_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_ForceDistr_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_ForceDistr_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_MassPoint_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_MassPoint_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_MassPoint_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_MassPoint_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_ModalAnalysis_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_ModalAnalysis_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DIN1053_100_ModalAnalysis_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_DIN1053_100_ModalAnalysis_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EffLength_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EffLength_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EffLength_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EffLength_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EQ_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EQ_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EQ_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EQ_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqResultants_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EqResultants_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqResultants_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_EqResultants_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Evidence_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_Evidence_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Evidence_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_Evidence_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadAreas_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadAreas_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadAreas_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadAreas_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadCases_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadCases_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadCases_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadCases_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadDistrEQ_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadDistrEQ_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadDistrEQ_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadDistrEQ_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadsRoot_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadsRoot_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadsRoot_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_LoadsRoot_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_MinMax_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_MinMax_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_MinMax_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_MinMax_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_SlabLoads_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_SlabLoads_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_SlabLoads_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_SlabLoads_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_StaticResultants_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_StaticResultants_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_StaticResultants_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_StaticResultants_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_StressResultants_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_StressResultants_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_StressResultants_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_StressResultants_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_wallStiffness_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_wallStiffness_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_wallStiffness_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_wallStiffness_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindResultants_longDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_WindResultants_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindResultants_shortDescr
        {
            get
            {
                return ResourceManager.GetString("rgs_WindResultants_shortDescr", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Schnee
        {
            get
            {
                return ResourceManager.GetString("WindCombDescrPart_Schnee", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Verkehrslast_Dach
        {
            get
            {
                return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_Dach", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Verkehrslast_Zwischendecke
        {
            get
            {
                return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_Zwischendecke", resourceCulture);
            }
        }
        
        public static string WindCombDescrPart_Wind
        {
            get
            {
                return ResourceManager.GetString("WindCombDescrPart_Wind", resourceCulture);
            }
        }
    }
}
