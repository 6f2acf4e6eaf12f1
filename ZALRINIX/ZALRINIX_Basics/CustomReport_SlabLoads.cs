/*
 * Produces the vertical-loads chapter. FillSlabLoad turns each floor's slab material into one
 * SlabLoads row and renders all rows as a single table. The second-live-load columns are removed
 * when no floor's slab needs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_SlabLoads : ReportDinA4
    {
        #region Freigabe
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_SlabLoads));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // Bands
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #region Construktoren

        public CustomReport_SlabLoads()
        {
            InitializeComponent();
        }
        #endregion
        #region Funktionen
        /// <summary>
        /// Takes the building as an argument rather than storing it. Every floor needs a slab with
        /// a non-null Material. If one is missing, the exception is swallowed and no table follows
        /// the chapter header that was already added.
        /// </summary>
        public void FillSlabLoad(Building b)
        {
            try
            {
                AddChapterHeader("Vertikale Lasten");
                SetLastBookmark();

                // One floor whose slab uses a second live load is enough to keep those columns for
                // the whole table.
                bool secondLiveLoad = false;
                foreach (Floor f in b.floors)
                {
                    if (f.slab.Material.UseSecondLiveLoad)
                    {
                        secondLiveLoad = true;
                        break;
                    }
                }

                List<TableData> titleTable = new List<TableData>();


                foreach (Floor f in b.floors)
                {
                    MaterialSlab mat = f.slab.Material;
                    // Roof slabs add RoofSelfWeight to SelfWeight2 and carry the second live load
                    // values, while other slabs report zeros for them. Floor numbers start at 1,
                    // so the third floor in b.floors becomes row 3.
                    if (mat is MaterialSlab_roof)
                    {
                        titleTable.Add(new SlabLoads(b.floors.IndexOf(f) + 1,
                            mat.SelfWeight1,
                            mat.SelfWeight2 + ((MaterialSlab_roof)mat).RoofSelfWeight,
                            mat.LiveLoad1,
                            mat.CombinationCoefficient1,
                            mat.psi_0_1,
                            mat.LiveLoad2,
                            mat.CombinationCoefficient2,
                            mat.psi_0_2));
                    }
                    else
                    {
                        titleTable.Add(new SlabLoads(b.floors.IndexOf(f) + 1,
                            mat.SelfWeight1,
                            mat.SelfWeight2,
                            mat.LiveLoad1,
                            mat.CombinationCoefficient1,
                            mat.psi_0_1,
                            0.0,
                            0.0,
                            0.0));
                    }
                }



                //Column definition
                List<ColDesc> cols = new List<ColDesc>();

                // Columns are copied from the shared definition so that removing or resizing them
                // below leaves TableDefinition.slabLoadsDefinition untouched.
                foreach (var item in TableDefinition.slabLoadsDefinition)
                {
                    cols.Add(new ColDesc(item));
                }

                // Without any second live load, the columns listed in slabLoadsShortRemoveIds are
                // dropped and the cell widths are reset from slabLoadsShortLength to fill the
                // page.
                if (!secondLiveLoad)
                {
                    TableDefinition.RemoveColDesc(ref cols, TableDefinition.slabLoadsShortRemoveIds);
                    TableDefinition.UpdateCellWidth(ref cols, TableDefinition.slabLoadsShortLength);
                }


                TableReport tr = new TableReport();
                tr.SetData(titleTable, "tableStyleGrayWhiteBorderUnitRow", cols);
                tr.CreateTable();
                AddSubreport(tr);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
