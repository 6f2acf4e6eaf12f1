/*
 * Adds the wind load chapter with two tables of per-floor wind forces and their points of
 * application: one for the positive x and y directions and one for the negative directions. Each
 * floor adds one row to both lists, labelled with its one-based position in building.floors, and
 * the forces are summed into a closing Σ row for each table. When building.UseNegativeWindLoads is
 * false, the negative table repeats the positive forces and points, so both tables show the same
 * numbers. Any exception puts its message into the report as text.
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
    /// Summary description for CustomReport_FloorForcesWind.
    /// </summary>
    public class CustomReport_FloorForcesWind : ReportDinA4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_FloorForcesWind()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void FillFloorForcesWind(Building building)
        {
            try
            {
                AddChapterHeader("Lastdaten für Wind");
                SetLastBookmark();

                // These running sums feed the Σ rows. They start at zero, so with no floors each Σ
                // row shows only zeros.
                Double wfor_xp = 0;                     // Windkraft in positive x-Richtung FW (positves x)
                Double wfor_yp = 0;                     // Windkraft in positive y-Richtung FW (positves y)
                Double wfor_xn = 0;                     // Windkraft in negative x-Richtung FW (negatives x)
                Double wfor_yn = 0;                     // Windkraft in negative y-Richtung FW (negatives y)

                List<TableData> wind_pData = new List<TableData>();
                List<TableData> wind_nData = new List<TableData>();
                foreach (Floor f in building.floors)
                {
                    // The WindForcesData arguments pass, in order, the label, the x force with the
                    // y point of application, and the y force with the x point of application.
                    wind_pData.Add(
                        new WindForcesData(String.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceX, f.WindPointOfApplicationY, f.WindForceY, f.WindPointOfApplicationX));

                    wfor_xp += f.WindForceX;
                    wfor_yp += f.WindForceY;

                    // Only this flag decides which values go into the negative table and its sums.
                    if (building.UseNegativeWindLoads)
                    {
                        wind_nData.Add(
                            new WindForcesData(String.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceXNeg, f.WindPointOfApplicationYNeg, f.WindForceYNeg, f.WindPointOfApplicationXNeg));

                        wfor_xn += f.WindForceXNeg;
                        wfor_yn += f.WindForceYNeg;
                    }
                    else
                    {
                        wind_nData.Add(
                            new WindForcesData(String.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceX, f.WindPointOfApplicationY, f.WindForceY, f.WindPointOfApplicationX));

                        wfor_xn += f.WindForceX;
                        wfor_yn += f.WindForceY;
                    }
                }

                // The Σ rows carry the summed forces and 0 for both points of application; two
                // floors with WindForceX 10 and 15 give 25 in the x sum.
                wind_pData.Add(new WindForcesData("Σ", wfor_xp, 0, wfor_yp, 0));
                wind_nData.Add(new WindForcesData("Σ", wfor_xn, 0, wfor_yn, 0));

                List<ColDesc> grouping = new List<ColDesc>();
                // The groups span 1 + 2 + 2 = 5 columns: the floor label, then two columns for
                // each direction.
                grouping.Add(new ColDesc("", 1));
                grouping.Add(new ColDesc("Positve x-Richtung", 2));
                grouping.Add(new ColDesc("Positive y-Richtung", 2));

                TableReport tableReport = new TableReport();
                tableReport.SetData(wind_pData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.windForcesDefinition, grouping);
                tableReport.CreateTable();
                AddSubreport(tableReport);

                grouping = new List<ColDesc>();
                grouping.Add(new ColDesc("", 1));
                grouping.Add(new ColDesc("Negative x-Richtung", 2));
                grouping.Add(new ColDesc("Negative y-Richtung", 2));

                // The second table gets a fresh TableReport and a rebuilt grouping with the
                // negative direction titles, and is appended after the first.
                tableReport = new TableReport();
                tableReport.SetData(wind_nData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.windForcesDefinition, grouping);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only when disposing is true and a container exists, then
        /// always calls the base report's Dispose.
        /// </summary>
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FloorForcesWind));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_FloorForcesWind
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
