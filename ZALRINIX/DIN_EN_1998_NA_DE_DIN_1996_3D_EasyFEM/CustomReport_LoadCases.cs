/*
 * Writes the load-combination tables for the DIN EN 3D building: one for the seismic SRSS
 * combinations and two drawn from the wind force sets. Each Fill method adds a chapter header and
 * bookmark, then builds LoadCaseData_DIN_EN rows of running number and description. It adds the
 * table through AddTableReport and closes with a footnote. The seismic numbering matches the
 * 1-based positions in the failing-combinations report, because both derive the same index range
 * from srssComb. Exceptions are swallowed silently, keeping whatever was added before.
 */
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>Generiert einen Bericht der Lastfallkombinationen </summary>
    public class CustomReport_LoadCases_DIN_EN_3D : reportGeneration.ReportDinA4
    {
        private CustomReport cr;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <remarks/>
        public CustomReport_LoadCases_DIN_EN_3D()
        {
            InitializeComponent();
        }


        /// <remarks/>
        public CustomReport_LoadCases_DIN_EN_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }



        /// <summary>
        /// Erstellt die Lastfalltabelle
        /// </summary>
        public void FillLoadCaseTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                AddChapterHeader(ReportCaption.Lastfallkombinationen_EQ);
                SetLastBookmark();
                List<TableData> data = new List<TableData>();
                // Same range mapping as in the failure report: 0 gives 18..25, 1 gives 26..29 and
                // 2 gives 30..33. Any other value keeps 0..0 and lists buildingForces[0] as number
                // 1.
                int ID_start = 0;
                int ID_end = 0;
                if (building.srssComb == 0)
                {
                    ID_start = 18;
                    ID_end = 25;
                }
                else if (building.srssComb == 1)
                {
                    ID_start = 26;
                    ID_end = 29;
                }
                else if (building.srssComb == 2)
                {
                    ID_start = 30;
                    ID_end = 33;
                }
                for (int i = ID_start; i <= ID_end; i++)
                {
                    // Rows are renumbered from 1, so srssComb 2 lists indices 30..33 as 1..4.
                    data.Add(new LoadCaseData_DIN_EN(i - ID_start + 1, building.me.buildingForces[i].desc));
                }
                AddTableReport(50f, 50f, 50f, 40f, data, "tableStyleGrayWhiteBorder", TableDefinition_DIN_EN.loadCaseDefinition);
                AddFootnote(ReportContent.Legend_STAT_Note);

            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Erstellt die Lastfalltabelle
        /// </summary>
        public void FillWindLoadCaseTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                AddChapterHeader(ReportCaption.Lastfallkombinationen_staendig);
                SetLastBookmark();
                List<TableData> data = new List<TableData>();

                // Lists every wind force set except the last twelve, numbered from 1. With twelve
                // or fewer entries the bound is zero or negative and no row is added.
                for (int i = 0; i < building.me.windBuildingForces.Count - 12; i++)
                {
                    data.Add(new LoadCaseData_DIN_EN(i + 1, building.me.windBuildingForces[i].desc));
                }

                AddTableReport(50f, 50f, 50f, 40f, data, "tableStyleGrayWhiteBorder", TableDefinition_DIN_EN.loadCaseDefinition);
                AddFootnote(ReportContent.LegendFavUnfavLeading);
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// Erstellt die Lastfalltabelle
        /// </summary>
        public void FillCharLoadCaseTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                AddChapterHeader(ReportCaption.Lastfallkombinationen_selten);
                SetLastBookmark();
                List<TableData> data = new List<TableData>();

                // Starts at the fixed index 192 and keeps the raw index + 1 as its number, so the
                // first row is 193. With no more than 192 entries the table is empty. With 204
                // entries, this method and the one above split the list as 0..191 and 192..203.
                for (int i = 192; i < building.me.windBuildingForces.Count; i++)
                {
                    data.Add(new LoadCaseData_DIN_EN(i + 1, building.me.windBuildingForces[i].desc));
                }

                AddTableReport(50f, 50f, 50f, 40f, data, "tableStyleGrayWhiteBorder", TableDefinition_DIN_EN.loadCaseDefinition);
                AddFootnote(ReportContent.LegendFavUnfavLeading);
            }
            catch (Exception ex)
            {
            }
        }


        /// <remarks/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designercode
        /// <remarks/>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_LoadCases_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_LoadCases
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
