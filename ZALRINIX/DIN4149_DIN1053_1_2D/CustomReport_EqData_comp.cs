/*
 * Builds the earthquake-data page of a report for this norm: a table of spectrum and building
 * parameters, a chart of the spectrum and, for norm spectra only, a table of subsoil-dependent
 * spectrum values. Whether the building's custom spectrum applies is decided by the same test in
 * several places: the norm must allow custom spectra and the building must hold one. When it
 * applies, the parameter rows show a fixed free-spectrum text instead of zone, damping and q
 * values, the chart gets the other title and the last table is left out. createSpectrum supplies
 * the chart points in both cases.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class CustomReport_EqData_comp_DIN1053_1_2D : CustomReport_EqData
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_EqData_comp_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        public CustomReport_EqData_comp_DIN1053_1_2D(CustomReport cr) : base(cr)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both parameters are ignored here. Any exception ends the page with its message, after
        /// the parts already filled.
        /// </summary>
        public override void FillEqDataNew(bool useBothQ = false, bool isCsmReport = false)
        {
            try
            {
                AddPageHeader(Properties.ReportCaption.Erdbebendaten);
                SetLastBookmark();

                // The cast assumes the report's building is this norm's building type; otherwise
                // the catch leaves the page with the error's message only.
                BuildingDINcomp_base building = (BuildingDINcomp_base)cr.building;
                List<TableData> spectParams = new List<TableData>();

                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Erdbebenzone, Properties.Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                }
                else
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Erdbebenzone, building.EQZone));
                }
                // A category above zero adds its Roman-numeral row before the factor row; zero or
                // less shows the factor row alone.
                if (building.SignificanceCategory > 0)
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungskategorie, signiLantatra2Roman(building.SignificanceCategory)));
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }
                else
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Viskose_Daempfung, Properties.Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                }
                else
                {
                    // The p format multiplies by 100, so a damping of 0.05 is shown as about 5.00
                    // %, with spacing depending on the current culture.
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Viskose_Daempfung, $"{building.ViscousDamping:p}"));
                }
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_comp_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q_x, Properties.Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_comp_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q_y, Properties.Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                }
                else
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_comp_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q_x, building.Factor_q_x));
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_comp_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q_y, building.Factor_q_y));
                }

                spectParams.Add(new SpectInfoData(Properties.Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));

                // In single-floor-plan mode one height row, taken from the first floor, stands for
                // all floors. With no floors the index throws and the catch ends the page.
                if (building.SingleFloorPlan)
                {
                    spectParams.Add(new SpectInfoData(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, $"{cr.building.floors[0].Height:f1} cm"));
                }
                else
                {
                    foreach (Floor F in building.floors)
                    {
                        // Floors are numbered from 1 by their position in the list, so the third
                        // floor gets the label filled with 3.
                        spectParams.Add(new SpectInfoData(string.Format(Properties.Text_DIN4149_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, (building.floors.IndexOf(F) + 1)), $"{F.Height:f1} cm"));
                    }
                }

                TableReport spectParamsReport = new TableReport();
                spectParamsReport.SetData(spectParams, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                spectParamsReport.CreateTable();
                AddSubreport(spectParamsReport);

                // The building is cast again here. createSpectrum returns an empty list on error,
                // so the chart is still added, just without points.
                List<SeriesPoint> SeriesData = createSpectrum((BuildingDINcomp_base)cr.building);
                string s_title = Properties.Text_DIN4149_common.CR_EqData_ChartTitle_Antwortspektrum;
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {
                    s_title = Properties.Text_DIN4149_common.CR_EqData_ChartTitle_Bemessungsspektrum;
                }
                // The chart is 1800 by 900, with period T on the x axis and Se(T) on the y axis;
                // one solid series is added to it.
                XRControl chart = AddXYChart(1800f, 900f, "T [s]", "Se(T)", s_title, true);
                AddXYSeries(chart, SeriesData, "", 1, DevExpress.XtraCharts.DashStyle.Solid);

                if (!cr.norm.CanCustomSpectrum || building.CustomSpectrum == null)
                {
                    // tabular data
                    double Ag = 0;
                    double TB = 0;
                    double TC = 0;
                    double TD = 0;
                    foreach (DIN4149_base.UGClass ug in DIN4149_base.dinParams.ugParameters)
                    {
                        if (ug.SubSoilClass == building.SubSoilClass && ug.BedrockClass == building.BedrockClass)
                        {
                            Ag = ug.S;
                            TB = ug.Tb;
                            TC = ug.Tc;
                            TD = ug.Td;
                        }
                    }
                    AddCaption(Properties.Text_DIN4149_common.CR_EqData_TableCaption_Antwortspektrum);
                    List<TableData> hsd = new List<TableData>();
                    // The matching entry's S value goes into the row in the position named Ag,
                    // followed by Tb, Tc and Td.
                    hsd.Add(new HorSpectInfo(building.Underground, Ag, TB, TC, TD, building.EQZone));
                    TableReport tablereport = new TableReport();
                    tablereport.SetData(hsd, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition_ag);
                    tablereport.CreateTable();
                    AddSubreport(tablereport);
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Returns the custom spectrum scaled by the significance factor when it applies. Otherwise
        /// it returns the elastic spectrum built from the building's zone, soil classes, damping,
        /// significance values and plateau setting. Only the first value of each custom point is
        /// used; for example, a point at T = 0.5 with value 2.0 and a factor of 1.2 becomes (0.5,
        /// 2.4).
        /// </summary>
        private List<SeriesPoint> createSpectrum(BuildingDINcomp_base building)
        {
            try
            {
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {
                    List<SeriesPoint> spectrum = new List<SeriesPoint>();
                    foreach (SeriesPoint p in building.CustomSpectrum)
                    {
                        spectrum.Add(new SeriesPoint(p.NumericalArgument, p.Values[0] * building.SignificanceFactor));
                    }
                    return spectrum;
                }
                return ElasticSpectrum.giveSpectrum(building.EQZone, building.SubSoilClass, building.BedrockClass, building.ViscousDamping, building.SignificanceCategory, building.SignificanceFactor, building.Spectrum_expandedPlateau);
            }
            catch (Exception)
            {
                // Any exception yields an empty list, so an error shows as an empty chart rather
                // than ending the page.
                return new List<SeriesPoint>();
            }
        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base report releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup between BeginInit and EndInit: registers the detail and margin bands and
        /// keeps Arial and Courier New out of PDF font embedding.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EqData_comp
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
