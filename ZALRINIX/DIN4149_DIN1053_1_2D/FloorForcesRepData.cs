/*
 * Row type for a table of storey forces by height in X and Y. A floor index of zero or more gives
 * one storey's row. A negative index gives a total row, labelled Σ, that sums ForceByHeightX/Y
 * over every floor and shows a different image. CustomRowHandler puts an empty, borderless panel
 * 80 high into each row's first cell.
 */
using reportGeneration;
using System;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    public class FloorForcesRepData_DIN1053_1_2D : TableData
    {
        private BuildingDINcomp_base b;
        /// <summary>
        /// A negative value selects the total row instead of a single storey.
        /// </summary>
        private int floor = -1;

        public FloorForcesRepData_DIN1053_1_2D(BuildingDINcomp_base b, int floor)
        {
            this.b = b;
            this.floor = floor;
        }
        public string Floor
        {
            get
            {
                if (floor < 0) {
                    return "Σ";
                }
                else {
                    // Indexes are 0-based but displayed 1-based, so floor 0 is shown as "1".
                    return (floor + 1).ToString();
                }
            }
        }
        public double ForceX
        {
            get
            {
                // The total row recomputes the sum on every read. For example, floors with 12.5
                // and 7.5 give 20, and a building with no floors gives 0.
                if (floor < 0)
                {
                    double val = 0;
                    for (int i = 0; i < b.floors.Count; i++) {
                        val += ((DINCompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightX;
                    }
                    return val;
                }
                else
                {
                    return ((DINCompSpecifics_Floor)b.floors[floor].CalcVals).ForceByHeightX;
                }
            }
        }
        public double ForceY
        {
            get
            {
                if (floor < 0)
                {
                    double val = 0;
                    for (int i = 0; i < b.floors.Count; i++) {
						val += ((DINCompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightY;
                    }
                    return val;
                }
                else
                {
                    return ((DINCompSpecifics_Floor)b.floors[floor].CalcVals).ForceByHeightY;
                }
            }
        }

        public System.Drawing.Bitmap FloorImage     {
            get
            {
                if (floor < 0)
                {
                    return Properties.ImageResource.Bottom_reverse;
                }
                else
                {
                    return Properties.ImageResource.Floor;
                }
            }
        }

        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {                
                // The panel takes the width of cell 0 and a fixed height of 80, which reserves
                // vertical space in that cell. The data, rowIndex and maxRows arguments are not
                // read.
                XRPanel panel = new XRPanel();
                row.Cells[0].Controls.Add(panel);
                panel.WidthF = row.Cells[0].WidthF;
                panel.HeightF = 80;    
                panel.Borders = DevExpress.XtraPrinting.BorderSide.None;                                                               
            }
            catch (Exception ex)
            {
            }
        }
    }
    
}
