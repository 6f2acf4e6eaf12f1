/*
 * Builds a legend page from a page header and five captioned tables: general, loads, earthquake,
 * masonry and concrete. Each table lists symbol and description pairs read from the LegendText
 * resources. For each section FillHelpTable fills a fresh list of HelpData rows and passes it to a
 * new TableReport, using one shared style and column definition. That table is then appended as a
 * subreport right after its caption, so sections appear in the order they are built. Any exception
 * inside FillHelpTable is swallowed, and the page keeps whatever was added before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Report nimmt alle oder nur benutzerdefinierte Symbol und deren Beschreibung in eine Tabelle auf.
    /// </summary>
    public class CustomReport_CustomHelp : ReportDinA4
    {
        #region private variables
        /// <summary>
        /// Created, given its resources and named in InitializeComponent.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        /// <summary>
        /// Created, given its resources and named in InitializeComponent, like the top margin band
        /// above.
        /// </summary>
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Designer component container; Dispose releases it only when disposing is true and it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CustomReport_CustomHelp()
        {
            // Applies resources to the Detail band and sets it to break the page before each entry
            // except the first. It then registers the Detail and margin bands, all before
            // FillHelpTable adds any content.
            InitializeComponent();
        }

        /// <summary>
        /// Fügt alle benutzerdefinierten (!) Symbole und deren Beschreibung in die Tabelle ein.
        /// </summary>
        public void FillHelpTable()
        {
            // Any exception from here on is caught and ignored. A failure in one section keeps the
            // sections already added, drops the rest, and reports no error to the caller.
            try
            {
                // The header is added before any caption or table, and SetLastBookmark follows it
                // directly.
                AddPageHeader(LegendText.Legende_Header);
                SetLastBookmark();

                // General
                List<TableData> dataList = new List<TableData>();
                // General section, 23 rows mixing geometry, general, load, verification and
                // reinforced-concrete symbols. The list order here is the row order handed to
                // SetData.
                dataList.Add(new HelpData(LegendText.Geometrie_Ag_val, LegendText.Geometrie_Ag_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_A_val, LegendText.Geometrie_A_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_b_val, LegendText.Allgemein_b_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_EIe_val, LegendText.Allgemein_EIe_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_gk_val, LegendText.Lastdaten_gk_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_h_val, LegendText.Geometrie_h_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_Ie_val, LegendText.Allgemein_Ie_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_l_val, LegendText.Geometrie_l_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_lw_val, LegendText.Geometrie_lw_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_LF_val, LegendText.Lastdaten_LF_desc));
                dataList.Add(new HelpData(LegendText.Nachweis_Ned_val, LegendText.Nachweis_Ned_desc));
                dataList.Add(new HelpData(LegendText.Nachweis_Nrd_val, LegendText.Nachweis_Nrd_desc));
                dataList.Add(new HelpData(LegendText.Nachweis_Nwk_val, LegendText.Nachweis_Nwk_desc));
                dataList.Add(new HelpData(LegendText.Nachweis_Nek_val, LegendText.Nachweis_Nek_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_qk_val, LegendText.Lastdaten_qk_desc));

                // The remaining eight general rows go into the same list; the blank line above
                // does not start a new table.
                dataList.Add(new HelpData(LegendText.Geometrie_t_val, LegendText.Geometrie_t_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_uw_val, LegendText.Allgemein_uw_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_XiYi_val, LegendText.Geometrie_XiYi_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_xsys_val, LegendText.Geometrie_xsys_desc));
                dataList.Add(new HelpData(LegendText.Geometrie_alpha_val, LegendText.Geometrie_alpha_desc));
                // These three Stahlbeton entries belong to the general table, not the concrete
                // table further down, which holds only Ecm, Ec0m and fck.
                dataList.Add(new HelpData(LegendText.Stahlbeton_alphat_val, LegendText.Stahlbeton_alphat_desc));
                dataList.Add(new HelpData(LegendText.Stahlbeton_mi_val, LegendText.Stahlbeton_mi_desc));
                dataList.Add(new HelpData(LegendText.Stahlbeton_rho_val, LegendText.Stahlbeton_rho_desc));

                // The caption is added before its subreport so it precedes that table; every
                // section below keeps the same order.
                AddCaption(LegendText.Allgemein_Header);
                // Each section gets its own TableReport instance because each one is added as a
                // separate subreport.
                TableReport helpReport = new TableReport();
                // All five sections pass this same style name and TableDefinition.helpDefinition,
                // so they share one column layout and look. The style is a string key, so a
                // misspelling is not caught at compile time.
                helpReport.SetData(dataList, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                // CreateTable is called only after SetData has supplied both the rows and the
                // column definition.
                helpReport.CreateTable();
                AddSubreport(helpReport);

                //Load
                dataList = new List<TableData>();
                // Load section, five rows. Here psi0 and psi2 take their _4149 description keys
                // instead of the plain _desc keys used in most rows.
                dataList.Add(new HelpData(LegendText.Lastdaten_g_val, LegendText.Lastdaten_g_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_Le_val, LegendText.Lastdaten_Le_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_ug_val, LegendText.Lastdaten_ug_desc));
                dataList.Add(new HelpData(LegendText.Lastdaten_psi0_val, LegendText.Lastdaten_psi0_desc_4149));
                dataList.Add(new HelpData(LegendText.Lastdaten_psi2_val, LegendText.Lastdaten_psi2_desc_4149));

                AddCaption(LegendText.Lastdaten_Header);
                // Reassigning helpReport, and dataList above, instead of clearing them leaves the
                // objects already handed to the general section untouched.
                helpReport = new TableReport();
                helpReport.SetData(dataList, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                helpReport.CreateTable();
                AddSubreport(helpReport);

                //Earthquake
                dataList = new List<TableData>();
                // Earthquake section, 16 rows. Eight of them use _4149 description keys, and S
                // also takes its symbol from Erdbeben_S_val_4149.
                dataList.Add(new HelpData(LegendText.Erdbeben_a_val, LegendText.Erdbeben_a_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_e0_val, LegendText.Erdbeben_e0_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_e1_val, LegendText.Erdbeben_e1_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_e2_val, LegendText.Erdbeben_e2_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_emin_val, LegendText.Erdbeben_emin_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_Fb_val, LegendText.Erdbeben_Fb_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_g_val, LegendText.Erdbeben_g_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_Mw_val, LegendText.Erdbeben_Mw_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_Mst_val, LegendText.Erdbeben_Mst_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_qxqy_val, LegendText.Erdbeben_qxqy_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_Sd_val, LegendText.Erdbeben_Sd_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_S_val_4149, LegendText.Erdbeben_S_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_Ti_val, LegendText.Erdbeben_Ti_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_gamma_val, LegendText.Erdbeben_gamma_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_lambda_val, LegendText.Erdbeben_lambda_desc_4149));
                dataList.Add(new HelpData(LegendText.Erdbeben_phi_val, LegendText.Erdbeben_phi_desc_4149));

                // Same caption, table and subreport sequence as the sections above, with the same
                // style and column definition.
                AddCaption(LegendText.Erdbeben_Header);
                helpReport = new TableReport();
                helpReport.SetData(dataList, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                helpReport.CreateTable();
                AddSubreport(helpReport);

                //Masonry
                dataList = new List<TableData>();
                // Masonry section, the largest at 25 rows, ending with the foot and middle values
                // for area and stress.
                dataList.Add(new HelpData(LegendText.Mauerwerk_a_val, LegendText.Mauerwerk_a_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_bk_val, LegendText.Mauerwerk_bk_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_betaRHS_val, LegendText.Mauerwerk_betaRHS_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_musenkr_val, LegendText.Mauerwerk_musenkr_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_Em_val, LegendText.Mauerwerk_Em_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_ey_val, LegendText.Mauerwerk_ey_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_ez_val, LegendText.Mauerwerk_ez_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_lambdasenkr_val, LegendText.Mauerwerk_lambdasenkr_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_f_val, LegendText.Mauerwerk_f_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_m_val, LegendText.Mauerwerk_m_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_betaNst_val, LegendText.Mauerwerk_betaNst_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_betaRZ_val, LegendText.Mauerwerk_betaRZ_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_hk_val, LegendText.Mauerwerk_hk_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_hs_val, LegendText.Mauerwerk_hs_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_betar_val, LegendText.Mauerwerk_betar_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_SFK_val, LegendText.Mauerwerk_SFK_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_epsr_val, LegendText.Mauerwerk_epsr_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_beta_val, LegendText.Mauerwerk_beta_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_gamma_val, LegendText.Mauerwerk_gamma_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_hr_val, LegendText.Mauerwerk_hr_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_br_val, LegendText.Mauerwerk_br_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_AFuss_val, LegendText.Mauerwerk_AFuss_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_AMitte_val, LegendText.Mauerwerk_AMitte_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_sigmaRand_val, LegendText.Mauerwerk_sigmaRand_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_sigmaMitte_val, LegendText.Mauerwerk_sigmaMitte_desc));

                AddCaption(LegendText.Mauerwerk_Header);
                helpReport = new TableReport();
                helpReport.SetData(dataList, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                helpReport.CreateTable();
                AddSubreport(helpReport);

                //Concrete
                dataList = new List<TableData>();
                // Concrete section, three rows, the smallest table on the page.
                dataList.Add(new HelpData(LegendText.Stahlbeton_Ecm_val, LegendText.Stahlbeton_Ecm_desc));
                dataList.Add(new HelpData(LegendText.Stahlbeton_Ec0m_val, LegendText.Stahlbeton_Ec0m_desc));
                dataList.Add(new HelpData(LegendText.Stahlbeton_fck_val, LegendText.Stahlbeton_fck_desc));

                AddCaption(LegendText.Stahlbeton_Header);
                helpReport = new TableReport();
                helpReport.SetData(dataList, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                helpReport.CreateTable();
                // The last subreport; after it the method returns with no further content.
                AddSubreport(helpReport);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then always lets the base
        /// report dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Codedesigner generierter Code

        /// <summary>
        /// Wird zum Erstellen des Designers und seiner (benutzerdefinierten) Komponenten benötigt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_CustomHelp));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.StylePriority.UseFont = false;
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
