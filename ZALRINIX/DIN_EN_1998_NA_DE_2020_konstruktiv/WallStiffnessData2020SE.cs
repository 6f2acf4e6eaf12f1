/*
 * Wraps one wall and its computed DIN EN values as a read-only table row. Each property reads the
 * wall or the value set when the table asks for it, so a row shows their state at that moment, not
 * when the row was built.
 */
using System;
using System.Drawing;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Table row of CustomReport_WallStiffness_DIN_EN_konstr (columns of TableDefinition.wallStiffnessDefinition2020se):
    /// the wall stiffness values plus the support depth a/t of the 2020 simplified evidence.
    /// </summary>
    public class WallStiffnessData2020SE : TableData
    {
        DIN_EN_CompSpecifics_Wall wVals;
        Wall w;
        int[] wallColors;
        public WallStiffnessData2020SE(DIN_EN_CompSpecifics_Wall wVals, Wall w, int[] colors)
        {
            this.wVals = wVals;
            this.w = w;
            this.wallColors = colors;
        }
        public string Wall { get { return w.NameText; } }
        public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
        /// <summary>
        /// Divides Length by 100, so 250 becomes 2.5; T divides Width by 1000 instead, so 175
        /// becomes 0.175.
        /// </summary>
        public double Lw { get { return w.Length / 100.0; } }
        public double T { get { return w.Width / 1000.0; } }
        /// <summary>
        /// Throws InvalidCastException when the wall's NormVals is not the 2020 constructive wall
        /// data.
        /// </summary>
        public double A2t { get { return ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe; } }
        public double Xs { get { return wVals.CentroidX; } }
        public double Ys { get { return wVals.CentroidY; } }
        /// <summary>
        /// Turns the wall normal into the wall direction in degrees: a NormalAngle of π gives (π −
        /// π/2)·180/π = 90.
        /// </summary>
        public double Alpha { get { return (w.NormalAngle - Math.PI / 2) * 180 / Math.PI; } }
        public double Iew { get { return wVals.ReducedMomentOfInertia; } }
        public double Eiew { get { return wVals.BendingStiffness_; } }
    }
}
