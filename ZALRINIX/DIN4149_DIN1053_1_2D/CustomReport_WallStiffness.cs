/*
 * Builds a report section that tables the stiffness and strength values of one storey's supporting
 * walls. FillWallStiffness adds a caption and bookmark, turns each supporting wall's CalcVals into
 * a WallStiffnessData row with the option's wall colours, then builds a TableReport with a fixed
 * style and table definition and appends it as a subreport. The constructor runs
 * InitializeComponent, which sets up the detail and margin bands from resources.
 */
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /// <summary>
    /// Report section listing the stiffness and strength values of all supporting walls of one
    /// storey.
    /// </summary>
    public class CustomReport_WallStiffness_DIN1053_1_2D : ReportDinA4
    {
        private IContainer components; 

        public CustomReport_WallStiffness_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every supporting wall must carry DINCompSpecifics_Wall CalcVals. A cast failure, like
        /// any exception, ends the section with no error shown.
        /// </summary>
        public void FillWallStiffness(Floor f, Options opts)
        {
            DINCompSpecifics_Wall dinc;
            try
            {
                AddTableCaption("Wandkennwerte und Festigkeiten");
                SetLastBookmark();
                List<TableData> data = new List<TableData>();
                foreach (Wall w in f.walls)
                {
                    // Only supporting walls are listed, so a storey without any gives an empty
                    // table.
                    if (w.IsSupporting)
                    {
                        dinc = (DINCompSpecifics_Wall)w.CalcVals;
                        data.Add(new WallStiffnessData(dinc, w, opts.wallColors));
                    }
                }
                TableReport tr = new TableReport();
                // The rows, style and definition are handed over before CreateTable builds the
                // table.
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallStiffness4149Definition);
                tr.CreateTable();
                // If anything here throws, the caption added earlier stays in the report without a
                // table.
                AddSubreport(tr);
            }
            catch (Exception ex)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Registers the detail band and both margin bands, and keeps Arial and Courier New out of
        /// embedded PDF fonts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallStiffness_DIN1053_1_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(Detail, "Detail");
            // 
            // Detail
            // 
            Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_WallStiffness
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
