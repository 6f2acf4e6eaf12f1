namespace ZALRINIX.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ReportContent {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportContent() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.ReportContent", typeof(ReportContent).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Abk_erforderlich {
            get {
                return ResourceManager.GetString("Abk_erforderlich", resourceCulture);
            }
        }
        
        public static string ActivatedMass_LC_EQ_LiveLoad_Note {
            get {
                return ResourceManager.GetString("ActivatedMass_LC_EQ_LiveLoad_Note", resourceCulture);
            }
        }
        
        public static string ActivatedMass_X_Percent {
            get {
                return ResourceManager.GetString("ActivatedMass_X_Percent", resourceCulture);
            }
        }
        
        public static string ActivatedMass_Y_Percent {
            get {
                return ResourceManager.GetString("ActivatedMass_Y_Percent", resourceCulture);
            }
        }
        
        public static string Adressdaten {
            get {
                return ResourceManager.GetString("Adressdaten", resourceCulture);
            }
        }
        
        public static string AuflastenStuetzen {
            get {
                return ResourceManager.GetString("AuflastenStuetzen", resourceCulture);
            }
        }
        
        public static string BeamResultsDynamic {
            get {
                return ResourceManager.GetString("BeamResultsDynamic", resourceCulture);
            }
        }
        
        public static string BeamResultsLinear {
            get {
                return ResourceManager.GetString("BeamResultsLinear", resourceCulture);
            }
        }
        
        public static string BedJoint {
            get {
                return ResourceManager.GetString("BedJoint", resourceCulture);
            }
        }
        
        public static string BedJoint_LCC {
            get {
                return ResourceManager.GetString("BedJoint_LCC", resourceCulture);
            }
        }
        
        public static string BedJointLCC {
            get {
                return ResourceManager.GetString("BedJointLCC", resourceCulture);
            }
        }
        
        public static string BendingMomentCalculationDIN_EN_1996_1_1_NA_NCI_Annex_K {
            get {
                return ResourceManager.GetString("BendingMomentCalculationDIN_EN_1996_1_1_NA_NCI_Annex_K", resourceCulture);
            }
        }
        
        public static string Berechnungsoptionen {
            get {
                return ResourceManager.GetString("Berechnungsoptionen", resourceCulture);
            }
        }
        
        public static string Breitengrad {
            get {
                return ResourceManager.GetString("Breitengrad", resourceCulture);
            }
        }
        
        public static string Building {
            get {
                return ResourceManager.GetString("Building", resourceCulture);
            }
        }
        
        public static string BuildingCap_normalizedTo {
            get {
                return ResourceManager.GetString("BuildingCap_normalizedTo", resourceCulture);
            }
        }
        
        public static string BuildingDisplacement {
            get {
                return ResourceManager.GetString("BuildingDisplacement", resourceCulture);
            }
        }
        
        public static string BuildingEigenfrequencies {
            get {
                return ResourceManager.GetString("BuildingEigenfrequencies", resourceCulture);
            }
        }
        
        public static string BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8 {
            get {
                return ResourceManager.GetString("BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8", resourceCulture);
            }
        }
        
        public static string BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8_Multiply_1_25 {
            get {
                return ResourceManager.GetString("BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8_Multiply_1_25", resourceCulture);
            }
        }
        
        public static string CancelValues {
            get {
                return ResourceManager.GetString("CancelValues", resourceCulture);
            }
        }
        
        public static string CapCurve_EMS {
            get {
                return ResourceManager.GetString("CapCurve_EMS", resourceCulture);
            }
        }
        
        public static string CapCurveHarmonicOscillator {
            get {
                return ResourceManager.GetString("CapCurveHarmonicOscillator", resourceCulture);
            }
        }
        
        public static string Combined_load {
            get {
                return ResourceManager.GetString("Combined_load", resourceCulture);
            }
        }
        
        public static string Condition_d_factor_1_25 {
            get {
                return ResourceManager.GetString("Condition_d_factor_1_25", resourceCulture);
            }
        }
        
        public static string Condition_d_no_factor_1_25 {
            get {
                return ResourceManager.GetString("Condition_d_no_factor_1_25", resourceCulture);
            }
        }
        
        public static string ConversionFactorMeanValues {
            get {
                return ResourceManager.GetString("ConversionFactorMeanValues", resourceCulture);
            }
        }
        
        public static string Coord_MassPoint {
            get {
                return ResourceManager.GetString("Coord_MassPoint", resourceCulture);
            }
        }
        
        public static string Coord_MassPoint_Excentricities {
            get {
                return ResourceManager.GetString("Coord_MassPoint_Excentricities", resourceCulture);
            }
        }
        
        public static string CorrectionFactorInelasticSpect {
            get {
                return ResourceManager.GetString("CorrectionFactorInelasticSpect", resourceCulture);
            }
        }
        
        public static string CSM_EquivalentMass_NA_Note {
            get {
                return ResourceManager.GetString("CSM_EquivalentMass_NA_Note", resourceCulture);
            }
        }
        
        public static string CSM_EquivalentMass_Note {
            get {
                return ResourceManager.GetString("CSM_EquivalentMass_Note", resourceCulture);
            }
        }
        
        public static string Dachgeschoss {
            get {
                return ResourceManager.GetString("Dachgeschoss", resourceCulture);
            }
        }
        
        public static string Degree {
            get {
                return ResourceManager.GetString("Degree", resourceCulture);
            }
        }
        
        public static string DIN4149_100_Erdbeben_erfolgreich {
            get {
                return ResourceManager.GetString("DIN4149_100_Erdbeben_erfolgreich", resourceCulture);
            }
        }
        
        public static string DIN4149_100_Erdbeben_fehlgeschlagen {
            get {
                return ResourceManager.GetString("DIN4149_100_Erdbeben_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string DIN4149_100_Wind_erfolgreich {
            get {
                return ResourceManager.GetString("DIN4149_100_Wind_erfolgreich", resourceCulture);
            }
        }
        
        public static string DIN4149_100_Wind_fehlgeschlagen {
            get {
                return ResourceManager.GetString("DIN4149_100_Wind_fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string DistanceAdjacentWalls {
            get {
                return ResourceManager.GetString("DistanceAdjacentWalls", resourceCulture);
            }
        }
        
        public static string Durchstanzen_beta_Note {
            get {
                return ResourceManager.GetString("Durchstanzen_beta_Note", resourceCulture);
            }
        }
        
        public static string EdgeStrain_Base {
            get {
                return ResourceManager.GetString("EdgeStrain_Base", resourceCulture);
            }
        }
        
        public static string EdgeStrain_Middle {
            get {
                return ResourceManager.GetString("EdgeStrain_Middle", resourceCulture);
            }
        }
        
        public static string EdgeStrainBottomLCC {
            get {
                return ResourceManager.GetString("EdgeStrainBottomLCC", resourceCulture);
            }
        }
        
        public static string EffectiveSlabWidth {
            get {
                return ResourceManager.GetString("EffectiveSlabWidth", resourceCulture);
            }
        }
        
        public static string EffectsTheorySecondOrderWindCondition {
            get {
                return ResourceManager.GetString("EffectsTheorySecondOrderWindCondition", resourceCulture);
            }
        }
        
        public static string EffectsTheorySecondOrderWindConditionFullFilled {
            get {
                return ResourceManager.GetString("EffectsTheorySecondOrderWindConditionFullFilled", resourceCulture);
            }
        }
        
        public static string EffectsTheorySecondOrderWindConditionNotFullFilled {
            get {
                return ResourceManager.GetString("EffectsTheorySecondOrderWindConditionNotFullFilled", resourceCulture);
            }
        }
        
        public static string EffModalMass {
            get {
                return ResourceManager.GetString("EffModalMass", resourceCulture);
            }
        }
        
        public static string EffModMass_caption {
            get {
                return ResourceManager.GetString("EffModMass_caption", resourceCulture);
            }
        }
        
        public static string Element_masonry_note {
            get {
                return ResourceManager.GetString("Element_masonry_note", resourceCulture);
            }
        }
        
        public static string EqDirectionAngleSteps {
            get {
                return ResourceManager.GetString("EqDirectionAngleSteps", resourceCulture);
            }
        }
        
        public static string EqDirectionAngleToX {
            get {
                return ResourceManager.GetString("EqDirectionAngleToX", resourceCulture);
            }
        }
        
        public static string Erdbebenrichtung {
            get {
                return ResourceManager.GetString("Erdbebenrichtung", resourceCulture);
            }
        }
        
        public static string Erdgeschoss {
            get {
                return ResourceManager.GetString("Erdgeschoss", resourceCulture);
            }
        }
        
        public static string Evidence_6_1_6_2 {
            get {
                return ResourceManager.GetString("Evidence_6_1_6_2", resourceCulture);
            }
        }
        
        public static string Evidence_Annex_DIN_EN_6 {
            get {
                return ResourceManager.GetString("Evidence_Annex_DIN_EN_6", resourceCulture);
            }
        }
        
        public static string Evidence_Annex_K {
            get {
                return ResourceManager.GetString("Evidence_Annex_K", resourceCulture);
            }
        }
        
        public static string Evidence_DIN_EN_1996_1_1_NA_NCI_6_1_6_2 {
            get {
                return ResourceManager.GetString("Evidence_DIN_EN_1996_1_1_NA_NCI_6_1_6_2", resourceCulture);
            }
        }
        
        public static string Evidence_DIN_EN_1996_1_1_NA_NCI_Annex_K {
            get {
                return ResourceManager.GetString("Evidence_DIN_EN_1996_1_1_NA_NCI_Annex_K", resourceCulture);
            }
        }
        
        public static string Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus {
            get {
                return ResourceManager.GetString("Evidence_EdgeStrain_DIN_EN_1996_1_1_NA_Simplified_YoungsModulus", resourceCulture);
            }
        }
        
        public static string Evidence_EdgeStrain_WallBase_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_EdgeStrain_WallBase_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string Evidence_EdgeStrain_WallMiddle_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_EdgeStrain_WallMiddle_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string Evidence_JointFailureGapping_WallMiddle_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_JointFailureGapping_WallMiddle_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string Evidence_NormalForce_WallBase_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_NormalForce_WallBase_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string Evidence_NormalForce_WallMiddle_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_NormalForce_WallMiddle_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string Evidence_ShearForce_WallBase_DecisiveLoadCaseComb {
            get {
                return ResourceManager.GetString("Evidence_ShearForce_WallBase_DecisiveLoadCaseComb", resourceCulture);
            }
        }
        
        public static string EvidenceConditions {
            get {
                return ResourceManager.GetString("EvidenceConditions", resourceCulture);
            }
        }
        
        public static string EvidenceDampSpect_reinforced {
            get {
                return ResourceManager.GetString("EvidenceDampSpect_reinforced", resourceCulture);
            }
        }
        
        public static string EvidenceDampSpect_unreinforced {
            get {
                return ResourceManager.GetString("EvidenceDampSpect_unreinforced", resourceCulture);
            }
        }
        
        public static string EvidenceNeeded {
            get {
                return ResourceManager.GetString("EvidenceNeeded", resourceCulture);
            }
        }
        
        public static string FailTypeInfo {
            get {
                return ResourceManager.GetString("FailTypeInfo", resourceCulture);
            }
        }
        
        public static string Floor_forces_eq_distribution {
            get {
                return ResourceManager.GetString("Floor_forces_eq_distribution", resourceCulture);
            }
        }
        
        public static string Footnote_sigma_fk {
            get {
                return ResourceManager.GetString("Footnote_sigma_fk", resourceCulture);
            }
        }
        
        public static string FreiesSpektrum {
            get {
                return ResourceManager.GetString("FreiesSpektrum", resourceCulture);
            }
        }
        
        public static string Fugenversagen_Hinweis_nicht_erforderlich {
            get {
                return ResourceManager.GetString("Fugenversagen_Hinweis_nicht_erforderlich", resourceCulture);
            }
        }
        
        public static string Fussnote_Schlankheit {
            get {
                return ResourceManager.GetString("Fussnote_Schlankheit", resourceCulture);
            }
        }
        
        public static string GedaempftesSpektrum {
            get {
                return ResourceManager.GetString("GedaempftesSpektrum", resourceCulture);
            }
        }
        
        public static string Gleich {
            get {
                return ResourceManager.GetString("Gleich", resourceCulture);
            }
        }
        
        public static string Groeßer {
            get {
                return ResourceManager.GetString("Groeßer", resourceCulture);
            }
        }
        
        public static string InelastischesSpektrum {
            get {
                return ResourceManager.GetString("InelastischesSpektrum", resourceCulture);
            }
        }
        
        public static string InfoN2Method {
            get {
                return ResourceManager.GetString("InfoN2Method", resourceCulture);
            }
        }
        
        public static string Kartenausschnitt {
            get {
                return ResourceManager.GetString("Kartenausschnitt", resourceCulture);
            }
        }
        
        public static string Kleiner {
            get {
                return ResourceManager.GetString("Kleiner", resourceCulture);
            }
        }
        
        public static string Knicklaenge_DIN_EN {
            get {
                return ResourceManager.GetString("Knicklaenge_DIN_EN", resourceCulture);
            }
        }
        
        public static string Knicklaenge_DIN_EN_NA {
            get {
                return ResourceManager.GetString("Knicklaenge_DIN_EN_NA", resourceCulture);
            }
        }
        
        public static string KonstruktiveDurchbildung_1 {
            get {
                return ResourceManager.GetString("KonstruktiveDurchbildung_1", resourceCulture);
            }
        }
        
        public static string KonstruktiveDurchbildung_2 {
            get {
                return ResourceManager.GetString("KonstruktiveDurchbildung_2", resourceCulture);
            }
        }
        
        public static string KonstruktiveDurchbildung_3 {
            get {
                return ResourceManager.GetString("KonstruktiveDurchbildung_3", resourceCulture);
            }
        }
        
        public static string Laengengrad {
            get {
                return ResourceManager.GetString("Laengengrad", resourceCulture);
            }
        }
        
        public static string Lastumlagerung_Einzelwaende {
            get {
                return ResourceManager.GetString("Lastumlagerung_Einzelwaende", resourceCulture);
            }
        }
        
        public static string Lastumlagerung_Gebaeude {
            get {
                return ResourceManager.GetString("Lastumlagerung_Gebaeude", resourceCulture);
            }
        }
        
        public static string Legend_STAT_Note {
            get {
                return ResourceManager.GetString("Legend_STAT_Note", resourceCulture);
            }
        }
        
        public static string LegendFavUnfavLeading {
            get {
                return ResourceManager.GetString("LegendFavUnfavLeading", resourceCulture);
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
        
        public static string Location_Steinzug {
            get {
                return ResourceManager.GetString("Location_Steinzug", resourceCulture);
            }
        }
        
        public static string MainLoadApplication {
            get {
                return ResourceManager.GetString("MainLoadApplication", resourceCulture);
            }
        }
        
        public static string MassCenterFormat {
            get {
                return ResourceManager.GetString("MassCenterFormat", resourceCulture);
            }
        }
        
        public static string MaxDisplacement_GroundFloor {
            get {
                return ResourceManager.GetString("MaxDisplacement_GroundFloor", resourceCulture);
            }
        }
        
        public static string MaxDisplacement_GroundFloor_DispCapBuilding {
            get {
                return ResourceManager.GetString("MaxDisplacement_GroundFloor_DispCapBuilding", resourceCulture);
            }
        }
        
        public static string MinimumMaximumInternalForceWallBase {
            get {
                return ResourceManager.GetString("MinimumMaximumInternalForceWallBase", resourceCulture);
            }
        }
        
        public static string ModalerAnteilsfaktor {
            get {
                return ResourceManager.GetString("ModalerAnteilsfaktor", resourceCulture);
            }
        }
        
        public static string ModalerAnteilsfaktor_caption {
            get {
                return ResourceManager.GetString("ModalerAnteilsfaktor_caption", resourceCulture);
            }
        }
        
        public static string Nachweis_Fugenversagen_Wandmitte {
            get {
                return ResourceManager.GetString("Nachweis_Fugenversagen_Wandmitte", resourceCulture);
            }
        }
        
        public static string Nachweis_Normalkraft_Wandmitte {
            get {
                return ResourceManager.GetString("Nachweis_Normalkraft_Wandmitte", resourceCulture);
            }
        }
        
        public static string Nachweis_Randdehnung_Wandfuss {
            get {
                return ResourceManager.GetString("Nachweis_Randdehnung_Wandfuss", resourceCulture);
            }
        }
        
        public static string Nachweis_Randdehnung_Wandmitte {
            get {
                return ResourceManager.GetString("Nachweis_Randdehnung_Wandmitte", resourceCulture);
            }
        }
        
        public static string Nachweiseinstellungen {
            get {
                return ResourceManager.GetString("Nachweiseinstellungen", resourceCulture);
            }
        }
        
        public static string NachweisGrenzzustandTragfaehigkeit_InelastischeSpektren {
            get {
                return ResourceManager.GetString("NachweisGrenzzustandTragfaehigkeit_InelastischeSpektren", resourceCulture);
            }
        }
        
        public static string NegativeXDirection {
            get {
                return ResourceManager.GetString("NegativeXDirection", resourceCulture);
            }
        }
        
        public static string NegativeYDirection {
            get {
                return ResourceManager.GetString("NegativeYDirection", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoCancelText {
            get {
                return ResourceManager.GetString("NoCancelText", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoNegativeValue {
            get {
                return ResourceManager.GetString("NoNegativeValue", resourceCulture);
            }
        }
        
        public static string NoRandomExcentricities {
            get {
                return ResourceManager.GetString("NoRandomExcentricities", resourceCulture);
            }
        }
        
        public static string NormalForce_Base {
            get {
                return ResourceManager.GetString("NormalForce_Base", resourceCulture);
            }
        }
        
        public static string NormalForce_Base_LCC {
            get {
                return ResourceManager.GetString("NormalForce_Base_LCC", resourceCulture);
            }
        }
        
        public static string NormalForce_Middle {
            get {
                return ResourceManager.GetString("NormalForce_Middle", resourceCulture);
            }
        }
        
        public static string NormalForce_Middle_LCC {
            get {
                return ResourceManager.GetString("NormalForce_Middle_LCC", resourceCulture);
            }
        }
        
        public static string NormalForceBottomLCC {
            get {
                return ResourceManager.GetString("NormalForceBottomLCC", resourceCulture);
            }
        }
        
        public static string NormalForceMiddleLCC {
            get {
                return ResourceManager.GetString("NormalForceMiddleLCC", resourceCulture);
            }
        }
        
        public static string NormalizedCoordinatesLoadDistribution {
            get {
                return ResourceManager.GetString("NormalizedCoordinatesLoadDistribution", resourceCulture);
            }
        }
        
        public static string Not_defined {
            get {
                return ResourceManager.GetString("Not_defined", resourceCulture);
            }
        }
        
        public static string Not_shown_walls_footnote {
            get {
                return ResourceManager.GetString("Not_shown_walls_footnote", resourceCulture);
            }
        }
        
        public static string Ort {
            get {
                return ResourceManager.GetString("Ort", resourceCulture);
            }
        }
        
        public static string OrthogonalLoadApplication {
            get {
                return ResourceManager.GetString("OrthogonalLoadApplication", resourceCulture);
            }
        }
        
        public static string PerformancePoint {
            get {
                return ResourceManager.GetString("PerformancePoint", resourceCulture);
            }
        }
        
        public static string PerfPointExists {
            get {
                return ResourceManager.GetString("PerfPointExists", resourceCulture);
            }
        }
        
        public static string PositveXDirection {
            get {
                return ResourceManager.GetString("PositveXDirection", resourceCulture);
            }
        }
        
        public static string PositveYDirection {
            get {
                return ResourceManager.GetString("PositveYDirection", resourceCulture);
            }
        }
        
        public static string Prinzipskizze {
            get {
                return ResourceManager.GetString("Prinzipskizze", resourceCulture);
            }
        }
        
        public static string PsiStorey {
            get {
                return ResourceManager.GetString("PsiStorey", resourceCulture);
            }
        }
        
        public static string RandomExcentricities {
            get {
                return ResourceManager.GetString("RandomExcentricities", resourceCulture);
            }
        }
        
        public static string ResistanceNormalForceCombinedLoading_DIN_EN_1996_1_1_NCI_6_1_2_2 {
            get {
                return ResourceManager.GetString("ResistanceNormalForceCombinedLoading_DIN_EN_1996_1_1_NCI_6_1_2_2", resourceCulture);
            }
        }
        
        public static string ResultModalAnalysis {
            get {
                return ResourceManager.GetString("ResultModalAnalysis", resourceCulture);
            }
        }
        
        public static string SapNote {
            get {
                return ResourceManager.GetString("SapNote", resourceCulture);
            }
        }
        
        public static string Sapr_footnote_20_percent {
            get {
                return ResourceManager.GetString("Sapr_footnote_20_percent", resourceCulture);
            }
        }
        
        public static string SapR_unit {
            get {
                return ResourceManager.GetString("SapR_unit", resourceCulture);
            }
        }
        
        public static string Scale_M_10_6 {
            get {
                return ResourceManager.GetString("Scale_M_10_6", resourceCulture);
            }
        }
        
        public static string Schwingperiode {
            get {
                return ResourceManager.GetString("Schwingperiode", resourceCulture);
            }
        }
        
        public static string Schwingperiode_format {
            get {
                return ResourceManager.GetString("Schwingperiode_format", resourceCulture);
            }
        }
        
        public static string ShearForce_Base {
            get {
                return ResourceManager.GetString("ShearForce_Base", resourceCulture);
            }
        }
        
        public static string ShearForce_Base_LCC {
            get {
                return ResourceManager.GetString("ShearForce_Base_LCC", resourceCulture);
            }
        }
        
        public static string ShearForceBottomLCC {
            get {
                return ResourceManager.GetString("ShearForceBottomLCC", resourceCulture);
            }
        }
        
        public static string ShearForceTorsionDIN_EN_1998_1_NA_NCI_NA_D_4_2 {
            get {
                return ResourceManager.GetString("ShearForceTorsionDIN_EN_1998_1_NA_NCI_NA_D_4_2", resourceCulture);
            }
        }
        
        public static string ShearForceTorsionEN_1998_1_4_3_3_2_4_1 {
            get {
                return ResourceManager.GetString("ShearForceTorsionEN_1998_1_4_3_3_2_4_1", resourceCulture);
            }
        }
        
        public static string ShearForceTorsionEN_1998_1_4_3_3_2_4_2 {
            get {
                return ResourceManager.GetString("ShearForceTorsionEN_1998_1_4_3_3_2_4_2", resourceCulture);
            }
        }
        
        public static string SimpleEvidence_DIN_EN_Header {
            get {
                return ResourceManager.GetString("SimpleEvidence_DIN_EN_Header", resourceCulture);
            }
        }
        
        public static string SoftEqDirection {
            get {
                return ResourceManager.GetString("SoftEqDirection", resourceCulture);
            }
        }
        
        public static string SpectralAcceleration_Plateau {
            get {
                return ResourceManager.GetString("SpectralAcceleration_Plateau", resourceCulture);
            }
        }
        
        public static string SpectralDisplacement {
            get {
                return ResourceManager.GetString("SpectralDisplacement", resourceCulture);
            }
        }
        
        public static string Spektralbeschleunigung_format {
            get {
                return ResourceManager.GetString("Spektralbeschleunigung_format", resourceCulture);
            }
        }
        
        public static string Spektralverschiebung_format {
            get {
                return ResourceManager.GetString("Spektralverschiebung_format", resourceCulture);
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
        
        public static string Torsionsansatz {
            get {
                return ResourceManager.GetString("Torsionsansatz", resourceCulture);
            }
        }
        
        public static string TotalMass_Tons {
            get {
                return ResourceManager.GetString("TotalMass_Tons", resourceCulture);
            }
        }
        
        public static string Untergrundverhaeltnisse {
            get {
                return ResourceManager.GetString("Untergrundverhaeltnisse", resourceCulture);
            }
        }
        
        public static string Use_DIN4149_spectrum {
            get {
                return ResourceManager.GetString("Use_DIN4149_spectrum", resourceCulture);
            }
        }
        
        public static string Values_bilCapCurve {
            get {
                return ResourceManager.GetString("Values_bilCapCurve", resourceCulture);
            }
        }
        
        public static string Values_HarmonicOscillator {
            get {
                return ResourceManager.GetString("Values_HarmonicOscillator", resourceCulture);
            }
        }
        
        public static string WallCap_norm {
            get {
                return ResourceManager.GetString("WallCap_norm", resourceCulture);
            }
        }
        
        public static string Walls_x_direction {
            get {
                return ResourceManager.GetString("Walls_x_direction", resourceCulture);
            }
        }
        
        public static string Walls_y_direction {
            get {
                return ResourceManager.GetString("Walls_y_direction", resourceCulture);
            }
        }
        
        public static string Wandauflasten {
            get {
                return ResourceManager.GetString("Wandauflasten", resourceCulture);
            }
        }
        
        public static string Wandkapazitäten {
            get {
                return ResourceManager.GetString("Wandkapazitäten", resourceCulture);
            }
        }
        
        public static string Wiederkehrperiode {
            get {
                return ResourceManager.GetString("Wiederkehrperiode", resourceCulture);
            }
        }
        
        public static string WindZone_AutoValues {
            get {
                return ResourceManager.GetString("WindZone_AutoValues", resourceCulture);
            }
        }
        
        public static string X_direction {
            get {
                return ResourceManager.GetString("X_direction", resourceCulture);
            }
        }
        
        public static string Y_direction {
            get {
                return ResourceManager.GetString("Y_direction", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string Zielverschiebung_Graziotti_BiegungUndSchub {
            get {
                return ResourceManager.GetString("Zielverschiebung_Graziotti_BiegungUndSchub", resourceCulture);
            }
        }
        
        public static string Zielverschiebung_Graziotti_VorwiegendBiegung {
            get {
                return ResourceManager.GetString("Zielverschiebung_Graziotti_VorwiegendBiegung", resourceCulture);
            }
        }
        
        public static string Zielverschiebung_Graziotti_VorwiegendSchub {
            get {
                return ResourceManager.GetString("Zielverschiebung_Graziotti_VorwiegendSchub", resourceCulture);
            }
        }
        
        public static string Zielverschiebung_Michel {
            get {
                return ResourceManager.GetString("Zielverschiebung_Michel", resourceCulture);
            }
        }
        
        public static string Zielverschiebung_n2 {
            get {
                return ResourceManager.GetString("Zielverschiebung_n2", resourceCulture);
            }
        }
        
        public static string Zus_Bewehrung {
            get {
                return ResourceManager.GetString("Zus_Bewehrung", resourceCulture);
            }
        }
    }
}
