/*
 * Builds the slenderness check section: a chapter header and bookmark, a table with one row per
 * supporting masonry wall of the building's first floor, then footnotes. While it collects rows,
 * the wall loop also records whether any listed wall failed its effective-length check, which
 * decides the first footnote. The second footnote depends on the effective-length method chosen in
 * the globals.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;


namespace ZALRINIX
{
    public class CustomReport_EffectiveLength : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;


        public CustomReport_EffectiveLength()
        {
            InitializeComponent();
        }


        public void FillEffectiveLengthTable(Building b, Options opts, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals)
        {
            try
            {
                AddChapterHeader(ZALRINIX.Properties.ReportCaption.Nachweis_Schlankheit);
                SetLastBookmark();

                // Set once any listed wall reports bLengthFailed and never reset, so one failing
                // wall is enough for the footnote.
                bool lengthFailed = false;

                List<reportGeneration.TableData> tableData = new List<reportGeneration.TableData>();
                // Only floors[0] is read; walls on other floors get no row here.
                foreach (Wall wall in b.floors[0].walls)
                {
                    // Walls of another material, or walls that are not supporting, are skipped
                    // both for rows and for the failure flag.
                    if (wall.Material is MaterialCommonMasonryDIN_EN && wall.IsSupporting)
                    {
                        tableData.Add(new EffectiveLengthData(wall, b, opts.wallColors));

                        // The cast assumes every listed wall carries wall results of this type;
                        // otherwise it throws, and the error's message stands in for the rest of
                        // the section.
                        if (((DIN_EN_CompSpecifics_Wall)wall.CalcVals).bLengthFailed)
                            lengthFailed = true;
                    }
                }
                reportGeneration.TableReport tableReport = new reportGeneration.TableReport();
                tableReport.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.effectiveLengthDefinition);
                tableReport.CreateTable();
                AddSubreport(tableReport);

                // Footnotes come after the table subreport, with the failure note before the
                // method note.
                if (lengthFailed)
                    this.AddFootnote(ZALRINIX.Properties.ReportContent.Fussnote_Schlankheit);

                // Only the two simplified methods add a method footnote; any other value of
                // EffectiveLengthMethod adds none.
                if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_EN_1996_1_1_simplified)
                    this.AddFootnote(ZALRINIX.Properties.ReportContent.Knicklaenge_DIN_EN);
                else if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_EN_1996_1_1_NA_simplified)
                    this.AddFootnote(ZALRINIX.Properties.ReportContent.Knicklaenge_DIN_EN_NA);

            }
            catch (Exception ex) { AddText(ex.Message); }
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
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            Detail.HeightF = 113.8958F;
            Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
