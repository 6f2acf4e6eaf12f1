/*
 * Builds the legend pages that explain the symbols used in the report. FillHelpTable writes a page
 * header and bookmark, then six captioned tables in a fixed order: general, load data, earthquake,
 * masonry, reinforced concrete and the simplified verification. Each table is a list of HelpData
 * rows that pair a symbol text with its description text, all shown in the same legend style with
 * helpDefinition columns. No input is read, so the output depends only on the LegendText strings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report built empty by the constructor; its content comes only from a FillHelpTable call.
    /// </summary>
    public class CustomReport_Help_DIN_EN_NA_konstr : ReportDinA4
    {
        /// <summary>
        /// Not assigned by InitializeComponent; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_Help_DIN_EN_NA_konstr()
        {
            // Sets up the Detail and margin bands, including the page break rule, before any
            // content is added.
            InitializeComponent();
        }

        //**************************************************************************

        /// <summary>
        /// Fills a table with additional information about the calculations
        /// </summary>
        public void FillHelpTable()
        {
            // Any exception, such as a missing resource string, ends filling quietly and keeps the
            // tables already added.
            try
            {
                //1st help table

                //Table header
                AddPageHeader(LegendText.Legende_Header);
                // Set after the header and before the first table, matching the other reports in
                // this folder.
                SetLastBookmark();

                // Each block below builds a fresh list, adds its rows in the order they are shown,
                // then turns it into one table.
                List<TableData> data = new List<TableData>();

                // The first argument is the symbol text and the second its description; row order
                // in the table follows the order of these calls.
                data.Add(new HelpData(LegendText.Geometrie_Ag_val, LegendText.Geometrie_Ag_desc));
                data.Add(new HelpData(LegendText.Allgemein_b_val, LegendText.Allgemein_b_desc));
                data.Add(new HelpData(LegendText.Allgemein_h_val, LegendText.Allgemein_h_desc));
                data.Add(new HelpData(LegendText.Allgemein_l_val, LegendText.Allgemein_l_desc));
                data.Add(new HelpData(LegendText.Allgemein_lw_val, LegendText.Allgemein_lw_desc));
                data.Add(new HelpData(LegendText.Allgemein_t_val, LegendText.Allgemein_t_desc));
                data.Add(new HelpData(LegendText.Allgemein_XY_val, LegendText.Allgemein_XY_desc));
                data.Add(new HelpData(LegendText.Allgemein_Xi_val, LegendText.Allgemein_Xi_desc));
                data.Add(new HelpData(LegendText.Geometrie_xsys_val, LegendText.Geometrie_xsys_desc));
                data.Add(new HelpData(LegendText.Geometrie_alpha_val, LegendText.Geometrie_alpha_desc));

                AddTableCaption(LegendText.Allgemein_Header);

                // The same legend style name and helpDefinition are used for all six tables, so a
                // change to either alters every legend table.
                TableReport table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);

                //Lastdaten
                data = new List<TableData>();

                // Load data rows are built before their caption is added, which works since
                // nothing is placed in the report until AddTableCaption and AddSubreport run.
                data.Add(new HelpData(LegendText.Lastdaten_gk_val, LegendText.Lastdaten_gk_desc));
                data.Add(new HelpData(LegendText.Lastdaten_qki_val, LegendText.Lastdaten_qki_desc));
                data.Add(new HelpData(LegendText.Lastdaten_psi2_val, LegendText.Lastdaten_psi2_desc));

                AddTableCaption(LegendText.Lastdaten_Header);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);


                //Erdbeben
                data = new List<TableData>();

                // The spectrum row has a single description, while the three rows that follow use
                // the NA_DE_2020 texts.
                data.Add(new HelpData(LegendText.Erdbeben_sapr_val, LegendText.Erdbeben_sapr_desc));
                { //NA_DE_2020 must always be used
                    data.Add(new HelpData(LegendText.Erdbeben_S_val, LegendText.Erdbeben_S_desc_NA_DE_2020));
                    data.Add(new HelpData(LegendText.Erdbeben_Tb_val, LegendText.Erdbeben_Tb_desc_NA_DE_2020));
                    data.Add(new HelpData(LegendText.Erdbeben_gamma_val, LegendText.Erdbeben_gamma_desc_NA_DE_2020));
                }
                // The factor and magnitude rows are shared texts, not tied to one annex version.
                data.Add(new HelpData(LegendText.Erdbeben_Beiwert_val, LegendText.Erdbeben_Beiwert_desc));
                data.Add(new HelpData(LegendText.Erdbeben_Mw_val, LegendText.Erdbeben_Mw_desc));
                data.Add(new HelpData(LegendText.Erdbeben_Mst_val, LegendText.Erdbeben_Mst_desc));

                AddTableCaption(LegendText.Erdbeben_Header);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);

                //Mauerwerk
                data = new List<TableData>();

                // Masonry gets the longest list, including the two stiffness rows at its end, all
                // shown under the masonry caption.
                data.Add(new HelpData(LegendText.Mauerwerk_Em_val, LegendText.Mauerwerk_Em_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_fk_val, LegendText.Mauerwerk_fk_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_fvk0_val, LegendText.Mauerwerk_fvk0_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_fbtcal_val, LegendText.Mauerwerk_fbtcal_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_hu_val, LegendText.Mauerwerk_hu_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_lol_val, LegendText.Mauerwerk_lol_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_lu_val, LegendText.Mauerwerk_lu_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_SFK_val, LegendText.Mauerwerk_SFK_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_alphat_val, LegendText.Mauerwerk_alphat_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_mi_val, LegendText.Mauerwerk_mi_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_rho_val, LegendText.Mauerwerk_rho_desc));
                data.Add(new HelpData(LegendText.Mauerwerk_phi_unendl_val, LegendText.Mauerwerk_phi_unendl_desc));
                // The stiffness symbols come from the Steifigkeit texts but are listed in the
                // masonry table, not in a table of their own.
                data.Add(new HelpData(LegendText.Steifigkeit_Iew_val, LegendText.Steifigkeit_Iew_desc));
                data.Add(new HelpData(LegendText.Steifigkeit_Eiew_val, LegendText.Steifigkeit_Eiew_desc));

                AddTableCaption(LegendText.Mauerwerk_Header);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);

                //Stahlbeton
                data = new List<TableData>();

                // Reinforced concrete rows, five in all, follow the masonry table.
                data.Add(new HelpData(LegendText.Stahlbeton_Ecm_val, LegendText.Stahlbeton_Ecm_desc));
                data.Add(new HelpData(LegendText.Stahlbeton_fck_val, LegendText.Stahlbeton_fck_desc));
                data.Add(new HelpData(LegendText.Stahlbeton_alphat_val, LegendText.Stahlbeton_alphat_desc));
                data.Add(new HelpData(LegendText.Stahlbeton_mi_val, LegendText.Stahlbeton_mi_desc));
                data.Add(new HelpData(LegendText.Stahlbeton_rho_val, LegendText.Stahlbeton_rho_desc));

                AddTableCaption(LegendText.Stahlbeton_Header);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);

                //Vereinfachtes Nachweisverfahren Mauerwerk und Stahlbeton
                data = new List<TableData>();

                // Symbols of the simplified verification method for masonry and reinforced
                // concrete, listed in one table with seventeen rows.
                data.Add(new HelpData(LegendText.Vereinfacht_alpha_mw_val, LegendText.Vereinfacht_alpha_mw_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_alpha_m_val, LegendText.Vereinfacht_alpha_m_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_kv_val, LegendText.Vereinfacht_kv_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_a_val, LegendText.Vereinfacht_a_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_lav_val, LegendText.Vereinfacht_lav_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_lstern_val, LegendText.Vereinfacht_lstern_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_rhoA_vorh_val, LegendText.Vereinfacht_rhoA_vorh_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_rhoA_min_val, LegendText.Vereinfacht_rhoA_min_desc));
                // The X and Y terms get separate rows, as do the moment terms and their per-wall
                // forms below.
                data.Add(new HelpData(LegendText.Vereinfacht_nu_xi_val, LegendText.Vereinfacht_nu_xi_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_nu_yi_val, LegendText.Vereinfacht_nu_yi_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_beta_mf_val, LegendText.Vereinfacht_beta_mf_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_beta_mdi_val, LegendText.Vereinfacht_beta_mdi_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_Sv_val, LegendText.Vereinfacht_Sv_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_M_fd_val, LegendText.Vereinfacht_M_fd_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_M_fd_wi_val, LegendText.Vereinfacht_M_fd_wi_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_M_did_val, LegendText.Vereinfacht_M_did_desc));
                data.Add(new HelpData(LegendText.Vereinfacht_M_did_wi_val, LegendText.Vereinfacht_M_did_wi_desc));

                AddTableCaption(LegendText.Vereinfacht_Header);

                // The last table ends the legend; no footnote or spacer follows it.
                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                table.CreateTable();
                AddSubreport(table);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the components container when disposing managed resources, then lets the base
        /// report free its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the other two reports, the Detail band gets a page break before each entry except
        /// the first, and Arial and Courier New are never embedded in exported PDFs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help_DIN_EN_NA_konstr));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    }
}
