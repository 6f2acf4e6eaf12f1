/*
 * Builds a legend report that explains the symbols used in the structural printout. FillHelpTable
 * adds a page header and bookmark, then three captioned tables in a fixed order: general symbols,
 * earthquake symbols and masonry symbols. Each row pairs a symbol text with its description from
 * LegendText. All three tables share one style and one table definition. Any exception silently
 * stops the filling and leaves whatever was already added.
 */
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace ZALRINIX
{
    /// <summary>
    /// Content appears only through FillHelpTable; the constructor just runs the designer setup.
    /// </summary>
    public class CustomReport_Help_DIN_EN_NA_konstr : ReportDinA4
    {
        private IContainer components = null;

        public CustomReport_Help_DIN_EN_NA_konstr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each table is built the same way: fill a list of HelpData rows, add the caption, then
        /// create a TableReport and add it as a subreport, so every caption stands directly above
        /// its table.
        /// </summary>
        public void FillHelpTable()
        {
            // Exceptions are swallowed without any message, so a failure leaves a partly filled
            // legend with no hint of the cause.
            try
            {
                AddPageHeader(LegendText.Legende_Header);
                SetLastBookmark();

                List<TableData> dataList = new List<TableData>();

                dataList.Add(new HelpData(LegendText.Allgemein_b_val, LegendText.Allgemein_b_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_h_val, LegendText.Allgemein_h_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_l_val, LegendText.Allgemein_l_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_lw_val, LegendText.Allgemein_lw_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_t_val, LegendText.Allgemein_t_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_XY_val, LegendText.Allgemein_XY_desc));
                dataList.Add(new HelpData(LegendText.Allgemein_Xi_val, LegendText.Allgemein_Xi_desc));

                AddTableCaption(LegendText.Allgemein_Header);

                TableReport t = new TableReport();
                // The NoHeaderLegend style with helpDefinition is used for all three tables,
                // giving them an identical layout.
                t.SetData(dataList, TableStyle.StyleType.tableStyleGrayWhiteBorderNoHeaderLegend, TableDefinition.helpDefinition);
                t.CreateTable();
                AddSubreport(t);

                // A new list is needed for each table; adding to the old one would repeat the
                // earlier rows in the next table.
                dataList = new List<TableData>();

                dataList.Add(new HelpData(LegendText.Erdbeben_agr_val, LegendText.Erdbeben_agr_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_k_val, LegendText.Erdbeben_k_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_kr_val, LegendText.Erdbeben_kr_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_SeT_val, LegendText.Erdbeben_SeT_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_S_val, LegendText.Erdbeben_S_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_Tb_val, LegendText.Erdbeben_Tb_desc));
                dataList.Add(new HelpData(LegendText.Erdbeben_gamma_val, LegendText.Erdbeben_gamma_desc));

                AddTableCaption(LegendText.Erdbeben_Header);

                t = new TableReport();
                t.SetData(dataList, TableStyle.StyleType.tableStyleGrayWhiteBorderNoHeaderLegend, TableDefinition.helpDefinition);
                t.CreateTable();
                AddSubreport(t);

                dataList = new List<TableData>();

                // The masonry table is the longest, with twelve symbol rows.
                dataList.Add(new HelpData(LegendText.Mauerwerk_Em_val, LegendText.Mauerwerk_Em_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_fk_val, LegendText.Mauerwerk_fk_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_fvk0_val, LegendText.Mauerwerk_fvk0_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_fbtcal_val, LegendText.Mauerwerk_fbtcal_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_hu_val, LegendText.Mauerwerk_hu_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_lol_val, LegendText.Mauerwerk_lol_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_lu_val, LegendText.Mauerwerk_lu_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_SFK_val, LegendText.Mauerwerk_SFK_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_alphat_val, LegendText.Mauerwerk_alphat_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_mi_val, LegendText.Mauerwerk_mi_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_rho_val, LegendText.Mauerwerk_rho_desc));
                dataList.Add(new HelpData(LegendText.Mauerwerk_phi_unendl_val, LegendText.Mauerwerk_phi_unendl_desc));

                AddTableCaption(LegendText.Mauerwerk_Header);

                t = new TableReport();
                t.SetData(dataList, TableStyle.StyleType.tableStyleGrayWhiteBorderNoHeaderLegend, TableDefinition.helpDefinition);
                t.CreateTable();
                AddSubreport(t);
            }
            catch
            {
                // nix machen   
            }
        }



        /// <summary>
        /// Disposes the designer container, if any, before the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help_DIN_EN_NA_konstr));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            ((DevExpress.XtraReports.UI.Band)(this.Detail)).PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Help_DIN_EN_NA_konstr
            // 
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
