/*
 * Creates the load chapters of the report: slab loads per floor and storey wind forces. FillLoads
 * reads each floor's slab material and puts two self-weights and up to two live loads with their
 * coefficients into SlabLoads rows. FillFloorForcesWind builds two tables, each with one row per
 * floor plus a Σ row. The first table covers the positive X and Y wind directions, and the second
 * covers the negative directions. Both methods swallow exceptions silently.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>Generiert einen Bericht der vertikalen Lasten und Windlasten </summary>
    public class CustomReport_Loads_DIN_EN_3D : reportGeneration.ReportDinA4
    {
        private CustomReport cr;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <remarks/>
        public CustomReport_Loads_DIN_EN_3D()
        {
            InitializeComponent();
        }


        /// <remarks/>
        public CustomReport_Loads_DIN_EN_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }


        /// <summary>
        /// Generiert die vertikalen Lasttabelle
        /// </summary>
        public void FillLoads(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b)
        {
            try
            {
                AddChapterHeader(ReportCaption.vertikale_Lasten);
                SetLastBookmark();
                List<TableData> dataStairs = new List<TableData>();
                // Floor numbers are IndexOf + 1, a linear search done once per floor, giving the
                // 1-based position in b.floors.
                foreach (Floor floor in b.floors)
                {
                    MaterialSlab material = floor.slab.Material;
                    // Only roof slabs carry a second live-load set, and their RoofSelfWeight is
                    // added to the second self-weight, so 1.5 + 0.5 gives 2.0. Other slabs get
                    // zeros for live load 2, its coefficient and psi_0_2.
                    if (material is MaterialSlab_roof)
                    {
                        dataStairs.Add(new SlabLoads(b.floors.IndexOf(floor) + 1, material.SelfWeight1, material.SelfWeight2 + ((MaterialSlab_roof)material).RoofSelfWeight,
                            material.LiveLoad1, material.CombinationCoefficient1, material.psi_0_1,
                            material.LiveLoad2, material.CombinationCoefficient2, material.psi_0_2));
                    }
                    else
                    {
                        dataStairs.Add(new SlabLoads(b.floors.IndexOf(floor) + 1, material.SelfWeight1, material.SelfWeight2,
                        material.LiveLoad1, material.CombinationCoefficient1, material.psi_0_1,
                        0.0, 0.0, 0.0));
                    }

                }

                AddTableReport(50f, 50f, 50f, 40f, dataStairs, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.slabLoadsDefinition);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Generiert die Tabellen der Wind-Kräfte je Stockwerk
        /// </summary>
        public void FillFloorForcesWind(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                AddChapterHeader(ReportCaption.Windlasten);
                SetLastBookmark();
                // Running totals for the Σ rows. The first pair sums the positive-direction
                // forces, and the second pair sums whatever values go into the second table.
                double sumScenario0_Fx = 0;
                double sumScenario0_Fy = 0;

                double sumScenario1Or3_Fx = 0;
                double sumScenario1Or3_Fy = 0;

                List<TableData> data = new List<TableData>();
                List<TableData> dataStairs = new List<TableData>();
                foreach (Floor floor in building.floors)
                {
                    data.Add(new WindForcesData(String.Format("{0}", building.floors.IndexOf(floor) + 1), floor.WindForceX, floor.WindTorsionFactorX, floor.WindForceY, floor.WindTorsionFactorY));
                    sumScenario0_Fx += floor.WindForceX;
                    sumScenario0_Fy += floor.WindForceY;

                    // When UseNegativeWindLoads is false, the second table repeats the positive
                    // forces and torsion factors. Both tables and both sums are then identical.
                    if (building.UseNegativeWindLoads)
                    {
                        dataStairs.Add(new WindForcesData(String.Format("{0}", building.floors.IndexOf(floor) + 1), floor.WindForceXNeg, floor.WindTorsionFactorXNeg, floor.WindForceYNeg, floor.WindTorsionFactorYNeg));
                        sumScenario1Or3_Fx += floor.WindForceXNeg;
                        sumScenario1Or3_Fy += floor.WindForceYNeg;
                    }
                    else
                    {
                        dataStairs.Add(new WindForcesData(String.Format("{0}", building.floors.IndexOf(floor) + 1), floor.WindForceX, floor.WindTorsionFactorX, floor.WindForceY, floor.WindTorsionFactorY));
                        sumScenario1Or3_Fx += floor.WindForceX;
                        sumScenario1Or3_Fy += floor.WindForceY;
                    }
                }
                // Only forces are summed, and both torsion-factor columns of the Σ row get 0. For
                // example, floors with 10 and 12 in X give Σ 22.
                data.Add(new WindForcesData("Σ", sumScenario0_Fx, 0, sumScenario0_Fy, 0));
                dataStairs.Add(new WindForcesData("Σ", sumScenario1Or3_Fx, 0, sumScenario1Or3_Fy, 0));

                // Grouped header over the five columns: one blank group for the floor label, then
                // two columns each for X and Y. The pairs match the force and torsion factor
                // passed per direction to WindForcesData.
                List<ColDesc> specialColDesc = new List<ColDesc>();
                specialColDesc.Add(new ColDesc("", 1));
                specialColDesc.Add(new ColDesc(ReportContent.PositveXDirection, 2));
                specialColDesc.Add(new ColDesc(ReportContent.PositveYDirection, 2));
                AddTableReport(50f, 50f, 50f, 40f, data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.windForcesDefinition_3D, specialColDesc);

                // A fresh list is built for the negative-direction header instead of editing the
                // one already passed to the first table.
                specialColDesc = new List<ColDesc>();
                specialColDesc.Add(new ColDesc("", 1));
                specialColDesc.Add(new ColDesc(ReportContent.NegativeXDirection, 2));
                specialColDesc.Add(new ColDesc(ReportContent.NegativeYDirection, 2));
                AddTableReport(50f, 50f, 50f, 40f, dataStairs, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.windForcesDefinition_3D, specialColDesc);
            }
            catch (Exception ex)
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Loads_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Loads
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
