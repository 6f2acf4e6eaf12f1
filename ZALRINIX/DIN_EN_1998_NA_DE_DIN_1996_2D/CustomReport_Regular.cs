/*
 * Writes the regularity chapter. It contains a table on regularity in elevation, one on regularity
 * in plan and, when a plan check fails, a table of special conditions, each followed by
 * explanatory text. CalcValues first stores Tc, total height, plan dimensions, eccentricities and
 * torsional radii in fields. FillRegularTables then compares these values with fixed limits and
 * with the building's own regularity flags. Flags collected along the way decide which closing
 * note appears. Any exception in FillRegularTables ends it quietly after the content already
 * added.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using reportGeneration;



namespace ZALRINIX
{
    public class CustomReport_Regular : ReportDinA4
    {
        /// <summary>
        /// These fields are filled by CalcValues and read by FillRegularTables, so CalcValues must
        /// run first. totalHeight is summed with += and starts at 0 on a new instance.
        /// </summary>
        double Tc;
        double totalHeight;
        double lx;
        double ly;
        double l;
        double e0_x;
        double e0_y;
        double ls;
        double rx;
        double ry;

        public CustomReport_Regular()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tc comes from the last ugParameters entry whose subsoil and bedrock classes both match
        /// the building. If no entry matches, Tc keeps its earlier value, which is 0 on a new
        /// instance.
        /// </summary>
        private void CalcValues(BuildingDIN_EN_1998_NA_DE_DIN_1996_2D build)
        {
            try
            {
                foreach (DIN_EN_1998_basics.UGClass ugc in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
                {
                    if (ugc.SubSoilClass == build.SubSoilClass && ugc.BedrockClass == build.BedrockClass)
                        Tc = ugc.Tc;
                }


                foreach (Floor f in build.floors)
                {
                    totalHeight += f.Height;
                }
                // The summed floor heights are divided by 100 before condition b) compares the
                // total with 10.
                totalHeight /= 100.0;

                // The plan dimensions and the floor calculation values come from floors[0] alone.
                Floor fl = build.floors[0];
                lx = (fl.maxX - fl.minX) / 100.0;
                ly = (fl.maxY - fl.minY) / 100.0;

                // l is the longer side divided by the shorter one, so l >= 1; for example, lx 12
                // and ly 8 give 1.5. A zero side gives infinity or NaN, and either one fails the
                // check l <= 4.
                if (lx > ly)
                    l = lx / ly;
                else
                    l = ly / lx;


                DIN_EN_CompSpecifics_Floor calcvals = (DIN_EN_CompSpecifics_Floor)fl.CalcVals;

                e0_x = calcvals.RealExcentricityX;
                e0_y = calcvals.RealExcentricityY;
                ls = calcvals.ls;

                // rx uses StiffnessY and ry uses StiffnessX. For example, a torsional stiffness of
                // 100 and a StiffnessY of 4 give rx = 5.
                rx = Math.Sqrt(calcvals.TorsionalStiffness / calcvals.StiffnessY);
                ry = Math.Sqrt(calcvals.TorsionalStiffness / calcvals.StiffnessX);
            }
            catch (Exception /*ex*/)
            {
                // The floor values that could not be read are marked as NaN so that their checks fail.
                e0_x = e0_y = ls = rx = ry = double.NaN;
            }
        }

        public void FillRegularTables(Building b, bool CanCustomSpectrum)
        {
            try
            {
                this.AddPageHeader("Regelmäßigkeit");
                this.SetLastBookmark();

                // Get Building
                BuildingDIN_EN_1998_NA_DE_DIN_1996_2D build = b as BuildingDIN_EN_1998_NA_DE_DIN_1996_2D;
                // If b is not a BuildingDIN_EN_1998_NA_DE_DIN_1996_2D, build is null. CalcValues
                // then ends in its catch, and the first access to build below throws, ending this
                // method after the page header.
                CalcValues(build);

                List<TableData> data = new List<TableData>();

                // Regelmäßigkeit im Aufriss
                this.AddTableCaption("Regelmäßigkeit im Aufriss nach DIN EN 1998-1 4.2.3.3");
                bool probably_smartphone_spectrum = false;
                // Rows (2) and (5) are always shown as passed; only row (3) depends on
                // RegularConstantMass.
                data.Add(new CheckImageData("(2)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_2, true));
                data.Add(new CheckImageData("(3)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_3, build.RegularConstantMass));
                data.Add(new CheckImageData("(5)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_5, true));

                // A failed row (3) is the only thing that switches the elevation text to its fail
                // version.
                if (!build.RegularConstantMass) // Nicht zulässige Regelmäßigkeit im Aufruss
                    probably_smartphone_spectrum =  true;

                TableReport table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                table.CreateTable();
                this.AddSubreport(table);

                
                // The custom-spectrum texts are used only when the caller allows them and the
                // building has a custom spectrum. Otherwise the standard texts follow.
                if (CanCustomSpectrum && build.CustomSpectrum != null)
                {
                    if (probably_smartphone_spectrum)
                        this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_CustSpec_Fail_Text);
                    else
                        this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_CustSpec_Ok_Text);
                }
                else
                {
                    if (probably_smartphone_spectrum)
                        this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Fail_Text);
                    else
                    {
                        // Both periods must stay at or below the smaller of 4·Tc and 2.0. For
                        // example, Tc 0.3 gives a bound of 1.2, and Tc 0.6 gives 2.0.
                        if(build.PeriodX <= Math.Min(4.0 * Tc, 2.0) && build.PeriodY <= Math.Min(4.0 * Tc, 2.0)) //4 comes from the regularity check in the standard
                            this.AddText(string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text1, build.PeriodX,
                                Tc * 4.0, build.PeriodY, Tc * 4.0)); //4 comes from the regularity check in the standard
                        else
                           this.AddText(string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text2, build.PeriodX,
                               Tc * 4.0, build.PeriodY, Tc * 4.0)); //4 comes from the regularity check in the standard
                }
                }


                // Regelmäßigkeit im Grundriss
                this.AddTableCaption("Regelmäßigkeit im Grundriss nach DIN EN 1998-1 4.2.3.2");
                // we_dont_know becomes true when any plan check fails. It decides whether the
                // special-conditions table is shown and which note closes the chapter.
                bool we_dont_know = false;

                // A new list is created because the elevation table above still holds the earlier
                // one.
                data = new List<TableData>();
                data.Add(new CheckImageData("(2)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_2, build.RegularHorizontal));
                data.Add(new CheckImageData("(3)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_3, build.RegularCompact));
                data.Add(new CheckImageData("(4)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_4, true));
                // Row (5) passes for a side ratio of at most 4; the ratio itself is formatted into
                // the row text.
                if (l <= 4)
                    data.Add(new CheckImageData("(5)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_5, l), true));
                else
                {
                    data.Add(new CheckImageData("(5)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_5, l), false));
                    we_dont_know = true;
                }
                // Condition (6) needs both eccentricities to be within 30 % of their torsional
                // radius and both radii to be at least ls. For example, rx 5 and e0_x 1.2 pass
                // because 1.2 <= 1.5.
                if (e0_x <= 0.30 * rx && e0_y <= 0.30 * ry && rx >= ls && ry >= ls)
                    data.Add(new CheckImageData("(6)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_6, e0_y, 
                        ry, 0.30 * ry,
                        ls, e0_x, rx, rx * 0.30), true));
                else
                {
                    data.Add(new CheckImageData("(6)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_6, e0_y, ry, 0.30 * ry,
                        ls, e0_x, rx, rx * 0.30), false));
                    we_dont_know = true;
                }
                // Failed rows (2) or (3) also count as a plan failure, even though their values
                // come from the building flags.
                if (!build.RegularHorizontal || !build.RegularCompact) // Nicht zulässige Regelmäßigkeit im Grundriss
                    we_dont_know =  true;

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                table.CreateTable();
                this.AddSubreport(table);


                // Besondere Regelmäßigkeitsbedingung
                bool probably_smartphone = false;
                // probably_smartphone records a failure of a), b) or d), while
                // torsional_radius_failed records a failure of d) alone.
                bool torsional_radius_failed = false;

                data = new List<TableData>();
                data.Add(new CheckImageData("a)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_a, build.RegularDistribute));

                // b) passes when the scaled total height is at most 10.
                if (totalHeight <= 10)
                    data.Add(new CheckImageData("b)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_b, true));
                else
                {
                    data.Add(new CheckImageData("b)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_b, false));
                    probably_smartphone = true;
                }
                data.Add(new CheckImageData("c)", Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_c, true));

                // d) requires rx² > ls² + e0_x² and ry² > ls² + e0_y². For example, rx 5, ls 4 and
                // e0_x 2 give 25 > 20, which passes.
                if (rx * rx > ls * ls + e0_x * e0_x && ry * ry > ls * ls + e0_y * e0_y)
                    data.Add(new CheckImageData("d)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_d,
                        ry, ry * ry, ls, e0_y, ls * ls + e0_y * e0_y, rx, rx * rx, e0_x, ls * ls + e0_x * e0_x), true));
                else
                {
                    data.Add(new CheckImageData("d)", string.Format(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_d,
                        ry, ry * ry, ls, e0_y, ls * ls + e0_y * e0_y, rx, rx * rx, e0_x, ls * ls + e0_x * e0_x), false));
                    probably_smartphone = true;
                    torsional_radius_failed = true;
                }

                if (!build.RegularDistribute)
                    probably_smartphone = true;
                


                // The a) to d) rows are always built, but the table is added only when a plan
                // check failed.
                if (we_dont_know)
                {
                    this.AddTableCaption("Besondere Regelmäßigkeitsbedingungen nach DIN EN 1998-1 4.3.3.1(8)");
                    table = new TableReport();
                    table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                    table.CreateTable();
                    this.AddSubreport(table);
                }


                // The branches are tried in order. Passing all plan checks gives Note1. A plan
                // failure with a) to d) all passing gives Note2. A failure of d) alone, with a)
                // and b) passing, gives Note3. Anything else gives Note4.
                if (!we_dont_know)
                    this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note1);
                else if (we_dont_know && !probably_smartphone)
                    this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note2);
                else if (we_dont_know && torsional_radius_failed && totalHeight <= 10 && build.RegularDistribute)
                    this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note3);
                else if (we_dont_know && probably_smartphone)
                    this.AddText(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note4);

            }
            catch (Exception /*ex*/) { }
        }
        

        #region Component Designer generated code

        /// <summary>
        /// Clean up all used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose does the
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            //
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;

            // 
            // CustomReport_Regular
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
