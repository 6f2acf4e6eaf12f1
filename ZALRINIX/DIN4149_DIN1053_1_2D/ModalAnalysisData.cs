/*
 * Supplies one row of a modal analysis summary for a single direction. Each property reads the
 * building's X value when dir is "x" and its Y value otherwise. Fb sums the storey forces by
 * height over all floors in that direction. CustomRowHandler sets the last cell of each row in
 * bold.
 */
using reportGeneration;
using System;
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace ZALRINIX
{
    public class ModalAnalysisData_DIN1053_1_2D : TableData
    {
        private BuildingDINcomp_base building;
        /// <summary>
        /// The comparison with "x" is exact and case-sensitive, so "X", "y" or any other string
        /// yields the Y values.
        /// </summary>
        private string dir = "";

        public ModalAnalysisData_DIN1053_1_2D(BuildingDINcomp_base building, string dir)
        {
            this.building = building;
            this.dir = dir;
        }
        public string Desc
        {
            get
            {                
                return dir;
            }
        }
        public double T1
        {
            get
            {
                if (dir == "x")
                    return building.PeriodX;
                else
                    return building.PeriodY;
            }
        }
        public double Sd
        {
            get
            {
                if (dir == "x")
                    return building.GroundAccelerationX;
                else
                    return building.GroundAccelerationY;
            }
        }

        public double Lambda
        {
            get
            {
                if (dir == "x")
                    return building.lambdaX;
                else
                    return building.lambdaY;
            }
        }
        /// <summary>
        /// Recomputed on every read. For example, X forces of 10, 15 and 5 give 35; with no floors
        /// the result is 0.
        /// </summary>
        public double Fb
        {
            get
            {
                double val = 0;
                if (dir == "x")
                {
                    foreach (Floor f in building.floors)
                    {
                        val += ((DINCompSpecifics_Floor)f.CalcVals).ForceByHeightX;
                    }
                }
                else
                {
                    foreach (Floor f in building.floors)
                    {
                        val += ((DINCompSpecifics_Floor)f.CalcVals).ForceByHeightY;
                    }
                }
                return val;
            }
        }

        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try {
                // A Font built from a prototype Font and a FontStyle replaces the style rather
                // than adding to it, so an italic cell becomes bold only.
                row.Cells[row.Cells.Count-1].Font = new Font(row.Cells[row.Cells.Count - 1].Font, FontStyle.Bold);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
