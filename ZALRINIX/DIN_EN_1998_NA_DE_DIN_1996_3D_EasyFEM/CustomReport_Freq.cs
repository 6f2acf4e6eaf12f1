/*
 * Builds a report section on the building's eigenfrequency results: a table with one row per mode
 * showing frequency, period and the effective mass factors in x and y as percentages, followed by
 * text lines for the total mass and the activated mass per direction. The constructor that takes a
 * CustomReport stores it, and FillFrqTable then reads the building from it and casts it to the 3D
 * EasyFEM building type. Any exception inside FillFrqTable is caught and ignored, so the section
 * keeps whatever was added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>Generiert einen Bericht der Eigenfrequenzen </summary>
    public class CustomReport_Freq_DIN_EN_3D : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Source of the building results. It stays null with the parameterless constructor, so
        /// FillFrqTable then ends in its catch block.
        /// </summary>
        private CustomReport cr;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <remarks/>
        public CustomReport_Freq_DIN_EN_3D()
        {
            InitializeComponent();
        }


        /// <remarks/>
        public CustomReport_Freq_DIN_EN_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }


        /// <summary>
        /// Eigenfrequenzenberechnung
        /// </summary>
        public void FillFrqTable()
        {
            try
            {
                // The cast throws if cr.building is another building type. The exception is caught
                // below, before any header or table is added.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;
                AddPageHeader(ReportCaption.Eigenfrequencies);
                SetLastBookmark();
                List<TableData> dataStairs = new List<TableData>();
                // These are sums over all listed modes. For example, modes with 62, 20 and 8
                // percent give an activated mass of 90 percent.
                double ActMassx = 0;
                double ActMassy = 0;
                // With an empty freqPeriList, the table has no rows and both activated mass lines
                // print 0.
                for (int i = 0; i < building.me.eigenFreqResults.freqPeriList.Count; i++)
                {
                    ResFreq resFreq = building.me.eigenFreqResults.freqPeriList[i];
                    // One row is added per iteration, so k always equals i. ersMassFaktList needs
                    // at least as many entries as freqPeriList.
                    int k = dataStairs.Count;
                    // The factors are shown as percentages, for example 0.62 becomes 62.
                    dataStairs.Add(new EigenfreqData(resFreq.mode, resFreq.freq, resFreq.peri, building.me.eigenFreqResults.ersMassFaktList[k].emfx * 100, building.me.eigenFreqResults.ersMassFaktList[k].emfy * 100));
                    ActMassx += building.me.eigenFreqResults.ersMassFaktList[k].emfx * 100;
                    ActMassy += building.me.eigenFreqResults.ersMassFaktList[k].emfy * 100;
                }

                TableReport tab = new TableReport();
                tab.SetData(dataStairs, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.eigenfreqDefinition);
                tab.CreateTable();
                // The subreport is added before the text lines, so the totals appear below the
                // table.
                this.AddSubreport(tab);

                // gmx is printed through the TotalMass_Tons text.
                this.AddText(string.Format(ReportContent.TotalMass_Tons, building.me.eigenFreqResults.massFakt.gmx));
                this.AddText(string.Format(ReportContent.ActivatedMass_X_Percent, ActMassx));
                this.AddText(string.Format(ReportContent.ActivatedMass_Y_Percent, ActMassy));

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
            // The base class is disposed after the designer components.
            base.Dispose(disposing);
        }


        #region Designercode
        /// <remarks/>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Freq_DIN_EN_3D));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.Detail.StylePriority.UseFont = false;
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
            // CustomReport_Freq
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
