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
    public class LegendText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LegendText() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.LegendText", typeof(LegendText).Assembly);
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
        
        public static string Allgemein_b_desc {
            get {
                return ResourceManager.GetString("Allgemein_b_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_b_val {
            get {
                return ResourceManager.GetString("Allgemein_b_val", resourceCulture);
            }
        }
        
        public static string Allgemein_EIe_desc {
            get {
                return ResourceManager.GetString("Allgemein_EIe_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_EIe_val {
            get {
                return ResourceManager.GetString("Allgemein_EIe_val", resourceCulture);
            }
        }
        
        public static string Allgemein_h_desc {
            get {
                return ResourceManager.GetString("Allgemein_h_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_h_val {
            get {
                return ResourceManager.GetString("Allgemein_h_val", resourceCulture);
            }
        }
        
        public static string Allgemein_Header {
            get {
                return ResourceManager.GetString("Allgemein_Header", resourceCulture);
            }
        }
        
        public static string Allgemein_Ie_desc {
            get {
                return ResourceManager.GetString("Allgemein_Ie_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_Ie_val {
            get {
                return ResourceManager.GetString("Allgemein_Ie_val", resourceCulture);
            }
        }
        
        public static string Allgemein_l_desc {
            get {
                return ResourceManager.GetString("Allgemein_l_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_l_val {
            get {
                return ResourceManager.GetString("Allgemein_l_val", resourceCulture);
            }
        }
        
        public static string Allgemein_lw_desc {
            get {
                return ResourceManager.GetString("Allgemein_lw_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_lw_val {
            get {
                return ResourceManager.GetString("Allgemein_lw_val", resourceCulture);
            }
        }
        
        public static string Allgemein_t_desc {
            get {
                return ResourceManager.GetString("Allgemein_t_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_t_val {
            get {
                return ResourceManager.GetString("Allgemein_t_val", resourceCulture);
            }
        }
        
        public static string Allgemein_uw_desc {
            get {
                return ResourceManager.GetString("Allgemein_uw_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_uw_val {
            get {
                return ResourceManager.GetString("Allgemein_uw_val", resourceCulture);
            }
        }
        
        public static string Allgemein_Xi_desc {
            get {
                return ResourceManager.GetString("Allgemein_Xi_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_Xi_val {
            get {
                return ResourceManager.GetString("Allgemein_Xi_val", resourceCulture);
            }
        }
        
        public static string Allgemein_XY_desc {
            get {
                return ResourceManager.GetString("Allgemein_XY_desc", resourceCulture);
            }
        }
        
        public static string Allgemein_XY_val {
            get {
                return ResourceManager.GetString("Allgemein_XY_val", resourceCulture);
            }
        }
        
        public static string Approx_d1_desc {
            get {
                return ResourceManager.GetString("Approx_d1_desc", resourceCulture);
            }
        }
        
        public static string Approx_d1_val {
            get {
                return ResourceManager.GetString("Approx_d1_val", resourceCulture);
            }
        }
        
        public static string Approx_d2_desc {
            get {
                return ResourceManager.GetString("Approx_d2_desc", resourceCulture);
            }
        }
        
        public static string Approx_d2_val {
            get {
                return ResourceManager.GetString("Approx_d2_val", resourceCulture);
            }
        }
        
        public static string Approx_Fu_desc {
            get {
                return ResourceManager.GetString("Approx_Fu_desc", resourceCulture);
            }
        }
        
        public static string Approx_Fu_val {
            get {
                return ResourceManager.GetString("Approx_Fu_val", resourceCulture);
            }
        }
        
        public static string Approx_Header {
            get {
                return ResourceManager.GetString("Approx_Header", resourceCulture);
            }
        }
        
        public static string CSM_Capacity_Curve_Header {
            get {
                return ResourceManager.GetString("CSM_Capacity_Curve_Header", resourceCulture);
            }
        }
        
        public static string CSM_d_1_desc {
            get {
                return ResourceManager.GetString("CSM_d_1_desc", resourceCulture);
            }
        }
        
        public static string CSM_d_1_val {
            get {
                return ResourceManager.GetString("CSM_d_1_val", resourceCulture);
            }
        }
        
        public static string CSM_d_2_desc {
            get {
                return ResourceManager.GetString("CSM_d_2_desc", resourceCulture);
            }
        }
        
        public static string CSM_d_2_val {
            get {
                return ResourceManager.GetString("CSM_d_2_val", resourceCulture);
            }
        }
        
        public static string CSM_dmax_stern_desc {
            get {
                return ResourceManager.GetString("CSM_dmax_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_dmax_stern_val {
            get {
                return ResourceManager.GetString("CSM_dmax_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_dy_stern_desc {
            get {
                return ResourceManager.GetString("CSM_dy_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_dy_stern_val {
            get {
                return ResourceManager.GetString("CSM_dy_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_Fy_stern_desc {
            get {
                return ResourceManager.GetString("CSM_Fy_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_Fy_stern_val {
            get {
                return ResourceManager.GetString("CSM_Fy_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_Gamma1_desc {
            get {
                return ResourceManager.GetString("CSM_Gamma1_desc", resourceCulture);
            }
        }
        
        public static string CSM_Gamma1_val {
            get {
                return ResourceManager.GetString("CSM_Gamma1_val", resourceCulture);
            }
        }
        
        public static string CSM_Header {
            get {
                return ResourceManager.GetString("CSM_Header", resourceCulture);
            }
        }
        
        public static string CSM_K_e_desc {
            get {
                return ResourceManager.GetString("CSM_K_e_desc", resourceCulture);
            }
        }
        
        public static string CSM_K_e_val {
            get {
                return ResourceManager.GetString("CSM_K_e_val", resourceCulture);
            }
        }
        
        public static string CSM_m_stern_desc {
            get {
                return ResourceManager.GetString("CSM_m_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_m_stern_val {
            get {
                return ResourceManager.GetString("CSM_m_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_mu_desc {
            get {
                return ResourceManager.GetString("CSM_mu_desc", resourceCulture);
            }
        }
        
        public static string CSM_mu_val {
            get {
                return ResourceManager.GetString("CSM_mu_val", resourceCulture);
            }
        }
        
        public static string CSM_phi_i_desc {
            get {
                return ResourceManager.GetString("CSM_phi_i_desc", resourceCulture);
            }
        }
        
        public static string CSM_phi_i_val {
            get {
                return ResourceManager.GetString("CSM_phi_i_val", resourceCulture);
            }
        }
        
        public static string CSM_Se_T_stern_desc {
            get {
                return ResourceManager.GetString("CSM_Se_T_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_Se_T_stern_val {
            get {
                return ResourceManager.GetString("CSM_Se_T_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_T_stern_desc {
            get {
                return ResourceManager.GetString("CSM_T_stern_desc", resourceCulture);
            }
        }
        
        public static string CSM_T_stern_val {
            get {
                return ResourceManager.GetString("CSM_T_stern_val", resourceCulture);
            }
        }
        
        public static string CSM_V_BL_desc {
            get {
                return ResourceManager.GetString("CSM_V_BL_desc", resourceCulture);
            }
        }
        
        public static string CSM_V_BL_val {
            get {
                return ResourceManager.GetString("CSM_V_BL_val", resourceCulture);
            }
        }
        
        public static string CSM_V_max_desc {
            get {
                return ResourceManager.GetString("CSM_V_max_desc", resourceCulture);
            }
        }
        
        public static string CSM_V_max_val {
            get {
                return ResourceManager.GetString("CSM_V_max_val", resourceCulture);
            }
        }
        
        public static string CSM_V_SS_desc {
            get {
                return ResourceManager.GetString("CSM_V_SS_desc", resourceCulture);
            }
        }
        
        public static string CSM_V_SS_val {
            get {
                return ResourceManager.GetString("CSM_V_SS_val", resourceCulture);
            }
        }
        
        public static string CSM_V_SZ_desc {
            get {
                return ResourceManager.GetString("CSM_V_SZ_desc", resourceCulture);
            }
        }
        
        public static string CSM_V_SZ_val {
            get {
                return ResourceManager.GetString("CSM_V_SZ_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_a_s12_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_a_s12_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_a_s12_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_a_s12_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_As12_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_As12_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_As12_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_As12_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_beta_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_beta_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_beta_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_beta_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_bm_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_bm_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_bm_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_bm_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_deltaM_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_deltaM_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_deltaM_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_deltaM_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_header {
            get {
                return ResourceManager.GetString("Deckenbemessung_header", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_Med_minmax_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_Med_minmax_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_Med_minmax_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_Med_minmax_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_nu_ed_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_nu_ed_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_nu_ed_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_nu_ed_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_nu_rdc_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_nu_rdc_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_nu_rdc_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_nu_rdc_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_rho_l_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_rho_l_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_rho_l_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_rho_l_val", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_u1_desc {
            get {
                return ResourceManager.GetString("Deckenbemessung_u1_desc", resourceCulture);
            }
        }
        
        public static string Deckenbemessung_u1_val {
            get {
                return ResourceManager.GetString("Deckenbemessung_u1_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_a_desc {
            get {
                return ResourceManager.GetString("Erdbeben_a_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_a_val {
            get {
                return ResourceManager.GetString("Erdbeben_a_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_agr_desc {
            get {
                return ResourceManager.GetString("Erdbeben_agr_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_agr_val {
            get {
                return ResourceManager.GetString("Erdbeben_agr_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Beiwert_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Beiwert_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Beiwert_val {
            get {
                return ResourceManager.GetString("Erdbeben_Beiwert_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_e0_desc {
            get {
                return ResourceManager.GetString("Erdbeben_e0_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_e0_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_e0_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_e0_val {
            get {
                return ResourceManager.GetString("Erdbeben_e0_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_e1_desc {
            get {
                return ResourceManager.GetString("Erdbeben_e1_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_e1_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_e1_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_e1_val {
            get {
                return ResourceManager.GetString("Erdbeben_e1_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_e2_desc {
            get {
                return ResourceManager.GetString("Erdbeben_e2_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_e2_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_e2_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_e2_val {
            get {
                return ResourceManager.GetString("Erdbeben_e2_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_emin_desc {
            get {
                return ResourceManager.GetString("Erdbeben_emin_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_emin_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_emin_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_emin_val {
            get {
                return ResourceManager.GetString("Erdbeben_emin_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Fb_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Fb_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Fb_val {
            get {
                return ResourceManager.GetString("Erdbeben_Fb_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_g_desc {
            get {
                return ResourceManager.GetString("Erdbeben_g_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_g_val {
            get {
                return ResourceManager.GetString("Erdbeben_g_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_gamma_desc {
            get {
                return ResourceManager.GetString("Erdbeben_gamma_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_gamma_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_gamma_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_gamma_desc_NA_DE_2020 {
            get {
                return ResourceManager.GetString("Erdbeben_gamma_desc_NA_DE_2020", resourceCulture);
            }
        }
        
        public static string Erdbeben_gamma_val {
            get {
                return ResourceManager.GetString("Erdbeben_gamma_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Header {
            get {
                return ResourceManager.GetString("Erdbeben_Header", resourceCulture);
            }
        }
        
        public static string Erdbeben_k_desc {
            get {
                return ResourceManager.GetString("Erdbeben_k_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_k_val {
            get {
                return ResourceManager.GetString("Erdbeben_k_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_kr_desc {
            get {
                return ResourceManager.GetString("Erdbeben_kr_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_kr_val {
            get {
                return ResourceManager.GetString("Erdbeben_kr_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_lambda_desc {
            get {
                return ResourceManager.GetString("Erdbeben_lambda_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_lambda_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_lambda_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_lambda_val {
            get {
                return ResourceManager.GetString("Erdbeben_lambda_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Mst_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Mst_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Mst_val {
            get {
                return ResourceManager.GetString("Erdbeben_Mst_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Mw_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Mw_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Mw_val {
            get {
                return ResourceManager.GetString("Erdbeben_Mw_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_phi_desc {
            get {
                return ResourceManager.GetString("Erdbeben_phi_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_phi_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_phi_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_phi_val {
            get {
                return ResourceManager.GetString("Erdbeben_phi_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_qxqy_desc {
            get {
                return ResourceManager.GetString("Erdbeben_qxqy_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_qxqy_val {
            get {
                return ResourceManager.GetString("Erdbeben_qxqy_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_S_desc {
            get {
                return ResourceManager.GetString("Erdbeben_S_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_S_desc_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_S_desc_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_S_desc_NA_DE_2020 {
            get {
                return ResourceManager.GetString("Erdbeben_S_desc_NA_DE_2020", resourceCulture);
            }
        }
        
        public static string Erdbeben_S_val {
            get {
                return ResourceManager.GetString("Erdbeben_S_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_S_val_4149 {
            get {
                return ResourceManager.GetString("Erdbeben_S_val_4149", resourceCulture);
            }
        }
        
        public static string Erdbeben_sapr_desc {
            get {
                return ResourceManager.GetString("Erdbeben_sapr_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_sapr_val {
            get {
                return ResourceManager.GetString("Erdbeben_sapr_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Sd_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Sd_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Sd_val {
            get {
                return ResourceManager.GetString("Erdbeben_Sd_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_SeT_desc {
            get {
                return ResourceManager.GetString("Erdbeben_SeT_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_SeT_val {
            get {
                return ResourceManager.GetString("Erdbeben_SeT_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Tb_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Tb_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Tb_desc_NA_DE_2020 {
            get {
                return ResourceManager.GetString("Erdbeben_Tb_desc_NA_DE_2020", resourceCulture);
            }
        }
        
        public static string Erdbeben_Tb_val {
            get {
                return ResourceManager.GetString("Erdbeben_Tb_val", resourceCulture);
            }
        }
        
        public static string Erdbeben_Ti_desc {
            get {
                return ResourceManager.GetString("Erdbeben_Ti_desc", resourceCulture);
            }
        }
        
        public static string Erdbeben_Ti_val {
            get {
                return ResourceManager.GetString("Erdbeben_Ti_val", resourceCulture);
            }
        }
        
        public static string Geometrie_A_desc {
            get {
                return ResourceManager.GetString("Geometrie_A_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_A_val {
            get {
                return ResourceManager.GetString("Geometrie_A_val", resourceCulture);
            }
        }
        
        public static string Geometrie_Ag_desc {
            get {
                return ResourceManager.GetString("Geometrie_Ag_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_Ag_val {
            get {
                return ResourceManager.GetString("Geometrie_Ag_val", resourceCulture);
            }
        }
        
        public static string Geometrie_alpha_desc {
            get {
                return ResourceManager.GetString("Geometrie_alpha_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_alpha_val {
            get {
                return ResourceManager.GetString("Geometrie_alpha_val", resourceCulture);
            }
        }
        
        public static string Geometrie_h_desc {
            get {
                return ResourceManager.GetString("Geometrie_h_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_h_val {
            get {
                return ResourceManager.GetString("Geometrie_h_val", resourceCulture);
            }
        }
        
        public static string Geometrie_Header {
            get {
                return ResourceManager.GetString("Geometrie_Header", resourceCulture);
            }
        }
        
        public static string Geometrie_l_desc {
            get {
                return ResourceManager.GetString("Geometrie_l_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_l_val {
            get {
                return ResourceManager.GetString("Geometrie_l_val", resourceCulture);
            }
        }
        
        public static string Geometrie_lw_desc {
            get {
                return ResourceManager.GetString("Geometrie_lw_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_lw_val {
            get {
                return ResourceManager.GetString("Geometrie_lw_val", resourceCulture);
            }
        }
        
        public static string Geometrie_t_desc {
            get {
                return ResourceManager.GetString("Geometrie_t_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_t_val {
            get {
                return ResourceManager.GetString("Geometrie_t_val", resourceCulture);
            }
        }
        
        public static string Geometrie_XiYi_desc {
            get {
                return ResourceManager.GetString("Geometrie_XiYi_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_XiYi_val {
            get {
                return ResourceManager.GetString("Geometrie_XiYi_val", resourceCulture);
            }
        }
        
        public static string Geometrie_xsys_desc {
            get {
                return ResourceManager.GetString("Geometrie_xsys_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_xsys_val {
            get {
                return ResourceManager.GetString("Geometrie_xsys_val", resourceCulture);
            }
        }
        
        public static string Geometrie_XY_desc {
            get {
                return ResourceManager.GetString("Geometrie_XY_desc", resourceCulture);
            }
        }
        
        public static string Geometrie_XY_val {
            get {
                return ResourceManager.GetString("Geometrie_XY_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_g_desc {
            get {
                return ResourceManager.GetString("Lastdaten_g_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_g_val {
            get {
                return ResourceManager.GetString("Lastdaten_g_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_gk_desc {
            get {
                return ResourceManager.GetString("Lastdaten_gk_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_gk_val {
            get {
                return ResourceManager.GetString("Lastdaten_gk_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_Header {
            get {
                return ResourceManager.GetString("Lastdaten_Header", resourceCulture);
            }
        }
        
        public static string Lastdaten_Le_desc {
            get {
                return ResourceManager.GetString("Lastdaten_Le_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_Le_val {
            get {
                return ResourceManager.GetString("Lastdaten_Le_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_LF_desc {
            get {
                return ResourceManager.GetString("Lastdaten_LF_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_LF_val {
            get {
                return ResourceManager.GetString("Lastdaten_LF_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_LFK_desc {
            get {
                return ResourceManager.GetString("Lastdaten_LFK_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_LFK_val {
            get {
                return ResourceManager.GetString("Lastdaten_LFK_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi0_desc {
            get {
                return ResourceManager.GetString("Lastdaten_psi0_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi0_desc_4149 {
            get {
                return ResourceManager.GetString("Lastdaten_psi0_desc_4149", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi0_val {
            get {
                return ResourceManager.GetString("Lastdaten_psi0_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi2_desc {
            get {
                return ResourceManager.GetString("Lastdaten_psi2_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi2_desc_4149 {
            get {
                return ResourceManager.GetString("Lastdaten_psi2_desc_4149", resourceCulture);
            }
        }
        
        public static string Lastdaten_psi2_val {
            get {
                return ResourceManager.GetString("Lastdaten_psi2_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_qk_desc {
            get {
                return ResourceManager.GetString("Lastdaten_qk_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_qk_val {
            get {
                return ResourceManager.GetString("Lastdaten_qk_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_qki_desc {
            get {
                return ResourceManager.GetString("Lastdaten_qki_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_qki_val {
            get {
                return ResourceManager.GetString("Lastdaten_qki_val", resourceCulture);
            }
        }
        
        public static string Lastdaten_ug_desc {
            get {
                return ResourceManager.GetString("Lastdaten_ug_desc", resourceCulture);
            }
        }
        
        public static string Lastdaten_ug_val {
            get {
                return ResourceManager.GetString("Lastdaten_ug_val", resourceCulture);
            }
        }
        
        public static string Legende_Header {
            get {
                return ResourceManager.GetString("Legende_Header", resourceCulture);
            }
        }
        
        public static string Mauerwerk_a_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_a_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_a_val {
            get {
                return ResourceManager.GetString("Mauerwerk_a_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_AFuss_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_AFuss_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_AFuss_val {
            get {
                return ResourceManager.GetString("Mauerwerk_AFuss_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_alphas_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_alphas_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_alphas_val {
            get {
                return ResourceManager.GetString("Mauerwerk_alphas_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_alphat_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_alphat_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_alphat_val {
            get {
                return ResourceManager.GetString("Mauerwerk_alphat_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_AMitte_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_AMitte_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_AMitte_val {
            get {
                return ResourceManager.GetString("Mauerwerk_AMitte_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_beta_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_beta_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_beta_val {
            get {
                return ResourceManager.GetString("Mauerwerk_beta_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaNst_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_betaNst_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaNst_val {
            get {
                return ResourceManager.GetString("Mauerwerk_betaNst_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betar_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_betar_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betar_val {
            get {
                return ResourceManager.GetString("Mauerwerk_betar_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaRHS_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_betaRHS_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaRHS_val {
            get {
                return ResourceManager.GetString("Mauerwerk_betaRHS_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaRZ_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_betaRZ_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_betaRZ_val {
            get {
                return ResourceManager.GetString("Mauerwerk_betaRZ_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_bk_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_bk_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_bk_val {
            get {
                return ResourceManager.GetString("Mauerwerk_bk_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_br_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_br_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_br_val {
            get {
                return ResourceManager.GetString("Mauerwerk_br_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_c_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_c_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_c_val {
            get {
                return ResourceManager.GetString("Mauerwerk_c_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_e_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_e_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_e_val {
            get {
                return ResourceManager.GetString("Mauerwerk_e_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ea_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_ea_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ea_val {
            get {
                return ResourceManager.GetString("Mauerwerk_ea_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_Em_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_Em_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_em_desc_4149 {
            get {
                return ResourceManager.GetString("Mauerwerk_em_desc_4149", resourceCulture);
            }
        }
        
        public static string Mauerwerk_Em_val {
            get {
                return ResourceManager.GetString("Mauerwerk_Em_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_em_val_4149 {
            get {
                return ResourceManager.GetString("Mauerwerk_em_val_4149", resourceCulture);
            }
        }
        
        public static string Mauerwerk_emk_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_emk_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_emk_val {
            get {
                return ResourceManager.GetString("Mauerwerk_emk_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_epsr_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_epsr_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_epsr_val {
            get {
                return ResourceManager.GetString("Mauerwerk_epsr_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_eta_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_eta_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_eta_val {
            get {
                return ResourceManager.GetString("Mauerwerk_eta_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ey_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_ey_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ey_val {
            get {
                return ResourceManager.GetString("Mauerwerk_ey_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ez_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_ez_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_ez_val {
            get {
                return ResourceManager.GetString("Mauerwerk_ez_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_f_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_f_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_f_val {
            get {
                return ResourceManager.GetString("Mauerwerk_f_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fbtcal_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_fbtcal_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fbtcal_val {
            get {
                return ResourceManager.GetString("Mauerwerk_fbtcal_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fbz_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_fbz_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fbz_val {
            get {
                return ResourceManager.GetString("Mauerwerk_fbz_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fk_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_fk_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fk_val {
            get {
                return ResourceManager.GetString("Mauerwerk_fk_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fvk_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_fvk_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fvk_val {
            get {
                return ResourceManager.GetString("Mauerwerk_fvk_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fvk0_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_fvk0_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_fvk0_val {
            get {
                return ResourceManager.GetString("Mauerwerk_fvk0_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_gamma_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_gamma_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_gamma_val {
            get {
                return ResourceManager.GetString("Mauerwerk_gamma_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_gammam_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_gammam_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_gammam_val {
            get {
                return ResourceManager.GetString("Mauerwerk_gammam_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_Header {
            get {
                return ResourceManager.GetString("Mauerwerk_Header", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hk_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_hk_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hk_val {
            get {
                return ResourceManager.GetString("Mauerwerk_hk_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hr_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_hr_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hr_val {
            get {
                return ResourceManager.GetString("Mauerwerk_hr_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hs_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_hs_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hs_val {
            get {
                return ResourceManager.GetString("Mauerwerk_hs_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hu_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_hu_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_hu_val {
            get {
                return ResourceManager.GetString("Mauerwerk_hu_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lambdasenkr_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_lambdasenkr_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lambdasenkr_val {
            get {
                return ResourceManager.GetString("Mauerwerk_lambdasenkr_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lol_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_lol_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lol_val {
            get {
                return ResourceManager.GetString("Mauerwerk_lol_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lu_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_lu_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_lu_val {
            get {
                return ResourceManager.GetString("Mauerwerk_lu_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_m_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_m_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_m_val {
            get {
                return ResourceManager.GetString("Mauerwerk_m_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_mi_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_mi_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_mi_val {
            get {
                return ResourceManager.GetString("Mauerwerk_mi_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_musenkr_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_musenkr_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_musenkr_val {
            get {
                return ResourceManager.GetString("Mauerwerk_musenkr_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phi_unendl_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_phi_unendl_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phi_unendl_val {
            get {
                return ResourceManager.GetString("Mauerwerk_phi_unendl_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phi1_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_phi1_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phi1_val {
            get {
                return ResourceManager.GetString("Mauerwerk_phi1_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phim_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_phim_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_phim_val {
            get {
                return ResourceManager.GetString("Mauerwerk_phim_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_rho_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_rho_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_rho_val {
            get {
                return ResourceManager.GetString("Mauerwerk_rho_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_SFK_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_SFK_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_SFK_val {
            get {
                return ResourceManager.GetString("Mauerwerk_SFK_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmadd_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmadd_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmadd_val {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmadd_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmaMitte_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmaMitte_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmaMitte_val {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmaMitte_val", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmaRand_desc {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmaRand_desc", resourceCulture);
            }
        }
        
        public static string Mauerwerk_sigmaRand_val {
            get {
                return ResourceManager.GetString("Mauerwerk_sigmaRand_val", resourceCulture);
            }
        }
        
        public static string Nachweis_b_desc {
            get {
                return ResourceManager.GetString("Nachweis_b_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_b_val {
            get {
                return ResourceManager.GetString("Nachweis_b_val", resourceCulture);
            }
        }
        
        public static string Nachweis_c_desc {
            get {
                return ResourceManager.GetString("Nachweis_c_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_c_val {
            get {
                return ResourceManager.GetString("Nachweis_c_val", resourceCulture);
            }
        }
        
        public static string Nachweis_em_desc {
            get {
                return ResourceManager.GetString("Nachweis_em_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_em_k_desc {
            get {
                return ResourceManager.GetString("Nachweis_em_k_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_em_k_val {
            get {
                return ResourceManager.GetString("Nachweis_em_k_val", resourceCulture);
            }
        }
        
        public static string Nachweis_em_val {
            get {
                return ResourceManager.GetString("Nachweis_em_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eminit_desc {
            get {
                return ResourceManager.GetString("Nachweis_eminit_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eminit_val {
            get {
                return ResourceManager.GetString("Nachweis_eminit_val", resourceCulture);
            }
        }
        
        public static string Nachweis_emk_desc {
            get {
                return ResourceManager.GetString("Nachweis_emk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_emk_val {
            get {
                return ResourceManager.GetString("Nachweis_emk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_emsenk_desc {
            get {
                return ResourceManager.GetString("Nachweis_emsenk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_emsenk_val {
            get {
                return ResourceManager.GetString("Nachweis_emsenk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eo_desc {
            get {
                return ResourceManager.GetString("Nachweis_eo_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eo_val {
            get {
                return ResourceManager.GetString("Nachweis_eo_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eosenk_desc {
            get {
                return ResourceManager.GetString("Nachweis_eosenk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eosenk_val {
            get {
                return ResourceManager.GetString("Nachweis_eosenk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_D_desc {
            get {
                return ResourceManager.GetString("Nachweis_eps_D_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_D_val {
            get {
                return ResourceManager.GetString("Nachweis_eps_D_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_max_desc {
            get {
                return ResourceManager.GetString("Nachweis_eps_max_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_max_val {
            get {
                return ResourceManager.GetString("Nachweis_eps_max_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_R_desc {
            get {
                return ResourceManager.GetString("Nachweis_eps_R_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eps_R_val {
            get {
                return ResourceManager.GetString("Nachweis_eps_R_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eu_desc {
            get {
                return ResourceManager.GetString("Nachweis_eu_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eu_val {
            get {
                return ResourceManager.GetString("Nachweis_eu_val", resourceCulture);
            }
        }
        
        public static string Nachweis_euinit_desc {
            get {
                return ResourceManager.GetString("Nachweis_euinit_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_euinit_val {
            get {
                return ResourceManager.GetString("Nachweis_euinit_val", resourceCulture);
            }
        }
        
        public static string Nachweis_eusenk_desc {
            get {
                return ResourceManager.GetString("Nachweis_eusenk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_eusenk_val {
            get {
                return ResourceManager.GetString("Nachweis_eusenk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_fd_desc {
            get {
                return ResourceManager.GetString("Nachweis_fd_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_fd_val {
            get {
                return ResourceManager.GetString("Nachweis_fd_val", resourceCulture);
            }
        }
        
        public static string Nachweis_fvd_desc {
            get {
                return ResourceManager.GetString("Nachweis_fvd_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_fvd_val {
            get {
                return ResourceManager.GetString("Nachweis_fvd_val", resourceCulture);
            }
        }
        
        public static string Nachweis_fvk_desc {
            get {
                return ResourceManager.GetString("Nachweis_fvk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_fvk_val {
            get {
                return ResourceManager.GetString("Nachweis_fvk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_fvlt1_desc {
            get {
                return ResourceManager.GetString("Nachweis_fvlt1_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_fvlt1_val {
            get {
                return ResourceManager.GetString("Nachweis_fvlt1_val", resourceCulture);
            }
        }
        
        public static string Nachweis_fvlt2_desc {
            get {
                return ResourceManager.GetString("Nachweis_fvlt2_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_fvlt2_val {
            get {
                return ResourceManager.GetString("Nachweis_fvlt2_val", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_G_desc {
            get {
                return ResourceManager.GetString("Nachweis_gamma_G_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_G_val {
            get {
                return ResourceManager.GetString("Nachweis_gamma_G_val", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_M_desc {
            get {
                return ResourceManager.GetString("Nachweis_gamma_M_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_M_val {
            get {
                return ResourceManager.GetString("Nachweis_gamma_M_val", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_Q_desc {
            get {
                return ResourceManager.GetString("Nachweis_gamma_Q_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_gamma_Q_val {
            get {
                return ResourceManager.GetString("Nachweis_gamma_Q_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Header {
            get {
                return ResourceManager.GetString("Nachweis_Header", resourceCulture);
            }
        }
        
        public static string Nachweis_hef_desc {
            get {
                return ResourceManager.GetString("Nachweis_hef_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_hef_val {
            get {
                return ResourceManager.GetString("Nachweis_hef_val", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_max_desc {
            get {
                return ResourceManager.GetString("Nachweis_lambda_max_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_max_val {
            get {
                return ResourceManager.GetString("Nachweis_lambda_max_val", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_v_desc {
            get {
                return ResourceManager.GetString("Nachweis_lambda_v_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_v_val {
            get {
                return ResourceManager.GetString("Nachweis_lambda_v_val", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_vorh_desc {
            get {
                return ResourceManager.GetString("Nachweis_lambda_vorh_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_lambda_vorh_val {
            get {
                return ResourceManager.GetString("Nachweis_lambda_vorh_val", resourceCulture);
            }
        }
        
        public static string Nachweis_lc_desc {
            get {
                return ResourceManager.GetString("Nachweis_lc_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_lc_val {
            get {
                return ResourceManager.GetString("Nachweis_lc_val", resourceCulture);
            }
        }
        
        public static string Nachweis_lcal_desc {
            get {
                return ResourceManager.GetString("Nachweis_lcal_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_lcal_val {
            get {
                return ResourceManager.GetString("Nachweis_lcal_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Ned_desc {
            get {
                return ResourceManager.GetString("Nachweis_Ned_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_Ned_val {
            get {
                return ResourceManager.GetString("Nachweis_Ned_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Nek_desc {
            get {
                return ResourceManager.GetString("Nachweis_Nek_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_Nek_val {
            get {
                return ResourceManager.GetString("Nachweis_Nek_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Nk_desc {
            get {
                return ResourceManager.GetString("Nachweis_Nk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_Nk_val {
            get {
                return ResourceManager.GetString("Nachweis_Nk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Nrd_desc {
            get {
                return ResourceManager.GetString("Nachweis_Nrd_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_Nrd_val {
            get {
                return ResourceManager.GetString("Nachweis_Nrd_val", resourceCulture);
            }
        }
        
        public static string Nachweis_Nwk_desc {
            get {
                return ResourceManager.GetString("Nachweis_Nwk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_Nwk_val {
            get {
                return ResourceManager.GetString("Nachweis_Nwk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_phi_unendl_desc {
            get {
                return ResourceManager.GetString("Nachweis_phi_unendl_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_phi_unendl_val {
            get {
                return ResourceManager.GetString("Nachweis_phi_unendl_val", resourceCulture);
            }
        }
        
        public static string Nachweis_psi_desc {
            get {
                return ResourceManager.GetString("Nachweis_psi_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_psi_val {
            get {
                return ResourceManager.GetString("Nachweis_psi_val", resourceCulture);
            }
        }
        
        public static string Nachweis_tef_desc {
            get {
                return ResourceManager.GetString("Nachweis_tef_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_tef_val {
            get {
                return ResourceManager.GetString("Nachweis_tef_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_m_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_m_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_m_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_m_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_mkomb_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_mkomb_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_mkomb_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_mkomb_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_msenk_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_msenk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_msenk_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_msenk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_u_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_u_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_u_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_u_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_ukomb_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_ukomb_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_ukomb_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_ukomb_val", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_usenk_desc {
            get {
                return ResourceManager.GetString("Nachweis_theta_usenk_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_theta_usenk_val {
            get {
                return ResourceManager.GetString("Nachweis_theta_usenk_val", resourceCulture);
            }
        }
        
        public static string Nachweis_zeta_desc {
            get {
                return ResourceManager.GetString("Nachweis_zeta_desc", resourceCulture);
            }
        }
        
        public static string Nachweis_zeta_val {
            get {
                return ResourceManager.GetString("Nachweis_zeta_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_alphat_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_alphat_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_alphat_val {
            get {
                return ResourceManager.GetString("Stahlbeton_alphat_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_Ec0m_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_Ec0m_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_Ec0m_val {
            get {
                return ResourceManager.GetString("Stahlbeton_Ec0m_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_Ecm_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_Ecm_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_Ecm_val {
            get {
                return ResourceManager.GetString("Stahlbeton_Ecm_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_fck_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_fck_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_fck_val {
            get {
                return ResourceManager.GetString("Stahlbeton_fck_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_Header {
            get {
                return ResourceManager.GetString("Stahlbeton_Header", resourceCulture);
            }
        }
        
        public static string Stahlbeton_mi_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_mi_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_mi_val {
            get {
                return ResourceManager.GetString("Stahlbeton_mi_val", resourceCulture);
            }
        }
        
        public static string Stahlbeton_rho_desc {
            get {
                return ResourceManager.GetString("Stahlbeton_rho_desc", resourceCulture);
            }
        }
        
        public static string Stahlbeton_rho_val {
            get {
                return ResourceManager.GetString("Stahlbeton_rho_val", resourceCulture);
            }
        }
        
        public static string Steifigkeit_Eiew_desc {
            get {
                return ResourceManager.GetString("Steifigkeit_Eiew_desc", resourceCulture);
            }
        }
        
        public static string Steifigkeit_Eiew_val {
            get {
                return ResourceManager.GetString("Steifigkeit_Eiew_val", resourceCulture);
            }
        }
        
        public static string Steifigkeit_Header {
            get {
                return ResourceManager.GetString("Steifigkeit_Header", resourceCulture);
            }
        }
        
        public static string Steifigkeit_Iew_desc {
            get {
                return ResourceManager.GetString("Steifigkeit_Iew_desc", resourceCulture);
            }
        }
        
        public static string Steifigkeit_Iew_val {
            get {
                return ResourceManager.GetString("Steifigkeit_Iew_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_a_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_a_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_a_val {
            get {
                return ResourceManager.GetString("Vereinfacht_a_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_alpha_m_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_alpha_m_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_alpha_m_val {
            get {
                return ResourceManager.GetString("Vereinfacht_alpha_m_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_alpha_mw_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_alpha_mw_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_alpha_mw_val {
            get {
                return ResourceManager.GetString("Vereinfacht_alpha_mw_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_beta_mdi_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_beta_mdi_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_beta_mdi_val {
            get {
                return ResourceManager.GetString("Vereinfacht_beta_mdi_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_beta_mf_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_beta_mf_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_beta_mf_val {
            get {
                return ResourceManager.GetString("Vereinfacht_beta_mf_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_Header {
            get {
                return ResourceManager.GetString("Vereinfacht_Header", resourceCulture);
            }
        }
        
        public static string Vereinfacht_kv_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_kv_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_kv_val {
            get {
                return ResourceManager.GetString("Vereinfacht_kv_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_lav_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_lav_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_lav_val {
            get {
                return ResourceManager.GetString("Vereinfacht_lav_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_lstern_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_lstern_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_lstern_val {
            get {
                return ResourceManager.GetString("Vereinfacht_lstern_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_did_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_M_did_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_did_val {
            get {
                return ResourceManager.GetString("Vereinfacht_M_did_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_did_wi_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_M_did_wi_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_did_wi_val {
            get {
                return ResourceManager.GetString("Vereinfacht_M_did_wi_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_fd_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_M_fd_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_fd_val {
            get {
                return ResourceManager.GetString("Vereinfacht_M_fd_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_fd_wi_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_M_fd_wi_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_M_fd_wi_val {
            get {
                return ResourceManager.GetString("Vereinfacht_M_fd_wi_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_nu_xi_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_nu_xi_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_nu_xi_val {
            get {
                return ResourceManager.GetString("Vereinfacht_nu_xi_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_nu_yi_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_nu_yi_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_nu_yi_val {
            get {
                return ResourceManager.GetString("Vereinfacht_nu_yi_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_rhoA_min_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_rhoA_min_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_rhoA_min_val {
            get {
                return ResourceManager.GetString("Vereinfacht_rhoA_min_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_rhoA_vorh_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_rhoA_vorh_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_rhoA_vorh_val {
            get {
                return ResourceManager.GetString("Vereinfacht_rhoA_vorh_val", resourceCulture);
            }
        }
        
        public static string Vereinfacht_Sv_desc {
            get {
                return ResourceManager.GetString("Vereinfacht_Sv_desc", resourceCulture);
            }
        }
        
        public static string Vereinfacht_Sv_val {
            get {
                return ResourceManager.GetString("Vereinfacht_Sv_val", resourceCulture);
            }
        }
    }
}
