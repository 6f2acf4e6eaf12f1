/*
 * Builds the report chapters that list the permanent and the rare load case combinations of a
 * building, with one table for the top floor and one for the lower floors. Each fill method takes
 * the first wall of the relevant floor whose calculation values hold load cases. It numbers that
 * wall's load cases from 1, turns each into a line of text through ComposeDescription, and passes
 * the rows to a TableReport that is added as a subreport. A floor without such a wall gets an info
 * caption instead of a table, and a legend footnote closes each chapter. Any exception ends the
 * fill method quietly and keeps whatever had already been added.
 */
using System;
using ZALRINIX.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// The report for load cases.
    /// </summary>
    public class CustomReport_LoadCases : ReportDinA4
    {
        /// <summary>
        /// Create instance of CustomReport_LoadCases
        /// </summary>
        public CustomReport_LoadCases()
        {
            // InitializeComponent sets up the Detail and margin bands, so it has to run before any
            // Fill method adds content.
            InitializeComponent();
        }


        #region Methods

        /// <summary>
        /// Fill the tables of the permanent load case combinations
        /// </summary>
        /// <param name="building">The building whose top floor and lower floors are reported</param>
        public void FillLoadCaseTables(Building building)
        {
            // Every step runs inside this try. An empty floors list, a wall whose CalcVals is not
            // a DIN_EN_CompSpecifics_Wall, or any other exception skips everything after it,
            // including the legend footnote.
            try
            {
                this.AddChapterHeader(ReportCaption.Lastfallkombinationen_staendig);
                this.SetLastBookmark();
                
                // One row list serves both tables and is cleared between them, so top-floor rows
                // never appear in the lower-floor table.
                List<TableData> data = new List<TableData>();

                // Row numbers start at 1. Because count++ is a post-increment, the first row gets
                // "1" and the second gets "2".
                int count = 1;

                // Find the topmost wall with non-null load cases
                Wall load_combos = null;

                // The top floor is the last entry of building.floors. The loop stops at the first
                // wall whose LoadCases is not null, so later walls are never looked at. For
                // example, walls A, B and C, with only B and C having load cases, select B.
                for (int i = 0; i < building.floors[building.floors.Count - 1].walls.Count; i++)
                {
                    if (((DIN_EN_CompSpecifics_Wall)building.floors[building.floors.Count - 1].walls[i].CalcVals).LoadCases != null)
                    {
                        load_combos = building.floors[building.floors.Count - 1].walls[i];
                        break;
                    }
                }
                    

                // If no wall of the top floor has load cases, only the info caption is written and
                // no top-floor table is created.
                if(load_combos == null)
                {
                    //info
                    this.AddCaption(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
                }
                else
                {
                    this.AddTableCaption("Kombinationen oberstes Stockwerk");
                    //top floor
                    if (((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases != null)
                    {
                        
                        // There is one row per load case of the chosen wall. The argument true
                        // marks the top floor, which changes the labels ComposeDescription gives
                        // to live loads with OrigIndex 2 and 3. A load case whose description
                        // fails still gets a row, with empty text.
                        foreach (LoadCase lc in ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases.LoadCases)
                        {
                            data.Add(new LoadCaseData(string.Format("{0}", count++), this.ComposeDescription(building, lc, 
                                ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases, true)));
                        }

                        // Each table is built in the same order: SetData with rows, style name and
                        // column definition, then CreateTable, then AddSubreport to place it in
                        // this report.
                        TableReport table = new TableReport();
                        table.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
                        table.CreateTable();
                        this.AddSubreport(table);
                    }
                    data.Clear();
                }

                //other floors
                if (building.floors.Count > 1)
                {
                    // In a one-floor building the top floor is also floors[0], so this section is
                    // skipped and only one table is written.
                    data.Clear();
                    //Find the first non-null wall
                    load_combos = null;

                    // The lower floors are represented by floors[0] alone. Floors between it and
                    // the top floor are not searched.
                    for (int i = 0; i < building.floors[0].walls.Count; i++)
                    {
                        if (((DIN_EN_CompSpecifics_Wall)building.floors[0].walls[i].CalcVals).LoadCases != null)
                        {
                            load_combos = building.floors[0].walls[i];
                            break;
                        }
                    }
                    if (load_combos == null)
                    {
                        //info
                        this.AddCaption(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
                    }
                    else
                    {
                        this.AddTableCaption("Kombinationen untere Stockwerke");

                        // Numbering restarts so the lower-floor table also begins at 1.
                        count = 1;

                        if (((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases != null)
                        {
                            foreach (LoadCase lc in ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases.LoadCases)
                            {
                                // false tells ComposeDescription that these rows do not belong to
                                // the top floor.
                                data.Add(new LoadCaseData(string.Format("{0}", count++), this.ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases, false)));
                            }
                            TableReport table = new TableReport();
                            table.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
                            table.CreateTable();
                            this.AddSubreport(table);
                        }
                    }
                }
                // The legend explains the [g], [ug] and [Le] markers that ComposeDescription
                // writes into the rows. It is added even when both floors produced only info
                // captions.
                this.AddFootnote("Legende:\r\n[g] = günstig\r\n[ug] = ungünstig\r\n[Le] = Leiteinwirkung\r\nStänd.Last = Eigengewicht + zus.st.Lasten");
            }
            catch (Exception /*ex*/) { }

        }



        /// <summary>
        /// Fill the tables of the rare load case combinations
        /// </summary>
        /// <param name="building">The building whose top floor and lower floors are reported</param>
        public void FillLoadCaseRareTables(Building building)
        {
            try
            {
                // This method follows FillLoadCaseTables step for step. It differs in the chapter
                // header and in taking the rows from LoadCasesRare.
                this.AddChapterHeader(ReportCaption.Lastfallkombinationen_selten);
                this.SetLastBookmark();

                List<TableData> data = new List<TableData>();

                int count = 1;

                // Find the topmost wall with non-null load cases
                Wall load_combos = null;

                // The wall is chosen by testing LoadCases, as in the permanent tables, and its
                // LoadCasesRare set is read afterwards.
                for (int i = 0; i < building.floors[building.floors.Count - 1].walls.Count; i++)
                {
                    if (((DIN_EN_CompSpecifics_Wall)building.floors[building.floors.Count - 1].walls[i].CalcVals).LoadCases != null)
                    {
                        load_combos = building.floors[building.floors.Count - 1].walls[i];
                        break;
                    }
                }

                if(load_combos == null)
                {
                    //info
                    this.AddCaption(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
                }
                else
                {
                    this.AddTableCaption("Kombinationen oberstes Stockwerk");
                    data.Clear();

                    //top floor
                    if (((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCasesRare != null)
                    {
                        foreach (LoadCase lc in ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCasesRare.LoadCases)
                        {
                            // The description is built against the wall's LoadCases set. The
                            // live-load positions therefore come from that set's ActualLiveLoads,
                            // while the rows follow LoadCasesRare.
                            data.Add(new LoadCaseData(string.Format("{0}", count++), this.ComposeDescription(building, lc, 
                                ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases, true)));
                        }

                        TableReport table = new TableReport();
                        table.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
                        table.CreateTable();
                        this.AddSubreport(table);
                    }
                }

                //other floors
                if (building.floors.Count > 1)
                {
                    data.Clear();
                    //find the first non-null wall
                    load_combos = null;

                    // As in the permanent tables, only floors[0] is searched for the lower floors.
                    for (int i = 0; i < building.floors[0].walls.Count; i++)
                    {
                        if (((DIN_EN_CompSpecifics_Wall)building.floors[0].walls[i].CalcVals).LoadCases != null)
                        {
                            load_combos = building.floors[0].walls[i];
                            break;
                        }
                    }
                    if (load_combos == null)
                    {
                        //info
                        this.AddCaption(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
                    }
                    else
                    {
                        this.AddTableCaption("Kombinationen untere Stockwerke");
                        count = 1;
                        data.Clear();

                        // count is reset so the lower-floor rows are numbered from 1.
                        count = 1;
                        if (((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCasesRare != null)
                        {
                            foreach (LoadCase lc in ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCasesRare.LoadCases)
                            {
                                data.Add(new LoadCaseData(string.Format("{0}", count++), this.ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)load_combos.CalcVals).LoadCases, false)));
                            }
                            TableReport table = new TableReport();
                            table.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
                            table.CreateTable();
                            this.AddSubreport(table);
                        }
                    }
                }
                // The legend is added whenever no exception occurred, whichever tables or captions
                // came before it.
                this.AddFootnote("Legende:\r\n[g] = günstig\r\n[ug] = ungünstig\r\n[Le] = Leiteinwirkung\r\nStänd.Last = Eigengewicht + zus.st.Lasten");
            }
            catch (Exception /*ex*/) { }

        }

        /// <summary>
        /// Turns one load case into a line of text. It starts with a favourable or unfavourable
        /// marker for the dead load plus the permanent-load label, then adds one "+" part per entry
        /// of lcs.ActualLiveLoads. The entry at position p is matched to the load of lc.LiveLoads
        /// whose OrigIndex is p + 1, and the load at index 0 of lc.LiveLoads gets the leading
        /// marker. For example, two actual loads and lc.LiveLoads = [OrigIndex 2, OrigIndex 1] give
        /// the OrigIndex 1 part first and then the OrigIndex 2 part with the leading marker.
        /// </summary>
        private string ComposeDescription(Building building, LoadCase lc, LoadCaseSet lcs, bool topFloor)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                //standig load

                if (lc.DeadLoad.IsConvenient)
                {
                    sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_guenstig);
                }
                else
                {
                    sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_unguenstig);
                }

                sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_staendige_Last);


                foreach (Load l in lcs.ActualLiveLoads)
                {
                    // This is reset for every actual live load, so a match from the previous
                    // position is never reused.
                    Load llOfLoadCase = null;
                    foreach (Load s in lc.LiveLoads)
                    {
                        // IndexOf returns the first equal entry, so a load listed twice in
                        // ActualLiveLoads maps both positions to the first one. If several loads
                        // in lc.LiveLoads share the OrigIndex, the last one wins. If none matches,
                        // the whole description becomes an empty string.
                        if (s.OrigIndex == lcs.ActualLiveLoads.IndexOf(l) + 1)
                            llOfLoadCase = s;
                    }

                    // no livedata
                    if (llOfLoadCase == null)
                        return String.Empty;

                    // convenient or not
                    if (llOfLoadCase.IsConvenient)
                    {
                        // "+ " separates each live-load part from the text before it.
                        sb.Append("+ " + Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_guenstig);
                    }
                    else
                    {
                        sb.Append("+ " + Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_unguenstig);
                    }

                    // leading event
                    if (lc.LiveLoads.IndexOf(llOfLoadCase) == 0)
                    {
                        // Only position 0 in lc.LiveLoads marks the leading action, whatever its
                        // OrigIndex is.
                        sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_Leiteinwirkung);
                    }

                    sb.Append(" ");
                    // OrigIndex 1 always gives Verkehrslast_Dach. OrigIndex 2 gives Schnee when
                    // the second live load is used; otherwise it gives Verkehrslast_Zwischendecke
                    // below the top floor and Wind on it. OrigIndex 3 gives
                    // Verkehrslast_Zwischendecke only when the second live load is used and the
                    // rows are not for the top floor, and Wind otherwise. OrigIndex 4 gives Wind.
                    // Any other value adds no label, leaving only the marker.
                    switch (llOfLoadCase.OrigIndex)
                    {
                        case 1:
                            sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Dach);
                            break;
                        case 2:
                            //schnee
                            if (building.floors[building.floors.Count - 1].slab.Material.UseSecondLiveLoad)
                            {
                                sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Schnee);
                            }
                            else
                            {
                                if (!topFloor)
                                {
                                    sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Zwischendecke);
                                }
                                else
                                {
                                    sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
                                }
                            }
                            break;
                        case 3:
                            // UseSecondLiveLoad is always read from the last floor's slab, also
                            // when rows for the lower floors are being described.
                            if (building.floors[building.floors.Count - 1].slab.Material.UseSecondLiveLoad
                                && !topFloor)
                            {
                                sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Zwischendecke);
                            }
                            else sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
                            break;
                        case 4:
                            sb.Append(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
                            break;
                    }
                    // The trailing space keeps the parts apart, so the result ends with a space
                    // whenever at least one live load was added.
                    sb.Append(" ");
                }
                
                // This is reached only when every actual live load found its match; the catch
                // below returns an empty string as well.
                return sb.ToString();
            }
            catch (Exception /*ex*/) { return ""; }

        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up all used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does the work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_LoadCases));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_LoadCases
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

        #endregion
    }
}
