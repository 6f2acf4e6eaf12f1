/*
 * Builds a DIN A4 report holding a wall stiffness table for one floor. FillWallStiffness adds a
 * caption, updates the last bookmark, wraps each supporting wall in a row object and passes the
 * rows to a TableReport, which is built and attached as a subreport. Any exception is caught and
 * ignored, so the report can end with only the caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_WallStiffness_DIN_EN_konstr : ReportDinA4
    {
        private IContainer components = null;

        public CustomReport_WallStiffness_DIN_EN_konstr()
        {
            InitializeComponent();
        }

        public void FillWallStiffness(Floor f, Options opts)
        {
            try
            {
                AddTableCaption(ZALRINIX.Properties.ReportCaption.Wandkennwerte_Festigkeiten);

                // Letzten Bookmark aktualisieren
                SetLastBookmark();

                List<TableData> tableData = new List<TableData>();

                foreach (Wall w in f.walls)
                {
                    // Non-supporting walls get no row, so a floor without supporting walls passes
                    // an empty list on.
                    if (w.IsSupporting)
                    {
                        // If a supporting wall's CalcVals is not DIN_EN_CompSpecifics_Wall, the
                        // cast throws and no table is added.
                        TableData td = new WallStiffnessData2020SE((DIN_EN_CompSpecifics_Wall)w.CalcVals, w, opts.wallColors);
                        tableData.Add(td);
                    }
                }
                TableReport rep = new TableReport();
                rep.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallStiffnessDefinition2020se);
                rep.CreateTable();
                AddSubreport(rep);
            }
            catch (Exception ex)
            {}
        }

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallStiffness_DIN_EN_konstr));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_WallStiffness
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
