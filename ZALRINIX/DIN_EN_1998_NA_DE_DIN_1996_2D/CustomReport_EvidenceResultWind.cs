/*
 * Produces a wind-evidence summary report that lists, for each floor of a building, every
 * supporting masonry wall together with the wind evidences that are marked accomplished but not
 * provided and the load-case combination numbers involved. FillResultTable walks floors, then
 * walls, reads the calculated values attached to each wall, and builds one table row per
 * qualifying wall; each floor becomes a captioned table subreport. After all floors, a single
 * section header reports overall success or failure. Any exception during filling is written into
 * the report as text rather than thrown. The constructor runs InitializeComponent, which sets up
 * the report bands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Basics;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using reportGeneration;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /// <summary>
    /// Evidence for wind protocol for specified building part.
    /// </summary>
    public class CustomReport_EvidenceResultWind : ReportDinA4
    {
        /// <summary>
        /// Designer component container; released in Dispose when managed resources are disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Ctor for evidence protocol for specified wind.
        /// </summary>
        public CustomReport_EvidenceResultWind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills result table.
        /// </summary>
        /// <param name="b">Building with evidences already calculated.</param>
        /// <param name="opts">Options for drawing modes etc.</param>
        public void FillResultTable(Building b, Options opts)
        {
            try
            {
                AddPageHeader("Zusammenfassung LF Ständig und Vorübergehend");
                SetLastBookmark();

                // A single list is reused for every floor and cleared at the start of each floor's
                // pass.
                List<TableData> tableDataList = new List<TableData>();

                // Becomes true as soon as any wall on any floor has an unmet wind evidence; it
                // picks the failure message at the end.
                bool isCompleted = false;
                // One-based floor counter used only in the table caption.
                int floorNr = 0;
                foreach (Floor fl in b.floors)
                {
                    floorNr++;
                    tableDataList.Clear();

                    DIN_EN_CompSpecifics_Floor fls = fl.CalcVals as DIN_EN_CompSpecifics_Floor;

                    foreach (Wall w in fl.walls)
                    {
                        DIN_EN_CompSpecifics_Wall ws = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                        // Only supporting walls with DIN EN common masonry material get a row; all
                        // other walls are left out of the table.
                        if (w.IsSupporting && (w.Material is MaterialCommonMasonryDIN_EN))
                        {
                            // Number of load cases, used below to shift the edge-strain
                            // combination numbers.
                            int lfCount = ws.LoadCases.LoadCases.Count;
                            // Collects fragments of the form "label (LFK: ids), " for each unmet
                            // evidence of this wall.
                            string evidenceFailedStr = "";
                            foreach (EvidenceStatus el in ws.wallEvidences)
                            {
                                // An evidence counts as failed only when it is accomplished and
                                // not provided.
                                if (el.accomplished && !el.provided)
                                {
                                    if (el.evidenceId == "NormalForceFootWind")
                                    {
                                        StringBuilder idsStr = new StringBuilder();
                                        if (ws.lcnfFailedIds.Count > 0)
                                        {
                                            // Stored ids are zero-based and shown one-based, e.g.
                                            // ids {0, 2} print as "1, 3"; an empty list leaves
                                            // "(LFK: )".
                                            idsStr.Append(ws.lcnfFailedIds[0] + 1);
                                            for (int k = 1; k < ws.lcnfFailedIds.Count; k++)
                                                idsStr.Append(String.Format(", {0}", ws.lcnfFailedIds[k] + 1));
                                        }
                                        evidenceFailedStr += "Normalkraft unten (LFK: " + idsStr.ToString() + "), ";
                                        isCompleted = true;
                                    }
                                    else if (el.evidenceId == "NormalForceMiddleWind")
                                    {
                                        StringBuilder idsStr = new StringBuilder();
                                        if (ws.lcnfmFailedIds.Count > 0)
                                        {
                                            idsStr.Append(ws.lcnfmFailedIds[0] + 1);
                                            for (int k = 1; k < ws.lcnfmFailedIds.Count; k++)
                                                idsStr.Append(String.Format(", {0}", ws.lcnfmFailedIds[k] + 1));
                                        }
                                        evidenceFailedStr += "Normalkraft Mitte (LFK: " + idsStr.ToString() + "), ";
                                        isCompleted = true;
                                    }
                                    else if (el.evidenceId == "ShearForceFootWind")
                                    {
                                        StringBuilder idsStr = new StringBuilder();
                                        if (ws.lcsfFailedIds.Count > 0)
                                        {
                                            idsStr.Append(ws.lcsfFailedIds[0] + 1);
                                            for (int k = 1; k < ws.lcsfFailedIds.Count; k++)
                                                idsStr.Append(String.Format(", {0}", ws.lcsfFailedIds[k] + 1));
                                        }
                                        evidenceFailedStr += "Querkraft unten (LFK: " + idsStr.ToString() + "), ";
                                        isCompleted = true;
                                    }
                                    else if (el.evidenceId == "EdgeStrainWind")
                                    {
                                        StringBuilder idsStr = new StringBuilder();
                                        if (ws.lcesFailedIds.Count > 0)
                                        {
                                            // Edge-strain ids are also shifted by the load-case
                                            // count, so with 4 load cases the ids {0, 2} print as
                                            // "5, 7".
                                            idsStr.Append(ws.lcesFailedIds[0] + 1 + lfCount);
                                            for (int k = 1; k < ws.lcesFailedIds.Count; k++)
                                                idsStr.Append(String.Format(", {0}", ws.lcesFailedIds[k] + 1 + lfCount));
                                        }
                                        evidenceFailedStr += "Randdehnung unten (LFK: " + idsStr.ToString() + "), ";
                                        isCompleted = true;
                                    }

                                    else if (el.evidenceId == "ShearForceMiddleWindFuge")
                                    {
                                        StringBuilder idsStr = new StringBuilder();
                                        if (ws.lcfugeFailedIds.Count > 0)
                                        {
                                            idsStr.Append(ws.lcfugeFailedIds[0] + 1);
                                            for (int k = 1; k < ws.lcfugeFailedIds.Count; k++)
                                                idsStr.Append(String.Format(", {0}", ws.lcfugeFailedIds[k] + 1));
                                        }
                                        evidenceFailedStr += "Lagerfuge (LFK: " + idsStr.ToString() + "), ";
                                        isCompleted = true;
                                    }
                                }
                            }
                            // A wall with no unmet evidence still gets a row, showing "keine".
                            if (evidenceFailedStr == "")
                            {
                                evidenceFailedStr = "keine";
                            }
                            else
                            {
                                // Strips the trailing ", ", e.g. "Querkraft unten (LFK: 2), "
                                // becomes "Querkraft unten (LFK: 2)".
                                evidenceFailedStr = evidenceFailedStr.Substring(0, evidenceFailedStr.Length - 2);
                            }
                            // The row carries the wall, the configured wall colours and the
                            // failure text.
                            tableDataList.Add(new WallEvidenceData(w, opts.wallColors, evidenceFailedStr));
                        }
                    }
                    // Caption and table are added for every floor, even when no wall on it
                    // qualified and the table is empty.
                    AddTableCaption(String.Format(Properties.Text_Common.FormatString_Floor_with_number, floorNr));
                    TableReport tableBaseZoneMasu = new TableReport();
                    // Binds the floor's rows to the gray/white bordered style and the
                    // evidence-result column layout before the table is built.
                    tableBaseZoneMasu.SetData(tableDataList, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);
                    tableBaseZoneMasu.CreateTable();
                    AddSubreport(tableBaseZoneMasu);
                }

                // The overall header reflects all floors together, not just the last one.
                if (isCompleted)
                {
                    AddSectionHeader(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindFailed_Msg);
                }
                else
                {
                    AddSectionHeader(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindCompleted_Msg);
                }
            }
            catch (Exception ex)
            {
                // Content added before the exception stays in the report, followed by the
                // exception message.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Clean up resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on explicit disposal, not from a finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: gives the Detail band a height of 50, registers the Detail and margin
        /// bands, and keeps Arial and Courier New out of PDF font embedding; BeginInit and EndInit
        /// bracket these changes so they are applied together.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EvidenceResultWind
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
