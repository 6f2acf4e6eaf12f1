/*
 * Builds the floor-mass summary table, with one row per floor listing net slab area, self weight,
 * live loads with their coefficients, wall weight, the use-type factor and the equivalent mass. A
 * first pass over the floors decides whether any slab uses a second live load. If none does, the
 * table uses a trimmed copy of the column definition. Any exception is caught, so a failure leaves
 * only the caption and bookmark or the parts added before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using mg = reportGeneration;
using ZALRINIX.Properties;
using reportGeneration;
using DIN_EN_1998_NA_DE_basics;

namespace ZALRINIX
{
    public class CustomReport_StoreyMasses : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;
        public CustomReport_StoreyMasses()
        {
            InitializeComponent();
        }

        public void FillStoreyMasses(BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D building, DIN_EN_1998_NA_DE_basics.EC8NADEParameters ec8Params)
        {
            try
            {
                AddTableCaption(ReportCaption.SummaryFloorMasses);
                SetLastBookmark();

                bool secondLoadUsed = false;
                // The result is true if at least one slab material has UseSecondLiveLoad set. It
                // decides whether the second-load columns appear at all.
                for (int floorIndex = 0; floorIndex < building.floors.Count; floorIndex++)
                    secondLoadUsed |= building.floors[floorIndex].slab.Material.UseSecondLiveLoad;

                List<TableData> data = new List<TableData>();
                for (int floorIndex = 0; floorIndex < building.floors.Count; floorIndex++)
                {
                    Floor floor = building.floors[floorIndex];
                    // The net area is the slab outline area minus every opening area. It is
                    // divided by 10000 when the row is added, so 1,200,000 becomes 120.
                    double floorArea = building.floors[floorIndex].slab.edgePolygon.Area();
                    foreach (Polygon p in floor.slab.openings)
                        floorArea -= p.Area();

                    double psi2TymePSI2 = 0;
                    // The last floor uses the top-floor factor table. UseType is used as a 1-based
                    // index, so a UseType of 0 throws, and the catch below stops the table.
                    if (building.floors.IndexOf(floor) < building.floors.Count - 1)
                        psi2TymePSI2 = ec8Params.useTypeFactors[building.UseType - 1];
                    else
                        psi2TymePSI2 = ec8Params.useTypeFactorsTopFloor[building.UseType - 1];


                    // Second live load values are written only for roof slabs, and only when some
                    // floor uses a second load. All other rows pass 0.0 so the columns stay
                    // aligned.
                    if (secondLoadUsed && floor.slab.Material is MaterialSlab_roof)
                        data.Add(new StoreyMassesData(floorIndex + 1, floorArea / 10000.0,
                            floor.slab.SelfWeight, floor.slab.Material.LiveLoad1, floor.slab.Material.CombinationCoefficient1,
                            floor.slab.Material.LiveLoad2, floor.slab.Material.CombinationCoefficient2,
                            (floor.CalcVals as DIN_EN_CompSpecifics_Floor).WallWeightSum / 1000.0,
                            psi2TymePSI2, (floor.CalcVals as DIN_EN_CompSpecifics_Floor).EquivalentMass));
                    else
                        data.Add(new StoreyMassesData(floorIndex + 1, floorArea / 10000.0,
                            floor.slab.SelfWeight, floor.slab.Material.LiveLoad1, floor.slab.Material.CombinationCoefficient1,
                            0.0, 0.0,
                            (floor.CalcVals as DIN_EN_CompSpecifics_Floor).WallWeightSum / 1000.0,
                            psi2TymePSI2, (floor.CalcVals as DIN_EN_CompSpecifics_Floor).EquivalentMass));

                }

                List<reportGeneration.ColDesc> cols = new List<ColDesc>();
                // Builds a new list of new ColDesc objects, so the removal and width update below
                // work on this list rather than on storeyMassesDefinition.
                foreach (ColDesc cd in TableDefinition.storeyMassesDefinition)
                    cols.Add(new ColDesc(cd));
                // Without any second live load, the columns listed in storeyMassShortRemoveIds are
                // removed and the widths are reset to storeyMassShortLength.
                if (!secondLoadUsed)
                {
                    TableDefinition.RemoveColDesc(ref cols, TableDefinition.storeyMassShortRemoveIds);
                    TableDefinition.UpdateCellWidth(ref cols, TableDefinition.storeyMassShortLength);
                }

                reportGeneration.TableReport tr = new reportGeneration.TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cols);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception e)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StoreyMasses));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_StoreyMasses
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] 
                {
                this.Detail,
                this.TopMargin,
                this.BottomMargin
                });
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";            
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion


    }
}
