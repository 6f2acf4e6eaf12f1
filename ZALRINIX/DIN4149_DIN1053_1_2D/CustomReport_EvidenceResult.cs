/*
 * Builds the summary page of the wall verification results for this norm. It writes one table per
 * floor listing each supporting wall with the checks it fails, then one overall line for the
 * earthquake case and one for the wind case. Each masonry wall is checked for normal-force stress
 * at the foot and the middle and for shear stress at the foot, against limits divided by the
 * partial factors in Globals. The wind set repeats these checks with the wind factor and runs only
 * when the building has wind given. The walls' CalcVals must already hold computed results, since
 * this code only reads them.
 */
using reportGeneration;
using System;
using System.Collections.Generic;
using static ZALRINIX.DIN4149_DIN1053_1_2D;

namespace ZALRINIX
{
    public class CustomReport_EvidenceResult_DIN1053_1_2D : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_EvidenceResult_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A wall's failure texts are joined with ", " into its row, while EQanyFailed and
        /// WIanyFailed collect failures across all floors for the closing lines. Any exception
        /// stops filling without a message, leaving whatever was already added.
        /// </summary>
        public void FillResultTable(Building b, Options opts, DIN4149_1053_1_globals Globals)
        {
            try
            {
                AddPageHeader(Properties.ReportCaption.Zusammenfassung);
                SetLastBookmark();

                List<TableData> resultData = new List<TableData>();
                bool EQanyFailed = false;
                bool WIanyFailed = false;

                int floorNumber = 0;
                foreach (Floor f in b.floors)
                {
                    floorNumber++;
                    // The row list is reused per floor: it is cleared here and refilled before
                    // this floor's table is created.
                    resultData.Clear();
                    foreach (Wall w in f.walls)
                    {
                        // Non-supporting walls get no row, and a floor without supporting walls
                        // still gets a caption and an empty table.
                        if (w.IsSupporting)
                        {
                            string sFailTemp = "";
                            // The cast requires CalcVals to hold this norm's wall results;
                            // otherwise the exception ends the page.
                            DIN1053_1_Specifics_Wall Cval = (DIN1053_1_Specifics_Wall)w.CalcVals;

                            DIN1053_1_Specifics_Wall.EvidVals eval = Cval.EvidNormalForceFoot;

                            // The eccentricity limit in wall direction is Length divided by 100
                            // and then by 18. Below that limit the stress may reach beta_R divided
                            // by the factor; at or above it, 1.33 times that. For example, beta_R
                            // 6 and a factor of 1.2 give a limit of 5, or 6.65 at the larger
                            // eccentricity. A stress of zero or less fails either way.
                            if (w.Material is MaterialCommonMasonry) // verification of masonry walls
                            {
                                //EQ check                                   
                                if (eval.Excentricity_WallDir < (w.Length / 100 / 18))
                                {
                                    if ((Cval.EvidNormalForceFoot.Stress_Total_NF_Evid > Cval.beta_R / (Globals.Gamma_M_EQ)) || (Cval.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0))
                                    {
                                        EQanyFailed = true;
                                        sFailTemp += "Normalkraft unten (Erdb.), ";
                                    }
                                }
                                else
                                {
                                    if ((Cval.EvidNormalForceFoot.Stress_Total_NF_Evid > 1.33 * Cval.beta_R / Globals.Gamma_M_EQ) || (Cval.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0))
                                    {
                                        EQanyFailed = true;
                                        sFailTemp += "Normalkraft unten (Erdb.), ";
                                    }
                                }

                                eval = Cval.EvidNormalForceMiddle;
                                // The middle check uses the lower limit only when both
                                // eccentricities are below their limits. The out-of-plane limit is
                                // Width divided by 1000 and then by 18, and either eccentricity at
                                // or above its limit allows 1.33 times the limit.
                                if ((eval.Excentricity_WallDir < (w.Length / 100 / 18)) && (eval.Excentricity_OutDir < (w.Width / 1000 / 18)))
                                {
                                    if ((Cval.EvidNormalForceMiddle.Stress_Total_NF_Evid > (Cval.beta_R / Globals.Gamma_M_EQ)) || (Cval.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0))
                                    {
                                        EQanyFailed = true;
                                        sFailTemp += "Normalkraft mitte (Erdb.), ";
                                    }

                                }
                                else
                                {
                                    if ((Cval.EvidNormalForceMiddle.Stress_Total_NF_Evid > (1.33 * Cval.beta_R / Globals.Gamma_M_EQ)) || (Cval.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0))
                                    {
                                        EQanyFailed = true;
                                        sFailTemp += "Normalkraft mitte (Erdb.), ";
                                    }
                                }

                                // Foot shear fails above its own maximum divided by the earthquake
                                // factor, or at zero or below.
                                if (Cval.EvidShearForceFoot.Stress_ShearForce > (Cval.EvidShearForceFoot.MaxStress_ShearForce / Globals.Gamma_M_EQ) || (Cval.EvidShearForceFoot.Stress_ShearForce <= 0))
                                {
                                    EQanyFailed = true;
                                    sFailTemp += "Querkraft unten (Erdb.), ";
                                }

                                // Wind checks run only when wind is given; otherwise WIanyFailed
                                // stays false and the wind line reports success.
                                if (b.WindGiven == true)
                                {
                                    eval = Cval.EvidNormalForceFoot_Wind;
                                    if (eval.Excentricity_WallDir < (w.Length / 100 / 18))
                                    {
                                        if ((Cval.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid > Cval.beta_R / (Globals.Gamma_M_Wind)) || (Cval.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0))
                                        {
                                            WIanyFailed = true;
                                            sFailTemp += "Normalkraft unten (St. & Vor.), ";
                                        }
                                    }
                                    else
                                    {
                                        if ((Cval.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid > 1.33 * Cval.beta_R / Globals.Gamma_M_Wind) || (Cval.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0))
                                        {
                                            WIanyFailed = true;
                                            sFailTemp += "Normalkraft unten (St. & Vor.), ";
                                        }
                                    }

                                    eval = Cval.EvidNormalForceMiddle_Wind;
                                    if (eval.Excentricity_WallDir < (w.Length / 100 / 18) && eval.Excentricity_OutDir < (w.Width / 1000 / 18))
                                    {
                                        if ((Cval.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid > Cval.beta_R / (Globals.Gamma_M_Wind)) || (Cval.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0))
                                        {
                                            WIanyFailed = true;
                                            sFailTemp += "Normalkraft mitte (St. & Vor.), ";
                                        }

                                    }
                                    else
                                    {
                                        if ((Cval.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid > 1.33 * Cval.beta_R / Globals.Gamma_M_Wind) || (Cval.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0))
                                        {
                                            WIanyFailed = true;
                                            sFailTemp += "Normalkraft mitte (St. & Vor.), ";
                                        }
                                    }

                                    if (Cval.EvidShearForceFoot_Wind.Stress_ShearForce > (Cval.EvidShearForceFoot_Wind.MaxStress_ShearForce / Globals.Gamma_M_Wind) || (Cval.EvidShearForceFoot_Wind.Stress_ShearForce <= 0))
                                    {
                                        WIanyFailed = true;
                                        sFailTemp += "Querkraft unten (St. & Vor.), ";
                                    }
                                }

                            }
                            else if (w.Material is MaterialWallConcreteArbitrary)
                            {
                                // Reinforced-concrete walls get this note instead of checks, and
                                // the trim below removes its two trailing spaces just as it
                                // removes a trailing ", ". Walls of any other material get no
                                // checks and read "keine".
                                sFailTemp += "Stahlbetonbemessung erforderlich  ";
                            }

                            if (sFailTemp == "")
                            {
                                sFailTemp = "keine";
                            }
                            else
                            {
                                // Drops the last two characters, which is the ", " after the final
                                // failure text.
                                sFailTemp = sFailTemp.Substring(0, sFailTemp.Length - 2);
                            }

                            resultData.Add(new WallEvidenceData(w, opts.wallColors, sFailTemp));

                        }
                    }

                    // Floors are numbered from 1 in list order.
                    AddTableCaption(string.Format(Properties.Text_Common.FormatString_Floor_with_number, floorNumber));
                    TableReport WallReport = new TableReport();
                    WallReport.SetData(resultData, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);
                    WallReport.CreateTable();
                    AddSubreport(WallReport);
                }


                if (EQanyFailed == true)
                {
                    // Both summary lines are always added, using the same success and failure
                    // format strings with the earthquake or wind description filled in.
                    AddSectionHeader(string.Format(Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_fehlgeschlagen, Properties.Text_DIN1053_1_2D.ReportEvidenceDescription_DIN4149_DIN1053_1_2D_Erdbeben));
                }
                else
                {
                    AddSectionHeader(string.Format(Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_erfolgreich, Properties.Text_DIN1053_1_2D.ReportEvidenceDescription_DIN4149_DIN1053_1_2D_Erdbeben));
                }

                if (WIanyFailed == true)
                {
                    AddSectionHeader(string.Format(Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_fehlgeschlagen, Properties.Text_DIN1053_1_2D.ReportEvidenceDescription_DIN1053_1_2D_Wind));
                }
                else
                {
                    AddSectionHeader(string.Format(Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_erfolgreich, Properties.Text_DIN1053_1_2D.ReportEvidenceDescription_DIN1053_1_2D_Wind));
                }
            }
            catch (Exception)
            {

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
        /// Designer setup: the detail band is set to break the page before it, and Arial and
        /// Courier New are kept out of PDF font embedding.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.Detail.HeightF = 50F;
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EvidenceResult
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
