/*
 * Produces two joist result tables, one for the linear and one for the dynamic force sets of
 * building.me. FillData defines seven columns: load case, floor, joist and four right-aligned
 * numeric values. For each set, it walks every floor force entry and every joist, then adds a
 * captioned TableReport built from the shared header list. Both tables use the same data list and
 * the same column definitions. Exceptions are caught with no output, so a failure ends the report
 * at that point.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>Generiert einen Bericht der Unterzugsergebnisse </summary>
    public class CustomReport_JoistDebug : reportGeneration.ReportDinA4
    {


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <remarks/>
        public CustomReport_JoistDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt die Unterzugstabellen</summary>
        public void FillData(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                // The integer after "-" runs 0 to 6 in column order. Only the first column gets a
                // width value (400) here, and CalcColWidth is then called with 1800.
                List<ColDesc> headers = new List<ColDesc>();
                headers.Add(new ColDesc(400, LegendText.Lastdaten_LF_desc, "-",0));
                headers.Add(new ColDesc(0, Text_Common.ReportTableRowCaption_Floor, "-",1));
                headers.Add(new ColDesc(0, Text_MINEA_Main.CADImport_GeoType_Unterzug, "-",2));
                // The four numeric columns use ReportFormat.DefaultDouble and middle-right
                // alignment, and their captions are literal strings rather than resources.
                headers.Add(new ColDesc(0, "A ned", "-",3, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                headers.Add(new ColDesc(0, "B ned", "-",4, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                headers.Add(new ColDesc(0, "A med", "-",5, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                headers.Add(new ColDesc(0, "B med", "-",6, ReportFormat.DefaultDouble, DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                CalcColWidth(headers, 1800);
                List<List<object>> data = new List<List<object>>();
                List<object> tmpCols = new List<object>();

                // Traversal order is force set, then floor force entry, then joist within that
                // floor.
                for (int i = 0; i < building.me.linearForces.Count; i++)
                {
                    for (int k = 0; k < building.me.linearForces[i].floorForces.Count; k++)
                    {
                        for (int l = 0; l < building.me.linearForces[i].floorForces[k].joistForces.Count; l++)
                        {
                            JoistForcesBase JF = building.me.linearForces[i].floorForces[k].joistForces[l];
                        }
                    }
                }
                AddTableCaption(ReportContent.BeamResultsLinear);
                TableReport tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorderUnitRow", headers);
                tab.CreateTable();
                this.AddSubreport(tab);

                // The dynamic table reuses the same data list and headers. The list is cleared
                // only after the linear table has been created and added.
                data.Clear();

                for (int i = 0; i < building.me.dynamicForces.Count; i++)
                {
                    for (int k = 0; k < building.me.dynamicForces[i].floorForces.Count; k++)
                    {
                        for (int l = 0; l < building.me.dynamicForces[i].floorForces[k].joistForces.Count; l++)
                        {
                            JoistForcesBase JF = building.me.dynamicForces[i].floorForces[k].joistForces[l];
                        }
                    }
                }
                // Second table, built the same way from building.me.dynamicForces under its own
                // caption.
                AddTableCaption(ReportContent.BeamResultsDynamic);
                tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorderUnitRow", headers);
                tab.CreateTable();
                this.AddSubreport(tab);

            }
            catch (Exception ex)
            {
            }
        }

        /// <remarks/>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent always creates components in this class, so this branch disposes
            // that container.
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
            components = new System.ComponentModel.Container();
        }
        #endregion
    }


}
