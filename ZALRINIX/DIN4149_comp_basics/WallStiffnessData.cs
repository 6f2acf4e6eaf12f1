/*
 * Supplies one row of the wall stiffness table, combining a wall's geometry with its
 * DINCompSpecifics_Wall results.
 */
using reportGeneration;

using System.Drawing;

namespace ZALRINIX
{
    public class WallStiffnessData : TableData
    {
        DINCompSpecifics_Wall wVals;
        Wall w;
        int[] wallColors;

        public WallStiffnessData(DINCompSpecifics_Wall wVals, Wall w, int[] colors)
        {
            this.wVals = wVals;
            this.w = w;
            this.wallColors = colors;
        }

        public string Wall
        {
            get { return w.NameText; }
        }

        public Color Color
        {
            // The cast to MType throws if the wall's material is of another type.
            get { return Basics.GetMaterialColor(wallColors,((MType)w.Material).Id); }
        }

        /// <summary>
        /// Lw divides Length by 100 and T divides Width by 1000, so a length of 250 gives 2.5 and a
        /// width of 240 gives 0.24.
        /// </summary>
        public double Lw
        {
            get { return w.Length / 100.0; }
        }

        public double T
        {
            get { return w.Width / 1000.0; }
        }

        public double Xs
        {
            get { return wVals.CentroidX; }
        }

        public double Ys
        {
            get { return wVals.CentroidY; }
        }

        /// <summary>
        /// Converts NormalAngle minus a right angle from radians to degrees; a NormalAngle of π
        /// gives 90.
        /// </summary>
        public double Alpha
        {
            get { return (w.NormalAngle - System.Math.PI / 2.0)*180.0/System.Math.PI; }
        }

        public double Ie
        {
            get { return wVals.ReducedMomentOfInertia; }
        }

        public double Eiew
        {
            get { return wVals.BendingStiffness_; }
        }

        public double Uw
        {
            get { return wVals.uw; }
        }
    }
}
