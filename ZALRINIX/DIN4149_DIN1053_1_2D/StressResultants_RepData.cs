/*
 * Defines two row types that expose one wall's stress resultants from its DINCompSpecifics_Wall
 * for the earthquake and wind tables. Each row keeps the wall, its calculated values and a colour
 * palette, and resolves Color from that palette by the wall's material id through
 * Basics.GetMaterialColor. The earthquake row gives normal force, shear force and moment at foot
 * and middle. The wind row has no normal force; it gives shear force and moment at foot and middle
 * for a positive direction and a Neg direction. Every value is read from wVals on each access, not
 * stored in the row.
 */
using reportGeneration;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    public class StressResultantsEQ_DIN1053_1_2D : TableData
    {
        private DINCompSpecifics_Wall wVals;
        private Wall w;
        /// <summary>
        /// The palette comes from Options.wallColors in the reports that create these rows.
        /// </summary>
        int[] wallColors;

        public StressResultantsEQ_DIN1053_1_2D(DINCompSpecifics_Wall wVals, Wall w, int[] colors) 
        {
            this.wVals = wVals;
            this.w = w;
            wallColors = colors;
        }
        
        public string Wall
        {
            get
            {
                return w.NameText;
            }
        }
        public System.Drawing.Color Color {
            get {
                // The colour follows the wall's material, so walls of the same material share a
                // colour.
                return Basics.GetMaterialColor(wallColors, w.Material.Id);
            }
        }
        public double NedFoot
        {
            get { return wVals.NormalForceFoot; }
        }
        public double VedFoot
        {
            get {
                return wVals.ShearForceFoot;
            }
        }
        public double MedFoot
        {
            get { return wVals.MomentumFoot; }
        }
        public double NedMiddle
        {
            get { return wVals.NormalForceMiddle; }
        }
        public double VedMiddle
        {
            get
            {
                return wVals.ShearForceMiddle;
            }
        }
        public double MedMiddle
        {
            get { return wVals.MomentumMiddle; }
        }               
    }

    /// <summary>
    /// Holds the same fields as the earthquake row but exposes eight wind values and no normal
    /// force, matching the four foot and middle captions (with + and −) in the wind report.
    /// </summary>
    public class StressResultantsWind_DIN1053_1_2D : TableData
    {
        private DINCompSpecifics_Wall wVals;
        private Wall w;
        int[] wallColors;

        public StressResultantsWind_DIN1053_1_2D(DINCompSpecifics_Wall wVals, Wall w, int[] colors)
        {
            this.wVals = wVals;
            this.w = w;
            wallColors = colors;
        }

        public string Wall
        {
            get
            {
                return w.NameText;
            }
        }
        public System.Drawing.Color Color {
            get {
                return Basics.GetMaterialColor(wallColors, w.Material.Id);
            }
        }
        public double VedFoot
        {
            get
            {
                return wVals.ShearForceWindFoot;
            }
        }
        public double MedFoot
        {
            get { return wVals.MomentumWindFoot; }
        }
        public double VedMiddle
        {
            get
            {
                return wVals.ShearForceWindMiddle;
            }
        }
        public double MedMiddle
        {
            get { return wVals.MomentumWindMiddle; }
        }

        /// <summary>
        /// The Neg properties read the separate negative-direction values, not the positive ones
        /// with their sign flipped.
        /// </summary>
        public double VedFootNeg
        {
            get {
                return wVals.ShearForceWindFootNeg;
            }
        }
        public double MedFootNeg
        {
            get { return wVals.MomentumWindFootNeg; }
        }
        public double VedMiddleNeg
        {
            get
            {
                return wVals.ShearForceWindMiddleNeg;
            }
        }
        public double MedMiddleNeg
        {
            get { return wVals.MomentumWindMiddleNeg; }
        }
    }
}
