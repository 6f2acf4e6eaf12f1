/*
 * Report section for one floor's eccentricities. FillData adds a caption and a bookmark, then a
 * gray-white table subreport with one row per direction, x and y, built from the floor values with
 * the eccentricities table definition.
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
        /// Any exception is swallowed, so a failure leaves the report with whatever was added
        /// before it, such as only the caption.
        /// </summary>
        public void FillData(DIN_EN_CompSpecifics_Floor fVals)
        {
            try
            {
                AddTableCaption(Properties.ReportCaption.Ausmitten);                
                SetLastBookmark();
                                
                List<TableData> data = new List<TableData>();
                
                data = new List<TableData>();                
                data.Add(new ExcentricitiesData(fVals, "x"));
                data.Add(new ExcentricitiesData(fVals, "y"));
                
                var r = new TableReport();
                r.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.excentricitiesDefinition);
                r.CreateTable();
                this.AddSubreport(r);                          
            }
            catch (Exception)
            {}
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Ausmitten
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		    
		}
    }
}
