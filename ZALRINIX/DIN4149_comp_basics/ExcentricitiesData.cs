/*
 * Supplies one row of eccentricity values for one direction of a floor's DINCompSpecifics_Floor
 * results. The direction string is compared with == against "x": only that exact string picks the
 * X values, and any other string, including "X" or an empty one, picks the Y values.
 */
using reportGeneration;

using DevExpress.XtraReports.UI;

using System.Xml.Serialization;
using ZALRINIX;

namespace ZALRINIX
{
    public class ExcentricitiesData : TableData
    {
        private DINCompSpecifics_Floor fVals = null;
        private string dir = "";

        public ExcentricitiesData(DINCompSpecifics_Floor fVals, string dir)
        {
            this.fVals = fVals;
            this.dir = dir;
        }

        public string Desc
        {
            get { return dir; }
        }

        public double E0
        {
            get { if (dir == "x") return fVals.RealExcentricityX; else return fVals.RealExcentricityY; }
        }

        public double E1
        {
            get { if (dir == "x") return fVals.RandomExcentricityX; else return fVals.RandomExcentricityY; }
        }

        public double E2
        {
            get { if (dir == "x") return fVals.ExtraExcentricityX; else return fVals.ExtraExcentricityY; }
        }

        /// <summary>
        /// Emin is half the real eccentricity minus the random one, and Emax is the sum of all
        /// three. With E0 = 2, E1 = 0.5 and E2 = 0.3, Emin is 0.5 and Emax is 2.8.
        /// </summary>
        public double Emin
        {
            get { if (dir == "x") return 0.5*fVals.RealExcentricityX - fVals.RandomExcentricityX; else return 0.5*fVals.RealExcentricityY - fVals.RandomExcentricityY; }
        }

        public double Emax
        {
            get { if (dir == "x") return fVals.RealExcentricityX + fVals.RandomExcentricityX + fVals.ExtraExcentricityX; else return fVals.RealExcentricityY + fVals.RandomExcentricityY + fVals.ExtraExcentricityY; }
        }
    }
}
