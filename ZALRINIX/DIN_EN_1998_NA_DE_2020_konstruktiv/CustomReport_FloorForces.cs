/*
 * Adds one table showing how the earthquake forces are spread over the floors of a building.
 * FillFloorForces writes a caption and a bookmark, builds one FloorForcesRepData row per floor
 * index from the highest down to zero, adds a final row built with index -1, and hands all rows to
 * a TableReport added as a subreport. Any exception ends filling quietly and keeps what was
 * already added.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using reportGeneration;
using static ZALRINIX.Norm;
using ZALRINIX.Properties;


namespace ZALRINIX
{
    public class CustomReport_FloorForces : ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;

        public CustomReport_FloorForces()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Fills the distribution of the earthquake forces over the floors into the table
        /// </summary>
        /// <param name="building">Building whose floor forces are reported</param>
        /// <param name="Globals">Norm settings</param>
        public void FillFloorForces(BuildingDIN_EN_1998_NA_DE_base building, NormGlobals Globals)
        {
            try
            {
                //Tabellenueberschrift
                AddTableCaption(ReportContent.Floor_forces_eq_distribution);

                // Placed right after the caption, before the table is built.
                SetLastBookmark();

                List<TableData> data = new List<TableData>();

                TableReport table;

                // With 3 floors the loop gives indices 2, 1, 0, so the row for floors[2] comes
                // first; with no floors it adds nothing.
                for (int i = building.floors.Count; i > 0; i--)
                {
                    data.Add(new FloorForcesRepData(building, i - 1));
                }

                // The one row built with an index outside floors is always appended last, even
                // when the floor list is empty.
                data.Add(new FloorForcesRepData(building, -1));
                
                table = new TableReport();
                // Unlike the evidence tables, this style keeps its header row, and the columns
                // come from floorForcesDefinition.
                table.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.floorForcesDefinition);
                table.CreateTable();
                AddSubreport(table);

            }
            catch (Exception)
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FloorForces));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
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
