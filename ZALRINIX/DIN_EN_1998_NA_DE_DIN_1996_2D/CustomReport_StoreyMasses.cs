/*
 * Builds the storey-mass table of a report. FillStoreyMasses first scans every floor to see
 * whether any slab material uses a second live load. It then turns each floor's slab into one
 * StoreyMassesData row and attaches the finished table as a subreport below a caption and a
 * bookmark. The flag from the first pass does two things: it decides whether roof slabs fill or
 * zero the second-load cells, and, when it is off, it trims the column set and widths. Dispose and
 * InitializeComponent manage the component container and the detail, top and bottom margin bands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DIN_EN_1998_NA_DE_basics;
using DIN_EN_1998_basics;
using ZALRINIX.Properties;
using reportGeneration;
using Text_DIN_EN_1998_NA_DE_common = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common;

namespace ZALRINIX
{
   /// <summary>
   /// Grid-Report zur Stockwerksmassen.
   /// </summary> 
   public class CustomReport_StoreyMasses : ReportDinA4
   {
      /// <summary>
      /// Dispose releases this only when it is not null; InitializeComponent never assigns it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Initialisierung der Grid-Komponente.
      /// </summary>
      public CustomReport_StoreyMasses()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Generiert den Bericht anhand der Landtragssituation der Ebenen.
      /// </summary>
      /// <param name="building">Gebäudemodell</param>
      /// <param name="ec8Params">DIN Parameter</param>
      public void FillStoreyMasses(BuildingDIN_EN_1998_NA_DE_base building, DIN_EN_1998_basics.EC8NADEParameters ec8Params)
      {
         // Any exception keeps whatever was already added, such as the caption and bookmark, and
         // adds no table and no message.
         try
         {
            AddTableCaption("Zusammenstellung der Stockwerksmassen");
            SetLastBookmark();
            // OR-ing over all floors means a single slab with a second live load switches the
            // whole table to the wide layout; for example, flags false, false, true give true.
            bool flatRoofUsed = false;
            for (int i = 0; i < building.floors.Count; ++i)
            {
               flatRoofUsed |= building.floors[i].slab.Material.UseSecondLiveLoad;
            }
            // Capacity is one row per floor, since every floor adds exactly one row below.
            var tableData = new List<TableData>(building.floors.Count);
            for (int i = 0; i < building.floors.Count; ++i)
            {
               var f = building.floors[i];
               // Net slab area is the outline area minus every opening. For example, 1,200,000 − 2
               // × 100,000 = 1,000,000, which the row receives as 100 after the division by 10000.
               double area = building.floors[i].slab.edgePolygon.Area();
               foreach (var opening in building.floors[i].slab.openings)
               {
                  area -= opening.Area();
               }
               double usageCoeff = 0.0;
               // Only the floor whose list position is the last one takes the top-floor factor.
               // UseType is 1-based, so UseType 1 reads element 0 of either array. A UseType of 0
               // or beyond the array length throws, and the catch ends the section.
               if (building.floors.IndexOf(f) < (building.floors.Count - 1))
               {
                  usageCoeff = ec8Params.useTypeFactors[building.UseType - 1];
               }
               else
               {
                  usageCoeff = ec8Params.useTypeFactorsTopFloor[building.UseType - 1];
               }

               // Roof-material slabs get LiveLoad2 and CombinationCoefficient2 only when the flag
               // is set. All other rows carry 0.0 in those two cells, so every row has the same
               // column layout.
               if (flatRoofUsed && (f.slab.Material is MaterialSlab_roof))
               {
                  // The storey number is i + 1, and the wall weight is divided by 1000, so 25000
                  // shows as 25. CalcVals must be a DIN_EN_CompSpecifics_Floor or the cast throws.
                  tableData.Add(new StoreyMassesData(i + 1, area / 10000, (f.slab.SelfWeight),
                                                       f.slab.Material.LiveLoad1, f.slab.Material.CombinationCoefficient1,
                                                       f.slab.Material.LiveLoad2, f.slab.Material.CombinationCoefficient2,
                                                       ((DIN_EN_CompSpecifics_Floor)f.CalcVals).WallWeightSum / 1000.0, usageCoeff, ((DIN_EN_CompSpecifics_Floor)f.CalcVals).EquivalentMass));
               }
               else
               {
                  tableData.Add(new StoreyMassesData(i + 1, area / 10000, (f.slab.SelfWeight),
                                                       f.slab.Material.LiveLoad1, f.slab.Material.CombinationCoefficient1,
                                                       0.0, 0.0,
                                                       ((DIN_EN_CompSpecifics_Floor)f.CalcVals).WallWeightSum / 1000.0, usageCoeff, ((DIN_EN_CompSpecifics_Floor)f.CalcVals).EquivalentMass));
               }


            }

            // Builds a fresh list for this report so that RemoveColDesc and UpdateCellWidth act on
            // it and not on the storeyMassesDefinition list.
            var tableDesc = new List<ColDesc>();
            foreach (var cd in TableDefinition.storeyMassesDefinition)
            { tableDesc.Add(new ColDesc(cd)); }
            // Without any second live load, the columns listed in storeyMassShortRemoveIds are
            // removed and the short cell widths are applied.
            if (!flatRoofUsed)
            {
               TableDefinition.RemoveColDesc(ref tableDesc, TableDefinition.storeyMassShortRemoveIds);
               TableDefinition.UpdateCellWidth(ref tableDesc, TableDefinition.storeyMassShortLength);
            }
            var storeyMasses = new TableReport();
            // Data, style name and columns must be set before CreateTable builds the table, and
            // the table must be built before AddSubreport attaches it.
            storeyMasses.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", tableDesc);
            storeyMasses.CreateTable();
            AddSubreport(storeyMasses);
         }catch(Exception)
         {
         }
      }

      /// <summary> 
      /// Freigeben aller verwendeten Ressourcen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
         // Designer components are released only on an explicit dispose; the base report is
         // disposed in both cases.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Komponenten-Designer generierter Code

      /// <summary> 
      /// Erforderliche Methode für die Designerunterstützung. 
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StoreyMasses));
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // Bands[BandKind.Detail]
         // 
         resources.ApplyResources(this.Detail, "Detail");
         this.Detail.StylePriority.UseFont = false;
         // 
         // CustomReport_StoreyMasses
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
