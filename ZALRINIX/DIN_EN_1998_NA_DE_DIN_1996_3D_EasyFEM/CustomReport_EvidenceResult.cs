/*
 * Builds the earthquake summary of a masonry building: for each floor, a table lists every
 * supporting wall of common DIN EN masonry with the load combinations in which one of its checks
 * fails. b.srssComb picks a fixed range of indexes into b.me.buildingForces. For each wall and
 * combination, the load case's rated values are compared with its resistances for normal force at
 * the foot, shear force at the foot, normal force in the middle and, for element masonry with
 * unmortared butt joints, the bed joint. A closing caption says whether any check failed.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using reportGeneration;
    using DevExpress.XtraReports.UI;
    using InputOutputData;

    public class CustomReport_EvidenceResult_DIN_EN_3D : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        // --------------------------------------------------------------------
        public CustomReport_EvidenceResult_DIN_EN_3D()
        {
            InitializeComponent();
        }
        
        public void FillResultTable( Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b, Options opts)
        {
            // An exception stops filling without a message; tables added so far stay, and the
            // closing caption is not added.
            try
            {
                AddPageHeader(Properties.ReportCaption.Zusammenfassung_EQ);
                this.SetLastBookmark();

                List<TableData> thedata = new List<TableData>();

                // srssComb picks an inclusive index range: 0 gives 18..25, 1 gives 26..29, 2 gives
                // 30..33; any other value keeps both at 0, so only combination 0 is checked.
                int firstComb = 0;
                int lastComb  = 0;
                if (b.srssComb == 0)
                {
                    firstComb = 18;
                    lastComb = 25;
                }
                else if(b.srssComb == 1)
                { firstComb = 26; lastComb = 29; }
                else if (b.srssComb == 2)
                { firstComb = 30; lastComb = 33; }

                // Collected over all floors and walls; it only chooses the closing caption.
                bool EvidenceFailed = false;
                int floorNumber = 0;

                for (int f = 0; f < b.floors.Count; f++)
                {
                    floorNumber++;
                    // One list is reused for every floor; its table is created before the next
                    // floor clears it.
                    thedata.Clear();

                    for (int i = 0; i < b.floors[f].walls.Count; i++)
                    {
                        // Each list holds the combination numbers in which one check failed, in
                        // increasing order, because j counts upward.
                        List<int> NormalForceFootLCCfailed = new List<int>();
                        List<int> ShearForceFootLCCfailed = new List<int>();
                        List<int> NormalForceMiddleLCCfailed = new List<int>();
                        List<int> MinLengthBedJointLCCfailed = new List<int>();

                        bool NormalForceFootLCCnotProvided = false;
                        bool ShearForceFootLCCnotProvided = false;
                        bool NormalForceMiddleLCCnotProvided = false;
                        bool MinLengthBedJointLCCnotProvided = false;

                        var W = b.floors[f].walls[i];
                        var CompSpecifics = W.CalcVals as DIN_EN_CompSpecifics_Wall;

                        // Walls that are not supporting or are of another material get no row.
                        if (W.IsSupporting && (W.Material is MaterialCommonMasonryDIN_EN))
                        {
                            string s = "";
                            for (int j = firstComb; j <= lastComb; j++)
                            {
                                // f and i index the force results the same way as b.floors and its
                                // walls, so every combination in the range must hold results for
                                // each floor and wall.
                                var lc = (LoadCase)b.me.buildingForces[j].floorForces[f].wallForces[i].loadCase;
                                //schließt auch NaN mit ein
                                if (double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot)
                                {
                                    NormalForceFootLCCnotProvided = true;
                                    // Numbers are relative to the range: with firstComb 18,
                                    // combination index 20 is listed as 3.
                                    NormalForceFootLCCfailed.Add(j - firstComb + 1);
                                    EvidenceFailed = true;
                                }
                                // A less-than comparison with NaN is false, so the IsNaN test is
                                // what makes a missing resistance count as a failure.
                                if (double.IsNaN(lc.Resistances.MaxShearForceFoot) ||lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot)
                                {
                                    ShearForceFootLCCnotProvided = true;
                                    ShearForceFootLCCfailed.Add(j - firstComb + 1);
                                    EvidenceFailed = true;
                                }
                                if (double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                {
                                    // A failed middle normal force check is recorded only when
                                    // isLicensedMaterial returns false for this wall.
                                    if(!isLicensedMaterial(b, i, f))
                                    {
                                        NormalForceMiddleLCCnotProvided = true;
                                        NormalForceMiddleLCCfailed.Add(j - firstComb + 1);
                                        EvidenceFailed = true;
                                    }
                                }

                                if ((W.Material is MaterialCommonMasonryDIN_EN) && ((MaterialCommonMasonryDIN_EN)W.Material).ElementMasonry && W.IsSupporting && (W.Material is MaterialCommonMasonryDIN_EN) && !((MaterialCommonMasonryDIN_EN)W.Material).ButtJointMortared)
                                    if ((Convert.ToDouble(W.Material[Properties.Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(W.Material[Properties.Text_NoTranslation.MaterialProperty_Elementlaenge]) && (lc.RatedVals.ShearForceMiddle / lc.Resistances.V_Rdlt_NA23_Middle) > 1))
                                {
                                    MinLengthBedJointLCCnotProvided = true;
                                    MinLengthBedJointLCCfailed.Add(j - firstComb + 1);
                                    EvidenceFailed = true;
                                }
                            }

                            // Each failed check appends its text, then the numbers joined with ",
                            // " with the last separator cut off by Substring, then ") "; failures
                            // 1 and 3 give the text followed by "1, 3) ".
                            if ((NormalForceFootLCCnotProvided) && (NormalForceFootLCCfailed.Count > 0))
                            {
                                s += Properties.ReportContent.NormalForce_Base_LCC;
                                foreach (int it in NormalForceFootLCCfailed)
                                    s = s + it.ToString() + ", ";
                                s = s.Substring(0, s.Length - 2);
                                s += ") ";
                            }
                            if ((ShearForceFootLCCnotProvided) && (ShearForceFootLCCfailed.Count > 0))
                            {
                                s += Properties.ReportContent.ShearForce_Base_LCC;
                                foreach (int it in ShearForceFootLCCfailed)
                                    s = s + it.ToString() + ", ";
                                s = s.Substring(0, s.Length - 2);
                                s += ") ";
                            }
                            if ((NormalForceMiddleLCCnotProvided)&&(NormalForceMiddleLCCfailed.Count > 0))
                            {
                                s += Properties.ReportContent.NormalForce_Middle_LCC;
                                foreach (int it in NormalForceMiddleLCCfailed)
                                    s = s + it.ToString() + ", ";
                                s = s.Substring(0, s.Length - 2);
                                s += ") ";
                            }
                            if ((MinLengthBedJointLCCnotProvided)&&(MinLengthBedJointLCCfailed.Count > 0))
                            {
                                s += Properties.ReportContent.BedJoint_LCC;
                                foreach (int it in MinLengthBedJointLCCfailed)
                                    s = s + it.ToString() + ", ";
                                s = s.Substring(0, s.Length - 2);
                                s += ") ";
                            }
                            // Trim drops the trailing space of the last group, and a wall with no
                            // failures shows the None text.
                            s = s.Trim();

                            if (s.Equals("")) s = Properties.ReportContent.None;
                            thedata.Add(new WallEvidenceData(W, opts.wallColors, s));
                        }
                    }

                    AddTableCaption(string.Format(Properties.Text_Common.FormatString_Floor_with_number, floorNumber));

                    // Each floor gets a caption and a table, even when none of its walls qualify
                    // and the table has no rows.
                    TableReport tableReport = new TableReport();
                    tableReport.SetData(thedata, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);

                    tableReport.CreateTable();

                    this.AddSubreport(tableReport);
                }

                if (EvidenceFailed)
                    this.AddCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.EvidenceFailed_Msg);
                else
                    this.AddCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.EvidenceCompleted_Msg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns whether the wall at the given floor and wall index uses MaterialLicencedMasonry;
        /// an index out of range, or any other exception, gives false.
        /// </summary>
        bool isLicensedMaterial(Building b, int wall, int floor)
        {
            try
            {
                var W = b.floors[floor].walls[wall];
                return W.Material is MaterialLicencedMasonry;
            }
            catch(Exception)
            {
                return false;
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
