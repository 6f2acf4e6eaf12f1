/*
 * Builds the earthquake summary: a page header and bookmark, then, per floor, a numbered caption
 * and a table with one row per supporting masonry wall that has wall results, showing which checks
 * it failed. A flag kept across all floors picks the closing section header, either the failure or
 * the completion message. The row list is reused and cleared at each floor, and an exception stops
 * the section without any message.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;


namespace ZALRINIX
{
    public class CustomReport_EvidenceResult : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;


        public CustomReport_EvidenceResult()
        {
            InitializeComponent();
        }


        public void FillResultTable(Building b, Options opts)
        {
            try
            {
                AddPageHeader(Properties.ReportCaption.Summary_LC_Earthquake);
                SetLastBookmark();
                List<reportGeneration.TableData> tableData = new List<reportGeneration.TableData>();
                
                // Shared over all floors; becomes true when any wall on any floor has one of the
                // six recognised checks failed.
                Boolean anyFailed = false;

                // Counts from 1, so the first floor's caption shows number 1.
                int iFloorCounter = 0;
                foreach (Floor floor in b.floors)
                {
                    iFloorCounter++;
                    tableData.Clear();

                    foreach (Wall wall in floor.walls)
                    {
                        // The as-cast gives null for other result types, and such walls are
                        // skipped instead of throwing.
                        DIN_EN_CompSpecifics_Wall wVals = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN && wVals != null)
                        {
                            string failedEvidences = "";
                            foreach (EvidenceStatus e in wVals.wallEvidences)
                            {
                                // A check counts as failed when it was carried out but not
                                // satisfied; checks not carried out are ignored.
                                if (e.accomplished && !e.provided)
                                {
                                    // Only these six ids add text and set the flag; a failed check
                                    // with any other id leaves both unchanged.
                                    if (e.evidenceId == "NormalForceFootEq") { failedEvidences += Properties.ReportContent.NormalForce_Base; anyFailed = true; }
                                    else if (e.evidenceId == "NormalForceMiddleEq") { failedEvidences += Properties.ReportContent.NormalForce_Middle; anyFailed = true; }
                                    else if (e.evidenceId == "ShearForceFootEq") { failedEvidences += Properties.ReportContent.ShearForce_Base; anyFailed = true; }
                                    else if (e.evidenceId == "EdgeStrainFootEq") { failedEvidences += Properties.ReportContent.EdgeStrain_Base; anyFailed = true; }
                                    else if (e.evidenceId == "EdgeStrainMiddleEq") { failedEvidences += Properties.ReportContent.EdgeStrain_Middle; anyFailed = true; }
                                    else if (e.evidenceId == "ShearForceMiddleEqFuge") { failedEvidences += Properties.ReportContent.BedJoint; anyFailed = true; }
                                }
                            }
                            // With no failed check the cell shows the None text. Otherwise the
                            // last two characters of the joined texts are dropped, which relies on
                            // each appended text ending in a two-character separator: for example,
                            // "A, " and "B, " join to "A, B, " and become "A, B".
                            if (failedEvidences == "")
                                failedEvidences = Properties.ReportContent.None;
                            else
                                failedEvidences = failedEvidences.Substring(0, failedEvidences.Length - 2);

                            tableData.Add(new WallEvidenceData(wall, opts.wallColors, failedEvidences));
                        }
                    }
                    
                    
                    // The caption goes before the floor's subreport so it stands above its table;
                    // a floor with no matching walls still gets a caption and an empty table.
                    AddTableCaption(String.Format(Properties.Text_Common.FormatString_Floor_with_number, iFloorCounter));
                    reportGeneration.TableReport tableReport = new reportGeneration.TableReport();
                    tableReport.SetData(tableData, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);
                    tableReport.CreateTable();
                    AddSubreport(tableReport);
                    

                }

                // Added once after all floor tables, summarising the whole building.
                if (anyFailed)
                    AddSectionHeader(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceFailed_Msg);
                else
                    AddSectionHeader(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceCompleted_Msg);

            }
            catch (Exception) { }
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
            Detail.HeightF = 50F;
            Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
