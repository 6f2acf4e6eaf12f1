/*
 * Adds the earthquake-data section of a report for a BuildingDIN_EN_1998_NA_DE_base building,
 * always in the same order: page header, floor-height table, seismic-parameter table, an optional
 * coordinate table, then one spectrum chart. The spectrum type picks one of three paths (free
 * spectrum, DIN_EN_1998 via NormSpectDIN_EN_2020 underground data, DIN_4149 via
 * NormSpectDIN_4149), and that choice drives the table rows, the chart title and the plotted
 * curves. Two flags shape the output: useBothQ splits behaviour factors and curves into x and y,
 * and isCsmReport drops the q rows and plots the getElasticSpect curve instead of getDesignSpect
 * curves.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZALRINIX
{
    public class CustomReport_EqData_DIN_EN : CustomReport_EqData
    {
        private IContainer components;

        /// <summary>
        /// Parameterless constructor; it only sets up the designer bands.
        /// </summary>
        public CustomReport_EqData_DIN_EN()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands cr to the base constructor, then sets up the same bands as the parameterless
        /// constructor.
        /// </summary>
        public CustomReport_EqData_DIN_EN(CustomReport cr) : base(cr)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// When useBothQ is true, behaviour factors appear as separate qx and qy rows and both x
        /// and y curves are plotted with legend names; when false, only the x value and an unnamed
        /// x curve are used. When isCsmReport is true, the q rows are left out and the chart shows
        /// the getElasticSpect curve under the response-spectrum title.
        /// </summary>
        public override void FillEqDataNew(bool useBothQ = false, bool isCsmReport = false)
        {
            // Any exception ends the section at that point with its message as text. Blocks already
            // added stay in the report.
            try
            {
                this.AddPageHeader(ReportCaption.Gebaeudedaten);
                base.SetLastBookmark();
                // The cast throws InvalidCastException for any other building type, and the catch
                // below then writes that message in place of the section.
                BuildingDIN_EN_1998_NA_DE_base cr_data = (BuildingDIN_EN_1998_NA_DE_base)base.cr.building;

                // Gebäudedaten hinzufügen
                List<TableData> tableToProcess = new List<TableData>();
                tableToProcess.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, base.cr.building.floors.Count));
                // With SingleFloorPlan only the first floor's height is listed, so this path
                // relies on at least one floor; otherwise each floor gets its own row.
                if (cr_data.SingleFloorPlan)
                {
                    // {0:f1} rounds to one decimal in the current culture, e.g. height 275 becomes
                    // "275.0 cm", or "275,0 cm" under a German culture.
                    tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, string.Format("{0:f1} cm", base.cr.building.floors[0].Height)));
                }
                else
                {
                    foreach (Floor floor in cr_data.floors)
                    {
                        // IndexOf returns the zero-based position, so +1 numbers floors from 1
                        // (the third floor gets n = 3); since IndexOf returns the first match, a
                        // Floor object listed twice would get the first number both times.
                        tableToProcess.Add(new SpectInfoData(string.Format(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, cr_data.floors.IndexOf(floor) + 1), string.Format("{0:f1} cm", floor.Height)));
                    }
                }
                TableReport tableReport = new TableReport();
                // SetData, CreateTable, AddSubreport is the order used for every table in this
                // section; both parameter tables share spectInfoDefinition and the gray/white
                // bordered style.
                tableReport.SetData(tableToProcess, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                tableReport.CreateTable();
                this.AddSubreport(tableReport);

                // Erdbebendaten
                this.AddChapterHeader(ReportCaption.Erdbebendaten_single);
                // A fresh list, because the first table still refers to the earlier one.
                tableToProcess = new List<TableData>();
                // Rows naming the spectrum source; a spectrum type other than these three adds no
                // rows here.
                if (cr_data.SpectrumType == SpectType.FreeDesignSpect)
                {
                    tableToProcess.Add(new SpectInfoData(ReportContent.SpectralAcceleration_Plateau, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                    tableToProcess.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                }
                else if (cr_data.SpectrumType == SpectType.DIN_EN_1998)
                {
                    // Sapr is printed with three decimals, e.g. 1.25 gives "1.250", and UgIndex
                    // picks the underground entry whose name is shown.
                    tableToProcess.Add(new SpectInfoData(ReportContent.SapR_unit, cr_data.Sapr.ToString("f3")));
                    tableToProcess.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, ZenmeRia.NormSpectDIN_EN_2020.ugData[cr_data.UgIndex].name));
                }
                else if (cr_data.SpectrumType == SpectType.DIN_4149)
                {
                    tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Erdbebenzone, cr_data.EQZone));
                    // Subsoil and bedrock classes are joined as "subsoil-bedrock"; the DIN_4149
                    // chart branch finds its underground entry by this same text.
                    tableToProcess.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, cr_data.SubSoilClass4149.ToString() + "-" + cr_data.BedrockClass4149.ToString()));
                }
                // A category above zero adds a category row, converted by signiLantatra2Roman,
                // plus the factor row; zero or below shows only the factor.
                if (cr_data.SignificanceCategory > 0)
                {
                    tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungskategorie, CustomReport_EqData.signiLantatra2Roman(cr_data.SignificanceCategory)));
                    tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, cr_data.SignificanceFactor));
                }
                else
                {
                    tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, cr_data.SignificanceFactor));
                }
                // Behaviour-factor rows appear only outside CSM reports. The free spectrum shows
                // the free-spectrum text instead of a number, while the two norm types use
                // Factor_q_x/Factor_q_y or their 4149 counterparts.
                if (!isCsmReport)
                {
                    if (cr_data.SpectrumType == SpectType.FreeDesignSpect)
                    {
                        if (!useBothQ)
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                        }
                        else
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qx, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qy, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                        }
                    }
                    else if (cr_data.SpectrumType == SpectType.DIN_EN_1998)
                    {
                        if (!useBothQ)
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q, cr_data.Factor_q_x));
                        }
                        else
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qx, cr_data.Factor_q_x));
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qy, cr_data.Factor_q_y));
                        }
                    }
                    else if (cr_data.SpectrumType == SpectType.DIN_4149)
                    {
                        if (!useBothQ)
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q, cr_data.Factor_q_x4149));
                        }
                        else
                        {
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qx, cr_data.Factor_q_x4149));
                            tableToProcess.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_qy, cr_data.Factor_q_y4149));
                        }
                    }
                }
                tableReport = new TableReport();
                tableReport.SetData(tableToProcess, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                tableReport.CreateTable();
                this.AddSubreport(tableReport);

                // Address
                if (cr_data.SpectrumType == SpectType.DIN_EN_1998 && cr_data.LatVal != "" && cr_data.LongVal != "")
                {
                    this.AddChapterHeader(ReportContent.Adressdaten);
                    List<TableData> tableData = new List<TableData>();
                    tableData.Add(new HelpData(ReportContent.Breitengrad, cr_data.LatVal));
                    tableData.Add(new HelpData(ReportContent.Laengengrad, cr_data.LongVal));
                    if (cr_data.Street != "" && cr_data.Town != "")
                    {
                        tableData.Add(new HelpData(ReportContent.Ort, cr_data.Town));
                        tableData.Add(new HelpData(ReportContent.Straße, cr_data.Street));
                    }
                    tableReport = new TableReport();
                    tableReport.SetData(tableData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.helpDefinition);
                    tableReport.CreateTable();
                    this.AddSubreport(tableReport);
                    base.AddText(ReportContent.LicenseSearch);
                }

                // Graphen zeichnen
                string chartTitle = Text_DIN_EN_comp_common.CR_EqData_ChartTitle_Bemessungsspektrum;
                // Title precedence: the free-spectrum title overrides the CSM title, which
                // overrides the default, so a CSM report with a free spectrum is titled
                // FreiesSpektrum.
                if (isCsmReport)
                {
                    chartTitle = Text_DIN_EN_comp_common.CR_EqData_ChartTitle_Antwortspektrum;
                }
                if (cr_data.SpectrumType == SpectType.FreeDesignSpect)
                {
                    chartTitle = ReportContent.FreiesSpektrum;
                }
                // A chart of 1800 by 900 with period T in seconds on x and Sd(T) on y; every
                // branch below adds its curves to this one chart.
                XRControl xrchart = this.AddXYChart(1800f, 900f, "T [s]", "Sd(T)", chartTitle, true);
                if (cr_data.SpectrumType == SpectType.FreeDesignSpect)
                {
                    List<SeriesPoint> customDesignSpect = new List<SeriesPoint>();
                    // Only the first value of each stored point is used, scaled by the
                    // significance factor: point (0.5, 2.0) with factor 1.2 becomes (0.5, 2.4).
                    // New points are created, so CustomSpectrum itself keeps its values.
                    foreach (SeriesPoint seriesPoint in cr_data.CustomSpectrum)
                    {
                        customDesignSpect.Add(new SeriesPoint(seriesPoint.NumericalArgument, new double[]
                        {
                            seriesPoint.Values[0] * cr_data.SignificanceFactor
                        }));
                    }
                    this.AddXYSeries(xrchart, customDesignSpect, "", 1, DashStyle.Solid);
                }
                else if (cr_data.SpectrumType == SpectType.DIN_EN_1998)
                {
                    ZenmeRia.UndergroundData ugData = ZenmeRia.NormSpectDIN_EN_2020.ugData[cr_data.UgIndex];
                    double ag = 0;
                    double sapr = cr_data.Sapr;
                    // The Sapr band picks the underground value passed on as ag: up to 1 uses
                    // S_06, above 1 up to 2 uses S_10, above 2 uses S_20, so Sapr 1.5 gives S_10.
                    // A NaN Sapr fails every comparison and leaves ag at 0.
                    if (sapr <= 1)
                    {
                        ag = ugData.S_06;
                    }
                    else if (1 < sapr && sapr <= 2)
                    {
                        ag = ugData.S_10;
                    }
                    else if (sapr > 2)
                    {
                        ag = ugData.S_20;
                    }
                    
                    // Caption and one-row table list the underground name with the chosen value
                    // and Tb, Tc, Td, ahead of the curves.
                    this.AddTableCaption(Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);
                    List<TableData> underSpctInfo = new List<TableData>();
                    underSpctInfo.Add(new HorSpectInfo(ZenmeRia.NormSpectDIN_EN_2020.ugData[cr_data.UgIndex].name, ag, ugData.Tb, ugData.Tc, ugData.Td));
                    TableReport underSpctTable = new TableReport();
                    underSpctTable.SetData(underSpctInfo, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition);
                    underSpctTable.CreateTable();
                    this.AddSubreport(underSpctTable);
                    if (!isCsmReport)
                    {
                        List<SeriesPoint> designSpectX = new List<SeriesPoint>();
                        List<SeriesPoint> designSpectY = new List<SeriesPoint>();
                        // Both curves use the same underground values and Sapr and differ only in
                        // Factor_q_x versus Factor_q_y; both are computed even when only the x
                        // curve is plotted.
                        designSpectX = ZenmeRia.NormSpectDIN_EN_2020.getDesignSpect(ag, ugData.Tb, ugData.Tc, ugData.Td, 4, cr_data.Sapr, cr_data.SignificanceFactor, cr_data.Factor_q_x, cr_data.Spectrum_expandedPlateau);
                        designSpectY = ZenmeRia.NormSpectDIN_EN_2020.getDesignSpect(ag, ugData.Tb, ugData.Tc, ugData.Td, 4, cr_data.Sapr, cr_data.SignificanceFactor, cr_data.Factor_q_y, cr_data.Spectrum_expandedPlateau);
                        if (!useBothQ)
                        {
                            this.AddXYSeries(xrchart, designSpectX, "", 1, DashStyle.Solid);
                        }
                        else
                        {
                            this.AddXYSeries(xrchart, designSpectX, Text_DIN_EN_comp_common.GraphHeader_Bemessungsspektrum_X, 1, DashStyle.Solid);
                            this.AddXYSeries(xrchart, designSpectY, Text_DIN_EN_comp_common.GraphHeader_Bemessungsspektrum_Y, 1, DashStyle.Solid);
                        }
                    }
                    else
                    {
                        // ViscousDamping is multiplied by 100 before the call, e.g. 0.05 becomes
                        // 5; the CSM path plots this single named curve with no x/y split.
                        List<SeriesPoint> elasticSpect = ZenmeRia.NormSpectDIN_EN_2020.getElasticSpect(ag, ugData.Tb, ugData.Tc, ugData.Td, 4, sapr, cr_data.SignificanceFactor, cr_data.ViscousDamping * 100, cr_data.Spectrum_expandedPlateau, isCsmReport);
                        this.AddXYSeries(xrchart, elasticSpect, Text_DIN_EN_comp_common.CR_EqData_ChartTitle_Antwortspektrum, 1, DashStyle.Solid);
                    }
                }
                else if (cr_data.SpectrumType == SpectType.DIN_4149)
                {
                    double ag = 0;
                    double tb = 0;
                    double tc = 0;
                    double td = 0;
                    _ = ZenmeRia.NormSpectDIN_4149.agData[cr_data.EQZone];
                    // ag, tb, tc and td start at 0 and are taken from the ugDataHor entry whose
                    // name equals the "subsoil-bedrock" text; the loop does not stop early, so the
                    // last match wins, and with no match the table gets zeros.
                    foreach (ZenmeRia.UndergroundData ugData in ZenmeRia.NormSpectDIN_4149.ugDataHor)
                    {
                        if (ugData.name == cr_data.SubSoilClass4149.ToString() + "-" + cr_data.BedrockClass4149.ToString())
                        {
                            ag = ugData.S;
                            tb = ugData.Tb;
                            tc = ugData.Tc;
                            td = ugData.Td;
                        }
                    }
                    
                    // These four values only feed the table; the DIN_4149 curves below are
                    // computed from the zone and class values directly.
                    this.AddTableCaption(Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);
                    List<TableData> underSpctInfo = new List<TableData>();
                    underSpctInfo.Add(new HorSpectInfo(cr_data.SubSoilClass4149.ToString() + "-" + cr_data.BedrockClass4149.ToString(), ag, tb, tc, td));
                    TableReport underSpctTable = new TableReport();
                    underSpctTable.SetData(underSpctInfo, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition);
                    underSpctTable.CreateTable();
                    this.AddSubreport(underSpctTable);
                    if (!isCsmReport)
                    {
                        List<SeriesPoint> designSpectX = new List<SeriesPoint>();
                        List<SeriesPoint> designSpectY = new List<SeriesPoint>();
                        // The x and y curves differ only in Factor_q_x4149 versus Factor_q_y4149.
                        designSpectX = ZenmeRia.NormSpectDIN_4149.getDesignSpect(cr_data.EQZone, cr_data.SubSoilClass4149, cr_data.BedrockClass4149, cr_data.SignificanceCategory, cr_data.SignificanceFactor, cr_data.Factor_q_x4149, cr_data.Spectrum_expandedPlateau4149);
                        designSpectY = ZenmeRia.NormSpectDIN_4149.getDesignSpect(cr_data.EQZone, cr_data.SubSoilClass4149, cr_data.BedrockClass4149, cr_data.SignificanceCategory, cr_data.SignificanceFactor, cr_data.Factor_q_y4149, cr_data.Spectrum_expandedPlateau4149);
                        if (!useBothQ)
                        {
                            this.AddXYSeries(xrchart, designSpectX, "", 1, DashStyle.Solid);
                        }
                        else
                        {
                            this.AddXYSeries(xrchart, designSpectX, Text_DIN_EN_comp_common.GraphHeader_Bemessungsspektrum_X, 1, DashStyle.Solid);
                            this.AddXYSeries(xrchart, designSpectY, Text_DIN_EN_comp_common.GraphHeader_Bemessungsspektrum_Y, 1, DashStyle.Solid);
                        }
                    }
                    else 
                    {
                        // ViscousDamping4149 is scaled by 100, as in the DIN_EN_1998 branch.
                        List<SeriesPoint> elasticSpect = ZenmeRia.NormSpectDIN_4149.getElasticSpect(cr_data.EQZone, cr_data.SubSoilClass4149, cr_data.BedrockClass4149, cr_data.ViscousDamping4149 * 100, cr_data.SignificanceCategory, cr_data.SignificanceFactor, cr_data.Spectrum_expandedPlateau4149, isCsmReport);
                        this.AddXYSeries(xrchart, elasticSpect, Text_DIN_EN_comp_common.CR_EqData_ChartTitle_Antwortspektrum, 1, DashStyle.Solid);
                    }
                    // This note follows the DIN 4149 chart in both design and CSM reports.
                    this.AddText(ReportContent.Use_DIN4149_spectrum);
                }
            }
            catch (Exception ex) { this.AddText(ex.Message); }
        }

        /// <summary>
        /// Disposes the component container when it exists and managed resources are being
        /// released, then the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the inherited Detail, TopMargin and BottomMargin bands between BeginInit and
        /// EndInit, turns off the detail band's own font priority, and keeps Arial and Courier New
        /// out of PDF font embedding.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            Detail.StylePriority.UseFont = false;
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
            ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            Version = "17.2";
            ((ISupportInitialize)this).EndInit();
        }
    }
}
