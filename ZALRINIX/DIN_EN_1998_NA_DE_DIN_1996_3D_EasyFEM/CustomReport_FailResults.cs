/*
 * Builds a per-storey report table that lists, for each wall, which seismic SRSS load combinations
 * make it fail. FillResultTables uses building.srssComb to pick a contiguous index range of
 * building.me.buildingForces. It checks each wall's load case in every combination of that range
 * against its resistances and joins the failing positions into a comma-separated text. Walls with
 * a MaterialWallConcreteArbitrary material show a fixed note instead of indices. The rows go into
 * a TableReport that is added as a subreport, while the designer code only lays out a panel with a
 * caption label and a three-cell table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>Generiert einen Nachweisbericht der Tragfähigkeit</summary>
    public class CustomReport_FailResults_DIN_EN_3D : reportGeneration.ReportDinA4
    {
        private CustomReport cr;
        private DevExpress.XtraReports.UI.XRPanel xrPanelWallSrssX;

        /// <remarks/>
        public DevExpress.XtraReports.UI.XRLabel xrLabelCaption;

        private DevExpress.XtraReports.UI.XRTable xrTableSrssX;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <remarks/>
        public CustomReport_FailResults_DIN_EN_3D()
        {
            InitializeComponent();
        }


        /// <remarks/>
        public CustomReport_FailResults_DIN_EN_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Erstellt eine Tabelle, je Wand eine Zeile. Wenn die Wand durch mind eine Lastfallkombination versagt, wird der Lfkomb 
        /// Index in der Tabelle ausgegeben
        /// </summary>
        public void FillResultTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, Options opts, int floor)
        {
            try
            {
                // floor is zero-based, and the header shows it as storey floor + 1. Any exception
                // adds its message, and whatever was added before it stays in the report.
                AddPageHeader(String.Format(Text_DIN_EN_3D.CR_Caption_Versagende_Waende_Stockwerk_n, floor + 1));

                List<TableData> data = new List<TableData>();
                // Inclusive index range of the combinations to check. srssComb 0 gives 18..25
                // (eight combinations), 1 gives 26..29 and 2 gives 30..33. Any other value leaves
                // both at 0, so only buildingForces[0] is checked and reported as position 1.
                int fIndex = 0;
                int lIndex = 0;
                // using the corresponding SRSS-lcs
                if (building.srssComb == 0)
                {
                    fIndex = 18;
                    lIndex = 25;
                }
                else if (building.srssComb == 1)
                {
                    fIndex = 26;
                    lIndex = 29;

                }
                else if (building.srssComb == 2)
                {
                    fIndex = 30;
                    lIndex = 33;
                }

                // The wall count comes from buildingForces[10] for this floor. The same i also
                // indexes building.floors[floor].walls and each combination's wallForces, so these
                // lists must line up wall by wall.
                for (int i = 0; i < building.me.buildingForces[10].floorForces[floor].wallForces.Count; i++)
                {
                    List<int> wrongCombIndex = new List<int>();
                    for (int n = fIndex; n <= lIndex; n++)
                    {
                        LoadCase lc = (LoadCase)building.me.buildingForces[n].floorForces[floor].wallForces[i].loadCase;
                        // A combination counts as failing if any checked resistance is NaN or
                        // smaller than its rated value: foot normal force, foot shear force, or
                        // the middle normal force. The middle check is skipped when the wall is
                        // MaterialLicencedMasonry.
                        if ((Double.IsNaN(lc.Resistances.MaxNormalForceFoot)) || (lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot) ||
                            (Double.IsNaN(lc.Resistances.MaxShearForceFoot)) || (lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot) ||
                            (((Double.IsNaN(lc.Resistances.MaxNormalForceMiddle)) || (lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)) && !(building.floors[floor].walls[i].Material is MaterialLicencedMasonry))
                            )
                        {
                            // Stores the 1-based position within the range, not the raw index. For
                            // example, with srssComb 1, n = 28 gives 28 - (26 - 1) = 3.
                            wrongCombIndex.Add(n - (fIndex - 1));
                        }
                    }
                    // Concrete walls are checked like the others, but their results are dropped.
                    // The text below then becomes the
                    // CR_VersagendeKombis_Stahlbetonbemessung_erforderlich resource.
                    if (building.floors[floor].walls[i].Material is MaterialWallConcreteArbitrary)
                        wrongCombIndex.Clear();

                    string evidence = "";
                    // Joins the positions with commas and no trailing separator, so [1, 3, 4]
                    // becomes "1,3,4". An empty list leaves the text empty, which is replaced
                    // next.
                    for (int n = 0; n < wrongCombIndex.Count; n++)
                    {
                        evidence += wrongCombIndex[n].ToString();
                        if (n != wrongCombIndex.Count - 1)
                        {
                            evidence += ",";
                        }
                    }
                    if (evidence == "")
                        evidence = Text_DIN_EN_3D.CR_Keine_Versagende_Kombination;

                    if (building.floors[floor].walls[i].Material is MaterialWallConcreteArbitrary)
                        evidence = Text_DIN_EN_3D.CR_VersagendeKombis_Stahlbetonbemessung_erforderlich;

                    data.Add(new WallEvidenceData(building.floors[floor].walls[i], opts.wallColors, evidence));
                }

                TableReport tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.failResultDefinition);
                tab.CreateTable();
                this.AddSubreport(tab);
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        /// <remarks/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designercode
        /// <remarks/>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FailResults_DIN_EN_3D));
            this.xrPanelWallSrssX = new DevExpress.XtraReports.UI.XRPanel();
            this.xrTableSrssX = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabelCaption = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSrssX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanelWallSrssX});
            this.Detail.HeightF = 198F;
            // 
            // xrPanelWallSrssX
            // 
            this.xrPanelWallSrssX.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableSrssX,
            this.xrLabelCaption});
            this.xrPanelWallSrssX.Dpi = 254F;
            resources.ApplyResources(this.xrPanelWallSrssX, "xrPanelWallSrssX");
            this.xrPanelWallSrssX.Name = "xrPanelWallSrssX";
            // 
            // xrTableSrssX
            // 
            this.xrTableSrssX.Dpi = 254F;
            resources.ApplyResources(this.xrTableSrssX, "xrTableSrssX");
            this.xrTableSrssX.Name = "xrTableSrssX";
            this.xrTableSrssX.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Dpi = 254F;
            this.xrTableCell1.Name = "xrTableCell1";
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Weight = 0.33006912442396313D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Name = "xrTableCell2";
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Weight = 0.33006912442396313D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Dpi = 254F;
            this.xrTableCell3.Name = "xrTableCell3";
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Weight = 0.33986175115207373D;
            // 
            // xrLabelCaption
            // 
            this.xrLabelCaption.Dpi = 254F;
            resources.ApplyResources(this.xrLabelCaption, "xrLabelCaption");
            this.xrLabelCaption.Name = "xrLabelCaption";
            this.xrLabelCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelCaption.StylePriority.UseFont = false;
            // 
            // CustomReport_FailResults
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "9.3";
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSrssX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
