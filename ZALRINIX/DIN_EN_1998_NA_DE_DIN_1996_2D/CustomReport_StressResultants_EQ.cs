/*
 * Builds one storey's section of the earthquake stress-resultant report. The section has a header
 * with the 1-based storey number, an optional bookmark, a table with one row per supporting wall,
 * and a closing line naming the torsion rule for the selected calculation method. FillEQResultants
 * shows either a single wall chosen by index or all walls of the floor. The caption row groups the
 * data columns into foot, middle and head blocks of three, after a two-column lead. Any exception
 * ends the section silently, keeping whatever was added before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DIN_EN_1998_NA_DE_basics;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
   /// <summary>
   /// Ausgabe der Ergebnisse der Erdbebnschnittgrößen.
   /// </summary> 
   public class CustomReport_StressResultants_EQ : ReportDinA4
   {
      /// <summary>
      /// Dispose releases this only when it is not null; InitializeComponent never assigns it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Initialisierung der Grid-Komponente.
      /// </summary>
      public CustomReport_StressResultants_EQ()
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
      /// <param name="norm">Norm</param>
      public void FillEQResultants(Building b, Floor f, int wallId, Options opts, Norm norm)
      {
         try
         {
            // IndexOf returns 0 for the first floor, which is shown as 1; a floor that is not in
            // b.floors gives -1 and is shown as 0.
            AddSectionHeader(string.Format(CommonText.Stockwerk, b.floors.IndexOf(f) + 1));

            // The bookmark is set only when parent is set; otherwise the section gets no bookmark.
            if (parent != null)
               SetLastBookmark();
            var dataSource = new List<TableData>();

            var wallsToDisplay = new List<Wall>(f.walls.Count);

            // wallId is a position in f.walls, and -1 or any lower value means all walls. A
            // position at or beyond the wall count throws, leaving only the header.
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
               // Non-supporting walls are skipped even when picked explicitly, so choosing a
               // single non-supporting wall gives a table with no rows.
               if (w.IsSupporting)
               {
                  dataSource.Add(new StressResultantsEQ((DIN_EN_CompSpecifics_Wall)w.CalcVals, w, opts.wallColors));
               }
            }

            var captionDefinition = new List<ColDesc>();
            // The caption spans add up to 2 + 3 + 3 + 3 = 11. That equals the property count of
            // StressResultantsEQ: wall and colour, then normal force, shear and moment at foot,
            // middle and head.
            captionDefinition.Add(new ColDesc("", 2));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss, 3));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte, 3));
            captionDefinition.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandkopf, 3));

            var table = new TableReport();
            table.SetData(dataSource, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.stressResultantsEQDefinition, captionDefinition);
            table.CreateTable();
            AddSubreport(table);
            // The cast requires norm to be of this type, and a mismatch throws only after the
            // table has been added. Calculation methods other than the three tested here add no
            // text.
            if (((DIN_EN_1998_NA_DE_basics)norm).Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.NationalAnnex)
            {
               AddText("Horizontalkraftermittlung unter Berücksichtigung der Torsionswirkungen nach DIN EN 1998-1/NA NCI NA.D.4(2)");
            }
            else if (((DIN_EN_1998_NA_DE_basics)norm).Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Rules4332_1)
            {
               AddText("Horizontalkraftermittlung unter Berücksichtigung der Torsionswirkungen nach DIN EN 1998-1 4.3.3.2.4(1)");
            }
            else if (((DIN_EN_1998_NA_DE_basics)norm).Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Rules4332_2)
            {
               AddText("Horizontalkraftermittlung unter Berücksichtigung der Torsionswirkungen nach DIN EN 1998-1 4.3.3.2.4(2)");
            }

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StressResultants_EQ));
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // Bands[BandKind.Detail]
         // 
         resources.ApplyResources(this.Detail, "Detail");
         this.Detail.StylePriority.UseFont = false;
         // 
         // CustomReport_StressResultants_EQ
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
