/*
 * Builds the earthquake-data section of a 3D building report for this norm and appends it to the
 * report as a series of table subreports, text and one chart. FillEqDataNew reads the building and
 * norm from the shared cr object set up by the base class. It always writes floor count and
 * heights, then, only while the norm has earthquake analysis switched on, a parameter table and a
 * spectrum chart. The address block in between appears whenever coordinates are present. Each part
 * is added in call order, so the report shows them in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DIN_EN_1998_basics;
using DIN_EN_1998_NA_DE_basics;
using reportGeneration;
using DevExpress.XtraCharts;
using HelpType = reportGeneration.HelpType;
using EqDropDown = MINEA_Basics.EqDropDown;
using Building = DIN_EN_1998_basics.Building;
using Norm = DIN_EN_1998_basics.Norm;
using Floor = DIN_EN_1998_basics.Floor;

namespace ZALRINIX
{
    /// <summary>
    /// Report section that extends CustomReport_EqData, replacing FillEqDataNew for the 3D variant
    /// of this norm.
    /// </summary>
    public class CustomReport_EqData_3D : CustomReport_EqData
    {
        private IContainer components;

        public CustomReport_EqData_3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands cr to the base constructor, which makes the building and norm available to
        /// FillEqDataNew.
        /// </summary>
        public CustomReport_EqData_3D(CustomReport cr)
            : base(cr)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each table follows the same sequence: fill a TableData list, then SetData, CreateTable
        /// and AddSubreport. Skipping CreateTable would add an unbuilt table.
        /// </summary>
        public override void FillEqDataNew()
        {
            try
            {
                AddPageHeader(ReportCaption.Erdbebendaten);
                SetLastBookmark(ReportCaption.Erdbebendaten);
                // The hard cast throws when the building is a different type, while the norm uses
                // "as" and turns into null, which then fails at norm.EqActivated. Either way, the
                // catch at the end ends the section with the error's message.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D)cr.building;
                DIN_EN_1998_NA_DE_DIN_1996_3D norm = cr.norm as DIN_EN_1998_NA_DE_DIN_1996_3D;

                List<TableData> rawData = new List<TableData>();

                rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));

                // A single floor plan reports only floors[0]; an empty floor list throws here and
                // the catch ends the section.
                if (building.SingleFloorPlan)
                    rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, $"{cr.building.floors[0].Height:f1} cm"));
                else
                {
                    foreach (Floor floor in building.floors)
                    {
                        // Floor numbers come from the list position plus one, so the first floor
                        // is labelled 1.
                        rawData.Add(new SpectInfoData(string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, building.floors.IndexOf(floor) + 1), $"{floor.Height:f1} cm"));
                    }
                }

                TableReport tableRep = new TableReport();

                tableRep.SetData(rawData, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                tableRep.CreateTable();

                this.AddSubreport(tableRep);

                // Without earthquake analysis, only the floor table and any address block are
                // written.
                if (norm.EqActivated)
                {
                    AddPageHeader(ReportCaption.Erdbebendaten_single);

                    rawData = new List<TableData>();

                    // The same custom-spectrum test is repeated before the q row and the chart.
                    // When it holds, the spectrum-dependent rows show placeholder text instead of
                    // Sapr, ground class and q.
                    if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    {
                        rawData.Add(new SpectInfoData("Spektralbeschleunigung im Plateaubereich S{_aP,R_} [m/s²]", ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                        rawData.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));

                    }
                    else
                    {
                        rawData.Add(new SpectInfoData("S{_aP,R_} [m/s²]", building.Sapr.ToString("f3")));
                        // UgIndex selects the ground class from the shared ugData table; an index
                        // out of range throws and is caught below.
                        rawData.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex].name));
                    }
                    // A positive category adds the Roman-numeral category row before the factor.
                    // Zero or a negative value shows only the factor.
                    if (building.SignificanceCategory > 0)
                    {
                        rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungskategorie, signiLantatra2Roman(building.SignificanceCategory)));
                        rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));

                    }
                    else
                    {
                        rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));

                    }
                    if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    {
                        rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q, ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                    }
                    else
                    {
                        // Only the x-direction behaviour factor Factor_q_x is listed, and the same
                        // value is later passed to GetSpect.
                        rawData.Add(new SpectInfoData(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Verhaltensbeiwert_q, building.Factor_q_x));

                    }

                    tableRep = new TableReport();

                    tableRep.SetData(rawData, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                    tableRep.CreateTable();

                    this.AddSubreport(tableRep);

                }

                // Coordinates gate the whole address block. Town and street rows are added only if
                // both are non-empty.
                if (building.LatVal != "" && building.LongVal != "")
                {
                    AddChapterHeader(ReportContent.Adressdaten);


                    List<TableData> addressData = new List<TableData>();

                    addressData.Add(new HelpData(ReportContent.Breitengrad, building.LatVal));
                    addressData.Add(new HelpData(ReportContent.Laengengrad, building.LongVal));
                    if (building.Street != "" && building.Town != "")
                    {
                        addressData.Add(new HelpData(ReportContent.Ort, building.Town));
                        addressData.Add(new HelpData(ReportContent.Straße, building.Street));
                    }

                    TableReport adressTable = new TableReport();
                    adressTable.SetData(addressData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.helpDefinition);
                    adressTable.CreateTable();

                    this.AddSubreport(adressTable);

                    this.AddText(ReportContent.LicenseSearch);
                }

                // Spektrendarstellung
                if (norm.EqActivated)
                {
                    string spectHeader = "Bemessungsspektren";
                    if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    {
                        spectHeader = "Freies Spektrum";
                    }
                    // One chart is created before the branch, so the custom-spectrum and
                    // design-spectrum series both land on this same control.
                    XRControl picXY = AddXYChart(1800, 900, "T [s]", "Sd(T)", spectHeader, true);
                    if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                    {
                        List<DevExpress.XtraCharts.SeriesPoint> newList = new List<DevExpress.XtraCharts.SeriesPoint>();
                        // The custom spectrum is scaled by the significance factor, using only the
                        // first value of each point. For example, (0.5 s, 2.0) with factor 1.2
                        // plots as (0.5 s, 2.4).
                        foreach (DevExpress.XtraCharts.SeriesPoint point in building.CustomSpectrum)
                        {
                            newList.Add(new DevExpress.XtraCharts.SeriesPoint(
                                point.NumericalArgument,
                                point.Values[0] * building.SignificanceFactor
                            ));
                        }
                        AddXYSeries(picXY, newList, "", 1, DevExpress.XtraCharts.DashStyle.Solid);
                    }
                    else
                    {
                        ZenmeRia.UndergroundData ugData = ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex];
                        double sgr = 0;
                        double sapr = building.Sapr;
                        // The Sapr bands choose the ground parameter. For example, 0.8 gives S_06,
                        // 1.5 gives S_10 and 2.5 gives S_20. A NaN Sapr matches no branch and
                        // leaves sgr at 0.
                        if (sapr <= 1)
                        {
                            sgr = ugData.S_06;
                        }
                        else if (1 < sapr && sapr <= 2)
                        {
                            sgr = ugData.S_10;
                        }
                        else if (sapr > 2)
                        {
                            sgr = ugData.S_20;
                        }


                        AddTableCaption(ZALRINIX.Properties.Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);

                        List<TableData> horSpectData = new List<TableData>();

                        // The parameter table repeats the chosen sgr with the ground class's Tb,
                        // Tc and Td, the same values passed to GetSpect below.
                        horSpectData.Add(new HorSpectInfo(ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex].name, sgr, ugData.Tb, ugData.Tc, ugData.Td));
                        TableReport tableRepHorSpect = new TableReport();

                        tableRepHorSpect.SetData(horSpectData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition);
                        tableRepHorSpect.CreateTable();

                        this.AddSubreport(tableRepHorSpect);

                        List<DevExpress.XtraCharts.SeriesPoint> spectPoints = new List<DevExpress.XtraCharts.SeriesPoint>();

                        // The empty list created just above is replaced by GetSpect's result.
                        spectPoints = ZenmeRia.NormSpectDIN_EN_2020.GetSpect(sgr, ugData.Tb, ugData.Tc, ugData.Td, 4, building.Sapr, building.SignificanceFactor, building.Factor_q_x, building.Spectrum_expandedPlateau);

                        AddXYSeries(picXY, spectPoints, "Bemessungsspektrum", 1, DevExpress.XtraCharts.DashStyle.Solid);
                    }

                    // If the Y axis's computed maximum stays below 0.1, both the visible and the
                    // whole range are fixed to 0–2. This keeps a nearly flat curve from being
                    // drawn on a tiny scale.
                    if (Convert.ToDouble(((XYDiagram)((XRChart)picXY).Diagram).AxisY.VisualRange.MaxValue) < 0.1)
                    {
                        ((XYDiagram)((XRChart)picXY).Diagram).AxisY.VisualRange.Auto = false;
                        ((XYDiagram)((XRChart)picXY).Diagram).AxisY.VisualRange.SetMinMaxValues(0, 2);
                        ((XYDiagram)((XRChart)picXY).Diagram).AxisY.WholeRange.SetMinMaxValues(0, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the section with its message as text. Tables and charts
                // already added stay in the report.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Disposes components only on an explicit dispose, then always lets the base class release
        /// its own resources.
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
        /// Sets up the report's bands and PDF export options between BeginInit and EndInit. This
        /// registers the Detail, TopMargin and BottomMargin bands that the section's content is
        /// added to.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((ISupportInitialize)this).EndInit();
        }
    }
}
