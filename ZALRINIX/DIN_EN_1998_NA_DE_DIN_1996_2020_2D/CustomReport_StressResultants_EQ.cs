/*
 * For one floor, adds a section header and a table of earthquake stress resultants for supporting
 * walls at wall foot, mid-height and head. After the table it adds explanatory text chosen by the
 * norm's calculation method and resistance method. A wallId of -1 prints all walls of the floor,
 * and any other value selects one wall by index. Any exception is caught, so a failure leaves the
 * parts added so far.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;
using mg = reportGeneration;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_StressResultants_EQ : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components = null;

        public CustomReport_StressResultants_EQ()
        {
            InitializeComponent();
        }

        public void FillEQResultants(Building b, Floor f, int wallId, Options opts, Norm norm)
        {
            try
            {
                // The floor number is 1-based. A floor that is not in b.floors gets IndexOf -1 and
                // is shown as 0.
                AddSectionHeader(string.Format(CommonText.Stockwerk, b.floors.IndexOf(f) + 1));
                // A bookmark is set only when this report has a parent.
                if (parent != null)
                    SetLastBookmark();
                List<TableData> data = new List<TableData>();

                List<Wall> wallsToPrint = new List<Wall>(f.walls.Count);
                // Any wallId of 0 or more is used directly as an index. An index out of range
                // throws, and the catch then leaves only the header.
                if (wallId > -1)
                    wallsToPrint.Add(f.walls[wallId]);
                else
                    foreach (Wall w in f.walls)
                        wallsToPrint.Add(w);

                foreach (Wall w in wallsToPrint)
                {
                    // Non-supporting walls are skipped, so selecting one such wall gives a table
                    // with no data rows.
                    if (w.IsSupporting)
                        data.Add(new StressResultantsEQ(w.CalcVals as DIN_EN_CompSpecifics_Wall, w, opts.wallColors));
                }

                List<ColDesc> cols = new List<ColDesc>();
                // The header groups span 2 columns for the wall label, then 3 columns each for
                // foot, middle and head.
                cols.Add(new ColDesc("", 2));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss, 3));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte, 3));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandkopf, 3));

                reportGeneration.TableReport tr = new reportGeneration.TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.stressResultantsEQDefinition, cols);
                tr.CreateTable();
                AddSubreport(tr);

                // The cast goes through object. If norm is not a DIN_EN_1998_NA_DE_basics, it
                // throws after the table is already added, so no text follows.
                DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics normBasics = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics)(object)norm;
                // Each of the three calculation methods adds its own torsion text. Any other
                // method adds none.
                if (normBasics.Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.NA_NCI_2010)
                    AddText(ReportContent.ShearForceTorsionDIN_EN_1998_1_NA_NCI_NA_D_4_2);
                else if (normBasics.Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.EN_2020)
                    AddText(ReportContent.ShearForceTorsionEN_1998_1_4_3_3_2_4_1);
                else if (normBasics.Globals.CalcMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.NA_NCI_2023)
                    AddText(ReportContent.ShearForceTorsionEN_1998_1_4_3_3_2_4_2);
                
                // The bending moment text is added only for the DIN_EN_1996_1_1 resistance method,
                // independently of the text above.
                if(normBasics.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    AddText(ReportContent.BendingMomentCalculationDIN_EN_1996_1_1_NA_NCI_Annex_K);

            }
            catch (Exception e) { }

        }


        #region Code from DevExpress Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StressResultants_EQ));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_StressResultants_EQ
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
