/*
 * Builds a report table that compares a design shear stress with a resistance v_Rd,c for
 * supporting masonry walls on one floor. Slab thickness, cover-related values and material
 * strengths are read once. Each qualifying wall then gets a perimeter and factor, a design force
 * from the difference of its head moment and the foot moment of the same-index wall on the next
 * floor, and a yes/no flag. Rows are collected in the same column order as the column
 * descriptions. The finished table is added as a subreport. If anything fails, the report receives
 * only the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using BuildingDIN_EN_1998_NA_DE_base;
using static ZALRINIX.BuildingDIN_EN_1998_NA_DE_base;

namespace ZALRINIX
{
    /// <summary>
    /// Class for report 
    /// </summary>
    public class CustomReport_Durchstanzbewehrung : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomReport_Durchstanzbewehrung()
        {
            InitializeComponent();
        }
        /// <summary>
        /// fill table
        /// </summary>
        /// <param name="building">Building</param>
        /// <param name="f">Active floor</param>
        /// <param name="wallId">Walls, -1 for all</param>
        /// <param name="opts">User options</param>
        /// <param name="norm">DIN EN 1998 NA DE_DIN 1996-2020 2D norms</param>
        public void FillTable(Building building, Floor f, int wallId, Options opts, DIN_EN_1998_NA_DE_DIN_1996_2D norm)
        {
            // Any exception, including a bad wallId index or a failed NormVals/CalcVals cast,
            // aborts the whole table and is shown as text.
            try
            {
                List<Wall> allWalls = new List<Wall>(f.walls.Count);
                // Any wallId of -1 or lower selects every wall on the floor.
                if (wallId > -1)
                    allWalls.Add(f.walls[wallId]);
                else
                {
                    foreach (Wall w in f.walls)
                        allWalls.Add(w);
                }

                // All lengths below share this divided-by-10 scale; k_dn multiplies by 10 again to
                // get millimetres.
                double d_Decke = (f.slab.Material.Thickness) / 10;
                
                // The first floor's slab data is used unless f is the last floor. IndexOf returns
                // -1 when f is not in the list, which also keeps the first floor's data.
                DIN_EN_1998_NA_DE_DIN_1996_base_SlabData norms_Decke_EG = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[0].slab.NormVals;
                int anzahl_floor = building.floors.IndexOf(f);
                if (anzahl_floor == building.floors.Count - 1)
                    norms_Decke_EG = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[building.floors.Count - 1].slab.NormVals;

                double phi_s = norms_Decke_EG.D1 / 10;
                double asw = norms_Decke_EG.D1s / 10;
                // Both are 0, so rho_lr, rho_ul and pho_l become 0. The first term of v_Rd_c is
                // then 0, and the maximum there picks the tau_Rd_c_end term.
                double der_floor_lr = 0;
                double der_floor_ul = 0;
                double prozent = 100.0;
                double sigma_cp = 0;
                double beta_Rand = 1.35;
                double beta_Ecke = 1.2;
                // Divided by 10 here; the formulas below multiply by 10 again to get N/mm².
                double f_ck = Convert.ToDouble(((MType)f.slab.Material)[Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]) / 10;
                double rho_Beton = Convert.ToDouble(((MType)f.slab.Material)[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                //kN/cm2
                double f_yk = 50.0;
                // Partial factors from the norm; f_cd = f_ck / Q_UK and f_yd = f_yk / Q_US.
                double Q_UK = norm.Globals.Gamma_C_EQ;
                double Q_US = norm.Globals.Gamma_S_EQ;
                //coefficient k1
                double k1 = 0.1;

                // Distance subtracted from the slab thickness to get the effective depth
                // d_Decke_red.
                double c_a = (phi_s + asw / 2);

                double d_Decke_red = d_Decke - c_a;


                List<List<object>> data = new List<List<object>>();


                List<reportGeneration.ColDesc> col = new List<reportGeneration.ColDesc>();
                
                foreach (Wall wall in allWalls)
                {
                    
                    // Only supporting walls with MaterialCommonMasonryDIN_EN produce a row.
                    if (!wall.IsSupporting || !(wall.Material is MaterialCommonMasonryDIN_EN)) continue;

                    List<object> header1 = new List<object>();
                    // Position in the floor's wall list, used to find the matching wall on the
                    // floor at the next index.
                    int k = f.walls.IndexOf(wall);
                    BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData wA_EG = wall.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData;
                    var wV = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                    double lw = wall.Length;
                    double der_Bw1 = wall.Material.Width / 10;
                    double l_frei = wA_EG.FreieWandlaenge;
                    double Bw_eff = wA_EG.MitwPlattenbreite;
                    // Example: d_Decke_red = 16, wall width 24 gives Bw2 = 24 and Bw1 = min(48,
                    // 72) = 48. Then a_kd1a = 2·(24 + 12 + 50.27) ≈ 172.5 and a_kd2a = 48 + 50.27
                    // ≈ 98.3.
                    double Bw2 = Math.Min(der_Bw1, 3 * d_Decke_red);
                    double Bw1 = Math.Min(2 * der_Bw1, 6 * d_Decke_red - Bw2);
                    double a_kd1a = 2 * (Bw1 / 2 + Bw2 / 2 + Math.PI / 2 * (2 * d_Decke_red));
                    double a_kd2a = 2 * Math.Min(1.5 * d_Decke_red, der_Bw1) + Math.PI / 2 * (2 * d_Decke_red);
                    double v_kd = 0;
                    double A_kd = 0;
                    // Keeps the pair with the larger β/u, which gives the larger v_Ed for the same
                    // force. In the example, 1.35/172.5 ≈ 0.0078 < 1.2/98.3 ≈ 0.0122, so the
                    // corner values 1.2 and 98.3 are chosen.
                    if (beta_Rand / a_kd1a > beta_Ecke / a_kd2a)
                    {
                        v_kd = beta_Rand;
                        A_kd = a_kd1a;
                    }
                    else
                    {
                        v_kd = beta_Ecke;
                        A_kd = a_kd2a;
                    }

                    //z Kräfteumlagerung: 
                    double Q_Ed_below = 0;
                    // The last floor, or a next floor with fewer walls than k + 1, leaves
                    // Q_Ed_below at 0.
                    if (anzahl_floor < building.floors.Count-1 && k < building.floors[anzahl_floor + 1].walls.Count)
                    {
                        
                        Q_Ed_below = (building.floors[anzahl_floor + 1].walls[k].CalcVals as DIN_EN_CompSpecifics_Wall).MomentumFoot * 100.0; //kN/m
                    }
                    // Absolute difference divided by wall length. Example: head moment 0.5 (×100 =
                    // 50), Q_Ed_below 20, lw = 3 gives 10.
                    double V_Ed_floor = (Math.Abs(wV.MomentumHead * 100.0 - Q_Ed_below) / lw);

                    double f_cd = f_ck / Q_UK;
                    double f_yd = f_yk / Q_US;

                    double rho_lr = der_floor_lr / d_Decke_red * prozent;
                    double rho_ul = der_floor_ul / d_Decke_red * prozent;
                    // Limited by 0.5·f_cd/f_yd and then by 0.02.
                    double pho_l = Math.Min(Math.Sqrt(rho_lr * rho_ul), 0.5 * f_cd / f_yd);
                    pho_l=Math.Min(pho_l, 0.02);
                    
                    // Example: d_Decke_red = 25 → 250 mm → 1 + √0.8 ≈ 1.894; any depth of 20 or
                    // less reaches the cap of 2.0.
                    double k_dn = Math.Min(1 + Math.Sqrt(200 / (d_Decke_red * 10.0)), 2.0);
                    
                    //  fck in N/mm2  d in mm

                    double tau_Rd_c_numerator = 0.18 / Q_UK;
                    // Two minimum-value candidates scaled by k_dn^1.5 and √f_ck, with coefficients
                    // 0.0525 and 0.0375.
                    double tay_Rd_c_first = (0.0525 / Q_UK) * Math.Pow(k_dn, 3.0 / 2.0) * Math.Sqrt(f_ck * 10);
                    double tau_Rd_c_second = (0.0375 / Q_UK) * Math.Pow(k_dn, 3.0 / 2.0) * Math.Sqrt(f_ck * 10);
                    double tau_Rd_c_end = 0;

                    // Depth up to 60 uses the first value, 80 or more uses the second, and depths
                    // in between interpolate linearly. Example: d_Decke_red = 70 gives the
                    // midpoint.
                    if (d_Decke_red <= 60)
                    {
                        tau_Rd_c_end = tay_Rd_c_first;
                    }
                    else if (d_Decke_red > 60 && d_Decke_red < 80)
                    {
                        tau_Rd_c_end = tay_Rd_c_first + ((tau_Rd_c_second - tay_Rd_c_first) / (20)) * (d_Decke_red - 60);
                    }
                    else
                    {
                        tau_Rd_c_end = tau_Rd_c_second;
                    }
                    // With sigma_cp = 0 the k1 terms vanish; the result is scaled by 1000.
                    double v_Rd_c = Math.Max(tau_Rd_c_numerator * k_dn * Math.Pow(100 * pho_l * f_ck * 10, 1.0 / 3.0) + k1 * sigma_cp * 10, (tau_Rd_c_end) + k1 * sigma_cp * 10) * 1000;
                    

                    double beiwert_Beta = v_kd; 
                    double u1 = A_kd;
                    // v_Ed = β · V_Ed / (u1 · d), scaled by 10000.
                    double beiwert_Beta_ger = beiwert_Beta * V_Ed_floor / (u1 * d_Decke_red) * 10000;
                    
                    
                    header1.Add(wall.NameText);
                    header1.Add(pho_l);
                    header1.Add((beiwert_Beta));
                    header1.Add(u1);
                    header1.Add(v_Rd_c); //kN/m2 //v_rd,c
                    header1.Add(V_Ed_floor);  //kN/m
                    header1.Add((beiwert_Beta_ger)); //v_ed
                    header1.Add((beiwert_Beta_ger / v_Rd_c));
                    // A ratio above 1 stores true and 1 or below stores false; the table shows
                    // these as Properties.CommonText.True and False.
                    if((beiwert_Beta_ger / v_Rd_c)<=1)
                        header1.Add(false);
                    else
                        header1.Add(true);
                    // Row values are added in the order 0–8, which the column indices below must
                    // match.
                    data.Add(header1);
                }
                // The fourth ColDesc argument is the row index of the value shown; changing row
                // order requires changing these.
                col.Add(new reportGeneration.ColDesc(0, Properties.Text_Common.ReportTableRowCaption_Wall, "[-]", 0, DevExpress.XtraPrinting.TextAlignment.MiddleLeft));
                col.Add(new reportGeneration.ColDesc(0, "ρ{_l_}", "[%]", 1, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "β{^*^}", "[-]", 2, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "u{_1_}", "[cm]", 3, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "v{_Rd,c_}", "[kN/m²]", 4, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "V{_Ed_}", "[kN]", 5, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "v{_Ed_}", "[kN/m²]", 6, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, "v{_Ed_} / v{_Rd,c_}", "[-]", 7, "{0:f2}", DevExpress.XtraPrinting.TextAlignment.MiddleRight));
                col.Add(new reportGeneration.ColDesc(0, Properties.ReportContent.Zus_Bewehrung, "[j/n]", 8, "", DevExpress.XtraPrinting.TextAlignment.MiddleRight));

                
                // Import Table Arrangement
                reportGeneration.TableStyle tableStyle = reportStyle.getStyle("tableStyleGrayWhiteBorderUnitRow");

                // Table AutoWidth
                tableStyle.calcAutoWidth = true;

                // Table with UnitRow
                tableStyle.headerUnitRow = true;

                // Recording Data in the Report Table
                reportGeneration.TableReport table = new reportGeneration.TableReport();
                // Text shown for the boolean in column 8.
                table.boolFalseVal = Properties.CommonText.False;
                table.boolTrueVal = Properties.CommonText.True;
                // Data and style must be set before CreateTable, and the table must be built
                // before AddSubreport.
                table.SetData(data, tableStyle, col);

                // Create the table
                table.CreateTable();

                // Adding a SubReport
                AddSubreport(table);

            }
            catch (Exception ex)
            {
                // Only the message is added; no partial table is produced.
                AddText(ex.Message);
            }
        }


        /// <summary>
        /// releases resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent; base.Dispose runs in every
            // case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// do not modify the content of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
