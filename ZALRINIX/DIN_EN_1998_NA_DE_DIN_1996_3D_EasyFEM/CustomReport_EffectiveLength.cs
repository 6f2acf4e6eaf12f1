/*
 * Writes the slenderness chapter. For each floor it adds a caption and a table of supporting walls
 * of DIN EN masonry, built by TableReport with the effective-length definition. A footnote follows
 * a floor's table when any of its walls reports a failed length check. Afterwards, a text
 * describing the chosen effective-length method is appended. Any exception ends the section and
 * writes the exception's message into the report.
 */
using reportGeneration;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public partial class CustomReport_EffectiveLength_DIN_EN_3D : ReportDinA4
    {
        public CustomReport_EffectiveLength_DIN_EN_3D()
        {
            InitializeComponent();
        }

        public void FillEffectiveLengthTable(Building b, Options opts, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals)
        {
            try
            {
                this.AddChapterHeader(Properties.ReportCaption.Nachweis_Schlankheit);
                SetLastBookmark();
                for (int f = 0; f < b.floors.Count; f++)
                {
                    // Stockwerk
                    this.AddTableCaption(string.Format(Properties.CommonText.Stockwerk, f + 1));
                    // Reset for each floor, so the footnote appears only under floors with a
                    // failing wall.
                    bool bEffectiveLengthFailed = false;

                    List<TableData> data = new List<TableData>();
                    foreach (Wall w in b.floors[f].walls)
                    {
                        // Walls of other materials or non-supporting walls are skipped; a floor
                        // with none still gets a caption and a table built from an empty list.
                        if (w.Material is MaterialCommonMasonryDIN_EN && w.IsSupporting)
                        {
                            data.Add(new EffectiveLengthData_DIN_EN_3D(w, b, opts.wallColors));
                            // The cast assumes CalcVals of these walls is
                            // DIN_EN_CompSpecifics_Wall; any other type throws, and the catch ends
                            // the section with the error's message.
                            if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed == true)
                            {
                                bEffectiveLengthFailed = true;
                            }
                        }
                    }

                    TableReport report = new TableReport();
                    report.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.effectiveLengthDefinition);
                    report.CreateTable();
                    this.AddSubreport(report);
                    if (bEffectiveLengthFailed)
                    {
                        this.AddFootnote(Properties.ReportContent.Fussnote_Schlankheit);
                    }
                }
                // Methods other than these two add no closing text.
                if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.Vereinfacht)
                {
                    this.AddText(Properties.ReportContent.Knicklaenge_DIN_EN);
                }
                else if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.VereinfachtNationalerAnhang)
                {
                    this.AddText(Properties.ReportContent.Knicklaenge_DIN_EN_NA);
                }
            }
            catch (System.Exception ex)
            {
                // Floors after the one that threw are not written; the message itself is printed
                // into the report.
                this.AddText(ex.Message);
            }
        }
    }
}
