/*
 * Builds one report page per floor: a table of wind stress resultants for the floor's supporting
 * walls, an optional note on the bending moment method and, on the top floor only, a second-order
 * effects check for the whole building. FillWindResultants first picks the walls (one by index or
 * all), turns each supporting wall's calculated values into a row and lays the rows out under
 * grouped headers. For the top floor it then sums bending stiffness by direction and foot normal
 * force over the ground floor walls, computes h_tot·√(N/ΣEI) for x and y, and compares each with a
 * limit that depends on the floor count. The results appear as check rows with their formulas,
 * followed by a note chosen by whether both directions pass. The caller has to call it once per
 * floor, in any order, for the check to appear.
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
    /// <summary>
    /// Report page that lists wind stress resultants of the supporting walls and, on the top floor,
    /// checks second-order effects of the whole building.
    /// </summary>
    public class CustomReport_StressResultants_Wind : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public CustomReport_StressResultants_Wind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A wallId of -1 or less prints every wall of f; otherwise it is an index into f.walls.
        /// Globals only decides whether the Annex K note is added.
        /// </summary>
        public void FillWindResultants(Building b, Floor f, int wallId, Options opts, 
            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals)
        {
            // Any exception, such as a wallId out of range or missing wall values, stops the
            // filling and prints its message as page text, so whatever was added before it stays
            // on the page.
            try
            {
                // The storey number is f's position in b.floors plus one, so the third floor
                // prints 3.
                AddSectionHeader(string.Format(CommonText.Stockwerk, b.floors.IndexOf(f) + 1));
                // The bookmark is set only when this report is nested in a parent report.
                if (parent != null)
                    SetLastBookmark();
                List<TableData> data = new List<TableData>();

                // The capacity is preset to the wall count, which covers the case of printing
                // every wall.
                List<Wall> wallsToPrint = new List<Wall>(f.walls.Count);
                if (wallId > -1)
                    wallsToPrint.Add(f.walls[wallId]);
                else
                    foreach (Wall w in f.walls)
                        wallsToPrint.Add(w);

                foreach (Wall w in wallsToPrint)
                {
                    // Non-supporting walls get no row, so a floor without supporting walls yields
                    // an empty table.
                    if (w.IsSupporting)
                        data.Add(new StressResultantsWind(w.CalcVals as DIN_EN_CompSpecifics_Wall, w, opts.wallColors));
                }

                List<ColDesc> cols = new List<ColDesc>();
                // The first header group spans the 2 wall columns; each of the four groups after
                // it spans 2 columns.
                cols.Add(new ColDesc("", 2));
                // Foot and middle values are shown separately for positive and negative wind
                // direction.
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss + " (+)", 2));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte + " (+)", 2));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss + " (-)", 2));
                cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandmitte + " (-)", 2));

                reportGeneration.TableReport tr = new reportGeneration.TableReport();
                // Rows, column definition and header groups are combined here; the header groups
                // above must add up to the definition's column count.
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.stressResultantsWindDefinition, cols);
                tr.CreateTable();
                AddSubreport(tr);

                //Berechnung des Biegemoment nach DIN EN 1996-1-1, Annex K
                if(Globals.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.DIN_EN_1996_1_1)
                    AddText(ReportContent.BendingMomentCalculationDIN_EN_1996_1_1_NA_NCI_Annex_K);



                // The global second-order check is printed once, after the top floor's table.
                if (b.floors.IndexOf(f) == b.floors.Count - 1)
                {
                    //Wirkung nach Theorie II. Ordnung nach EN 1996-1-1 5.4(2)
                    double EIx_tot = 0;
                    double EIy_tot = 0;
                    // Accumulates the total design normal force at the wall foot, N_Ed in the
                    // formula.
                    double loadCenter1 = 0;
                    // Total height assumes every floor has the height of the first one, converted
                    // from centimetres to metres.
                    double htotal = b.floors.Count * b.floors[0].Height / 100.0;

                    double windTotalLimit = 0;
                    // The limit is 0.2 + 0.1·n for fewer than 4 floors and 0.6 from 4 floors on;
                    // e.g. 3 floors give 0.5.
                    if (b.floors.Count >= 4)
                        windTotalLimit = 0.6;
                    else
                        windTotalLimit =0.2+ b.floors.Count * 0.1;

                    // Stiffness and normal force are summed over ground floor walls only.
                    foreach (Wall wg in b.floors[0].walls)
                    {
                        // For any other calculated value type the cast gives null, and the next
                        // line throws into the catch.
                        DIN_EN_CompSpecifics_Wall w = wg.CalcVals as DIN_EN_CompSpecifics_Wall;
                        // Each wall's bending stiffness is split by the absolute cosine and sine of its
                        // normal angle less 90°, so every wall adds a non-negative part to a sum.
                        double EIX = w.BendingStiffness_ * Math.Abs(Math.Cos(wg.NormalAngle - Math.PI / 2.0));
                        double EIY = w.BendingStiffness_ * Math.Abs(Math.Sin(wg.NormalAngle - Math.PI / 2.0));
                        EIx_tot += EIX;
                        EIy_tot += EIY;
                        loadCenter1 += w.lcnf.RatedVals.NormalForceFoot;
                    }
                    //sqrt((N*L^2)/(∑EI))                    
                    double totalWindLimitX = htotal * Math.Sqrt(loadCenter1 / EIx_tot);
                    double totalWindLimitY = htotal * Math.Sqrt(loadCenter1 / EIy_tot);

                    string formularStringX = "";
                    string formularStringY = "";
                    // Values print to four decimals; the limit shows as 0,6, or as 0,2 + 0,1 · n
                    // followed by its value to two decimals.
                    if (b.floors.Count >= 4)
                    {
                        formularStringX = "h{_tot_} * (N{_Ed_} / ∑EI{_x_})^0,5 = " + totalWindLimitX.ToString("f4") + " ≤ 0,6";
                        formularStringY = "h{_tot_} * (N{_Ed_} / ∑EI{_y_})^0,5 = " + totalWindLimitY.ToString("f4") + " ≤ 0,6";
                    }
                    else {
                        formularStringX = "h{_tot_} * (N{_Ed_} / ∑EI{_x_})^0,5 = " + totalWindLimitX.ToString("f4") + " ≤ 0,2 + 0,1 * " + b.floors.Count.ToString() + " = "+windTotalLimit.ToString("f2");
                        formularStringY = "h{_tot_} * (N{_Ed_} / ∑EI{_y_})^0,5 = " + totalWindLimitY.ToString("f4") + " ≤ 0,2 + 0,1 * " + b.floors.Count.ToString() + " = " + windTotalLimit.ToString("f2");
                    }
                    List<TableData> dataWindEffect = new List<TableData>();
                    // The leading newline is part of the row text, and each row passes when its
                    // value is at most the limit.
                    dataWindEffect.Add(new CheckImageData("x", "\n" + formularStringX, totalWindLimitX <= windTotalLimit));
                    dataWindEffect.Add(new CheckImageData("y", "\n" + formularStringY, totalWindLimitY <= windTotalLimit));

                    // The caption and the condition text come before the check table.
                    AddTableCaption(ReportCaption.EffectsTheorySecondOrder_EN_1996_1_1_5_4_2_Wind);
                    AddText(ReportContent.EffectsTheorySecondOrderWindCondition);

                    tr = new reportGeneration.TableReport();
                    tr.SetData(dataWindEffect, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                    tr.CreateTable();
                    AddSubreport(tr);

                    // Both directions must meet the limit; the note text is chosen by that result.
                    if (totalWindLimitX <= windTotalLimit && totalWindLimitY <= windTotalLimit)
                        AddText(ReportContent.EffectsTheorySecondOrderWindConditionFullFilled);
                    else
                        AddText(ReportContent.EffectsTheorySecondOrderWindConditionNotFullFilled);
                }
            }
            catch (Exception e) { AddText(e.Message); }
        }

        #region Code from DevExpress Designer

        /// <summary>
        /// Managed resources are released only when disposing is true; the base class then finishes
        /// the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the Detail band settings from resources and registers the Detail and margin
        /// bands on the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StressResultants_Wind));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_StressResultants_Wind
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] 
                {
                this.Detail,
                this.TopMargin,
                this.BottomMargin
                });
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }
}
