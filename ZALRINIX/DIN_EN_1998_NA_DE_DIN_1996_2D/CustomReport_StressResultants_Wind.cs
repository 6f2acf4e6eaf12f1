using System;
using ZALRINIX.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using DIN_EN_1998_NA_DE_basics;
using reportGeneration;
using Text_DIN_EN_1998_NA_DE_common = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common;

namespace ZALRINIX
{
   /// <summary>
   /// Ausgabe der Ergebnisse der Windschnittgrößen.
   /// </summary> 
   public class CustomReport_StressResultants_Wind : ReportDinA4
   {
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Initialisierung der Grid-Komponente.
      /// </summary>
      public CustomReport_StressResultants_Wind()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Vorbereiten der Statikdetails für einzelne Wände.
      /// </summary>
      /// <param name="b">Gebäude</param>
      /// <param name="f">Stockwerk</param>
      /// <param name="wallId">Wand-ID</param>
      /// <param name="opts">Stift- und Farbeneinstellungen</param>
      public void FillWindResultants(Building b, Floor f, int wallId, Options opts)
      {
         // A failure leaves the part of the section built so far, followed by the error's
         // message.
         try
         {
            // The header uses the 1-based index of f in b.floors.
            AddSectionHeader(string.Format(CommonText.Stockwerk, b.floors.IndexOf(f) + 1));

            if (parent != null)
               SetLastBookmark();
            var dataSource = new List<TableData>();

            var wallsToDisplay = new List<Wall>(f.walls.Count);

            // A wallId of 0 or more selects one wall and must be a valid index; a negative value
            // selects all walls.
            if (wallId > -1)
            {
               wallsToDisplay.Add(f.walls[wallId]);
            }
            else
            {
               foreach (var w in f.walls)
               { wallsToDisplay.Add(w); }
            }

            foreach (var w in wallsToDisplay)
            {
               // Only supporting walls get a row.
               if (w.IsSupporting)
               {
                  dataSource.Add(new StressResultantsWind((DIN_EN_CompSpecifics_Wall)w.CalcVals, w, opts.wallColors));
               }
            }

            // Caption spans are 2 for name and colour, then 2 each (shear and moment) for foot and
            // middle under the positive and then the negative wind direction; they must match
            // stressResultantsWindDefinition.
            var captionDefinition = new List<ColDesc>();
            captionDefinition.Add(new ColDesc("", 2));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss + " (+)", 2));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte + " (+)", 2));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss + " (-)", 2));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte + " (-)", 2));

            var table = new TableReport();
            table.SetData(dataSource, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.stressResultantsWindDefinition, captionDefinition);
            table.CreateTable();
            AddSubreport(table);
         }
         catch (System.Exception ex)
         {
            AddText(ex.Message);
         }
      }

      /// <summary> 
      /// Freigeben aller verwendeten Ressourcen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StressResultants_Wind));
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // Bands[BandKind.Detail]
         // 
         resources.ApplyResources(this.Detail, "Detail");
         this.Detail.StylePriority.UseFont = false;
         // 
         // CustomReport_StressResultants_Wind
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
