/*
 * Builds the earthquake summary report, which lists for every floor each wall's failing load
 * combinations and then states one overall pass or fail result. FillResultTables reads
 * building.srssComb to pick a range of indices into building.me.buildingForces. For each wall it
 * tests the foot and middle resistances of every combination in that range against the rated
 * values. It adds one TableReport subreport per floor and a closing text that depends on whether
 * any wall failed. A thrown exception puts its message into the report in place of the remaining
 * content.
 */
using System;

using System.Collections.Generic;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using reportGeneration;


namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport_FailResults.
    /// </summary>
    public class CustomReport_FailResults : reportGeneration.ReportDinA4
    {
        CustomReport cr;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_FailResults()
        {
            InitializeComponent();
        }

        public CustomReport_FailResults(CustomReport cr)
        {
            InitializeComponent();

            this.cr = cr;
        }

        public void FillResultTables(BuildingDINfe building, Options opts)
        {
            try
            {
                AddPageHeader(
                    Properties.ReportCaption.Zusammenfassung_EQ);

                SetLastBookmark();

                List<TableData> twd = new List<TableData>();

                // Index range of building.me.buildingForces to check, chosen by srssComb: 0 gives
                // 18..25, 1 gives 26..29, 2 gives 30..33; both bounds are inclusive.
                int minCombo = 0;
                int maxCombo = 0;

                if (building.srssComb == 0)
                {
                    minCombo = 18;
                    maxCombo = 25;
                }
                else if (building.srssComb == 1)
                {
                    minCombo = 26;
                    maxCombo = 29;
                }
                else if (building.srssComb == 2)
                {
                    minCombo = 30;
                    maxCombo = 33;
                }

                // Set once any wall on any floor has a failing combination; it selects the closing
                // text after all floors are done.
                bool hasFails = false;
                int floorCount = 0;

                for (int i = 0; i < building.floors.Count; i++)
                {
                    floorCount++;
                    twd.Clear();

                    // Bemessungsdaten auswerten
                    for (int j = 0; j < building.me.buildingForces[10].
                        floorForces[i].wallForces.Count; j++)
                    {
                        // j indexes both the wall forces taken from buildingForces[10] and
                        // floors[i].walls, so both lists must have the same length and order for
                        // each floor.
                        List<int> combos = new List<int>();

                        for (int k = minCombo; k <= maxCombo; k++)
                        {
                            LoadCase lcase = (LoadCase)((MeshEvidence.WallForces)building.me.buildingForces[k].floorForces[i].wallForces[j]).loadCase;

                            // A combination fails if the foot normal or foot shear resistance is
                            // NaN or below its rated value. For walls that are not
                            // MaterialLicencedMasonry, the middle normal resistance is checked the
                            // same way. The IsNaN checks are needed because a comparison with NaN
                            // is always false and would pass silently.
                            if (double.IsNaN(lcase.Resistances.MaxNormalForceFoot) ||
                                (lcase.Resistances.MaxNormalForceFoot < lcase.RatedVals.NormalForceFoot) ||
                                (double.IsNaN(lcase.Resistances.MaxShearForceFoot) ||
                                (lcase.Resistances.MaxShearForceFoot < lcase.RatedVals.ShearForceFoot)) ||
                                ((double.IsNaN(lcase.Resistances.MaxNormalForceMiddle) ||
                                (lcase.Resistances.MaxNormalForceMiddle < lcase.RatedVals.NormalForceMiddle))
                                && (!(building.floors[i].walls[j].Material is MaterialLicencedMasonry))))
                            {
                                // Indices are printed shifted by 17, so with srssComb 0 the
                                // indices 18..25 appear as 1..8, and index 20 is shown as 3.
                                combos.Add(k - 17);
                            }
                        }

                        // Concrete walls never count as failing here, so they never set hasFails,
                        // and their cell text is replaced below.
                        if (building.floors[i].walls[j].Material is MaterialWallConcreteArbitrary)
                        {
                            combos.Clear();
                        }

                        if (combos.Count > 0)
                        {
                            hasFails = true;
                        }

                        // The labels are joined with commas and no trailing separator, so [3, 5,
                        // 7] becomes "3,5,7".
                        string cR = "";

                        for (int n = 0; n < combos.Count; n++)
                        {
                            cR += combos[n].ToString();

                            if (n != (combos.Count - 1))
                            {
                                cR += ",";
                            }
                        }

                        if (cR == "")
                        {
                            cR = Properties.Text_DIN4149_fe.CR_Keine_Versagende_Kombination;
                        }

                        if (building.floors[i].walls[j].Material is MaterialWallConcreteArbitrary)
                        {
                            cR = Properties.Text_DIN4149_fe.CR_VersagendeKombis_Stahlbetonbemessung_erforderlich;
                        }

                        twd.Add(new WallEvidenceData(building.floors[i].walls[j],
                            opts.wallColors,
                            cR));
                    }

                    // floorCount is i + 1, so the caption numbers floors from 1.
                    AddTableCaption(string.Format(
                        Properties.Text_Common.FormatString_Floor_with_number,
                        floorCount));

                    TableReport t = new TableReport();
                    t.SetData(twd, "tableStyleGrayWhiteBorder",
                        TableDefinition.failResultDefinition);
                    t.CreateTable();

                    AddSubreport(t);
                }

                if (hasFails)
                {
                    AddText(Properties.ReportContent.DIN4149_100_Erdbeben_fehlgeschlagen);
                }
                else
                {
                    AddText(Properties.ReportContent.DIN4149_100_Erdbeben_erfolgreich);
                }
            }
            catch (Exception ex)
            {
                // On any exception, the tables and text already added stay in the report, and the
                // message is appended in place of the rest.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FailResults));
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_FailResults
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }
        #endregion
    }
}
