/*
 * Builds a legend report of seven two-column tables, each row pairing a LegendText _val text with
 * its matching _desc text. FillHelpTable adds a page header, then repeats the same steps for every
 * group: collect HelpData rows, add a caption, hand the rows to a new TableReport with the shared
 * legend style and helpDefinition layout, build it, and add it as a subreport. The tables follow
 * call order: Geometrie, Lastdaten, Erdbeben, Mauerwerk, Stahlbeton, the CSM capacity curve, then
 * CSM. The designer setup adds a group header band that begins with a page break.
 */
using CSMBasics;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ZALRINIX
{
    /// <summary>
    /// Only FillHelpTable adds content; construction just runs the designer setup.
    /// </summary>
    public class CustomReport_Help_DIN_EN_NA_CSM : ReportDinA4
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set up in InitializeComponent with PageBreak.BeforeBand, so a new page starts before
        /// this band is printed.
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        #region Constructor
        /// <summary>
        /// InitializeComponent applies the resource layout and registers the bands; FillHelpTable
        /// adds the content later.
        /// </summary>
        public CustomReport_Help_DIN_EN_NA_CSM()
            : base()
        {
            //
            // Required for Designer support
            //
            InitializeComponent();
        }
        #endregion
        #region public functions
        public void FillHelpTable()
        {
            // Any exception ends the method at once: blocks not yet reached are left out, and no
            // message is added to the report.
            try
            {
                AddPageHeader(ZALRINIX.Properties.LegendText.Legende_Header);

                SetLastBookmark();
                // items1 is typed as List<TableData>; AddRange of a HelpData array compiles
                // because HelpData converts to TableData.
                List<TableData> items1 = new List<TableData>();
                // Seven Geometrie rows, each built from a matching _val and _desc resource pair.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_Ag_val, ZALRINIX.Properties.LegendText.Geometrie_Ag_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_h_val, ZALRINIX.Properties.LegendText.Geometrie_h_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_lw_val, ZALRINIX.Properties.LegendText.Geometrie_lw_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_t_val, ZALRINIX.Properties.LegendText.Geometrie_t_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_XY_val, ZALRINIX.Properties.LegendText.Geometrie_XY_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_XiYi_val, ZALRINIX.Properties.LegendText.Geometrie_XiYi_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Geometrie_xsys_val, ZALRINIX.Properties.LegendText.Geometrie_xsys_desc)
                });

                // Every block adds its caption before its subreport, so the caption comes first.
                AddTableCaption(ZALRINIX.Properties.LegendText.Geometrie_Header);
                TableReport berichtT1 = new TableReport();
                // All seven tables pass the same style name and TableDefinition.helpDefinition. A
                // layout change for one legend table therefore has to be repeated in every SetData
                // call to keep them alike.
                berichtT1.SetData(items1,
                    "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);

                // In every block CreateTable runs after SetData and before AddSubreport.
                berichtT1.CreateTable();

                // The finished table is embedded in this report as a subreport.
                AddSubreport(berichtT1);

                // A new list is assigned rather than clearing items1, so the list handed to the
                // previous table stays unchanged.
                items1 = new List<TableData>();
                // Four Lastdaten rows.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_gk_val, ZALRINIX.Properties.LegendText.Lastdaten_gk_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_qki_val, ZALRINIX.Properties.LegendText.Lastdaten_qki_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_psi0_val, ZALRINIX.Properties.LegendText.Lastdaten_psi0_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Lastdaten_psi2_val, ZALRINIX.Properties.LegendText.Lastdaten_psi2_desc)
                });
                AddTableCaption(ZALRINIX.Properties.LegendText.Lastdaten_Header);
                // The variable berichtT1 is reused, but each block creates a fresh TableReport, so
                // every subreport gets its own instance.
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                items1 = new List<TableData>();
                // Fourteen Erdbeben rows, the longest table in the legend.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_agr_val, ZALRINIX.Properties.LegendText.Erdbeben_agr_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_sapr_val, ZALRINIX.Properties.LegendText.Erdbeben_sapr_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e0_val, ZALRINIX.Properties.LegendText.Erdbeben_e0_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e1_val, ZALRINIX.Properties.LegendText.Erdbeben_e1_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_e2_val, ZALRINIX.Properties.LegendText.Erdbeben_e2_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_emin_val, ZALRINIX.Properties.LegendText.Erdbeben_emin_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Mw_val, ZALRINIX.Properties.LegendText.Erdbeben_Mw_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Mst_val, ZALRINIX.Properties.LegendText.Erdbeben_Mst_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Sd_val, ZALRINIX.Properties.LegendText.Erdbeben_Sd_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_S_val, ZALRINIX.Properties.LegendText.Erdbeben_S_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Tb_val, ZALRINIX.Properties.LegendText.Erdbeben_Tb_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_Ti_val, ZALRINIX.Properties.LegendText.Erdbeben_Ti_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_gamma_val, ZALRINIX.Properties.LegendText.Erdbeben_gamma_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Erdbeben_phi_val, ZALRINIX.Properties.LegendText.Erdbeben_phi_desc)
                });
                AddTableCaption(ZALRINIX.Properties.LegendText.Erdbeben_Header);
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                items1 = new List<TableData>();
                // Eleven Mauerwerk rows.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_Em_val, ZALRINIX.Properties.LegendText.Mauerwerk_Em_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fk_val, ZALRINIX.Properties.LegendText.Mauerwerk_fk_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fvk0_val, ZALRINIX.Properties.LegendText.Mauerwerk_fvk0_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_fbtcal_val, ZALRINIX.Properties.LegendText.Mauerwerk_fbtcal_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_hu_val, ZALRINIX.Properties.LegendText.Mauerwerk_hu_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_lol_val, ZALRINIX.Properties.LegendText.Mauerwerk_lol_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_lu_val, ZALRINIX.Properties.LegendText.Mauerwerk_lu_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_SFK_val, ZALRINIX.Properties.LegendText.Mauerwerk_SFK_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_alphat_val, ZALRINIX.Properties.LegendText.Mauerwerk_alphat_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_mi_val, ZALRINIX.Properties.LegendText.Mauerwerk_mi_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Mauerwerk_rho_val, ZALRINIX.Properties.LegendText.Mauerwerk_rho_desc)
                });
                AddTableCaption(ZALRINIX.Properties.LegendText.Mauerwerk_Header);
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                items1 = new List<TableData>();
                // Five Stahlbeton rows.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_Ecm_val, ZALRINIX.Properties.LegendText.Stahlbeton_Ecm_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_fck_val, ZALRINIX.Properties.LegendText.Stahlbeton_fck_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_alphat_val, ZALRINIX.Properties.LegendText.Stahlbeton_alphat_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_mi_val, ZALRINIX.Properties.LegendText.Stahlbeton_mi_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Stahlbeton_rho_val, ZALRINIX.Properties.LegendText.Stahlbeton_rho_desc)
                });
                AddTableCaption(ZALRINIX.Properties.LegendText.Stahlbeton_Header);
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                items1 = new List<TableData>();
                // Eight rows under CSM_Capacity_Curve_Header; the last one comes from the
                // Nachweis_psi texts rather than the CSM_ ones.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_K_e_val, ZALRINIX.Properties.LegendText.CSM_K_e_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_V_SS_val, ZALRINIX.Properties.LegendText.CSM_V_SS_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_V_SZ_val, ZALRINIX.Properties.LegendText.CSM_V_SZ_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_V_BL_val, ZALRINIX.Properties.LegendText.CSM_V_BL_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_V_max_val, ZALRINIX.Properties.LegendText.CSM_V_max_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_d_1_val, ZALRINIX.Properties.LegendText.CSM_d_1_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_d_2_val, ZALRINIX.Properties.LegendText.CSM_d_2_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.Nachweis_psi_val, ZALRINIX.Properties.LegendText.Nachweis_psi_desc)
                });
                AddTableCaption(ZALRINIX.Properties.LegendText.CSM_Capacity_Curve_Header);
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                AddSubreport(berichtT1);

                items1 = new List<TableData>();
                // Nine rows under CSM_Header, the final table.
                items1.AddRange(new HelpData[]{
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_m_stern_val, ZALRINIX.Properties.LegendText.CSM_m_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_dy_stern_val, ZALRINIX.Properties.LegendText.CSM_dy_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_dmax_stern_val, ZALRINIX.Properties.LegendText.CSM_dmax_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_Fy_stern_val, ZALRINIX.Properties.LegendText.CSM_Fy_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_Gamma1_val, ZALRINIX.Properties.LegendText.CSM_Gamma1_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_T_stern_val, ZALRINIX.Properties.LegendText.CSM_T_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_Se_T_stern_val, ZALRINIX.Properties.LegendText.CSM_Se_T_stern_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_mu_val, ZALRINIX.Properties.LegendText.CSM_mu_desc),
                   new HelpData(ZALRINIX.Properties.LegendText.CSM_phi_i_val, ZALRINIX.Properties.LegendText.CSM_phi_i_desc)
                   });
                AddTableCaption(ZALRINIX.Properties.LegendText.CSM_Header);
                berichtT1 = new TableReport();
                berichtT1.SetData(items1, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);
                berichtT1.CreateTable();

                // Last subreport; nothing else is added after it.
                AddSubreport(berichtT1);
            }
            catch (Exception e) { }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; base.Dispose is
            // called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help_DIN_EN_NA_CSM));
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // GroupHeader1
            // 
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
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
            // CustomReport_Help_DIN_EN_NA_CSM
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.GroupHeader1,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.GroupHeader1, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
