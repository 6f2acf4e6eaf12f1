/*
 * Supplies one row holding a floor's centroid and stiffness midpoint for one direction. Only the
 * exact string "x" selects the X values and any other string the Y values; Desc returns the
 * direction string itself.
 */
using reportGeneration;

using DevExpress.XtraReports.UI;

using System.Xml.Serialization;
using ZALRINIX;

namespace ZALRINIX
{
    public class MassPointData : TableData
    {
        private DINCompSpecifics_Floor fVals = null;
        private string dir = "";

        public MassPointData(DINCompSpecifics_Floor fVals, string dir)
        {
            this.fVals = fVals;
            this.dir = dir;
        }

        public string Desc
        {
            get { return dir; }
        }

        public double MassPoint
        {
            get { if (dir == "x") return fVals.CentroidX; else return fVals.CentroidY; }
        }

        public double StiffPoint
        {
            get { if (dir == "x") return fVals.StiffnessMidpointX; else return fVals.StiffnessMidpointY; }
        }
    }
}
