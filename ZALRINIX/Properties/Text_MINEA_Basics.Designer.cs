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
    public class Text_MINEA_Basics {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_MINEA_Basics() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.MINEA_Basics.Text_MINEA_Basics", typeof(Text_MINEA_Basics).Assembly);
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
        
        public static string CR_EqData_PropertyLabel_FloorCount {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_FloorCount", resourceCulture);
            }
        }
        
        public static string CR_EqData_PropertyLabel_FloorHeight {
            get {
                return ResourceManager.GetString("CR_EqData_PropertyLabel_FloorHeight", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableRowCaption_Property {
            get {
                return ResourceManager.GetString("CR_EqData_TableRowCaption_Property", resourceCulture);
            }
        }
        
        public static string CR_EqData_TableRowCaption_Value {
            get {
                return ResourceManager.GetString("CR_EqData_TableRowCaption_Value", resourceCulture);
            }
        }
        
        public static string CR_Flooplan_floorPlanCaption {
            get {
                return ResourceManager.GetString("CR_Flooplan_floorPlanCaption", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_floorCaption {
            get {
                return ResourceManager.GetString("CR_Floorinfo_floorCaption", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_TableRowCaption_LoadTransfer {
            get {
                return ResourceManager.GetString("CR_Floorinfo_TableRowCaption_LoadTransfer", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_TableRowCaption_Pointlist {
            get {
                return ResourceManager.GetString("CR_Floorinfo_TableRowCaption_Pointlist", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_Text_Edgepolygon {
            get {
                return ResourceManager.GetString("CR_Floorinfo_Text_Edgepolygon", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_Text_FloorArea {
            get {
                return ResourceManager.GetString("CR_Floorinfo_Text_FloorArea", resourceCulture);
            }
        }
        
        public static string CR_Floorinfo_Text_OpeningPolygon {
            get {
                return ResourceManager.GetString("CR_Floorinfo_Text_OpeningPolygon", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_JoistConnection {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_JoistConnection", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_JoistKind {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_JoistKind", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_JoistType {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_JoistType", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_Material {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_Material", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_RoofType {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_RoofType", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_SlabType {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_SlabType", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_SupportType {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_SupportType", resourceCulture);
            }
        }
        
        public static string CR_TableRowCaption_WallType {
            get {
                return ResourceManager.GetString("CR_TableRowCaption_WallType", resourceCulture);
            }
        }
        
        public static string CR_Text_Licenced_for {
            get {
                return ResourceManager.GetString("CR_Text_Licenced_for", resourceCulture);
            }
        }
        
        public static string CR_Text_LicenceProduct_Disclaimer {
            get {
                return ResourceManager.GetString("CR_Text_LicenceProduct_Disclaimer", resourceCulture);
            }
        }
        
        public static string CR_Text_LicenceProduct_Disclaimer_DIN_EN {
            get {
                return ResourceManager.GetString("CR_Text_LicenceProduct_Disclaimer_DIN_EN", resourceCulture);
            }
        }
        
        public static string CR_Text_Textfeld {
            get {
                return ResourceManager.GetString("CR_Text_Textfeld", resourceCulture);
            }
        }
        
        public static string ExceptionMsg_Interpolation_DB_corrupted {
            get {
                return ResourceManager.GetString("ExceptionMsg_Interpolation_DB_corrupted", resourceCulture);
            }
        }
        
        public static string ExceptionMsg_Interpolation_failed_Surcharge {
            get {
                return ResourceManager.GetString("ExceptionMsg_Interpolation_failed_Surcharge", resourceCulture);
            }
        }
        
        public static string ExceptionMsg_PointsInLoadAreas {
            get {
                return ResourceManager.GetString("ExceptionMsg_PointsInLoadAreas", resourceCulture);
            }
        }
        
        public static string MaterialsDlg_MatGroupHeader_Dachtyp {
            get {
                return ResourceManager.GetString("MaterialsDlg_MatGroupHeader_Dachtyp", resourceCulture);
            }
        }
        
        public static string MaterialsDlg_MatGroupHeader_Deckentyp {
            get {
                return ResourceManager.GetString("MaterialsDlg_MatGroupHeader_Deckentyp", resourceCulture);
            }
        }
        
        public static string MaterialsDlg_MatGroupHeader_Stuetzentyp {
            get {
                return ResourceManager.GetString("MaterialsDlg_MatGroupHeader_Stuetzentyp", resourceCulture);
            }
        }
        
        public static string MaterialsDlg_MatGroupHeader_Unterzugtyp {
            get {
                return ResourceManager.GetString("MaterialsDlg_MatGroupHeader_Unterzugtyp", resourceCulture);
            }
        }
        
        public static string MaterialsDlg_MatGroupHeader_Wandscheibentyp {
            get {
                return ResourceManager.GetString("MaterialsDlg_MatGroupHeader_Wandscheibentyp", resourceCulture);
            }
        }
        
        public static string MaterialsDlgErrHeader_Typ_hinzufuegen {
            get {
                return ResourceManager.GetString("MaterialsDlgErrHeader_Typ_hinzufuegen", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_BalkenbreiteB_0 {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_BalkenbreiteB_0", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_BalkenhoeheD_0 {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_BalkenhoeheD_0", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_ExzentrizitaetE {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_ExzentrizitaetE", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_PlattenhoeheD_p {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_PlattenhoeheD_p", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_StegbreiteB_0 {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_StegbreiteB_0", resourceCulture);
            }
        }
        
        public static string MatJoistEdit_Label_TraegerhoeheD_0 {
            get {
                return ResourceManager.GetString("MatJoistEdit_Label_TraegerhoeheD_0", resourceCulture);
            }
        }
        
        public static string matPatternName_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_bew_MW_Approximation {
            get {
                return ResourceManager.GetString("matPatternName_bew_MW_Approximation", resourceCulture);
            }
        }
        
        public static string matPatternName_biegesteif {
            get {
                return ResourceManager.GetString("matPatternName_biegesteif", resourceCulture);
            }
        }
        
        public static string matPatternName_Biegesteifestuetze_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_Biegesteifestuetze_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_Edu_Mauerwerk {
            get {
                return ResourceManager.GetString("matPatternName_Edu_Mauerwerk", resourceCulture);
            }
        }
        
        public static string matPatternName_Edu_Stahlbeton {
            get {
                return ResourceManager.GetString("matPatternName_Edu_Stahlbeton", resourceCulture);
            }
        }
        
        public static string matPatternName_gelenkig {
            get {
                return ResourceManager.GetString("matPatternName_gelenkig", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_Approximation {
            get {
                return ResourceManager.GetString("matPatternName_MW_Approximation", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_MW_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_beliebig_CSM {
            get {
                return ResourceManager.GetString("matPatternName_MW_beliebig_CSM", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_beliebig_CSM_ext {
            get {
                return ResourceManager.GetString("matPatternName_MW_beliebig_CSM_ext", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_Datenbank {
            get {
                return ResourceManager.GetString("matPatternName_MW_Datenbank", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_1053_1 {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_1053_1", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_1053_100 {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_1053_100", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_Approx {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_Approx", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_v2 {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_v2", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM {
            get {
                return ResourceManager.GetString("matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM", resourceCulture);
            }
        }
        
        public static string matPatternName_MW_vereinfacht {
            get {
                return ResourceManager.GetString("matPatternName_MW_vereinfacht", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahl_Approximation {
            get {
                return ResourceManager.GetString("matPatternName_Stahl_Approximation", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahl_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_Stahl_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahl_EC_3 {
            get {
                return ResourceManager.GetString("matPatternName_Stahl_EC_3", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahlbeton_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_Stahlbeton_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahlbeton_DIN_1045_1 {
            get {
                return ResourceManager.GetString("matPatternName_Stahlbeton_DIN_1045_1", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahlbeton_DIN_EN_1992_1 {
            get {
                return ResourceManager.GetString("matPatternName_Stahlbeton_DIN_EN_1992_1", resourceCulture);
            }
        }
        
        public static string matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid {
            get {
                return ResourceManager.GetString("matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid", resourceCulture);
            }
        }
        
        public static string matPatternName_Support_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_Support_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_Support_Stahlbeton_DIN_EN_1992_1 {
            get {
                return ResourceManager.GetString("matPatternName_Support_Stahlbeton_DIN_EN_1992_1", resourceCulture);
            }
        }
        
        public static string matPatternName_Unterzug_beliebig {
            get {
                return ResourceManager.GetString("matPatternName_Unterzug_beliebig", resourceCulture);
            }
        }
        
        public static string matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1 {
            get {
                return ResourceManager.GetString("matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1", resourceCulture);
            }
        }
        
        public static string matPatternName_Zulassungsprodukt {
            get {
                return ResourceManager.GetString("matPatternName_Zulassungsprodukt", resourceCulture);
            }
        }
        
        public static string matPatternName_Zulassungsprodukt_nonlinear {
            get {
                return ResourceManager.GetString("matPatternName_Zulassungsprodukt_nonlinear", resourceCulture);
            }
        }
        
        public static string MeshGenErrorMsg_Fehler_beim_Vernetzen {
            get {
                return ResourceManager.GetString("MeshGenErrorMsg_Fehler_beim_Vernetzen", resourceCulture);
            }
        }
        
        public static string MeshGenErrorMsg_Fehlgeschlagen {
            get {
                return ResourceManager.GetString("MeshGenErrorMsg_Fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Benoetigte_Zeit_sec {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Benoetigte_Zeit_sec", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Erfolgreich_nodes_elemente {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Erfolgreich_nodes_elemente", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Fertig {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Fertig", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Keine_Fehler {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Keine_Fehler", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_nodes_elemente {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_nodes_elemente", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Vernetze_Decke {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Vernetze_Decke", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Vernetze_Stuetzen {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Vernetze_Stuetzen", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Vernetze_Waende {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Vernetze_Waende", resourceCulture);
            }
        }
        
        public static string MeshGenInfoMsg_Vernetze_Wand {
            get {
                return ResourceManager.GetString("MeshGenInfoMsg_Vernetze_Wand", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Fertig {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Fertig", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Pruefung_beendet {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Pruefung_beendet", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Schnittpunkte_pro_Stockwerk_bestimmen {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Schnittpunkte_pro_Stockwerk_bestimmen", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Schnittpunkte_zwischen_Stockwerken_bestimmen {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Schnittpunkte_zwischen_Stockwerken_bestimmen", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Starte_Einlesen_Gebaeudedaten {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Starte_Einlesen_Gebaeudedaten", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Starte_Pruefung_Stuecklaengen {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Starte_Pruefung_Stuecklaengen", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Uebernahme_Stockwerksdaten_beendet {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Uebernahme_Stockwerksdaten_beendet", resourceCulture);
            }
        }
        
        public static string MeshPrepInfoMsg_Waende_unterteilen {
            get {
                return ResourceManager.GetString("MeshPrepInfoMsg_Waende_unterteilen", resourceCulture);
            }
        }
        
        public static string MeshPrepWarnMsg_Aussenpoly_kleiner_Ziehraster {
            get {
                return ResourceManager.GetString("MeshPrepWarnMsg_Aussenpoly_kleiner_Ziehraster", resourceCulture);
            }
        }
        
        public static string MeshPrepWarnMsg_Oeffnung_kleiner_Ziehraster {
            get {
                return ResourceManager.GetString("MeshPrepWarnMsg_Oeffnung_kleiner_Ziehraster", resourceCulture);
            }
        }
        
        public static string MeshPrepWarnMsg_Wand_kleiner_Ziehraster {
            get {
                return ResourceManager.GetString("MeshPrepWarnMsg_Wand_kleiner_Ziehraster", resourceCulture);
            }
        }
        
        public static string Msg_MaterialRoof_Info {
            get {
                return ResourceManager.GetString("Msg_MaterialRoof_Info", resourceCulture);
            }
        }
        
        public static string MsgHeader_MaterialRoof_Info {
            get {
                return ResourceManager.GetString("MsgHeader_MaterialRoof_Info", resourceCulture);
            }
        }
        
        public static string MTypeEditCtrl_ErrMsg_Name_vergeben {
            get {
                return ResourceManager.GetString("MTypeEditCtrl_ErrMsg_Name_vergeben", resourceCulture);
            }
        }
        
        public static string NormGlobalsInfoHeader_Elementgroesse_Wandauflasten {
            get {
                return ResourceManager.GetString("NormGlobalsInfoHeader_Elementgroesse_Wandauflasten", resourceCulture);
            }
        }
        
        public static string NormGlobalsInfoMsg_Elementgroesse_Wandauflasten {
            get {
                return ResourceManager.GetString("NormGlobalsInfoMsg_Elementgroesse_Wandauflasten", resourceCulture);
            }
        }
        
        public static string NormInfoMsg_Kein_Debug_Modus {
            get {
                return ResourceManager.GetString("NormInfoMsg_Kein_Debug_Modus", resourceCulture);
            }
        }
        
        public static string NormInfoMsg_Nachweiseinstellungen_zuruecksetzen {
            get {
                return ResourceManager.GetString("NormInfoMsg_Nachweiseinstellungen_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string NormMsgHeader_Nachweiseinstellungen_zuruecksetzen {
            get {
                return ResourceManager.GetString("NormMsgHeader_Nachweiseinstellungen_zuruecksetzen", resourceCulture);
            }
        }
        
        public static string OptimizeComponentEdgePoly {
            get {
                return ResourceManager.GetString("OptimizeComponentEdgePoly", resourceCulture);
            }
        }
        
        public static string OptimizeComponentNone {
            get {
                return ResourceManager.GetString("OptimizeComponentNone", resourceCulture);
            }
        }
        
        public static string OptimizeComponentOpening {
            get {
                return ResourceManager.GetString("OptimizeComponentOpening", resourceCulture);
            }
        }
        
        public static string OptimizeComponentSupport {
            get {
                return ResourceManager.GetString("OptimizeComponentSupport", resourceCulture);
            }
        }
        
        public static string OptimizeComponentWall {
            get {
                return ResourceManager.GetString("OptimizeComponentWall", resourceCulture);
            }
        }
        
        public static string OptimizeTypeAddComponent {
            get {
                return ResourceManager.GetString("OptimizeTypeAddComponent", resourceCulture);
            }
        }
        
        public static string OptimizeTypeAddPoint {
            get {
                return ResourceManager.GetString("OptimizeTypeAddPoint", resourceCulture);
            }
        }
        
        public static string OptimizeTypeChangeComponent {
            get {
                return ResourceManager.GetString("OptimizeTypeChangeComponent", resourceCulture);
            }
        }
        
        public static string OptimizeTypeDeleteComponent {
            get {
                return ResourceManager.GetString("OptimizeTypeDeleteComponent", resourceCulture);
            }
        }
        
        public static string OptimizeTypeDeletePoint {
            get {
                return ResourceManager.GetString("OptimizeTypeDeletePoint", resourceCulture);
            }
        }
        
        public static string OptimizeTypeMovePoint {
            get {
                return ResourceManager.GetString("OptimizeTypeMovePoint", resourceCulture);
            }
        }
        
        public static string OptimizeTypeNone {
            get {
                return ResourceManager.GetString("OptimizeTypeNone", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Floor {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Floor", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Stuetzeabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Stuetzeabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Stuetze_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Stuetze_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzug_Unterzug_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzug_Unterzug_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Oeffnungspolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygon_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygon_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Randpolygonabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Stuetzeabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Stuetzeabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Unterzug_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Unterzug_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Unterzugabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Unterzugabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wand_Wand_Winkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wand_Wand_Winkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_kleiner_Wandabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_kleiner_Wandabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Unterzugwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Unterzugwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFE_Wandwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFE_Wandwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFESuffix_kleiner_Wandabstand {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFESuffix_kleiner_Wandabstand", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_InfoFESuffix_Wandwinkel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_InfoFESuffix_Wandwinkel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_JoistMat_MissingProp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_JoistMat_MissingProp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_JoistMat_ZeroValues {
            get {
                return ResourceManager.GetString("PlausibilityMsg_JoistMat_ZeroValues", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_kein_Stein_Moertel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_kein_Stein_Moertel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_nicht_geregelt {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_nicht_geregelt", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatDIN1053_Zulassung_erforderlich {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatDIN1053_Zulassung_erforderlich", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_kein_Stein_Moertel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_kein_Stein_Moertel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_nicht_geregelt {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_nicht_geregelt", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MatSupDIN1053_Zulassung_erforderlich {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MatSupDIN1053_Zulassung_erforderlich", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Art_der_Verkehrslasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Art_der_Verkehrslasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Edgepoly_Area_Zero {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Edgepoly_Area_Zero", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Edgepoly_less_than_3_edges {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Edgepoly_less_than_3_edges", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Edgepoly_not_simple {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Edgepoly_not_simple", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Erdbebenzone_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Erdbebenzone_null", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Floor_Height {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Floor_Height", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Joist_collides_with_Support {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Joist_collides_with_Support", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Joist_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Joist_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Joist_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Joist_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Joist_zero_length {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Joist_zero_length", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Joists_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Joists_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_kein_Untergrundtyp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_kein_Untergrundtyp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_keine_Scheibenwirkung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_keine_Scheibenwirkung", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Material_beliebig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Material_beliebig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_No_Joistmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_No_Joistmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_No_Slabmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_No_Slabmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_No_Supportmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_No_Supportmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_No_Wallmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_No_Wallmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_No_Walls {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_No_Walls", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_nth_Opening_Area_Zero {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_nth_Opening_Area_Zero", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_nth_Opening_less_than_3_edges {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_nth_Opening_less_than_3_edges", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_nth_Opening_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_nth_Opening_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_nth_Opening_not_simple {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_nth_Opening_not_simple", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Openings_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Openings_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Shorter_than_width {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Shorter_than_width", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Support_in_DownFloor_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Support_in_DownFloor_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Support_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Support_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Support_not_in_DownFloor_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Support_not_in_DownFloor_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Support_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Support_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Verhaltensbeiwert_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Verhaltensbeiwert_null", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Verteilung_Dachlasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Verteilung_Dachlasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_collides_with_Support {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_collides_with_Support", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_in_DownFloor_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_in_DownFloor_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_Joist_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_Joist_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_not_in_DownFloor_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_not_in_DownFloor_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wall_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wall_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wallpart_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wallpart_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Walls_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Walls_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Wandtyp_Zuordnungsfehler {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Wandtyp_Zuordnungsfehler", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_MFP_Zuordnungsfehler_Stuetzenmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_MFP_Zuordnungsfehler_Stuetzenmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Querkontraktionszahl {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Querkontraktionszahl", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Deckendicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Deckendicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Roof_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Roof_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_RoofMat_MissingProp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_RoofMat_MissingProp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_approx_kein_Stein_oder_Moertel {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_approx_kein_Stein_oder_Moertel", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_approx_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_approx_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_approx_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_approx_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_approx_Wanddicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_approx_Wanddicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Art_der_Verkehrslasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Art_der_Verkehrslasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_beliebig_ohne_SFK {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_beliebig_ohne_SFK", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_d1_zu_klein {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_d1_zu_klein", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_d2_greater_d1 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_d2_greater_d1", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Edgepoly_Area_Zero {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Edgepoly_Area_Zero", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Edgepoly_less_than_3_edges {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Edgepoly_less_than_3_edges", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Edgepoly_not_simple {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Edgepoly_not_simple", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Erdbebenzone_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Erdbebenzone_null", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Floor_Height {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Floor_Height", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Joist_collides_with_Support {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Joist_collides_with_Support", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Joist_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Joist_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Joist_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Joist_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Joist_zero_length {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Joist_zero_length", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Joists_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Joists_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_kein_Untergrundtyp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_kein_Untergrundtyp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_keine_Scheibenwirkung {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_keine_Scheibenwirkung", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Joistmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Joistmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Roofmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Roofmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Slabmaterial_intermediate {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Slabmaterial_intermediate", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Supportmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Supportmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Wallmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Wallmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_No_Walls {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_No_Walls", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_nth_Opening_Area_Zero {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_nth_Opening_Area_Zero", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_nth_Opening_less_than_3_edges {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_nth_Opening_less_than_3_edges", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_nth_Opening_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_nth_Opening_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_nth_Opening_not_simple {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_nth_Opening_not_simple", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Openings_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Openings_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_red_faktor_zu_klein {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_red_faktor_zu_klein", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Shorter_than_width {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Shorter_than_width", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Support_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Support_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Support_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Support_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Unterzug_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Unterzug_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Unterzugtyp_Zuordnungsfehler {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Unterzugtyp_Zuordnungsfehler", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Verhaltensbeiwert_null {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Verhaltensbeiwert_null", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Verteilung_Dachlasten {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Verteilung_Dachlasten", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wall_collides_with_Support {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wall_collides_with_Support", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wall_in_Opening {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wall_in_Opening", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wall_Joist_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wall_Joist_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wall_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wall_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wallpart_not_in_Edgepoly {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wallpart_not_in_Edgepoly", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Walls_overlap {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Walls_overlap", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Wandtyp_Zuordnungsfehler {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Wandtyp_Zuordnungsfehler", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SFP_Zuordnungsfehler_Stuetzenmaterial {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SFP_Zuordnungsfehler_Stuetzenmaterial", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Deckendicke_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Deckendicke_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Slab_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Slab_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SlabMat_MissingProp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SlabMat_MissingProp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SlabMat_ZeroValues {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SlabMat_ZeroValues", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Mateigenschaften_unvollstaendig {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Mateigenschaften_unvollstaendig", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Rohdichte_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Rohdichte_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Stuetzenflaeche_0 {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Stuetzenflaeche_0", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Zulassungsprodukt_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Zulassungsprodukt_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Sup_Zulassungsproduktgruppe_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Sup_Zulassungsproduktgruppe_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SupportMat_MissingProp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SupportMat_MissingProp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_SupportMat_ZeroValues {
            get {
                return ResourceManager.GetString("PlausibilityMsg_SupportMat_ZeroValues", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_WallMat_MissingProp {
            get {
                return ResourceManager.GetString("PlausibilityMsg_WallMat_MissingProp", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_WallMat_ZeroValues {
            get {
                return ResourceManager.GetString("PlausibilityMsg_WallMat_ZeroValues", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Zulassungsprodukt_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Zulassungsprodukt_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string PlausibilityMsg_Zulassungsproduktgruppe_nicht_gefunden {
            get {
                return ResourceManager.GetString("PlausibilityMsg_Zulassungsproduktgruppe_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string rcp_d1 {
            get {
                return ResourceManager.GetString("rcp_d1", resourceCulture);
            }
        }
        
        public static string rcp_d2 {
            get {
                return ResourceManager.GetString("rcp_d2", resourceCulture);
            }
        }
        
        public static string rcp_Fu {
            get {
                return ResourceManager.GetString("rcp_Fu", resourceCulture);
            }
        }
        
        public static string rcp_Rf_Kraft {
            get {
                return ResourceManager.GetString("rcp_Rf_Kraft", resourceCulture);
            }
        }
        
        public static string rcp_Rf_Verf {
            get {
                return ResourceManager.GetString("rcp_Rf_Verf", resourceCulture);
            }
        }
        
        public static string rcp_SFK {
            get {
                return ResourceManager.GetString("rcp_SFK", resourceCulture);
            }
        }
        
        public static string rcp_Stossfugen_vermoertelt {
            get {
                return ResourceManager.GetString("rcp_Stossfugen_vermoertelt", resourceCulture);
            }
        }
        
        public static string ReportBookmarkSuffix__Bericht {
            get {
                return ResourceManager.GetString("ReportBookmarkSuffix__Bericht", resourceCulture);
            }
        }
        
        public static string ReportContentControlInfoHeader_Element_nicht_loeschbar {
            get {
                return ResourceManager.GetString("ReportContentControlInfoHeader_Element_nicht_loeschbar", resourceCulture);
            }
        }
        
        public static string ReportContentControlInfoMsg_Element_nicht_loeschbar {
            get {
                return ResourceManager.GetString("ReportContentControlInfoMsg_Element_nicht_loeschbar", resourceCulture);
            }
        }
        
        public static string ReportPreviewFormHeader_FormatString {
            get {
                return ResourceManager.GetString("ReportPreviewFormHeader_FormatString", resourceCulture);
            }
        }
        
        public static string ReportPreviewQuestHeader_Vorschau_schliessen {
            get {
                return ResourceManager.GetString("ReportPreviewQuestHeader_Vorschau_schliessen", resourceCulture);
            }
        }
        
        public static string ReportPreviewQuestion_Bericht_speichern {
            get {
                return ResourceManager.GetString("ReportPreviewQuestion_Bericht_speichern", resourceCulture);
            }
        }
        
        public static string ResultReportFormErrHeader_Keine_Lizenz_fuer_Bericht {
            get {
                return ResourceManager.GetString("ResultReportFormErrHeader_Keine_Lizenz_fuer_Bericht", resourceCulture);
            }
        }
        
        public static string ResultReportFormErrMsg_Keine_Lizenz_fuer_Bericht {
            get {
                return ResourceManager.GetString("ResultReportFormErrMsg_Keine_Lizenz_fuer_Bericht", resourceCulture);
            }
        }
        
        public static string ResultReportFormErrMsg_Zu_wenig_Speicher_fuer_Bilder {
            get {
                return ResourceManager.GetString("ResultReportFormErrMsg_Zu_wenig_Speicher_fuer_Bilder", resourceCulture);
            }
        }
        
        public static string ResultReportFormInfoMsg_No_Report_Control {
            get {
                return ResourceManager.GetString("ResultReportFormInfoMsg_No_Report_Control", resourceCulture);
            }
        }
        
        public static string ResultReportFormInfoMsg_No_Result_Control {
            get {
                return ResourceManager.GetString("ResultReportFormInfoMsg_No_Result_Control", resourceCulture);
            }
        }
        
        public static string SEDlg_ConditionReportText_Infix_nicht_ {
            get {
                return ResourceManager.GetString("SEDlg_ConditionReportText_Infix_nicht_", resourceCulture);
            }
        }
        
        public static string SEDlg_Info_Zurueck_zu_MainForm {
            get {
                return ResourceManager.GetString("SEDlg_Info_Zurueck_zu_MainForm", resourceCulture);
            }
        }
        
        public static string SEDlg_Rechnerischer_nicht_noetig {
            get {
                return ResourceManager.GetString("SEDlg_Rechnerischer_nicht_noetig", resourceCulture);
            }
        }
        
        public static string SEDlg_Vereinfachter_Nachweis_erbracht {
            get {
                return ResourceManager.GetString("SEDlg_Vereinfachter_Nachweis_erbracht", resourceCulture);
            }
        }
        
        public static string SEDlg_Vereinfachter_Nachweis_nicht_erbracht {
            get {
                return ResourceManager.GetString("SEDlg_Vereinfachter_Nachweis_nicht_erbracht", resourceCulture);
            }
        }
        
        public static string simpleFloorNumberDlgQuestion_SFP_Modus_aktivieren {
            get {
                return ResourceManager.GetString("simpleFloorNumberDlgQuestion_SFP_Modus_aktivieren", resourceCulture);
            }
        }
        
        public static string XNA_ComboEntry_Alle_Etagen {
            get {
                return ResourceManager.GetString("XNA_ComboEntry_Alle_Etagen", resourceCulture);
            }
        }
        
        public static string XNAWaitMsg_Netz_generieren {
            get {
                return ResourceManager.GetString("XNAWaitMsg_Netz_generieren", resourceCulture);
            }
        }
        
        public static string XNAWaitMsg_Prueft_Etagen {
            get {
                return ResourceManager.GetString("XNAWaitMsg_Prueft_Etagen", resourceCulture);
            }
        }
    }
}
