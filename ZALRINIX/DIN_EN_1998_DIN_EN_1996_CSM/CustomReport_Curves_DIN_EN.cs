/*
 * Builds the wall curves report from the walls of the first floor only, b.floors[0]. The first
 * table has one row per wall whose material is not MaterialCSM_SE. checkSigmaNote decides for each
 * of those walls whether it needs the stress footnote, and that footnote is added once if any wall
 * does. The second table lists the supporting walls two per row, by wall index. An unpaired last
 * wall is passed with -1 as its partner.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting; 


using System.Collections.Generic;
 
namespace ZALRINIX
{
    public class CustomReport_Curves_DIN_EN : reportGeneration.ReportDinA4
    {
        #region Konstruktor
        public CustomReport_Curves_DIN_EN()
        {            
            this.InitializeComponent();
        }
        #endregion

        public void FillCurves(Building b)
        {
            try
            {
                AddPageHeader(Properties.ReportCaption.WallLoadDampCurves);
                SetLastBookmark();
                List<reportGeneration.TableData> tData = new List<reportGeneration.TableData>();
                
                // Collects the result over all walls, so the stress footnote is added at most
                // once.
                bool footNote_sigma_fk = false;

                CSM_SpecificWall taldaren_spec;
                foreach (Wall w in b.floors[0].walls)
                {
                    // Casts CalcVals with as, so it is null when the wall's values are not
                    // CSM_SpecificWall.
                    taldaren_spec = (w.CalcVals as CSM_SpecificWall);
                    if (!(w.Material is MaterialCSM_SE))
                    {
                        bool shown = checkSigmaNote(taldaren_spec, w);
                        tData.Add(new TaldarenResultData(taldaren_spec, w, shown));
                        if (shown == true)
                        {
                            footNote_sigma_fk = true;
                        }
                    }
                }
                reportGeneration.TableReport tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmResultDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);

                // The failure type note is always added, whatever the walls contain.
                AddFootnote(Properties.ReportContent.FailTypeInfo);
                if (footNote_sigma_fk == true)
                {
                    AddFootnote(Properties.ReportContent.Footnote_sigma_fk);

                }
                List<int> indizes = new List<int>();

                tData = new List<reportGeneration.TableData>();
                // Indices count only supporting walls, e.g. supporting walls at 0, 1, 3, 4, 6 give
                // rows (0,1), (3,4) and then (6,-1).
                for (int i = 0; i < b.floors[0].walls.Count; i++)
                {
                    if (b.floors[0].walls[i].IsSupporting)
                    {
                        indizes.Add(i);
                    }
                    // Checked after each add, so a row is emitted as soon as its second wall is
                    // found.
                    if (indizes.Count == 2)
                    {
                        tData.Add(new CsmWallSpecData(b, indizes[0], indizes[1]));
                        indizes.Clear();
                    }
                }
                if (indizes.Count == 1)
                {
                    // -1 tells CsmWallSpecData that the row has no second wall.
                    tData.Add(new CsmWallSpecData(b, indizes[0], -1));
                }

                tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.csmWallCurvesDefinition);
                tRap.CreateTable();

                AddSubreport(tRap);


            }
            catch (Exception ex)
            {
            }
        }

        private bool checkSigmaNote(CSM_SpecificWall wVals, Wall w)
        {
            try
            {
                double tDrueck = 0;
                tDrueck = Convert.ToDouble(w.Material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                tDrueck = tDrueck * 1000;

                if (w.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW
                    || w.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)
                {
                    if (wVals.Sigma > 0.3 * tDrueck)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #region XtraReport stuff
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal before the base report cleans
            // up.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Curves_DIN_EN));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_Curves_DIN_EN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail,            
                                                       this.TopMargin,
                                                       this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();


        }
        #endregion
        #endregion
    }
}
