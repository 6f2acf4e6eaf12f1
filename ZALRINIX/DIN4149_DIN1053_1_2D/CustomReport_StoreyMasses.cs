/*
 * Builds a report section that tabulates, for each storey, the slab area net of openings, slab
 * self weight, live loads with their combination coefficients, wall weight, a psi2 factor and an
 * equivalent mass. FillStoreyMasses first scans every floor to decide whether a second live load
 * appears anywhere. It then builds one StoreyMassesData row per floor. If no floor uses a second
 * live load, it drops the columns for it. The rows and columns go to a TableReport, which is
 * embedded as a subreport. The constructor runs InitializeComponent, which sets up the bands and
 * the PDF font options.
 */
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    public class CustomReport_StoreyMasses_DIN1053_1_2D : ReportDinA4
    {
        private IContainer components; 

        public CustomReport_StoreyMasses_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        public void FillStoreyMasses(BuildingDINcomp_base building, DIN4149_base.DINParameters dinParams)
        {
            try
            {
                AddTableCaption("Zusammenstellung der Stockwerksmassen");
                // Called right after the caption is added, so it follows that caption rather than
                // the table added later.
                SetLastBookmark();
                // withRoof is settled over all floors before any row is built. It decides two
                // things: whether roof slabs get their second live load values, and whether those
                // columns are kept at all.
                bool withRoof = false;
                for (int i = 0; i < building.floors.Count; i++)
                {
                    withRoof = withRoof || building.floors[i].slab.Material.UseSecondLiveLoad;
                }
                List<TableData> data = new List<TableData>();
                for (int i = 0; i < building.floors.Count; i++)
                {
                    Floor storey = building.floors[i];
                    // Net slab area is the edge polygon minus every opening. For example, an edge
                    // area of 200 with openings of 20 and 10 gives 170.
                    double area = building.floors[i].slab.edgePolygon.Area();
                    foreach (Polygon p in building.floors[i].slab.openings)
                    {
                        area -= p.Area();
                    }
                    double psi2 = 0;
                    // Only the last floor in building.floors takes value1; every lower storey
                    // takes value2. UseType is used as a 1-based index, so UseType 1 reads
                    // useTypeParams[0].
                    if (building.floors.IndexOf(storey) < (building.floors.Count - 1))
                        psi2 = dinParams.useTypeParams[building.UseType - 1].value2;
                    else
                        psi2 = dinParams.useTypeParams[building.UseType - 1].value1;

                    // A second live load is shown only for slabs with roof material, and only when
                    // some floor uses one. Every other slab passes 0 for the load and its
                    // coefficient, so it shows zeros in those columns.
                    if (withRoof && storey.slab.Material is MaterialSlab_roof)
                    {
                        // Area is divided by 10000 and wall weight by 1000 before display. For
                        // example, an area of 1,500,000 becomes 150 and a wall weight of 42,000
                        // becomes 42.
                        data.Add(new StoreyMassesData(i + 1, area / 10000, storey.slab.SelfWeight, storey.slab.Material.LiveLoad1, storey.slab.Material.CombinationCoefficient1, 
                            storey.slab.Material.LiveLoad2, storey.slab.Material.CombinationCoefficient2, ((DINCompSpecifics_Floor)storey.CalcVals).WallWeightSum / 1000,
                            psi2, ((DINCompSpecifics_Floor)storey.CalcVals).EquivalentMass));                       
                    }
                    else
                    {
                        data.Add(new StoreyMassesData(i + 1, area / 10000, storey.slab.SelfWeight, storey.slab.Material.LiveLoad1, storey.slab.Material.CombinationCoefficient1,
                            0, 0, ((DINCompSpecifics_Floor)storey.CalcVals).WallWeightSum / 1000, psi2, ((DINCompSpecifics_Floor)storey.CalcVals).EquivalentMass));
                    }
                }
                // A new list is built here, so removing columns by ref changes only this table's
                // list and not the list in TableDefinition.storeyMassesDefinition.
                List<ColDesc> colDescs = new List<ColDesc>();
                foreach (ColDesc col in TableDefinition.storeyMassesDefinition)
                {
                    colDescs.Add(new ColDesc(col));
                }
                // The second live load columns are removed and the remaining widths reset only
                // when no floor uses a second live load.
                if (!withRoof)
                {
                    TableDefinition.RemoveColDesc(ref colDescs, TableDefinition.storeyMassShortRemoveIds);
                    TableDefinition.UpdateCellWidth(ref colDescs, TableDefinition.storeyMassShortLength);
                }
                TableReport tr = new TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", colDescs);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception ex)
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StoreyMasses_DIN1053_1_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(Detail, "Detail");
            // 
            // Detail
            // 
            Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_StoreyMasses
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
