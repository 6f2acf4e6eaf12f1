/*
 * Supplies one table row for the effective-length check of a wall. Its properties read the wall
 * itself, its CalcVals cast to DIN_EN_CompSpecifics_Wall, its NormVals bracing list, or the
 * building's slenderness limit. CustomRowHandler appends an asterisk to the fifth cell when
 * bLengthFailed is set.
 */
using System;
using DevExpress.XtraReports.UI;
using mg = reportGeneration;
using ZALRINIX.Properties;
using System.Drawing;
using reportGeneration;

namespace ZALRINIX
{
    public class EffectiveLengthData : reportGeneration.TableData
    {
        Wall w;
        int[] wallColors;
        Building b;
        public EffectiveLengthData(Wall w, Building b, int[] colors)
        {
            this.w = w;
            this.wallColors = colors;
            this.b = b;
        }

        public string Name { get { return w.NameText; } }

        /// <summary>
        /// The colour is looked up from the report's colour array by the wall material's Id.
        /// </summary>
        public Color Color { get { return ZALRINIX.Basics.GetMaterialColor(wallColors, (w.Material as MType).Id); } }

        /// <summary>
        /// Lists the bracing walls as "w" plus each id, separated by commas, so ids 3 and 7 give
        /// "w3, w7". With no bracing walls it returns "-".
        /// </summary>
        public string Haltend
        {
            get
            {
                string haltend = "";
                for (int i = 0; i < (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls.Count; i++)
                {
                    haltend += "w" + (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls[i].ToString();
                    if (i < (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls.Count - 1)
                        haltend += ", ";
                }
                if (haltend == "")
                    haltend = "-";
                return haltend;
            }
        }

        /// <summary>
        /// Gehalten reports origBracingCount, while RechGehalten below reports bracingCount, so the
        /// table shows both counts side by side.
        /// </summary>
        public int Gehalten
        {
            get
            {
                return (w.CalcVals as DIN_EN_CompSpecifics_Wall).origBracingCount;
            }
        }

        public int RechGehalten
        {
            get
            {
                return (w.CalcVals as DIN_EN_CompSpecifics_Wall).bracingCount;
            }
        }

        public double Lw
        {
            get
            {
                return (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLength;
            }
        }
        public double Hef
        {
            get
            {
                return (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k;
            }
        }
        public int Tef
        {
            get
            {
                return w.Width;
            }
        }

        /// <summary>
        /// h_k times 1000 over the wall width. For example, h_k = 2.5 and width 175 give about
        /// 14.29. The arithmetic is in double, so a width of 0 gives infinity rather than an
        /// exception.
        /// </summary>
        public double LambdaVorh
        {
            get
            {
                return (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k * 1000.0 / w.Width;
            }
        }

        public double LambdaMax
        {
            get
            {
                return (b as BuildingDIN_EN_1998_NA_DE_base).Slenderness;
            }
        }
        /// <summary>
        /// Marks the row by appending "*" to the fifth cell's existing text. A missing cell or
        /// CalcVals of another type throws, and the catch leaves the row unchanged.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                if ((w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed)
                {
                    XRTableCell cell = row.Cells[4];
                    cell.Text = cell.Text + "*";
                }
            }
            catch (Exception e) { }
        }
    }
}
