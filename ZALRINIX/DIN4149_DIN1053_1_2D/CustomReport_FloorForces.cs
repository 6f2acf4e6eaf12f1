/*
 * Adds the table of storey forces from the mass- and height-proportional distribution of the
 * earthquake load. FillFloorForces builds one FloorForcesRepData_DIN1053_1_2D row per floor, from
 * the highest floor index down, adds a final row built with index -1, and passes the rows to a
 * TableReport laid out by TableDefinition.floorForcesDefinition. Any exception puts its message
 * into the report as text instead of the table.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using reportGeneration;
namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport_FloorForces.
    /// </summary>
    public class CustomReport_FloorForces_DIN1053_1_2D : ReportDinA4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_FloorForces_DIN1053_1_2D()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void FillFloorForces(BuildingDINcomp_base building, DIN4149_comp_base.DIN4149_comp_globals Globals)
        {
            try
            {
                AddTableCaption("Stockwerkskräfte aus massen- und höhenproportionaler Verteilung der Erdbebenlast");
                SetLastBookmark();

                List<TableData> stabData = new List<TableData>();
                // Counting i down from floors.Count and passing i - 1 lists the indices from last
                // to first; with three floors the rows get 2, 1, 0 and then -1.
                for (Int32 i = building.floors.Count; i > 0; i--)
                {
                    stabData.Add(new FloorForcesRepData_DIN1053_1_2D(building, i - 1));
                }
                stabData.Add(new FloorForcesRepData_DIN1053_1_2D(building, -1));

                TableReport tableReport = new TableReport();
                tableReport.SetData(stabData, "tableStyleGrayWhiteBorder", TableDefinition.floorForcesDefinition);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FloorForces_DIN1053_1_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_FloorForces
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
