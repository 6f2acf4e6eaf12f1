using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;
using Text_DIN_EN_1998_NA_DE_common = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common;

namespace ZALRINIX
{
   /// <summary>
   /// Ausgabe der Wandkennwerte und Festigkeiten.
   /// </summary> 
   public class CustomReport_WallStiffness : ReportDinA4
   {
      private IContainer components = null;
      /// <summary>
      /// Initialisierung der Grid-Komponente.
      /// </summary>
      public CustomReport_WallStiffness()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Vorbereiten der Statikdetails für einzelne Wände.
      /// </summary>
      /// <param name="f">Stockwerk</param>
      /// <param name="opts">Stift- und Farbeneinstellungen</param>
      public void FillWallStiffness(Floor f, Options opts)
      {
         // Exceptions are swallowed, so a failure can leave a caption with no table.
         try
         {
            AddTableCaption("Wandkennwerte und Festigkeiten");
            SetLastBookmark();
            var dataSource = new List<TableData>();
            // Only supporting walls are listed, in the order of f.walls.
            foreach (var w in f.walls)
            {
               if (w.IsSupporting)
               {
                  dataSource.Add(new WallStiffnessData_DIN_EN_2D((DIN_EN_CompSpecifics_Wall)w.CalcVals, w, opts.wallColors));
               }
            }
            var table = new TableReport();
            table.SetData(dataSource, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallStiffnessDefinition);
            table.CreateTable();
            AddSubreport(table);
         }
         catch (System.Exception)
         {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallStiffness));
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // Bands[BandKind.Detail]
         // 
         resources.ApplyResources(this.Detail, "Detail");
         this.Detail.StylePriority.UseFont = false;
         // 
         // CustomReport_WallStiffness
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
