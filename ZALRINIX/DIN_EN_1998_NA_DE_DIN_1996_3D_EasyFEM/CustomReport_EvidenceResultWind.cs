/*
 * Builds the wind summary of a building: for each floor, a table lists every supporting wall of
 * common DIN EN masonry with the checks it failed and the load cases involved. Nothing is
 * recomputed here; the rows come from the evidences and the lists of failed load case indexes
 * already stored in each wall's DIN_EN_CompSpecifics_Wall. An evidence counts as failed when it
 * was accomplished but not provided. Five evidence ids are each mapped to their own index list and
 * format text. A closing caption reports whether any wall failed.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using reportGeneration;
    using DevExpress.XtraReports.UI;
    using InputOutputData;

    public class CustomReport_EvidenceResultWind_DIN_EN_3D : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        // --------------------------------------------------------------------
        public CustomReport_EvidenceResultWind_DIN_EN_3D()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Any exception's message is added to the page, which may then stay partial with no overall caption.
        /// </summary>
        public void FillResultTable(Building b, Options opts)
        {
            try
            {
                AddPageHeader(Properties.ReportCaption.Zusammenfassung_Wind);
                this.SetLastBookmark();

                List<TableData> thedata = new List<TableData>();

                // Collected over all floors and walls; it only chooses the closing caption.
                bool EvidenceFailed = false;
                int floorNumber = 0;

                // floorNumber counts floors from 1 in the order of b.floors and labels each table.
                foreach (var FL in b.floors)
                {
                    floorNumber++;
                    // One list is reused for every floor; its table is created before the next
                    // floor clears it.
                    thedata.Clear();

                    var FL_specs = FL.CalcVals;

                    foreach (var W in FL.walls)
                    { 
                        // A wall with common DIN EN masonry is expected to carry
                        // DIN_EN_CompSpecifics_Wall. If it does not, the cast yields null, the
                        // next loop throws, and the catch adds the message to the page.
                        var CompSpecifics = W.CalcVals as DIN_EN_CompSpecifics_Wall;

                        // Walls that are not supporting or are of another material get no row.
                        if (W.IsSupporting && (W.Material is MaterialCommonMasonryDIN_EN))
                        {
                            string s = "";
                            // Evidences are walked in their stored order, so failures appear in
                            // the row in that order.
                            foreach (EvidenceStatus evd in CompSpecifics.wallEvidences)
                            {
                                // Only evidences that were accomplished and not provided are
                                // reported; one that was not accomplished is skipped, whatever its
                                // provided flag.
                                if (evd.accomplished && !evd.provided)
                                {
                                    // The evidence id chooses which failed-index list and which
                                    // format text are used; ids other than the five compared here
                                    // add nothing to the row and do not mark failure.
                                    if (evd.evidenceId == "NormalForceFootWind")
                                    {
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        // Stored indexes are 0-based and printed 1-based, joined
                                        // with ", ": a list of 0 and 2 becomes "1, 3". An empty
                                        // list still adds the format text with an empty number
                                        // part and still marks failure.
                                        if (CompSpecifics.lcnfFailedIds.Count > 0)
                                        {
                                            sb.Append(CompSpecifics.lcnfFailedIds[0] + 1);
                                            for (int i = 1; i < CompSpecifics.lcnfFailedIds.Count; i++)
                                                sb.Append(String.Format(", {0}", CompSpecifics.lcnfFailedIds[i] + 1));
                                        }
                                        // The formatted entry is appended to s directly, with no
                                        // separator added here.
                                        s += String.Format(Properties.ReportContent.NormalForceBottomLCC, sb.ToString());
                                        EvidenceFailed = true;
                                    }
                                    else if (evd.evidenceId == "NormalForceMiddleWind")
                                    {

                                        // Same joining as for the foot normal force, using the
                                        // failed indexes of the middle normal force.
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        if (CompSpecifics.lcnfmFailedIds.Count > 0)
                                        {
                                            sb.Append(CompSpecifics.lcnfmFailedIds[0] + 1);
                                            for (int i = 1; i < CompSpecifics.lcnfmFailedIds.Count; i++)
                                                sb.Append(String.Format(", {0}", CompSpecifics.lcnfmFailedIds[i] + 1));
                                        }
                                        s += String.Format(Properties.ReportContent.NormalForceMiddleLCC, sb.ToString());
                                        EvidenceFailed = true;
                                    }
                                    else if (evd.evidenceId == "ShearForceFootWind")
                                    {
                                        // Same joining, using the failed indexes of the foot shear
                                        // force.
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        if (CompSpecifics.lcsfFailedIds.Count > 0)
                                        {
                                            sb.Append(CompSpecifics.lcsfFailedIds[0] + 1);
                                            for (int i = 1; i < CompSpecifics.lcsfFailedIds.Count; i++)
                                                sb.Append(String.Format(", {0}", CompSpecifics.lcsfFailedIds[i] + 1));
                                        }
                                        s += String.Format(Properties.ReportContent.ShearForceBottomLCC, sb.ToString());
                                        EvidenceFailed = true;
                                    }
                                    else if (evd.evidenceId == "EdgeStrainWind")
                                    {
                                        // Same joining, using the failed indexes of the edge
                                        // strain check.
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        if (CompSpecifics.lcesFailedIds.Count > 0)
                                        {
                                            sb.Append(CompSpecifics.lcesFailedIds[0] + 1);
                                            for (int i = 1; i < CompSpecifics.lcesFailedIds.Count; i++)
                                                sb.Append(String.Format(", {0}", CompSpecifics.lcesFailedIds[i] + 1));
                                        }
                                        s += String.Format(Properties.ReportContent.EdgeStrainBottomLCC, sb.ToString());
                                        EvidenceFailed = true;
                                    }
                                    else if (evd.evidenceId == "ShearForceMiddleWindFuge")
                                    {
                                        // Same joining, using the failed indexes of the bed joint
                                        // check, reported with the bed joint text.
                                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                        if (CompSpecifics.lcfugeFailedIds.Count > 0)
                                        {
                                            sb.Append(CompSpecifics.lcfugeFailedIds[0] + 1);
                                            for (int i = 1; i < CompSpecifics.lcfugeFailedIds.Count; i++)
                                                sb.Append(String.Format(", {0}", CompSpecifics.lcfugeFailedIds[i] + 1));
                                        }
                                        s += String.Format(Properties.ReportContent.BedJointLCC, sb.ToString());
                                        EvidenceFailed = true;
                                    }
                                }
                            }
                            // A wall without reported failures shows the None text; otherwise the
                            // last two characters of the accumulated text are dropped.
                            if (s == "")
                                s = Properties.ReportContent.None;
                            else
                                s = s.Substring(0, s.Length - 2);

                            // The row is added with the joined failure text, colored by the wall
                            // colors from the options.
                            thedata.Add(new WallEvidenceData(W, opts.wallColors, s));
                        }
                    }

                    AddTableCaption(string.Format(Properties.Text_Common.FormatString_Floor_with_number, floorNumber));

                    TableReport tableReport = new TableReport();
                    // The table is created before the next floor clears the shared list.
                    tableReport.SetData(thedata, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);

                    tableReport.CreateTable();

                    this.AddSubreport(tableReport);
                }

                // The closing caption depends only on whether any wall on any floor had a reported
                // failure.
                if (EvidenceFailed)
                    this.AddCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.EvidenceWindFailed_Msg);
                else
                    this.AddCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.EvidenceWindCompleted_Msg);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and only when set; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.Detail.StylePriority.UseFont = false;
            // 
            // MINEATestResult_Report
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
