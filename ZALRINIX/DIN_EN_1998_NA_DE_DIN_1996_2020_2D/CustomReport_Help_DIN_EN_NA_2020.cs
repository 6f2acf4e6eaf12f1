/*
 * Builds a legend report that lists symbols and their descriptions in section tables: geometry,
 * loads, earthquake, masonry, concrete, stiffness, verification and floor design. FillHelpTable
 * reads the current norm from Global.norm and adds a page header. For each section it fills a list
 * of HelpData rows from LegendText resources, adds a caption, and appends a TableReport subreport
 * that uses one shared style and column definition. The earthquake section appears only when the
 * norm's EqActivated is true. The floor design section appears only when that is true and the
 * resistance method is also CrookedStrap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ZALRINIX.Properties;

using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report showing help table
    /// </summary>
    public class CustomReport_Help_DIN_EN_NA_2020 : ReportDinA4
    {
        /// <summary>
        /// Margin bands that InitializeComponent creates and gives their resource settings.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Runs the designer setup, so the bands and resource settings exist before FillHelpTable
        /// adds any content.
        /// </summary>
        public CustomReport_Help_DIN_EN_NA_2020()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends the whole legend to this report in a fixed section order. The body is one try
        /// block, so an exception from any step stops the filling. The header and any sections
        /// added before the failure stay in the report.
        /// </summary>
        public void FillHelpTable()
        {
            try
            {
                // The as-cast gives null when Global.norm is a different norm type. The first use
                // of normDIN_1996, the EqActivated check, would then throw and be caught, so only
                // the header, geometry and loads sections get added.
                DIN_EN_1998_NA_DE_DIN_1996_2D normDIN_1996 = Global.norm as DIN_EN_1998_NA_DE_DIN_1996_2D;
                // The page header comes first, before the bookmark call and before any section
                // caption or table.
                AddPageHeader(LegendText.Legende_Header);
                // Runs once, after the page header and before any section is added.
                SetLastBookmark();
                // Rows are collected as TableData, which HelpData instances are stored as. Each
                // row pairs a _val resource string with its matching _desc string.
                List<TableData> tData = new List<TableData>();

                //Geometry
                tData.Add(new HelpData(LegendText.Geometrie_Ag_val, LegendText.Geometrie_Ag_desc));
                tData.Add(new HelpData(LegendText.Geometrie_h_val, LegendText.Geometrie_h_desc));
                tData.Add(new HelpData(LegendText.Geometrie_lw_val, LegendText.Geometrie_lw_desc));
                tData.Add(new HelpData(LegendText.Geometrie_t_val, LegendText.Geometrie_t_desc));
                tData.Add(new HelpData(LegendText.Geometrie_XY_val, LegendText.Geometrie_XY_desc));
                tData.Add(new HelpData(LegendText.Geometrie_XiYi_val, LegendText.Geometrie_XiYi_desc));
                tData.Add(new HelpData(LegendText.Geometrie_xsys_val, LegendText.Geometrie_xsys_desc));
                tData.Add(new HelpData(LegendText.Geometrie_alpha_val, LegendText.Geometrie_alpha_desc));
                // The caption is added after the rows are collected but before the subreport, so
                // in the order of additions it comes before its table.
                AddTableCaption(LegendText.Geometrie_Header);
                TableReport subReport = new TableReport();
                // Every section in this method passes the same style name and
                // TableDefinition.helpDefinition, so all legend tables share one layout. SetData
                // is called before CreateTable.
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                // Sections appear in the order of these AddSubreport calls, each one after its
                // caption.
                AddSubreport(subReport);

                //Loads
                tData = new List<TableData>();
                // A new list for each section keeps the previous section's rows out of this table.
                // Loads follow the same rows, caption, table pattern as geometry.
                tData.Add(new HelpData(LegendText.Lastdaten_gk_val, LegendText.Lastdaten_gk_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_g_val, LegendText.Lastdaten_g_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_Le_val, LegendText.Lastdaten_Le_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_LF_val, LegendText.Lastdaten_LF_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_LFK_val, LegendText.Lastdaten_LFK_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_qki_val, LegendText.Lastdaten_qki_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_ug_val, LegendText.Lastdaten_ug_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_psi0_val, LegendText.Lastdaten_psi0_desc));
                tData.Add(new HelpData(LegendText.Lastdaten_psi2_val, LegendText.Lastdaten_psi2_desc));
                AddTableCaption(LegendText.Lastdaten_Header);
                subReport = new TableReport();
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                // Geometry and loads are always added. The next section depends on the norm's
                // settings.
                AddSubreport(subReport);

                //Earthquake (only if activated)
                if (normDIN_1996.EqActivated)
                {
                    // Earthquake symbols are listed only when EqActivated is set on the norm.
                    // Otherwise the report goes straight from loads to masonry.
                    tData = new List<TableData>();
                    tData.Add(new HelpData(LegendText.Erdbeben_agr_val, LegendText.Erdbeben_agr_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_sapr_val, LegendText.Erdbeben_sapr_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_e0_val, LegendText.Erdbeben_e0_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_e1_val, LegendText.Erdbeben_e1_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_e2_val, LegendText.Erdbeben_e2_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_emin_val, LegendText.Erdbeben_emin_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Fb_val, LegendText.Erdbeben_Fb_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Mw_val, LegendText.Erdbeben_Mw_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Mst_val, LegendText.Erdbeben_Mst_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_qxqy_val, LegendText.Erdbeben_qxqy_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Sd_val, LegendText.Erdbeben_Sd_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_S_val, LegendText.Erdbeben_S_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Tb_val, LegendText.Erdbeben_Tb_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_Ti_val, LegendText.Erdbeben_Ti_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_gamma_val, LegendText.Erdbeben_gamma_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_lambda_val, LegendText.Erdbeben_lambda_desc));
                    tData.Add(new HelpData(LegendText.Erdbeben_phi_val, LegendText.Erdbeben_phi_desc));
                    // Uses the same caption, style and column definition steps as the other
                    // sections.
                    AddTableCaption(LegendText.Erdbeben_Header);
                    subReport = new TableReport();
                    subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                    subReport.CreateTable();
                    // When this block is skipped, tData still refers to the loads list, but the
                    // masonry block replaces it before adding any rows.
                    AddSubreport(subReport);
                }

                //Masonry
                tData = new List<TableData>();
                // Masonry, concrete, stiffness and verification are added unconditionally and in
                // that order, after the optional earthquake section.
                tData.Add(new HelpData(LegendText.Mauerwerk_a_val, LegendText.Mauerwerk_a_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_Em_val, LegendText.Mauerwerk_Em_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_fk_val, LegendText.Mauerwerk_fk_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_fvk0_val, LegendText.Mauerwerk_fvk0_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_fbtcal_val, LegendText.Mauerwerk_fbtcal_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_hu_val, LegendText.Mauerwerk_hu_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_lol_val, LegendText.Mauerwerk_lol_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_lu_val, LegendText.Mauerwerk_lu_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_SFK_val, LegendText.Mauerwerk_SFK_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_alphat_val, LegendText.Mauerwerk_alphat_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_mi_val, LegendText.Mauerwerk_mi_desc));
                tData.Add(new HelpData(LegendText.Mauerwerk_rho_val, LegendText.Mauerwerk_rho_desc));
                AddTableCaption(LegendText.Mauerwerk_Header);
                subReport = new TableReport();
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                // Each remaining section assigns a new TableReport to subReport, so every
                // AddSubreport call receives its own table object.
                AddSubreport(subReport);

                //Concrete
                tData = new List<TableData>();
                tData.Add(new HelpData(LegendText.Stahlbeton_Ecm_val, LegendText.Stahlbeton_Ecm_desc));
                tData.Add(new HelpData(LegendText.Stahlbeton_fck_val, LegendText.Stahlbeton_fck_desc));
                tData.Add(new HelpData(LegendText.Stahlbeton_alphat_val, LegendText.Stahlbeton_alphat_desc));
                tData.Add(new HelpData(LegendText.Stahlbeton_mi_val, LegendText.Stahlbeton_mi_desc));
                tData.Add(new HelpData(LegendText.Stahlbeton_rho_val, LegendText.Stahlbeton_rho_desc));
                AddTableCaption(LegendText.Stahlbeton_Header);
                subReport = new TableReport();
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                AddSubreport(subReport);

                //Stiffness
                tData = new List<TableData>();
                tData.Add(new HelpData(LegendText.Steifigkeit_Eiew_val, LegendText.Steifigkeit_Eiew_desc));
                tData.Add(new HelpData(LegendText.Steifigkeit_Iew_val, LegendText.Steifigkeit_Iew_desc));
                AddTableCaption(LegendText.Steifigkeit_Header);
                subReport = new TableReport();
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                AddSubreport(subReport);

                //Verification
                tData = new List<TableData>();
                // The verification list is the longest section. Its rows are added in the sequence
                // written here.
                tData.Add(new HelpData(LegendText.Nachweis_b_val, LegendText.Nachweis_b_desc));
                tData.Add(new HelpData(LegendText.Nachweis_c_val, LegendText.Nachweis_c_desc));
                tData.Add(new HelpData(LegendText.Nachweis_em_val, LegendText.Nachweis_em_desc));
                tData.Add(new HelpData(LegendText.Nachweis_emsenk_val, LegendText.Nachweis_emsenk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eminit_val, LegendText.Nachweis_eminit_desc));
                tData.Add(new HelpData(LegendText.Nachweis_em_k_val, LegendText.Nachweis_em_k_desc));
                tData.Add(new HelpData(LegendText.Nachweis_emk_val, LegendText.Nachweis_emk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eo_val, LegendText.Nachweis_eo_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eosenk_val, LegendText.Nachweis_eosenk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eu_val, LegendText.Nachweis_eu_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eusenk_val, LegendText.Nachweis_eusenk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_euinit_val, LegendText.Nachweis_euinit_desc));
                tData.Add(new HelpData(LegendText.Nachweis_fd_val, LegendText.Nachweis_fd_desc));
                tData.Add(new HelpData(LegendText.Nachweis_fvd_val, LegendText.Nachweis_fvd_desc));
                tData.Add(new HelpData(LegendText.Nachweis_fvlt1_val, LegendText.Nachweis_fvlt1_desc));
                tData.Add(new HelpData(LegendText.Nachweis_fvlt2_val, LegendText.Nachweis_fvlt2_desc));
                tData.Add(new HelpData(LegendText.Nachweis_fvk_val, LegendText.Nachweis_fvk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_hef_val, LegendText.Nachweis_hef_desc));
                tData.Add(new HelpData(LegendText.Nachweis_lc_val, LegendText.Nachweis_lc_desc));
                tData.Add(new HelpData(LegendText.Nachweis_lcal_val, LegendText.Nachweis_lcal_desc));
                tData.Add(new HelpData(LegendText.Nachweis_Ned_val, LegendText.Nachweis_Ned_desc));
                tData.Add(new HelpData(LegendText.Nachweis_Nrd_val, LegendText.Nachweis_Nrd_desc));
                tData.Add(new HelpData(LegendText.Nachweis_Nwk_val, LegendText.Nachweis_Nwk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_tef_val, LegendText.Nachweis_tef_desc));
                tData.Add(new HelpData(LegendText.Nachweis_gamma_M_val, LegendText.Nachweis_gamma_M_desc));
                tData.Add(new HelpData(LegendText.Nachweis_gamma_G_val, LegendText.Nachweis_gamma_G_desc));
                tData.Add(new HelpData(LegendText.Nachweis_gamma_Q_val, LegendText.Nachweis_gamma_Q_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eps_D_val, LegendText.Nachweis_eps_D_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eps_max_val, LegendText.Nachweis_eps_max_desc));
                tData.Add(new HelpData(LegendText.Nachweis_eps_R_val, LegendText.Nachweis_eps_R_desc));
                tData.Add(new HelpData(LegendText.Nachweis_lambda_max_val, LegendText.Nachweis_lambda_max_desc));
                tData.Add(new HelpData(LegendText.Nachweis_lambda_v_val, LegendText.Nachweis_lambda_v_desc));
                tData.Add(new HelpData(LegendText.Nachweis_lambda_vorh_val, LegendText.Nachweis_lambda_vorh_desc));
                tData.Add(new HelpData(LegendText.Nachweis_zeta_val, LegendText.Nachweis_zeta_desc));
                tData.Add(new HelpData(LegendText.Nachweis_phi_unendl_val, LegendText.Nachweis_phi_unendl_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_u_val, LegendText.Nachweis_theta_u_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_usenk_val, LegendText.Nachweis_theta_usenk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_ukomb_val, LegendText.Nachweis_theta_ukomb_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_m_val, LegendText.Nachweis_theta_m_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_msenk_val, LegendText.Nachweis_theta_msenk_desc));
                tData.Add(new HelpData(LegendText.Nachweis_theta_mkomb_val, LegendText.Nachweis_theta_mkomb_desc));
                tData.Add(new HelpData(LegendText.Nachweis_psi_val, LegendText.Nachweis_psi_desc));
                AddTableCaption(LegendText.Nachweis_Header);
                subReport = new TableReport();
                subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                subReport.CreateTable();
                // After verification, tData and subReport are used again only if the floor design
                // condition holds.
                AddSubreport(subReport);

                //Floor design (only if earthquake activated and crooked strap resistance method)
                if (normDIN_1996.EqActivated && ((DIN_EN_1998_NA_DE_DIN_1996_2D) Global.norm).Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.CrookedStrap)
                {
                    // Floor design needs both conditions: EqActivated must be true and
                    // Globals.ResistenceMethod must be CrookedStrap. When EqActivated is false,
                    // short-circuit evaluation skips the method check.
                    tData = new List<TableData>();
                    tData.Add(new HelpData(LegendText.Deckenbemessung_bm_val, LegendText.Deckenbemessung_bm_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_deltaM_val, LegendText.Deckenbemessung_deltaM_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_Med_minmax_val, LegendText.Deckenbemessung_Med_minmax_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_As12_val, LegendText.Deckenbemessung_As12_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_a_s12_val, LegendText.Deckenbemessung_a_s12_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_rho_l_val, LegendText.Deckenbemessung_rho_l_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_beta_val, LegendText.Deckenbemessung_beta_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_u1_val, LegendText.Deckenbemessung_u1_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_nu_rdc_val, LegendText.Deckenbemessung_nu_rdc_desc));
                    tData.Add(new HelpData(LegendText.Deckenbemessung_nu_ed_val, LegendText.Deckenbemessung_nu_ed_desc));
                    AddTableCaption(LegendText.Deckenbemessung_header);
                    subReport = new TableReport();
                    subReport.SetData(tData, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                    subReport.CreateTable();
                    // This is the last section. After it the method returns with the full legend
                    // appended.
                    AddSubreport(subReport);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only during explicit disposal and only if it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base report's cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help_DIN_EN_NA_2020));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            ((DevExpress.XtraReports.UI.XRControl)(this.Detail)).StylePriority.UseFont = false;
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CustomReport_Help_DIN_EN_NA_2020
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            resources.ApplyResources(this, "$this");
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
