/*
 * Builds a report section that lists a floor's eccentricities. It adds a caption, sets a bookmark
 * tied to the parent control, and appends one table with an x row and a y row as a subreport. An
 * exception ends the section with no message.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;


namespace ZALRINIX
{
    public class CustomReport_Ausmitten : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;


        public CustomReport_Ausmitten()
        {
            InitializeComponent();
        }


        public void FillData(DIN_EN_CompSpecifics_Floor fVals, XRControl parent)
        {
            try
            {
                AddTableCaption(Properties.ReportCaption.Ausmitten);
                SetLastBookmark(parent);
                List<reportGeneration.TableData> tableData = new List<reportGeneration.TableData>();
                tableData = new List<reportGeneration.TableData>();
                // One row per direction, x first and then y, both built from the same floor
                // values.
                tableData.Add(new ExcentricitiesData(fVals, "x"));
                tableData.Add(new ExcentricitiesData(fVals, "y"));
                reportGeneration.TableReport tableReport = new reportGeneration.TableReport();
                // CreateTable runs after SetData, so it builds from the rows and definition just
                // set.
                tableReport.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.excentricitiesDefinition);
                tableReport.CreateTable();
                AddSubreport(tableReport);
            }
            catch (Exception) { }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer setup between BeginInit and EndInit, so the band height and band list are
        /// applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            Detail.HeightF = 50F;
            Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
