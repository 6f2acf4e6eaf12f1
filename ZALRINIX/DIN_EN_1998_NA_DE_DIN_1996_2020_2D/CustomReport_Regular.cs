/*
 * Builds the regularity section of a report: a page header, then check tables for elevation
 * regularity, ground-plan regularity and special criteria, each followed by a text chosen from the
 * check results. FillRegularTables is the entry point. It first calls CalcValues, which stores the
 * first floor's plan lengths, aspect ratio, eccentricities, ls and torsional radii in fields, and
 * the later checks read those fields. Each check sets flags (useNoMajor1Mode, useNoMajor2,
 * useNoMajor3a, useNoMajor3b) that decide which note text is added. Both methods catch every
 * exception, so a failure leaves the report partly filled and raises no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using DIN_EN_1998_NA_DE_basics;
using reportGeneration;


namespace ZALRINIX
{
    public class CustomReport_Regular : reportGeneration.ReportDinA4
    {        
        private System.ComponentModel.IContainer components = null;

        public CustomReport_Regular()
        {     
           
            InitializeComponent();
        }

        /// <summary>
        /// Sum of all floor heights divided by 100, filled by CalcValues and compared against 10.0
        /// in special criterion b) and in the Note3 choice.
        /// </summary>
        double totalHeight;
        /// <summary>
        /// Plan and torsion values of the first floor, set by CalcValues and read by
        /// FillRegularTables; if CalcValues throws, the eccentricities, ls and radii are NaN.
        /// </summary>
        double lx, ly, l, e0_x, e0_y, ls, rx, ry;
        /// <summary>
        /// Fills the fields above from the building, using only the first floor for plan and
        /// stiffness values. If build is null, has no floors, or its first floor's CalcVals is not
        /// a DIN_EN_CompSpecifics_Floor, the resulting exception is caught. Any exception sets the
        /// five torsion values to NaN. Because every comparison with NaN is false, checks (6) and
        /// d) then fail.
        /// </summary>
        void CalcValues(BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D build)
        {
         

            try
            {
                // Adds to the current value of totalHeight, which is zero only on a fresh
                // instance.
                foreach (Floor f in build.floors)
                    totalHeight += f.Height;
                totalHeight = totalHeight / 100.0;
                Floor fl = build.floors[0];            
                lx = ((double)fl.maxX - (double)fl.minX) / 100.0;
                ly = ((double)fl.maxY - (double)fl.minY) / 100.0;
                // l is the longer side over the shorter, so it is at least 1. For example, 12 by 8
                // gives 1.5. A zero-length side gives infinity, which fails the l <= 4.0 check.
                if (lx > ly)
                    l = lx / ly;
                else
                    l = ly / lx;
                
                DIN_EN_CompSpecifics_Floor calcVal = fl.CalcVals as DIN_EN_CompSpecifics_Floor;
                e0_x = calcVal.RealExcentricityX;
                e0_y = calcVal.RealExcentricityY;
                ls = calcVal.ls;
                // The torsional radius in x divides by the y stiffness, and the radius in y by the
                // x stiffness. For example, a torsional stiffness of 400 over 25 gives 4.
                rx = Math.Sqrt(calcVal.TorsionalStiffness / calcVal.StiffnessY);
                ry = Math.Sqrt(calcVal.TorsionalStiffness / calcVal.StiffnessX); 
            }
            catch (Exception) { e0_x = e0_y = ls = rx = ry = double.NaN; }
        }

       
        /// <summary>
        /// Writes the whole regularity section. It must call CalcValues before any check, because
        /// the checks read the fields that method sets. If b is not a
        /// BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D, build is null. The first property access
        /// then throws, and the catch leaves only the header and bookmark.
        /// </summary>
        public void FillRegularTables(Building b, bool CanCustomSpectrum)
        {
            try
            {
                AddPageHeader(ReportCaption.Regelmaessigkeit);
                SetLastBookmark();
                BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D build = b as BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D;

                CalcValues(build);

                List<TableData> data = new List<TableData>();
         
                AddTableCaption(ReportCaption.RegularityElevationEN_1998_1_4_2_3_3);
                // Set when the mass is not constant over the height. It selects the fail text for
                // whichever spectrum branch runs.
                bool useNoMajor1Mode = false;
                // Rows (2) and (5) are always shown as fulfilled. Only row (3) depends on the
                // building.
                data.Add(new CheckImageData("(2)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_2, true));                  
                data.Add(new CheckImageData("(3)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_3, build.RegularConstantMass));
                data.Add(new CheckImageData("(5)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_5, true));
                if (!build.RegularConstantMass)
                    useNoMajor1Mode = true;
                reportGeneration.TableReport tr = new reportGeneration.TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                tr.CreateTable();
                AddSubreport(tr);
                // Only the custom, 2020 and 2010 spectrum types add a text. Any other type adds
                // nothing after the table.
                if (build.SpectrumType == SpectType.custom)
                {
                    if(useNoMajor1Mode)
                        AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_CustSpec_Fail_Text);
                    else
                        AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_CustSpec_Ok_Text);

                }
                else if (build.SpectrumType == SpectType.EN_1998_NA_DE_2020)
                {
                    double Tc = 0;
                    // A negative UgIndex falls back to the first ground class entry.
                    if (build.UgIndex >= 0)
                        Tc = ZenmeRia.NormSpectDIN_EN_2020.ugData[build.UgIndex].Tc;
                    else
                        Tc = ZenmeRia.NormSpectDIN_EN_2020.ugData[0].Tc;
                    if (useNoMajor1Mode)
                    {
                        AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Fail_Text);
                    }
                    else if (build.PeriodX <= Math.Min(4.0 * Tc, 2.0) && build.PeriodY <= Math.Min(4.0 * Tc, 2.0))
                    {
                        AddText(string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text1,
                            build.PeriodX, Tc * 4.0, build.PeriodY, Tc * 4.0));
                    }
                    else
                    {
                        AddText(string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text2,
                            build.PeriodX, Tc * 4.0, build.PeriodY, Tc * 4.0));
                    }
                }
                else if (build.SpectrumType == SpectType.DIN_EN_1998_NA_DE_2010)
                {
                    double Tc = 0;
                    // Tc stays 0 if no ground entry matches, which makes the limit 0 for the
                    // period check below.
                    double S = ZenmeRia.NormSpectDIN_4149.agData[build.EQZone];
                    double Tb = 0;
                    double Td = 0;
                    // The name is built as subsoil class, a hyphen, then bedrock class. If several
                    // entries match, the last one wins.
                    foreach (ZenmeRia.UndergroundData u in ZenmeRia.NormSpectDIN_4149.ugDataHor)
                        if (u.name == build.SubSoilClass4149.ToString() + "-" + build.BedrockClass4149.ToString())
                        {
                            S = u.S; Tb = u.Tb; Tc = u.Tc; Td = u.Td;
                        }
                    if (useNoMajor1Mode)
                    {
                        AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Fail_Text);
                    }
                    else if (build.PeriodX <= Math.Min(4.0 * Tc, 2.0) && build.PeriodY <= Math.Min(4.0 * Tc, 2.0))
                    {
                        AddText(string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text1,
                            build.PeriodX, Tc * 4.0, build.PeriodY, Tc * 4.0));
                    }
                    else
                    {
                        AddText(string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable1_Ok_Text2,
                            build.PeriodX, Tc * 4.0, build.PeriodY, Tc * 4.0));
                    }
                }

                AddTableCaption(ReportCaption.RegularityGroundPlanEN_1998_1_4_2_3_2);
                bool useNoMajor2 = false;
                data = new List<TableData>();                
                data.Add(new CheckImageData("(2)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_2, build.RegularHorizontal));
                data.Add(new CheckImageData("(3)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_3, build.RegularCompact));
                data.Add(new CheckImageData("(4)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_4, true));

                //2             
                if (l <= 4.0)
                    data.Add(new CheckImageData("(5)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_5, l), true));
                else
                {
                    data.Add(new CheckImageData("(5)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_5, l), false));
                    useNoMajor2 = true;
                }

                // Criterion (6) needs both eccentricities at most 0.3 times the matching radius
                // and both radii at least ls. For example, rx = 4 allows e0_x up to 1.2. The
                // format arguments list the y values before the x values.
                if (e0_x <= 0.3 * rx && e0_y <= 0.3 * ry && rx >= ls && ry >= ls)
                    data.Add(new CheckImageData("(6)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_6,
                        e0_y, ry, 0.3 * ry, ls, e0_x, rx, rx * 0.3), true));
                else
                {
                    data.Add(new CheckImageData("(6)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable2_6,
                        e0_y, ry, 0.3 * ry, ls, e0_x, rx, rx * 0.3), false));
                    useNoMajor2 = true;
                }

                // Failed rows (2) or (3) also count as a ground-plan failure, even though they are
                // already shown in the table.
                if (!build.RegularHorizontal || !build.RegularCompact)
                    useNoMajor2 = true;

                tr = new reportGeneration.TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                tr.CreateTable();
                AddSubreport(tr);

                //3
                bool useNoMajor3a = false;
                // useNoMajor3a marks any failed special criterion. useNoMajor3b is set only when
                // d) fails.
                bool useNoMajor3b = false;
                data = new List<TableData>();
                data.Add(new CheckImageData("a)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_a, build.RegularDistribute));
                if (totalHeight <= 10.0)
                    data.Add(new CheckImageData("b)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_b, true));
                else
                {
                    data.Add(new CheckImageData("b)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_b, false));
                    useNoMajor3a = true;
                }
                data.Add(new CheckImageData("c)", Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_c, true));
                // Criterion d) needs r² > ls² + e0² in both directions. For example, rx = 4, ls =
                // 3 and e0_x = 1 give 16 > 10, so it passes.
                if (rx * rx > ls * ls + e0_x * e0_x && ry * ry > ls * ls + e0_y * e0_y)
                    data.Add(new CheckImageData("d)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_d,
                        ry, ry * ry, ls, e0_y, ls * ls + e0_y * e0_y, rx, rx * rx, e0_x, ls * ls + e0_x * e0_x), true));
                else
                {
                    data.Add(new CheckImageData("d)", string.Format(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_d,
                        ry, ry * ry, ls, e0_y, ls * ls + e0_y * e0_y, rx, rx * rx, e0_x, ls * ls + e0_x * e0_x), false));
                    useNoMajor3a = true;
                    useNoMajor3b = true;
                }
                if (!build.RegularDistribute)
                    useNoMajor3a = true;

                // The special-criteria table is shown only when the ground plan is not regular.
                // Otherwise its data list is built but never added.
                if (useNoMajor2)
                {
                    AddTableCaption(ReportCaption.RegularitySpecialCriteriaEN_1998_1_4_3_3_1_8);
                    tr = new reportGeneration.TableReport();
                    tr.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.checkImageTableDefinition);
                    tr.CreateTable();
                    AddSubreport(tr);
                }

                // Exactly one note is added. Note1 applies when the ground plan is regular, and
                // Note2 when only the ground plan fails. Note3 applies when d) fails while height
                // and distribution pass. All remaining cases get Note4.
                if (!useNoMajor2)
                    AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note1);
                else if (useNoMajor2 && !useNoMajor3a)
                    AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note2);
                else if (useNoMajor2 & useNoMajor3b && totalHeight <= 10.0 && build.RegularDistribute)
                    AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note3);
                else if (useNoMajor2 & useNoMajor3a)
                    AddText(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_RegTable3_Note4);
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code from DevExpress Designer

        /// <summary>
        /// Designer setup: a 50-unit Detail band plus top and bottom margins, and PDF export with
        /// Arial and Courier New not embedded.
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
