/*
 * Builds a report section holding one table of eccentricities for a single floor, with one row for
 * the x direction and one for the y direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using reportGeneration;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    public class CustomReport_Ausmitten : ReportDinA4
    {
        private IContainer components;

        public CustomReport_Ausmitten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the caption and bookmark before the table so that the bookmark refers to this
        /// section. If an exception occurs, filling stops silently and keeps whatever was already
        /// added.
        /// </summary>
        public void FillData(DIN_EN_CompSpecifics_Floor fVals)
        {
            try
            {
                AddTableCaption("Ausmitten");
                SetLastBookmark();

                List<TableData> lData = new List<TableData>();
                lData = new List<TableData>();
                // The direction letter selects which eccentricity values the row takes from fVals.
                lData.Add(new ExcentricitiesData_DIN_EN_2D(fVals, "x"));
                lData.Add(new ExcentricitiesData_DIN_EN_2D(fVals, "y"));

                TableReport report = new TableReport();
                report.SetData(lData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.excentricitiesDefinition);
                report.CreateTable();

                this.AddSubreport(report);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base report
        /// release its bands.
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
