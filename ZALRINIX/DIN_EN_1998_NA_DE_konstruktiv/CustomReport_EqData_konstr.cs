/*
 * Builds the earthquake data appendix of a report for a constructive-masonry DIN EN 1998 building.
 * FillEqDataNew adds a page header and a property table covering zone, significance, damping,
 * floor count and storey heights. It follows this with a chart of the spectrum from createSpectrum
 * and, unless a custom spectrum is in use, a table of the ground parameters matching the
 * building's subsoil and bedrock classes. The building is taken from cr and cast to
 * BuildingDINEN1998_konstr. Any exception stops the filling and prints its message into the report
 * as text.
 */
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;

namespace ZALRINIX
{
    /**
     * \ingroup Konstruktiv_Mauerwerk
     * @brief Erdbebendaten
     * 
     * Reportklasse, welche die Erdbebendaten als Anhang in die Statik ausdruckt.
     */
    public class CustomReport_EqData_konstr : CustomReport_EqData
    {
        /// <summary>
        /// Designer container; it is disposed in Dispose when set.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Both constructors run the designer setup first and then Global.SetScale on this report.
        /// </summary>
        public CustomReport_EqData_konstr()
        {
            InitializeComponent();
            Global.SetScale(this);
		}

        /// <summary>
        /// Hands the given report cr to the base constructor before the designer setup runs.
        /// </summary>
        public CustomReport_EqData_konstr(CustomReport cr)
       : base(cr)
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /**
         * @brief Endgültige Methode, welche erst Berechnungen durchführt und anschließend den Reportinhalt erstellt
         */
        public override void FillEqDataNew()
        {
            try
            {
                base.AddPageHeader(ReportCaption.Erdbebendaten);
                base.SetLastBookmark();
                // The cast throws for any other building type; the catch then writes the exception
                // message into the report.
                BuildingDINEN1998_konstr building = (BuildingDINEN1998_konstr)cr.building;

                List<TableData> dataList = new List<TableData>();

                // A custom spectrum counts only if the norm allows one and the building has one.
                // The same test chooses the damping row, the chart title and whether the ground
                // table appears.
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Erdbebenzone, ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                else
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Erdbebenzone, building.EQZone));

                // The significance category is printed as a Roman numeral only when it is
                // positive; otherwise only the factor row appears.
                if (building.SignificanceCategory > 0)
                {
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungskategorie, signiLantatra2Roman(building.SignificanceCategory)));
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }
                else
                {
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }

                // The p format multiplies by 100, so a damping of 0.05 prints as 5.00 % (exact
                // text depends on culture).
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Viskose_Daempfung, ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                else
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Viskose_Daempfung, string.Format("{0:p}", building.ViscousDamping)));

                dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));

                // With a single floor plan, one height taken from the first floor stands for all
                // storeys. Otherwise each floor gets its own row.
                if (building.SingleFloorPlan)
                {
                    dataList.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, 
                                                   string.Format("{0:f1} cm", cr.building.floors[0].Height)));
                }
                else
                {
                    foreach (Floor f in building.floors)
                    {
                        // IndexOf is zero-based, so adding 1 labels the third floor in the list as
                        // 3.
                        dataList.Add(new SpectInfoData(String.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, building.floors.IndexOf(f) + 1), 
                                                       string.Format("{0:f1} cm", f.Height)));
                    }
                }

                TableReport tableP = new TableReport();
                tableP.SetData(dataList, TableStyle.StyleType.tableStyleGrayWhiteBorder, TableDefinition.spectInfoDefinition);
                tableP.CreateTable();

                AddSubreport(tableP);

                // createSpectrum returns an empty list on error, so the chart is still added, just
                // without points.
                List<DevExpress.XtraCharts.SeriesPoint> seriesPoints = createSpectrum((BuildingDINEN1998_konstr)cr.building);
                string sCaption = ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_ChartTitle_Antwortspektrum;

                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    sCaption = ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_ChartTitle_Bemessungsspektrum;


                // A 1800 by 900 chart with T [s] on the x axis and Se(T) on the y axis.
                XRControl xrC = AddXYChart(1800, 900,
                                              "T [s]", "Se(T)", sCaption, true);
                AddXYSeries(xrC, seriesPoints, "", 1, DevExpress.XtraCharts.DashStyle.Solid);

                if (!cr.norm.CanCustomSpectrum || building.CustomSpectrum == null)
                {
                    double dS = 0, dTb = 0, dTc = 0, dTd = 0;
                    // Scans every ground parameter entry for the building's subsoil and bedrock
                    // class. With several matches the last one wins; with none, all four values
                    // stay 0 in the table.
                    foreach (DIN_EN_1998_basics.UGClass uG in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
                    {
                        if (uG.SubSoilClass == building.SubSoilClass && uG.BedrockClass == building.BedrockClass)
                        {
                            dS = uG.S;
                            dTb = uG.Tb;
                            dTc = uG.Tc;
                            dTd = uG.Td;
                        }
                    }


                    AddTableCaption(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);          

                    List<TableData> data = new List<TableData>();
                    data.Add(new HorSpectInfo(building.Underground, dS, dTb, dTc, dTd));

                    TableReport tableP2 = new TableReport();
                    tableP2.SetData(data, TableStyle.StyleType.tableStyleGrayWhiteBorderUnitRow, TableDefinition.horSpectInfoDefinition);
                    tableP2.CreateTable();

                    AddSubreport(tableP2);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
		}

        /// <summary>
        /// Passes the building's zone, soil classes, damping, significance data and plateau option
        /// to ElasticSpectrum.giveSpectrum. Any exception yields an empty point list instead.
        /// </summary>
        private List<DevExpress.XtraCharts.SeriesPoint> createSpectrum(BuildingDINEN1998_konstr building)
        {
            try
            {
                return ElasticSpectrum.giveSpectrum(building.EQZone, building.SubSoilClass, building.BedrockClass,
                                                        building.ViscousDamping,
                                                        building.SignificanceCategory, building.SignificanceFactor,
                                                        building.Spectrum_expandedPlateau);
            }
            catch
            {
                // nix machen
                return new List<DevExpress.XtraCharts.SeriesPoint>();
            }
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base report.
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
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
