/*
 * Builds the seismic data section of a report for a two-dimensional DIN EN 1998 building: a table
 * of plateau acceleration, ground, importance and behaviour factors and storey heights, an
 * optional table of coordinates and address, and a chart of the spectra. FillEqDataNew reads the
 * building and the norm through cr, which the constructor taking a CustomReport passes to the base
 * constructor. When the norm allows a custom spectrum and one is stored, only that spectrum is
 * plotted, scaled by the importance factor. Otherwise a ground table entry supplies the soil
 * parameters, which are shown in their own table and used for two design spectra, one for x and
 * one for y.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using reportGeneration;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class CustomReport_EqData_comp : CustomReport_EqData
    {
        private IContainer components;

        public CustomReport_EqData_comp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the given report to the base constructor, so cr is available when FillEqDataNew
        /// runs.
        /// </summary>
        public CustomReport_EqData_comp(CustomReport cr) : base(cr)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the seismic data section: site and spectrum table, optional address table, and
        /// either the custom spectrum or the two design spectra.
        /// </summary>
        public override void FillEqDataNew(bool useBothQ = false, bool isCsmReport = false)
        {
            // Any exception stops the rest of the section, and its message is added as text so the
            // report still renders whatever was built before it.
            try
            {
                AddPageHeader(ReportCaption.Erdbebendaten);
                SetLastBookmark();

                // The cast assumes the building is of this 2D DIN EN type; any other type throws
                // InvalidCastException, which the catch below turns into a text line.
                BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building;

                List<TableData> spectInfoData = new List<TableData>();

                // The value is formatted with three decimals in the current culture, so 0.8 is
                // shown as 0.800.
                spectInfoData.Add(new SpectInfoData("Spektralbeschleunigung im Plateaubereich S{_ap,R_} [m/s²]:", b.Sapr.ToString("f3")));
                // Indexes the ground table directly, so it is shown only when no custom spectrum is
                // used, where CheckEqZone requires UgIndex to be a valid index there.
                if (!(cr.norm.CanCustomSpectrum && b.CustomSpectrum != null))
                    spectInfoData.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, ZenmeRia.NormSpectDIN_EN_2020.ugData[b.UgIndex].name));
                // The category is shown only when it is above zero; the factor is always shown.
                if (b.SignificanceCategory > 0)
                {
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungskategorie, signiLantatra2Roman(b.SignificanceCategory)));
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, b.SignificanceFactor));
                }
                else
                {
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, b.SignificanceFactor));
                }
                // A custom spectrum counts only when the norm allows one, so a stored spectrum is
                // ignored otherwise.
                if (cr.norm.CanCustomSpectrum && b.CustomSpectrum != null)
                {
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qx, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qy, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                }
                else
                {
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qx, b.Factor_q_x));
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qy, b.Factor_q_y));
                }
                // The floor count is read from cr.building, the same object that b refers to after
                // the cast.
                spectInfoData.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));
                // With a single floor plan one height row is taken from the first floor; otherwise
                // each floor gets its own row.
                if (b.SingleFloorPlan)
                {
                    spectInfoData.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, string.Format("{0:f1} cm", cr.building.floors[0].Height)));
                }
                else
                {
                    // IndexOf is zero-based, so the labels count from 1; with two floors the rows
                    // read storey 1 and storey 2. IndexOf returns the first equal entry, so this
                    // relies on each floor appearing once in the list.
                    foreach (Floor f in b.floors)
                        spectInfoData.Add(new SpectInfoData(string.Format(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, b.floors.IndexOf(f) + 1), string.Format("{0:f1} cm", f.Height)));
                }

                // This table is attached before the address table and the chart, which fixes their
                // order in the section.
                TableReport report = new TableReport();
                report.SetData(spectInfoData, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                report.CreateTable();
                base.AddSubreport(report);

                // Coordinates are shown only when both are set, and town and street only when both
                // of those are also set.
                if (b.LatVal != "" && b.LongVal != "")
                {
                    AddChapterHeader(ReportContent.Adressdaten);
                    List<TableData> helpData = new List<TableData>();
                    helpData.Add(new HelpData(ReportContent.Breitengrad, b.LatVal));
                    helpData.Add(new HelpData(ReportContent.Laengengrad, b.LongVal));
                    if (b.Street != "" && b.Town != "")
                    {
                        helpData.Add(new HelpData(ReportContent.Ort, b.Town));
                        helpData.Add(new HelpData(ReportContent.Straße, b.Street));
                    }

                    // The same variable is reused for a new table; the first table was already
                    // added as a subreport.
                    report = new TableReport();
                    report.SetData(helpData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.helpDefinition);
                    report.CreateTable();
                    base.AddSubreport(report);

                    // This text follows the address table and appears only when coordinates are
                    // shown.
                    AddText(ReportContent.LicenseSearch);
                }

                var chartTitle = @"Bemessungsspektren";
                if (cr.norm.CanCustomSpectrum && b.CustomSpectrum != null)
                {
                    chartTitle = @"Freies Spektrum";
                }
                // The chart is created once and then receives either one series for the custom
                // spectrum or two for the design spectra.
                var chartResp = AddXYChart(1800, 900, @"T [s]", @"Sd(T)", chartTitle, true);
                if (cr.norm.CanCustomSpectrum && b.CustomSpectrum != null)
                {
                    var pnts = new List<SeriesPoint>();
                    // Each custom point keeps its period and multiplies its first value by the
                    // importance factor; a value of 2.0 with a factor of 1.2 is plotted as 2.4.
                    foreach (var p in b.CustomSpectrum)
                        pnts.Add(new DevExpress.XtraCharts.SeriesPoint(p.NumericalArgument, new double[] { p.Values[0] * b.SignificanceFactor }));
                    AddXYSeries(chartResp, pnts);
                }
                else
                {
                    // This is the same ground entry whose name is shown in the tables. An
                    // out-of-range UgIndex throws here, and the catch writes the message.
                    ZenmeRia.UndergroundData ug = ZenmeRia.NormSpectDIN_EN_2020.ugData[b.UgIndex];

                    double S = 0.0;
                    // A NaN plateau acceleration matches none of the bands below, so S stays 0.0.
                    double S1 = b.Sapr;
                    // The soil factor depends on which band the plateau acceleration falls in: up
                    // to 1.0, above 1.0 up to 2.0, or above 2.0. For example, 1.5 selects S_10.
                    if (S1 <= 1.0)
                        S = ug.S_06;
                    else if (1.0 < S1 && S1 <= 2.0)
                        S = ug.S_10;
                    else if (S1 > 2.0)
                        S = ug.S_20;

                    AddTableCaption(Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);
                    List<TableData> HorSpectData = new List<TableData>();
                    // A single row holds the ground name, the chosen soil factor S and the corner
                    // periods Tb, Tc and Td.
                    HorSpectData.Add(new HorSpectInfo(ZenmeRia.NormSpectDIN_EN_2020.ugData[b.UgIndex].name, S, ug.Tb, ug.Tc, ug.Td));

                    TableReport rHorSpect = new TableReport();
                    rHorSpect.SetData(HorSpectData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition);
                    rHorSpect.CreateTable();

                    this.AddSubreport(rHorSpect);

                    List<SeriesPoint> points = new List<SeriesPoint>();
                    List<SeriesPoint> points2 = new List<SeriesPoint>();

                    // The x and y spectra differ only by their behaviour factor.
                    points = ZenmeRia.NormSpectDIN_EN_2020.GetSpect(S, ug.Tb, ug.Tc, ug.Td, 4, b.Sapr, b.SignificanceFactor, b.Factor_q_x, b.Spectrum_expandedPlateau);
                    points2 = ZenmeRia.NormSpectDIN_EN_2020.GetSpect(S, ug.Tb, ug.Tc, ug.Td, 4, b.Sapr, b.SignificanceFactor, b.Factor_q_y, b.Spectrum_expandedPlateau);

                    AddXYSeries(chartResp, points, "Bemessungsspektrum X");
                    AddXYSeries(chartResp, points2, "Bemessungsspektrum Y");
                }
            }
            catch (Exception ex) { AddText(ex.Message); }
        }

        /// <summary>
        /// The container is disposed only when disposing is true and it was set; base disposal
        /// always follows.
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
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport
            // 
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
