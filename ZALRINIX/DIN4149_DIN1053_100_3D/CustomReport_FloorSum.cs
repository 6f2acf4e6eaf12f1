/*
 * Builds the report page that tabulates storey masses together with the centres of stiffness and
 * mass. FillFloorMassTable adds a header and bookmark, turns each floor into a StoreyMass3DData
 * row from its DINCompSpecifics_Floor values, and adds a grouped header row. It then renders the
 * table as a subreport and ends with a footnote on the activated masses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_FloorSum : ReportDinA4
    {

        private CustomReport cr;
        /// <summary>
        /// The same object as cr.building, cast once in the constructor; FillFloorMassTable counts
        /// floors through cr.building and reads them through this field.
        /// </summary>
        private BuildingDINfe building;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        //----------------------------------------------------------------------
        #region【Konstruktoren】
        //----------------------------------------------------------------------

        public CustomReport_FloorSum()
        {
            InitializeComponent();
        }

        public CustomReport_FloorSum(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
            this.building = (BuildingDINfe)cr.building;
        }

        #endregion

        //----------------------------------------------------------------------
        #region【Datenfuellmethoden】
        //----------------------------------------------------------------------
        public void FillFloorMassTable()
        {
            try
            {
                AddPageHeader(ZALRINIX.Properties.Text_DIN4149_fe.CR_Caption_StockwerksmassenMittelpunkte);
                SetLastBookmark();

                List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();

                for (int i = 0; i < cr.building.floors.Count; i++)
                {
                    var storey = building.floors[i];
                    // CalcVals must hold a DINCompSpecifics_Floor. The floor's zero-based index i
                    // is passed into the row as well.
                    var spec = (DINCompSpecifics_Floor)storey.CalcVals;
                    data.Add(new StoreyMass3DData(building, spec, i));
                }

                // Extra header row above the column headings, with an empty group, then the centre
                // of stiffness group, then the centre of mass group, passed with 3, 2 and 2.
                var addRows = new List<reportGeneration.ColDesc>();
                addRows.Add(new reportGeneration.ColDesc("", 3));
                addRows.Add(new reportGeneration.ColDesc("Steifigkeitsmittelpunkt", 2));
                addRows.Add(new reportGeneration.ColDesc("Massenschwerpunkt", 2));

                reportGeneration.TableReport tr = new reportGeneration.TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", ZALRINIX.TableDefinition.storeyMasses3DDefinition, addRows);
                tr.CreateTable();
                AddSubreport(tr);
                // German footnote: activated masses for the seismic load case, including
                // proportional live loads.
                AddFootnote("* Aktivierte Massen für den Lastfall Erdbeben inkl. anteiliger Verkehrslasten");
             }
            catch (Exception ex)
            {
            }
        }


        #endregion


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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FloorSum));
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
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
            // CustomReport_FloorSum
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
