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
    public class Text_DIN_EN_3D {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_DIN_EN_3D() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.Text_DIN_EN_3D", typeof(Text_DIN_EN_3D).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressource-Suchvorgänge, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static string BuildingLoadMsg_PunkteAufRaster_in_Systemoptimierung {
            get {
                return ResourceManager.GetString("BuildingLoadMsg_PunkteAufRaster_in_Systemoptimierung", resourceCulture);
            }
        }
        
        public static string BuildingLoadMsgHeader_PunkteAufRaster_in_Systemoptimierung {
            get {
                return ResourceManager.GetString("BuildingLoadMsgHeader_PunkteAufRaster_in_Systemoptimierung", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_AnzahlDerEigenfrequenzen {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_AnzahlDerEigenfrequenzen", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_AnzahlDerKontrollfrequenzen {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_AnzahlDerKontrollfrequenzen", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Elementlaenge {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Elementlaenge", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_ExzentrizitaetenAusVertikallasten {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_ExzentrizitaetenAusVertikallasten", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Torsionsfaktoren_X {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Torsionsfaktoren_X", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Torsionsfaktoren_Y {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Torsionsfaktoren_Y", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_Ueberlagerungsregel {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_Ueberlagerungsregel", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_WandZuDeckeKopplung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_WandZuDeckeKopplung", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_WandZuWandKopplung {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_WandZuWandKopplung", resourceCulture);
            }
        }
        
        public static string BuildingTreeEntry_ZufaelligeTorsionseffekte {
            get {
                return ResourceManager.GetString("BuildingTreeEntry_ZufaelligeTorsionseffekte", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Pfad_enthaelt_dot {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Pfad_enthaelt_dot", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Pfad_existiert_nicht {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Pfad_existiert_nicht", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Pfad_nicht_gesetzt {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Pfad_nicht_gesetzt", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Schreibrechte_Pfad_X {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Schreibrechte_Pfad_X", resourceCulture);
            }
        }
        
        public static string CalcErrorMsg_Tmp_Ordner_anlegen {
            get {
                return ResourceManager.GetString("CalcErrorMsg_Tmp_Ordner_anlegen", resourceCulture);
            }
        }
        
        public static string CalcErrorMsgHeader_Fehler {
            get {
                return ResourceManager.GetString("CalcErrorMsgHeader_Fehler", resourceCulture);
            }
        }
        
        public static string CalcForm_Header_automaticMode {
            get {
                return ResourceManager.GetString("CalcForm_Header_automaticMode", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Abbruch_Benutzer {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Abbruch_Benutzer", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Einlesen_dynamisch {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Einlesen_dynamisch", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Einlesen_erfolgreich {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Einlesen_erfolgreich", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Einlesen_fehlgeschlagen {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Einlesen_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Einlesen_Start {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Einlesen_Start", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Einlesen_statisch {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Einlesen_statisch", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Nachweis_beendet {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Nachweis_beendet", resourceCulture);
            }
        }
        
        public static string CalcForm_Msg_Nachweis_Start {
            get {
                return ResourceManager.GetString("CalcForm_Msg_Nachweis_Start", resourceCulture);
            }
        }
        
        public static string CalcForm_read_Error {
            get {
                return ResourceManager.GetString("CalcForm_read_Error", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_dynamische_FE_Laeuft {
            get {
                return ResourceManager.GetString("CalcForm_Status_dynamische_FE_Laeuft", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_FE_Fehler {
            get {
                return ResourceManager.GetString("CalcForm_Status_FE_Fehler", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_FE_OK {
            get {
                return ResourceManager.GetString("CalcForm_Status_FE_OK", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_lineare_FE_Laeuft {
            get {
                return ResourceManager.GetString("CalcForm_Status_lineare_FE_Laeuft", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Pruefung_Fehler {
            get {
                return ResourceManager.GetString("CalcForm_Status_Pruefung_Fehler", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Pruefung_Laeuft {
            get {
                return ResourceManager.GetString("CalcForm_Status_Pruefung_Laeuft", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Pruefung_OK {
            get {
                return ResourceManager.GetString("CalcForm_Status_Pruefung_OK", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Pruefung_Problem {
            get {
                return ResourceManager.GetString("CalcForm_Status_Pruefung_Problem", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Vernetzung_Fehler {
            get {
                return ResourceManager.GetString("CalcForm_Status_Vernetzung_Fehler", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Vernetzung_Laeuft {
            get {
                return ResourceManager.GetString("CalcForm_Status_Vernetzung_Laeuft", resourceCulture);
            }
        }
        
        public static string CalcForm_Status_Vernetzung_OK {
            get {
                return ResourceManager.GetString("CalcForm_Status_Vernetzung_OK", resourceCulture);
            }
        }
        
        public static string calcLogForm_Caption {
            get {
                return ResourceManager.GetString("calcLogForm_Caption", resourceCulture);
            }
        }
        
        public static string CamPosForm_ListItem_nte_Eigenform {
            get {
                return ResourceManager.GetString("CamPosForm_ListItem_nte_Eigenform", resourceCulture);
            }
        }
        
        public static string ComboEntry_DimSlabType_GZT {
            get {
                return ResourceManager.GetString("ComboEntry_DimSlabType_GZT", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MaxX {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MaxX", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MaxXY {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MaxXY", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MaxY {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MaxY", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MinX {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MinX", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MinXY {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MinXY", resourceCulture);
            }
        }
        
        public static string ComboEntry_EqForceGradientComb_MinY {
            get {
                return ResourceManager.GetString("ComboEntry_EqForceGradientComb_MinY", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_Lastfaelle_X_Stockwerk_m {
            get {
                return ResourceManager.GetString("CR_Bookmark_Lastfaelle_X_Stockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_Lastfaelle_X_Stockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_Bookmark_Lastfaelle_X_Stockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_ModaleErgebnisse_X_Stockwerk_m {
            get {
                return ResourceManager.GetString("CR_Bookmark_ModaleErgebnisse_X_Stockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_ModaleErgebnisse_X_Stockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_Bookmark_ModaleErgebnisse_X_Stockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_StatKomb_X_Stockwerk_m {
            get {
                return ResourceManager.GetString("CR_Bookmark_StatKomb_X_Stockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_Bookmark_StatKomb_X_Stockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_Bookmark_StatKomb_X_Stockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string CR_Caption_Ergebnisse_Stockwerk_n {
            get {
                return ResourceManager.GetString("CR_Caption_Ergebnisse_Stockwerk_n", resourceCulture);
            }
        }
        
        public static string CR_Caption_Ergebnisse_Stockwerk_n_Wand_m {
            get {
                return ResourceManager.GetString("CR_Caption_Ergebnisse_Stockwerk_n_Wand_m", resourceCulture);
            }
        }
        
        public static string CR_Caption_LastdatenWind {
            get {
                return ResourceManager.GetString("CR_Caption_LastdatenWind", resourceCulture);
            }
        }
        
        public static string CR_Caption_LastdatenWind_negativ {
            get {
                return ResourceManager.GetString("CR_Caption_LastdatenWind_negativ", resourceCulture);
            }
        }
        
        public static string CR_Caption_LastdatenWind_positiv {
            get {
                return ResourceManager.GetString("CR_Caption_LastdatenWind_positiv", resourceCulture);
            }
        }
        
        public static string CR_Caption_MaxEinwirkungenLF_Erdbeben {
            get {
                return ResourceManager.GetString("CR_Caption_MaxEinwirkungenLF_Erdbeben", resourceCulture);
            }
        }
        
        public static string CR_Caption_MaxEinwirkungenLF_StaendigVorueber {
            get {
                return ResourceManager.GetString("CR_Caption_MaxEinwirkungenLF_StaendigVorueber", resourceCulture);
            }
        }
        
        public static string CR_Caption_MinEinwirkungenLF_Erdbeben {
            get {
                return ResourceManager.GetString("CR_Caption_MinEinwirkungenLF_Erdbeben", resourceCulture);
            }
        }
        
        public static string CR_Caption_MinEinwirkungenLF_StaendigVorueber {
            get {
                return ResourceManager.GetString("CR_Caption_MinEinwirkungenLF_StaendigVorueber", resourceCulture);
            }
        }
        
        public static string CR_Caption_NachweisAmWandfuss {
            get {
                return ResourceManager.GetString("CR_Caption_NachweisAmWandfuss", resourceCulture);
            }
        }
        
        public static string CR_Caption_NachweisInDerWandmitte {
            get {
                return ResourceManager.GetString("CR_Caption_NachweisInDerWandmitte", resourceCulture);
            }
        }
        
        public static string CR_Caption_NachweisNormalkraftWandfuss {
            get {
                return ResourceManager.GetString("CR_Caption_NachweisNormalkraftWandfuss", resourceCulture);
            }
        }
        
        public static string CR_Caption_NachweisNormalkraftWandmitte {
            get {
                return ResourceManager.GetString("CR_Caption_NachweisNormalkraftWandmitte", resourceCulture);
            }
        }
        
        public static string CR_Caption_NachweisQuerkraftWandfuss {
            get {
                return ResourceManager.GetString("CR_Caption_NachweisQuerkraftWandfuss", resourceCulture);
            }
        }
        
        public static string CR_Caption_Nachweisuebersicht {
            get {
                return ResourceManager.GetString("CR_Caption_Nachweisuebersicht", resourceCulture);
            }
        }
        
        public static string CR_Caption_StockwerksmassenMittelpunkte {
            get {
                return ResourceManager.GetString("CR_Caption_StockwerksmassenMittelpunkte", resourceCulture);
            }
        }
        
        public static string CR_Caption_VerlaufWand_n_Stockwerk_m {
            get {
                return ResourceManager.GetString("CR_Caption_VerlaufWand_n_Stockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_Caption_Versagende_Waende_Stockwerk_n {
            get {
                return ResourceManager.GetString("CR_Caption_Versagende_Waende_Stockwerk_n", resourceCulture);
            }
        }
        
        public static string CR_Caption_Wand_n_Stockwerk_m {
            get {
                return ResourceManager.GetString("CR_Caption_Wand_n_Stockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabPages_Label_Deckenbemessung {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabPages_Label_Deckenbemessung", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabPages_Label_Maximum {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabPages_Label_Maximum", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabPages_Label_MaximumLFErdbeben {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabPages_Label_MaximumLFErdbeben", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabPages_Label_MaximumLFStVor {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabPages_Label_MaximumLFStVor", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_Bookmark_Deckenbemessung_X0_X1_Stockwerk_n {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_Bookmark_Deckenbemessung_X0_X1_Stockwerk_n", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_Bookmark_Stockwerk_n_X1_X2 {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_Bookmark_Stockwerk_n_X1_X2", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_Label_Deckenbemessung_X0_X1_Stockwerk_n {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_Label_Deckenbemessung_X0_X1_Stockwerk_n", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_maxRes_Maximum {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_maxRes_Maximum", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_maxRes_MaximumLfErdbeben {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_maxRes_MaximumLfErdbeben", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_maxRes_MaximumLfStVor {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_maxRes_MaximumLfStVor", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_resDesc_GZT {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_resDesc_GZT", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_resDesc_Riss {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_resDesc_Riss", resourceCulture);
            }
        }
        
        public static string CR_DimensioningSlabResultPage_resDesc_Robust {
            get {
                return ResourceManager.GetString("CR_DimensioningSlabResultPage_resDesc_Robust", resourceCulture);
            }
        }
        
        public static string CR_EqFailResultPage_Bookmark_VersagendeWaendeLastfallErdbeben {
            get {
                return ResourceManager.GetString("CR_EqFailResultPage_Bookmark_VersagendeWaendeLastfallErdbeben", resourceCulture);
            }
        }
        
        public static string CR_EqFailResultPage_Label_VersagendeWaendeLastfallErdbeben {
            get {
                return ResourceManager.GetString("CR_EqFailResultPage_Label_VersagendeWaendeLastfallErdbeben", resourceCulture);
            }
        }
        
        public static string CR_EqResultImagesPage_Bookmark_ErdbebennachweiseGraphisch {
            get {
                return ResourceManager.GetString("CR_EqResultImagesPage_Bookmark_ErdbebennachweiseGraphisch", resourceCulture);
            }
        }
        
        public static string CR_EqResultImagesPage_Label_ErdbebennachweiseGraphisch {
            get {
                return ResourceManager.GetString("CR_EqResultImagesPage_Label_ErdbebennachweiseGraphisch", resourceCulture);
            }
        }
        
        public static string CR_EqResultPage_Bookmark_ErdbebennachweiseNumerisch {
            get {
                return ResourceManager.GetString("CR_EqResultPage_Bookmark_ErdbebennachweiseNumerisch", resourceCulture);
            }
        }
        
        public static string CR_EqResultPage_Label_ErdbebennachweiseNumerisch {
            get {
                return ResourceManager.GetString("CR_EqResultPage_Label_ErdbebennachweiseNumerisch", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Bookmark_ErgebnisseLastfall_X {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Bookmark_ErgebnisseLastfall_X", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Bookmark_KraftverlaeufeDynamisch {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Bookmark_KraftverlaeufeDynamisch", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Bookmark_KraftverlaeufeLinear {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Bookmark_KraftverlaeufeLinear", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Bookmark_ModaleErgebnisse_X {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Bookmark_ModaleErgebnisse_X", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Label_ErgebnisseLastfall_X {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Label_ErgebnisseLastfall_X", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Label_KraftverlaeufeDynamisch {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Label_KraftverlaeufeDynamisch", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Label_KraftverlaeufeLinear {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Label_KraftverlaeufeLinear", resourceCulture);
            }
        }
        
        public static string CR_GradientChartPages_Label_ModaleErgebnisse_X {
            get {
                return ResourceManager.GetString("CR_GradientChartPages_Label_ModaleErgebnisse_X", resourceCulture);
            }
        }
        
        public static string CR_ImageResultPages_Bookmark_NachweiseGraphisch {
            get {
                return ResourceManager.GetString("CR_ImageResultPages_Bookmark_NachweiseGraphisch", resourceCulture);
            }
        }
        
        public static string CR_ImageResultPages_Label_NachweiseGraphisch {
            get {
                return ResourceManager.GetString("CR_ImageResultPages_Label_NachweiseGraphisch", resourceCulture);
            }
        }
        
        public static string CR_Keine_Versagende_Kombination {
            get {
                return ResourceManager.GetString("CR_Keine_Versagende_Kombination", resourceCulture);
            }
        }
        
        public static string CR_LoadPages_Bookmark_Lasten {
            get {
                return ResourceManager.GetString("CR_LoadPages_Bookmark_Lasten", resourceCulture);
            }
        }
        
        public static string CR_LoadPages_Bookmark_Lastfallkombinationen {
            get {
                return ResourceManager.GetString("CR_LoadPages_Bookmark_Lastfallkombinationen", resourceCulture);
            }
        }
        
        public static string CR_LoadPages_Label_Lasten {
            get {
                return ResourceManager.GetString("CR_LoadPages_Label_Lasten", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPage_Bookmark_MinMaxEinwirkungen {
            get {
                return ResourceManager.GetString("CR_MinMaxPage_Bookmark_MinMaxEinwirkungen", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPage_Bookmark_MinMaxEinwirkungenStockwerk_m {
            get {
                return ResourceManager.GetString("CR_MinMaxPage_Bookmark_MinMaxEinwirkungenStockwerk_m", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPage_Bookmark_MinMaxEinwirkungenStockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_MinMaxPage_Bookmark_MinMaxEinwirkungenStockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string CR_MinMaxPage_Label_MinMaxEinwirkungen {
            get {
                return ResourceManager.GetString("CR_MinMaxPage_Label_MinMaxEinwirkungen", resourceCulture);
            }
        }
        
        public static string CR_ResultPages_Bookmark_Nachweise {
            get {
                return ResourceManager.GetString("CR_ResultPages_Bookmark_Nachweise", resourceCulture);
            }
        }
        
        public static string CR_ResultPages_Label_Nachweise {
            get {
                return ResourceManager.GetString("CR_ResultPages_Label_Nachweise", resourceCulture);
            }
        }
        
        public static string CR_SRSSPage_Bookmark_KombinationErdbebenrichtungen {
            get {
                return ResourceManager.GetString("CR_SRSSPage_Bookmark_KombinationErdbebenrichtungen", resourceCulture);
            }
        }
        
        public static string CR_SRSSPage_Bookmark_SRSS {
            get {
                return ResourceManager.GetString("CR_SRSSPage_Bookmark_SRSS", resourceCulture);
            }
        }
        
        public static string CR_SRSSPage_Label_KombinationErdbebenrichtungen {
            get {
                return ResourceManager.GetString("CR_SRSSPage_Label_KombinationErdbebenrichtungen", resourceCulture);
            }
        }
        
        public static string CR_SRSSPage_Label_SRSS {
            get {
                return ResourceManager.GetString("CR_SRSSPage_Label_SRSS", resourceCulture);
            }
        }
        
        public static string CR_StressResultantsPages_Bookmark_Schnittgroessen {
            get {
                return ResourceManager.GetString("CR_StressResultantsPages_Bookmark_Schnittgroessen", resourceCulture);
            }
        }
        
        public static string CR_StressResultantsPages_Label_Schnittgroessen {
            get {
                return ResourceManager.GetString("CR_StressResultantsPages_Label_Schnittgroessen", resourceCulture);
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
        
        public static string CR_TableRowCaption_Eigenform {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Eigenform", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Frequenz {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Frequenz", resourceCulture);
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
        
        public static string CR_TableRowCaption_Versagende_Kombination {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Versagende_Kombination", resourceCulture);
            }
        }
        
        public static string CR_VersagendeKombis_Stahlbetonbemessung_erforderlich {
            get {
                return ResourceManager.GetString("CR_VersagendeKombis_Stahlbetonbemessung_erforderlich", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_ErgebnisseLastfall_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_ErgebnisseLastfall_n", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_ModaleErgebnisse {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_ModaleErgebnisse", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_ModaleErgebnisse_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_ModaleErgebnisse_n", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_StatischeLastfaelle {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_StatischeLastfaelle", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_StatKomb {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_StatKomb", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Bookmark_StatKomb_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Bookmark_StatKomb_n", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_ErgebnisseLastfall_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_ErgebnisseLastfall_n", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_ModaleErgebnisse {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_ModaleErgebnisse", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_ModaleErgebnisse_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_ModaleErgebnisse_n", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_StatischeLastfaelle {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_StatischeLastfaelle", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_StatKomb {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_StatKomb", resourceCulture);
            }
        }
        
        public static string CR_WallForcePages_Label_StatKomb_n {
            get {
                return ResourceManager.GetString("CR_WallForcePages_Label_StatKomb_n", resourceCulture);
            }
        }
        
        public static string CR_WindFailResultPage_Bookmark_VersagendeWaendeLastfallStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("CR_WindFailResultPage_Bookmark_VersagendeWaendeLastfallStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindFailResultPage_Label_VersagendeWaendeLastfallStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("CR_WindFailResultPage_Label_VersagendeWaendeLastfallStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindResultPage_Bookmark_NachweisStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("CR_WindResultPage_Bookmark_NachweisStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindResultPage_Bookmark_NachweisStaendigVoruebergehendStockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_WindResultPage_Bookmark_NachweisStaendigVoruebergehendStockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string CR_WindResultPage_Label_NachweisStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("CR_WindResultPage_Label_NachweisStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string CR_WindResultPage_Label_NachweisStaendigVoruebergehendStockwerk_m_Wand_n {
            get {
                return ResourceManager.GetString("CR_WindResultPage_Label_NachweisStaendigVoruebergehendStockwerk_m_Wand_n", resourceCulture);
            }
        }
        
        public static string ExportErrException_Eigenschaftstypen_schreiben {
            get {
                return ResourceManager.GetString("ExportErrException_Eigenschaftstypen_schreiben", resourceCulture);
            }
        }
        
        public static string ExportMsg_DateiprefixNichtsGesetzt {
            get {
                return ResourceManager.GetString("ExportMsg_DateiprefixNichtsGesetzt", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKonnteNichtKopiertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKonnteNichtKopiertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKopiert {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKopiert", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisdatenbankDerStatischenRechnungKonnteNichtKopiertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisdatenbankDerStatischenRechnungKonnteNichtKopiertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisdatenbankDerStatischenRechnungKopiert {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisdatenbankDerStatischenRechnungKopiert", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisseGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisseGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_ErgebnisseKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_ErgebnisseKonntenNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_Fertig {
            get {
                return ResourceManager.GetString("ExportMsg_Fertig", resourceCulture);
            }
        }
        
        public static string ExportMsg_GebaeudedatenGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_GebaeudedatenGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_GebaeudedatenKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_GebaeudedatenKonntenNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_GebaeudegeometrieGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_GebaeudegeometrieGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_GebaeudegeometrieKonnteNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_GebaeudegeometrieKonnteNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_MaterialdatenGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_MaterialdatenGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_MaterialdatenKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_MaterialdatenKonntenNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_NachweisergebnisseGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_NachweisergebnisseGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_NachweisergebnisseKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_NachweisergebnisseKonntenNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_NetzdatenGespeichert {
            get {
                return ResourceManager.GetString("ExportMsg_NetzdatenGespeichert", resourceCulture);
            }
        }
        
        public static string ExportMsg_NetzdatenKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("ExportMsg_NetzdatenKonntenNichtGespeichertWerden", resourceCulture);
            }
        }
        
        public static string ExportMsg_UngueltigesExportverzeichnis {
            get {
                return ResourceManager.GetString("ExportMsg_UngueltigesExportverzeichnis", resourceCulture);
            }
        }
        
        public static string ExportQuestHeader_DateiUeberschreiben {
            get {
                return ResourceManager.GetString("ExportQuestHeader_DateiUeberschreiben", resourceCulture);
            }
        }
        
        public static string ExportQuestion_DateiUeberschreiben {
            get {
                return ResourceManager.GetString("ExportQuestion_DateiUeberschreiben", resourceCulture);
            }
        }
        
        public static string FormatStr_n_Eigenform {
            get {
                return ResourceManager.GetString("FormatStr_n_Eigenform", resourceCulture);
            }
        }
        
        public static string FormatStr_n_EigenformX {
            get {
                return ResourceManager.GetString("FormatStr_n_EigenformX", resourceCulture);
            }
        }
        
        public static string FormatStr_n_EigenformY {
            get {
                return ResourceManager.GetString("FormatStr_n_EigenformY", resourceCulture);
            }
        }
        
        public static string FormatString_Kombination_x {
            get {
                return ResourceManager.GetString("FormatString_Kombination_x", resourceCulture);
            }
        }
        
        public static string FormatString_VersagendeKombinationen_x {
            get {
                return ResourceManager.GetString("FormatString_VersagendeKombinationen_x", resourceCulture);
            }
        }
        
        public static string InfoText_CalcParams {
            get {
                return ResourceManager.GetString("InfoText_CalcParams", resourceCulture);
            }
        }
        
        public static string InfoText_NetParams {
            get {
                return ResourceManager.GetString("InfoText_NetParams", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxBothDesc_MaximumLfErdbLfStVor {
            get {
                return ResourceManager.GetString("MeshEvid_maxBothDesc_MaximumLfErdbLfStVor", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxDesc_Maximum {
            get {
                return ResourceManager.GetString("MeshEvid_maxDesc_Maximum", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxEqDesc_MaximumLastfallErdbeben {
            get {
                return ResourceManager.GetString("MeshEvid_maxEqDesc_MaximumLastfallErdbeben", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxEqDesc_MaxLfErdbebenX {
            get {
                return ResourceManager.GetString("MeshEvid_maxEqDesc_MaxLfErdbebenX", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxEqDesc_MaxLfErdbebenXY {
            get {
                return ResourceManager.GetString("MeshEvid_maxEqDesc_MaxLfErdbebenXY", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxEqDesc_MaxLfErdbebenY {
            get {
                return ResourceManager.GetString("MeshEvid_maxEqDesc_MaxLfErdbebenY", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxWind_Desc_MaxLfStVor {
            get {
                return ResourceManager.GetString("MeshEvid_maxWind_Desc_MaxLfStVor", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxWindDesc_MaximumLastfallStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("MeshEvid_maxWindDesc_MaximumLastfallStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxX_Desc_MaxX {
            get {
                return ResourceManager.GetString("MeshEvid_maxX_Desc_MaxX", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxXY_Desc_MaxXY {
            get {
                return ResourceManager.GetString("MeshEvid_maxXY_Desc_MaxXY", resourceCulture);
            }
        }
        
        public static string MeshEvid_maxY_Desc_MaxY {
            get {
                return ResourceManager.GetString("MeshEvid_maxY_Desc_MaxY", resourceCulture);
            }
        }
        
        public static string MeshEvid_minX_Desc_MinX {
            get {
                return ResourceManager.GetString("MeshEvid_minX_Desc_MinX", resourceCulture);
            }
        }
        
        public static string MeshEvid_minXY_Desc_MinXY {
            get {
                return ResourceManager.GetString("MeshEvid_minXY_Desc_MinXY", resourceCulture);
            }
        }
        
        public static string MeshEvid_minY_Desc_MinY {
            get {
                return ResourceManager.GetString("MeshEvid_minY_Desc_MinY", resourceCulture);
            }
        }
        
        public static string MeshEvid_Msg_BemessungLastfallErdbeben {
            get {
                return ResourceManager.GetString("MeshEvid_Msg_BemessungLastfallErdbeben", resourceCulture);
            }
        }
        
        public static string MeshEvid_Msg_BemessungLastfallStaendigVoruebergehend {
            get {
                return ResourceManager.GetString("MeshEvid_Msg_BemessungLastfallStaendigVoruebergehend", resourceCulture);
            }
        }
        
        public static string MeshEvid_Msg_Bemessungsnachweis_X {
            get {
                return ResourceManager.GetString("MeshEvid_Msg_Bemessungsnachweis_X", resourceCulture);
            }
        }
        
        public static string MeshEvid_Msg_CalcDimensioning_Fertig {
            get {
                return ResourceManager.GetString("MeshEvid_Msg_CalcDimensioning_Fertig", resourceCulture);
            }
        }
        
        public static string MeshEvid_Msg_CalcDimensioningWind_Fertig {
            get {
                return ResourceManager.GetString("MeshEvid_Msg_CalcDimensioningWind_Fertig", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_LeWindXVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_LeWindXVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_LeWindYVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_LeWindYVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusLeWindXVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusLeWindXVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusLeWindYVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusLeWindYVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusWindXLeVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusWindXLeVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusWindXVerk1LeVerk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusWindXVerk1LeVerk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusWindYLeVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusWindYLeVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_minusWindYVerk1LeVerk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_minusWindYVerk1LeVerk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_WindXLeVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_WindXLeVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_WindXVerk1LeVerk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_WindXVerk1LeVerk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_WindYLeVerk1Verk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_WindYLeVerk1Verk2", resourceCulture);
            }
        }
        
        public static string MeshEvid_rareCombDesc_WindYVerk1LeVerk2 {
            get {
                return ResourceManager.GetString("MeshEvid_rareCombDesc_WindYVerk1LeVerk2", resourceCulture);
            }
        }
        
        public static string OptBevelWallEndpoints_Description {
            get {
                return ResourceManager.GetString("OptBevelWallEndpoints_Description", resourceCulture);
            }
        }
        
        public static string OptBevelWallEndpoints_Name {
            get {
                return ResourceManager.GetString("OptBevelWallEndpoints_Name", resourceCulture);
            }
        }
        
        public static string OptBevelWalls_Description {
            get {
                return ResourceManager.GetString("OptBevelWalls_Description", resourceCulture);
            }
        }
        
        public static string OptBevelWalls_Name {
            get {
                return ResourceManager.GetString("OptBevelWalls_Name", resourceCulture);
            }
        }
        
        public static string OptMergeWalls_Description {
            get {
                return ResourceManager.GetString("OptMergeWalls_Description", resourceCulture);
            }
        }
        
        public static string OptMergeWalls_Name {
            get {
                return ResourceManager.GetString("OptMergeWalls_Name", resourceCulture);
            }
        }
        
        public static string OptMovePoints_Description {
            get {
                return ResourceManager.GetString("OptMovePoints_Description", resourceCulture);
            }
        }
        
        public static string OptMovePoints_Name {
            get {
                return ResourceManager.GetString("OptMovePoints_Name", resourceCulture);
            }
        }
        
        public static string OptWallEndpoints_Description {
            get {
                return ResourceManager.GetString("OptWallEndpoints_Description", resourceCulture);
            }
        }
        
        public static string OptWallEndpoints_Name {
            get {
                return ResourceManager.GetString("OptWallEndpoints_Name", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_AnzEigenformen_1 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_AnzEigenformen_1", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_AnzKontrollfreqs_8 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_AnzKontrollfreqs_8", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Betondeckung_Grenzen_d1 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Betondeckung_Grenzen_d1", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Betondeckung_Grenzen_d1s {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Betondeckung_Grenzen_d1s", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Betondeckung_Grenzen_d2 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Betondeckung_Grenzen_d2", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Betondeckung_Grenzen_d2s {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Betondeckung_Grenzen_d2s", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Exception_Bemessungswerte {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Exception_Bemessungswerte", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Height_less_100 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Height_less_100", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_KeineWaendeInXY_Richtung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_KeineWaendeInXY_Richtung", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Prefix_KeineWaendeInXY_Richtung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Prefix_KeineWaendeInXY_Richtung", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Suffix_WallsShorter50cm {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Suffix_WallsShorter50cm", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SummeFrequenzen_300 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SummeFrequenzen_300", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_WallInFloor_shorter50cm {
            get {
                return ResourceManager.GetString("PlausibilityMsg_WallInFloor_shorter50cm", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Winkel_Bewehrung_0_360 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Winkel_Bewehrung_0_360", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_DIN4149_DIN1053_100_3D_Erdbeben {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_DIN1053_100_3D_Erdbeben", resourceCulture);
            }
        }
        
        public static string ReportEvidenceDescription_DIN4149_DIN1053_100_3D_Wind {
            get {
                return ResourceManager.GetString("ReportEvidenceDescription_DIN4149_DIN1053_100_3D_Wind", resourceCulture);
            }
        }
        
        public static string ResultControl_Wall_isConcrete {
            get {
                return ResourceManager.GetString("ResultControl_Wall_isConcrete", resourceCulture);
            }
        }
        
        public static string ResultControl_Wall_isLicensedMaterial {
            get {
                return ResourceManager.GetString("ResultControl_Wall_isLicensedMaterial", resourceCulture);
            }
        }
        
        public static string ResultText_NachweisTragfähigkeitErbracht {
            get {
                return ResourceManager.GetString("ResultText_NachweisTragfähigkeitErbracht", resourceCulture);
            }
        }
        
        public static string ResultText_NachweisTragfähigkeitNichtErbracht {
            get {
                return ResourceManager.GetString("ResultText_NachweisTragfähigkeitNichtErbracht", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlab_longDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlab_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlab_shortDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlab_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMax_longDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMax_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMax_shortDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMax_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMaxEq_longDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMaxEq_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMaxEq_shortDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMaxEq_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMaxWind_longDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMaxWind_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_DimensioningSlabMaxWind_shortDescr {
            get {
                return ResourceManager.GetString("rgs_DimensioningSlabMaxWind_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EffLength_longDescr {
            get {
                return ResourceManager.GetString("rgs_EffLength_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EffLength_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EffLength_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Eigenform_longDescr {
            get {
                return ResourceManager.GetString("rgs_Eigenform_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Eigenform_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Eigenform_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EigenformImage_longDescr {
            get {
                return ResourceManager.GetString("rgs_EigenformImage_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EigenformImage_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EigenformImage_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqComb_longDescr {
            get {
                return ResourceManager.GetString("rgs_EqComb_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqComb_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EqComb_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqFailResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_EqFailResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqFailResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EqFailResults_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqImageResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_EqImageResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqImageResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EqImageResults_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_EqResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EqResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EqResults_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Evidence_longDescr {
            get {
                return ResourceManager.GetString("rgs_Evidence_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Evidence_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Evidence_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_EvidenceGraphic_longDescr {
            get {
                return ResourceManager.GetString("rgs_EvidenceGraphic_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_EvidenceGraphic_shortDescr {
            get {
                return ResourceManager.GetString("rgs_EvidenceGraphic_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorMass_longDescr {
            get {
                return ResourceManager.GetString("rgs_FloorMass_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_FloorMass_shortDescr {
            get {
                return ResourceManager.GetString("rgs_FloorMass_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Freq_longDescr {
            get {
                return ResourceManager.GetString("rgs_Freq_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Freq_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Freq_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_GZT_longDescr {
            get {
                return ResourceManager.GetString("rgs_GZT_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_GZT_shortDescr {
            get {
                return ResourceManager.GetString("rgs_GZT_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LinearLoadCase_longDescr {
            get {
                return ResourceManager.GetString("rgs_LinearLoadCase_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LinearLoadCase_shortDescr {
            get {
                return ResourceManager.GetString("rgs_LinearLoadCase_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_EigenfX {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_EigenfX", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_EigenfY {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_EigenfY", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_Eigengewicht {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_Eigengewicht", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_Verkehrslasten1 {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_Verkehrslasten1", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_Verkehrslasten1_Stockwerk {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_Verkehrslasten1_Stockwerk", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_Verkehrslasten2 {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_Verkehrslasten2", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_WindX {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_WindX", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_WindX_neg {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_WindX_neg", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_WindY {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_WindY", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_WindY_neg {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_WindY_neg", resourceCulture);
            }
        }
        
        public static string rgs_LoadCaseNamePart_ZusStLasten {
            get {
                return ResourceManager.GetString("rgs_LoadCaseNamePart_ZusStLasten", resourceCulture);
            }
        }
        
        public static string rgs_LoadCases_longDescr {
            get {
                return ResourceManager.GetString("rgs_LoadCases_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_LoadCases_shortDescr {
            get {
                return ResourceManager.GetString("rgs_LoadCases_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Loads_longDescr {
            get {
                return ResourceManager.GetString("rgs_Loads_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Loads_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Loads_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_EigenformX {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_EigenformX", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_EigenformY {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_EigenformY", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_Eigengewicht {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_Eigengewicht", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_Verkehrslasten1 {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_Verkehrslasten1", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_Verkehrslasten1_Stockwerk {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_Verkehrslasten1_Stockwerk", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_Verkehrslasten2 {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_Verkehrslasten2", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_WindInXRichtung {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_WindInXRichtung", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_WindInXRichtung_neg {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_WindInXRichtung_neg", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_WindInYRichtung {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_WindInYRichtung", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_WindInYRichtung_neg {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_WindInYRichtung_neg", resourceCulture);
            }
        }
        
        public static string rgs_LongLoadCaseNamePart_ZusaetzlicheStaendigeLasten {
            get {
                return ResourceManager.GetString("rgs_LongLoadCaseNamePart_ZusaetzlicheStaendigeLasten", resourceCulture);
            }
        }
        
        public static string rgs_MinMax_longDescr {
            get {
                return ResourceManager.GetString("rgs_MinMax_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_MinMax_shortDescr {
            get {
                return ResourceManager.GetString("rgs_MinMax_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_ModalResult_longDescr {
            get {
                return ResourceManager.GetString("rgs_ModalResult_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_ModalResult_shortDescr {
            get {
                return ResourceManager.GetString("rgs_ModalResult_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Riss_longDescr {
            get {
                return ResourceManager.GetString("rgs_Riss_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Riss_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Riss_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_Robust_longDescr {
            get {
                return ResourceManager.GetString("rgs_Robust_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_Robust_shortDescr {
            get {
                return ResourceManager.GetString("rgs_Robust_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_RootLoads_longDescr {
            get {
                return ResourceManager.GetString("rgs_RootLoads_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_RootLoads_shortDescr {
            get {
                return ResourceManager.GetString("rgs_RootLoads_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_SRSS_longDescr {
            get {
                return ResourceManager.GetString("rgs_SRSS_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_SRSS_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SRSS_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_SRSSComb_longDescr {
            get {
                return ResourceManager.GetString("rgs_SRSSComb_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_SRSSComb_shortDescr {
            get {
                return ResourceManager.GetString("rgs_SRSSComb_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_StressResultants_longDescr {
            get {
                return ResourceManager.GetString("rgs_StressResultants_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_StressResultants_shortDescr {
            get {
                return ResourceManager.GetString("rgs_StressResultants_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_VerformImage_longDescr {
            get {
                return ResourceManager.GetString("rgs_VerformImage_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_VerformImage_shortDescr {
            get {
                return ResourceManager.GetString("rgs_VerformImage_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindFailResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_WindFailResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindFailResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_WindFailResults_shortDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindResults_longDescr {
            get {
                return ResourceManager.GetString("rgs_WindResults_longDescr", resourceCulture);
            }
        }
        
        public static string rgs_WindResults_shortDescr {
            get {
                return ResourceManager.GetString("rgs_WindResults_shortDescr", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_MFP_Outro_Wall_as_Support {
            get {
                return ResourceManager.GetString("SupportingWallCheck_MFP_Outro_Wall_as_Support", resourceCulture);
            }
        }
        
        public static string SupportingWallCheck_SFP_Outro_Wall_as_Support {
            get {
                return ResourceManager.GetString("SupportingWallCheck_SFP_Outro_Wall_as_Support", resourceCulture);
            }
        }
    }
}
